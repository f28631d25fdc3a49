/*
 * Maps dbo.CompanyImage for LINQ to SQL. Each row is a picture stored as binary in PIC, with an
 * optional Name and type, and all three columns accept NULL.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CompanyImage")]
	public class CompanyImage
	{
		
		private System.Data.Linq.Binary _PIC;
		
		private string _Name;
		
		private string _type;

		public CompanyImage()
		{
		}

		/// <summary>
		/// UpdateCheck.Never keeps PIC out of the optimistic-concurrency WHERE clause, because SQL
		/// Server cannot compare Image values. Binary's != compares byte contents, so assigning an
		/// equal copy does nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PIC", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary PIC
		{
			get
			{
				return this._PIC;
			}
			set
			{
				if ((this._PIC != value))
				{
					this._PIC = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(200)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="VarChar(50)")]
		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type != value))
				{
					this._type = value;
				}
			}
		}
	}
}
