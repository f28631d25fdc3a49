/*
 * Maps rows of dbo.PType_EntryCode for LINQ to SQL. Each row holds a text key, an entry code of up
 * to 200 characters, a unit ID, a default flag and a sort number. All five columns are NOT NULL.
 * LINQ to SQL fills the backing fields through Storage, and the setters only skip assigning an
 * equal value.
 */
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PType_EntryCode")]
	public class PType_EntryCode
	{
		private string _Ptypeid;
		
		private string _EntryCode;
		
		private int _UnitsId;
		
		private bool _IsDefaultEntryCode;
		
		private int _SortId;
		public PType_EntryCode()
		{
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column cannot hold null, though the C# setter
		/// itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
				if ((this._Ptypeid != value))
				{
					this._Ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string EntryCode
		{
			get
			{
				return this._EntryCode;
			}
			set
			{
				if ((this._EntryCode != value))
				{
					this._EntryCode = value;
				}
			}
		}
		
		/// <summary>
		/// A value-type int, so a new instance starts at 0 rather than null, and 0 is what gets
		/// stored unless the value is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitsId", DbType="Int NOT NULL")]
		public int UnitsId
		{
			get
			{
				return this._UnitsId;
			}
			set
			{
				if ((this._UnitsId != value))
				{
					this._UnitsId = value;
				}
			}
		}
		
		/// <summary>
		/// The bool matches the Bit column, and new instances start false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefaultEntryCode", DbType="Bit NOT NULL")]
		public bool IsDefaultEntryCode
		{
			get
			{
				return this._IsDefaultEntryCode;
			}
			set
			{
				if ((this._IsDefaultEntryCode != value))
				{
					this._IsDefaultEntryCode = value;
				}
			}
		}
		
		/// <summary>
		/// Also starts at 0; this mapping does not check that values are unique or ordered.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortId", DbType="Int NOT NULL")]
		public int SortId
		{
			get
			{
				return this._SortId;
			}
			set
			{
				if ((this._SortId != value))
				{
					this._SortId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
