/*
 * Maps rows of dbo.GoodsDravinix_PTypeUnitPrice to objects through LINQ to SQL attributes: a
 * database-generated BigInt Id, text columns, a nullable int UCode, a Decimal(28,4) URate and ten
 * nullable Decimal(28,6) price columns. Loading writes the private fields named in each Storage
 * setting directly, so the setters, which assign only when the value changes, run only for
 * assignments from code. The constructor calls the partial OnCreated hook before any column holds
 * a value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PTypeUnitPrice")]
	public partial class GoodsDravinix_PTypeUnitPrice
	{
		
		/// <summary>
		/// Holds 0 on a new object until an insert is submitted and the generated value is read
		/// back; long matches the 64-bit range of BigInt.
		/// </summary>
		private long _Id;
		
		private string _PTypeID_;
		
		private string _PFullName;
		
		private string _PUserCode;

		private string _Standard;

		private System.Nullable<int> _UCode;
		
		private string _UName;
		
		private System.Nullable<decimal> _URate;
		
		private string _BarCode;
		
		private string _ColorIdList;
		
		private string _SizeIdList;
		
		private System.Nullable<decimal> _PrepriceSale;
		
		private System.Nullable<decimal> _RetailPrice;
		
		private System.Nullable<decimal> _preprice1;
		
		private System.Nullable<decimal> _preprice2;
		
		private System.Nullable<decimal> _preprice3;
		
		private System.Nullable<decimal> _preprice4;
		
		private System.Nullable<decimal> _recPrice1;
		
		private System.Nullable<decimal> _recPrice;
		
		private System.Nullable<decimal> _minPrice;
		
		private System.Nullable<decimal> _VipPrice;
		
		/// <summary>
		/// Runs for new objects and for rows built by the data context, in both cases before the
		/// fields hold any column value.
		/// </summary>
		public GoodsDravinix_PTypeUnitPrice()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps Id out of the INSERT, and AutoSync.Always refreshes it from the
		/// database after each insert and update, so values assigned in code do not persist.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// PTypeID_ here is VarChar(150), but in GoodsDravinix_PTypeBar it is NVarChar(160). Joining
		/// the two tables on this column compares strings of different types and lengths.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="VarChar(150)")]
		public string PTypeID_
		{
			get
			{
				return this._PTypeID_;
			}
			set
			{
				if ((this._PTypeID_ != value))
				{
					this._PTypeID_ = value;
				}
			}
		}
		
		/// <summary>
		/// PFullName, PUserCode, Standard and BarCode are non-Unicode VarChar(1000), much wider
		/// than the 60-character NVarChar columns with similar names in GoodsDravinix_PTypeADD.
		/// Text moved between the two may lose characters outside the code page or exceed 60
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFullName", DbType="VarChar(1000)")]
		public string PFullName
		{
			get
			{
				return this._PFullName;
			}
			set
			{
				if ((this._PFullName != value))
				{
					this._PFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PUserCode", DbType="VarChar(1000)")]
		public string PUserCode
		{
			get
			{
				return this._PUserCode;
			}
			set
			{
				if ((this._PUserCode != value))
				{
					this._PUserCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="VarChar(1000)")]
		public string Standard
		{
			get
			{
				return this._Standard;
			}
			set
			{
				if ((this._Standard != value))
				{
					this._Standard = value;
					}
			}
		}
		
		/// <summary>
		/// UCode is a nullable int; the setter's lifted comparison counts null and 0 as different,
		/// so switching between them is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UCode", DbType="Int")]
		public System.Nullable<int> UCode
		{
			get
			{
				return this._UCode;
			}
			set
			{
				if ((this._UCode != value))
				{
					this._UCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UName", DbType="VarChar(100)")]
		public string UName
		{
			get
			{
				return this._UName;
			}
			set
			{
				if ((this._UName != value))
				{
					this._UName = value;
				}
			}
		}
		
		/// <summary>
		/// URate uses Decimal(28,4), so a rate of 12.34567 is stored as 12.3457. This is finer than
		/// the two-decimal unit rates in GoodsDravinix_PTypeADD.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URate", DbType="Decimal(28,4)")]
		public System.Nullable<decimal> URate
		{
			get
			{
				return this._URate;
			}
			set
			{
				if ((this._URate != value))
				{
					// The database applies the four-place scale on write; the field itself keeps
					// whatever scale the assigned decimal has until the row is loaded again.
					this._URate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="VarChar(1000)")]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this._BarCode = value;
				}
			}
		}
		
		/// <summary>
		/// ColorIdList and SizeIdList are NVarChar(1000) and keep Unicode text, unlike the VarChar
		/// text columns above; a list longer than 1000 characters does not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorIdList", DbType="NVarChar(1000)")]
		public string ColorIdList
		{
			get
			{
				return this._ColorIdList;
			}
			set
			{
				if ((this._ColorIdList != value))
				{
					this._ColorIdList = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeIdList", DbType="NVarChar(1000)")]
		public string SizeIdList
		{
			get
			{
				return this._SizeIdList;
			}
			set
			{
				if ((this._SizeIdList != value))
				{
					this._SizeIdList = value;
				}
			}
		}
		
		/// <summary>
		/// All price columns here are Decimal(28,6), so 1.2345678 is stored as 1.234568. Copying a
		/// price into GoodsDravinix_PTypeADD's Decimal(28,2) fields rounds it to 1.23.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrepriceSale", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> PrepriceSale
		{
			get
			{
				return this._PrepriceSale;
			}
			set
			{
				if ((this._PrepriceSale != value))
				{
					this._PrepriceSale = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(28,6) leaves 22 digits before the point, so a value with more integer digits
		/// than that does not fit the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> RetailPrice
		{
			get
			{
				return this._RetailPrice;
			}
			set
			{
				if ((this._RetailPrice != value))
				{
					this._RetailPrice = value;
					}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice1", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice1
		{
			get
			{
				return this._preprice1;
			}
			set
			{
				// Nullable decimal comparison treats 2.5 and 2.500000 as equal, so such an
				// assignment keeps the previous value and its scale.
				if ((this._preprice1 != value))
				{
					this._preprice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice2", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice2
		{
			get
			{
				return this._preprice2;
			}
			set
			{
				if ((this._preprice2 != value))
				{
					this._preprice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice3", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice3
		{
			get
			{
				return this._preprice3;
			}
			set
			{
				if ((this._preprice3 != value))
				{
					this._preprice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice4", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice4
		{
			get
			{
				return this._preprice4;
			}
			set
			{
				if ((this._preprice4 != value))
				{
					this._preprice4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recPrice1", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> recPrice1
		{
			get
			{
				return this._recPrice1;
			}
			set
			{
				if ((this._recPrice1 != value))
				{
					this._recPrice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> recPrice
		{
			get
			{
				return this._recPrice;
			}
			set
			{
				if ((this._recPrice != value))
				{
					this._recPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> minPrice
		{
			get
			{
				return this._minPrice;
			}
			set
			{
				if ((this._minPrice != value))
				{
					this._minPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> VipPrice
		{
			get
			{
				return this._VipPrice;
			}
			set
			{
				if ((this._VipPrice != value))
				{
					this._VipPrice = value;
					}
			}
		}

		/// <summary>
		/// Declared without a body; unless another part of the class implements it, the
		/// constructor's call does nothing.
		/// </summary>
		partial void OnCreated();
	}
}
