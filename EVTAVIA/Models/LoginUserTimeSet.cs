/*
 * Maps rows of dbo.LoginUserTimeSet to objects through LINQ to SQL, and the DataContext fills the
 * private field named in each Column's Storage directly when it reads rows. A row holds a type ID
 * and a type name, a start and end time, and a start and end date, all as strings, plus one
 * nullable integer for each weekday. Every column allows NULL. No column is marked as primary key,
 * so rows can be read but not submitted back through the DataContext.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.LoginUserTimeSet")]
	public class LoginUserTimeSet
	{
		
		private string _EtypeId;
		
		private string _StartTime;
		
		private string _EndTime;
		
		private Nullable<int> _Mon;
		
		private Nullable<int> _Tue;
		
		private Nullable<int> _Wed;
		
		private Nullable<int> _Thu;
		
		private Nullable<int> _Fri;
		
		private Nullable<int> _Sat;
		
		private Nullable<int> _Sun;
		
		private string _StartDate;
		
		private string _EndDate;

		/// <summary>
		/// Backs the VarChar(100) Etype column, which is separate from the VarChar(50) EtypeId
		/// column.
		/// </summary>
		private string _Etype;


		public LoginUserTimeSet()
		{
		}

        /// <summary>
        /// Nullable here, whereas the matching ETypeID column in LoginUserCol is declared NOT NULL.
        /// </summary>
        [Column(Storage = "_EtypeId", DbType = "VarChar(50)")]
        public string EtypeId
		{
			get
			{
				return this._EtypeId;
			}
			set
			{
				if ((this._EtypeId != value))
				{
					this._EtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as text of at most five characters rather than a time type, and nothing here parses
		/// or validates the value.
		/// </summary>
		[Column(Storage="_StartTime", DbType="NVarChar(5)")]
		public string StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this._StartTime = value;
				}
			}
		}
		
		[Column(Storage="_EndTime", DbType="NVarChar(5)")]
		public string EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					this._EndTime = value;
				}
			}
		}
		
		/// <summary>
		/// The != on Nullable&lt;int&gt; is lifted: null against 0 counts as different, and null
		/// against null counts as equal. So assigning null over null leaves the field untouched.
		/// </summary>
		[Column(Storage="_Mon", DbType="Int")]
		public Nullable<int> Mon
		{
			get
			{
				return this._Mon;
			}
			set
			{
                if ((this._Mon != value))
                {
                    this._Mon = value;
                }
			}
		}
		
		[Column(Storage="_Tue", DbType="Int")]
		public Nullable<int> Tue
		{
			get
			{
				return this._Tue;
			}
			set
			{
                if ((this._Tue != value))
                {
                    this._Tue = value;
                }
			}
		}
		
		[Column(Storage="_Wed", DbType="Int")]
		public Nullable<int> Wed
		{
			get
			{
				return this._Wed;
			}
			set
			{
                if ((this._Wed != value))
                {
                    this._Wed = value;
                }
			}
		}
		
		[Column(Storage="_Thu", DbType="Int")]
		public Nullable<int> Thu
		{
			get
			{
				return this._Thu;
			}
			set
			{
                if ((this._Thu != value))
                {
                    this._Thu = value;
                }
			}
		}
		
		[Column(Storage="_Fri", DbType="Int")]
		public Nullable<int> Fri
		{
			get
			{
				return this._Fri;
			}
			set
			{
                if ((this._Fri != value))
                {
                    this._Fri = value;
                }
			}
		}
		
		[Column(Storage="_Sat", DbType="Int")]
		public Nullable<int> Sat
		{
			get
			{
				return this._Sat;
			}
			set
			{
                if ((this._Sat != value))
                {
                    this._Sat = value;
                }
			}
		}
		
		[Column(Storage="_Sun", DbType="Int")]
		public Nullable<int> Sun
		{
			get
			{
				return this._Sun;
			}
			set
			{
                if ((this._Sun != value))
                {
                    this._Sun = value;
                }
			}
		}
		
		/// <summary>
		/// Kept as text of at most ten characters, and nothing here parses or validates the date.
		/// </summary>
		[Column(Storage="_StartDate", DbType="VarChar(10)")]
		public string StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this._StartDate = value;
				}
			}
		}
		
		[Column(Storage="_EndDate", DbType="VarChar(10)")]
		public string EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this._EndDate = value;
				}
			}
		}

		[Column(Storage = "_Etype", DbType = "VarChar(100)")]
		public string Etype
		{
			get
			{
				return this._Etype;
			}
			set
			{
				if ((this._Etype != value))
				{
					this._Etype = value;
				}
			}
		}
	}
}
