/*
 * Maps rows of dbo.StockCheckIndex to objects through LINQ to SQL attributes, with one private
 * field per column and a property whose Storage names that field. When it builds objects from
 * query results, LINQ to SQL writes those fields directly, so the setters run only when
 * application code calls them. No column is marked as primary key, so rows can be queried but not
 * submitted for insert, update or delete.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockCheckIndex")]
	public class StockCheckIndex
	{
		
		private int _StockCheckID;
		
		/// <summary>
		/// Nullable to match the Bit column, which allows NULL; the setter's comparison uses lifted
		/// operators, so null compared with null counts as equal.
		/// </summary>
		private System.Nullable<bool> _Pass;
		
		/// <summary>
		/// Non-nullable because the column is NOT NULL; an unset value is DateTime.MinValue, which
		/// is below the earliest value the SQL datetime type accepts.
		/// </summary>
		private System.DateTime _BillDate;
		
		/// <summary>
		/// CanBeNull=false on its column marks this string as required, even though the C# type
		/// itself allows null.
		/// </summary>
		private string _BillCode;
		
		private string _KTypeID;
		
		private string _ETypeID;
		
		private string _Comment;
		
		private System.Nullable<int> _ifWX;
		
		private System.Nullable<int> _SerialCheck;
		
		private System.DateTime _StockQtyEndDate;
		
		public StockCheckIndex()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockCheckID", DbType="Int NOT NULL")]
		public int StockCheckID
		{
			get
			{
				return this._StockCheckID;
			}
			set
			{
				// Assigns only when the value differs; the class raises no change notifications,
				// so the check only skips redundant writes.
				if ((this._StockCheckID != value))
				{
					this._StockCheckID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pass", DbType="Bit")]
		public System.Nullable<bool> Pass
		{
			get
			{
				return this._Pass;
			}
			set
			{
				if ((this._Pass != value))
				{
					this._Pass = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				if ((this._KTypeID != value))
				{
					this._KTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifWX", DbType="Int")]
		public System.Nullable<int> ifWX
		{
			get
			{
				return this._ifWX;
			}
			set
			{
				if ((this._ifWX != value))
				{
					this._ifWX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialCheck", DbType="Int")]
		public System.Nullable<int> SerialCheck
		{
			get
			{
				return this._SerialCheck;
			}
			set
			{
				if ((this._SerialCheck != value))
				{
					this._SerialCheck = value;
				}
			}
		}
		
		/// <summary>
		/// Like BillDate, backed by a NOT NULL datetime column, so the default DateTime.MinValue is
		/// outside that column's range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockQtyEndDate", DbType="DateTime NOT NULL")]
		public System.DateTime StockQtyEndDate
		{
			get
			{
				return this._StockQtyEndDate;
			}
			set
			{
				if ((this._StockQtyEndDate != value))
				{
					this._StockQtyEndDate = value;
				}
			}
		}
	}
}
