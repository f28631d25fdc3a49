/*
 * Each instance holds one batch bill item line in twenty private fields that LINQ to SQL fills by
 * Storage name, with public properties for other code. A line carries a BillNumberID, the PType
 * ID, code and name, UnitName, Serial and GoodsNumber. It also has ProduceDate and ValidDate as
 * text, a CostPrice, ID-and-name pairs for colour and size, BillQty and CheckQty, DetailSay,
 * CheckSay and a Comment. No property reads another, and no quantity or price is computed here.
 */
using Newtonsoft.Json;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.GoodsDravinix_BatchBillIndex_List, one item line of a batch bill, linked to its
	/// header only through a matching BillNumberID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BatchBillIndex_List")]
	public class GoodsDravinix_BatchBillIndex_List
	{
		private int _Num;
		
		private string _BillNumberID;
		
		private string _PTypeID_;
		
		private string _PTypeCode;
		
		private string _PTypeName;
		
		private string _UnitName;
		
		private string _Serial;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<decimal> _CostPrice;
		
		private string _ColorID;
		
		private string _ColorName;
		
		private string _SizeID;
		
		private string _SizeName;
		
		private System.Nullable<decimal> _BillQty;
		
		private System.Nullable<decimal> _CheckQty;
		
		private string _DetailSay;
		
		private string _CheckSay;

		private string _Comment;
		
		public GoodsDravinix_BatchBillIndex_List()
		{
		}
		
		/// <summary>
		/// The database assigns Num as an identity. AutoSync.Always reads the stored value back
		/// after an insert or update.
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
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// BillNumberID must be non-null on write. It has the same VarChar(100) type as
		/// BillNumberID in GoodsDravinix_BatchBillIndex, so a value copied from a header fits here
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// PTypeID_, PTypeCode and UnitName are VarChar(100) and PTypeName is VarChar(300), all
		/// non-Unicode, so names with characters outside the database code page may not round-trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeCode", DbType="VarChar(100)")]
		public string PTypeCode
		{
			get
			{
				return this._PTypeCode;
			}
			set
			{
				if ((this._PTypeCode != value))
				{
					this._PTypeCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeName", DbType="VarChar(300)")]
		public string PTypeName
		{
			get
			{
				return this._PTypeName;
			}
			set
			{
				if ((this._PTypeName != value))
				{
					this._PTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitName", DbType="VarChar(100)")]
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				if ((this._UnitName != value))
				{
					this._UnitName = value;
				}
			}
		}
		
		/// <summary>
		/// Serial is VarChar(8000), the largest size a non-MAX VarChar column allows, and the
		/// database rejects a longer string on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(8000)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="NVarChar(120)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}
		
		/// <summary>
		/// ProduceDate and ValidDate are NVarChar text rather than date columns, so the database
		/// compares them as strings: "9" sorts after "10" unless values are zero-padded to a fixed
		/// width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="NVarChar(120)")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="NVarChar(120)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}
		
		/// <summary>
		/// CostPrice is Decimal(28,6), with up to 22 digits before the point and 6 after, so a
		/// value such as 1.2345678 is stored rounded to 1.234568.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> CostPrice
		{
			get
			{
				return this._CostPrice;
			}
			set
			{
				if ((this._CostPrice != value))
				{
					this._CostPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Colour and size are each kept as an ID and a name set through separate properties, so
		/// code that changes one must set the other itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorID", DbType="NVarChar(100)")]
		public string ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this._ColorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorName", DbType="NVarChar(100)")]
		public string ColorName
		{
			get
			{
				return this._ColorName;
			}
			set
			{
				if ((this._ColorName != value))
				{
					this._ColorName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeID", DbType="NVarChar(100)")]
		public string SizeID
		{
			get
			{
				return this._SizeID;
			}
			set
			{
				if ((this._SizeID != value))
				{
					this._SizeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeName", DbType="NVarChar(100)")]
		public string SizeName
		{
			get
			{
				return this._SizeName;
			}
			set
			{
				if ((this._SizeName != value))
				{
					this._SizeName = value;
				}
			}
		}
		
		/// <summary>
		/// BillQty and CheckQty are Decimal(28,2), so 3.456 is stored as 3.46. Both are nullable,
		/// and in C# lifted arithmetic a sum or difference with a null quantity yields null rather
		/// than treating it as zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillQty", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> BillQty
		{
			get
			{
				return this._BillQty;
			}
			set
			{
				// != on Nullable<decimal> compares numeric values, so 1.0m and 1.00m count as
				// equal. In that case the setter skips the assignment and keeps the scale of the
				// value already stored.
				if ((this._BillQty != value))
				{
					this._BillQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckQty", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> CheckQty
		{
			get
			{
				return this._CheckQty;
			}
			set
			{
				if ((this._CheckQty != value))
				{
					this._CheckQty = value;
				}
			}
		}
		
		/// <summary>
		/// DetailSay and CheckSay are nullable NVarChar(100), and the database rejects longer text
		/// on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetailSay", DbType="NVarChar(100)")]
		public string DetailSay
		{
			get
			{
				return this._DetailSay;
			}
			set
			{
				if ((this._DetailSay != value))
				{
					this._DetailSay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckSay", DbType="NVarChar(100)")]
		public string CheckSay
		{
			get
			{
				return this._CheckSay;
			}
			set
			{
				if ((this._CheckSay != value))
				{
					this._CheckSay = value;
				}
			}
		}
		
		/// <summary>
		/// Comment allows 200 characters, twice the limit of DetailSay and CheckSay.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)")]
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
