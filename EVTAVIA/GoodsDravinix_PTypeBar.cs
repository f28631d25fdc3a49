/*
 * Maps rows of dbo.GoodsDravinix_PTypeBar to objects through LINQ to SQL attributes, with all
 * eleven columns nullable and none generated by the database. When loading, the data context fills
 * the private fields named in each Storage setting directly. The setters, which assign only on a
 * changed value, run for assignments made from code. The constructor calls the partial OnCreated
 * hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PTypeBar")]
	public partial class GoodsDravinix_PTypeBar
	{
		
		/// <summary>
		/// FullBarCode and PTypeID_ allow 160 Unicode characters, while the colour and size columns
		/// allow 60.
		/// </summary>
		private string _FullBarCode;
		
		private string _PTypeID_;
		
		/// <summary>
		/// Ucode is a nullable int, so a missing value reads back as null, and the setter's lifted
		/// comparison treats null and 0 as different values.
		/// </summary>
		private System.Nullable<int> _Ucode;
		
		private string _ColorID;
		
		private string _ColorName;
		
		private string _ColorBar;
		
		private string _SizeID;
		
		private string _SizeName;
		
		private string _SizeBar;
		
		private string _SysRow;
		
		private string _Comment;
		
		/// <summary>
		/// Calls OnCreated before any column field holds a value, whether the object is built in
		/// code or loaded from a row.
		/// </summary>
		public GoodsDravinix_PTypeBar()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullBarCode", DbType="NVarChar(160)")]
		public string FullBarCode
		{
			get
			{
				return this._FullBarCode;
			}
			set
			{
				if ((this._FullBarCode != value))
				{
					this._FullBarCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="NVarChar(160)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ucode", DbType="Int")]
		public System.Nullable<int> Ucode
		{
			get
			{
				return this._Ucode;
			}
			set
			{
				if ((this._Ucode != value))
				{
					this._Ucode = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorID", DbType="NVarChar(60)")]
		public string ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this._ColorID = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorName", DbType="NVarChar(60)")]
		public string ColorName
		{
			get
			{
				return this._ColorName;
			}
			set
			{
				if ((this._ColorName != value))
				{
					this._ColorName = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorBar", DbType="NVarChar(60)")]
		public string ColorBar
		{
			get
			{
				return this._ColorBar;
			}
			set
			{
				if ((this._ColorBar != value))
				{
					this._ColorBar = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeID", DbType="NVarChar(60)")]
		public string SizeID
		{
			get
			{
				return this._SizeID;
			}
			set
			{
				if ((this._SizeID != value))
				{
					this._SizeID = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeName", DbType="NVarChar(60)")]
		public string SizeName
		{
			get
			{
				return this._SizeName;
			}
			set
			{
				if ((this._SizeName != value))
				{
					this._SizeName = value;
								}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeBar", DbType="NVarChar(60)")]
		public string SizeBar
		{
			get
			{
				return this._SizeBar;
			}
			set
			{
				if ((this._SizeBar != value))
				{
					this._SizeBar = value;	}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysRow", DbType="NVarChar(60)")]
		public string SysRow
		{
			get
			{
				return this._SysRow;
			}
			set
			{
				if ((this._SysRow != value))
				{
					this._SysRow = value;
				}
			}
		}
		
		/// <summary>
		/// Comment has the same 150-character Unicode limit as the Comment column in
		/// GoodsDravinix_PTypeADD.
		/// </summary>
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

		/// <summary>
		/// Declared without a body; unless another part of the class implements it, the
		/// constructor's call has no effect.
		/// </summary>
		partial void OnCreated();
	}
}
