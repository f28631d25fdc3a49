using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps each row of dbo.BillName to one object through LINQ to SQL; every column attribute
	/// names its backing field, so values are written straight into the fields.
	/// </summary>
	[Table(Name="dbo.BillName")]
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
		/// Decimal(4,0) holds whole numbers only, from -9999 to 9999.
		/// </summary>
		[Column(Storage="_Billtype", DbType="Decimal(4,0) NOT NULL")]
		public decimal Billtype
		{
			get
			{
				return this._Billtype;
			}
			set
			{
				// Assigns only when the value differs; the class raises no change events, so an
				// equal value simply leaves the field untouched.
				if ((this._Billtype != value))
				{
					this._Billtype = value;
				}
			}
		}
		
		/// <summary>
		/// Renamed to BillName1 because C# forbids a member named like its enclosing class; Name
		/// maps it back to the BillName column.
		/// </summary>
		[Column(Name="BillName", Storage="_BillName1", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		/// Char(10) is fixed width, so a stored "AB" reads back padded with spaces to ten
		/// characters.
		/// </summary>
		[Column(Storage="_Billtypes", DbType="Char(10) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_BillNames", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_SortId", DbType="Int")]
		public System.Nullable<int> SortId
		{
			get
			{
				return this._SortId;
			}
			set
			{
				// Lifted comparison: null versus 5 differs and is assigned, while null versus null
				// is equal and skipped.
				if ((this._SortId != value))
				{
					this._SortId = value;
				}
			}
		}
		
		[Column(Storage="_detailTable", DbType="VarChar(100)")]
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
