/*
 * Maps rows of dbo.ManageBType to objects for LINQ to SQL. It holds three text columns behind
 * plain properties whose setters write only when the value changes.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ManageBType")]
	public class ManageBType
	{
		private string _ManageBtypeID;
		private string _ETypeID;
		private string _Type;
		public ManageBType()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageBtypeID", DbType="VarChar(50)")]
		public string ManageBtypeID
		{
			get
			{
				return this._ManageBtypeID;
			}
			set
			{
				if ((this._ManageBtypeID != value))
				{
					this._ManageBtypeID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		/// <summary>
		/// Type is the one required column here. Because of CanBeNull=false and NOT NULL, a null
		/// passes this setter but fails when the row is written, and the value must fit in ten
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
	}
}
#pragma warning restore 1591
