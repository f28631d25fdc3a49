/*
 * Maps each dbo.recorKaoQin row onto a LINQ to SQL entity of seventeen string columns, all
 * NVarChar(150). They cover a login and name, paired sign-in and sign-out fields (state, timer,
 * say, address, image), plus QWeek and QDate. Every property reads and writes the private backing
 * field named by its ColumnAttribute Storage, which the mapping fills directly when materializing
 * rows, so setters run only when application code assigns. No column is marked as a primary key,
 * so a DataContext can read these rows but cannot insert, update or delete them.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.recorKaoQin")]
	public class recorKaoQin
	{
		/// <summary>
		/// id is a nullable string like every other column here, and nothing in this mapping makes
		/// it a key or unique.
		/// </summary>
		private string _id;
		
		private string _LoginID;
		
		private string _FullName;
		
		private string _SignIn;
		
		private string _SignInState;
		
		/// <summary>
		/// SignInTimer is stored as text, so any time arithmetic needs parsing first. Ordering by
		/// it in a query compares characters, so "9:05" sorts after "10:00".
		/// </summary>
		private string _SignInTimer;
		
		private string _SignInSay;
		
		private string _QInAddress;
		
		/// <summary>
		/// Every column here has the 150-character NVarChar limit. The setters do not check length,
		/// so that limit is enforced only by the column.
		/// </summary>
		private string _QInImage;
		
		private string _SignOut;
		
		private string _SignOutState;
		
		private string _SignOutTimer;
		
		private string _SignOutSay;
		
		private string _QWeek;
		
		/// <summary>
		/// QDate is text too, so string comparison orders values by date only when they all share
		/// one fixed-width, largest-unit-first layout.
		/// </summary>
		private string _QDate;
		
		private string _QOutAddress;
		
		private string _QOutImage;

		public recorKaoQin()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="NVarChar(150)")]
		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				// The != test is ordinal string equality with null equal to null, so assigning the
				// same text, or null over null, skips the write. Either way the class raises no
				// change events.
				if ((this._id != value))
				{
					this._id = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(150)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignIn", DbType="NVarChar(150)")]
		public string SignIn
		{
			get
			{
				return this._SignIn;
			}
			set
			{
				if ((this._SignIn != value))
				{
					this._SignIn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignInState", DbType="NVarChar(150)")]
		public string SignInState
		{
			get
			{
				return this._SignInState;
			}
			set
			{
				if ((this._SignInState != value))
				{
					this._SignInState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignInTimer", DbType="NVarChar(150)")]
		public string SignInTimer
		{
			get
			{
				return this._SignInTimer;
			}
			set
			{
				if ((this._SignInTimer != value))
				{
					this._SignInTimer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignInSay", DbType="NVarChar(150)")]
		public string SignInSay
		{
			get
			{
				return this._SignInSay;
			}
			set
			{
				if ((this._SignInSay != value))
				{
					this._SignInSay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QInAddress", DbType="NVarChar(150)")]
		public string QInAddress
		{
			get
			{
				return this._QInAddress;
			}
			set
			{
				if ((this._QInAddress != value))
				{
					this._QInAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QInImage", DbType="NVarChar(150)")]
		public string QInImage
		{
			get
			{
				return this._QInImage;
			}
			set
			{
				if ((this._QInImage != value))
				{
					this._QInImage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignOut", DbType="NVarChar(150)")]
		public string SignOut
		{
			get
			{
				return this._SignOut;
			}
			set
			{
				if ((this._SignOut != value))
				{
					this._SignOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignOutState", DbType="NVarChar(150)")]
		public string SignOutState
		{
			get
			{
				return this._SignOutState;
			}
			set
			{
				if ((this._SignOutState != value))
				{
					this._SignOutState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignOutTimer", DbType="NVarChar(150)")]
		public string SignOutTimer
		{
			get
			{
				return this._SignOutTimer;
			}
			set
			{
				if ((this._SignOutTimer != value))
				{
					this._SignOutTimer = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SignOutSay", DbType="NVarChar(150)")]
		public string SignOutSay
		{
			get
			{
				return this._SignOutSay;
			}
			set
			{
				if ((this._SignOutSay != value))
				{
					this._SignOutSay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QWeek", DbType="NVarChar(150)")]
		public string QWeek
		{
			get
			{
				return this._QWeek;
			}
			set
			{
				if ((this._QWeek != value))
				{
					this._QWeek = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QDate", DbType="NVarChar(150)")]
		public string QDate
		{
			get
			{
				return this._QDate;
			}
			set
			{
				if ((this._QDate != value))
				{
					this._QDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QOutAddress", DbType="NVarChar(150)")]
		public string QOutAddress
		{
			get
			{
				return this._QOutAddress;
			}
			set
			{
				if ((this._QOutAddress != value))
				{
					this._QOutAddress = value;
				}
			}
		}
		
		/// <summary>
		/// QOutImage is the last mapped column. A new column needs both a backing field and a
		/// ColumnAttribute whose Storage string matches that field's name exactly, because the
		/// mapping finds the field by that name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QOutImage", DbType="NVarChar(150)")]
		public string QOutImage
		{
			get
			{
				return this._QOutImage;
			}
			set
			{
				if ((this._QOutImage != value))
				{
					this._QOutImage = value;
				}
			}
		}
	}
}
