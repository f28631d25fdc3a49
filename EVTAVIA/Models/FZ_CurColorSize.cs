/*
 * Maps rows of dbo.FZ_CurColorSize for LINQ to SQL: two nullable string columns, the required
 * ColorID and SizeID, and a nullable decimal Qty. Each setter stores the value only if it differs
 * from the field.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_CurColorSize")]
    public class FZ_CurColorSize
    {
        #region public constructor
        public FZ_CurColorSize()
        {
        }
		#endregion
		
		private string _PtypeID;
		
		private string _KtypeID;
		
		private int _ColorID;
		
		private int _SizeID;
		
		private System.Nullable<decimal> _Qty;
		
		[Column(Storage = "_PtypeID", DbType = "VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[Column(Storage = "_KtypeID", DbType = "VarChar(50)")]
		public string KtypeID
		{
			get
			{
				return this._KtypeID;
			}
			set
			{
				if ((this._KtypeID != value))
				{
					this._KtypeID = value;
				}
			}
		}
		
		[Column(Storage = "_ColorID", DbType = "Int NOT NULL")]
		public int ColorID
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
		
		[Column(Storage = "_SizeID", DbType = "Int NOT NULL")]
		public int SizeID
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
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and up to 14 before, so 3.5 is stored as
		/// 3.5000000000; a CLR decimal holds that many digits, so any stored value reads back
		/// unchanged.
		/// </summary>
		[Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// The comparison is lifted over Nullable: null against null counts as equal and
				// skips the write, while null against 0 differs, so setting Qty = 0 replaces a
				// null.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
    }
}
