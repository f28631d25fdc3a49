/*
 * Maps rows of dbo.FZ_ColorGroup to objects for LINQ to SQL: an int ID, a required name of up to
 * 20 characters, the bit column Del and an optional comment. Storage on each Column lets LINQ to
 * SQL fill the private fields directly when loading, while the public setters assign only when the
 * value changes.
 */
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_ColorGroup")]
    public class FZ_ColorGroup
    {
        #region public constructor
        public FZ_ColorGroup()
        {
        }
		#endregion
		
		private int _ColorGroupID;
		
		private string _ColorGroupName;
		
		private bool _Del;
		
		private string _Comment;
		
		[Column(Storage = "_ColorGroupID", DbType = "Int NOT NULL")]
		public int ColorGroupID
		{
			get
			{
				return this._ColorGroupID;
			}
			set
			{
				if ((this._ColorGroupID != value))
				{
					this._ColorGroupID = value;
				}
			}
		}
		
		[Column(Storage = "_ColorGroupName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string ColorGroupName
		{
			get
			{
				return this._ColorGroupName;
			}
			set
			{
				if ((this._ColorGroupName != value))
				{
					this._ColorGroupName = value;
				}
			}
		}
		
		[Column(Storage = "_Del", DbType = "Bit NOT NULL")]
		public bool Del
		{
			get
			{
				return this._Del;
			}
			set
			{
				if ((this._Del != value))
				{
					this._Del = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the name, this VarChar(100) column is declared without NOT NULL, so a null
		/// comment is allowed.
		/// </summary>
		[Column(Storage = "_Comment", DbType = "VarChar(100)")]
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
