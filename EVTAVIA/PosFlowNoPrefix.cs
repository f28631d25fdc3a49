/*
 * Maps rows of dbo.PosFlowNoPrefix for LINQ to SQL, with each property stored through the private
 * field named in its ColumnAttribute. FlowNoConfigID has the same int type as PosFlowNoConfig.ID,
 * but no association is mapped between the two classes, so any link between their rows has to be
 * written into queries.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosFlowNoPrefix")]
	public class PosFlowNoPrefix
	{
		
		private int _ID;
		
		private System.Nullable<int> _FlowNoConfigID;
		
		private System.Nullable<int> _PrefixCode;
		
		private System.Nullable<int> _PrefixType;
		
		private System.Nullable<int> _PrefixLen;
		
		private string _PrefixVal;
		
		private System.Nullable<int> _IsEnabled;
		
		public PosFlowNoPrefix()
		{
		}
		
		/// <summary>
		/// This is a database-generated identity, which AutoSync.Always reads back into _ID after
		/// each insert or update LINQ to SQL performs.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoConfigID", DbType="Int")]
		public System.Nullable<int> FlowNoConfigID
		{
			get
			{
				return this._FlowNoConfigID;
			}
			set
			{
				if ((this._FlowNoConfigID != value))
				{
					this._FlowNoConfigID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixCode", DbType="Int")]
		public System.Nullable<int> PrefixCode
		{
			get
			{
				return this._PrefixCode;
			}
			set
			{
				if ((this._PrefixCode != value))
				{
					this._PrefixCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixType", DbType="Int")]
		public System.Nullable<int> PrefixType
		{
			get
			{
				return this._PrefixType;
			}
			set
			{
				if ((this._PrefixType != value))
				{
					this._PrefixType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixLen", DbType="Int")]
		public System.Nullable<int> PrefixLen
		{
			get
			{
				return this._PrefixLen;
			}
			set
			{
				if ((this._PrefixLen != value))
				{
					this._PrefixLen = value;
				}
			}
		}
		
		/// <summary>
		/// PrefixVal holds at most 20 characters in the column, while PrefixLen is a separate
		/// nullable int, and nothing in this class checks one against the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixVal", DbType="VarChar(20)")]
		public string PrefixVal
		{
			get
			{
				return this._PrefixVal;
			}
			set
			{
				if ((this._PrefixVal != value))
				{
					this._PrefixVal = value;
				}
			}
		}
		
		/// <summary>
		/// IsEnabled is a nullable int, not a bool, so null, 0 and every other number are all
		/// distinct values here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEnabled", DbType="Int")]
		public System.Nullable<int> IsEnabled
		{
			get
			{
				return this._IsEnabled;
			}
			set
			{
				if ((this._IsEnabled != value))
				{
					this._IsEnabled = value;
				}
			}
		}
	}
}
