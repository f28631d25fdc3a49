#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.recorCSCounts")]
	public class recorCSCounts
	{
		
		private string _id;
		
		private string _BtypeId;
		
		private string _BName;
		
		private string _LoginName;
		
		private string _Sonnum;
		
		private string _BCode;
		
		private string _BLodeId;
		
		private string _LName;
		
		private string _LCode;
		
		private string _signcount;
		
		private string _imagecount;
		
		private string _EmployeeID;

		/// <summary>
		/// LINQ to SQL calls this constructor when it builds an instance from a row and then fills
		/// the fields; all of them start as null.
		/// </summary>
		public recorCSCounts()
		{
		}

        /// <summary>
        /// No Column here sets IsDbGenerated, so unlike BillNumberID in ReceiptBillIndex, this id
        /// is not assigned by the database; the string the caller sets is the one that is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", DbType = "NVarChar(150)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="NVarChar(150)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BName", DbType="NVarChar(150)")]
		public string BName
		{
			get
			{
				return this._BName;
			}
			set
			{
				if ((this._BName != value))
				{
					this._BName = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sonnum", DbType="NVarChar(150)")]
		public string Sonnum
		{
			get
			{
				return this._Sonnum;
			}
			set
			{
				if ((this._Sonnum != value))
				{
					this._Sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCode", DbType="NVarChar(150)")]
		public string BCode
		{
			get
			{
				return this._BCode;
			}
			set
			{
				if ((this._BCode != value))
				{
					this._BCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BLodeId", DbType="NVarChar(150)")]
		public string BLodeId
		{
			get
			{
				return this._BLodeId;
			}
			set
			{
				if ((this._BLodeId != value))
				{
					this._BLodeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LName", DbType="NVarChar(150)")]
		public string LName
		{
			get
			{
				return this._LName;
			}
			set
			{
				if ((this._LName != value))
				{
					this._LName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LCode", DbType="NVarChar(150)")]
		public string LCode
		{
			get
			{
				return this._LCode;
			}
			set
			{
				if ((this._LCode != value))
				{
					this._LCode = value;
				}
			}
		}
		
		/// <summary>
		/// This holds text of up to 150 characters. A value like "12" stays a string, so ordering
		/// two counts as strings puts "12" before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_signcount", DbType="NVarChar(150)")]
		public string signcount
		{
			get
			{
				return this._signcount;
			}
			set
			{
				if ((this._signcount != value))
				{
					this._signcount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_imagecount", DbType="NVarChar(150)")]
		public string imagecount
		{
			get
			{
				return this._imagecount;
			}
			set
			{
				if ((this._imagecount != value))
				{
					this._imagecount = value;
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
			// Loading a row bypasses this setter, because Storage targets _EmployeeID directly.
			set
			{
				if ((this._EmployeeID != value))
				{
					this._EmployeeID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
