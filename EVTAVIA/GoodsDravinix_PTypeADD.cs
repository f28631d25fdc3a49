/*
 * Maps each row of the dbo.GoodsDravinix_PTypeADD table onto one object through LINQ to SQL
 * attributes, with one private field and one property per column. When a data context loads a row,
 * it writes the fields named in each Storage setting directly, so the property setters run only
 * when code assigns values. The database fills in Num, while every other column is nullable text
 * or a nullable Decimal(28,2) amount. The constructor calls the partial OnCreated hook, which does
 * nothing unless another part of the class implements it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;


namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PTypeADD")]
	public partial class GoodsDravinix_PTypeADD
	{
		
		/// <summary>
		/// Holds the identity value; on a new object it stays 0 until an insert is submitted and
		/// the generated value is read back.
		/// </summary>
		private int _Num;
		
		private string _BillID;
		
		private string _STypeID;
		
		private string _LoginID;
		
		private string _DeviceID;
		
		private string _PTypeID;
		
		private string _ParID;
		
		private string _BTypeID;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _NamePy;
		
		private string _BarCode;

		private string _Standard;
		
		private string _Type;
		
		private string _Area;
		
		private string _Unit1;
		
		private string _Unit2;
		
		/// <summary>
		/// The unit rates and the eleven price columns are nullable, so a missing database value
		/// reads back as null rather than 0.
		/// </summary>
		private System.Nullable<decimal> _UnitRate2;
		
		private string _Unit3;
		
		private System.Nullable<decimal> _UnitRate3;
		
		private System.Nullable<decimal> _SalePrice1;
		
		private System.Nullable<decimal> _SalePrice2;
		
		private System.Nullable<decimal> _SalePrice3;
		
		private System.Nullable<decimal> _SalePrice4;
		
		private System.Nullable<decimal> _SalePrice5;
		
		private System.Nullable<decimal> _SalePrice6;
		
		private System.Nullable<decimal> _SalePrice7;
		
		private System.Nullable<decimal> _SalePrice8;
		
		private System.Nullable<decimal> _SalePrice9;
		
		private System.Nullable<decimal> _SalePrice10;
		
		private System.Nullable<decimal> _RetailPrice;
		
		private string _Comment;
		
		/// <summary>
		/// Runs when code creates an object and when the data context builds one from a row, in
		/// both cases before any column field is filled in.
		/// </summary>
		public GoodsDravinix_PTypeADD()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT, so a value set here before the insert
		/// is not stored. AutoSync.Always then reads the database value back after each insert and
		/// update, overwriting whatever the field held.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				// The setter assigns only when the value differs and raises no change notification
				// itself, so assigning the same number twice has no effect.
				if ((this._Num != value))
				{

					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar columns store non-Unicode text in the database's code page, so characters
		/// outside that code page may not survive a round trip, unlike in the NVarChar columns
		/// further down; values over 100 characters do not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillID", DbType="VarChar(100)")]
		public string BillID
		{
			get
			{
				return this._BillID;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string held in a
				// different instance leaves the field as it was, while null and an empty string
				// count as different.
				if ((this._BillID != value))
				{

					this._BillID = value;

				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(100)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginID", DbType="VarChar(100)")]
		public string LoginID
		{
			get
			{
				return this._LoginID;
			}
			set
			{
				if ((this._LoginID != value))
				{
					this._LoginID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceID", DbType="VarChar(100)")]
		public string DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				if ((this._DeviceID != value))
				{
					this._DeviceID = value;
				}
			}
		}
		
		/// <summary>
		/// PTypeID and BTypeID allow 160 Unicode characters, wider than the 60 allowed for
		/// descriptive columns such as UserCode and FullName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="NVarChar(160)")]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="NVarChar(60)")]
		public string ParID
		{
			get
			{
				return this._ParID;
			}
			set
			{
				if ((this._ParID != value))
				{
					this._ParID = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="NVarChar(160)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="NVarChar(60)")]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(60)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NamePy", DbType="NVarChar(60)")]
		public string NamePy
		{
			get
			{
				return this._NamePy;
			}
			set
			{
				if ((this._NamePy != value))
				{
					this._NamePy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(60)")]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this._Type = value;	}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="NVarChar(60)")]
		public string Area
		{
			get
			{
				return this._Area;
			}
			set
			{
				if ((this._Area != value))
				{
					this._Area = value;			}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit1", DbType="NVarChar(60)")]
		public string Unit1
		{
			get
			{
				return this._Unit1;
			}
			set
			{
				if ((this._Unit1 != value))
				{
					this._Unit1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit2", DbType="NVarChar(60)")]
		public string Unit2
		{
			get
			{
				return this._Unit2;
			}
			set
			{
				if ((this._Unit2 != value))
				{
					this._Unit2 = value;
									}
			}
		}
		
		/// <summary>
		/// Decimal(28,2) keeps two places after the point and at most 26 digits before it, so a
		/// rate of 2.345 is stored as 2.35, and a value with more than 26 integer digits does not
		/// fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate2", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> UnitRate2
		{
			get
			{
				return this._UnitRate2;
			}
			set
			{
				// Comparison of nullable decimals is lifted: null against 5 counts as different
				// and triggers the assignment, null against null does not, and 1.0 against 1.00
				// counts as equal, so the field keeps its old scale.
				if ((this._UnitRate2 != value))
				{
					this._UnitRate2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit3", DbType="NVarChar(60)")]
		public string Unit3
		{
			get
			{
				return this._Unit3;
			}
			set
			{
				if ((this._Unit3 != value))
				{
					this._Unit3 = value;
					}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate3", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> UnitRate3
		{
			get
			{
				return this._UnitRate3;
			}
			set
			{
				if ((this._UnitRate3 != value))
				{
					this._UnitRate3 = value;
								}
			}
		}
		
		/// <summary>
		/// The ten sale price columns share the same Decimal(28,2) mapping and setter pattern, so
		/// each is rounded to two places when written; for example, 19.999 becomes 20.00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice1", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice1
		{
			get
			{
				return this._SalePrice1;
			}
			set
			{
				if ((this._SalePrice1 != value))
				{
					this._SalePrice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice2", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice2
		{
			get
			{
				return this._SalePrice2;
			}
			set
			{
				if ((this._SalePrice2 != value))
				{
					this._SalePrice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice3", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice3
		{
			get
			{
				return this._SalePrice3;
			}
			set
			{
				if ((this._SalePrice3 != value))
				{
					this._SalePrice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice4", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice4
		{
			get
			{
				return this._SalePrice4;
			}
			set
			{
				if ((this._SalePrice4 != value))
				{
					this._SalePrice4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice5", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice5
		{
			get
			{
				return this._SalePrice5;
			}
			set
			{
				if ((this._SalePrice5 != value))
				{
					this._SalePrice5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice6", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice6
		{
			get
			{
				return this._SalePrice6;
			}
			set
			{
				if ((this._SalePrice6 != value))
				{
					this._SalePrice6 = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice7", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice7
		{
			get
			{
				return this._SalePrice7;
			}
			set
			{
				if ((this._SalePrice7 != value))
				{
					this._SalePrice7 = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice8", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice8
		{
			get
			{
				return this._SalePrice8;
			}
			set
			{
				if ((this._SalePrice8 != value))
				{
					this._SalePrice8 = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice9", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice9
		{
			get
			{
				return this._SalePrice9;
			}
			set
			{
				if ((this._SalePrice9 != value))
				{
					this._SalePrice9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice10", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> SalePrice10
		{
			get
			{
				return this._SalePrice10;
			}
			set
			{
				if ((this._SalePrice10 != value))
				{
					this._SalePrice10 = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(28,2)")]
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
		
		/// <summary>
		/// Comment allows up to 150 Unicode characters, more than the 60 allowed for the other
		/// descriptive text columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(150)")]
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


		/// <summary>
		/// A partial method declared without a body; if no other part of the class supplies one,
		/// the call in the constructor does nothing.
		/// </summary>
		partial void OnCreated();
	}
}
