/*
 * Maps rows of dbo.CheckTimeset to objects for LINQ to SQL: a name plus start and end times, and
 * one more name, all stored as VarChar(50) strings. There is no key column, so the type can be
 * queried but not written back through a DataContext.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckTimeset")]
	public class CheckTimeset
	{
		private string _TimeTypeName;
		
		private string _TimeStart;
		
		private string _TimeEnd;

		private string _DromedaryName;

		public CheckTimeset()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeTypeName", DbType="VarChar(50)")]
		public string TimeTypeName
		{
			get
			{
				return this._TimeTypeName;
			}
			set
			{
				if ((this._TimeTypeName != value))
				{
					this._TimeTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// TimeStart and TimeEnd are text, so comparing them orders characters, not clock times:
		/// "8:00" compares greater than "17:30", while "08:00" compares less. Any range check built
		/// on these needs the values in one fixed-width format.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStart", DbType="VarChar(50)")]
		public string TimeStart
		{
			get
			{
				return this._TimeStart;
			}
			set
			{
				if ((this._TimeStart != value))
				{
					this._TimeStart = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeEnd", DbType="VarChar(50)")]
		public string TimeEnd
		{
			get
			{
				return this._TimeEnd;
			}
			set
			{
				if ((this._TimeEnd != value))
				{
					this._TimeEnd = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DromedaryName", DbType="VarChar(50)")]
		public string DromedaryName
		{
			get
			{
				return this._DromedaryName;
			}
			set
			{
				if ((this._DromedaryName != value))
				{
					this._DromedaryName = value;
				}
			}
		}
	}
}
