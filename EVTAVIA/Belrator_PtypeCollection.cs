/*
 * Defines a LINQ to SQL mapping for rows that pair a LoginId with a Ptypeid_, with every column
 * held as VarChar text.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeCollection, rows pairing a LoginId with a Ptypeid_. With no primary
	/// key, these rows are read-only through a DataContext.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeCollection")]
	public class Belrator_PtypeCollection
	{
		
		private string _Nub;
		
		private string _LoginId;
		
		private string _Ptypeid_;
		
		/// <summary>
		/// createdate is text, not a date column, so ordering by it in a query sorts strings.
		/// Values sort by time only if they are all written in one fixed, zero-padded format.
		/// </summary>
		private string _createdate;
		
		private string _xiwamaxtime;
		
		public Belrator_PtypeCollection()
		{
		}
		
		/// <summary>
		/// The mapping does not mark Nub as generated, so the caller has to assign it before
		/// insert. A null Nub breaks the table's NOT NULL rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nub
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginId", DbType="VarChar(50)")]
		public string LoginId
		{
			get
			{
				return this._LoginId;
			}
			set
			{
				if ((this._LoginId != value))
				{
					this._LoginId = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) here, while PTypeID_ in Belrator_SaleBuyTrack is NVarChar(60), so not every
		/// id from that table fits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid_", DbType="VarChar(50)")]
		public string Ptypeid_
		{
			get
			{
				return this._Ptypeid_;
			}
			set
			{
				if ((this._Ptypeid_ != value))
				{
					this._Ptypeid_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdate", DbType="VarChar(50)")]
		public string createdate
		{
			get
			{
				return this._createdate;
			}
			set
			{
				if ((this._createdate != value))
				{
					this._createdate = value;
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
