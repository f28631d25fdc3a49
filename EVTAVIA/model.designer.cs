#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Custom_BillDetails")]
	public class Custom_BillDetails
	{
		
		private System.Nullable<int> _BillId;
		
		private System.Nullable<int> _Detailid;
		
		private System.Nullable<int> _BillType;
		
		private string _SysDiy1;
		
		private string _SysDiy2;
		
		private string _SysDiy3;
		
		private string _SysDiy4;
		
		private string _SysDiy5;
		
		private System.Nullable<decimal> _SysDiy6;
		
		private System.Nullable<decimal> _SysDiy7;
		
		private System.Nullable<decimal> _SysDiy8;
		
		private System.Nullable<decimal> _SysDiy9;
		
		private System.Nullable<decimal> _SysDiy10;
		
		private string _SysDiy11;
		
		private string _SysDiy12;
		
		private string _SysDiy13;
		
		private string _SysDiy14;
		
		private string _SysDiy15;
		
		private string _SysDiy16;
		
		private string _SysDiy17;
		
		private string _SysDiy18;
		
		private string _SysDiy19;
		
		private string _SysDiy20;
		
		private string _SysDiy21;
		
		private string _SysDiy22;
		
		private string _SysDiy23;
		
		private string _SysDiy24;
		
		private string _SysDiy25;
		
		private string _SysDiy26;
		
		private System.Nullable<decimal> _SysDiy27;
		
		private System.Nullable<decimal> _SysDiy28;
		
		private System.Nullable<decimal> _SysDiy29;
		
		private System.Nullable<decimal> _SysDiy30;
		
		private System.Nullable<decimal> _SysDiy31;
		
		private System.Nullable<System.DateTime> _SysDiy32;

		public Custom_BillDetails()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillId", DbType="Int")]
		public System.Nullable<int> BillId
		{
			get
			{
				return this._BillId;
			}
			set
			{
				if ((this._BillId != value))
				{
					this._BillId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Detailid", DbType="Int")]
		public System.Nullable<int> Detailid
		{
			get
			{
				return this._Detailid;
			}
			set
			{
				if ((this._Detailid != value))
				{
					this._Detailid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy1", DbType="VarChar(500)")]
		public string SysDiy1
		{
			get
			{
				return this._SysDiy1;
			}
			set
			{
				if ((this._SysDiy1 != value))
				{
					this._SysDiy1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy2", DbType="VarChar(500)")]
		public string SysDiy2
		{
			get
			{
				return this._SysDiy2;
			}
			set
			{
				if ((this._SysDiy2 != value))
				{
					this._SysDiy2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy3", DbType="VarChar(500)")]
		public string SysDiy3
		{
			get
			{
				return this._SysDiy3;
			}
			set
			{
				if ((this._SysDiy3 != value))
				{
					this._SysDiy3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy4", DbType="VarChar(500)")]
		public string SysDiy4
		{
			get
			{
				return this._SysDiy4;
			}
			set
			{
				if ((this._SysDiy4 != value))
				{
					this._SysDiy4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy5", DbType="VarChar(500)")]
		public string SysDiy5
		{
			get
			{
				return this._SysDiy5;
			}
			set
			{
				if ((this._SysDiy5 != value))
				{
					this._SysDiy5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy6", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy6
		{
			get
			{
				return this._SysDiy6;
			}
			set
			{
				if ((this._SysDiy6 != value))
				{
					this._SysDiy6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy7", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy7
		{
			get
			{
				return this._SysDiy7;
			}
			set
			{
				if ((this._SysDiy7 != value))
				{
					this._SysDiy7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy8", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy8
		{
			get
			{
				return this._SysDiy8;
			}
			set
			{
				if ((this._SysDiy8 != value))
				{
					this._SysDiy8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy9", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy9
		{
			get
			{
				return this._SysDiy9;
			}
			set
			{
				if ((this._SysDiy9 != value))
				{
					this._SysDiy9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy10", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy10
		{
			get
			{
				return this._SysDiy10;
			}
			set
			{
				if ((this._SysDiy10 != value))
				{
					this._SysDiy10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy11", DbType="VarChar(500)")]
		public string SysDiy11
		{
			get
			{
				return this._SysDiy11;
			}
			set
			{
				if ((this._SysDiy11 != value))
				{
					this._SysDiy11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy12", DbType="VarChar(500)")]
		public string SysDiy12
		{
			get
			{
				return this._SysDiy12;
			}
			set
			{
				if ((this._SysDiy12 != value))
				{
					this._SysDiy12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy13", DbType="VarChar(500)")]
		public string SysDiy13
		{
			get
			{
				return this._SysDiy13;
			}
			set
			{
				if ((this._SysDiy13 != value))
				{
					this._SysDiy13 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy14", DbType="VarChar(500)")]
		public string SysDiy14
		{
			get
			{
				return this._SysDiy14;
			}
			set
			{
				if ((this._SysDiy14 != value))
				{
					this._SysDiy14 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy15", DbType="VarChar(500)")]
		public string SysDiy15
		{
			get
			{
				return this._SysDiy15;
			}
			set
			{
				if ((this._SysDiy15 != value))
				{
					this._SysDiy15 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy16", DbType="VarChar(500)")]
		public string SysDiy16
		{
			get
			{
				return this._SysDiy16;
			}
			set
			{
				if ((this._SysDiy16 != value))
				{
					this._SysDiy16 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy17", DbType="VarChar(500)")]
		public string SysDiy17
		{
			get
			{
				return this._SysDiy17;
			}
			set
			{
				if ((this._SysDiy17 != value))
				{
					this._SysDiy17 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy18", DbType="VarChar(500)")]
		public string SysDiy18
		{
			get
			{
				return this._SysDiy18;
			}
			set
			{
				if ((this._SysDiy18 != value))
				{
					this._SysDiy18 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy19", DbType="VarChar(500)")]
		public string SysDiy19
		{
			get
			{
				return this._SysDiy19;
			}
			set
			{
				if ((this._SysDiy19 != value))
				{
					this._SysDiy19 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy20", DbType="VarChar(500)")]
		public string SysDiy20
		{
			get
			{
				return this._SysDiy20;
			}
			set
			{
				if ((this._SysDiy20 != value))
				{
					this._SysDiy20 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy21", DbType="VarChar(500)")]
		public string SysDiy21
		{
			get
			{
				return this._SysDiy21;
			}
			set
			{
				if ((this._SysDiy21 != value))
				{
					this._SysDiy21 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy22", DbType="VarChar(500)")]
		public string SysDiy22
		{
			get
			{
				return this._SysDiy22;
			}
			set
			{
				if ((this._SysDiy22 != value))
				{
					this._SysDiy22 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy23", DbType="VarChar(500)")]
		public string SysDiy23
		{
			get
			{
				return this._SysDiy23;
			}
			set
			{
				if ((this._SysDiy23 != value))
				{
					this._SysDiy23 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy24", DbType="VarChar(500)")]
		public string SysDiy24
		{
			get
			{
				return this._SysDiy24;
			}
			set
			{
				if ((this._SysDiy24 != value))
				{
					this._SysDiy24 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy25", DbType="VarChar(500)")]
		public string SysDiy25
		{
			get
			{
				return this._SysDiy25;
			}
			set
			{
				if ((this._SysDiy25 != value))
				{
					this._SysDiy25 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy26", DbType="VarChar(500)")]
		public string SysDiy26
		{
			get
			{
				return this._SysDiy26;
			}
			set
			{
				if ((this._SysDiy26 != value))
				{
					this._SysDiy26 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy27", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy27
		{
			get
			{
				return this._SysDiy27;
			}
			set
			{
				if ((this._SysDiy27 != value))
				{
					this._SysDiy27 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy28", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy28
		{
			get
			{
				return this._SysDiy28;
			}
			set
			{
				if ((this._SysDiy28 != value))
				{
					this._SysDiy28 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy29", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy29
		{
			get
			{
				return this._SysDiy29;
			}
			set
			{
				if ((this._SysDiy29 != value))
				{
					this._SysDiy29 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy30", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy30
		{
			get
			{
				return this._SysDiy30;
			}
			set
			{
				if ((this._SysDiy30 != value))
				{
					this._SysDiy30 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy31", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy31
		{
			get
			{
				return this._SysDiy31;
			}
			set
			{
				if ((this._SysDiy31 != value))
				{
					this._SysDiy31 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy32", DbType="DateTime")]
		public System.Nullable<System.DateTime> SysDiy32
		{
			get
			{
				return this._SysDiy32;
			}
			set
			{
				if ((this._SysDiy32 != value))
				{
					this._SysDiy32 = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Custom_BillIndex")]
	public class Custom_BillIndex
	{
		
		private System.Nullable<int> _BillId;
		
		private System.Nullable<int> _BillType;
		
		private string _SysDiy1_head;
		
		private string _SysDiy2_head;
		
		private string _SysDiy3_head;
		
		private string _SysDiy4_head;
		
		private string _SysDiy5_head;
		
		private System.Nullable<decimal> _SysDiy6_head;
		
		private System.Nullable<decimal> _SysDiy7_head;
		
		private System.Nullable<decimal> _SysDiy8_head;
		
		private System.Nullable<decimal> _SysDiy9_head;
		
		private System.Nullable<decimal> _SysDiy10_head;
		
		private string _SysDiy11_head;
		
		private string _SysDiy12_head;
		
		private string _SysDiy13_head;
		
		private string _SysDiy14_head;
		
		private string _SysDiy15_head;
		
		private string _SysDiy16_head;
		
		private string _SysDiy17_head;
		
		private string _SysDiy18_head;
		
		private string _SysDiy19_head;
		
		private string _SysDiy20_head;
		
		private string _SysDiy21_head;
		
		private string _SysDiy22_head;
		
		private string _SysDiy23_head;
		
		private string _SysDiy24_head;
		
		private string _SysDiy25_head;
		
		private string _SysDiy26_head;
		
		private System.Nullable<decimal> _SysDiy27_head;
		
		private System.Nullable<decimal> _SysDiy28_head;
		
		private System.Nullable<decimal> _SysDiy29_head;
		
		private System.Nullable<decimal> _SysDiy30_head;
		
		private System.Nullable<decimal> _SysDiy31_head;
		
		private System.Nullable<System.DateTime> _SysDiy32_head;

		public Custom_BillIndex()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillId", DbType="Int")]
		public System.Nullable<int> BillId
		{
			get
			{
				return this._BillId;
			}
			set
			{
				if ((this._BillId != value))
				{
					this._BillId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy1_head", DbType="VarChar(500)")]
		public string SysDiy1_head
		{
			get
			{
				return this._SysDiy1_head;
			}
			set
			{
				if ((this._SysDiy1_head != value))
				{
					this._SysDiy1_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy2_head", DbType="VarChar(500)")]
		public string SysDiy2_head
		{
			get
			{
				return this._SysDiy2_head;
			}
			set
			{
				if ((this._SysDiy2_head != value))
				{
					this._SysDiy2_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy3_head", DbType="VarChar(500)")]
		public string SysDiy3_head
		{
			get
			{
				return this._SysDiy3_head;
			}
			set
			{
				if ((this._SysDiy3_head != value))
				{
					this._SysDiy3_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy4_head", DbType="VarChar(500)")]
		public string SysDiy4_head
		{
			get
			{
				return this._SysDiy4_head;
			}
			set
			{
				if ((this._SysDiy4_head != value))
				{
					this._SysDiy4_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy5_head", DbType="VarChar(500)")]
		public string SysDiy5_head
		{
			get
			{
				return this._SysDiy5_head;
			}
			set
			{
				if ((this._SysDiy5_head != value))
				{
					this._SysDiy5_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy6_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy6_head
		{
			get
			{
				return this._SysDiy6_head;
			}
			set
			{
				if ((this._SysDiy6_head != value))
				{
					this._SysDiy6_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy7_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy7_head
		{
			get
			{
				return this._SysDiy7_head;
			}
			set
			{
				if ((this._SysDiy7_head != value))
				{
					this._SysDiy7_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy8_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy8_head
		{
			get
			{
				return this._SysDiy8_head;
			}
			set
			{
				if ((this._SysDiy8_head != value))
				{
					this._SysDiy8_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy9_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy9_head
		{
			get
			{
				return this._SysDiy9_head;
			}
			set
			{
				if ((this._SysDiy9_head != value))
				{
					this._SysDiy9_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy10_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy10_head
		{
			get
			{
				return this._SysDiy10_head;
			}
			set
			{
				if ((this._SysDiy10_head != value))
				{
					this._SysDiy10_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy11_head", DbType="VarChar(500)")]
		public string SysDiy11_head
		{
			get
			{
				return this._SysDiy11_head;
			}
			set
			{
				if ((this._SysDiy11_head != value))
				{
					this._SysDiy11_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy12_head", DbType="VarChar(500)")]
		public string SysDiy12_head
		{
			get
			{
				return this._SysDiy12_head;
			}
			set
			{
				if ((this._SysDiy12_head != value))
				{
					this._SysDiy12_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy13_head", DbType="VarChar(500)")]
		public string SysDiy13_head
		{
			get
			{
				return this._SysDiy13_head;
			}
			set
			{
				if ((this._SysDiy13_head != value))
				{
					this._SysDiy13_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy14_head", DbType="VarChar(500)")]
		public string SysDiy14_head
		{
			get
			{
				return this._SysDiy14_head;
			}
			set
			{
				if ((this._SysDiy14_head != value))
				{
					this._SysDiy14_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy15_head", DbType="VarChar(500)")]
		public string SysDiy15_head
		{
			get
			{
				return this._SysDiy15_head;
			}
			set
			{
				if ((this._SysDiy15_head != value))
				{
					this._SysDiy15_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy16_head", DbType="VarChar(500)")]
		public string SysDiy16_head
		{
			get
			{
				return this._SysDiy16_head;
			}
			set
			{
				if ((this._SysDiy16_head != value))
				{
					this._SysDiy16_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy17_head", DbType="VarChar(500)")]
		public string SysDiy17_head
		{
			get
			{
				return this._SysDiy17_head;
			}
			set
			{
				if ((this._SysDiy17_head != value))
				{
					this._SysDiy17_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy18_head", DbType="VarChar(500)")]
		public string SysDiy18_head
		{
			get
			{
				return this._SysDiy18_head;
			}
			set
			{
				if ((this._SysDiy18_head != value))
				{
					this._SysDiy18_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy19_head", DbType="VarChar(500)")]
		public string SysDiy19_head
		{
			get
			{
				return this._SysDiy19_head;
			}
			set
			{
				if ((this._SysDiy19_head != value))
				{
					this._SysDiy19_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy20_head", DbType="VarChar(500)")]
		public string SysDiy20_head
		{
			get
			{
				return this._SysDiy20_head;
			}
			set
			{
				if ((this._SysDiy20_head != value))
				{
					this._SysDiy20_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy21_head", DbType="VarChar(500)")]
		public string SysDiy21_head
		{
			get
			{
				return this._SysDiy21_head;
			}
			set
			{
				if ((this._SysDiy21_head != value))
				{
					this._SysDiy21_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy22_head", DbType="VarChar(500)")]
		public string SysDiy22_head
		{
			get
			{
				return this._SysDiy22_head;
			}
			set
			{
				if ((this._SysDiy22_head != value))
				{
					this._SysDiy22_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy23_head", DbType="VarChar(500)")]
		public string SysDiy23_head
		{
			get
			{
				return this._SysDiy23_head;
			}
			set
			{
				if ((this._SysDiy23_head != value))
				{
					this._SysDiy23_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy24_head", DbType="VarChar(500)")]
		public string SysDiy24_head
		{
			get
			{
				return this._SysDiy24_head;
			}
			set
			{
				if ((this._SysDiy24_head != value))
				{
					this._SysDiy24_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy25_head", DbType="VarChar(500)")]
		public string SysDiy25_head
		{
			get
			{
				return this._SysDiy25_head;
			}
			set
			{
				if ((this._SysDiy25_head != value))
				{
					this._SysDiy25_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy26_head", DbType="VarChar(500)")]
		public string SysDiy26_head
		{
			get
			{
				return this._SysDiy26_head;
			}
			set
			{
				if ((this._SysDiy26_head != value))
				{
					this._SysDiy26_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy27_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy27_head
		{
			get
			{
				return this._SysDiy27_head;
			}
			set
			{
				if ((this._SysDiy27_head != value))
				{
					this._SysDiy27_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy28_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy28_head
		{
			get
			{
				return this._SysDiy28_head;
			}
			set
			{
				if ((this._SysDiy28_head != value))
				{
					this._SysDiy28_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy29_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy29_head
		{
			get
			{
				return this._SysDiy29_head;
			}
			set
			{
				if ((this._SysDiy29_head != value))
				{
					this._SysDiy29_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy30_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy30_head
		{
			get
			{
				return this._SysDiy30_head;
			}
			set
			{
				if ((this._SysDiy30_head != value))
				{
					this._SysDiy30_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy31_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy31_head
		{
			get
			{
				return this._SysDiy31_head;
			}
			set
			{
				if ((this._SysDiy31_head != value))
				{
					this._SysDiy31_head = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysDiy32_head", DbType="DateTime")]
		public System.Nullable<System.DateTime> SysDiy32_head
		{
			get
			{
				return this._SysDiy32_head;
			}
			set
			{
				if ((this._SysDiy32_head != value))
				{
					this._SysDiy32_head = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Custom_Column")]
	public class Custom_Column
	{
		
		private int _id;
		
		private string _ColumnName;
		
		private System.Nullable<int> _ColumnType;
		
		private string _Comment;

		public Custom_Column()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnName", DbType="VarChar(100)")]
		public string ColumnName
		{
			get
			{
				return this._ColumnName;
			}
			set
			{
				if ((this._ColumnName != value))
				{
					this._ColumnName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnType", DbType="Int")]
		public System.Nullable<int> ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this._ColumnType = value;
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
#pragma warning restore 1591
