/*
 * Maps rows of the dbo.LoginManageInfo table to objects through LINQ to SQL attributes. Each
 * property wraps a private field, and the Storage name in its Column attribute points to that
 * field. The class holds only data, with no methods or change tracking of its own.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models
{
    /// <summary>
    /// LINQ to SQL reads and writes the fields named in each Storage setting directly when it loads
    /// rows, so renaming a private field without updating its Storage string breaks the mapping.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoginManageInfo")]
    public class LoginManageInfo
    {
		
		private string _ETypeID;
		
		private string _ManageType;
		
		private string _ManageType1;
		
		private string _ManageType2;
		
		private string _ManageType3;
		
		private string _ManageType4;
		
		private string _ManageType5;
		
		private string _ManageValue;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create an instance for each row
        /// it reads.
        /// </summary>
        public LoginManageInfo()
		{
		}
		
		/// <summary>
		/// CanBeNull=false makes ETypeID the only column marked required; the other columns accept
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				// The string != operator compares content, so assigning an equal string skips the
				// write; nothing else here reacts to a change.
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType", DbType="VarChar(50)")]
		public string ManageType
		{
			get
			{
				return this._ManageType;
			}
			set
			{
				if ((this._ManageType != value))
				{
					this._ManageType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType1", DbType="VarChar(50)")]
		public string ManageType1
		{
			get
			{
				return this._ManageType1;
			}
			set
			{
				if ((this._ManageType1 != value))
				{
					this._ManageType1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType2", DbType="VarChar(50)")]
		public string ManageType2
		{
			get
			{
				return this._ManageType2;
			}
			set
			{
				if ((this._ManageType2 != value))
				{
					this._ManageType2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType3", DbType="VarChar(50)")]
		public string ManageType3
		{
			get
			{
				return this._ManageType3;
			}
			set
			{
				if ((this._ManageType3 != value))
				{
					this._ManageType3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType4", DbType="VarChar(50)")]
		public string ManageType4
		{
			get
			{
				return this._ManageType4;
			}
			set
			{
				if ((this._ManageType4 != value))
				{
					this._ManageType4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType5", DbType="VarChar(50)")]
		public string ManageType5
		{
			get
			{
				return this._ManageType5;
			}
			set
			{
				if ((this._ManageType5 != value))
				{
					this._ManageType5 = value;
				}
			}
		}
		
		/// <summary>
		/// ManageValue follows the same pattern as the ManageType columns: a nullable VarChar(50)
		/// column read through its own field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageValue", DbType="VarChar(50)")]
		public string ManageValue
		{
			get
			{
				return this._ManageValue;
			}
			set
			{
				if ((this._ManageValue != value))
				{
					this._ManageValue = value;
				}
			}
		}
    }
}
