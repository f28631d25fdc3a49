/*
 * Carries one configuration value row between the database and code through LINQ to SQL, with each
 * property backed by the private field named in its Storage attribute. Num and DBTimesTamp come
 * from the server and are copied back after it writes the row; every other column is sent as
 * assigned. Setters skip the assignment when the new value equals the current one and raise no
 * events, so edits are found by comparing against the values recorded at load.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;

	
	/// <summary>
	/// Maps dbo.GoodsDravinix_PDAConfig, which holds one setting value per row. PdaRegID, CfgType and
	/// CfgName are plain text columns, and no relation or uniqueness between them is declared in
	/// this mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PDAConfig")]
	public class GoodsDravinix_PDAConfig
	{
		
		private long _Num;
		
		private string _PdaRegID;
		
		private string _CfgType;
		
		private string _CfgName;
		
		/// <summary>
		/// CfgValue and ShowValue are separate columns of up to 120 characters each; setting one
		/// leaves the other as it was.
		/// </summary>
		private string _CfgValue;
		
		private string _ShowValue;
		
		/// <summary>
		/// Deleted is a nullable int, and this class puts no limit on its values.
		/// </summary>
		private System.Nullable<int> _Deleted;
		
		/// <summary>
		/// Null on a new object until the row is inserted, when AutoSync.Always fills it; the
		/// column itself never holds NULL.
		/// </summary>
		private System.Data.Linq.Binary _DBTimesTamp;

        private string _Comment;

        public GoodsDravinix_PDAConfig()
		{
		}
		
		/// <summary>
		/// No member of this class is mapped with IsPrimaryKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PdaRegID", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string PdaRegID
		{
			get
			{
				return this._PdaRegID;
			}
			set
			{
                if ((this._PdaRegID != value))
                {
                    this._PdaRegID = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgType", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgName", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CfgValue", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string CfgValue
		{
			get
			{
				return this._CfgValue;
			}
			set
			{
                if ((this._CfgValue != value))
                {
                    this._CfgValue = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowValue", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string ShowValue
		{
			get
			{
				return this._ShowValue;
			}
			set
			{
                if ((this._ShowValue != value))
                {
                    this._ShowValue = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Every other column has UpdateCheck.Never. A concurrent edit to, say, CfgValue is
		/// therefore noticed only because the server changed this rowversion when that edit was
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DBTimesTamp
		{
			get
			{
				return this._DBTimesTamp;
			}
			set
			{
                if ((this._DBTimesTamp != value))
                {
                    this._DBTimesTamp = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
                if ((this._Comment != value))
                {
                    this._Comment = value;
                }
			}
		}
	}
}
#pragma warning restore 1591
