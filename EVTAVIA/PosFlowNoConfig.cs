/*
 * Maps rows of dbo.PosFlowNoConfig for LINQ to SQL in the same pattern as the other entity classes
 * here. Each ColumnAttribute names a private storage field, and each setter only assigns when the
 * value changes.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosFlowNoConfig")]
	public class PosFlowNoConfig
	{
		
		private int _ID;
		
		private string _PosCode;
		
		private System.Nullable<int> _IsDiy;
		
		private System.Nullable<int> _FlowNoLen;
		
		private System.Nullable<int> _FlowNoStartVal;
		
		private string _SplitSign;
		
		public PosFlowNoConfig()
		{
		}
		
		/// <summary>
		/// The database generates ID on insert, and AutoSync.Always copies it back into _ID, so
		/// this code does not choose the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosCode", DbType="VarChar(200)")]
		public string PosCode
		{
			get
			{
				return this._PosCode;
			}
			set
			{
				if ((this._PosCode != value))
				{
					this._PosCode = value;
				}
			}
		}
		
		/// <summary>
		/// IsDiy, FlowNoLen and FlowNoStartVal are nullable ints, so a missing value reads as null
		/// rather than 0, and the lifted != in each setter counts null and 0 as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDiy", DbType="Int")]
		public System.Nullable<int> IsDiy
		{
			get
			{
				return this._IsDiy;
			}
			set
			{
				if ((this._IsDiy != value))
				{
					this._IsDiy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoLen", DbType="Int")]
		public System.Nullable<int> FlowNoLen
		{
			get
			{
				return this._FlowNoLen;
			}
			set
			{
				if ((this._FlowNoLen != value))
				{
					this._FlowNoLen = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoStartVal", DbType="Int")]
		public System.Nullable<int> FlowNoStartVal
		{
			get
			{
				return this._FlowNoStartVal;
			}
			set
			{
				if ((this._FlowNoStartVal != value))
				{
					this._FlowNoStartVal = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(3) limits SplitSign to three characters when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SplitSign", DbType="VarChar(3)")]
		public string SplitSign
		{
			get
			{
				return this._SplitSign;
			}
			set
			{
				if ((this._SplitSign != value))
				{
					this._SplitSign = value;
				}
			}
		}
	}
}
