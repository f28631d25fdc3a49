/*
 * Gives LINQ to SQL a plain object for one table row: the TableAttribute names the table, and each
 * ColumnAttribute binds a property to the column of the same name and, through Storage, to the
 * private field that LINQ to SQL writes directly when it loads a row. Every column is text except
 * UseLifeDay, a nullable decimal, and RowIndex, a nullable int, so numeric checks and numeric
 * sorting on the others need conversion in code or in the query. The class raises no change
 * notification, so a DataContext tracking these objects finds edits by comparing them with its
 * stored copy of the original values.
 */
using System;
using System.Data;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_PType, the product catalogue. No member is marked as primary key or
	/// database-generated, so LINQ to SQL tracks nothing for this class as an identity.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PType")]
	public class Belrator_PType
	{
		
		/// <summary>
		/// None of the DbType strings in this class carries NOT NULL, so every field may hold null
		/// as mapped, which is also the value each one starts with after the constructor runs.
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
		
		private System.Nullable<int> _RowIndex;
		
		/// <summary>
		/// LINQ to SQL needs this public parameterless constructor to create an object for each row
		/// it reads; it sets nothing, and the column values then arrive through the Storage fields
		/// rather than through the setters.
		/// </summary>
		public Belrator_PType()
		{
		}
		
		/// <summary>
		/// Declared as non-Unicode VarChar(100), while TypeID_ below is NVarChar(500); a value
		/// moved from TypeID_ into this column must fit in 100 characters, and characters outside
		/// the database code page may not be kept.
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
				// String != compares by value and ordinally, so writing "A1" over "a1" stores the
				// new text, while writing an equal string changes nothing; every setter in these
				// classes follows this compare-then-assign pattern with no other side effect.
				if ((this._STypeID_ != value))
				{
					this._STypeID_ = value;
				}
			}
		}
		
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
		/// Leveal, Sonnum and Soncount are NVarChar(10) text, so an ORDER BY on them runs by
		/// characters: "10" sorts before "9" because '1' precedes '9', and a value longer than ten
		/// characters cannot be stored.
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
		
		/// <summary>
		/// Allows 2000 characters, far wider than the 100-character gift user-code column in
		/// Belrator_PromoRule_list.
		/// </summary>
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
		/// ColorIdList and SizeIdList each hold one text value of up to 2000 characters; this
		/// mapping imposes no structure on the contents, so any separator that readers expect is
		/// kept only by the code that writes the value.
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
		/// Decimal(6,0) keeps no fractional digits and at most six digits, so only whole numbers
		/// from -999999 to 999999 round-trip unchanged; null is allowed and is distinct from 0.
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
				// The lifted != on Nullable<decimal> treats null against 5 as different and null
				// against null as equal; decimal equality is numeric, so setting 30.0m while the
				// field holds 30m skips the assignment and the field keeps 30m.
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
		/// Address and Tel, at NVarChar(3000) each, are the widest columns in the class, wider than
		/// the 2000-character list columns.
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
		/// The obligate through obligate12 properties are thirteen VarChar(500) columns with no
		/// meaning assigned anywhere in this class; they are wider than the VarChar(100) obligate2
		/// to obligate6 columns of Belrator_PromoRule and Belrator_PromoRule_list, so text moved
		/// from here into those can exceed their length.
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
		/// RowIndex is the only int column, so unlike the text columns it orders numerically, 2
		/// before 10; in SQL Server ascending order its null values come before every number.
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
