/*
 * Defines four LINQ to SQL entity classes, each bound by the Table and Column attributes to one
 * SQL Server table. When a DataContext reads rows, it writes straight into the private fields
 * named by each Column's Storage and does not go through the setters. On SubmitChanges it reads
 * those same fields to build INSERT and UPDATE statements. Every class is keyed by an int identity
 * column, Num, which the database fills and LINQ to SQL copies back. No Association is declared,
 * so rows in different tables relate only by holding matching column values. No property
 * validates, converts or derives a value.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Maps each row of dbo.GoodsDravinix_BillCheck_PTypeSum through LINQ to SQL. Property setters
    /// only store the value: there is no change notification, so the DataContext finds edits by
    /// comparing against its original copy of the entity.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BillCheck_PTypeSum")]
    public  class GoodsDravinix_BillCheck_PTypeSum
    {
      /// <summary>
      /// LINQ to SQL reads and writes these fields directly, through the Storage name on each
      /// Column. A newly constructed entity therefore holds null in every string and decimal? field
      /// and 0 in _Num until values are assigned or loaded.
      /// </summary>
      private int _Num;
      private string _BillNumberID;
      private string _BillCheckID;
      private string _STypeID_;
      private string _PTypeID_;
      private string _CargoID;
      private string _GoodsNumber;
      private string _ColorID;
      private string _ProduceDate;
      private string _ValidDate;
      private string _CheckQty;
      private decimal? _CheckQtyNum;
      private string _Feld1;
      private string _Feld2;
      
      /// <summary>
      /// LINQ to SQL needs a public parameterless constructor to create instances while reading
      /// rows. Keeping it empty means a loaded entity holds exactly the values its row supplies.
      /// </summary>
      public GoodsDravinix_BillCheck_PTypeSum()
      {
      }
      
      /// <summary>
      /// IsDbGenerated keeps Num out of the INSERT, and AutoSync.Always copies the identity back
      /// into _Num after each insert and update. A new entity shows 0 before SubmitChanges and, for
      /// example, 57 afterwards if the table assigned 57. As the primary key, Num is what the
      /// DataContext uses to track the object and to target UPDATE and DELETE statements. LINQ to
      /// SQL does not support changing it on a tracked entity.
      /// </summary>
      [Column(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
      public int Num
      {
        get
        {
          return this._Num;
        }
        set
        {
          if ((this._Num != value))
          {
            this._Num = value;
          }
        }
      }
      
      /// <summary>
      /// The column is declared NOT NULL and CanBeNull=false, yet the setter accepts null. A null
      /// left here cannot be stored in that column when the row is inserted or updated.
      /// </summary>
      [Column(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
      public string BillNumberID
      {
        get
        {
          return this._BillNumberID;
        }
        set
        {
          // String inequality is ordinal and case-sensitive: assigning "abc" over "ABC" replaces
          // the value, while assigning an equal string leaves the field untouched. Null and the
          // empty string count as different values.
          if ((this._BillNumberID != value))
          {
            this._BillNumberID = value;
          }
        }
      }
      
      [Column(Storage="_BillCheckID", DbType="VarChar(100)")]
      public string BillCheckID
      {
        get
        {
          return this._BillCheckID;
        }
        set
        {
          if ((this._BillCheckID != value))
          {
            this._BillCheckID = value;
          }
        }
      }
      
      /// <summary>
      /// VarChar stores non-Unicode text, so characters outside the database code page may not
      /// survive a round trip. The NVarChar columns in this class keep them.
      /// </summary>
      [Column(Storage="_STypeID_", DbType="VarChar(100)")]
      public string STypeID_
      {
        get
        {
          return this._STypeID_;
        }
        set
        {
          if ((this._STypeID_ != value))
          {
            this._STypeID_ = value;
          }
        }
      }
      
      /// <summary>
      /// Declared VarChar(100) here but NVarChar(100) on GoodsDravinix_BillCheckIndex_List, so
      /// comparing the two columns mixes a non-Unicode and a Unicode type.
      /// </summary>
      [Column(Storage="_PTypeID_", DbType="VarChar(100)")]
      public string PTypeID_
      {
        get
        {
          return this._PTypeID_;
        }
        set
        {
          if ((this._PTypeID_ != value))
          {
            this._PTypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_CargoID", DbType="NVarChar(100)")]
      public string CargoID
      {
        get
        {
          return this._CargoID;
        }
        set
        {
          if ((this._CargoID != value))
          {
            this._CargoID = value;
          }
        }
      }
      
      [Column(Storage="_GoodsNumber", DbType="NVarChar(120)")]
      public string GoodsNumber
      {
        get
        {
          return this._GoodsNumber;
        }
        set
        {
          if ((this._GoodsNumber != value))
          {
            this._GoodsNumber = value;
          }
        }
      }
      
      /// <summary>
      /// Allows 120 characters here but only 100 on GoodsDravinix_BillCheckIndex_List. A
      /// 110-character value fits this table but not the line table.
      /// </summary>
      [Column(Storage="_ColorID", DbType="NVarChar(120)")]
      public string ColorID
      {
        get
        {
          return this._ColorID;
        }
        set
        {
          if ((this._ColorID != value))
          {
            this._ColorID = value;
          }
        }
      }
      
      /// <summary>
      /// Stored as text rather than a date type, so ordering and range filters on this column
      /// compare character by character. For example, "9" sorts after "10" because '9' is greater
      /// than '1'. Neither the setter nor the mapping parses or checks a format.
      /// </summary>
      [Column(Storage="_ProduceDate", DbType="NVarChar(120)")]
      public string ProduceDate
      {
        get
        {
          return this._ProduceDate;
        }
        set
        {
          if ((this._ProduceDate != value))
          {
            this._ProduceDate = value;
          }
        }
      }
      
      [Column(Storage="_ValidDate", DbType="NVarChar(120)")]
      public string ValidDate
      {
        get
        {
          return this._ValidDate;
        }
        set
        {
          if ((this._ValidDate != value))
          {
            this._ValidDate = value;
          }
        }
      }
      
      /// <summary>
      /// Holds up to 800 characters of text next to the numeric CheckQtyNum. Each setter writes
      /// only its own field, so nothing in this class keeps the two in step.
      /// </summary>
      [Column(Storage="_CheckQty", DbType="VarChar(800)")]
      public string CheckQty
      {
        get
        {
          return this._CheckQty;
        }
        set
        {
          if ((this._CheckQty != value))
          {
            this._CheckQty = value;
          }
        }
      }
      
      /// <summary>
      /// Decimal(28,2) keeps two places after the point, so 3.14159 comes back from the database as
      /// 3.14. This column has no AutoSync, so the entity keeps the unrounded value in memory until
      /// the row is read again.
      /// </summary>
      [Column(Storage="_CheckQtyNum", DbType="Decimal(28,2)")]
      public decimal? CheckQtyNum
      {
        get
        {
          return this._CheckQtyNum;
        }
        set
        {
          // Comparison on decimal? is lifted: two nulls are equal, and null differs from every
          // number. Decimal equality ignores scale, so 1.0 equals 1.00, and assigning 1.00 over a
          // stored 1.0 keeps 1.0 with its original scale.
          if ((this._CheckQtyNum != value))
          {
            this._CheckQtyNum = value;
          }
        }
      }
      
      /// <summary>
      /// Feld1 and Feld2 are VarChar(300) here, while the other classes declare their Feld columns
      /// as NVarChar(200). A 250-character value therefore fits this table only.
      /// </summary>
      [Column(Storage="_Feld1", DbType="VarChar(300)")]
      public string Feld1
      {
        get
        {
          return this._Feld1;
        }
        set
        {
          if ((this._Feld1 != value))
          {
            this._Feld1 = value;
          }
        }
      }
      
      [Column(Storage="_Feld2", DbType="VarChar(300)")]
      public string Feld2
      {
        get
        {
          return this._Feld2;
        }
        set
        {
          if ((this._Feld2 != value))
          {
            this._Feld2 = value;
          }
        }
      }
    }

    /// <summary>
    /// Maps dbo.GoodsDravinix_BillCheckAlready. Each row records the approvers of one bill,
    /// identified by BillType and BillID. Neither of those columns is declared NOT NULL or unique
    /// here.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BillCheckAlready")]
    public  class GoodsDravinix_BillCheckAlready
    {
      /// <summary>
      /// As in the other classes, LINQ to SQL fills each field through Storage. Only _Num is marked
      /// as generated and copied back after a submit.
      /// </summary>
      private int _Num;
      private string _BillType;
      private string _BillID;
      private string _CheckUserList;
      private string _CheckNameList;
      private string _CheckSay;
      private string _Comment;
      
      /// <summary>
      /// Parameterless so LINQ to SQL can create instances while reading rows. An instance built in
      /// code starts with every column null except Num, which is 0.
      /// </summary>
      public GoodsDravinix_BillCheckAlready()
      {
      }
      
      /// <summary>
      /// Same identity-key pattern as GoodsDravinix_BillCheck_PTypeSum.Num: left out of the INSERT
      /// and refreshed by AutoSync.Always after each insert and update.
      /// </summary>
      [Column(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
      public int Num
      {
        get
        {
          return this._Num;
        }
        set
        {
          if ((this._Num != value))
          {
            this._Num = value;
          }
        }
      }
      
      /// <summary>
      /// NVarChar(100), the same type and width as BillType on GoodsDravinix_BillCheckIndex, so
      /// comparing the two columns compares like types.
      /// </summary>
      [Column(Storage="_BillType", DbType="NVarChar(100)")]
      public string BillType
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
      
      /// <summary>
      /// The setter accepts any string, including the empty string. The empty string is a different
      /// value from null, both for this comparison and in SQL, where a null never equals anything.
      /// </summary>
      [Column(Storage="_BillID", DbType="NVarChar(100)")]
      public string BillID
      {
        get
        {
          return this._BillID;
        }
        set
        {
          if ((this._BillID != value))
          {
            this._BillID = value;
          }
        }
      }
      
      /// <summary>
      /// Stores up to 2000 Unicode characters as a single string. This class neither builds nor
      /// parses any structure inside the text.
      /// </summary>
      [Column(Storage="_CheckUserList", DbType="NVarChar(2000)")]
      public string CheckUserList
      {
        get
        {
          return this._CheckUserList;
        }
        set
        {
          if ((this._CheckUserList != value))
          {
            this._CheckUserList = value;
          }
        }
      }
      
      [Column(Storage="_CheckNameList", DbType="NVarChar(2000)")]
      public string CheckNameList
      {
        get
        {
          return this._CheckNameList;
        }
        set
        {
          if ((this._CheckNameList != value))
          {
            this._CheckNameList = value;
          }
        }
      }
      
      /// <summary>
      /// CheckSay and Comment are both NVarChar(400), twice the width of Comment on
      /// GoodsDravinix_BillCheckIndex. Text over 400 characters cannot be stored here.
      /// </summary>
      [Column(Storage="_CheckSay", DbType="NVarChar(400)")]
      public string CheckSay
      {
        get
        {
          return this._CheckSay;
        }
        set
        {
          if ((this._CheckSay != value))
          {
            this._CheckSay = value;
          }
        }
      }
      
      [Column(Storage="_Comment", DbType="NVarChar(400)")]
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

    /// <summary>
    /// Maps dbo.GoodsDravinix_BillCheckIndex, the bill check header. BillNumberID links it to the
    /// rows of GoodsDravinix_BillCheckIndex_List and GoodsDravinix_BillCheck_PTypeSum.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BillCheckIndex")]
    public  class GoodsDravinix_BillCheckIndex
    {
      
      /// <summary>
      /// LINQ to SQL binds each property to its field by the Storage name, not by position, so the
      /// order of these fields does not affect the mapping.
      /// </summary>
      private int _Num;
      
      private string _BillNumberID;
      
      private string _STypeID_;
      
      private string _BillType;
      
      private string _BillName;
      
      private string _BillDate;
      
      private string _BillCode;
      
      private string _BTypeID_;
      
      private string _BTypeName;
      
      private string _KTypeID_;
      
      private string _KTypeName;
      
      private string _KTypeID2_;
      
      private string _KTypeName2;

      private string _ETypeID_;
      
      private string _ETypeName;
      
      private string _CheckID;
      
      private string _CheckName;
      
      private string _Comment;
      
      private decimal? _Deleted;
      
      private decimal? _State;
      
      private decimal? _Sum_Qty;
      
      private decimal? _Sum_Total;
      
      private string _Feld1;
      
      private string _Feld2;
      
      private string _Feld3;
      
      private string _Feld4;
      
      private string _Feld5;

      /// <summary>
      /// Required by LINQ to SQL for materialization. A header created in code has null Deleted and
      /// State, not 0.
      /// </summary>
      public GoodsDravinix_BillCheckIndex()
      {
      }
      
      /// <summary>
      /// Same identity-key pattern as the other classes: generated by the table, never sent on
      /// insert, and read back after each submit.
      /// </summary>
      [Column(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
      public int Num
      {
        get
        {
          return this._Num;
        }
        set
        {
          if ((this._Num != value))
          {
            this._Num = value;
          }
        }
      }
      
      /// <summary>
      /// Declared NVarChar here, but VarChar in GoodsDravinix_BillCheck_PTypeSum. Joins on this
      /// column across the two tables can compare across types and may convert implicitly.
      /// </summary>
      [Column(Storage="_BillNumberID", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
      public string BillNumberID
      {
        get
        {
          return this._BillNumberID;
        }
        set
        {
          // Ordinal comparison treats "A1" and "a1" as different keys in this setter. Whether the
          // database treats them as equal depends on the column's collation.
          if ((this._BillNumberID != value))
          {
            this._BillNumberID = value;
          }
        }
      }
      
      [Column(Storage="_STypeID_", DbType="VarChar(100)")]
      public string STypeID_
      {
        get
        {
          return this._STypeID_;
        }
        set
        {
          if ((this._STypeID_ != value))
          {
            this._STypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_BillType", DbType="NVarChar(100)")]
      public string BillType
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
      
      [Column(Storage="_BillName", DbType="NVarChar(100)")]
      public string BillName
      {
        get
        {
          return this._BillName;
        }
        set
        {
          if ((this._BillName != value))
          {
            this._BillName = value;
          }
        }
      }
      
      /// <summary>
      /// Plain NVarChar text like the date-like columns on the other tables, so sorting or
      /// filtering by it orders strings, not calendar values.
      /// </summary>
      [Column(Storage="_BillDate", DbType="NVarChar(100)")]
      public string BillDate
      {
        get
        {
          return this._BillDate;
        }
        set
        {
          if ((this._BillDate != value))
          {
            this._BillDate = value;
          }
        }
      }
      
      [Column(Storage="_BillCode", DbType="NVarChar(100)")]
      public string BillCode
      {
        get
        {
          return this._BillCode;
        }
        set
        {
          if ((this._BillCode != value))
          {
            this._BillCode = value;
          }
        }
      }
      
      [Column(Storage="_BTypeID_", DbType="NVarChar(100)")]
      public string BTypeID_
      {
        get
        {
          return this._BTypeID_;
        }
        set
        {
          if ((this._BTypeID_ != value))
          {
            this._BTypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_BTypeName", DbType="NVarChar(200)")]
      public string BTypeName
      {
        get
        {
          return this._BTypeName;
        }
        set
        {
          if ((this._BTypeName != value))
          {
            this._BTypeName = value;
          }
        }
      }
      
      [Column(Storage="_KTypeID_", DbType="NVarChar(100)")]
      public string KTypeID_
      {
        get
        {
          return this._KTypeID_;
        }
        set
        {
          if ((this._KTypeID_ != value))
          {
            this._KTypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_KTypeName", DbType="NVarChar(100)")]
      public string KTypeName
      {
        get
        {
          return this._KTypeName;
        }
        set
        {
          if ((this._KTypeName != value))
          {
            this._KTypeName = value;
          }
        }
      }
      
      /// <summary>
      /// KTypeID2_ and KTypeName2 are separate nullable columns alongside KTypeID_ and KTypeName.
      /// Setting any one of the four never changes another.
      /// </summary>
      [Column(Storage="_KTypeID2_", DbType="NVarChar(100)")]
      public string KTypeID2_
      {
        get
        {
          return this._KTypeID2_;
        }
        set
        {
          if ((this._KTypeID2_ != value))
          {
            this._KTypeID2_ = value;
          }
        }
      }
      
      [Column(Storage="_KTypeName2", DbType="NVarChar(100)")]
      public string KTypeName2
      {
          get
          {
              return this._KTypeName2;
          }
          set
          {
              if ((this._KTypeName2 != value))
              {
                  this._KTypeName2 = value;
              }
          }
      }

      [Column(Storage="_ETypeID_", DbType="NVarChar(100)")]
      public string ETypeID_
      {
        get
        {
          return this._ETypeID_;
        }
        set
        {
          if ((this._ETypeID_ != value))
          {
            this._ETypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_ETypeName", DbType="NVarChar(100)")]
      public string ETypeName
      {
        get
        {
          return this._ETypeName;
        }
        set
        {
          if ((this._ETypeName != value))
          {
            this._ETypeName = value;
          }
        }
      }
      
      [Column(Storage="_CheckID", DbType="NVarChar(100)")]
      public string CheckID
      {
        get
        {
          return this._CheckID;
        }
        set
        {
          if ((this._CheckID != value))
          {
            this._CheckID = value;
          }
        }
      }
      
      [Column(Storage="_CheckName", DbType="NVarChar(100)")]
      public string CheckName
      {
        get
        {
          return this._CheckName;
        }
        set
        {
          if ((this._CheckName != value))
          {
            this._CheckName = value;
          }
        }
      }
      
      [Column(Storage="_Comment", DbType="NVarChar(200)")]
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
      /// Decimal(5,0) holds whole numbers from -99999 to 99999. The property is decimal? rather
      /// than bool, so any number in that range, or null, can be stored. Code that reads it must
      /// compare values instead of testing a flag.
      /// </summary>
      [Column(Storage="_Deleted", DbType="Decimal(5,0)")]
      public decimal? Deleted
      {
        get
        {
          return this._Deleted;
        }
        set
        {
          if ((this._Deleted != value))
          {
            this._Deleted = value;
          }
        }
      }
      
      /// <summary>
      /// Same Decimal(5,0) range as Deleted, and nothing in this class limits which numbers are
      /// used. Null and 0 are different values to the setter, and in SQL a null never equals 0.
      /// </summary>
      [Column(Storage="_State", DbType="Decimal(5,0)")]
      public decimal? State
      {
        get
        {
          return this._State;
        }
        set
        {
          if ((this._State != value))
          {
            this._State = value;
          }
        }
      }
      
      /// <summary>
      /// Stored exactly as assigned, with two decimal places in the database. No member of this
      /// class computes it from line rows, so it matches them only if whoever writes it makes it
      /// so.
      /// </summary>
      [Column(Storage="_Sum_Qty", DbType="Decimal(28,2)")]
      public decimal? Sum_Qty
      {
        get
        {
          return this._Sum_Qty;
        }
        set
        {
          if ((this._Sum_Qty != value))
          {
            this._Sum_Qty = value;
          }
        }
      }
      
      /// <summary>
      /// Keeps six decimal places against two on Sum_Qty: 12.345678 fits here exactly but would
      /// come back as 12.35 from a Decimal(28,2) column.
      /// </summary>
      [Column(Storage="_Sum_Total", DbType="Decimal(28,6)")]
      public decimal? Sum_Total
      {
        get
        {
          return this._Sum_Total;
        }
        set
        {
          if ((this._Sum_Total != value))
          {
            this._Sum_Total = value;
          }
        }
      }
      
      /// <summary>
      /// Each of the five Feld columns is NVarChar(200). This class gives them no meaning and
      /// stores whatever text it is given.
      /// </summary>
      [Column(Storage="_Feld1", DbType="NVarChar(200)")]
      public string Feld1
      {
        get
        {
          return this._Feld1;
        }
        set
        {
          if ((this._Feld1 != value))
          {
            this._Feld1 = value;
          }
        }
      }
      
      [Column(Storage="_Feld2", DbType="NVarChar(200)")]
      public string Feld2
      {
        get
        {
          return this._Feld2;
        }
        set
        {
          if ((this._Feld2 != value))
          {
            this._Feld2 = value;
          }
        }
      }
      
      [Column(Storage="_Feld3", DbType="NVarChar(200)")]
      public string Feld3
      {
        get
        {
          return this._Feld3;
        }
        set
        {
          if ((this._Feld3 != value))
          {
            this._Feld3 = value;
          }
        }
      }
      
      [Column(Storage="_Feld4", DbType="NVarChar(200)")]
      public string Feld4
      {
        get
        {
          return this._Feld4;
        }
        set
        {
          if ((this._Feld4 != value))
          {
            this._Feld4 = value;
          }
        }
      }
      
      [Column(Storage="_Feld5", DbType="NVarChar(200)")]
      public string Feld5
      {
        get
        {
          return this._Feld5;
        }
        set
        {
          if ((this._Feld5 != value))
          {
            this._Feld5 = value;
          }
        }
      }
    }
    
    /// <summary>
    /// Maps dbo.GoodsDravinix_BillCheckIndex_List, one line of a bill check. Unlike the header,
    /// BillNumberID may be null here, so a line can exist in the table without pointing to any
    /// header.
    /// </summary>
    [Table(Name="dbo.GoodsDravinix_BillCheckIndex_List")]
    public  class GoodsDravinix_BillCheckIndex_List
    {
      /// <summary>
      /// The line table has its own STypeID_, BillType, KTypeID_ and KTypeID2_ columns, stored per
      /// line. Changing the same-named values on a header entity does not change them here.
      /// </summary>
      private int _Num;
      
      private string _BillNumberID;
      
      private string _STypeID_;
      
      private string _BillType;
      
      private string _BarCode;
      
      private string _PTypeID_;
      
      private string _PUserCode;
      
      private string _PFullName;
      
      private string _KTypeID_;
      
      private string _KFullName;
      
      private string _KTypeID2_;
      
      private string _KFullName2;
      
      private string _UnitNum;
      
      private string _UnitName;
      
      private decimal? _UnitRate;
      
      private decimal? _UnitQty;
      
      private decimal? _PassQty;
      
      private decimal? _UnitPrice;
      
      private decimal? _Total;
      
      private string _BigUnitName;
      
      private decimal? _BigUnitRate;
      
      private decimal? _BigUnitQty;
      
      private string _InOutFactoryDate;
      
      private string _GoodsNumber;
      
      private string _ProduceDate;
      
      private string _ValidDate;
      
      private string _Serial;
      
      private string _ColorID;
      
      private string _ColorName;
      
      private string _SizeID;
      
      private string _SizeName;
      
      private decimal? _State;
      
      private string _Comment;
      
      private string _Feld1;
      
      private string _Feld2;
      
      private string _Feld3;
      
      private string _Feld4;
      
      private string _Feld5;
      
      /// <summary>
      /// Parameterless for LINQ to SQL materialization. Every numeric column other than Num is
      /// decimal? and starts as null, not 0.
      /// </summary>
      public GoodsDravinix_BillCheckIndex_List()
      {
      }
      
      [Column(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
      public int Num
      {
        get
        {
          return this._Num;
        }
        set
        {
          if ((this._Num != value))
          {
            this._Num = value;
          }
        }
      }
      
      /// <summary>
      /// Same NVarChar(100) type as the header's BillNumberID, so comparisons between these two
      /// tables involve no type mix.
      /// </summary>
      [Column(Storage="_BillNumberID", DbType="NVarChar(100)")]
      public string BillNumberID
      {
        get
        {
          return this._BillNumberID;
        }
        set
        {
          if ((this._BillNumberID != value))
          {
            this._BillNumberID = value;
          }
        }
      }
      
      [Column(Storage="_STypeID_", DbType="VarChar(100)")]
      public string STypeID_
      {
        get
        {
          return this._STypeID_;
        }
        set
        {
          if ((this._STypeID_ != value))
          {
            this._STypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_BillType", DbType="NVarChar(100)")]
      public string BillType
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
      
      [Column(Storage="_BarCode", DbType="NVarChar(100)")]
      public string BarCode
      {
        get
        {
          return this._BarCode;
        }
        set
        {
          if ((this._BarCode != value))
          {
            this._BarCode = value;
          }
        }
      }
      
      [Column(Storage="_PTypeID_", DbType="NVarChar(100)")]
      public string PTypeID_
      {
        get
        {
          return this._PTypeID_;
        }
        set
        {
          if ((this._PTypeID_ != value))
          {
            this._PTypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_PUserCode", DbType="NVarChar(100)")]
      public string PUserCode
      {
        get
        {
          return this._PUserCode;
        }
        set
        {
          if ((this._PUserCode != value))
          {
            this._PUserCode = value;
          }
        }
      }
      
      [Column(Storage="_PFullName", DbType="NVarChar(100)")]
      public string PFullName
      {
        get
        {
          return this._PFullName;
        }
        set
        {
          if ((this._PFullName != value))
          {
            this._PFullName = value;
          }
        }
      }
      
      [Column(Storage="_KTypeID_", DbType="NVarChar(100)")]
      public string KTypeID_
      {
        get
        {
          return this._KTypeID_;
        }
        set
        {
          if ((this._KTypeID_ != value))
          {
            this._KTypeID_ = value;
          }
        }
      }
      
      [Column(Storage="_KFullName", DbType="NVarChar(100)")]
      public string KFullName
      {
        get
        {
          return this._KFullName;
        }
        set
        {
          if ((this._KFullName != value))
          {
            this._KFullName = value;
          }
        }
      }
      
      [Column(Storage="_KTypeID2_", DbType="NVarChar(100)")]
      public string KTypeID2_
      {
        get
        {
          return this._KTypeID2_;
        }
        set
        {
          if ((this._KTypeID2_ != value))
          {
            this._KTypeID2_ = value;
          }
        }
      }
      
      [Column(Storage="_KFullName2", DbType="NVarChar(100)")]
      public string KFullName2
      {
        get
        {
          return this._KFullName2;
        }
        set
        {
          if ((this._KFullName2 != value))
          {
            this._KFullName2 = value;
          }
        }
      }
      
      [Column(Storage="_UnitNum", DbType="NVarChar(100)")]
      public string UnitNum
      {
        get
        {
          return this._UnitNum;
        }
        set
        {
          if ((this._UnitNum != value))
          {
            this._UnitNum = value;
          }
        }
      }
      
      [Column(Storage="_UnitName", DbType="NVarChar(100)")]
      public string UnitName
      {
        get
        {
          return this._UnitName;
        }
        set
        {
          if ((this._UnitName != value))
          {
            this._UnitName = value;
          }
        }
      }
      
      /// <summary>
      /// Decimal(20,0) has no places after the point, so a rate such as 2.5 cannot be stored
      /// exactly. Only whole-number rates round-trip unchanged.
      /// </summary>
      [Column(Storage="_UnitRate", DbType="Decimal(20,0)")]
      public decimal? UnitRate
      {
        get
        {
          return this._UnitRate;
        }
        set
        {
          if ((this._UnitRate != value))
          {
            this._UnitRate = value;
          }
        }
      }
      
      /// <summary>
      /// Two decimal places, the same as PassQty below. The two are independent columns, and
      /// nothing in this class relates one to the other.
      /// </summary>
      [Column(Storage="_UnitQty", DbType="Decimal(28,2)")]
      public decimal? UnitQty
      {
        get
        {
          return this._UnitQty;
        }
        set
        {
          if ((this._UnitQty != value))
          {
            this._UnitQty = value;
          }
        }
      }
      
      [Column(Storage="_PassQty", DbType="Decimal(28,2)")]
      public decimal? PassQty
      {
        get
        {
          return this._PassQty;
        }
        set
        {
          if ((this._PassQty != value))
          {
            this._PassQty = value;
          }
        }
      }
      
      /// <summary>
      /// Six decimal places, four more than UnitQty. A price of 0.123456 survives storage, whereas
      /// a quantity of 0.123456 would come back as 0.12.
      /// </summary>
      [Column(Storage="_UnitPrice", DbType="Decimal(28,6)")]
      public decimal? UnitPrice
      {
        get
        {
          return this._UnitPrice;
        }
        set
        {
          if ((this._UnitPrice != value))
          {
            this._UnitPrice = value;
          }
        }
      }
      
      /// <summary>
      /// Stored as assigned. No property in this class derives Total from the others, so changing
      /// UnitQty or UnitPrice leaves Total as it was.
      /// </summary>
      [Column(Storage="_Total", DbType="Decimal(28,6)")]
      public decimal? Total
      {
        get
        {
          return this._Total;
        }
        set
        {
          if ((this._Total != value))
          {
            this._Total = value;
          }
        }
      }
      
      [Column(Storage="_BigUnitName", DbType="NVarChar(100)")]
      public string BigUnitName
      {
        get
        {
          return this._BigUnitName;
        }
        set
        {
          if ((this._BigUnitName != value))
          {
            this._BigUnitName = value;
          }
        }
      }
      
      /// <summary>
      /// BigUnitName, BigUnitRate and BigUnitQty are columns separate from UnitName, UnitRate and
      /// UnitQty. The class performs no conversion between the two sets, so each must be assigned
      /// on its own.
      /// </summary>
      [Column(Storage="_BigUnitRate", DbType="Decimal(20,0)")]
      public decimal? BigUnitRate
      {
        get
        {
          return this._BigUnitRate;
        }
        set
        {
          if ((this._BigUnitRate != value))
          {
            this._BigUnitRate = value;
          }
        }
      }
      
      [Column(Storage="_BigUnitQty", DbType="Decimal(28,2)")]
      public decimal? BigUnitQty
      {
        get
        {
          return this._BigUnitQty;
        }
        set
        {
          if ((this._BigUnitQty != value))
          {
            this._BigUnitQty = value;
          }
        }
      }
      
      /// <summary>
      /// NVarChar(120) text like ProduceDate and ValidDate. Ordering by it compares characters, not
      /// dates.
      /// </summary>
      [Column(Storage="_InOutFactoryDate", DbType="NVarChar(120)")]
      public string InOutFactoryDate
      {
        get
        {
          return this._InOutFactoryDate;
        }
        set
        {
          if ((this._InOutFactoryDate != value))
          {
            this._InOutFactoryDate = value;
          }
        }
      }
      
      [Column(Storage="_GoodsNumber", DbType="NVarChar(120)")]
      public string GoodsNumber
      {
        get
        {
          return this._GoodsNumber;
        }
        set
        {
          if ((this._GoodsNumber != value))
          {
            this._GoodsNumber = value;
          }
        }
      }
      
      [Column(Storage="_ProduceDate", DbType="NVarChar(120)")]
      public string ProduceDate
      {
        get
        {
          return this._ProduceDate;
        }
        set
        {
          if ((this._ProduceDate != value))
          {
            this._ProduceDate = value;
          }
        }
      }
      
      [Column(Storage="_ValidDate", DbType="NVarChar(120)")]
      public string ValidDate
      {
        get
        {
          return this._ValidDate;
        }
        set
        {
          if ((this._ValidDate != value))
          {
            this._ValidDate = value;
          }
        }
      }
      
      /// <summary>
      /// VarChar(8000) is the largest VarChar size short of MAX, so longer text cannot be stored.
      /// As a non-Unicode column it may also lose characters outside the database code page.
      /// </summary>
      [Column(Storage="_Serial", DbType="VarChar(8000)")]
      public string Serial
      {
        get
        {
          return this._Serial;
        }
        set
        {
          if ((this._Serial != value))
          {
            this._Serial = value;
          }
        }
      }
      
      [Column(Storage="_ColorID", DbType="NVarChar(100)")]
      public string ColorID
      {
        get
        {
          return this._ColorID;
        }
        set
        {
          if ((this._ColorID != value))
          {
            this._ColorID = value;
          }
        }
      }
      
      [Column(Storage="_ColorName", DbType="NVarChar(100)")]
      public string ColorName
      {
        get
        {
          return this._ColorName;
        }
        set
        {
          if ((this._ColorName != value))
          {
            this._ColorName = value;
          }
        }
      }
      
      /// <summary>
      /// SizeID and SizeName are independent nullable columns. Assigning one does not look up or
      /// fill the other.
      /// </summary>
      [Column(Storage="_SizeID", DbType="NVarChar(100)")]
      public string SizeID
      {
        get
        {
          return this._SizeID;
        }
        set
        {
          if ((this._SizeID != value))
          {
            this._SizeID = value;
          }
        }
      }
      
      [Column(Storage="_SizeName", DbType="NVarChar(100)")]
      public string SizeName
      {
        get
        {
          return this._SizeName;
        }
        set
        {
          if ((this._SizeName != value))
          {
            this._SizeName = value;
          }
        }
      }
      
      /// <summary>
      /// Same Decimal(5,0) range as State on the header, but stored per line. The two are separate
      /// columns, and nothing here copies one to the other.
      /// </summary>
      [Column(Storage="_State", DbType="Decimal(5,0)")]
      public decimal? State
      {
        get
        {
          return this._State;
        }
        set
        {
          if ((this._State != value))
          {
            this._State = value;
          }
        }
      }
      
      /// <summary>
      /// At 500 Unicode characters, this is the widest Comment column in these classes, against 400
      /// on the approver table and 200 on the header.
      /// </summary>
      [Column(Storage="_Comment", DbType="NVarChar(500)")]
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
      
      [Column(Storage="_Feld1", DbType="NVarChar(200)")]
      public string Feld1
      {
        get
        {
          return this._Feld1;
        }
        set
        {
          if ((this._Feld1 != value))
          {
            this._Feld1 = value;
          }
        }
      }
      
      [Column(Storage="_Feld2", DbType="NVarChar(200)")]
      public string Feld2
      {
        get
        {
          return this._Feld2;
        }
        set
        {
          if ((this._Feld2 != value))
          {
            this._Feld2 = value;
          }
        }
      }
      
      [Column(Storage="_Feld3", DbType="NVarChar(200)")]
      public string Feld3
      {
        get
        {
          return this._Feld3;
        }
        set
        {
          if ((this._Feld3 != value))
          {
            this._Feld3 = value;
          }
        }
      }
      
      [Column(Storage="_Feld4", DbType="NVarChar(200)")]
      public string Feld4
      {
        get
        {
          return this._Feld4;
        }
        set
        {
          if ((this._Feld4 != value))
          {
            this._Feld4 = value;
          }
        }
      }
      
      /// <summary>
      /// Adding a column here takes a new field plus a property whose Column Storage names that
      /// field exactly. LINQ to SQL reports a mismatched Storage name when it builds the mapping.
      /// </summary>
      [Column(Storage="_Feld5", DbType="NVarChar(200)")]
      public string Feld5
      {
        get
        {
          return this._Feld5;
        }
        set
        {
          if ((this._Feld5 != value))
          {
            this._Feld5 = value;
          }
        }
      }
    }
}
