/*
 * Holds one line for LINQ to SQL: promotion price and buy-quantity text, a gift's id, user code,
 * full name and quantity, a unit id and name, a comment and spare obligate columns. Numbers live
 * in VarChar columns, so any arithmetic on a line needs parsing first, and nothing in the mapping
 * checks that the text is numeric.
 */
using System.Data;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_PromoRule_list, the price and gift lines under a rule. Each line refers to
	/// its rule only through BillNumberID text.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PromoRule_list")]
	public class Belrator_PromoRule_list
	{
		private int _Nub;
		
		private string _BillNumberID;
		
		private string _PromoPrice;
		
		private string _BuyCoditionQty;
		
		private string _GiftId;
		
		private string _GiftUsercode;
		
		private string _GiftFullname;
		
		private string _GiftQty;
		
		private string _Commet;
		
		private string _obligate2;
		
		private string _obligate3;
		
		private string _obligate4;
		
		private string _obligate5;
		
		private string _obligate6;
		
		private string _unitid;
		
		private string _unitname;

        private string _xiwamaxtime;

		public Belrator_PromoRule_list()
		{
		}
		
		/// <summary>
		/// Several lines can share one BillNumberID, so Nub, filled from the identity on insert and
		/// copied back by AutoSync.Always, is the column that tells one line from another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Nub
		{
			get
			{
				return this._Nub;
			}
			set
			{
				if ((this._Nub != value))
				{
					this._Nub = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="VarChar(500)")]
		public string BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// A price kept as text parses differently by culture: decimal.Parse with InvariantCulture
		/// reads "1,5" as 15, while a culture using a comma as decimal separator reads it as 1.5,
		/// so passing an explicit culture gives the same number on every server.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoPrice", DbType="VarChar(100)")]
		public string PromoPrice
		{
			get
			{
				return this._PromoPrice;
			}
			set
			{
				if ((this._PromoPrice != value))
				{
					this._PromoPrice = value;
				}
			}
		}
		
		/// <summary>
		/// BuyCoditionQty and GiftQty are quantities as text, so SQL compares them by characters,
		/// placing "10" before "9", and each must be parsed before use in arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyCoditionQty", DbType="VarChar(100)")]
		public string BuyCoditionQty
		{
			get
			{
				return this._BuyCoditionQty;
			}
			set
			{
				if ((this._BuyCoditionQty != value))
				{
					this._BuyCoditionQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiftId", DbType="VarChar(100)")]
		public string GiftId
		{
			get
			{
				return this._GiftId;
			}
			set
			{
				if ((this._GiftId != value))
				{
					this._GiftId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiftUsercode", DbType="VarChar(100)")]
		public string GiftUsercode
		{
			get
			{
				return this._GiftUsercode;
			}
			set
			{
				if ((this._GiftUsercode != value))
				{
					this._GiftUsercode = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(100), where the FullName column of Belrator_PType is NVarChar(600): a gift name
		/// longer than 100 characters is rejected by SQL Server on write, and characters outside
		/// the database code page may not survive the copy.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiftFullname", DbType="VarChar(100)")]
		public string GiftFullname
		{
			get
			{
				return this._GiftFullname;
			}
			set
			{
				if ((this._GiftFullname != value))
				{
					this._GiftFullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiftQty", DbType="VarChar(100)")]
		public string GiftQty
		{
			get
			{
				return this._GiftQty;
			}
			set
			{
				if ((this._GiftQty != value))
				{
					this._GiftQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commet", DbType="VarChar(500)")]
		public string Commet
		{
			get
			{
				return this._Commet;
			}
			set
			{
				if ((this._Commet != value))
				{
					this._Commet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate2", DbType="VarChar(100)")]
		public string obligate2
		{
			get
			{
				return this._obligate2;
			}
			set
			{
				if ((this._obligate2 != value))
				{
					this._obligate2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate3", DbType="VarChar(100)")]
		public string obligate3
		{
			get
			{
				return this._obligate3;
			}
			set
			{
				if ((this._obligate3 != value))
				{
					this._obligate3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate4", DbType="VarChar(100)")]
		public string obligate4
		{
			get
			{
				return this._obligate4;
			}
			set
			{
				if ((this._obligate4 != value))
				{
					this._obligate4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate5", DbType="VarChar(100)")]
		public string obligate5
		{
			get
			{
				return this._obligate5;
			}
			set
			{
				if ((this._obligate5 != value))
				{
					this._obligate5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate6", DbType="VarChar(100)")]
		public string obligate6
		{
			get
			{
				return this._obligate6;
			}
			set
			{
				if ((this._obligate6 != value))
				{
					this._obligate6 = value;
				}
			}
		}
		
		/// <summary>
		/// Up to 100 characters here, against 500 for the same-named column in Belrator_PromoPtype.
		/// Copying a longer value across can fail at SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitid", DbType="VarChar(100)")]
		public string unitid
		{
			get
			{
				return this._unitid;
			}
			set
			{
				if ((this._unitid != value))
				{
					this._unitid = value;
				}
			}
		}
		
		/// <summary>
		/// Like unitid, a separate VarChar(100) text; nothing in this class keeps unitname in step
		/// with unitid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitname", DbType="VarChar(100)")]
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
        /// LINQ to SQL binds each property to its column by name, so the order of declarations here
        /// does not need to follow the table's column order.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_xiwamaxtime", DbType = "VarChar(1000)")]
        public string xiwamaxtime
        {
            get
            {
                return this._xiwamaxtime;
            }
            set
            {
                if ((this._xiwamaxtime != value))
                {
                    this._xiwamaxtime = value;
                }
            }
        }
	}
}
