#pragma warning disable 1591

namespace EVTAVIA.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	///往来单位
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.btype")]
	public class btype
	{
		
		private string _typeId;
		
		private string _parid;
		
		private short _leveal;
		
		private int _soncount;
		
		private int _sonnum;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _Name;
		
		private string _Area;
		
		private string _TelAndAddress;
		
		private string _PostCode;
		
		private string _Person;
		
		private string _TaxNumber;
		
		private string _BankAndAcount;
		
		private string _Comment;
		
		private System.Nullable<System.DateTime> _CreateDate;
		
		private System.Nullable<decimal> _ARTotal;
		
		private System.Nullable<decimal> _APTotal;
		
		private System.Nullable<decimal> _ARTotal00;
		
		private System.Nullable<decimal> _APTotal00;
		
		private bool _deleted;
		
		private System.Nullable<bool> _Client;
		
		private System.Nullable<decimal> _ARLimit;
		
		private string _initcomment;
		
		private string _arapexplain;

		private string _Tel1;
		
		private string _Tel2;
		
		private string _Tel3;
		
		private string _Fax;
		
		private string _WWW;
		
		private string _Bank;
		
		private string _BankName;
		
		private string _Email;
		
		private string _LinkMan1;
		
		private System.Nullable<bool> _LinkSex1;
		
		private System.Nullable<System.DateTime> _LinkBirthDay1;
		
		private string _LinkJob1;
		
		private string _LinkCall1;
		
		private string _LinkTel1;
		
		private string _LinkMobile1;
		
		private string _LinkPost1;
		
		private string _LinkAddress1;
		
		private string _LinkEmail1;
		
		private string _LinkComment1;
		
		private string _LinkMan2;
		
		private System.Nullable<bool> _LinkSex2;
		
		private System.Nullable<System.DateTime> _LinkBirthDay2;
		
		private string _LinkJob2;
		
		private string _LinkCall2;
		
		private string _LinkTel2;
		
		private string _LinkMobile2;
		
		private string _LinkPost2;
		
		private string _LinkAddress2;
		
		private string _LinkEmail2;
		
		private string _LinkComment2;
		
		private System.Nullable<decimal> _ARLimitTime;
		
		private System.Nullable<decimal> _paymentLTime;
		
		private System.Nullable<decimal> _SaleZekou;
		
		private System.Nullable<decimal> _BuyZekou;
		
		private string _PyCode;
		
		private string _Price;
		
		private string _AreaTypeID;
		
		private string _smsMobile;
		
		private string _smsComment;
		
		private System.Nullable<int> _Cid;
		
		private System.Nullable<decimal> _IxveRixMaxNumber;
		
		private int _PriceTrackEnable;
		
		private System.Nullable<int> _cqdays;
		
		private System.Nullable<int> _chkskmonthday;
		
		private System.Nullable<int> _skmonthday;
		
		private System.Nullable<int> _chkfkmonthday;
		
		private System.Nullable<int> _fkmonthday;
		
		private System.Nullable<int> _dzdays;
		
		private System.Nullable<int> _dzwarningdays;
		
		private string _etypeid;
		
		private string _buyprice;
		
		private System.Nullable<System.DateTime> _stopdate;
		
		private System.Nullable<System.DateTime> _ltbuyinsday;
		
		private System.Nullable<System.DateTime> _ltbuyorderday;
		
		private System.Nullable<System.DateTime> _ltbuyrtday;
		
		private System.Nullable<System.DateTime> _ltsaleoutsday;
		
		private System.Nullable<System.DateTime> _ltsaleorderday;
		
		private System.Nullable<System.DateTime> _ltsalertday;
		
		private string _ConsigneeAddress;
		
		private string _Consignee;
		
		private string _ConsigneeTel;
		
		private bool _CanNotModifyPrice;
		
		private System.Nullable<int> _BackLimitDay;
		
		private System.Nullable<int> _BackPercent;
		
		private string _denominatedid;
		
		private int _Bid;
		
		private System.Nullable<int> _ckarlimittime;
		
		private System.Nullable<int> _ckpaymentltime;
		
		private System.Nullable<int> _fkcqdays;
		
		private System.Nullable<int> _fkdzdays;
		
		private System.Nullable<int> _fkdzwarningdays;

		private bool _iscarrier;
		
		public btype()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeId", DbType="VarChar(50)")]
		public string typeId
		{
			get
			{
				return this._typeId;
			}
			set
			{
				if ((this._typeId != value))
				{
					this._typeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parid", DbType="VarChar(50)")]
		public string parid
		{
			get
			{
				return this._parid;
			}
			set
			{
				if ((this._parid != value))
				{
					this._parid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leveal", DbType="SmallInt NOT NULL")]
		public short leveal
		{
			get
			{
				return this._leveal;
			}
			set
			{
				if ((this._leveal != value))
				{
					this._leveal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int NOT NULL")]
		public int soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int NOT NULL")]
		public int sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(26)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(66) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="VarChar(30)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TelAndAddress", DbType="VarChar(256)")]
		public string TelAndAddress
		{
			get
			{
				return this._TelAndAddress;
			}
			set
			{
				if ((this._TelAndAddress != value))
				{
					this._TelAndAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostCode", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Person", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxNumber", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAndAcount", DbType="VarChar(66)")]
		public string BankAndAcount
		{
			get
			{
				return this._BankAndAcount;
			}
			set
			{
				if ((this._BankAndAcount != value))
				{
					this._BankAndAcount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this._CreateDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARTotal
		{
			get
			{
				return this._ARTotal;
			}
			set
			{
				if ((this._ARTotal != value))
				{
					this._ARTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> APTotal
		{
			get
			{
				return this._APTotal;
			}
			set
			{
				if ((this._APTotal != value))
				{
					this._APTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARTotal00
		{
			get
			{
				return this._ARTotal00;
			}
			set
			{
				if ((this._ARTotal00 != value))
				{
					this._ARTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> APTotal00
		{
			get
			{
				return this._APTotal00;
			}
			set
			{
				if ((this._APTotal00 != value))
				{
					this._APTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleted", DbType="Bit NOT NULL")]
		public bool deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				if ((this._deleted != value))
				{
					this._deleted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Client", DbType="Bit")]
		public System.Nullable<bool> Client
		{
			get
			{
				return this._Client;
			}
			set
			{
				if ((this._Client != value))
				{
					this._Client = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARLimit", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARLimit
		{
			get
			{
				return this._ARLimit;
			}
			set
			{
				if ((this._ARLimit != value))
				{
					this._ARLimit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_initcomment", DbType="VarChar(500)")]
		public string initcomment
		{
			get
			{
				return this._initcomment;
			}
			set
			{
				if ((this._initcomment != value))
				{
					this._initcomment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_arapexplain", DbType="VarChar(2000)")]
		public string arapexplain
		{
			get
			{
				return this._arapexplain;
			}
			set
			{
				if ((this._arapexplain != value))
				{
					this._arapexplain = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tel1", DbType="VarChar(50)")]
		public string Tel1
		{
			get
			{
				return this._Tel1;
			}
			set
			{
				if ((this._Tel1 != value))
				{
					this._Tel1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tel2", DbType="VarChar(50)")]
		public string Tel2
		{
			get
			{
				return this._Tel2;
			}
			set
			{
				if ((this._Tel2 != value))
				{
					this._Tel2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tel3", DbType="VarChar(50)")]
		public string Tel3
		{
			get
			{
				return this._Tel3;
			}
			set
			{
				if ((this._Tel3 != value))
				{
					this._Tel3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fax", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WWW", DbType="VarChar(50)")]
		public string WWW
		{
			get
			{
				return this._WWW;
			}
			set
			{
				if ((this._WWW != value))
				{
					this._WWW = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bank", DbType="VarChar(50)")]
		public string Bank
		{
			get
			{
				return this._Bank;
			}
			set
			{
				if ((this._Bank != value))
				{
					this._Bank = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankName", DbType="VarChar(50)")]
		public string BankName
		{
			get
			{
				return this._BankName;
			}
			set
			{
				if ((this._BankName != value))
				{
					this._BankName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMan1", DbType="VarChar(50)")]
		public string LinkMan1
		{
			get
			{
				return this._LinkMan1;
			}
			set
			{
				if ((this._LinkMan1 != value))
				{
					this._LinkMan1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkSex1", DbType="Bit")]
		public System.Nullable<bool> LinkSex1
		{
			get
			{
				return this._LinkSex1;
			}
			set
			{
				if ((this._LinkSex1 != value))
				{
					this._LinkSex1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkBirthDay1", DbType="DateTime")]
		public System.Nullable<System.DateTime> LinkBirthDay1
		{
			get
			{
				return this._LinkBirthDay1;
			}
			set
			{
				if ((this._LinkBirthDay1 != value))
				{
					this._LinkBirthDay1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkJob1", DbType="VarChar(50)")]
		public string LinkJob1
		{
			get
			{
				return this._LinkJob1;
			}
			set
			{
				if ((this._LinkJob1 != value))
				{
					this._LinkJob1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkCall1", DbType="VarChar(50)")]
		public string LinkCall1
		{
			get
			{
				return this._LinkCall1;
			}
			set
			{
				if ((this._LinkCall1 != value))
				{
					this._LinkCall1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkTel1", DbType="VarChar(50)")]
		public string LinkTel1
		{
			get
			{
				return this._LinkTel1;
			}
			set
			{
				if ((this._LinkTel1 != value))
				{
					this._LinkTel1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMobile1", DbType="VarChar(50)")]
		public string LinkMobile1
		{
			get
			{
				return this._LinkMobile1;
			}
			set
			{
				if ((this._LinkMobile1 != value))
				{
					this._LinkMobile1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkPost1", DbType="VarChar(10)")]
		public string LinkPost1
		{
			get
			{
				return this._LinkPost1;
			}
			set
			{
				if ((this._LinkPost1 != value))
				{
					this._LinkPost1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkAddress1", DbType="VarChar(256)")]
		public string LinkAddress1
		{
			get
			{
				return this._LinkAddress1;
			}
			set
			{
				if ((this._LinkAddress1 != value))
				{
					this._LinkAddress1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkEmail1", DbType="VarChar(50)")]
		public string LinkEmail1
		{
			get
			{
				return this._LinkEmail1;
			}
			set
			{
				if ((this._LinkEmail1 != value))
				{
					this._LinkEmail1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkComment1", DbType="VarChar(256)")]
		public string LinkComment1
		{
			get
			{
				return this._LinkComment1;
			}
			set
			{
				if ((this._LinkComment1 != value))
				{
					this._LinkComment1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMan2", DbType="VarChar(50)")]
		public string LinkMan2
		{
			get
			{
				return this._LinkMan2;
			}
			set
			{
				if ((this._LinkMan2 != value))
				{
					this._LinkMan2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkSex2", DbType="Bit")]
		public System.Nullable<bool> LinkSex2
		{
			get
			{
				return this._LinkSex2;
			}
			set
			{
				if ((this._LinkSex2 != value))
				{
					this._LinkSex2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkBirthDay2", DbType="DateTime")]
		public System.Nullable<System.DateTime> LinkBirthDay2
		{
			get
			{
				return this._LinkBirthDay2;
			}
			set
			{
				if ((this._LinkBirthDay2 != value))
				{
					this._LinkBirthDay2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkJob2", DbType="VarChar(50)")]
		public string LinkJob2
		{
			get
			{
				return this._LinkJob2;
			}
			set
			{
				if ((this._LinkJob2 != value))
				{
					this._LinkJob2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkCall2", DbType="VarChar(50)")]
		public string LinkCall2
		{
			get
			{
				return this._LinkCall2;
			}
			set
			{
				if ((this._LinkCall2 != value))
				{
					this._LinkCall2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkTel2", DbType="VarChar(50)")]
		public string LinkTel2
		{
			get
			{
				return this._LinkTel2;
			}
			set
			{
				if ((this._LinkTel2 != value))
				{
					this._LinkTel2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMobile2", DbType="VarChar(50)")]
		public string LinkMobile2
		{
			get
			{
				return this._LinkMobile2;
			}
			set
			{
				if ((this._LinkMobile2 != value))
				{
					this._LinkMobile2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkPost2", DbType="VarChar(10)")]
		public string LinkPost2
		{
			get
			{
				return this._LinkPost2;
			}
			set
			{
				if ((this._LinkPost2 != value))
				{
					this._LinkPost2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkAddress2", DbType="VarChar(256)")]
		public string LinkAddress2
		{
			get
			{
				return this._LinkAddress2;
			}
			set
			{
				if ((this._LinkAddress2 != value))
				{
					this._LinkAddress2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkEmail2", DbType="VarChar(50)")]
		public string LinkEmail2
		{
			get
			{
				return this._LinkEmail2;
			}
			set
			{
				if ((this._LinkEmail2 != value))
				{
					this._LinkEmail2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkComment2", DbType="VarChar(256)")]
		public string LinkComment2
		{
			get
			{
				return this._LinkComment2;
			}
			set
			{
				if ((this._LinkComment2 != value))
				{
					this._LinkComment2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARLimitTime", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARLimitTime
		{
			get
			{
				return this._ARLimitTime;
			}
			set
			{
				if ((this._ARLimitTime != value))
				{
					this._ARLimitTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paymentLTime", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> paymentLTime
		{
			get
			{
				return this._paymentLTime;
			}
			set
			{
				if ((this._paymentLTime != value))
				{
					this._paymentLTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleZekou", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleZekou
		{
			get
			{
				return this._SaleZekou;
			}
			set
			{
				if ((this._SaleZekou != value))
				{
					this._SaleZekou = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyZekou", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BuyZekou
		{
			get
			{
				return this._BuyZekou;
			}
			set
			{
				if ((this._BuyZekou != value))
				{
					this._BuyZekou = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PyCode", DbType="VarChar(500)")]
		public string PyCode
		{
			get
			{
				return this._PyCode;
			}
			set
			{
				if ((this._PyCode != value))
				{
					this._PyCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="VarChar(50)")]
		public string Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AreaTypeID", DbType="VarChar(50)")]
		public string AreaTypeID
		{
			get
			{
				return this._AreaTypeID;
			}
			set
			{
				if ((this._AreaTypeID != value))
				{
					this._AreaTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsMobile", DbType="VarChar(50)")]
		public string smsMobile
		{
			get
			{
				return this._smsMobile;
			}
			set
			{
				if ((this._smsMobile != value))
				{
					this._smsMobile = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsComment", DbType="VarChar(256)")]
		public string smsComment
		{
			get
			{
				return this._smsComment;
			}
			set
			{
				if ((this._smsComment != value))
				{
					this._smsComment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cid", DbType="Int")]
		public System.Nullable<int> Cid
		{
			get
			{
				return this._Cid;
			}
			set
			{
				if ((this._Cid != value))
				{
					this._Cid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceTrackEnable", DbType="Int NOT NULL")]
		public int PriceTrackEnable
		{
			get
			{
				return this._PriceTrackEnable;
			}
			set
			{
				if ((this._PriceTrackEnable != value))
				{
					this._PriceTrackEnable = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cqdays", DbType="Int")]
		public System.Nullable<int> cqdays
		{
			get
			{
				return this._cqdays;
			}
			set
			{
				if ((this._cqdays != value))
				{
					this._cqdays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chkskmonthday", DbType="Int")]
		public System.Nullable<int> chkskmonthday
		{
			get
			{
				return this._chkskmonthday;
			}
			set
			{
				if ((this._chkskmonthday != value))
				{
					this._chkskmonthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_skmonthday", DbType="Int")]
		public System.Nullable<int> skmonthday
		{
			get
			{
				return this._skmonthday;
			}
			set
			{
				if ((this._skmonthday != value))
				{
					this._skmonthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_chkfkmonthday", DbType="Int")]
		public System.Nullable<int> chkfkmonthday
		{
			get
			{
				return this._chkfkmonthday;
			}
			set
			{
				if ((this._chkfkmonthday != value))
				{
					this._chkfkmonthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fkmonthday", DbType="Int")]
		public System.Nullable<int> fkmonthday
		{
			get
			{
				return this._fkmonthday;
			}
			set
			{
				if ((this._fkmonthday != value))
				{
					this._fkmonthday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzdays", DbType="Int")]
		public System.Nullable<int> dzdays
		{
			get
			{
				return this._dzdays;
			}
			set
			{
				if ((this._dzdays != value))
				{
					this._dzdays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dzwarningdays", DbType="Int")]
		public System.Nullable<int> dzwarningdays
		{
			get
			{
				return this._dzwarningdays;
			}
			set
			{
				if ((this._dzwarningdays != value))
				{
					this._dzwarningdays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buyprice", DbType="VarChar(50)")]
		public string buyprice
		{
			get
			{
				return this._buyprice;
			}
			set
			{
				if ((this._buyprice != value))
				{
					this._buyprice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stopdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> stopdate
		{
			get
			{
				return this._stopdate;
			}
			set
			{
				if ((this._stopdate != value))
				{
					this._stopdate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltbuyinsday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltbuyinsday
		{
			get
			{
				return this._ltbuyinsday;
			}
			set
			{
				if ((this._ltbuyinsday != value))
				{
					this._ltbuyinsday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltbuyorderday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltbuyorderday
		{
			get
			{
				return this._ltbuyorderday;
			}
			set
			{
				if ((this._ltbuyorderday != value))
				{
					this._ltbuyorderday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltbuyrtday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltbuyrtday
		{
			get
			{
				return this._ltbuyrtday;
			}
			set
			{
				if ((this._ltbuyrtday != value))
				{
					this._ltbuyrtday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltsaleoutsday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltsaleoutsday
		{
			get
			{
				return this._ltsaleoutsday;
			}
			set
			{
				if ((this._ltsaleoutsday != value))
				{
					this._ltsaleoutsday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltsaleorderday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltsaleorderday
		{
			get
			{
				return this._ltsaleorderday;
			}
			set
			{
				if ((this._ltsaleorderday != value))
				{
					this._ltsaleorderday = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ltsalertday", DbType="DateTime")]
		public System.Nullable<System.DateTime> ltsalertday
		{
			get
			{
				return this._ltsalertday;
			}
			set
			{
				if ((this._ltsalertday != value))
				{
					this._ltsalertday = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsigneeAddress", DbType="VarChar(1000)")]
		public string ConsigneeAddress
		{
			get
			{
				return this._ConsigneeAddress;
			}
			set
			{
				if ((this._ConsigneeAddress != value))
				{
					this._ConsigneeAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Consignee", DbType="VarChar(100)")]
		public string Consignee
		{
			get
			{
				return this._Consignee;
			}
			set
			{
				if ((this._Consignee != value))
				{
					this._Consignee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConsigneeTel", DbType="VarChar(100)")]
		public string ConsigneeTel
		{
			get
			{
				return this._ConsigneeTel;
			}
			set
			{
				if ((this._ConsigneeTel != value))
				{
					this._ConsigneeTel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanNotModifyPrice", DbType="Bit NOT NULL")]
		public bool CanNotModifyPrice
		{
			get
			{
				return this._CanNotModifyPrice;
			}
			set
			{
				if ((this._CanNotModifyPrice != value))
				{
					this._CanNotModifyPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackLimitDay", DbType="Int")]
		public System.Nullable<int> BackLimitDay
		{
			get
			{
				return this._BackLimitDay;
			}
			set
			{
				if ((this._BackLimitDay != value))
				{
					this._BackLimitDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackPercent", DbType="Int")]
		public System.Nullable<int> BackPercent
		{
			get
			{
				return this._BackPercent;
			}
			set
			{
				if ((this._BackPercent != value))
				{
					this._BackPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_denominatedid", DbType="VarChar(50)")]
		public string denominatedid
		{
			get
			{
				return this._denominatedid;
			}
			set
			{
				if ((this._denominatedid != value))
				{
					this._denominatedid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bid", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Bid
		{
			get
			{
				return this._Bid;
			}
			set
			{
				if ((this._Bid != value))
				{
					this._Bid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ckarlimittime", DbType="Int")]
		public System.Nullable<int> ckarlimittime
		{
			get
			{
				return this._ckarlimittime;
			}
			set
			{
				if ((this._ckarlimittime != value))
				{
					this._ckarlimittime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ckpaymentltime", DbType="Int")]
		public System.Nullable<int> ckpaymentltime
		{
			get
			{
				return this._ckpaymentltime;
			}
			set
			{
				if ((this._ckpaymentltime != value))
				{
					this._ckpaymentltime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fkcqdays", DbType="Int")]
		public System.Nullable<int> fkcqdays
		{
			get
			{
				return this._fkcqdays;
			}
			set
			{
				if ((this._fkcqdays != value))
				{
					this._fkcqdays = value;
				}
			}
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fkdzdays", DbType="Int")]
		public System.Nullable<int> fkdzdays
		{
			get
			{
				return this._fkdzdays;
			}
			set
			{
				if ((this._fkdzdays != value))
				{
					this._fkdzdays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fkdzwarningdays", DbType="Int")]
		public System.Nullable<int> fkdzwarningdays
		{
			get
			{
				return this._fkdzwarningdays;
			}
			set
			{
				if ((this._fkdzwarningdays != value))
				{
					this._fkdzwarningdays = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscarrier", DbType="Bit NOT NULL")]
		public bool iscarrier
		{
			get
			{
				return this._iscarrier;
			}
			set
			{
				if ((this._iscarrier != value))
				{
					this._iscarrier = value;
				}
			}
		}
}
}
#pragma warning restore 1591
