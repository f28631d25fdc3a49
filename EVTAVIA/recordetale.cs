/*
 * Maps rows of dbo.recordetale to a LINQ to SQL entity with five string columns, each
 * NVarChar(150). Each column is backed by a private field that its Column attribute names as
 * Storage, so rows load straight into the fields.
 */
#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.recordetale")]
	public class recordetale
	{
		
		private string _id;
		
		private string _EmployeeID;
		
		private string _employeename;
		
		private string _obligate;
		
		private string _Time;

		public recordetale()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", DbType = "NVarChar(150)")]
        public string id
        {
            get
            {
                return this._id;
            }
            // The setter assigns only when the new string differs; an equal value, including null
            // over null, leaves the field untouched.
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeID", DbType="NVarChar(150)")]
		public string EmployeeID
		{
			get
			{
				return this._EmployeeID;
			}
			set
			{
				if ((this._EmployeeID != value))
				{
					this._EmployeeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeename", DbType="NVarChar(150)")]
		public string employeename
		{
			get
			{
				return this._employeename;
			}
			set
			{
				if ((this._employeename != value))
				{
					this._employeename = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate", DbType="NVarChar(150)")]
		public string obligate
		{
			get
			{
				return this._obligate;
			}
			set
			{
				if ((this._obligate != value))
				{
					this._obligate = value;
				}
			}
		}
		
		/// <summary>
		/// Time is text, not a DateTime, so no date conversion or range check happens here, and
		/// callers that compare times are comparing strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Time", DbType="NVarChar(150)")]
		public string Time
		{
			get
			{
				return this._Time;
			}
			set
			{
				if ((this._Time != value))
				{
					this._Time = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
