/*
 * Maps dbo.Base_FixedReasonForChangeDetails rows to a LINQ to SQL entity, built by the
 * parameterless constructor and filled through the private fields named in each Storage setting.
 * The class raises no change notifications. A DataContext therefore detects edits by comparing
 * each tracked instance with the values it first loaded. The setters' equality guards only skip
 * redundant assignments.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_FixedReasonForChangeDetails")]
	public class Base_FixedReasonForChangeDetails
	{
		
		private int _NID;
		
		private System.Nullable<int> _TID;
		
		private string _STypeID;
		
		private string _EnterATypeID;
		
		private string _ForeignATypeID;
		
		private string _RateATypeID;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		public Base_FixedReasonForChangeDetails()
		{
		}
		
		/// <summary>
		/// Identity column: the database numbers new rows, so any value set before insert is
		/// replaced when AutoSync.Always reads the generated number back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NID
		{
			get
			{
				return this._NID;
			}
			set
			{
				if ((this._NID != value))
				{
					this._NID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable so a NULL in the column maps to null rather than zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<int> TID
		{
			get
			{
				return this._TID;
			}
			set
			{
				if ((this._TID != value))
				{
					this._TID = value;
				}
			}
		}
		
		/// <summary>
		/// This and the three string columns after it are VarChar(50). A longer string fails when
		/// the row is written, and null is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnterATypeID", DbType="VarChar(50)")]
		public string EnterATypeID
		{
			get
			{
				return this._EnterATypeID;
			}
			set
			{
				if ((this._EnterATypeID != value))
				{
					this._EnterATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignATypeID", DbType="VarChar(50)")]
		public string ForeignATypeID
		{
			get
			{
				return this._ForeignATypeID;
			}
			set
			{
				if ((this._ForeignATypeID != value))
				{
					this._ForeignATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RateATypeID", DbType="VarChar(50)")]
		public string RateATypeID
		{
			get
			{
				return this._RateATypeID;
			}
			set
			{
				if ((this._RateATypeID != value))
				{
					this._RateATypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Int here, whereas BaseInfoIxveRixMaxNumber maps a column of the same name as
		/// Decimal(18,0).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Int")]
		public System.Nullable<int> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
	}
}
