/*
 * Carries rows of a five-column table for LINQ to SQL: a database-generated Nub, the BillNumberID
 * text, an EtypeID, a type string and xiwamaxtime, with every column except Nub being nullable
 * VarChar text.
 */
using System.Data;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_PromoEtype through LINQ to SQL. No association is declared, so rows are
	/// joined to a rule only by queries that match BillNumberID values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PromoEtype")]
	public class Belrator_PromoEtype
	{
		private int _Nub;
		private string _BillNumberID;
		private string _EtypeID;
		private string _type;
		private string _xiwamaxtime;
		
		public Belrator_PromoEtype()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps Nub out of the INSERT that LINQ to SQL builds, and AutoSync.Always
		/// reloads it after each insert and update, so a new object reads 0 until its insert is
		/// submitted and any value assigned before then is overwritten.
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EtypeID", DbType = "VarChar(100)")]
		public string EtypeID
		{
			get
			{
				return this._EtypeID;
			}
			set
			{
				if ((this._EtypeID != value))
				{
					this._EtypeID = value;
				}
			}
		}

        /// <summary>
        /// Only 20 characters wide, the narrowest column in this class.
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
