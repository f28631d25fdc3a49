/*
 * Maps rows of two SQL Server tables, dbo.Fact_InOutstocktable and dbo.FactDepotAllot, onto plain
 * objects through LINQ to SQL attribute mapping. A DataContext fills and reads each column through
 * the private field named in Storage, so the property setters run only when application code
 * assigns values. Neither class marks a column with IsPrimaryKey. A DataContext can therefore
 * query these types but rejects inserts, updates and deletes submitted through its Table<T>. The
 * classes hold no behaviour beyond getters, compare-before-assign setters and the column metadata.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Entity for dbo.Fact_InOutstocktable. Non-nullable CLR members line up with the NOT NULL
	/// columns, and nullable ones with nullable columns. A NULL read into a non-nullable member
	/// would fail materialization.
	/// </summary>
	[Table(Name = "dbo.Fact_InOutstocktable")]
	public class Fact_InOutstocktable
	{
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to ten digits. For example, 9999999999 fits here
		/// but exceeds int's 2147483647, unlike FactDepotAllot.BillNumberId, which is Int.
		/// </summary>
		private decimal _BillNumberId;
		private DateTime? _BillDate;
		private int _BillType;
		private string _PtypeId;
		private string _EtypeId;
		private string _KtypeId;
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, such as
		/// 12345678901234.1234567890. That sits inside the range of C# decimal, so values
		/// round-trip without overflow.
		/// </summary>
		private decimal? _Qty;
		private DateTime? _OutFactoryDate;
		private bool _Audited;
		private string _GoodsNumber;
		/// <summary>
		/// ProduceDate and ValidDate are VarChar(50) text, not DateTime. The mapping neither parses
		/// nor validates them, and ordering on them in SQL is by characters rather than by date.
		/// </summary>
		private string _ProduceDate;
		private string _ValidDate;
		private int? _GoodsOrder;
		private int? _ID;
		private string _DTypeID;
		private string _STypeID;
		private DateTime? _PostTime;
		/// <summary>
		/// Filled by the database identity on insert. Its value is 0 until the row has been written
		/// and read back.
		/// </summary>
		private long _SortID;
		private int? _CargoID;
		private int _ItemID;
		private bool _IsCombined;
		private decimal? _NQty;
		private decimal? _UnitRate;
		private string _Comment;
		private int? _MUnitID;
		private decimal? _MUnitRate;
		private int? _UnitID;

		/// <summary>
		/// Leaves every field at its default: 0 for the numbers, false for the bools and null for
		/// the strings and nullable members. A NOT NULL column therefore receives 0 or false unless
		/// it is set.
		/// </summary>
		public Fact_InOutstocktable()
		{
		}

		[Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get { return _BillNumberId; }
			// Decimal equality ignores scale, so the assignment is skipped when the values are
			// equal. For example, if the field holds 5.0 and 5.00 is assigned, 5.0 != 5.00 is
			// false and the stored scale stays 5.0.
			set { if (_BillNumberId != value) _BillNumberId = value; }
		}

		[Column(Storage = "_BillDate", DbType = "DateTime")]
		public DateTime? BillDate
		{
			get { return _BillDate; }
			// Lifted DateTime? comparison compares ticks only, not Kind. A Utc value with the same
			// ticks as the stored Local value is therefore not written, and the old Kind remains.
			set { if (_BillDate != value) _BillDate = value; }
		}

		[Column(Storage = "_BillType", DbType = "Int NOT NULL")]
		public int BillType
		{
			get { return _BillType; }
			set { if (_BillType != value) _BillType = value; }
		}

		[Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
		public string PtypeId
		{
			get { return _PtypeId; }
			set { if (_PtypeId != value) _PtypeId = value; }
		}

		[Column(Storage = "_EtypeId", DbType = "VarChar(50)")]
		public string EtypeId
		{
			get { return _EtypeId; }
			set { if (_EtypeId != value) _EtypeId = value; }
		}

		[Column(Storage = "_KtypeId", DbType = "VarChar(50)")]
		public string KtypeId
		{
			get { return _KtypeId; }
			set { if (_KtypeId != value) _KtypeId = value; }
		}

		[Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
		public decimal? Qty
		{
			get { return _Qty; }
			// Lifted != treats null and null as equal and null against any number as unequal.
			// Assigning null over 3 is therefore stored, while null over null is skipped.
			set { if (_Qty != value) _Qty = value; }
		}

		[Column(Storage = "_OutFactoryDate", DbType = "DateTime")]
		public DateTime? OutFactoryDate
		{
			get { return _OutFactoryDate; }
			set { if (_OutFactoryDate != value) _OutFactoryDate = value; }
		}

		[Column(Storage = "_Audited", DbType = "Bit NOT NULL")]
		public bool Audited
		{
			get { return _Audited; }
			set { if (_Audited != value) _Audited = value; }
		}

		[Column(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
		public string GoodsNumber
		{
			get { return _GoodsNumber; }
			set { if (_GoodsNumber != value) _GoodsNumber = value; }
		}

		[Column(Storage = "_ProduceDate", DbType = "VarChar(50)")]
		public string ProduceDate
		{
			get { return _ProduceDate; }
			set { if (_ProduceDate != value) _ProduceDate = value; }
		}

		[Column(Storage = "_ValidDate", DbType = "VarChar(50)")]
		public string ValidDate
		{
			get { return _ValidDate; }
			set { if (_ValidDate != value) _ValidDate = value; }
		}

		[Column(Storage = "_GoodsOrder", DbType = "Int")]
		public int? GoodsOrder
		{
			get { return _GoodsOrder; }
			set { if (_GoodsOrder != value) _GoodsOrder = value; }
		}

		[Column(Storage = "_ID", DbType = "Int")]
		public int? ID
		{
			get { return _ID; }
			set { if (_ID != value) _ID = value; }
		}

		[Column(Storage = "_DTypeID", DbType = "VarChar(50)")]
		public string DTypeID
		{
			get { return _DTypeID; }
			set { if (_DTypeID != value) _DTypeID = value; }
		}

		[Column(Storage = "_STypeID", DbType = "VarChar(50)")]
		public string STypeID
		{
			get { return _STypeID; }
			set { if (_STypeID != value) _STypeID = value; }
		}

		[Column(Storage = "_PostTime", DbType = "DateTime")]
		public DateTime? PostTime
		{
			get { return _PostTime; }
			set { if (_PostTime != value) _PostTime = value; }
		}

		/// <summary>
		/// With IsDbGenerated and AutoSync.Always, LINQ to SQL reads the generated BigInt back into
		/// _SortID after each insert or update it performs. The CLR type is long to match BigInt.
		/// </summary>
		[Column(Storage = "_SortID", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
		public long SortID
		{
			get { return _SortID; }
			set { if (_SortID != value) _SortID = value; }
		}

		[Column(Storage = "_CargoID", DbType = "Int")]
		public int? CargoID
		{
			get { return _CargoID; }
			set { if (_CargoID != value) _CargoID = value; }
		}

		[Column(Storage = "_ItemID", DbType = "Int NOT NULL")]
		public int ItemID
		{
			get { return _ItemID; }
			set { if (_ItemID != value) _ItemID = value; }
		}

		[Column(Storage = "_IsCombined", DbType = "Bit NOT NULL")]
		public bool IsCombined
		{
			get { return _IsCombined; }
			set { if (_IsCombined != value) _IsCombined = value; }
		}

		[Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
		public decimal? NQty
		{
			get { return _NQty; }
			set { if (_NQty != value) _NQty = value; }
		}

		[Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
		public decimal? UnitRate
		{
			get { return _UnitRate; }
			set { if (_UnitRate != value) _UnitRate = value; }
		}

		/// <summary>
		/// The 225-character limit belongs to the column. Neither the setter nor the mapping trims
		/// the text, so a longer value is rejected by the server when written.
		/// </summary>
		[Column(Storage = "_Comment", DbType = "VarChar(225)")]
		public string Comment
		{
			get { return _Comment; }
			set { if (_Comment != value) _Comment = value; }
		}

		[Column(Storage = "_MUnitID", DbType = "Int")]
		public int? MUnitID
		{
			get { return _MUnitID; }
			set { if (_MUnitID != value) _MUnitID = value; }
		}

		[Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
		public decimal? MUnitRate
		{
			get { return _MUnitRate; }
			set { if (_MUnitRate != value) _MUnitRate = value; }
		}

		[Column(Storage = "_UnitID", DbType = "Int")]
		public int? UnitID
		{
			get { return _UnitID; }
			set { if (_UnitID != value) _UnitID = value; }
		}
	}

	/// <summary>
	/// Entity for dbo.FactDepotAllot. It carries the same nullability pairing between CLR members
	/// and columns as the class above.
	/// </summary>
	[Table(Name = "dbo.FactDepotAllot")]
	public class FactDepotAllot
	{
		/// <summary>
		/// This class maps BillNumberId as Int, while Fact_InOutstocktable uses Decimal(10,0).
		/// Comparing the two in a query or in code mixes int with decimal.
		/// </summary>
		private int _BillNumberId;
		private string _Comment;
		private string _PtypeId;
		private decimal? _Qty;
		private decimal? _Total;
		private string _Jobnumber;
		private int? _GoodsNo;
		private DateTime? _OutFactoryDate;
		/// <summary>
		/// IsUnit2 is an Int NOT NULL rather than a Bit, so any integer fits the column. A new
		/// instance writes 0 unless the value is set.
		/// </summary>
		private int _IsUnit2;
		private int _ID;
		private string _Serial;
		private int? _GoodsOrder;
		private string _GoodsNumber;
		private string _ProduceDate;
		private string _ValidDate;
		private int? _UnitID;
		private int? _NUnitID;
		private decimal? _NQty;
		private decimal? _UnitRate;
		private string _NUnitMsg;
		private int? _MUnitID;
		private decimal? _MQty;
		private decimal? _MUnitRate;
		private string _MUnitMsg;
		private int? _InCargoID;
		private int? _OutCargoID;
		private int? _ItemID;
		private int? _IsCombined;
		private string _KTypeId;
		private string _KTypeId2;

		public FactDepotAllot()
		{
		}

		[Column(Storage = "_BillNumberId", DbType = "Int NOT NULL")]
		public int BillNumberId
		{
			get { return _BillNumberId; }
			set { if (_BillNumberId != value) _BillNumberId = value; }
		}

		[Column(Storage = "_Comment", DbType = "VarChar(256)")]
		public string Comment
		{
			get { return _Comment; }
			set { if (_Comment != value) _Comment = value; }
		}

		[Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
		public string PtypeId
		{
			get { return _PtypeId; }
			set { if (_PtypeId != value) _PtypeId = value; }
		}

		[Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
		public decimal? Qty
		{
			get { return _Qty; }
			set { if (_Qty != value) _Qty = value; }
		}

		[Column(Storage = "_Total", DbType = "Decimal(24,10)")]
		public decimal? Total
		{
			get { return _Total; }
			set { if (_Total != value) _Total = value; }
		}

		[Column(Storage = "_Jobnumber", DbType = "VarChar(20)")]
		public string Jobnumber
		{
			get { return _Jobnumber; }
			set { if (_Jobnumber != value) _Jobnumber = value; }
		}

		[Column(Storage = "_GoodsNo", DbType = "Int")]
		public int? GoodsNo
		{
			get { return _GoodsNo; }
			set { if (_GoodsNo != value) _GoodsNo = value; }
		}

		[Column(Storage = "_OutFactoryDate", DbType = "DateTime")]
		public DateTime? OutFactoryDate
		{
			get { return _OutFactoryDate; }
			set { if (_OutFactoryDate != value) _OutFactoryDate = value; }
		}

		[Column(Storage = "_IsUnit2", DbType = "Int NOT NULL")]
		public int IsUnit2
		{
			get { return _IsUnit2; }
			set { if (_IsUnit2 != value) _IsUnit2 = value; }
		}

		/// <summary>
		/// The database assigns this identity. AutoSync.Always copies it back into _ID after each
		/// insert or update, so the value is 0 on an object that has not been saved.
		/// </summary>
		[Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
		public int ID
		{
			get { return _ID; }
			set { if (_ID != value) _ID = value; }
		}

		/// <summary>
		/// Serial alone is NVarChar(MAX), so it stores Unicode text of any length. The VarChar
		/// columns store non-Unicode text in the column's code page.
		/// </summary>
		[Column(Storage = "_Serial", DbType = "NVarChar(MAX)")]
		public string Serial
		{
			get { return _Serial; }
			set { if (_Serial != value) _Serial = value; }
		}

		[Column(Storage = "_GoodsOrder", DbType = "Int")]
		public int? GoodsOrder
		{
			get { return _GoodsOrder; }
			set { if (_GoodsOrder != value) _GoodsOrder = value; }
		}

		[Column(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
		public string GoodsNumber
		{
			get { return _GoodsNumber; }
			set { if (_GoodsNumber != value) _GoodsNumber = value; }
		}

		[Column(Storage = "_ProduceDate", DbType = "VarChar(50)")]
		public string ProduceDate
		{
			get { return _ProduceDate; }
			set { if (_ProduceDate != value) _ProduceDate = value; }
		}

		[Column(Storage = "_ValidDate", DbType = "VarChar(50)")]
		public string ValidDate
		{
			get { return _ValidDate; }
			set { if (_ValidDate != value) _ValidDate = value; }
		}

		[Column(Storage = "_UnitID", DbType = "Int")]
		public int? UnitID
		{
			get { return _UnitID; }
			set { if (_UnitID != value) _UnitID = value; }
		}

		[Column(Storage = "_NUnitID", DbType = "Int")]
		public int? NUnitID
		{
			get { return _NUnitID; }
			set { if (_NUnitID != value) _NUnitID = value; }
		}

		[Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
		public decimal? NQty
		{
			get { return _NQty; }
			set { if (_NQty != value) _NQty = value; }
		}

		[Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
		public decimal? UnitRate
		{
			get { return _UnitRate; }
			set { if (_UnitRate != value) _UnitRate = value; }
		}

		[Column(Storage = "_NUnitMsg", DbType = "VarChar(50)")]
		public string NUnitMsg
		{
			get { return _NUnitMsg; }
			set { if (_NUnitMsg != value) _NUnitMsg = value; }
		}

		[Column(Storage = "_MUnitID", DbType = "Int")]
		public int? MUnitID
		{
			get { return _MUnitID; }
			set { if (_MUnitID != value) _MUnitID = value; }
		}

		[Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
		public decimal? MQty
		{
			get { return _MQty; }
			set { if (_MQty != value) _MQty = value; }
		}

		[Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
		public decimal? MUnitRate
		{
			get { return _MUnitRate; }
			set { if (_MUnitRate != value) _MUnitRate = value; }
		}

		[Column(Storage = "_MUnitMsg", DbType = "VarChar(50)")]
		public string MUnitMsg
		{
			get { return _MUnitMsg; }
			set { if (_MUnitMsg != value) _MUnitMsg = value; }
		}

		/// <summary>
		/// InCargoID and OutCargoID are independent nullable columns. Nothing here ties one to the
		/// other or requires either to be present.
		/// </summary>
		[Column(Storage = "_InCargoID", DbType = "Int")]
		public int? InCargoID
		{
			get { return _InCargoID; }
			set { if (_InCargoID != value) _InCargoID = value; }
		}

		[Column(Storage = "_OutCargoID", DbType = "Int")]
		public int? OutCargoID
		{
			get { return _OutCargoID; }
			set { if (_OutCargoID != value) _OutCargoID = value; }
		}

		[Column(Storage = "_ItemID", DbType = "Int")]
		public int? ItemID
		{
			get { return _ItemID; }
			set { if (_ItemID != value) _ItemID = value; }
		}

		/// <summary>
		/// Here IsCombined is a nullable Int, whereas Fact_InOutstocktable maps a column of the
		/// same name as a Bit NOT NULL bool. Code moving the value between the two needs a
		/// conversion and a rule for null.
		/// </summary>
		[Column(Storage = "_IsCombined", DbType = "Int")]
		public int? IsCombined
		{
			get { return _IsCombined; }
			set { if (_IsCombined != value) _IsCombined = value; }
		}

		[Column(Storage = "_KTypeId", DbType = "VarChar(50)")]
		public string KTypeId
		{
			get { return _KTypeId; }
			set { if (_KTypeId != value) _KTypeId = value; }
		}

		/// <summary>
		/// KTypeId2 shares KTypeId's VarChar(50) type, and each may be null on its own.
		/// </summary>
		[Column(Storage = "_KTypeId2", DbType = "VarChar(50)")]
		public string KTypeId2
		{
			get { return _KTypeId2; }
			set { if (_KTypeId2 != value) _KTypeId2 = value; }
		}
	}
}
