/*
 * Describes one row of dbo.Belrator_PromoEtype for LINQ to SQL, with each property bound through
 * Storage to the private field that the DataContext fills directly when it reads rows.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// Maps rows of dbo.Belrator_PromoEtype. Rows link to a promotion through BillNumberID, which
	/// is a plain text column with no declared association, so the data layer must match the value
	/// itself.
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
		/// With IsDbGenerated, the database assigns Nub on insert, and AutoSync.Always copies the
		/// generated value back into _Nub. A value set here beforehand is not sent. No column in
		/// this class is marked IsPrimaryKey, which LINQ to SQL requires before it will insert,
		/// update or delete rows of this type.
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

        /// <summary>
        /// Stored as text rather than a date or time type, so any ordering on it in a query
        /// compares characters.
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
