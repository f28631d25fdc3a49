/*
 * Declares the same five-column shape as Belrator_PromoEtype, with KtypeID in place of EtypeID: a
 * database-generated Nub, BillNumberID, an id, a type of at most 20 characters and xiwamaxtime,
 * all nullable text except Nub.
 */
using System.Data;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_PromoStock. Each row refers to a rule only through matching BillNumberID
	/// text.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PromoStock")]
	public class Belrator_PromoStock
	{
		private int _Nub;
		private string _BillNumberID;
		private string _KtypeID;
		private string _type;
		private string _xiwamaxtime;
		
		public Belrator_PromoStock()
		{
		}
		
		/// <summary>
		/// The database fills Nub on insert, and AutoSync.Always copies it back, so a value set
		/// before submitting is not kept.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KtypeID", DbType = "VarChar(100)")]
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

        /// <summary>
        /// Same VarChar(20) width as the type column of Belrator_PromoEtype, so type text moves
        /// between the two without overflow.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_type", DbType = "VarChar(20)")]
        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                if ((this._type != value))
                {
                    this._type = value;
                }
            }
        }

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xiwamaxtime", DbType="VarChar(1000)")]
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
