/*
 * Maps each row of the dbo.Ktype_CustomColumns table to an object for LINQ to SQL. Each row has a
 * database-generated ID, a typeid of up to 100 characters, and twenty free-text columns, Costom1
 * to Costom20, of up to 600 characters each. Each Column attribute names a private field as
 * Storage, so when LINQ to SQL reads a row it writes those fields directly instead of calling the
 * setters. The setters only store a value that differs, raise no events and check no length. No
 * column is marked IsPrimaryKey, and LINQ to SQL needs one before it will insert, update or delete
 * through a DataContext.
 */
using System.Web;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA
{
	/// <summary>
	/// LINQ to SQL puts this table name, schema included, into every query it builds for the type,
	/// so it must match the database exactly.
	/// </summary>
	[Table(Name = "dbo.Ktype_CustomColumns")]
	public class Ktype_CustomColumns
	{
		 				#region 私有字段


		/// <summary>
		/// Stays 0 on a new object until the database assigns an identity value and LINQ to SQL
		/// copies it back.
		/// </summary>
		private long _ID;
		
		/// <summary>
		/// The column allows NULL, so this is null unless it is loaded or set.
		/// </summary>
		private string _typeid;
		
		/// <summary>
		/// All twenty Costom fields are nullable strings; a NULL column reads back as null, not as
		/// an empty string.
		/// </summary>
		private string _Costom1;
		
		private string _Costom2;
		
		private string _Costom3;
		
		private string _Costom4;
		
		private string _Costom5;
		
		private string _Costom6;
		
		private string _Costom7;
		
		private string _Costom8;
		
		private string _Costom9;
		
		private string _Costom10;
		
		private string _Costom11;
		
		private string _Costom12;
		
		private string _Costom13;
		
		private string _Costom14;
		
		private string _Costom15;
		
		private string _Costom16;
		
		private string _Costom17;
		
		private string _Costom18;
		
		private string _Costom19;
		
		private string _Costom20;
		
		#endregion
	
		/// <summary>
		/// Leaves every field at its default: ID is 0 and every string is null.
		/// </summary>
		public Ktype_CustomColumns()
		{
		}
		
		#region 属性模型
		
		/// <summary>
		/// IsDbGenerated keeps ID out of the INSERT LINQ to SQL sends. AutoSync.Always makes it
		/// read the column back after inserts and updates, so a value set here is not the one the
		/// database stores.
		/// </summary>
		[Column(Storage = "_ID", DbType = "BigInt NOT NULL IDENTITY", AutoSync = AutoSync.Always, IsDbGenerated = true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The comparison only skips a redundant write; since nothing else runs on change,
				// skipping and assigning end in the same state.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[Column(Storage = "_typeid", DbType = "VarChar(100)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				// String inequality compares content, not instances: setting "A" over "A" does
				// nothing, while setting null over "A" stores null.
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar is a non-Unicode SQL Server type, so characters outside the column's code page
		/// may not survive a round trip; the 600 limit is enforced only by the database.
		/// </summary>
		[Column(Storage = "_Costom1", DbType = "VarChar(600)")]
		public string Costom1
		{
			get
			{
				return this._Costom1;
			}
			set
			{
				if ((this._Costom1 != value))
				{
					this._Costom1 = value;
				}
			}
		}
		
		/// <summary>
		/// The Storage string must name an existing field exactly, because LINQ to SQL looks the
		/// field up by that name when it builds the mapping.
		/// </summary>
		[Column(Storage = "_Costom2", DbType = "VarChar(600)")]
		public string Costom2
		{
			get
			{
				return this._Costom2;
			}
			set
			{
				if ((this._Costom2 != value))
				{
					this._Costom2 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom3", DbType = "VarChar(600)")]
		public string Costom3
		{
			get
			{
				return this._Costom3;
			}
			set
			{
				if ((this._Costom3 != value))
				{
					this._Costom3 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom4", DbType = "VarChar(600)")]
		public string Costom4
		{
			get
			{
				return this._Costom4;
			}
			set
			{
				if ((this._Costom4 != value))
				{
					this._Costom4 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom5", DbType = "VarChar(600)")]
		public string Costom5
		{
			get
			{
				return this._Costom5;
			}
			set
			{
				if ((this._Costom5 != value))
				{
					this._Costom5 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom6", DbType = "VarChar(600)")]
		public string Costom6
		{
			get
			{
				return this._Costom6;
			}
			set
			{
				if ((this._Costom6 != value))
				{
					this._Costom6 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom7", DbType = "VarChar(600)")]
		public string Costom7
		{
			get
			{
				return this._Costom7;
			}
			set
			{
				if ((this._Costom7 != value))
				{
					this._Costom7 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom8", DbType = "VarChar(600)")]
		public string Costom8
		{
			get
			{
				return this._Costom8;
			}
			set
			{
				if ((this._Costom8 != value))
				{
					this._Costom8 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom9", DbType = "VarChar(600)")]
		public string Costom9
		{
			get
			{
				return this._Costom9;
			}
			set
			{
				if ((this._Costom9 != value))
				{
					this._Costom9 = value;
				}
			}
		}
		
		/// <summary>
		/// Costom10 follows the same pattern as the other Costom columns: nullable VarChar(600),
		/// stored straight into its field.
		/// </summary>
		[Column(Storage = "_Costom10", DbType = "VarChar(600)")]
		public string Costom10
		{
			get
			{
				return this._Costom10;
			}
			set
			{
				if ((this._Costom10 != value))
				{
					this._Costom10 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom11", DbType = "VarChar(600)")]
		public string Costom11
		{
			get
			{
				return this._Costom11;
			}
			set
			{
				if ((this._Costom11 != value))
				{
					this._Costom11 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom12", DbType = "VarChar(600)")]
		public string Costom12
		{
			get
			{
				return this._Costom12;
			}
			set
			{
				if ((this._Costom12 != value))
				{
					this._Costom12 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom13", DbType = "VarChar(600)")]
		public string Costom13
		{
			get
			{
				return this._Costom13;
			}
			set
			{
				if ((this._Costom13 != value))
				{
					this._Costom13 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom14", DbType = "VarChar(600)")]
		public string Costom14
		{
			get
			{
				return this._Costom14;
			}
			set
			{
				if ((this._Costom14 != value))
				{
					this._Costom14 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom15", DbType = "VarChar(600)")]
		public string Costom15
		{
			get
			{
				return this._Costom15;
			}
			set
			{
				if ((this._Costom15 != value))
				{
					this._Costom15 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom16", DbType = "VarChar(600)")]
		public string Costom16
		{
			get
			{
				return this._Costom16;
			}
			set
			{
				if ((this._Costom16 != value))
				{
					this._Costom16 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom17", DbType = "VarChar(600)")]
		public string Costom17
		{
			get
			{
				return this._Costom17;
			}
			set
			{
				if ((this._Costom17 != value))
				{
					this._Costom17 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom18", DbType = "VarChar(600)")]
		public string Costom18
		{
			get
			{
				return this._Costom18;
			}
			set
			{
				if ((this._Costom18 != value))
				{
					this._Costom18 = value;
				}
			}
		}
		
		[Column(Storage = "_Costom19", DbType = "VarChar(600)")]
		public string Costom19
		{
			get
			{
				return this._Costom19;
			}
			set
			{
				if ((this._Costom19 != value))
				{
					this._Costom19 = value;
				}
			}
		}
		
		/// <summary>
		/// A twenty-first column would need a matching field, a property and a Column attribute
		/// whose Storage names that field.
		/// </summary>
		[Column(Storage = "_Costom20", DbType = "VarChar(600)")]
		public string Costom20
		{
			get
			{
				return this._Costom20;
			}
			set
			{
				if ((this._Costom20 != value))
				{
					this._Costom20 = value;
				}
			}
		}
		#endregion
	}
}
