/*
 * Maps rows of dbo.GoodsDravinix_PTypeRight to objects holding two text identifiers and a nullable
 * integer state, through LINQ to SQL attributes whose Storage settings let loading bypass the
 * setters.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PTypeRight")]
	public partial class GoodsDravinix_PTypeRight
	{
		
		private string _UserID;
		
		private string _RightID;

		/// <summary>
		/// RState is nullable, so a row without a state reads back as null rather than 0.
		/// </summary>
		private System.Nullable<int> _RState;
		
		/// <summary>
		/// Calls the partial OnCreated hook, which does nothing unless another part of the class
		/// implements it.
		/// </summary>
		public GoodsDravinix_PTypeRight()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="NVarChar(150)")]
		public string UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{

					this._UserID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RightID", DbType="NVarChar(150)")]
		public string RightID
		{
			get
			{
				return this._RightID;
			}
			set
			{
				if ((this._RightID != value))
				{
					this._RightID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RState", DbType="Int")]
		public System.Nullable<int> RState
		{
			get
			{
				return this._RState;
			}
			set
			{
				if ((this._RState != value))
				{
					this._RState = value;
				}
			}
		}

		partial void OnCreated();
	}
}
