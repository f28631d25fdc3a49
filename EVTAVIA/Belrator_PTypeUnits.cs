/*
 * Defines a LINQ to SQL entity for the units a product can be counted in, with each row tied to a
 * product and a unit by PTypeID_ and UnitID_. Every value except Num arrives as a string, so
 * callers that need numbers or flags must convert it themselves, and a NULL column reaches them as
 * null. Num is generated on insert and read back because AutoSync is Always.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PTypeUnits, the units of measure for a product. All values other than the
	/// identity are stored as NVarChar text.
	/// </summary>
	[Table(Name="dbo.Belrator_PTypeUnits")]
	public class Belrator_PTypeUnits
	{
		
		private int _Num;
		
		private string _PTypeID_;
		
		private string _UnitID_;
		
		/// <summary>
		/// UnitNum is text here, while Belrator_SaleBuyTrack stores UnitNum as Decimal(18,2).
		/// Moving a value across needs a parse, and the other table keeps only two decimal places.
		/// </summary>
		private string _UnitNum;
		
		private string _UnitName;
		
		private string _UnitRate;
		
		private string _RateType;
		
		/// <summary>
		/// NVarChar(4000), far wider than the other columns in this table, and still text rather
		/// than a number.
		/// </summary>
		private string _unitprice;
		
		/// <summary>
		/// IsDefault is a string, not a bool. A test for the default unit has to compare text, and
		/// null must be handled as its own case.
		/// </summary>
		private string _IsDefault;
		
		private string _Comment;
		
		public Belrator_PTypeUnits()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID_", DbType="NVarChar(150)")]
		public string UnitID_
		{
			get
			{
				return this._UnitID_;
			}
			set
			{
				if ((this._UnitID_ != value))
				{
					this._UnitID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitNum", DbType="NVarChar(150)")]
		public string UnitNum
		{
			get
			{
				return this._UnitNum;
			}
			set
			{
				if ((this._UnitNum != value))
				{
					this._UnitNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitName", DbType="NVarChar(150)")]
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				if ((this._UnitName != value))
				{
					this._UnitName = value;
				}
			}
		}
		
		/// <summary>
		/// UnitRate is text here but Decimal(18,6) in Belrator_SaleBuyTrack. Copying it across
		/// needs a parse, and that parse fails on non-numeric text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="NVarChar(150)")]
		public string UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				if ((this._UnitRate != value))
				{
					this._UnitRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RateType", DbType="NVarChar(150)")]
		public string RateType
		{
			get
			{
				return this._RateType;
			}
			set
			{
				if ((this._RateType != value))
				{
					this._RateType = value;
				}
			}
		}
		
		/// <summary>
		/// The property name is lower case and its attribute has no Name, so it maps to a column
		/// called unitprice. Renaming the property changes the column it targets.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_unitprice", DbType="NVarChar(4000)")]
		public string unitprice
		{
			get
			{
				return this._unitprice;
			}
			set
			{
				if ((this._unitprice != value))
				{
					this._unitprice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="NVarChar(150)")]
		public string IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this._IsDefault = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(150)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
	}
}
