/*
 * Maps each dbo.recorSQ row onto a LINQ to SQL entity of nineteen NVarChar(150) string columns.
 * They hold a quantity with upper and lower limit values, a bill date, login details, three type
 * identifiers with related names and codes, a unit name and a comment. Each property reads and
 * writes the private field its ColumnAttribute Storage names, and the mapping fills those fields
 * directly when reading rows. With no primary-key column, the table can only be queried through a
 * DataContext.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.recorSQ")]
	public class recorSQ
	{
		private string _id;
		
		/// <summary>
		/// qty is text, so arithmetic needs parsing in the caller. A query comparing it with
		/// maxlimit or minlimit compares characters, so "100" sorts before "20".
		/// </summary>
		private string _qty;
		
		private string _maxlimit;
		
		/// <summary>
		/// maxcha and MINcha are plain strings as well. The type computes nothing from qty or the
		/// limits, so whatever they hold is set by the caller or comes from the database.
		/// </summary>
		private string _maxcha;
		
		private string _MINcha;
		
		private string _minlimit;
		
		/// <summary>
		/// BillDate is NVarChar text rather than a date type. A range filter on it is therefore a
		/// string comparison and matches by date only if every value uses one fixed-width,
		/// largest-unit-first format.
		/// </summary>
		private string _BillDate;
		
		private string _LoginID;
		
		private string _LoginName;
		
		/// <summary>
		/// The ColumnAttribute gives no Name, so the column name is the member name, trailing
		/// underscore included. Renaming the property changes the column it maps to.
		/// </summary>
		private string _BTypeID_;
		
		private string _Bfullname;
		
		private string _PTypeID_;
		
		private string _usercode;
		
		private string _sUserCode;
		
		private string _sFullName;
		
		private string _pfullname;
		
		private string _KTypeID_;
		
		private string _unitname;
		
		private string _comment;

		public recorSQ()
		{
		}
		
		/// <summary>
		/// Like every column here, id may be null, and nothing in this mapping makes it a key or
		/// unique.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="NVarChar(150)")]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="NVarChar(150)")]
		public string qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				// String != is ordinal and treats null as equal to null, so re-assigning the same
				// value skips the store. No change event is raised in either case.
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxlimit", DbType="NVarChar(150)")]
		public string maxlimit
		{
			get
			{
				return this._maxlimit;
			}
			set
			{
				if ((this._maxlimit != value))
				{
					this._maxlimit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxcha", DbType="NVarChar(150)")]
		public string maxcha
		{
			get
			{
				return this._maxcha;
			}
			set
			{
				if ((this._maxcha != value))
				{
					this._maxcha = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MINcha", DbType="NVarChar(150)")]
		public string MINcha
		{
			get
			{
				return this._MINcha;
			}
			set
			{
				if ((this._MINcha != value))
				{
					this._MINcha = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minlimit", DbType="NVarChar(150)")]
		public string minlimit
		{
			get
			{
				return this._minlimit;
			}
			set
			{
				if ((this._minlimit != value))
				{
					this._minlimit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="NVarChar(150)")]
		public string BillDate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginID", DbType="NVarChar(150)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginName", DbType="NVarChar(150)")]
		public string LoginName
		{
			get
			{
				return this._LoginName;
			}
			set
			{
				if ((this._LoginName != value))
				{
					this._LoginName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID_", DbType="NVarChar(150)")]
		public string BTypeID_
		{
			get
			{
				return this._BTypeID_;
			}
			set
			{
				if ((this._BTypeID_ != value))
				{
					this._BTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bfullname", DbType="NVarChar(150)")]
		public string Bfullname
		{
			get
			{
				return this._Bfullname;
			}
			set
			{
				if ((this._Bfullname != value))
				{
					this._Bfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="NVarChar(150)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="NVarChar(150)")]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sUserCode", DbType="NVarChar(150)")]
		public string sUserCode
		{
			get
			{
				return this._sUserCode;
			}
			set
			{
				if ((this._sUserCode != value))
				{
					this._sUserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sFullName", DbType="NVarChar(150)")]
		public string sFullName
		{
			get
			{
				return this._sFullName;
			}
			set
			{
				if ((this._sFullName != value))
				{
					this._sFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pfullname", DbType="NVarChar(150)")]
		public string pfullname
		{
			get
			{
				return this._pfullname;
			}
			set
			{
				if ((this._pfullname != value))
				{
					this._pfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID_", DbType="NVarChar(150)")]
		public string KTypeID_
		{
			get
			{
				return this._KTypeID_;
			}
			set
			{
				if ((this._KTypeID_ != value))
				{
					this._KTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitname", DbType="NVarChar(150)")]
		public string unitname
		{
			get
			{
				return this._unitname;
			}
			set
			{
				if ((this._unitname != value))
				{
					this._unitname = value;
				}
			}
		}
		
		/// <summary>
		/// comment is the last mapped column. Adding one means a private field plus a
		/// ColumnAttribute whose Storage string matches that field exactly, since the mapping
		/// locates the field by that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="NVarChar(150)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
	}
}
