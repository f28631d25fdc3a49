/*
 * Maps one product summary row, tied to a bill through BillNumberID, with the same
 * backing-field-plus-property pattern, and the database generates Num. No column is flagged
 * IsPrimaryKey, so LINQ to SQL can query this table but rejects inserts, updates and deletes made
 * through a DataContext. Unlike the seed table, these columns keep the default UpdateCheck.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// Maps dbo.GoodsDravinix_BillFillPTypeSum, with one product summary row linked to a bill by
	/// BillNumberID. No column carries IsVersion or a primary key flag, so updates check every
	/// non-generated column against the values that were read.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BillFillPTypeSum")]
	public class GoodsDravinix_BillFillPTypeSum
	{
		
		private int _Num;
		
		private string _BillNumberID;
		
		private string _BillCheckID;
		
		private string _PTypeID_;
		
		private string _SourceID;
		
		private string _GoodsNumber;
		public GoodsDravinix_BillFillPTypeSum()
		{
		}

		/// <summary>
		/// Num is an identity value filled by the database, and AutoSync.Always reads it back after
		/// a submit; it is still not marked as the key.
		/// </summary>
		[Column(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false mirrors the NOT NULL column type, and BillNumberID is the only required
		/// text column here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCheckID", DbType="VarChar(100)")]
		public string BillCheckID
		{
			get
			{
				return this._BillCheckID;
			}
			set
			{
				if ((this._BillCheckID != value))
				{
					this._BillCheckID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceID", DbType="VarChar(100)")]
		public string SourceID
		{
			get
			{
				return this._SourceID;
			}
			set
			{
				if ((this._SourceID != value))
				{
					this._SourceID = value;
				}
			}
		}
		
		/// <summary>
		/// GoodsNumber allows up to 5000 characters of VarChar text, far wider than the
		/// 100-character columns above it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(5000)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
