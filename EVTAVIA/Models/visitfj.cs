/*
 * Maps rows of dbo.visitfj onto objects for LINQ to SQL: a decimal number, an int, four text
 * columns and one binary Image column, all NOT NULL. Values move between the columns and the
 * private fields named in each Storage setting. The properties only compare and assign and raise
 * no change notifications, so every string and binary property must hold a value before an insert.
 */
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.visitfj")]
	public class visitfj
	{
		
		private decimal _billnumberid;
		
		private string _filename;
		
		private int _filesize;
		
		private string _filetype;
		
		private System.Data.Linq.Binary _binarydata;
		
		private string _etypeid;
		
		private string _filename1;
		
		public visitfj()
		{
		}
		
		/// <summary>
		/// Decimal(18,0) keeps no fractional digits, so SQL Server stores a value such as 7.6 as 8.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billnumberid", DbType="Decimal(18,0) NOT NULL")]
		public decimal billnumberid
		{
			get
			{
				return this._billnumberid;
			}
			set
			{
				if ((this._billnumberid != value))
				{
					this._billnumberid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filename", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string filename
		{
			get
			{
				return this._filename;
			}
			set
			{
				if ((this._filename != value))
				{
					this._filename = value;
				}
			}
		}
		
		/// <summary>
		/// As an Int column this holds at most 2,147,483,647.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filesize", DbType="Int NOT NULL")]
		public int filesize
		{
			get
			{
				return this._filesize;
			}
			set
			{
				if ((this._filesize != value))
				{
					this._filesize = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filetype", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string filetype
		{
			get
			{
				return this._filetype;
			}
			set
			{
				if ((this._filetype != value))
				{
					this._filetype = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the optimistic-concurrency check that LINQ
		/// to SQL adds to UPDATE and DELETE statements, because SQL Server cannot compare Image
		/// values in a WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_binarydata", DbType="Image NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary binarydata
		{
			get
			{
				return this._binarydata;
			}
			set
			{
				if ((this._binarydata != value))
				{
					this._binarydata = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		/// <summary>
		/// filename1 is a separate NOT NULL column with the same VarChar(200) size as filename, and
		/// both must be set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filename1", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string filename1
		{
			get
			{
				return this._filename1;
			}
			set
			{
				if ((this._filename1 != value))
				{
					this._filename1 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
