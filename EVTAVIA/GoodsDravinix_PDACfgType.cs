/*
 * Holds one configuration-type row as plain fields for LINQ to SQL, with each property backed by
 * the private field its Storage attribute names. No ColumnAttribute here sets UpdateCheck or
 * IsPrimaryKey, so every column keeps the default check. The setters store a value only when it
 * differs and raise no events, so edits are found by comparing against the values recorded at load
 * time.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;

	
	/// <summary>
	/// Maps dbo.GoodsDravinix_PDACfgType. Unlike the other tables here, it has no rowversion and
	/// keeps the default UpdateCheck. An update or delete therefore puts every column's original
	/// value into its WHERE clause and fails with a conflict if any of them changed.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PDACfgType")]
	public class GoodsDravinix_PDACfgType
	{
		
		private long _Num;
		
		private System.Nullable<int> _SysType;
		
		private System.Nullable<int> _UserCfg;
		
		private string _ValueType;
		
		private string _CfgType;
		
		private string _CfgName;
		
		private string _DefaultValue;
		
		private string _CfgRem;

        private System.Nullable<int> _Deleted;

        public GoodsDravinix_PDACfgType()
		{
		}
		
		/// <summary>
		/// BigInt maps to long here. IsDbGenerated keeps Num out of the INSERT and AutoSync.Always
		/// copies the new identity back, so a new object reads 0 until it has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Num
		{
			get
			{
				return this._Num;
			}
			set
			{
                if ((this._Num != value))
                {
                    this._Num = value;
                }
			}
		}
		
		/// <summary>
		/// SysType and UserCfg accept null. The database keeps null as NULL, and null differs from
		/// 0 both there and in the setter's lifted != comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysType", DbType="Int")]
		public System.Nullable<int> SysType
		{
			get
			{
				return this._SysType;
			}
			set
			{
                if ((this._SysType != value))
                {
                    this._SysType = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCfg", DbType="Int")]
		public System.Nullable<int> UserCfg
		{
			get
			{
				return this._UserCfg;
			}
			set
			{
                if ((this._UserCfg != value))
                {
                    this._UserCfg = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueType", DbType="NVarChar(120)")]
		public string ValueType
		{
			get
			{
				return this._ValueType;
			}
			set
			{
                if ((this._ValueType != value))
                {
                    this._ValueType = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgType", DbType="NVarChar(120)")]
		public string CfgType
		{
			get
			{
				return this._CfgType;
			}
			set
			{
                if ((this._CfgType != value))
                {
                    this._CfgType = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgName", DbType="NVarChar(120)")]
		public string CfgName
		{
			get
			{
				return this._CfgName;
			}
			set
			{
                if ((this._CfgName != value))
                {
                    this._CfgName = value;
                }
			}
		}
		
		/// <summary>
		/// DefaultValue is text like the other columns; nothing here converts it or checks it
		/// against ValueType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultValue", DbType="NVarChar(120)")]
		public string DefaultValue
		{
			get
			{
				return this._DefaultValue;
			}
			set
			{
                if ((this._DefaultValue != value))
                {
                    this._DefaultValue = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgRem", DbType="NVarChar(120)")]
		public string CfgRem
		{
			get
			{
				return this._CfgRem;
			}
			set
			{
                if ((this._CfgRem != value))
                {
                    this._CfgRem = value;
                }
			}
		}
		
		/// <summary>
		/// Deleted also keeps the default check. A change made to it in the database after this
		/// object was loaded makes a later update of this object fail with a conflict, even if
		/// local code never assigned it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int")]
		public System.Nullable<int> Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
                if ((this._Deleted != value))
                {
                    this._Deleted = value;
                }
			}
		}
	}
}
#pragma warning restore 1591
