/*
 * Holds one catalogue entry as plain fields: identifiers, a parent link, naming, units, colour and
 * size lists, and six prices. LINQ to SQL reads and writes these through the private members named
 * by each Storage attribute. Num is the mapped primary key, so a DataContext keeps one object per
 * Num and returns that same instance when a query meets the row again. The setters store a value
 * only when it differs from the current one and raise no events, so SubmitChanges finds edits by
 * comparing against the values recorded when the object was loaded.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;

	
	/// <summary>
	/// Maps dbo.GoodsDravinix_PType, the product catalogue row. Its only concurrency check is the
	/// rowversion column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PType")]
	public class GoodsDravinix_PType
	{
		
		private int _Num;
		
		/// <summary>
		/// STypeID_, TypeID_, ParID, UserCode, FullName and BarCode are non-Unicode VarChar
		/// columns. Characters outside the database code page are not stored as typed, unlike in
		/// the NVarChar columns further down.
		/// </summary>
		private string _STypeID_;
		
		private string _TypeID_;
		
		private string _ParID;
		
		/// <summary>
		/// Leveal, Sonnum and Soncount are Decimal(5,0) columns holding whole numbers of at most
		/// five digits, so the largest value is 99999.
		/// </summary>
		private System.Nullable<decimal> _Leveal;
		
		private System.Nullable<decimal> _Sonnum;
		
		private System.Nullable<decimal> _Soncount;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _BarCode;
		
		private string _Standard;
		
		private string _Type;
		
		private string _Area;
		
		private string _NamePy;
		
		private string _Unit1;
		
		private string _Unit2;
		
		private string _ColorIdList;
		
		private string _SizeIdList;
		
		private System.Nullable<decimal> _Preprice1;
		
		private System.Nullable<decimal> _Preprice2;
		
		private System.Nullable<decimal> _Preprice3;
		
		private System.Nullable<decimal> _RetailPrice;
		
		private System.Nullable<decimal> _BuyPrice;
		
		private System.Nullable<decimal> _MinSalePrice;
		
		private System.Data.Linq.Binary _DBTimesTamp;

        private string _Comment;

        /// <summary>
        /// The constructor sets nothing. Every nullable column starts as null, and TypeID_ and
        /// ParID also start as null until assigned.
        /// </summary>
        public GoodsDravinix_PType()
		{
		}
		
		/// <summary>
		/// Num is the primary key and an identity. It is left out of the INSERT, copied back by
		/// AutoSync.Always, and reads 0 on a new object until SubmitChanges. Updates and deletes
		/// locate the row by Num together with the original DBTimesTamp.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int Num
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID_", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string STypeID_
		{
			get
			{
				return this._STypeID_;
			}
			set
			{
                // For strings, != is an ordinal content comparison, so "A" replacing "a" counts as
                // a change and is stored.
                if ((this._STypeID_ != value))
                {
                    this._STypeID_ = value;
                }
			}
		}
		
		/// <summary>
		/// The column is NOT NULL with CanBeNull=false. The property still accepts null, but a
		/// submit carrying null here fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID_", DbType="VarChar(100) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TypeID_
		{
			get
			{
				return this._TypeID_;
			}
			set
			{
                if ((this._TypeID_ != value))
                {
                    this._TypeID_ = value;
                }
			}
		}
		
		/// <summary>
		/// ParID is plain text. No association to another row's TypeID_ is mapped, so LINQ to SQL
		/// neither loads nor checks a parent row for it, and it is NOT NULL like TypeID_.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="VarChar(100) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Leveal", DbType="Decimal(5,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Leveal
		{
			get
			{
				return this._Leveal;
			}
			set
			{
                // Decimal equality ignores trailing zeros. With 1m stored, assigning 1.00m makes
                // 1.00m != 1m false, so the field keeps its current value.
                if ((this._Leveal != value))
                {
                    this._Leveal = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sonnum", DbType="Decimal(5,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Sonnum
		{
			get
			{
				return this._Sonnum;
			}
			set
			{
                if ((this._Sonnum != value))
                {
                    this._Sonnum = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Soncount", DbType="Decimal(5,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Soncount
		{
			get
			{
				return this._Soncount;
			}
			set
			{
                if ((this._Soncount != value))
                {
                    this._Soncount = value;
                }
			}
		}
		
		/// <summary>
		/// UserCode and BarCode are free text of up to 100 characters; this mapping declares no
		/// uniqueness for either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(300)", UpdateCheck=UpdateCheck.Never)]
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
                    this._FullName = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		/// Standard, Type, Area, NamePy, Unit1 and Unit2 are Unicode columns of up to 60
		/// characters; nothing here relates Unit1 to Unit2 or converts between them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
                    this._Type = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
                    this._Area = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NamePy", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit1", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit2", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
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
		/// ColorIdList and SizeIdList are each one string of up to 500 characters; this class
		/// neither splits nor validates them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorIdList", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeIdList", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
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
		/// The six price columns are Decimal(28,6), allowing up to 22 digits before the point and 6
		/// after, which lies within the range of .NET decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Preprice1", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Preprice1
		{
			get
			{
				return this._Preprice1;
			}
			set
			{
                if ((this._Preprice1 != value))
                {
                    this._Preprice1 = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Preprice2", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Preprice2
		{
			get
			{
				return this._Preprice2;
			}
			set
			{
                if ((this._Preprice2 != value))
                {
                    this._Preprice2 = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Preprice3", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Preprice3
		{
			get
			{
				return this._Preprice3;
			}
			set
			{
                if ((this._Preprice3 != value))
                {
                    this._Preprice3 = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyPrice", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BuyPrice
		{
			get
			{
				return this._BuyPrice;
			}
			set
			{
                if ((this._BuyPrice != value))
                {
                    this._BuyPrice = value;
                }
			}
		}
		
		/// <summary>
		/// No rule in this class ties MinSalePrice to RetailPrice or the Preprice columns; any
		/// ordering among the prices is left to callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinSalePrice", DbType="Decimal(28,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> MinSalePrice
		{
			get
			{
				return this._MinSalePrice;
			}
			set
			{
                if ((this._MinSalePrice != value))
                {
                    this._MinSalePrice = value;
                }
			}
		}
		
		/// <summary>
		/// With IsVersion set, each update or delete puts the original rowversion in its WHERE
		/// clause. If no row matches because another writer changed it, SubmitChanges raises a
		/// ChangeConflictException. After a successful write, AutoSync.Always reads back the new
		/// value, so a second submit of the same object compares against its own latest write.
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
		
		/// <summary>
		/// Comment here allows 150 characters, not the 120 of the configuration tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(150)", UpdateCheck=UpdateCheck.Never)]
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
