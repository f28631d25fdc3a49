/*
 * Maps rows of dbo.CheckInfo to objects for LINQ to SQL, with six string columns and no key or
 * identity column. Dates and times are kept as VarChar text rather than date types, so any
 * ordering or range filter on them works on characters, not on time values. Without an
 * IsPrimaryKey column, a DataContext only reads this type.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckInfo")]
	public class CheckInfo
	{
		private string _CheckTime;
		
		private string _InOROut;
		
		private string _CheckDate;

		private string _CheckTerm;
		
		private string _StoreName;
		private string _ETypeID;

		public CheckInfo()
		{
		}
		
		/// <summary>
		/// CheckTime is text, so sorting compares character by character: "9:30" sorts after
		/// "10:15" because '9' is greater than '1', unless every value is zero-padded to the same
		/// width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckTime", DbType="VarChar(50)")]
		public string CheckTime
		{
			get
			{
				return this._CheckTime;
			}
			set
			{
				if ((this._CheckTime != value))
				{
					this._CheckTime = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(5) allows at most five characters, so any value written to this column must fit
		/// that width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOROut", DbType="VarChar(5)")]
		public string InOROut
		{
			get
			{
				return this._InOROut;
			}
			set
			{
				if ((this._InOROut != value))
				{
					this._InOROut = value;
				}
			}
		}
		
		/// <summary>
		/// CheckDate is also text; a query such as CheckDate == "2" matches only that exact string,
		/// and no parsing or date validation happens on either side.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckDate", DbType="VarChar(50)")]
		public string CheckDate
		{
			get
			{
				return this._CheckDate;
			}
			set
			{
				if ((this._CheckDate != value))
				{
					this._CheckDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckTerm", DbType="VarChar(50)")]
		public string CheckTerm
		{
			get
			{
				return this._CheckTerm;
			}
			set
			{
				if ((this._CheckTerm != value))
				{
					this._CheckTerm = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreName", DbType="VarChar(50)")]
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				if ((this._StoreName != value))
				{
					this._StoreName = value;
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
	}
}
