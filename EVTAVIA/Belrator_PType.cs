/*
 * Describes one row of dbo.Belrator_PType for LINQ to SQL. Each public property is bound by its
 * ColumnAttribute to a column, and through Storage to the private field that holds the value. When
 * a DataContext reads rows, it fills those fields directly, so the setters run only when
 * application code assigns a value. The setters raise no change events, so LINQ to SQL finds edits
 * by comparing each field with the snapshot it took when the row was loaded. No member is marked
 * IsPrimaryKey. LINQ to SQL refuses insert, update and delete operations for a table type without
 * one, so SubmitChanges will not write these objects back.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PType, the product master records. It has no database-generated column, so
	/// every value, including the identifiers, comes from the caller.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PType")]
	public class Belrator_PType
	{
		
		/// <summary>
		/// Each backing field is named in the Storage of its column, and LINQ to SQL reads and
		/// writes it by that name. Renaming a field therefore also means changing the matching
		/// ColumnAttribute, or the mapping fails when the DataContext builds its model.
		/// </summary>
		private string _STypeID_;
		
		private string _TypeID_;
		
		private string _ParID;
		
		private string _Leveal;
		
		private string _Sonnum;
		
		private string _Soncount;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _BarCode;
		
		private string _Standard;
		
		private string _Type;
		
		private string _Area;
		
		private string _NamePy;
		
		private string _Unit1;
		
		private string _ColorIdList;
		
		private string _SizeIdList;
		
		/// <summary>
		/// Nullable, so a database NULL stays distinct from 0 both after loading and when written
		/// back.
		/// </summary>
		private System.Nullable<decimal> _UseLifeDay;
		
		private string _PerMitNo;
		
		private string _Comment;
		
		private string _Address;
		
		private string _Tel;
		
		private string _obligate;
		
		private string _obligate1;
		
		private string _obligate2;
		
		private string _obligate3;
		
		private string _obligate4;
		
		private string _obligate5;
		
		private string _obligate6;
		
		private string _obligate7;
		
		private string _obligate8;
		
		private string _obligate9;
		
		private string _obligate10;
		
		private string _obligate11;
		
		private string _obligate12;
		
		/// <summary>
		/// Nullable for the same reason: a row with no index reads back as null, not as 0.
		/// </summary>
		private System.Nullable<int> _RowIndex;
		
		/// <summary>
		/// LINQ to SQL creates instances through this parameterless constructor and then fills the
		/// fields; until then every field is null.
		/// </summary>
		public Belrator_PType()
		{
		}
		
		/// <summary>
		/// VarChar stores non-Unicode text, unlike the NVarChar columns next to it. Characters
		/// outside the database code page may not survive a round trip through STypeID_.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID_", DbType="VarChar(100)")]
		public string STypeID_
		{
			get
			{
				return this._STypeID_;
			}
			set
			{
				// String != compares contents, not references. Assigning an equal string, or null
				// over null, leaves the field untouched, and nothing else in the setter depends on
				// whether the assignment happened.
				if ((this._STypeID_ != value))
				{
					this._STypeID_ = value;
				}
			}
		}
		
		/// <summary>
		/// The 500-character limit exists only in the DbType. The setter accepts longer strings,
		/// and any length problem appears only when the value reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID_", DbType="NVarChar(500)")]
		public string TypeID_
		{
			get
			{
				return this._TypeID_;
			}
			set
			{
				if ((this._TypeID_ != value))
				{
					this._TypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="NVarChar(600)")]
		public string ParID
		{
			get
			{
				return this._ParID;
			}
			set
			{
				if ((this._ParID != value))
				{
					this._ParID = value;
				}
			}
		}
		
		/// <summary>
		/// Leveal, Sonnum and Soncount are text columns of at most ten characters. If they hold
		/// digits, ordering by them in a query compares characters, so "10" sorts before "9".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Leveal", DbType="NVarChar(10)")]
		public string Leveal
		{
			get
			{
				return this._Leveal;
			}
			set
			{
				if ((this._Leveal != value))
				{
					this._Leveal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sonnum", DbType="NVarChar(10)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Soncount", DbType="NVarChar(10)")]
		public string Soncount
		{
			get
			{
				return this._Soncount;
			}
			set
			{
				if ((this._Soncount != value))
				{
					this._Soncount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="NVarChar(2000)")]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(600)")]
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
		
		/// <summary>
		/// Nothing in this mapping makes BarCode unique, so several product rows can carry the same
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="NVarChar(600)")]
		public string BarCode
		{
			get
			{
				return this._BarCode;
			}
			set
			{
				if ((this._BarCode != value))
				{
					this._BarCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="NVarChar(600)")]
		public string Standard
		{
			get
			{
				return this._Standard;
			}
			set
			{
				if ((this._Standard != value))
				{
					this._Standard = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(60)")]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this._Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="NVarChar(60)")]
		public string Area
		{
			get
			{
				return this._Area;
			}
			set
			{
				if ((this._Area != value))
				{
					this._Area = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NamePy", DbType="NVarChar(60)")]
		public string NamePy
		{
			get
			{
				return this._NamePy;
			}
			set
			{
				if ((this._NamePy != value))
				{
					this._NamePy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit1", DbType="NVarChar(60)")]
		public string Unit1
		{
			get
			{
				return this._Unit1;
			}
			set
			{
				if ((this._Unit1 != value))
				{
					this._Unit1 = value;
				}
			}
		}
		
		/// <summary>
		/// ColorIdList and SizeIdList are each kept as one string of up to 2000 characters. This
		/// class does no splitting or checking of their contents.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorIdList", DbType="NVarChar(2000)")]
		public string ColorIdList
		{
			get
			{
				return this._ColorIdList;
			}
			set
			{
				if ((this._ColorIdList != value))
				{
					this._ColorIdList = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeIdList", DbType="NVarChar(2000)")]
		public string SizeIdList
		{
			get
			{
				return this._SizeIdList;
			}
			set
			{
				if ((this._SizeIdList != value))
				{
					this._SizeIdList = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(6,0) holds whole numbers of at most six digits, so 999999 is the largest. A C#
		/// decimal can carry fractions and far larger values, so the column, not this property,
		/// limits what can be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseLifeDay", DbType="Decimal(6,0)")]
		public System.Nullable<decimal> UseLifeDay
		{
			get
			{
				return this._UseLifeDay;
			}
			set
			{
				// Lifted comparison: null != null is false, while null != 5 and 5 != null are
				// true. Switching between null and a number therefore always assigns, and
				// repeating the same value never does.
				if ((this._UseLifeDay != value))
				{
					this._UseLifeDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PerMitNo", DbType="NVarChar(200)")]
		public string PerMitNo
		{
			get
			{
				return this._PerMitNo;
			}
			set
			{
				if ((this._PerMitNo != value))
				{
					this._PerMitNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(300)")]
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
		
		/// <summary>
		/// Address and Tel are the widest columns here at NVarChar(3000), and the class imposes no
		/// format on either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(3000)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this._Address = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tel", DbType="NVarChar(3000)")]
		public string Tel
		{
			get
			{
				return this._Tel;
			}
			set
			{
				if ((this._Tel != value))
				{
					this._Tel = value;
				}
			}
		}
		
		/// <summary>
		/// The thirteen columns obligate and obligate1 through obligate12 are all VarChar(500)
		/// non-Unicode text, with no handling beyond storing the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate", DbType="VarChar(500)")]
		public string obligate
		{
			get
			{
				return this._obligate;
			}
			set
			{
				if ((this._obligate != value))
				{
					this._obligate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate1", DbType="VarChar(500)")]
		public string obligate1
		{
			get
			{
				return this._obligate1;
			}
			set
			{
				if ((this._obligate1 != value))
				{
					this._obligate1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate2", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate3", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate4", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate5", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate6", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate7", DbType="VarChar(500)")]
		public string obligate7
		{
			get
			{
				return this._obligate7;
			}
			set
			{
				if ((this._obligate7 != value))
				{
					this._obligate7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate8", DbType="VarChar(500)")]
		public string obligate8
		{
			get
			{
				return this._obligate8;
			}
			set
			{
				if ((this._obligate8 != value))
				{
					this._obligate8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate9", DbType="VarChar(500)")]
		public string obligate9
		{
			get
			{
				return this._obligate9;
			}
			set
			{
				if ((this._obligate9 != value))
				{
					this._obligate9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate10", DbType="VarChar(500)")]
		public string obligate10
		{
			get
			{
				return this._obligate10;
			}
			set
			{
				if ((this._obligate10 != value))
				{
					this._obligate10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate11", DbType="VarChar(500)")]
		public string obligate11
		{
			get
			{
				return this._obligate11;
			}
			set
			{
				if ((this._obligate11 != value))
				{
					this._obligate11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate12", DbType="VarChar(500)")]
		public string obligate12
		{
			get
			{
				return this._obligate12;
			}
			set
			{
				if ((this._obligate12 != value))
				{
					this._obligate12 = value;
				}
			}
		}
		
		/// <summary>
		/// Read as int? so a NULL in the database comes back as null. The loader writes _RowIndex
		/// directly, so this setter plays no part in that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowIndex", DbType="Int")]
		public System.Nullable<int> RowIndex
		{
			get
			{
				return this._RowIndex;
			}
			set
			{
				if ((this._RowIndex != value))
				{
					this._RowIndex = value;
				}
			}
		}
	}
}
