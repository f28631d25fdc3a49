/*
 * Defines a LINQ to SQL mapping for rows of named fields with their values and status text, read
 * into objects through the private fields given as Storage. Because no column is a key, the
 * DataContext can read these rows and queue inserts but cannot send updates or deletes for them.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeControlField. Every column is text, and no member is marked as a key.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeControlField")]
	public class Belrator_PtypeControlField
	{
		
		private string _Nub;
		
		private string _fieldvalue;
		
		private string _fieldfullname;
		
		private string _fieldname;
		
		private string _istop;
		
		private string _Comment;
		
		private string _Cstatus;
		
		public Belrator_PtypeControlField()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nub
		{
			get
			{
				return this._Nub;
			}
			set
			{
				if ((this._Nub != value))
				{
					this._Nub = value;
				}
			}
		}
		
		/// <summary>
		/// Values are text capped at 50 characters, so numeric settings have to be parsed by
		/// whoever reads them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldvalue", DbType="VarChar(50)")]
		public string fieldvalue
		{
			get
			{
				return this._fieldvalue;
			}
			set
			{
				if ((this._fieldvalue != value))
				{
					this._fieldvalue = value;
				}
			}
		}
		
		/// <summary>
		/// fieldfullname allows only 50 characters, while fieldname allows 100. A name that fits
		/// fieldname can still be too long for fieldfullname.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldfullname", DbType="VarChar(50)")]
		public string fieldfullname
		{
			get
			{
				return this._fieldfullname;
			}
			set
			{
				if ((this._fieldfullname != value))
				{
					this._fieldfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldname", DbType="VarChar(100)")]
		public string fieldname
		{
			get
			{
				return this._fieldname;
			}
			set
			{
				if ((this._fieldname != value))
				{
					this._fieldname = value;
				}
			}
		}
		
		/// <summary>
		/// Lower-case istop, whereas Belrator_PtypeClass uses Isstop. LINQ to SQL takes the column
		/// name from the member name, so renaming either property changes which column is mapped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_istop", DbType="VarChar(10)")]
		public string istop
		{
			get
			{
				return this._istop;
			}
			set
			{
				if ((this._istop != value))
				{
					this._istop = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
		/// Free text up to 50 characters. Nothing in the mapping limits Cstatus to a fixed set of
		/// values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cstatus", DbType="VarChar(50)")]
		public string Cstatus
		{
			get
			{
				return this._Cstatus;
			}
			set
			{
				if ((this._Cstatus != value))
				{
					this._Cstatus = value;
				}
			}
		}
	}
}
