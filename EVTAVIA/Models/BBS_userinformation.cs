/*
 * Maps rows of dbo.BBS_userinformation to objects for LINQ to SQL: a text type ID plus three
 * integer counters. Each property reads and writes its backing field, which LINQ to SQL also fills
 * directly through Storage when it loads rows.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BBS_userinformation")]
	public class BBS_userinformation
	{
		
		private string _typeID;
		
		private int _exp;
		
		private int _store;
		
		private int _articlenumber;
		
		public BBS_userinformation()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="VarChar(50)")]
		public string typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					this._typeID = value;
				}
			}
		}
		
		/// <summary>
		/// exp, store and articlenumber map NOT NULL columns to non-nullable int, so a new instance
		/// starts each at 0 and no loaded row can leave them without a value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exp", DbType="Int NOT NULL")]
		public int exp
		{
			get
			{
				return this._exp;
			}
			set
			{
				if ((this._exp != value))
				{
					this._exp = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_store", DbType="Int NOT NULL")]
		public int store
		{
			get
			{
				return this._store;
			}
			set
			{
				if ((this._store != value))
				{
					this._store = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_articlenumber", DbType="Int NOT NULL")]
		public int articlenumber
		{
			get
			{
				return this._articlenumber;
			}
			set
			{
				if ((this._articlenumber != value))
				{
					this._articlenumber = value;
				}
			}
		}
	}
}
