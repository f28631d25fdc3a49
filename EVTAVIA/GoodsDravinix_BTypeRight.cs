namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;

	/// <summary>
	/// Maps one row of dbo.GoodsDravinix_BTypeRight, linking a user to a right. No generated key or
	/// version column is mapped, and all three columns accept NULL.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BTypeRight")]
	public class GoodsDravinix_BTypeRight
	{
		
		/// <summary>
		/// Both IDs are NVarChar(150). With the default UpdateCheck, an update matches the row on
		/// the original values of all three columns.
		/// </summary>
		private string _UserID;
		
		private string _RightID;
		
		private System.Nullable<int> _RState;
		public GoodsDravinix_BTypeRight()
		{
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
		
		/// <summary>
		/// Nullable Int, so an unset state reads as null. The meaning of each value is not defined
		/// in this class.
		/// </summary>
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
	}
}
