/*
 * Defines a LINQ to SQL mapping that stores image bytes in a row together with a product id and an
 * identity Nub that is read back after insert.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeImage, with image bytes stored per product.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeImage")]
	public class Belrator_PtypeImage
	{
		
		private int _Nub;
		
		private string _PtypeID_;
		
		private string _NubCount;
		
		/// <summary>
		/// Binary wraps a byte array. No delayed loading is set, so reading a row pulls the whole
		/// image column into memory along with the other fields.
		/// </summary>
		private System.Data.Linq.Binary _Image;
		
		private string _xiwamaxtime;
		
		public Belrator_PtypeImage()
		{
		}
		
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
		
		/// <summary>
		/// VarChar(3000) is wider than the PTypeID_ columns in the other tables, so their ids fit
		/// in length. VarChar cannot hold every character an NVarChar column can, though.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID_", DbType="VarChar(3000)")]
		public string PtypeID_
		{
			get
			{
				return this._PtypeID_;
			}
			set
			{
				if ((this._PtypeID_ != value))
				{
					this._PtypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NubCount", DbType="VarChar(100)")]
		public string NubCount
		{
			get
			{
				return this._NubCount;
			}
			set
			{
				if ((this._NubCount != value))
				{
					this._NubCount = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this large column out of the optimistic concurrency comparison
		/// that LINQ to SQL builds for updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Image", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Image
		{
			get
			{
				return this._Image;
			}
			set
			{
				if ((this._Image != value))
				{
					this._Image = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xiwamaxtime", DbType="VarChar(500)")]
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
