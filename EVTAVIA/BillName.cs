/*
 * Maps rows of the dbo.BillName table to objects through LINQ to SQL attributes, so a DataContext
 * can fill these properties from query results. Each property's Storage setting names its private
 * backing field, which LINQ to SQL can read and write directly. Setters assign only when the value
 * differs and raise no change events.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BillName")]
	public class BillName
	{
		
		private decimal _Billtype;
		
		private string _BillName1;
		
		private string _Billtypes;
		
		private string _BillNames;
		
		private System.Nullable<int> _SortId;
		
		private string _detailTable;

		public BillName()
		{
		}
		
		/// <summary>
		/// Decimal(4,0) holds whole numbers of up to four digits, from -9999 to 9999.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Billtype", DbType="Decimal(4,0) NOT NULL")]
		public decimal Billtype
		{
			get
			{
				return this._Billtype;
			}
			set
			{
				if ((this._Billtype != value))
				{
					this._Billtype = value;
				}
			}
		}
		
		/// <summary>
		/// Name="BillName" binds this property to the BillName column; the suffix is needed because
		/// C# forbids a member named like its enclosing class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BillName", Storage="_BillName1", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillName1
		{
			get
			{
				return this._BillName1;
			}
			set
			{
				if ((this._BillName1 != value))
				{
					this._BillName1 = value;
				}
			}
		}
		
		/// <summary>
		/// Char(10) is fixed-length, so a stored "AB" reads back padded with eight trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Billtypes", DbType="Char(10) NOT NULL", CanBeNull=false)]
		public string Billtypes
		{
			get
			{
				return this._Billtypes;
			}
			set
			{
				if ((this._Billtypes != value))
				{
					this._Billtypes = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNames", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillNames
		{
			get
			{
				return this._BillNames;
			}
			set
			{
				if ((this._BillNames != value))
				{
					this._BillNames = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the other value column, SortId accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortId", DbType="Int")]
		public System.Nullable<int> SortId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailTable", DbType="VarChar(100)")]
		public string detailTable
		{
			get
			{
				return this._detailTable;
			}
			set
			{
				if ((this._detailTable != value))
				{
					this._detailTable = value;
				}
			}
		}
	}
}
