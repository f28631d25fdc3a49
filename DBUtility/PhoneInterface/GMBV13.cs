/*
 * Builds reporting queries against SQL Server tables and returns the results. Each public method
 * first loads the permission flags through getUserPower. It then assembles one SELECT in a
 * StringBuilder, choosing table and join fragments from those flags and an ORDER BY from SortID,
 * and returns the DataTable filled by SQLDBManger.getDbHelper(DbName).sql_table. The B-type, sales
 * and stock reports roll rows up by grouping on a type-ID prefix whose length is the parent ID's
 * length plus j. They then list the parent's direct children, plus the parent itself when its
 * sonnum is '0'. String arguments are spliced in as quoted literals after EscapeSql doubles their
 * single quotes.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides report methods of CMBV13, and each override calls getUserPower before building its
    /// query text.
    /// </summary>
    class GMBV13 : CMBV13
    {
                 /// <summary>
           /// A类费用
           /// </summary>
           /// <param name="DbName">数据库ID</param>
           /// <param name="SortID">排序ID</param>
           /// <param name="STypeID_">账套代码</param>
           /// <param name="ATypeID_">费用类型ID</param>
           /// <param name="ANum">费用权限</param>
           /// <param name="UserID">职员代码</param>
           /// <returns>A类费用</returns>
             public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
            {
               

                   // ANum is a parameter passed by ref, so the value getUserPower leaves in it,
                   // rather than necessarily the caller's argument, decides the rights filter
                   // below; the other flags are not declared in this method.
                   getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum,  ref SNum, ref ENum);
                   DataTable dataResult = new DataTable();
                   StringBuilder strSql = new StringBuilder();
                   string strTemp = "";
                   // SortID "3" sorts by Total descending and "4" by Total ascending; a null or
                   // any other value adds no ORDER BY, so row order is whatever SQL Server
                   // returns.
                   if (SortID != null)
                   {
                       if (SortID.ToString().Trim() == "3")
                       {
                           strTemp = " order by cast(Total as DECIMAL(10,2)) desc  ";
                       }
                       else if (SortID.ToString().Trim() == "4")
                       {
                           strTemp = " order by cast(Total as DECIMAL(10,2)) asc  ";
                       }
                   }

                   string straType = "";
                   string strNum = "";
                   if (UserID == "00001")
                   {
                       straType = " ATypecw A  ";
                       strNum = "";
                   }
                   #region A类代码权限过滤
                   // With ANum "1" no rights table is joined. Otherwise the rights table, grouped
                   // to remove duplicate rows, is left-joined on type ID and strNum requires
                   // wa.Etypeid to equal the user; rows without a matching right carry NULL there,
                   // fail the equality and drop out, so the left join behaves like an inner join.
                   if (ANum == "1")
                   {
                       straType = " ATypecw A  ";
                       strNum = "";
                   }
                   else
                   {
                       straType = " ATypecw A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on a.typeid=wa.RightID ";
                       strNum = " and wa.Etypeid='" + EscapeSql(UserID) + "'  ";
                   }
                   #endregion

                   
                       // Subquery b takes, per atypeid in T_CW_Dly, the absolute value of the
                       // summed lendtotal minus debittotal; for example lend 500 and debit 800
                       // give ABS(-300) = 300. The HAVING keeps only IDs under the two fixed
                       // prefixes.
                       strSql.Append("Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,b.total as Total  ");
                       strSql.Append("From " + straType + " ,(SELECT atypeid,ABS(SUM(lendtotal-debittotal)) AS total FROM dbo.T_CW_Dly  a GROUP BY atypeid HAVING ");
                       strSql.Append("a.atypeid  like '0000100001%' OR a.atypeid like '0000100002%' )  b where A.Deleted='0' and (A.TypeID like '0000100001%' Or A.TypeID like '0000100002%') ");
                       // Keeps non-deleted types whose parent is the second fixed code, plus the
                       // first fixed code itself when it has no children; the comma join to b on
                       // type ID drops any type that has no postings.
                       strSql.Append("and (A.ParID ='0000100002' Or (A.TypeID='0000100001' and A.sonnum='0')) AND a.typeId=b.atypeid " + strNum + "  " + strTemp);
                       return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dataResult);
        }

                   /// <summary>
                   /// B类应收账款、其他应收款、预收账款、其他应付
                   /// </summary>
                   /// <param name="DbName">数据库ID</param>
                   /// <param name="STypeID_">账期ID</param>
                   /// <param name="BTypeID_">B类代码父级ID</param>
                   /// <param name="j">父级ID的长度</param>
                   /// <param name="CountNub">级数</param>
           /// <param name="UserId">用户ID</param>
                   /// <returns>B类应收账款、其他应收款、预收账款、其他应付</returns>
                   public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
             {
                
                   // BNum is passed by ref, so the flag getUserPower produces can replace the
                   // caller's BNum before the rights check below.
                   getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
                   DataTable dataResult = new DataTable();
                   StringBuilder strSql = new StringBuilder();
                   string BtypeTable = "";
                   string BtypeTableAnd = "";
                   if (UserId == "00000")
                   {
                       BtypeTable = " BType B ";
                       BtypeTableAnd = " where ";
                   }
                   #region 父级b类代码权限过滤
                   // With BNum "1" both the listed codes and the subquery totals come from BType
                   // unfiltered. Otherwise the outer FROM starts at Belrator_BRight and left-joins
                   // BType with the user check in the ON clause, so rights rows of other users
                   // give NULL B columns that B.Deleted='0' removes; BtypeTableAnd turns the
                   // subquery into a comma join that sums only codes the user holds a right on.
                   if (BNum == "1")
                   {
                       BtypeTable = " BType B ";
                       BtypeTableAnd = " where ";
                   }
                   else
                   {
                       BtypeTable = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + EscapeSql(UserId) + "' ";
                       BtypeTableAnd = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + EscapeSql(UserId) + "' and  ";
                   }
                   #endregion

                       // DISTINCT collapses repeated rows that several matching rights rows for
                       // one code would otherwise produce.
                       strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
                       // Both CASE branches cast to decimal(18,2), so each of the four totals
                       // comes out rounded to two places whatever the int comparison gives.
                       strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
                       strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
                       strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
                       strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");

                       strSql.Append("  From " + BtypeTable + " Left Join (  ");
                       // Subquery BB groups BType rows by their first Len(BTypeID_)+j characters.
                       // With BTypeID_ "00001" and j 5, IDs "0000100003" and "000010000300002"
                       // both fall into "0000100003", whose four sums are then joined to the child
                       // row with that TypeID.
                       strSql.Append("  Select SubString(typeId,1,Len('" + EscapeSql(BTypeID_) + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + BtypeTableAnd + " Deleted='0' and typeId Like '%'  ");
                       strSql.Append("  Group By SubString(typeId,1,Len('" + EscapeSql(BTypeID_) + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");

                       // Lists direct children of BTypeID_, or BTypeID_ itself when its sonnum is
                       // '0'; a child with no matching BB row keeps NULL totals because of the
                       // left join.
                       strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + EscapeSql(BTypeID_) + "' Or (B.typeId='" + EscapeSql(BTypeID_) + "' and B.sonnum='0'))  ");

                       return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dataResult);
             }

                   /// <summary>
                   /// B类账表
                   /// </summary>
                   /// <param name="DbName">数据库ID</param>
                   /// <param name="STypeID_">账期ID</param>
                   /// <param name="BTypeID_">B类代码父级ID</param>
                   /// <param name="j">父级ID的长度</param>
                   /// <param name="UserId">用户ID</param>
                   /// <param name="NotZreo">过滤数值等于0</param>
                   /// <returns></returns>
                   public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_,
                string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
                   {
                    
                       // PNum, BNum and ENum are parameters passed by ref here, so getUserPower
                       // can replace the caller's flags before they choose the joins below.
                       getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum,  ref SNum, ref ENum);
                       DataTable dataResult = new DataTable();
                       StringBuilder strSql = new StringBuilder();

                       string strTemp = "";
                       // SortID "1" and "2" order by Qty, "3" and "4" by Total, and "5" and "6" by
                       // Price, with odd codes descending and even codes ascending; a null or any
                       // other value adds no ORDER BY.
                       if (SortID != null)
                       {
                           if (SortID.ToString().Trim() == "1")
                           {
                               strTemp = " order by cast(Qty as DECIMAL(10,2)) desc ";
                           }
                           else if (SortID.ToString().Trim() == "2")
                           {
                               strTemp = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                           }
                           else if (SortID.ToString().Trim() == "3")
                           {
                               strTemp = " order by cast(Total as DECIMAL(10,2)) desc  ";
                           }
                           else if (SortID.ToString().Trim() == "4")
                           {
                               strTemp = " order by cast(Total as DECIMAL(10,2)) asc  ";
                           }
                           else if (SortID.ToString().Trim() == "5")
                           {
                               strTemp = " order by cast(Price as DECIMAL(10,2)) desc  ";
                           }
                           else if (SortID.ToString().Trim() == "6")
                           {
                               strTemp = " order by cast(Price as DECIMAL(10,2)) asc  ";
                           }
                       }

                       string BtypeTable = "";
                       string StypeTable = "";
                       string StypeTableAnd = "";

                       string Etable = "";
                       string EtableAnd = "";
                       // For UserId "00000" no rights table is joined, and StypeTableAnd, Etable
                       // and EtableAnd stay empty; every other user goes through the three flag
                       // checks below.
                       if (UserId == "00000")
                       {
                           BtypeTable = " BType BT ";
                           StypeTable = " PType P where ";
                       }
                           #region 父级b类代码权限过滤
                           else
                       {

                           // Without BNum "1" the outer BType list left-joins Belrator_BRight, and
                           // StypeTableAnd, appended to the final WHERE, keeps only rows whose
                           // right belongs to this user, which drops codes that have no right.
                           if (BNum == "1")
                           {
                               BtypeTable = " BType BT ";
                           }
                           else
                           {
                               BtypeTable = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                               StypeTableAnd = "  and w.Etypeid='" + EscapeSql(UserId) + "' ";
                           }
                           #endregion

                           #region P类代码权限过滤
                           // StypeTable ends in "where" or "and" so the fixed conditions appended
                           // after it continue the clause. PNum "1" leaves products unfiltered,
                           // and BNum "1" checks only the product right. Otherwise sale lines must
                           // also carry a bTypeID the user holds a right on, through an inner
                           // Belrator_BRight alias w that is separate from the outer one.
                           if (PNum == "1")
                           {
                               StypeTable = " PType P Where";
                           }

                           else if (BNum == "1")
                           {
                               StypeTable = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                           }
                           else
                           {
                               StypeTable = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + EscapeSql(UserId) + "' and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                           }
                           #endregion

                           #region E类代码权限过滤

                           // Without ENum "1" the voucher header is left-joined to Belrator_ERight
                           // on its EtypeId, and EtableAnd requires that right to belong to this
                           // user, so vouchers whose EtypeId has no such right are excluded.
                           if (ENum == "1")
                           {
                               Etable = "  ";
                           }
                           else
                           {
                               Etable = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                               EtableAnd = " and WE.Etypeid='" + EscapeSql(UserId) + "' ";
                           }
                           #endregion
                       }

                       strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
                       strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
                       // As in the other reports, both CASE branches yield the same two-decimal
                       // value, here converted to varchar(20); IsNull turns a child with no sales
                       // into '0'.
                       strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
                       strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
                       strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
                       strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
                       strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");

                       // Groups sale lines by the first len(BTypeID_)+j characters of bTypeID and
                       // negates the sums. Qty is minus the quantity sum, Total minus the
                       // DiscountTotal sum, and MTotal minus DiscountTotal less CostTotal. Price
                       // is Sum(B.Total)/Sum(B.Qty), or '0' when the quantity sum is zero;
                       // quantities summing to -4 with totals summing to -100 give Qty 4 and Price
                       // 25.
                       strSql.Append("   From " + BtypeTable + " Left Join (  Select SubString(B.bTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
                       strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
                       // Only headers with VchType '11' or '45', Draft '2' and RedOld 'F' are
                       // counted, and each header joins its sale lines on Vchcode.
                       strSql.Append("  From DlyNdx A  " + Etable + ",DlySale B," + StypeTable + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + EtableAnd);
                       // Both date bounds are inclusive and compared as quoted literals. Each ID
                       // argument acts as a prefix filter through LIKE 'value%', and zero-quantity
                       // lines are skipped before grouping.
                       strSql.Append("  and A.Date>='" + EscapeSql(BeginDate) + "' and A.Date<='" + EscapeSql(EndDate) + "' and P.TypeID LIKE '" + EscapeSql(PTypeID_) + "%'  ");
                       strSql.Append("   And A.KTypeID like '" + EscapeSql(KTypeID_) + "%' AND A.projectid like  '" + EscapeSql(DTypeID_) + "%' and A.ETypeID like '" + EscapeSql(ETypeID) + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ")   ");
                       // The outer WHERE lists the direct children of BTypeID_, or BTypeID_ itself
                       // when sonnum is '0', then appends the BType right check and the chosen
                       // ORDER BY.
                       strSql.Append("   Where  (BT.ParID ='" + EscapeSql(BTypeID_) + "' Or (BT.TypeID='" + EscapeSql(BTypeID_) + "' and BT.sonnum='0'))   " + StypeTableAnd + strTemp);
                       return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dataResult);
                   }

                   /// <summary>
                   /// 库存查询
                   /// </summary>
                   /// <param name="DbName">数据库ID</param>
                   /// <param name="KTypeID_">仓库代码</param>
                   /// <param name="PTypeID_">货品代码ID</param>
                   /// <param name="STypeID_">账套代码</param>
                   /// <param name="j">货品ID长度</param>
                   /// <param name="UserId">用户ID</param>
                   /// <param name="NotZreo">过滤数值等于0</param>
                   /// <returns></returns>
                   public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string
                   PTypeID_, string STypeID_, int j, string UserId, int NotZreo)

                   {
                     
                       // No permission flag is a parameter here, so all six are written through
                       // ref; after the call, PNum and KNum choose the joins below.
                       getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum,  ref SNum, ref ENum);
                       DataTable dataResult = new DataTable();
                       StringBuilder strSql = new StringBuilder();

                       string strTemp = "";
                       // Codes "1" to "4" order by Qty and Total, while "5" and "6" order by the
                       // price expression GS.Total/NULLIF(s.Qty,0), odd codes descending. Any
                       // other non-null SortID falls back to PTypeCode, and a null SortID adds no
                       // ORDER BY.
                       if (SortID != null)
                       {
                           if (SortID.ToString().Trim() == "1")
                           {
                               strTemp = " order by cast(Qty as DECIMAL(10,2)) desc ";
                           }
                           else if (SortID.ToString().Trim() == "2")
                           {
                               strTemp = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                           }
                           else if (SortID.ToString().Trim() == "3")
                           {
                               strTemp = " order by cast(Total as DECIMAL(10,2)) desc  ";
                           }
                           else if (SortID.ToString().Trim() == "4")
                           {
                               strTemp = " order by cast(Total as DECIMAL(10,2)) asc  ";
                           }
                           else if (SortID.ToString().Trim() == "5")
                           {
                               strTemp = " order by isnull(GS.Total/NULLIF(s.Qty,0),0) desc  ";
                           }
                           else if (SortID.ToString().Trim() == "6")
                           {
                               strTemp = " order by isnull(GS.Total/NULLIF(s.Qty,0),0) asc  ";
                           }
                           else
                           {
                               strTemp = " order by  PTypeCode ";
                           }
                       }

                       string tableStype = "";
                       string tableGoodsStocks = "";


                       string strPTypeCode = string.Empty;

                       // Only PTypeID_ "00000" gives the cost subquery a "0000" prefix filter; for
                       // any other PTypeID_ its LIKE pattern is a bare %.
                       if (PTypeID_ == "00000")
                       {
                           strPTypeCode = "0000";
                       }
                        
                       
                       // UserId "00000" skips both rights tables. Otherwise tableGoodsStocks ends
                       // in "where" or "and" so the GS.Qty condition appended after it continues
                       // the clause.
                       if (UserId == "00000")
                       {
                           tableStype = " PType P ";
                           tableGoodsStocks = " GoodsStocks GS where ";
                       }
                           #region P类代码权限过滤
                       else
                       {
                           // Without PNum "1" the product list starts at Belrator_PRight and
                           // left-joins PType with the user check in the ON clause; rights rows of
                           // other users yield NULL P columns, which P.Deleted='0' later removes.
                           if (PNum == "1")
                           {
                               tableStype = " PType P ";
                           }
                           else
                           {
                               tableStype = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + EscapeSql(UserId) + "' ";
                           }
                           #endregion
                           #region K类代码权限过滤
                           // KNum "1" leaves stock rows unfiltered. Otherwise a stock row must sit
                           // in a warehouse the user holds a right on, and unless PNum is "1" its
                           // product must also be in the user's Belrator_PRight rows.
                           if (KNum == "1")
                           {
                               tableGoodsStocks = " GoodsStocks GS where ";
                           }
                           else if (PNum == "1")
                           {
                               tableGoodsStocks = "  Belrator_KRight W , GoodsStocks GS where w.RightID=GS.KtypeId and w.Etypeid='" + EscapeSql(UserId) + "' and ";
                           }
                           else
                           {
                               tableGoodsStocks = "  Belrator_KRight W , GoodsStocks GS,Belrator_PRight wp where w.RightID=GS.KtypeId and GS.PtypeId=wp.RightID and w.Etypeid='" + EscapeSql(UserId) + "' and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                           }
                       }
                           #endregion
                           strSql.Append("  Select P.UserCode AS PTypeCode,P.typeId as PTypeID_,P.ParId as ParID_,P.sonnum as Sonnum,P.FullName as PTypeName,P.Unit1 as  Unit, p.Standard PStandard,p.type PType,  ");

                       strSql.Append("  CASE WHEN Cast(IsNull(s.Qty,'0') as int)=IsNull(s.Qty,'0') THEN Cast(Cast(IsNull(s.Qty,'0') as decimal(18,2)) as varchar(20)) ");
                       strSql.Append("  ELSE Cast(Cast(IsNull(s.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,  ");

                       #region 转换辅助单位描述

                       strSql.Append("  p.unit2 AS Unit1,");
                       // Qty1 spells the quantity in the auxiliary unit. It is empty when unit2 is
                       // blank, when UnitRate1 casts to int 0, or when the integer quantity
                       // divides evenly by the integer rate. Otherwise it is the truncated count
                       // of unit2 followed by the remainder and Unit1; with Qty 50 and rate 12 the
                       // remainder is 2, so the text ends in 2 followed by Unit1.
                       strSql.Append("  CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1 AS INT)=0 THEN '' ELSE ");
                       strSql.Append("  CASE when ");
                       strSql.Append("  CAST(Cast( Cast( S.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0' THEN '' ELSE ");
                       strSql.Append(" CAST(Cast(IsNull(s.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+ ");
                       strSql.Append(" CASE WHEN Cast(IsNull(s.Qty%p.UnitRate1,'0') as int)=IsNull(s.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(s.Qty%p.UnitRate1,'0') ");
                       strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(s.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END end as Qty1,");
                       #endregion

                       // Price is the latest cost total divided by the stock quantity. NULLIF
                       // turns a zero quantity into NULL, so the division gives NULL and IsNull
                       // shows '0'; Total 1200 over Qty 48 gives 25.00.
                       strSql.Append("  CASE WHEN Cast(IsNull(GS.Total/NULLIF(s.Qty,0),'0') as int)=IsNull(GS.Total/NULLIF(s.Qty,0),'0') THEN Cast(Cast(IsNull(GS.Total/NULLIF(s.Qty,0),'0') as decimal(18,2)) as varchar(20))  ");
                       strSql.Append("  ELSE Cast(Cast(IsNull(GS.Total/NULLIF(s.Qty,0),'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
                       strSql.Append("   CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))   ");
                       strSql.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total  ");
                       strSql.Append("  From " + tableStype + " left join ( ");
                       // GS keeps, for each ptypeid, only its GoodsStocksCost rows from the
                       // highest period and sums their Total per prefix of length len(PTypeID_)+j.
                       // The second GROUP BY on that prefix and Total still leaves one row per
                       // prefix.
                       strSql.Append("  SELECT LEFT(TB.PtypeId,len('" + EscapeSql(PTypeID_) + "')+" + j + ") as PTypeID,TB.Total as Total ");
                       strSql.Append("  FROM (select LEFT(A.PtypeId,len('" + EscapeSql(PTypeID_) + "')+" + j + ") AS PtypeId,SUM(A.Total) AS Total");
                       strSql.Append("  FROM GoodsStocksCost A, ");
                       strSql.Append("  (select MAX(period) AS period,ptypeid from GoodsStocksCost ");
                       strSql.Append("  group by ptypeid) b  WHERE A.Period=B.period AND A.PtypeId=B.PtypeId   ");
                       strSql.Append("  GROUP BY LEFT(A.PtypeId,len('" + EscapeSql(PTypeID_) + "')+" + j + ")) TB ");
                       strSql.Append("  WHERE TB.PtypeId LIKE '" + strPTypeCode + "%' GROUP BY  LEFT(TB.PtypeId,len('" + EscapeSql(PTypeID_) + "')+" + j + "),TB.Total ");
                       strSql.Append("   )GS on SubString(GS.PTypeID,1,len('" + EscapeSql(PTypeID_) + "')+" + j + ")=P.TypeID  ");
                       // Subquery s sums GoodsStocks quantity per the same prefix, counting only
                       // non-zero rows in warehouses whose KTypeID starts with KTypeID_.
                       strSql.Append("  left join (select SubString(GS.PTypeID,1,len('" + EscapeSql(PTypeID_) + "')+" + j + ") as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty ");
                       strSql.Append("  From " + tableGoodsStocks + " GS.Qty<>0  and GS.KTypeID Like '" + EscapeSql(KTypeID_) + "%'  ");
                       strSql.Append("   Group By   SubString(GS.PTypeID,1,len('" + EscapeSql(PTypeID_) + "')+" + j + ") ) s   ");
                       // Matches s to each product on the prefix of that same length, so a parent
                       // row's Qty covers every descendant's stock.
                       strSql.Append("  on LEFT(s.PtypeId,len('" + EscapeSql(PTypeID_) + "')+" + j + ")=LEFT(p.typeId,len('" + EscapeSql(PTypeID_) + "')+" + j + ") ");
                       // Lists non-deleted direct children of PTypeID_, or PTypeID_ itself when
                       // sonnum is '0'; products with no stock or cost rows show '0' for Qty and
                       // Total through the IsNull defaults.
                       strSql.Append("   where P.Deleted='0'   and (P.ParID ='" + EscapeSql(PTypeID_) + "' Or (P.TypeID='" + EscapeSql(PTypeID_) + "'  and P.sonnum='0'))  " + strTemp);

                       return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dataResult);

                   }

                   /// <summary>
                   /// 转义SQL字符串中的单引号
                   /// </summary>
                   /// <param name="value">原始值</param>
                   /// <returns>可安全嵌入SQL字符串的值</returns>
                   private static string EscapeSql(string value)
                   {
                       // Doubles every single quote so the value stays inside the surrounding
                       // quoted literal, for example a'b becomes a''b; null is returned as null,
                       // which C# string concatenation then treats as an empty string.
                       return value == null ? null : value.Replace("'", "''");
                   }
                        
    }
}
