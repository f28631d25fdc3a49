/*
 * Serves a phone client's reports and bill-audit actions against the database named by DbName. The
 * three report methods follow one path: getUserPower fills the permission flags, the filter
 * strings are escaped with EscapeSqlLiteral, and small SQL fragments (the pow variables) are built
 * from the flags and filters. Those fragments are then spliced into one query that runs through
 * sql_table on the helper from SQLDBManger.getDbHelper. The audit methods instead map bill type
 * codes and pass SqlParameter arrays to stored procedures through RunProcedure or IsRunProcedure.
 * GetSaleInfo merges the first rows of two ExecProcedure results into one table.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 老款手机接口
    /// </summary>
    public partial class ERPA8Top90 : BasePhoneInterface
    {
        /// <summary>
        /// 供应商采购统计
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">部门ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID，例如：mendian,wangshanglie</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <param name="ETypeID">员工ID</param>
        /// <param name="BTypeID_">供应商ID</param>
        /// <param name="DTypeID_">商品分类ID</param>
        /// <param name="j">计量1 精确 0 模糊</param>
        /// <param name="UserId">员工ID</param>
        /// <returns></returns>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            // Loads the permission flags for UserId into the class members passed by ref; the
            // branches further down read BNum, PNum and ENum after this call. It runs on the raw
            // UserId, before escaping.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each string that is later pasted between quotes in the SQL text goes through
            // EscapeSqlLiteral first. DbName chooses the helper and is not put in the text; j is
            // an int and is concatenated as a number.
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string pow = "";
            string pow2 = "";
            string pow4 = "";
            string pow5 = "";
            string pow7 = ""; //部门
            string pow8 = "";//仓库
            // pow7 carries the warehouse (KTypeID) condition. An empty value gives like '%', which
            // matches any non-null KTypeID. A single id becomes a prefix match. A comma list
            // becomes OR'ed prefix matches in one parenthesis: "a,b,c" gives and (A.KTypeID Like
            // 'a%' or A.KTypeID like 'b%' or A.KTypeID like 'c%' ).
            if (KTypeID_.ToString().Trim() == "")
            {
                pow7 = "   And A.KTypeID like  '" + KTypeID_ + "%'  ";
            }
            else
            {
                // A trailing comma leaves an empty last element, whose pattern is '%'. The OR
                // group then matches every non-null warehouse.
                string[] aa1 = KTypeID_.Split(',');
                if (aa1.Length == 1)
                {
                    pow7 = "   And A.KTypeID like  '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int k = 0; k < aa1.Length; k++)
                    {
                        if (k == 0)
                        {
                            pow7 = pow7 + "  and (A.KTypeID Like  '" + aa1[k] + "%' ";
                        }
                        else if (k == aa1.Length - 1)
                        {
                            pow7 = pow7 + "  or A.KTypeID like '" + aa1[k] + "%' ) ";
                        }
                        else
                        {
                            pow7 = pow7 + "  or A.KTypeID like '" + aa1[k] + "%'  ";
                        }
                    }
                }
            }

            // pow8 carries the department condition on B.STypeID, with the same shapes as the
            // warehouse filter. Here the single-id case is found with Contains(",") instead of by
            // the split length.
            if (STypeID_.ToString().Trim() == "")   //部门
            {
                pow8 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else if (!STypeID_.Contains(","))
            {
                pow8 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {

                // The loop needs at least two elements to open and close the parenthesis. The
                // else-if branch above guarantees that, because a comma is present.
                string[] s = STypeID_.Split(',');
                for (int k = 0; k < s.Length; k++)
                {
                    if (k == 0)
                    {

                        pow8 = pow8 + "  And ( B.STypeID like '" + s[k] + "%'  ";
                    }
                    else if (k == s.Length - 1)
                    {
                        pow8 = pow8 + "  or B.STypeID like '" + s[k] + "%' ) ";
                    }
                    else
                    {
                        pow8 = pow8 + "  or B.STypeID like '" + s[k] + "%'  ";
                    }
                }
            }


            string pow9;
            pow9 = "";
            // When BTypeID_ is 00000, j is forced to 0. The grouping prefix length in SubString
            // below then equals the length of BTypeID_ itself.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }

            // Chooses the permission fragments. When UserId is 00001, no right table is joined.
            // For other users, a flag value of "1" keeps the plain table and any other value adds
            // a Belrator_*Right table restricted to UserId. pow2 always ends in "where" or "and",
            // because the inner query appends its first condition directly after it.
            if (UserId == "00001")
            {
                pow = " BType BT ";
                pow2 = " ,PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    pow = " BType BT ";
                }
                else
                {
                    pow = " BType BT left join Belrator_BRight W on W.RightID=BT.typeId ";
                    // pow9 goes into the outer WHERE. BType rows without a Belrator_BRight row for
                    // UserId are therefore dropped, even though the join is a left join.
                    pow9 = " and w.Etypeid='" + UserId + "'  ";
                }
                // pow2 follows InOutstocktable B in the inner FROM and supplies PType P. When
                // rights apply, it also adds Belrator_PRight (and Belrator_BRight when BNum is not
                // "1"), tied to P.typeId and b.bTypeID for this UserId.
                if (PNum == "1")
                {
                    pow2 = " ,PType P where ";
                }
                else if (BNum == "1")
                {
                    pow2 = " ,Belrator_PRight Wp, PType P where Wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    pow2 = " ,Belrator_BRight w ,Belrator_PRight Wp, PType P where Wp.RightID=P.typeId and w.RightID=b.bTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                // When ENum is not "1", pow5 left-joins Belrator_ERight on the bill's employee and
                // pow4 puts WE.Etypeid into the WHERE. Bills whose employee has no rights row for
                // UserId are therefore excluded.
                if (ENum == "1")
                {
                    pow5 = "  ";
                }
                else
                {
                    pow5 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    pow4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }

            // Outer query: every BType row is left-joined to the purchase aggregate B and to the
            // payment aggregate BTT. In each CASE both branches produce the same cast, so every
            // amount comes out as text with two decimals, and missing values become "0.00". For
            // example, Total 12.5 becomes "12.50".
            str.Append(" Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            str.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit, ");
            str.Append(" CASE WHEN Cast(ISNULL(B.Qty,0) as int)=ISNULL(B.Qty,0) THEN Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) END as Qty ,");
            str.Append(" CASE WHEN Cast(ISNULL(B.Price,0) as int)=ISNULL(B.Price,0) THEN Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) END as Price, ");
            str.Append(" CASE WHEN Cast(ISNULL(B.Total,0) as int)=ISNULL(B.Total,0) THEN Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) END as Total ,");
            str.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20))  ");
            str.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal, ");
            str.Append(" CASE WHEN Cast(IsNull(BTT.HK,'0') as int)=IsNull(BTT.HK,'0') THEN Cast(Cast(IsNull(BTT.HK,'0') as decimal(18,2)) as varchar(20))  ");
            str.Append(" ELSE Cast(Cast(IsNull(BTT.HK,'0') as decimal(18,2)) as varchar(20)) END  as HK,BTT.Counts ");
            // The inner aggregate groups purchase lines by the first len(BTypeID_)+j characters of
            // bTypeID. For example, a 5-character BTypeID_ with j = 5 groups by the first 10
            // characters. The outer ON compares BT.TypeID with the same prefix.
            str.Append("  From " + pow + " Left Join ( Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(B.Qty) as Qty,  ");
            // Price is Sum(Total)/Sum(Qty), and '0' when the quantity sum is zero. For example,
            // Qty 4 with Total 100 gives Price 25. MTotal is Total minus CostTotal, summed over
            // the group.
            str.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  Sum(B.Total) as Total,Sum(B.Total-CostTotal) as MTotal  ");
            str.Append("  From billindex A  " + pow5 + ",InOutstocktable B" + pow2 + "  ");
            // Only non-draft bills of the four listed BillType codes are counted. pow4 adds the
            // employee-rights condition when pow5 joined Belrator_ERight.
            str.Append("  (A.BillType='34' or A.BillType='6' Or A.BillType='161' Or A.BillType='145') and A.Draft='0'  " + pow4 + " ");
            str.Append("  and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID   ");
            // The dates are compared as quoted literals, so their format must be one the server
            // converts for BillDate. Empty DTypeID_, PTypeID_ or ETypeID values match everything
            // through like '%'.
            str.Append("  and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "' AND A.DTypeId like  '" + DTypeID_ + "%'  and P.TypeID LIKE  '" + PTypeID_ + "%'   " + pow7 + pow8 + " ");
            str.Append("    and A.ETypeID like  '" + ETypeID + "%'  and B.Qty<>0   Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            str.Append("  ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + BTypeID_ + "')+" + j + ") ");
            // BTT sums HK (totalinmoney) and Counts per BType. It joins bills on LIKE
            // bT.TypeId+'%', so a BType row accumulates every bill whose BTypeId starts with its
            // id. XS is always 0.
            str.Append(" LEFT JOIN (SELECT \tBT.TypeID,BT.UserCode,BT.FullName,BT.SonNum,SUM(ISNULL(A.HK,0)) AS HK,SUM(ISNULL(A.Counts,0)) AS Counts, ");
            str.Append(" SUM(ISNULL(A.XS,0)) AS XS FROM \t" + pow + " LEFT JOIN (  ");
            str.Append(" SELECT\tR.BTypeID,SUM(R.Counts) AS Counts,SUM(R.HK) AS HK,SUM(R.XS) AS XS FROM( ");
            // Counts is COUNT(draft), which counts the qualifying type 4 bills per BTypeId. Only
            // bills with a positive totalinmoney, not red-worded, not initial and not year bills
            // are taken.
            str.Append("  SELECT Bil.BTypeId, COUNT(draft) AS Counts, SUM(bil.totalinmoney )  AS HK, 0 AS XS  FROM \tBillIndex Bil   WHERE   Bil.BillType IN (4)  ");
            str.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0  ");
            str.Append(" AND Bil.isini<>1 AND Bil.IfYearBill = 0  AND totalinmoney >0  ");
            // STypeID is fixed to '00001' here, so the department filter pow8 does not apply to HK
            // and Counts. The same date range as the purchase aggregate is used.
            str.Append("  And STypeID='00001'  and Bil.BillDate>='" + BeginDate + "' and Bil.BillDate<='" + EndDate + "' ");
            str.Append("  GROUP BY \t Bil.BTypeId  ");
            str.Append(" ) R GROUP BY R.BTypeId ) A ON   A.BTypeId LIKE bT.TypeId+'%' ");
            // Inside BTT, only the children of BTypeID_ and the node itself are aggregated. pow9
            // repeats the supplier-rights filter there.
            str.Append(" WHERE\t1 = 1  AND (BT.ParId = '" + BTypeID_ + "' or bt.typeid='" + BTypeID_ + "') " + pow9 + " ");
            str.Append(" GROUP BY BT.TypeID, BT.UserCode, BT.FullName,\t\t ");
            str.Append("  BT.SonNum) BTT ON BTT.typeId=BT.typeId ");
            // Returns the children of BTypeID_, or the node itself only when its Sonnum is '0'.
            // Asking for a leaf returns that leaf; asking for a parent returns its children.
            str.Append("  Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0'))    " + pow9 + " ");
            // The finished text runs on the helper for DbName, with dt passed in for the result
            // rows.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }

        /// <summary>
        /// 销售商品统计
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序标示，1：按销售数量降序 -2:按销售数量升序 -3:按销售金额降序 -4:按销售金额升序 -5:按销售单价降序 -6:按销售单价升序 </param>
        /// <param name="STypeID_">部门id</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID，例如：mendian,wangshanglie</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <param name="ETypeID">员工ID</param>
        /// <param name="BTypeID_">往来客户ID</param>
        /// <param name="j">计量,1 不模糊查询，0 模糊查询</param>
        /// <param name="UserId">员工ID</param>
        /// <param name="Num">表示用户当前是否是管理员，值为1</param>
        /// <param name="BNum">表示用户当前是否是管理员，值为1</param>
        /// <param name="DTypeID_">商品类别ID</param>
        /// <param name="ENum">表示用户当前是否是管理员，值为1</param>
        /// <param name="KNum">表示用户当前是否是管理员，值为1</param>
        /// <param name="NotZreo">0：不显示为0记录 1:显示为0 记录</param>
        /// <returns></returns>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {

            // BNum, KNum and ENum are arguments of this method, passed by ref, so getUserPower may
            // replace the caller's values before the branches below read them. PNum is the class
            // member, and the product branch below tests the Num argument instead.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string pow = "";   //用于给商品表(PType) 取别名时使用
            string pow2 = "";   //用于单据表(InOutstocktable B) 取别名时使用
            string pow3 = ""; //排序
            // SortID "1" to "6" picks the ORDER BY column and direction. Any other value,
            // including null or the negative numbers in the doc comment, leaves pow3 empty, so no
            // ordering is applied. The columns are varchar, so they are cast back to DECIMAL(10,2)
            // to sort by value.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    pow3 = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    pow3 = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    pow3 = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    pow3 = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    pow3 = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    pow3 = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            string pow4 = "";
            string pow5 = "";
            string pow6 = "";
            string pow7 = ""; //部门
            string pow8 = "";//仓库

            // Same warehouse pattern as in the supplier report. If the split branch throws, the
            // catch falls back to a single prefix match on the whole string.
            if (KTypeID_.ToString().Trim() == "")
            {
                pow7 = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                try
                {
                    string[] aa1 = KTypeID_.Split(',');
                    if (aa1.Length == 1) //如果只有一间仓库
                    {
                        pow7 = " and A.KTypeID like  '" + KTypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int k = 0; k < aa1.Length; k++)
                        {
                            if (k == 0)
                            {
                                pow7 = pow7 + " and (A.KTypeID like  '" + aa1[k] + "%'  ";
                            }
                            else if (k == aa1.Length - 1)
                            {
                                pow7 = pow7 + "  or A.KTypeID like '" + aa1[k] + "%' ) ";
                            }
                            else
                            {
                                pow7 = pow7 + "  or A.KTypeID like '" + aa1[k] + "%'  ";
                            }
                        }
                    }
                }
                catch
                {
                    pow7 = " and A.KTypeID like  '" + KTypeID_ + "%'  ";
                }
            }

            // Department filter. IsNullOrEmpty is used here, so a value of spaces is not treated
            // as empty and becomes a literal prefix.
            if (string.IsNullOrEmpty(STypeID_))   //部门
            {
                pow8 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else if (!STypeID_.Contains(","))
            {
                pow8 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] s = STypeID_.Split(',');
                for (int k = 0; k < s.Length; k++)
                {
                    if (k == 0)
                    {

                        pow8 = pow8 + "  And ( B.STypeID like '" + s[k] + "%'  ";
                    }
                    else if (k == s.Length - 1)
                    {
                        pow8 = pow8 + "  or B.STypeID like '" + s[k] + "%' ) ";
                    }
                    else
                    {
                        pow8 = pow8 + "  or B.STypeID like '" + s[k] + "%'  ";
                    }
                }
            }

            // When Num is not "1", the product list starts from Belrator_PRight for UserId, and
            // pow6 repeats w.Etypeid in the outer WHERE. Rights rows whose product is missing
            // leave P null and then fail the P conditions below.
            if (Num == "1")
            {
                pow = " PType P ";
            }
            else
            {
                pow = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                pow6 = "  and w.Etypeid='" + UserId + "' ";
            }
            // pow2 opens the inner WHERE. Customer rights are added through Belrator_BRight on
            // b.BTypeID unless BNum is "1". Product rights wp are added inside the aggregate only
            // when Num is not "1" as well.
            if (BNum == "1")
            {
                pow2 = " where ";
            }
            else if (Num == "1")
            {
                pow2 = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";
            }
            else
            {
                pow2 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and  ";
            }
            // The employee-rights pair: pow4 is the join placed after billindex A, and pow5 is its
            // WHERE condition.
            if (ENum == "1")
            {
                pow4 = "  ";
            }
            else
            {
                pow4 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                pow5 = " and WE.Etypeid='" + UserId + "' ";
            }

            // Unit comes from the product's default unit in PType_Units. The CASE branches are
            // identical, so each amount is the value, or '0' when null, formatted with two
            // decimals.
            str.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName, c.FullName as Unit,  ");
            str.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            str.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            str.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total, ");
            str.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            str.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            str.Append(" From " + pow + "  Left Join  (  ");
            // Quantities, totals and margins are negated. A Sum(B.Qty) of -4 with Sum(B.Total) of
            // -100 reports Qty 4, Total 100 and Price 25. Price is not negated, because the ratio
            // of the two raw sums already carries the same sign as the ratio of the negated ones.
            str.Append("  Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   -Sum(B.Qty) as Qty,  ");
            str.Append("  Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            // pow2 sits directly before the bill type list, which is why it ends in "where" or
            // "and". Only non-draft bills of the four listed codes are summed.
            str.Append("  -Sum(B.Total) as Total,-Sum(B.Total-CostTotal) as MTotal From billindex A  " + pow4 + ",InOutstocktable B " + pow2 + "(A.BillType='11' Or A.BillType='45' or A.BillType='305' Or A.BillType='160') and A.Draft='0'  ");
            str.Append("  and A.billNumberId=B.billNumberId  " + pow5 + " ");
            str.Append("  and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%'  " + pow7 + pow8 + " ");
            str.Append("  and A.ETypeID like  '" + ETypeID + "%' AND A.DTypeId like  '" + DTypeID_ + "%' ");
            str.Append(" Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            // B.Qty<>0 is part of the ON clause, so a product with zero net quantity still
            // appears. Its B columns are null and show as "0.00".
            str.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID and B.Qty<>0 ");
            // The comma joins with PType_Units_Ext and PType_Units are bound in the WHERE to the
            // default unit. A product without a default unit row is dropped from the report.
            str.Append(" ,PType_Units_Ext e  ,PType_Units c");
            // Only undeleted products are kept: the children of PTypeID_, or PTypeID_ itself when
            // it has no children. pow6 applies the product-rights user.
            str.Append(" Where P.typeid=e.ptypeid and e.IsDefaultUnit='1' and e.unitsid=c.unitsid and P.Deleted='0' and (P.ParID ='" + PTypeID_ + "'  Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))       " + pow6 + " ");
            str.Append("  " + pow3 + " ");
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);

        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">部门ID</param>
        /// <param name="OperatorId">员工ID</param>
        /// <param name="nBillID">单据ID</param>
        /// <param name="AudStat">审核标示 0：表示打回 1表示审核 2 撤销</param>
        /// <param name="AudExplain">审核意见</param>
        /// <param name="BillIndexType">单据类型</param>
        /// <param name="strReturnBillCode">退回单据编码(单据类型为2时有效）</param>
        /// <returns></returns>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // bit is looked up from the original BillIndexType and EditionName before
            // BillIndexType is rewritten.
            string bit = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();

            // BillIndexType is reduced to two codes. 300, 301 and 0 become "0"; everything else
            // becomes "2". For example, "158" is sent as "2".
            if (BillIndexType == "300" || BillIndexType == "301")
            {//退货和报损审核
                BillIndexType = "0";
            }
            if (BillIndexType == "0")
            {
                BillIndexType = "0";
            }
            else
            {
                BillIndexType = "2";
            }
            // All values go to the procedure as parameters, not spliced into text. AudStat keeps
            // the 0/1/2 meaning from the doc comment.
            IDataParameter[] parameters ={
                                            new SqlParameter("@OperatorId",OperatorId),
                                            new SqlParameter("@nBillID",nBillID),
                                            new SqlParameter("@AudStat",AudStat),
                                            new SqlParameter("@AudExplain",AudExplain),
                                             new SqlParameter("@BillIndexType",BillIndexType),
                                              new SqlParameter("@strReturnBillCode",strReturnBillCode),
                                          };
            // The procedure's outcome as reported by IsRunProcedure is returned unchanged as the
            // bool.
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorBillAuditingDeal", parameters))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // Same permission load as the other reports. Here PNum, BNum and ENum are the method's
            // own arguments, passed by ref.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string summ = "";
            string pow = "";
            string pow2 = "";
            string pow3 = "";
            string pow4 = "";
            string pow5 = ""; //部门 
            string pow6 = "";//仓库
            string pow7 = "";
            string pow8 = "";

            // The empty string gives like '%'. Otherwise the list is split, and a single element
            // uses the whole string as one prefix. Unlike the other reports there is no Trim, so a
            // value of spaces is split and used as is.
            if (STypeID_.ToString() == "")   //部门
            {
                pow5 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] s = STypeID_.Split(',');
                for (int k = 0; k < s.Length; k++)
                {
                    if (s.Length == 1)
                    {
                        pow5 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
                    }
                    else if (k == 0)
                    {

                        pow5 = pow5 + "  And ( B.STypeID like '" + s[k] + "%'  ";
                    }
                    else if (k == s.Length - 1)
                    {
                        pow5 = pow5 + "  or B.STypeID like '" + s[k] + "%' ) ";
                    }
                    else
                    {
                        pow5 = pow5 + "  or B.STypeID like '" + s[k] + "%'  ";
                    }
                }

            }
            // Warehouse filter on A.KTypeID, with the same empty, single and OR-list forms as
            // above.
            if (KTypeID_.ToString().Trim() == "")
            {
                pow6 = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] aa1 = KTypeID_.Split(',');
                if (aa1.Length == 1)
                {
                    pow6 = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int k = 0; k < aa1.Length; k++)
                    {
                        if (k == 0)
                        {
                            pow6 = pow6 + "  and (A.KTypeID Like  '" + aa1[k] + "%' ";
                        }
                        else if (k == aa1.Length - 1)
                        {
                            pow6 = pow6 + "  or A.KTypeID like '" + aa1[k] + "%' ) ";
                        }
                        else
                        {
                            pow6 = pow6 + "  or A.KTypeID like '" + aa1[k] + "%'  ";
                        }
                    }
                }

            }

            string pow9 = string.Empty;


            // The fragments fit together as follows. pow is the outer table, pow2 the ON condition
            // for BB, and pow9 the start of the outer WHERE. pow4 and pow3 add the customer-rights
            // table and its link, while pow7 and pow8 add the employee-rights join and condition
            // inside BB.
            if (UserId == "00001")
            {
                pow = " PType W ";
                pow2 = " BB.TypeID=w.typeId";
                pow9 = "BB.TypeID=W.typeId";
                pow4 = "  ";
                pow3 = "";
            }
            else
            {
                // With PType W every product is left-joined to the lines, and the WHERE built from
                // pow9 keeps only products that have lines. With Belrator_PRight W the same test
                // against p also drops rights whose product is missing.
                if (PNum == "1")
                {
                    pow = " PType W ";
                    pow2 = " BB.TypeID=w.typeId";
                    pow9 = "BB.TypeID=W.typeId";
                }
                else
                {
                    pow = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    pow2 = " BB.TypeID=w.rightid";
                    pow9 = "BB.TypeID=p.typeId";

                }
                // Customer rights: pow4 comma-joins Belrator_BRight wb, left-joined to btype only
                // for UserId. pow3 then requires the bill's BJSTypeID to match one of those btype
                // rows.
                if (BNum == "1")
                {
                    pow4 = "  ";
                    pow3 = "";
                }
                else
                {
                    pow4 = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    pow3 = " and bb.BJSTypeID=bbb.typeId";
                }
                // Employee rights are applied inside BB. we is joined on the bill's employee and
                // filtered on UserId through pow8.
                if (ENum == "1")
                {
                    pow7 = "";
                }
                else
                {
                    pow7 = "  left join  Belrator_eRight we   on a.etypeId=we.RightID ";
                    pow8 = " and we.Etypeid='" + UserId + "'  ";
                }
            }

            // Each output row is one bill line, carrying the bill header, the customer, the
            // warehouse, the product, the employee and the formatted amounts.
            str.Append(" Select BB.BillCode,CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BillName,BB.BWLTypeID AS BTypeID_,BB.BWLUserCode as BTypeCode,BB.BWLFullName as BTypeName,  BB.BJSTypeID AS BJSTypeID_,BB.BJSUserCode as BJSTypeCode,BB.BJSFullName as BJSTypeName, BB.STtypeId,BB.STUserCode,BB.STFullName,  ");
            str.Append(" BB.TypeID AS PTypeID_,BB.Area,BB.PStandard,BB.PType,BB.UserCode as PTypeCode,BB.FullName as PTypeName, BB.EtypeID AS EtypeID,BB.EUserCode AS EUserCode,BB.EFullname AS EFullname,  ");
            str.Append(" BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From  " + pow + " ");
            // TOP 100 PERCENT lets the derived table carry an ORDER BY. The final row order comes
            // from the outer order by BB.BillDate desc.
            str.Append(" left join  ( select top 100 percent  A.BillCode,A.BillDate,BT.TypeID AS BJSTypeID,BT.UserCode AS BJSUserCode,BT.FullName AS BJSFullName, BB.TypeID AS BWLTypeID,BB.UserCode AS BWLUserCode,BB.FullName AS BWLFullName,ee.typeId AS EtypeID,ee.UserCode AS EUserCode,ee.FullName AS EFullname,bn.BillName,sss.typeId AS STtypeId,sss.UserCode AS STUserCode,sss.FullName AS STFullName, P.TypeID,P.UserCode,p.Area, p.Standard AS PStandard,p.Type AS PType,P.FullName,    ");
            // Bill types 11 and 12 are labelled 销售; every other type selected below is labelled
            // 退货.
            str.Append(" Case A.BillType  When '11' Then '销售' When '12' Then '销售'  Else '退货' End as Type,   PType_Units.FullName Unit1,  ");
            // Qty and Total are negated, but Price is not. A line with B.Qty -3 shows Qty "3.00".
            // In the Total CASE both branches give -B.total with two decimals.
            str.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            str.Append(" CASE WHEN Cast(B.Price as int)=B.Price THEN Cast(Cast(B.Price as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END as Price,   ");
            str.Append(" CASE WHEN Cast(-B.total  as int)=B.total  THEN Cast(Cast(-B.total  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.total  as decimal(18,2)) as varchar(20)) END as Total ");
            // BT and bb both join on dealbtypeid, so the BJS columns and the BWL columns describe
            // the same record. The default unit is left-joined, so a product without one shows a
            // null Unit.
            str.Append("  from billindex A  " + pow7 + "  ,InOutstocktable B ,BType BT,btype bb,dbo.employee ee,billname bn,stock sss,PType P left JOIN PType_Units_Ext  p1 ON p1.PtypeID=p.typeId AND p1.IsDefaultUnit='1' LEFT JOIN PType_Units ON p1.UnitsId= PType_Units.UnitsId   ");
            // Only non-red-worded, non-draft bills of the five listed types are included.
            // P.Deleted='0' drops lines of deleted products.
            str.Append(" Where   (A.BillType='11' Or A.BillType='12' Or A.BillType='45' Or A.BillType='24' Or A.BillType='160' )  ");
            str.Append(" and A.RedWord='0' and A.Draft='0'   and A.billNumberId=B.billNumberId AND sss.typeId=a.ktypeid  " + pow8 + "");
            str.Append(" and B.PTypeID=P.TypeID And P.Deleted='0'   and  BT.typeId=A.dealbtypeid  AND bb.typeId=a.DEALBTYPEID  AND a.etypeid=ee.typeId AND bn.Billtype=a.BillType ");
            str.Append(" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            str.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + pow6 + pow5 + "");
            str.Append("    and A.ETypeID like  '" + ETypeID + "%'     ORDER BY  a.BillDate ASC   ");
            // pow2 is the join condition. pow4, when present, follows it as further comma-joined
            // tables.
            str.Append(" ) BB  on " + pow2 + " " + pow4 + " ");
            // pow9 keeps only products that matched a bill line. summ is always empty here.
            str.Append(" where " + pow9 + " " + pow3 + "   " + summ + "   order by BB.BillDate desc ");
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);


        }

        /// <summary>
        /// The result has at most two rows, both with the columns of the "Qty" procedure result
        /// plus MonthmAX. The first is the first "Qty" row, tagged "1"; the second is the first
        /// "TOTAL" row, tagged "0". Copy followed by Clear leaves dt with dt1's columns and no
        /// rows.
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dt1 = ExecProcedure(DbName, StypeId, Cmode, Operatorid, "Qty").Copy();
            dt1.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow row in dt1.Rows)
            {
                row["MonthmAX"] = "1";
            }
            dt = dt1.Copy();
            dt.Clear();
            if (dt1.Rows.Count > 0)
            {
                dt.Rows.Add(dt1.Rows[0].ItemArray);
            }
            // dt2's first row is added by ItemArray, so its columns must line up in order with
            // dt's. A longer array makes Rows.Add throw. If the "Qty" result is empty, the "TOTAL"
            // row becomes the only row.
            DataTable dt2 = ExecProcedure(DbName, StypeId, Cmode, Operatorid, "TOTAL").Copy();
            dt2.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow row in dt2.Rows)
            {
                row["MonthmAX"] = "0";
            }
            if (dt2.Rows.Count > 0)
            {
                dt.Rows.Add(dt2.Rows[0].ItemArray);
            }

            return dt;
        }

        /// <summary>
        /// 拆分
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STYPEID_">部门ID</param>
        /// <param name="OperatorId">员工ID</param>
        ///  <param name="BillNumberId">单据ID</param>
        ///  <param name="BillIndexType">单据类型</param>
        /// <returns></returns>
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            // bit is looked up but not used; jj is not passed on.
            string bit = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            DataTable dt = new DataTable();
            IDataParameter[] parameters ={
                                            new SqlParameter("@OperatorId",OperatorId),
                                           new SqlParameter("@BillNumberId",BillNumberId),
                                            new SqlParameter("@BillIndexType",BillIndexType),
                                          };
            // This calls PR_BelratorAuditingBillDetails (plural), not the
            // PR_BelratorAuditingBillDetail used by IsAndits. BillIndexType is passed exactly as
            // received.
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAuditingBillDetails", parameters, dt);

        }

        public override string GetTimes(string DbName)
        {
            // Reads the first column of the Belrator_Sysdata row whose TypeName is DbDateTimer.
            string typevalues = SQLDBManger.getDbHelper(DbName).sqltoname(" SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'", 0);
            // An empty value from sqltoname is reported as "-1". Any other text is returned as
            // stored.
            if (typevalues.Length == 0)
            {
                return "-1";
            }
            else
            {
                return typevalues;
            }

        }

        /// <summary>
        /// 获取单据信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">部门ID</param>
        /// <param name="OperatorId">员工ID</param>
        /// <param name="BillNumberId">单据ID</param>
        /// <param name="BillIndexType">单据类型</param>
        /// <returns></returns>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            DataTable dt = new DataTable();
            // BillIndexType is passed to PR_BelratorAuditingBillDetail without any remapping.
            string bit = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();

            IDataParameter[] parameters ={
                                            new SqlParameter("@OperatorId",OperatorId),
                                            new SqlParameter("@BillNumberId",BillNumberId),
                                            new SqlParameter("@BillIndexType",BillIndexType),
                                          };
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAuditingBillDetail", parameters, dt);
        }

        /// <summary>
        /// 查询审核单据明细
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">部门ID</param>
        /// <param name="OperatorId">员工ID</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BillCode">单据编码</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="Comment">单据描述</param>
        /// <param name="IfAudit">是否已审核0：未审核 1已审核</param>
        /// <returns></returns>
        public override DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            string bit = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // A null BillTypeID becomes "" when bit is also empty, so the parameter carries a
            // value rather than null.
            if (bit == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            DataTable dt = new DataTable();

            // The ifs run in sequence on the updated value: 35 becomes 158, 8 becomes 300, 7
            // becomes 301, 141 becomes 201 and 145 becomes 202, while 66 and 34 stay. No result
            // equals a later input, so each value is remapped at most once, and unlisted codes
            // pass through.
            if (BillTypeID == "35")               //报溢
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")                 //报损
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")                 //码单拆分
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")                 //采购退货
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")                 //销售退货
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")                 //批发退货
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")                 //采购退货
            {
                BillTypeID = "202";
            }

            // STypeID_ is sent as @Stypeid alongside the filters, and IfAudit selects unaudited or
            // audited bills as the doc comment describes.
            IDataParameter[] parameters ={
                                            new SqlParameter("@OperatorId",OperatorId),
                                            new SqlParameter("@StartDate",StartDate),
                                             new SqlParameter("@EndDate",EndDate),
                                              new SqlParameter("@BillCode",BillCode),
                                               new SqlParameter("@BillTypeID",BillTypeID),
                                                new SqlParameter("@Comment",Comment),
                                                new SqlParameter("@IfAudit",IfAudit),
                                                   new SqlParameter("@Stypeid",STypeID_)
                                        };
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryMeAuditingBill", parameters, dt);
        }
        /// <summary>
        /// 审核单据是否可反审核
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">部门ID</param>
        /// <param name="OperatorId">员工ID</param>
        /// <param name="BillNumberId">单据ID</param>
        /// <param name="BillType">单据类型</param>
        /// <returns></returns>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            string bit = Billtype.GetBillTypeid(BillType, EditionName).Trim();
            // The same code remapping as in IsApproved, with 190 also passed through unchanged. It
            // must stay in step with the codes PR_BelratorUnCheckBill expects.
            if (BillType == "35")               //报溢
            {
                BillType = "158";
            }
            if (BillType == "8")                 //报损
            {
                BillType = "300";
            }
            if (BillType == "66")                 //码单拆分
            {
                BillType = "66";
            }
            if (BillType == "34")                 //采购退货
            {
                BillType = "34";
            }
            if (BillType == "7")                 //销售退货
            {
                BillType = "301";
            }
            if (BillType == "141")                 //批发退货
            {
                BillType = "201";
            }
            if (BillType == "145")                 //采购退货
            {
                BillType = "202";
            }
            if (BillType == "190")
            {
                BillType = "190";
            }
            IDataParameter[] parameters ={
                                            new SqlParameter("@OperatorId",OperatorId),
                                            new SqlParameter("@BillNumberId",BillNumberId),
                                             new SqlParameter("@BillType",BillType),
                                          };
            // Returns whatever IsRunProcedure reports for PR_BelratorUnCheckBill.
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorUnCheckBill", parameters))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
