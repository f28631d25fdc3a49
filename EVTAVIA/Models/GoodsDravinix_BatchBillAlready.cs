/*
 * Each instance holds one link row in private fields that LINQ to SQL fills by Storage name. Other
 * code reads and writes the public properties, which do not depend on each other and can be
 * assigned in any order.
 */
using Newtonsoft.Json;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.GoodsDravinix_BatchBillAlready, one row per link between a bill and a batch bill.
	/// Nothing here prevents the same pair from being stored twice.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BatchBillAlready")]
	public class GoodsDravinix_BatchBillAlready
	{
		private int _Num;
		
		private string _BillType;
		
		private string _BillID;
		
		private string _BatchBillID;
		
		private string _BatchBillCode;

		private string _Comment;
		public GoodsDravinix_BatchBillAlready()
		{
		}
		
		/// <summary>
		/// The database assigns Num as a 32-bit identity. AutoSync.Always copies it back after an
		/// insert or update, overwriting any value set by code.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="NVarChar(100)")]
		public string BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		/// <summary>
		/// BillID, BatchBillID and BatchBillCode are stored as NVarChar(100) text, so matching them
		/// against other tables compares strings, not numbers: "7" and "07" are different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillID", DbType="NVarChar(100)")]
		public string BillID
		{
			get
			{
				return this._BillID;
			}
			set
			{
				if ((this._BillID != value))
				{
					this._BillID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BatchBillID", DbType="NVarChar(100)")]
		public string BatchBillID
		{
			get
			{
				return this._BatchBillID;
			}
			set
			{
				if ((this._BatchBillID != value))
				{
					this._BatchBillID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BatchBillCode", DbType="NVarChar(100)")]
		public string BatchBillCode
		{
			get
			{
				return this._BatchBillCode;
			}
			set
			{
				if ((this._BatchBillCode != value))
				{
					this._BatchBillCode = value;
				}
			}
		}
		
		/// <summary>
		/// Comment is wider here, at 200 characters, than the 100 allowed for the other text
		/// columns.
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
