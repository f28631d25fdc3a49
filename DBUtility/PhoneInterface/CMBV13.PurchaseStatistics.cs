/*
 * Builds SQL Server report queries as concatenated text, runs each through the helper that
 * SQLDBManger.getDbHelper(DbName) returns, and hands back the resulting DataTable; one more method
 * runs two stored procedures in sequence for a bill. The four statistics methods first load the
 * user's rights flags with getUserPower and double the single quotes in their string inputs with
 * EscapeSqlLiteral. They then choose table and WHERE fragments for each rights dimension and
 * splice them into a fixed query. The user "00001" bypasses every rights table, and for other
 * users a flag of "1" skips the rights join for that dimension. Several fragments end with a
 * comma, "where" or "and" that the fixed text after them relies on, so they must stay in the order
 * shown.
 */
using DBUtility.DBManager;
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface 
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; null comes back as null, so any caller that then calls a string
            // method on the result must not pass null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 销售价格跟踪表
        /// <summary>
        /// 销售价格跟踪表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="UCode">分框</param>
        /// <param name="UintRate">分框三联容量</param>
        /// <returns></returns>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable ds = new DataTable();
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            // Turns a comma-separated list into the body of an IN list: A,B becomes A','B here and
            // 'A','B' after the next line; a null PTypeID_ is still null after escaping, and
            // Replace then throws NullReferenceException.
            PTypeID_ = PTypeID_.Replace(",", "','");
            PTypeID_ = "'" + PTypeID_ + "'";
            // The three UNION ALL branches pick price columns by unit number: unit 1 reads
            // costprice, saleprice and Discount, unit 2 the columns ending in 1, and unit 3 those
            // ending in 2. buydiscount and salediscount both come from the same discount column
            // and default to 1.00 when it is null, while missing prices default to 0.
            strSql.Append("   SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(costprice,'0') AS CostPrice, ISNULL(saleprice,'0') AS SalePrice,isnull(cast(pt.Discount as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid and PT.BtypeID='"+BTypeID_+"' and  PT.PtypeID in("+PTypeID_+") ");
            strSql.Append("  and wpu.unitnum='1' ");
            strSql.Append(" UNION all ");
            strSql.Append(" SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(PT.CostPrice1,'0') AS CostPrice, ISNULL(PT.SalePrice1,'0') AS SalePrice,isnull(cast(pt.Discount1 as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount1 as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid and PT.BtypeID='" + BTypeID_ + "' and  PT.PtypeID in(" + PTypeID_ + ") ");
            strSql.Append("  and wpu.unitnum='2' ");
            strSql.Append("   UNION all ");
            strSql.Append(" SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(PT.CostPrice2,'0') AS CostPrice, ISNULL(PT.SalePrice2,'0') AS SalePrice,isnull(cast(pt.Discount2 as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount2 as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid and PT.BtypeID='" + BTypeID_ + "' and  PT.PtypeID in(" + PTypeID_ + ") ");
            strSql.Append("  and wpu.unitnum='3' ");
            // The finished query text is passed with the empty table ds to the helper for DbName,
            // and the helper's result is returned as is.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion
        #region 采购汇总表 进货明细表
        /// <summary>
        /// 采购汇总表 进货明细表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序（默认为空）：1--数量从高到低；2--数量从低到高；3--金额从高到低；4--金额从低到高；5--均价从高到低；6--均价从低到高</param>
        /// <param name="STypeID_">所属题材ID_ ，略过了</param>
        /// <param name="BeginDate">起始日期</param>
        /// <param name="EndDate">截止日期</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="ETypeID">职员编号</param>
        /// <param name="BTypeID_">供应商编号</param>
        /// <param name="UserId">用户ID</param>
        /// <returns></returns>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // getUserPower fills PNum, BNum, KNum, ANum, SNum and ENum by reference; the branches
            // below read PNum, BNum and ENum, so this call must come before them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //获取权限
            // Escaping runs after the rights lookup, so getUserPower receives the raw UserId,
            // while the "00001" test and the embedded user filters use the escaped value.
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);

            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            //排序
            string OrderBy = "";
            // Qty, Total and Price are built as varchar below, so the sort uses the DlyBuy columns behind
            // them (B.Qty, B.DiscountTotal, B.DiscountPrice) and "10" sorts after "9". A null or
            // unrecognised SortID leaves the result unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1") //数量从高到低
                {
                    OrderBy = " order by B.Qty desc ";
                }
                else if (SortID.ToString().Trim() == "2") //数量从低到高
                {
                    OrderBy = " order by B.Qty asc  ";
                }
                else if (SortID.ToString().Trim() == "3") //金额从高到低
                {
                    OrderBy = " order by B.DiscountTotal desc  ";
                }
                else if (SortID.ToString().Trim() == "4") //金额从低到高
                {
                    OrderBy = " order by B.DiscountTotal asc  ";
                }
                else if (SortID.ToString().Trim() == "5") //均价从高到低
                {
                    OrderBy = " order by B.DiscountPrice desc  ";
                }
                else if (SortID.ToString().Trim() == "6") //均价从低到高
                {
                    OrderBy = " order by B.DiscountPrice asc  ";
                }
            }

            // Table3 adds a join to the employee-rights table directly after DlyNdx A, and Table4
            // adds its user test to the WHERE clause; both stay empty for the default user and
            // when ENum is "1".
            string Table3 = "";
            string Table4 = "";

            string wherestr = string.Empty;
            // The default user gets plain PType and BType with no rights tables, so every product
            // and supplier can appear.
            if (UserId == "00001") //如果是默认账套
            {
                wherestr += " ,PType P ";
                wherestr += ",BType BT ";
            }
            else
            {
                if (PNum == "1")
                {
                    wherestr += " ,PType P ";
                }
                else
                {
                    // In this report the product-rights user filter sits in the ON clause of an
                    // inner join, so only products with a right row for this user are kept.
                    wherestr += " ,PType P join Belrator_PRight W on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";

                }
                if (BNum == "1")
                {
                    wherestr += ",BType BT ";
                }
                else
                {
                    // BType is reached through a left join whose ON clause holds the user test,
                    // but the later WHERE condition BT.TypeID=A.BTypeID drops rows where that join
                    // found nothing, so only suppliers with a right row for this user remain.
                    wherestr += " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";

                }
                if (ENum == "1")
                {
                    Table3 = "";
                }
                else
                {
                    // Because Table4 tests we.Etypeid in the WHERE clause, rows with no matching
                    // employee right have a null there and are removed, so this left join works as
                    // a filter on A.ETypeID.
                    Table3 = " left join  Belrator_eRight we     on a.etypeId=we.RightID ";
                    Table4 = " and we.Etypeid='" + UserId + "'  ";
                }

            }
            strSql.Append("  Select CONVERT(varchar(10),A.Date,121) as BillDate,BT.TypeID AS BTypeID_,BT.UserCode as BTypeCode,BT.FullName as BTypeName,  ");
            strSql.Append(" P.TypeID AS PTypeID_,P.UserCode as PTypeCode,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,  ");
            // VchType 34 gets the first label, and every other row the WHERE clause keeps, which
            // is type 6, gets the second.
            strSql.Append(" Case A.VchType When '34' Then '销售' Else '退货' End as Type, P.Unit1 as Unit,   ");
            // Qty, Price and Total come back as varchar text with two decimals whichever CASE
            // branch applies, e.g. a quantity of 5 becomes '5.00' and 2.345 is rounded to '2.35'.
            strSql.Append(" CASE WHEN Cast(B.Qty  as int)=B.Qty  THEN Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(B.DiscountPrice as bigint)=B.DiscountPrice THEN Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20)) END as Price,  ");
            strSql.Append(" CASE WHEN Cast(B.DiscountTotal  as bigint)=-B.DiscountTotal  THEN Cast(Cast(B.DiscountTotal  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountTotal  as decimal(18,2)) as varchar(20)) END as Total   ");
            // Table3 has to follow DlyNdx A directly so its ON clause can refer to A, and wherestr
            // starts with a comma so it continues the FROM list after DlyBuy B; Table4 starts with
            // "and" and extends the conditions before it. Only rows with Draft '2' and RedWord 'F'
            // are read.
            strSql.Append(" From DlyNdx A  " + Table3 + "  ,DlyBuy B" + wherestr + " Where (A.VchType='34' Or A.VchType='6') and A.RedWord='F' and A.Draft='2'  " + Table4);
            // Both date bounds are inclusive.
            strSql.Append(" and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   and   BT.TypeID=A.BTypeID   and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "'   ");
            // Each ID filter is a prefix LIKE, so an empty filter matches every non-null value,
            // and a null filter becomes LIKE '%' because C# concatenates null as an empty string.
            // OrderBy goes last because ORDER BY has to close the statement.
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%' and BT.TypeID  Like '" + BTypeID_ + "%'   And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'   " + OrderBy);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion 采购汇总表 进货明细表

        #region 采购进货/商品
        /// <summary>
        /// 采购进货/商品
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="BeginDate">起始日期</param>
        /// <param name="EndDate">截至日期</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="BTypeID_">供应商编号</param>
        /// <param name="ETypeID">职员编号</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="STypeID_">所属题材ID_</param>
        /// <param name="DTypeID_">项目ID</param>
        /// <param name="j">PTypeID_拼接字符串长度</param>
        /// <param name="UserId">用户ID</param>
        /// <returns></returns>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j,string UserId)
        {
            // The same rights lookup as in the detail report; PNum, BNum and ENum choose the
            // fragments below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //获取权限
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            //下面6个是权限
            string table1 = "";
            // wherestr1 adds the product-right user test to the outer WHERE, and wherestr2 opens
            // the subquery's WHERE, optionally after extra rights tables. Every branch leaves
            // wherestr2 ending in "where" or "and" because the fixed text after it begins with a
            // bare condition.
            string wherestr1 = "";
            string table2 = "";
            string wherestr2 = "";
            string table3 = "";
            string table4 = "";
            // The default user reads all products and no rights tables inside the subquery, so
            // wherestr2 is just " where ".
            if (UserId == "00001") //如果是默认账套
            {
                table1 = " PType P ";
                wherestr2 = " where ";
            }
            else
            {
                if (PNum == "1") //为管理员
                {
                    table1 = " PType P ";
                }
                else
                {
                    // Rights rows left-join PType, and wherestr1 repeats the user test in the
                    // outer WHERE; together with P.Deleted='0' there, only products this user
                    // holds a right to remain.
                    table1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    wherestr1 = " and w.Etypeid='" + UserId + "' ";
                }
                if (BNum == "1")
                {
                    wherestr2 = " where ";
                }
                else if (PNum == "1")
                {
                    // With products unrestricted, only the supplier right of each DlyBuy row is
                    // checked in the subquery; the final branch checks both product and supplier
                    // rights for each row.
                    wherestr2 = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    wherestr2 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                if (ENum == "1")
                {
                    table3 = "  ";
                }
                else
                {
                    // table3 joins employee rights to DlyNdx A inside the subquery, and table4
                    // adds the user test to that subquery's WHERE, so only vouchers from employees
                    // this user may see are summed.
                    table3 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    table4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            // Rows come from the product list, so a product with no matching purchases still
            // appears, with Qty, Price, Total and MTotal shown as '0.00' through IsNull.
            strSql.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard  , P.Type  PType,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            strSql.Append("  CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as bigint)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,   ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total,  ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // The subquery groups DlyBuy rows by the first len(PTypeID_)+j characters of their
            // product ID, rolling each row up to one level below PTypeID_; e.g. PTypeID_ '00001'
            // with j 5 groups on 10 characters, so '0000100002' and '000010000200003' fall into
            // the same group.
            strSql.Append(" From " + table1 + " Left Join (Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,  ");
            // Price is Sum(Total)/Sum(Qty) and falls back to 0 when the quantity sum is zero, e.g.
            // Qty 4 and Total 100 give 25. The Total column itself is Sum(DiscountTotal), and
            // MTotal is that figure minus the summed CostTotal.
            strSql.Append(" Sum(B.Qty) as Qty,   Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            // Only vouchers of type 34 or 6 with Draft '2' and RedOld 'F' inside the inclusive
            // date range are counted; the supplier, project, warehouse and employee filters are
            // all prefix LIKEs.
            strSql.Append(" Sum(B.DiscountTotal) as Total, Sum(B.DiscountTotal)-(Sum(CostTotal)) as MTotal From  DlyNdx A  " + table3 + "  ,DlyBuy B  " + wherestr2 + " (A.VchType='34' Or A.VchType='6') and A.Draft='2' and A.RedOld='F' " + table4 + "  and A.Vchcode=B.Vchcode and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and A.BTypeID LIKE '" + BTypeID_ + "%'  AND A.projectid like  '" + DTypeID_ + "%'  ");
            // B.Qty<>0 in the join condition drops groups whose quantity sums to zero, so their
            // products are still listed but show zero figures.
            strSql.Append(" And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")   ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID and B.Qty<>0   ");
            // The outer WHERE lists the direct children of PTypeID_ (ParID match), or PTypeID_
            // itself when it has no children (sonnum '0'), so a leaf product shows as a single
            // row.
            strSql.Append(" Where P.Deleted='0' and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))    " + wherestr1 + table2);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion 采购进货/商品

        #region 采购进货/供应商
        /// <summary>
        /// 采购进货/供应商
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j,string UserId)
        {
            // The same rights lookup; BNum, PNum and ENum choose the fragments below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //获取权限
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            UserId = EscapeSqlLiteral(UserId);

            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            //权限
            string Table1 = "";
            // Table1 is the outer supplier source and wherestr holds its user test. Table2 puts
            // PType, plus any rights tables, into the subquery's FROM list, and every branch
            // leaves it ending in "where" or "and" so the fixed conditions can follow. Table3 and
            // Table4 work as in the other reports.
            string Table2 = "";
            string Table3 = "";
            string Table4 = "";
            string wherestr = "";
            if (UserId == "00001")//当前用户为默认账套
            {
                Table1 = " BType BT ";
                Table2 = " PType P where ";
            }
            else
            {
                if (BNum == "1")//管理员
                {
                    Table1 = " BType BT ";
                }
                else
                {
                    // This rights join has no user test in its ON clause; wherestr adds w.Etypeid
                    // to the outer WHERE, which keeps only suppliers that have a right row for
                    // this user.
                    Table1 = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    wherestr = "  and w.Etypeid='" + UserId + "' ";

                }
                if (PNum == "1")
                {
                    Table2 = " PType P Where";
                }
                else if (BNum == "1")
                {
                    // With suppliers unrestricted, only product rights are checked in the
                    // subquery; the final branch also checks the supplier right for each voucher
                    // row.
                    Table2 = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    Table2 = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                if (ENum == "1")
                {
                    Table3 = "  ";
                }
                else
                {
                    Table3 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    Table4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            // Unit is always empty text for supplier rows, and the figures use the same
            // two-decimal text as the product report.
            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Purchases are grouped by the first len(BTypeID_)+j characters of the supplier ID,
            // e.g. BTypeID_ '0002' with j 5 groups on 9 characters, which rolls sub-suppliers up
            // to one level below BTypeID_.
            strSql.Append("   From " + Table1 + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty), or 0 when the quantity sum is zero. Total is
            // Sum(DiscountTotal), while MTotal subtracts CostTotal from B.Total row by row, e.g.
            // rows with Total 100 and Cost 70 plus Total 50 and Cost 30 give MTotal 50.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  Sum(B.DiscountTotal) as Total,Sum(B.Total-CostTotal) as MTotal ");
            // Joining PType here limits the voucher rows to undeleted products that match the
            // PTypeID_ prefix.
            strSql.Append("  From DlyNdx A  " + Table3 + ",DlyBuy B," + Table2 + " (A.VchType='34' Or A.VchType='6') and A.Draft='2' and A.RedOld='F' " + Table4 + " and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   ");
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            // B.Qty<>0 removes zero-quantity rows before grouping, whereas the product report
            // filters on the summed quantity.
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Lists the direct children of BTypeID_, or BTypeID_ itself when its sonnum is '0';
            // suppliers without purchases appear with zero figures.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + wherestr);


            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);
        }
        #endregion 采购进货/供应商

        #region 销售商品  详细统计
        /// <summary>
        /// 销售商品  详细统计
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序（默认为空）：1--数量从高到低；2--数量从低到高；3--金额从高到低；4--金额从低到高；5--均价从高到低；6--均价从低到高</param>
        /// <param name="STypeID_">过</param>
        /// <param name="BeginDate">起始日期</param>
        /// <param name="EndDate">截止日期</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="ETypeID">职员编号</param>
        /// <param name="BTypeID_">供应商编号</param>
        /// <param name="j">j 为传入的商品编号（PTypeID_）截取的字符串长度</param>
        /// <param name="UserId">登录账户的账套名称（表名称）</param>
        /// <param name="NotZreo">是否不显示数量为0</param>
        /// <returns></returns>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum,int NotZreo)
        {
            // BNum, KNum and ENum are parameters of this method and shadow the same-named fields,
            // so getUserPower overwrites those parameters and replaces the caller's values. PNum
            // here is still the field, but the product-rights branches below test the Num
            // parameter, which this call leaves as the caller passed it.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //获取权限
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            UserId = EscapeSqlLiteral(UserId);

            DataTable ds = new DataTable();
            StringBuilder strSql = new StringBuilder();
            //排序
            string OrderBy = "";
            // The ordering uses the output aliases Qty, Total and Price cast to DECIMAL(10,2); a
            // value of 100,000,000 or more does not fit that type, and SQL Server then raises an
            // overflow error.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1") //数量从高到低
                {
                    OrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2") //数量从低到高
                {
                    OrderBy = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3") //金额从高到低
                {
                    OrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4") //金额从低到高
                {
                    OrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5") //均价从高到低
                {
                    OrderBy = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6") //均价从低到高
                {
                    OrderBy = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            //权限
            string table1 = "";
            // These fragments play the same roles as in the purchase product report: wherestr1
            // extends the outer WHERE, and wherestr2 opens the subquery's WHERE and ends in
            // "where" or "and".
            string wherestr1 = "";
            string wherestr2 = "";
            string table3 = "";
            string table4 = "";
            if (UserId == "00001") //如果是默认账套
            {
                table1 = " PType P ";
                wherestr2 = " where ";
            }
            else
            {
                // The Num parameter, not PNum, decides whether product rights apply in this
                // report.
                if (Num == "1")
                {
                    table1 = " PType P ";
                }
                else
                {
                    table1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    wherestr1 = " and w.Etypeid='" + UserId + "' ";
                }
                if (BNum == "1")
                {
                    wherestr2 = " where ";
                }
                else if (Num == "1")
                {
                    wherestr2 = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    wherestr2 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                if (ENum == "1")
                {
                    table3 = "  ";
                }
                else
                {
                    table3 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    table4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            strSql.Append("  Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard ,P.Type  PType,P.Sonnum as Sonnum, ");
            strSql.Append("  P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit, ");
            // Qty, Total and MTotal stay numeric here instead of becoming varchar text, and only
            // Price is rounded to two decimals.
            strSql.Append(" Isnull(Tb.Qty,'0')  as Qty, ");
            strSql.Append(" Cast(Isnull(Tb.Price,'0') as decimal(18,2))  as Price, ");
            strSql.Append(" Isnull(Tb.Total,'0')  as Total, ");
            strSql.Append(" Isnull(Tb.MTotal,'0')  MTotal ");
            strSql.Append(" From " + table1 + "  ");
            // nullif makes Price null for a zero quantity rather than raising a divide-by-zero
            // error, and the IsNull in the outer select turns that null into 0.
            strSql.Append(" Left Join   ( SELECT Dt.PTypeID,Dt.Qty,Dt.Total/nullif(Dt.Qty,0) as Price, ");
            strSql.Append(" Dt.Total,Dt.MTotal ");
            strSql.Append(" FROM (  ");
            // Sale rows are summed with their sign flipped: Qty and Total are negated sums, and
            // MTotal sums CostTotal minus DiscountTotal per row. For example, a row with Qty -3,
            // DiscountTotal -60 and CostTotal -40 gives Qty 3, Total 60 and MTotal 20.
            strSql.Append(" Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,-Sum(B.Qty) as Qty, ");
            strSql.Append(" -Sum(B.DiscountTotal) as Total, SUM(CostTotal-B.DiscountTotal) as MTotal  ");
            // table3 attaches to DlyNdx A and wherestr2 opens the WHERE clause; table4 is placed
            // after the lower date bound and starts with "and".
            strSql.Append(" From DlyNdx A   " + table3 + "  ,DlySale B   " + wherestr2 + "  ");
            // Only vouchers of type 11 or 45 with Draft 2 and RedOld 'F' are counted.
            strSql.Append("   (A.VchType=11 Or A.VchType=45) and A.Draft=2 and A.RedOld='F'  and A.Vchcode=B.Vchcode and A.Date>='" + BeginDate + "'  " + table4);
            strSql.Append(" and A.Date<='" + EndDate + "' and A.BTypeID LIKE '" + BTypeID_ + "%'  AND A.projectid like  '" + DTypeID_ + "%' And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  ");
            // Grouping on the first len(PTypeID_)+j characters rolls sales up to one level below
            // PTypeID_, as in the purchase product report.
            strSql.Append(" Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ") ");
            // Groups whose net quantity is zero stay out of the join, so their products are listed
            // with zero figures.
            strSql.Append(" ) Dt ) Tb On P.TypeID=Tb.PTypeID and Tb.Qty<>0 ");
            // Lists the direct children of PTypeID_, or the node itself when it is a leaf; OrderBy
            // is appended last.
            strSql.Append(" WHERE P.Deleted='0' and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum=0))  " + wherestr1 + OrderBy);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds);

        }
        #endregion 销售商品  详细统计


        #region 单据 反审核
        /// <summary>
        /// 单据 反审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="nBillID"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="OperatorId"></param>
        /// <param name="AudExplain"></param>
        /// <param name="ccname"></param>
        /// <param name="AudStat"></param>
        /// <returns></returns>
        public bool CMUnAuditing(string DbName,string nBillID,string BillIndexType,string OperatorId,string AudExplain,string ccname,string AudStat)
        {
            // Runs the procedure named by ccname with @Type 'N', then PR_CMAuditing with mode 'A';
            // the method returns true only when both calls report success.
            bool flag;
            // DateTime.Now.ToString() formats the time with the running thread's culture, so the
            // text sent as @szDate depends on those regional settings.
            string date = System.DateTime.Now.ToString();
            IDataParameter[] par = { new SqlParameter("@Vchcode", nBillID), 
									   new SqlParameter("@Vchtype", BillIndexType),
									   new SqlParameter("@Type", 'N'),
									   new SqlParameter("@InputNo", OperatorId),
									   new SqlParameter("@ErrorMessage", AudExplain) };
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure(ccname, par))
            {
                flag=true;
            }
            else
            {
                flag=false;
            }
            IDataParameter[] par1 = { new SqlParameter("@cMode", "A"),
									   new SqlParameter("@nVchcode", nBillID),
									   new SqlParameter("@nVchtype", BillIndexType),
									   new SqlParameter("@szEtypeID", OperatorId),
									   new SqlParameter("@szDate", date),
									   new SqlParameter("@IfAudit",AudStat),
									   new SqlParameter("@szMessage", AudExplain),};
            // IsRunProcedure is the left operand of &&, so PR_CMAuditing runs even when the first
            // procedure failed; that failure shows only in the returned flag.
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", par1) && flag)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }
        #endregion 单据 反审核
    }
}
