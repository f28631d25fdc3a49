/*
 * Maps rows of dbo.IniBType_ArApTotal to objects for LINQ to SQL, one object per row, with four
 * NOT NULL string columns, a NOT NULL integer CID and sixteen nullable decimal totals. The
 * DataContext fills each private field named as Storage directly, so the setters run only when
 * other code assigns a value. Each setter writes only when the new value differs and raises no
 * change event, so a DataContext that tracks these objects finds edits by comparing them with its
 * original copy. With no column marked IsPrimaryKey, LINQ to SQL can query this table but will not
 * insert, update or delete its rows.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// The Name here must match the database object exactly, schema included, because LINQ to SQL
	/// puts it into the generated SQL as the table to select from.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IniBType_ArApTotal")]
	public class IniBType_ArApTotal
	{
		
		private string _STypeID;
		
		private string _BTypeID;
		
		private string _DTypeId;
		
		private string _ETypeId;

        private System.Nullable<decimal> _ARTotal00;

        private System.Nullable<decimal> _APTotal00;
		
		private System.Nullable<decimal> _YSTotal00;
		
		private System.Nullable<decimal> _YFTotal00;
		
		private System.Nullable<decimal> _nARTotal00;
		
		private System.Nullable<decimal> _nAPTotal00;
		
		private System.Nullable<decimal> _nYSTotal00;
		
		private System.Nullable<decimal> _nYFTotal00;
		
		/// <summary>
		/// The only value-type field here that is not nullable, so a newly constructed object
		/// carries CID 0 until something assigns it.
		/// </summary>
		private int _CID;
		
		private System.Nullable<decimal> _GRIRTotal;
		
		private System.Nullable<decimal> _NGRIRTotal;
		
		private System.Nullable<decimal> _GRIRTotal00;
		
		private System.Nullable<decimal> _NGRIRTotal00;
		
		private System.Nullable<decimal> _FCTotal;
		
		private System.Nullable<decimal> _NFCTotal;
		
		private System.Nullable<decimal> _FCTotal00;
		
		private System.Nullable<decimal> _NFCTotal00;
		
		public IniBType_ArApTotal()
		{
		}
		
		/// <summary>
		/// CanBeNull=false only tells LINQ to SQL that the column holds no nulls; the setter itself
		/// still accepts null and stores it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string from another
				// instance leaves the stored reference as it was.
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string DTypeId
		{
			get
			{
				return this._DTypeId;
			}
			set
			{
				if ((this._DTypeId != value))
				{
					this._DTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ETypeId
		{
			get
			{
				return this._ETypeId;
			}
			set
			{
				if ((this._ETypeId != value))
				{
					this._ETypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) holds up to 14 integer digits and 10 decimal places, well inside the
		/// range of a .NET decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARTotal00
		{
			get
			{
				return this._ARTotal00;
			}
			set
			{
				// Decimal equality ignores trailing zeros: with 1.0 stored, setting 1.00 makes
				// this test false, so 1.0 is kept along with its scale.
				if ((this._ARTotal00 != value))
				{
					this._ARTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> APTotal00
		{
			get
			{
				return this._APTotal00;
			}
			set
			{
				if ((this._APTotal00 != value))
				{
					this._APTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YSTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> YSTotal00
		{
			get
			{
				return this._YSTotal00;
			}
			set
			{
				if ((this._YSTotal00 != value))
				{
					this._YSTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YFTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> YFTotal00
		{
			get
			{
				return this._YFTotal00;
			}
			set
			{
				if ((this._YFTotal00 != value))
				{
					this._YFTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nARTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nARTotal00
		{
			get
			{
				return this._nARTotal00;
			}
			set
			{
				if ((this._nARTotal00 != value))
				{
					this._nARTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAPTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nAPTotal00
		{
			get
			{
				return this._nAPTotal00;
			}
			set
			{
				if ((this._nAPTotal00 != value))
				{
					this._nAPTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nYSTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nYSTotal00
		{
			get
			{
				return this._nYSTotal00;
			}
			set
			{
				if ((this._nYSTotal00 != value))
				{
					this._nYSTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nYFTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nYFTotal00
		{
			get
			{
				return this._nYFTotal00;
			}
			set
			{
				if ((this._nYFTotal00 != value))
				{
					this._nYFTotal00 = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so unlike the totals this property can never report a
		/// missing value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRIRTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GRIRTotal
		{
			get
			{
				return this._GRIRTotal;
			}
			set
			{
				// A null total compares as different from any number, so replacing 0 with null, or
				// null with 0, is always written.
				if ((this._GRIRTotal != value))
				{
					this._GRIRTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NGRIRTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NGRIRTotal
		{
			get
			{
				return this._NGRIRTotal;
			}
			set
			{
				if ((this._NGRIRTotal != value))
				{
					this._NGRIRTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRIRTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GRIRTotal00
		{
			get
			{
				return this._GRIRTotal00;
			}
			set
			{
				if ((this._GRIRTotal00 != value))
				{
					this._GRIRTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NGRIRTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NGRIRTotal00
		{
			get
			{
				return this._NGRIRTotal00;
			}
			set
			{
				if ((this._NGRIRTotal00 != value))
				{
					this._NGRIRTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FCTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FCTotal
		{
			get
			{
				return this._FCTotal;
			}
			set
			{
				if ((this._FCTotal != value))
				{
					this._FCTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NFCTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NFCTotal
		{
			get
			{
				return this._NFCTotal;
			}
			set
			{
				if ((this._NFCTotal != value))
				{
					this._NFCTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FCTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FCTotal00
		{
			get
			{
				return this._FCTotal00;
			}
			set
			{
				if ((this._FCTotal00 != value))
				{
					this._FCTotal00 = value;
				}
			}
		}
		
		/// <summary>
		/// A database NULL arrives here as a null Nullable&lt;decimal&gt;, not 0, and lifted
		/// arithmetic keeps it null: 5 + null gives null, so a sum over these columns that includes
		/// one null total becomes null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NFCTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NFCTotal00
		{
			get
			{
				return this._NFCTotal00;
			}
			set
			{
				if ((this._NFCTotal00 != value))
				{
					this._NFCTotal00 = value;
				}
			}
		}
	}
}
