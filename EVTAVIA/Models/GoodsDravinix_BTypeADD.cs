/*
 * Holds one row of dbo.GoodsDravinix_BTypeADD as a LINQ to SQL entity. Each column attribute names
 * a private field in Storage, so a DataContext fills those fields directly when it materializes a
 * query result and reads them when it builds INSERT and UPDATE statements. The class raises no
 * property-change events, so the DataContext finds edits by comparing each tracked object with a
 * copy of the values it had when loaded. Num is produced by the database, and every other column
 * is nullable text whose length limit applies only when the row is saved.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace EVTAVIA.Models
{
	/// <summary>
	/// Mapped to dbo.GoodsDravinix_BTypeADD. No column has UpdateCheck set, so the default
	/// UpdateCheck.Always applies. Updates and deletes then compare every original column value,
	/// and a change made by anyone in between causes a ChangeConflictException.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BTypeADD")]
	public class GoodsDravinix_BTypeADD
	{
		
		/// <summary>
		/// Backing field for the identity key. LINQ to SQL writes it directly, without the setter,
		/// when loading rows and after an insert.
		/// </summary>
		private int _Num;
		
		private string _BillID;
		
		private string _STypeID;
		
		private string _LoginID;
		
		private string _DeviceID;
		
		private string _BTypeID;
		
		private string _ParID;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _NamePy;
		
		private string _Area;
		
		private string _Tel;
		
		private string _Fax;
		
		private string _Person;
		
		private string _MoPhone;
		
		private string _Email;
		
		private string _PostCode;
		
		private string _TaxNumber;
		
		private string _Comment;
		/// <summary>
		/// Leaves every field at its default, with Num at 0 and all strings null, so an unsaved
		/// object has no key value until SubmitChanges inserts it.
		/// </summary>
		public GoodsDravinix_BTypeADD()
		{
		}
		/// <summary>
		/// Num is left out of the INSERT because it is database generated. AutoSync.Always makes
		/// LINQ to SQL read the new identity back into _Num, so a new object reads 0 before
		/// SubmitChanges and, for example, 57 after it. As the only key member, Num also identifies
		/// the row in UPDATE and DELETE statements and in the DataContext's identity cache.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				// Skips the assignment when the value is unchanged. No change event is raised
				// either way, so tracking still depends on the snapshot comparison at submit time.
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar columns are non-Unicode, so characters outside the column's code page can be
		/// altered when stored. The NVarChar columns further down keep them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillID", DbType="VarChar(100)")]
		public string BillID
		{
			get
			{
				return this._BillID;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string instance
				// leaves the field as it is. Null and the empty string count as different values.
				if ((this._BillID != value))
				{
					this._BillID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginID", DbType="VarChar(100)")]
		public string LoginID
		{
			get
			{
				return this._LoginID;
			}
			set
			{
				if ((this._LoginID != value))
				{
					this._LoginID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceID", DbType="VarChar(100)")]
		public string DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				if ((this._DeviceID != value))
				{
					this._DeviceID = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(160) differs from the 100-character VarChar used for BTypeID in
		/// GoodsDravinix_DrugCorp. A value longer than 100 characters fits here but not there.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="NVarChar(160)")]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// ParID and the other NVarChar(60) columns allow at most 60 characters. This class does
		/// not check length, so the limit applies only in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tel", DbType="NVarChar(60)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="NVarChar(60)")]
		public string Fax
		{
			get
			{
				return this._Fax;
			}
			set
			{
				if ((this._Fax != value))
				{
					this._Fax = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Person", DbType="NVarChar(60)")]
		public string Person
		{
			get
			{
				return this._Person;
			}
			set
			{
				if ((this._Person != value))
				{
					this._Person = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoPhone", DbType="NVarChar(60)")]
		public string MoPhone
		{
			get
			{
				return this._MoPhone;
			}
			set
			{
				if ((this._MoPhone != value))
				{
					this._MoPhone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="NVarChar(60)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this._Email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostCode", DbType="NVarChar(60)")]
		public string PostCode
		{
			get
			{
				return this._PostCode;
			}
			set
			{
				if ((this._PostCode != value))
				{
					this._PostCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxNumber", DbType="NVarChar(60)")]
		public string TaxNumber
		{
			get
			{
				return this._TaxNumber;
			}
			set
			{
				if ((this._TaxNumber != value))
				{
					this._TaxNumber = value;
				}
			}
		}
		
		/// <summary>
		/// Comment allows 150 characters, more than the 60 of the other NVarChar text columns in
		/// this table.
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
	}
}
