/*
 * Maps each row of the dbo.Ac_Voucher_Bill_Backup table onto one object for LINQ to SQL, with one
 * nullable property per column and a private field behind each property. Every ColumnAttribute
 * names a Storage field, so when LINQ to SQL materializes a row it writes those fields directly,
 * and the property setters run only for assignments made in program code. No column is marked
 * IsPrimaryKey, so a DataContext can query the table through this class but will not insert,
 * update or delete its rows on SubmitChanges. Objects share no state with one another and need no
 * particular order of calls.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Name gives the schema-qualified table; without it LINQ to SQL would map to a table named
	/// after the class. The class carries no association members, so any relation to other tables
	/// has to be written by hand in queries.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Voucher_Bill_Backup")]
	public class Ac_Voucher_Bill_Backup
	{
		
		/// <summary>
		/// Null in any of these fields stands for a SQL NULL in the matching column. No
		/// ColumnAttribute sets CanBeNull to false, so LINQ to SQL accepts NULL for every column.
		/// </summary>
		private System.Nullable<decimal> _BillNumberId;
		
		private string _Summary;
		
		private string _STypeId;
		
		private string _ATypeId;
		
		private string _ATypeId2;
		
		private System.Nullable<int> _Fdc;
		
		private string _F_ExchId;
		
		private string _F_ExchIdFor;
		
		private System.Nullable<decimal> _FDebitTotal;
		
		private System.Nullable<decimal> _FDebitTotalFor;
		
		private System.Nullable<decimal> _FCreditTotal;
		
		private System.Nullable<decimal> _FCreditTotalFor;
		
		private System.Nullable<decimal> _ID;
		
		private System.Nullable<decimal> _OldID;
		
		private System.Nullable<int> _FCashFlowItem;
		
		private string _AscIds;
		
		private string _FSettleNo;
		
		private System.Nullable<int> _FSettleTypeID;
		
		private System.Nullable<System.DateTime> _FSettleDate;
		
		private string _FYear;
		
		private System.Nullable<int> _FPeriod;
		
		private string _Comment;
		
		private System.Nullable<int> _Cid;
		
		private System.Nullable<int> _RowNo;
		
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<int> _FAdc;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an object for each row before
		/// it fills the backing fields.
		/// </summary>
		public Ac_Voucher_Bill_Backup()
		{
		}

        /// <summary>
        /// Decimal(18,0) has no fractional digits, so values read from this column are whole
        /// numbers of up to 18 digits, held as decimal rather than an integer type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillNumberId", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // Copies of the stored and incoming values let the check below compare both the
                // value and whether a value is present at all.
                System.Nullable<decimal> a = this._BillNumberId;
                System.Nullable<decimal> e = value;
                // The assignment is skipped only when both sides are null or both hold equal
                // values. Example: stored null and incoming 0 both give 0 from GetValueOrDefault,
                // but HasValue differs (false against true), so the field becomes 0; stored 7 and
                // incoming 7 match on both parts and nothing changes.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._BillNumberId = value;
                }
            }
        }
        
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Summary", DbType="VarChar(400)")]
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				// String != compares ordinally and case-sensitively, so "A" replaces "a", and an
				// empty string replaces null because the two are not equal.
				if ((this._Summary != value))
				{
					this._Summary = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeId", DbType="VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeId", DbType="VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if ((this._ATypeId != value))
				{
					this._ATypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeId2", DbType="VarChar(50)")]
		public string ATypeId2
		{
			get
			{
				return this._ATypeId2;
			}
			set
			{
				if ((this._ATypeId2 != value))
				{
					this._ATypeId2 = value;
				}
			}
		}
		
        /// <summary>
        /// Int columns map to int?, holding -2,147,483,648 to 2,147,483,647.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Fdc", DbType = "Int")]
        public System.Nullable<int> Fdc
        {
            get
            {
                return this._Fdc;
            }
            set
            {
                System.Nullable<int> a = this._Fdc;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._Fdc = value;
                }
            }
        }
        
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F_ExchId", DbType="VarChar(50)")]
		public string F_ExchId
		{
			get
			{
				return this._F_ExchId;
			}
			set
			{
				if ((this._F_ExchId != value))
				{
					this._F_ExchId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F_ExchIdFor", DbType="VarChar(50)")]
		public string F_ExchIdFor
		{
			get
			{
				return this._F_ExchIdFor;
			}
			set
			{
				if ((this._F_ExchIdFor != value))
				{
					this._F_ExchIdFor = value;
				}
			}
		}

        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and up to 14 before it, so a value read
        /// here carries at most 10 fractional digits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FDebitTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> FDebitTotal
        {
            get
            {
                return this._FDebitTotal;
            }
            set
            {
                System.Nullable<decimal> a = this._FDebitTotal;
                System.Nullable<decimal> e = value;
                // Decimal equality ignores trailing zeros: with 2.5 stored and 2.50 assigned, the
                // two compare equal, so the field keeps 2.5 and its scale of one digit instead of
                // taking the new scale of two.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FDebitTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FDebitTotalFor", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> FDebitTotalFor
        {
            get
            {
                return this._FDebitTotalFor;
            }
            set
            {
                System.Nullable<decimal> a = this._FDebitTotalFor;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FDebitTotalFor = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FCreditTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> FCreditTotal
        {
            get
            {
                return this._FCreditTotal;
            }
            set
            {
                System.Nullable<decimal> a = this._FCreditTotal;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FCreditTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FCreditTotalFor", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> FCreditTotalFor
        {
            get
            {
                return this._FCreditTotalFor;
            }
            set
            {
                System.Nullable<decimal> a = this._FCreditTotalFor;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FCreditTotalFor = value;
                }
            }
        }

        /// <summary>
        /// ID is not marked IsPrimaryKey, so LINQ to SQL has no key to track object identity by;
        /// two queries returning the same row give two separate objects.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                System.Nullable<decimal> a = this._ID;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._ID = value;
                }
            }
        }
        
        /// <summary>
        /// Same Decimal(18,0) shape as ID, so the two can be compared or assigned without
        /// conversion.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OldID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                System.Nullable<decimal> a = this._OldID;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._OldID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FCashFlowItem", DbType = "Int")]
        public System.Nullable<int> FCashFlowItem
        {
            get
            {
                return this._FCashFlowItem;
            }
            set
            {
                System.Nullable<int> a = this._FCashFlowItem;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FCashFlowItem = value;
                }
            }
        }
        
		/// <summary>
		/// Up to 4000 characters kept as one opaque string; nothing in this class splits or checks
		/// its contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AscIds", DbType="VarChar(4000)")]
		public string AscIds
		{
			get
			{
				return this._AscIds;
			}
			set
			{
				if ((this._AscIds != value))
				{
					this._AscIds = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSettleNo", DbType="VarChar(200)")]
		public string FSettleNo
		{
			get
			{
				return this._FSettleNo;
			}
			set
			{
				if ((this._FSettleNo != value))
				{
					this._FSettleNo = value;
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSettleTypeID", DbType = "Int")]
        public System.Nullable<int> FSettleTypeID
        {
            get
            {
                return this._FSettleTypeID;
            }
            set
            {
                System.Nullable<int> a = this._FSettleTypeID;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FSettleTypeID = value;
                }
            }
        }
        
		/// <summary>
		/// SQL Server datetime has a resolution of about 3 ms, so a DateTime read from this column
		/// carries no finer fraction than that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSettleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FSettleDate
		{
			get
			{
				return this._FSettleDate;
			}
			set
			{
				// The lifted != treats null and a value as different, and compares two values by
				// Ticks alone, ignoring DateTimeKind, so assigning the same tick count with
				// another Kind keeps the stored Kind.
				if ((this._FSettleDate != value))
				{
					this._FSettleDate = value;
				}
			}
		}
		
		/// <summary>
		/// FYear is text here, not a number, so any ordering or comparison on it follows string
		/// rules: "10" sorts before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYear", DbType="VarChar(100)")]
		public string FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				if ((this._FYear != value))
				{
					this._FYear = value;
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FPeriod", DbType = "Int")]
        public System.Nullable<int> FPeriod
        {
            get
            {
                return this._FPeriod;
            }
            set
            {
                System.Nullable<int> a = this._FPeriod;
                System.Nullable<int> e = value;
                // Stored 3 and incoming null give 3 against 0 from GetValueOrDefault and differ on
                // HasValue, so the field is cleared to null.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FPeriod = value;
                }
            }
        }
        
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Cid", DbType = "Int")]
        public System.Nullable<int> Cid
        {
            get
            {
                return this._Cid;
            }
            set
            {
                System.Nullable<int> a = this._Cid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._Cid = value;
                }
            }
        }
        
        /// <summary>
        /// RowNo is a stored value, not computed; this class does nothing to keep it in sequence
        /// with other rows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RowNo", DbType = "Int")]
        public System.Nullable<int> RowNo
        {
            get
            {
                return this._RowNo;
            }
            set
            {
                System.Nullable<int> a = this._RowNo;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._RowNo = value;
                }
            }
        }
        
        /// <summary>
        /// With 10 fractional digits, a rate such as 0.1234567890 fits the column exactly, while an
        /// 11th digit lies beyond the column's scale.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Rate", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                System.Nullable<decimal> a = this._Rate;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._Rate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FAdc", DbType = "Int")]
        public System.Nullable<int> FAdc
        {
            get
            {
                return this._FAdc;
            }
            set
            {
                System.Nullable<int> a = this._FAdc;
                System.Nullable<int> e = value;
                // As in every other setter here, the field changes whenever presence or value
                // differs, and no change notification is raised either way.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FAdc = value;
                }
            }
        }
	}
}
