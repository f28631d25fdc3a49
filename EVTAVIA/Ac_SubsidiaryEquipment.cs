/*
 * Maps rows of dbo.Ac_SubsidiaryEquipment to objects for LINQ to SQL, holding an identity key plus
 * nullable numeric, date and text columns. LINQ to SQL fills and reads the private fields through
 * the Storage names, and each setter assigns only when the new value differs, without raising
 * change events, so edits are found by comparing with the loaded values.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_SubsidiaryEquipment")]
	public class Ac_SubsidiaryEquipment
	{
		private int _Id;
		
		private System.Nullable<int> _CardId;
		
		private string _FullName;
		
		private System.Nullable<int> _LocationId;
		
		private string _Size;
		
		private System.Nullable<int> _Qty;
		
		private string _Units;
		
		private System.Nullable<decimal> _Value;
		
		private System.Nullable<System.DateTime> _UseDate;
		
		private string _Comment;

		public Ac_SubsidiaryEquipment()
		{
		}

		/// <summary>
		/// Unlike AutoSync.Always, OnInsert reads the generated Id back only after an insert, which
		/// is enough because an identity value does not change on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int")]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					this._CardId = value;
				}
			}
		}
		
		/// <summary>
		/// FullName, Size, Units and Comment all map to VarChar(200); the setters do no length
		/// check, so only the database enforces the limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
		public System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					this._LocationId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size", DbType="VarChar(200)")]
		public string Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				if ((this._Size != value))
				{
					this._Size = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Int")]
		public System.Nullable<int> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="VarChar(200)")]
		public string Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
					this._Units = value;
				}
			}
		}
		
		/// <summary>
		/// Value is stored as Decimal(24,10), allowing up to fourteen digits before the point and
		/// ten after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this._Value = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> UseDate
		{
			get
			{
				return this._UseDate;
			}
			set
			{
				// Nullable DateTime comparison is lifted: null against null counts as equal and
				// null against any date counts as different, so clearing a set date does assign
				// null.
				if ((this._UseDate != value))
				{
					this._UseDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(200)")]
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
