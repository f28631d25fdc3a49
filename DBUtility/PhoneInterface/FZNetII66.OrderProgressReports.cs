/*
 * Builds and runs dealer balance, visit, order-progress and stock-analysis report queries as T-SQL
 * text against the database chosen by DbName. Each report method is a `FZNetII66` override that
 * first passes the login to `getUserPower` to fill the shared permission fields `PNum`, `BNum` and
 * `KNum`, which its branches then test against "1". Every caller-supplied string goes through
 * `SqlText` so it can sit inside a quoted SQL literal. The fragments are spliced into a
 * `StringBuilder` and run through `SQLDBManger.getDbHelper(DbName)`. Type IDs are hierarchical
 * text codes, so most filters are prefix `LIKE 'x%'` matches.
 */
using System;
using System.Web;
using System.Data;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Transactions;
using Model;
using DBUtility;
using System.Data.SqlTypes;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using DBUtility.DBManager;
using System.Runtime.Serialization.Json;


namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {

        /// <summary>
        ///经销商账目统计表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            // The permission fields are passed by ref and read below, so this call must come
            // before any branch that tests them. It receives `UserId` before escaping.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Doubles single quotes so each value can be placed between quotes in the SQL text
            // below. A null stays null.
            STypeID_ = SqlText(STypeID_);
            BTypeID_ = SqlText(BTypeID_);
            UserId = SqlText(UserId);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Type = "";
            string Type2 = "";
            // Login "00000" and users whose dealer flag is "1" read every dealer, with no rights
            // table in either FROM clause.
            if (UserId == "00000")
            {
                Type = " BType B ";
                Type2 = " where ";
            }
            else if (BNum == "1") //所有经销商的权限
            {
                Type = " BType B ";
                Type2 = " where ";


            }
            else
            {
                // Other users start from their rows in `Belrator_DealersBRight`. The later
                // `BB.TypeID=B.TypeID` condition drops right rows with no matching `BType`, so
                // this left join acts as an inner join.
                Type = " Belrator_DealersBRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                // Limits the aggregated `BranchBtype` rows to dealers the user holds a right for.
                // The text ends in "and" so that the `BtypeID` condition appended next completes
                // it.
                Type2 = " ,Belrator_DealersBRight w where  w.RightID=BR.BTypeID and w.Etypeid='" + UserId + "' and  ";
            }
            string Condition5 = "";
            // An empty branch list becomes `LIKE '%'`, which matches every non-null `BranchId`.
            if (STypeID_.ToString().Trim() == "")//如果是全部则sql里也条件
            {
                Condition5 = "  And BR.BranchId like '" + STypeID_ + "%'  ";

            }
            else
            {
                string[] BranchId = STypeID_.Split(',');
                if (BranchId.Length == 1)//单个门店
                {
                    Condition5 = "  And BR.BranchId like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // Builds a bracketed OR group. For "01,02,03" the result is "And (BR.BranchId
                    // like '01%' or BR.BranchId like '02%' or BR.BranchId like '03%' )". A single
                    // id is handled above, so the loop always has a first and a last element.
                    for (int i = 0; i < BranchId.Length; i++)
                    {
                        if (i == 0)//第一
                        {
                            Condition5 = Condition5 + "  And (BR.BranchId like '" + BranchId[i] + "%'  ";
                        }
                        else if (i == BranchId.Length - 1)//最后一个
                        {
                            Condition5 = Condition5 + "  or BR.BranchId like '" + BranchId[i] + "%' ) ";
                        }
                        else//中间的
                        {
                            Condition5 = Condition5 + "  or BR.BranchId like '" + BranchId[i] + "%'  ";
                        }


                    }


                }
            }
            // "00000" is mapped to an empty id, so the final filter matches dealers whose `ParID`
            // is the empty string.
            if (BTypeID_ == "00000")
            {
                BTypeID_ = "";
            }
            sb.Append("  Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName, ");
            //经销商企业付货款默认存负数为了以前还是能显示正常则加上下面这句，以前如果利润大于单据金额强制显示为单据金额（原因是以前是权限里设置的共用一个账号 可以操作多个不同客户 当断头单据在执行又要显示在用户的应收里）
            sb.Append(" case when b.UserType='2' then  Cast(Cast(((IsNull(bb.ArTotal, 0)) - (IsNull(BB.ApTotal, 0)) ) as decimal(18,2)) as varchar(20))   else ");
            // The inner CASE yields `APTotal` only when `ARTotal` formats as '0.00' and is NULL
            // otherwise, yet both outcomes format `ARTotal` with two decimals. A NULL `ARTotal`
            // makes the test unknown and falls to the ELSE, giving '0.00'. For 12.5 the result is
            // '12.50'.
            sb.Append(" CASE WHEN Cast(BB.ARTotal-(case when Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))='0.00' then BB.APTotal end) as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))   ");
            sb.Append(" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END  end  as ARTotal , ");
            // For `UserType` '1', the payable column is the net `APTotal` minus `ARTotal`. For
            // `UserType` '2`, the receivable column above is the net the other way round.
            sb.Append("  case when b.UserType='1' then     Cast(Cast(((IsNull(bb.APTotal, 0)) - (IsNull(BB.ARTotal, 0))) as decimal(18,2)) as varchar(20))   else ");
            // Whole and fractional values both come out with two decimals. A NULL `APTotal`
            // reaches the ELSE and becomes '0.00'.
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))  ");
            sb.Append("   ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  end APTotal  ");
            sb.Append(" From " + Type + " ,(");
            // Per-dealer totals across branches: receivable net of `deposit00`, and payable.
            sb.Append(" Select  BR.BtypeID  as TypeID,Sum(ARTotal-deposit00) as ARTotal,Sum(APTotal) as APTotal    ");
            sb.Append(" From BranchBtype BR " + Type2 + " BR.BtypeID Like '%'      " + Condition5);
            sb.Append(" Group By  BR.BtypeID  ) BB where BB.TypeID=B.TypeID    ");
            // Keeps undeleted direct children of the chosen dealer, plus the dealer itself when it
            // is a leaf (`sonnum` '0'), so the report drills one level at a time.
            sb.Append(" and B.Deleted='0' and (B.ParID='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");

            // The query is built here and run only once.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

        }

        #region json 拜访统计报表
        /// <summary>
        /// Visit report: lists one employee's completed sign-ins at dealers that appear in no
        /// active visit plan, within a date range.
        /// </summary>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            // Escaped before being embedded in the literal SQL below.
            ename = SqlText(ename);
            bdate = SqlText(bdate);
            edate = SqlText(edate);
            DataTable _out_result = new DataTable();
            // `DISTINCT` removes duplicates created by several lode rows per dealer and login.
            // Only users who are not deleted and not stopped supply a login name. Because of the
            // `btype.deleted` test in WHERE, sign-ins with no matching `btype` row drop out. Dates
            // compare the first 11 characters of `Time` as text, so `bdate` and `edate` must use
            // the same text layout to order correctly.
            string strSql = " select distinct  S.EmployeeID,s.Address QiandaoAddress,s.Time QiandaoDate,S.BtypeID,SUBSTRING(s.Time,1,11) datetime,btype.fullname fullname,btype.Area address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname    from Belrator_Signing s "

                          + " left join btype on btype.typeid =s.BtypeID "
                          + "    LEFT JOIN Belrator_BtypeCusLode CUSlode "
                          + "   ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID "
                          + "   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE "
                          + "   ON TYPEE.Num=CUSlode.lodeid   "

                          + "   where "
                          + "  S.BtypeID!=''  and s.EndTime!=''  and  s.obligate2!='1' and btype.deleted!='1' AND S.BtypeID NOT IN "
                          + "  (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p "
                          + "  where "
                          + "  l.billid=p.billid and p.deleted!='1' and p.isstop!='1' "
                          + "  ) and s.EmployeeID='" + ename + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and SUBSTRING(s.Time,1,11)<='" + edate + "'";
            // Returns the first table of the result set.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        #endregion

        /// <summary>
        /// 货品订货进度统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="CountNub"></param>
        /// <param name="NotZreo"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate,
            string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            // Loads the permission flags before they are tested below. Only the values used in the
            // SQL are escaped afterwards.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = SqlText(LoginID);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            JHBeginDate = SqlText(JHBeginDate);
            JHEndDate = SqlText(JHEndDate);
            STypeID_ = SqlText(STypeID_);
            KTypeID_ = SqlText(KTypeID_);
            BTypeID_ = SqlText(BTypeID_);
            ETypeID_ = SqlText(ETypeID_);
            PTypeID_ = SqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Type = "";
            string Type2 = "";
            string Condition4 = "";
            string Condition5 = "";
            string Condition11 = "";
            string Condition12 = "";
            // A dealer id of "00000" skips every rights join. The product, order and stock queries
            // then use plain WHERE clauses.
            if (BTypeID_ == "00000")
            {
                Type = " PType P ";
                Type2 = " where ";
                Condition11 = " where ";
            }
            else
            {
                if (PNum == "1") //所有货品的权限
                {
                    Type = " PType P ";

                }
                else
                {
                    // For users limited to some products, this joins their product rights.
                    // `Condition12` later applies the login filter in the outer WHERE, which turns
                    // the left join into a filter.
                    Type = " PType P left join Belrator_PRight W   on W.RightID=P.typeId  ";
                    Condition12 = " and w.Etypeid='" + LoginID + "' ";

                }
                // These branches pick the rights tables for the order subquery. The first match
                // wins: all dealers, then all products with dealer rights, then all warehouses
                // with product and dealer rights, and otherwise product, dealer and warehouse
                // rights.
                if (BNum == "1") //所有经销商的权限
                {
                    Type2 = " where ";

                }
                else if (PNum == "1")//判断权限
                {
                    // Each `Type2` ends in "and" so the `VchType` condition appended later closes
                    // it. " where " plays the same role when there is no restriction.
                    Type2 = " ,Belrator_BRight w where w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and ";

                }
                else if (KNum == "1")//判断权限
                {
                    Type2 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=d.PTypeID and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";

                }
                else//判断权限
                {
                    // The warehouse right is checked on the order header's `KtypeId` (`dx`).
                    // Product and dealer rights are checked on the order line (`d`).
                    Type2 = " ,Belrator_PRight wp,Belrator_BRight w,Belrator_kRight wk where wp.RightID=d.PTypeID and wk.RightID=dx.KtypeId  and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wk.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";

                }



                // Rights for the stock subquery depend only on the product and warehouse flags.
                // Each form again ends ready for the `ktypeid` join condition.
                if (PNum == "1") //所有货品的权限
                {
                    Condition11 = " where ";

                }
                else if (KNum == "1")//判断权限
                {
                    Condition11 = "   ,Belrator_PRight wp where wp.RightID=g.PTypeID    and wp.Etypeid='" + LoginID + "' and  ";

                }
                else//判断权限
                {
                    Condition11 = "   ,Belrator_PRight wp,Belrator_kRight w  where wp.RightID=g.PTypeID  and w.RightID=g.KtypeId and w.Etypeid='" + LoginID + "'    and wp.Etypeid='" + LoginID + "' and  ";

                }

            }
            // The optional `JH` dates bound the order's `ToDate`. The empty ones add nothing.
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                Condition4 = Condition4 + " AND dx.ToDate >= '" + JHBeginDate + "' ";
            }
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                Condition4 = Condition4 + " AND dx.ToDate <= '" + JHEndDate + "' ";
            }
            if (!string.IsNullOrEmpty(ETypeID_))
            {
                Condition4 = Condition4 + " AND d.EtypeId LIKE '" + ETypeID_ + "%' ";
            }
            if (!string.IsNullOrEmpty(BTypeID_))
            {
                Condition4 = Condition4 + " AND d.BtypeId LIKE '" + BTypeID_ + "%' ";
            }
            // A branch filter joins `Branch` and keeps orders whose branch sits under the given
            // branch prefix, or is a leaf starting with it.
            if (!string.IsNullOrEmpty(STypeID_))
            {
                Condition5 = Condition5 + " left join Branch b ON d.BranchId=b.BranchId  ";
                Condition4 = Condition4 + "   AND  (b.ParID LIKE '" + STypeID_ + "%' Or (b.BranchId LIKE '" + STypeID_ + "%' and b.sonnum='0'))  ";
            }
            sb.Append(" SELECT  p.typeid AS ptypeid,p.SonNum,d.qty1 OrderQty,d.qty2 OrderToQty,d.Total OrderTotal, ");
            sb.Append("         d.qty1 - d.qty2 AS qty3,G.qty AS Stockqty,CosTTotal StockTotal, ");
            // `CompleteRate` is the delivered quantity as a percentage of the ordered quantity. A
            // zero ordered quantity becomes NULL, so no division by zero happens. With decimal
            // quantities, 30 of 40 gives 75.00.
            sb.Append("        cast(d.qty2/(case d.qty1 when 0 then null else d.qty1 end)*100 as dec(18,2)) CompleteRate,p.Unit1 Unit,p.FullName PFullName,p.UserCode PUserCode ");
            sb.Append(" FROM   " + Type);
            // Truncating product ids rolls every product up to the level just below the chosen
            // category. With `PTypeID_` "00001" and `j` 5, the id "000010000300007" becomes
            // "0000100003", which equals the child category's `typeid` joined on below.
            sb.Append("   left JOIN ( SELECT  SUBSTRING(Ptypeid,1,len('" + PTypeID_ + "')+" + j + ") AS PtypeID,SUM(qty1) AS qty1, ");
            sb.Append("    SUM(qty2) AS qty2,SUM(total) AS total ");
            sb.Append("   FROM    ( SELECT  d.ptypeid,SUM(d.Qty) AS [Qty1], ");
            sb.Append(" SUM(CASE dx.isover WHEN 0 THEN d.Toqty  ELSE ( CASE WHEN d.qty < d.toqty THEN d.toqty ELSE  ");
            sb.Append(" CASE WHEN 0 = 1 then d.qty ELSE d.toqty END  END )  END ) AS qty2, ");
            sb.Append(" SUM(d.bargaintotal) AS total,dx.vchtype ");
            // Order lines are joined to their header by `Vchcode`. The permission text in `Type2`
            // supplies the WHERE keyword.
            sb.Append("  FROM    BakDlyOrder d JOIN dlyndxorder dx ON d.Vchcode = dx.Vchcode " + Condition5 + Type2);
            // Only headers of `VchType` 8 dated between `BeginDate` and `EndDate` inclusive are
            // counted, plus the optional conditions gathered in `Condition4`.
            sb.Append("    dx.VchType=8 AND   dx.Date BETWEEN '" + BeginDate + "' AND '" + EndDate + "' " + Condition4);
            sb.Append(" GROUP BY d.ptypeid,dx.VchType) T ");
            sb.Append("  GROUP BY SUBSTRING(Ptypeid,1,len('" + PTypeID_ + "')+" + j + ")  ) d ON d.ptypeid = p.typeid  ");
            sb.Append("  LEFT JOIN ( SELECT  SUBSTRING(ptypeid, 1, len('" + PTypeID_ + "')+" + j + ") AS ptypeid, ");
            // Stock is rolled up with the same prefix length, so it joins to the same category
            // rows as the orders.
            sb.Append("    SUM(Qty) qty,  SUM(Total) AS CostTotal  FROM    GoodsStocks g,stock s " + Condition11);
            sb.Append("       g.ktypeid = s.typeid ");
            // The warehouse filter matches warehouses under the prefix, or leaf warehouses whose
            // id starts with it.
            if (KTypeID_ != "")
            {
                sb.Append("AND (s.ParID like '" + KTypeID_ + "%' Or (s.TypeID like '" + KTypeID_ + "%' and s.sonnum='0'))       ");
            }
            if (STypeID_ != "")
            {
                sb.Append(" AND s.BranchID like '" + STypeID_ + "%'   ");
            }

            // The EXISTS tests keep only stock rows whose warehouse and product still exist.
            sb.Append("   AND EXISTS ( SELECT   1  FROM     Stock FilterK WHERE    s.typeid = Filterk.TypeID )    ");
            sb.Append("   AND EXISTS ( SELECT 1FROM   dbo.Ptype FilterP  WHERE  g.PtypeId = FilterP.TypeId ) ");
            sb.Append("   GROUP BY SUBSTRING(ptypeid, 1, len('" + PTypeID_ + "')+" + j + ") ");
            // The outer rows are undeleted children of `PTypeID_`, or the category itself when it
            // is a leaf. Orders and stock are left-joined, so categories with neither still
            // appear.
            sb.Append("    ) G ON p.Typeid = G.Ptypeid  WHERE  P.Deleted='0' and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))   " + Condition12);
            // Removes categories with no ordered quantity. A NULL from the left join also fails
            // the `> 0` test.
            if (NotZreo == 1)
            {
                sb.Append("    AND  d.qty1>0  ");
            }
            // Unlike the dealer report, this runs through `Query` and returns the first table.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 货品订货进度统计明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="CountNub"></param>
        /// <param name="NotZreo"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate,
            string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_,
            int CountNub, int NotZreo, int j)
        {
            // Same permission load as the summary report. Here the unrestricted case is triggered
            // by a product id of "00000", not by the dealer id.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = SqlText(LoginID);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            JHBeginDate = SqlText(JHBeginDate);
            JHEndDate = SqlText(JHEndDate);
            STypeID_ = SqlText(STypeID_);
            KTypeID_ = SqlText(KTypeID_);
            BTypeID_ = SqlText(BTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Type = "";
            string Type2 = "";
            string Condition4 = "";
            string Condition5 = "";
            string Condition12 = "";
            if (PTypeID_ == "00000")
            {
                Type = " PType Pa ";
                Type2 = " where ";
            }
            else
            {
                if (PNum == "1") //所有货品的权限
                {
                    Type = " PType Pa ";

                }
                else
                {
                    // Restricted users start from their product rights, and `Condition12` narrows
                    // those rights to the login.
                    Type = " Belrator_PRight W left join PType Pa on W.RightID=Pa.typeId  ";
                    Condition12 = " and w.Etypeid='" + LoginID + "'";

                }
                // Chooses the order-side rights tables with the same order of checks as the
                // summary report. The text ends in "and" so the `VchType` condition can follow.
                if (BNum == "1") //所有经销商的权限
                {
                    Type2 = " where ";

                }
                else if (PNum == "1")//判断权限
                {
                    Type2 = " ,Belrator_BRight w where w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and ";

                }
                else if (KNum == "1")//判断权限
                {
                    Type2 = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=d.PTypeID and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";

                }
                else//判断权限
                {
                    Type2 = " ,Belrator_PRight wp,Belrator_BRight w ,Belrator_KRight wK where wp.RightID=d.PTypeID   AND wK.RightID=dX.KtypeId and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wK.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";

                }
            }
            // The stock-side rights are set regardless of the "00000" case, and depend only on the
            // product and warehouse flags.
            string Condition11 = "";
            if (PNum == "1") //所有货品的权限
            {
                Condition11 = " WHERE  ";

            }
            else if (KNum == "1")//判断权限
            {
                Condition11 = "   ,Belrator_PRight wp where wp.RightID=g.PTypeID    and wp.Etypeid='" + LoginID + "' and  ";

            }
            else//判断权限
            {
                Condition11 = "   ,Belrator_PRight wp,Belrator_kRight w  where wp.RightID=g.PTypeID  and w.RightID=g.KtypeId and w.Etypeid='" + LoginID + "'    and wp.Etypeid='" + LoginID + "' and  ";

            }
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                Condition4 = Condition4 + " AND dx.ToDate >= '" + JHBeginDate + "' ";
            }
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                Condition4 = Condition4 + " AND dx.ToDate <= '" + JHEndDate + "' ";
            }
            // Missing order or stock quantities from the left joins are reported as 0.
            // `StockTotal` stays NULL when no stock row matches.
            sb.Append(" SELECT  p.ptypeid AS ptypeid, ");
            sb.Append("  ISNULL(qty1, 0) AS  OrderQty, ");
            sb.Append("  ISNULL(qty2, 0) AS  OrderToQty, ");
            sb.Append("  ISNULL(total, 0) AS  OrderTotal, ");
            sb.Append(" ISNULL(d.qty1 - d.qty2, 0) AS qty3, ");
            sb.Append(" ISNULL(G.qty, 0) AS Stockqty, ");
            sb.Append("  CosTTotal StockTotal,   G.qty,p.Unit,p.PFullName,p.PUserCode,   ");
            sb.Append(" s.SizeId,s.Name SizeName,s.BarCode SizeCode,c.ColorID,c.Name ColorName,c.BarCode ColorCode, ");
            sb.Append("  cast(d.qty2/(case d.qty1 when 0 then null else d.qty1 end)*100 as dec(18,2)) CompleteRate ");
            // Builds one row per leaf product for every pairing of its colours and sizes, because
            // both tables are left-joined on the product alone. Three colours and four sizes give
            // twelve rows.
            sb.Append("  FROM    ( SELECT    typeid ptypeid,   ps.sizeid,pc.colorid,porder,pa.Unit1 Unit,pa.FullName PFullName,pa.UserCode PUserCode  ");
            sb.Append("  FROM   " + Type);
            sb.Append(" LEFT JOIN PtypeColor pc ON pa.typeid = pc.ptypeid  ");
            sb.Append("   LEFT JOIN PtypeSize ps ON pa.typeid = ps.ptypeid ");
            sb.Append("    WHERE pa.Deleted=0 AND pa.SonNum=0  AND pa.typeid <> '00000' " + Condition12);
            // For a real category, keeps leaf products whose parent or own id starts with the
            // prefix.
            if (PTypeID_ != "00000")
            {
                sb.Append("   AND  (Pa.ParID  LIKE '" + PTypeID_ + "%' Or Pa.TypeID LIKE '" + PTypeID_ + "%' )   ");
            }
            sb.Append("   ) p ");
            sb.Append("  LEFT JOIN ( SELECT  Ptypeid, SUM(qty1) AS qty1, SUM(qty2) AS qty2, ");
            sb.Append("    SUM(total) AS total, sizeid, colorid ");
            sb.Append("  FROM    ( SELECT  d.ptypeid, SUM(dd.Qty) AS Qty1, ");
            sb.Append(" \tSUM(CASE dx.isover WHEN 0 THEN dd.Toqty  ");
            sb.Append(" \tELSE  ");
            sb.Append(" \t( CASE WHEN dd.qty < dd.toqty THEN dd.toqty ELSE  ");
            sb.Append(" \tCASE WHEN 0 = 1 then dd.qty ELSE dd.toqty END  ");
            sb.Append(" END )  END ) AS qty2,               ");
            // If a group's ordered quantity sums to zero, its value is reported as 0.
            sb.Append(" CASE SUM(dd.qty) WHEN 0 THEN 0 ELSE SUM(dd.bargaintotal) END AS total, ");
            sb.Append(" dd.sizeid, dd.colorid, dx.vchtype ");
            sb.Append(" FROM    BakDlyOrder d JOIN ");
            sb.Append(" \tbakdlyOrderDetail dd ON d.DlyOrder = dd.DlyOrder ");
            sb.Append(" \tJOIN dlyndxorder dx ON d.Vchcode = dx.Vchcode " + Condition5 + Type2);
            // An empty dealer id becomes `LIKE '%'`, which matches any dealer. `Condition5` is
            // never filled in this method, so the join text carries only the rights part.
            sb.Append("    dx.VchType=8 AND   dx.BtypeId LIKE '" + BTypeID_ + "%' AND dx.Date BETWEEN '" + BeginDate + "' AND '" + EndDate + "'  " + Condition4);
            sb.Append(" GROUP BY d.ptypeid,dx.vchtype,dd.sizeid,dd.colorid ) t ");
            sb.Append("  GROUP BY ptypeid,  sizeid, colorid ");
            sb.Append("  ) d ON d.ptypeid = p.ptypeid ");
            // Orders must match on product, size and colour, so each quantity lands on exactly one
            // grid cell.
            sb.Append("   AND d.sizeid = p.sizeid  AND d.colorid = p.colorid ");
            // Stock is summed per product, size and colour from the stock detail rows, with the
            // warehouse and branch filters below.
            sb.Append("   LEFT JOIN ( SELECT  g.ptypeid, SUM(gd.Qty) qty, SUM(gd.Total) AS CostTotal, sizeid, colorid ");
            sb.Append("   FROM    GoodsStocks g,  dbo.Goodsstockdetail gd, stock s " + Condition11);
            sb.Append("       g.ktypeid = s.typeid AND gd.OrderId=g.OrderId  ");
            if (KTypeID_ != "")
            {
                sb.Append("   AND (s.ParID like '" + KTypeID_ + "%' Or (s.TypeID like '" + KTypeID_ + "%' and s.sonnum='0'))       ");
            }
            if (STypeID_ != "")
            {
                sb.Append(" AND s.BranchID like '" + STypeID_ + "%'   ");
            }
            sb.Append("  GROUP BY g.ptypeid,  sizeid, colorid ");
            sb.Append("   ) G ON p.ptypeid = g.ptypeid  AND p.sizeid = g.sizeid  AND p.colorid = g.colorid ");
            sb.Append("  LEFT JOIN Color c ON c.ColorId = p.ColorId ");
            sb.Append(" \tLEFT JOIN Size s ON s.SizeID = p.SizeID\t ");
            // Comparing with `LIKE '%'` drops rows whose size or colour is NULL, so products with
            // no colour or size entries vanish from the grid.
            sb.Append(" WHERE   CAST(p.sizeid AS VARCHAR(4)) LIKE '%' ");
            sb.Append("   AND CAST(p.colorid AS VARCHAR(4)) LIKE '%' ");
            // This refers to the ordered quantity from the order subquery. NULLs fail the test as
            // well.
            if (NotZreo == 1)
            {
                sb.Append("    AND  qty1>0  ");
            }

            // The order groups the rows per product, then by colour, then by size.
            sb.Append(" ORDER BY p.ptypeid,p.colorid, p.sizeid ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 库存分析查询
        /// </summary>
        /// <param name="STypeID_">所属分公司可为空则为全部</param>
        /// <param name="KTypeID_">所属库房为空则为全部</param>
        /// <param name="PTypeID_">类别可以等于00000则为全部</param>
        /// <returns></returns>
        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            // Fills two ref tables and returns a third. `dts` lists the warehouses for the
            // columns, `kdt` holds the category-by-warehouse cells, and the return value holds the
            // category rows.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = SqlText(LoginID);
            STypeID_ = SqlText(STypeID_);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Condition = "";  //类别
            string Condition3 = ""; //所属分公司
            string Condition4 = "";  //所属仓库
            string Condition5 = "";  //权限
            // An empty category or "00000" means all products. Otherwise it keeps products whose
            // parent starts with the prefix.
            if (!string.IsNullOrEmpty(PTypeID_) && PTypeID_ != "00000")
            {
                Condition = Condition + " and   p.ParID  like '" + PTypeID_ + "%' ";
            }
            // Every query joins undeleted `Ptype` as `p`, which the category condition relies on.
            // Users without rights to all products also join their product rights.
            if (PNum == "1") //所有货品的权限
            {
                Condition5 = "INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 ";
            }
            else
            {
                Condition5 = " INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 INNER JOIN   Belrator_PRight W on W.RightID=P.typeId and  w.Etypeid='" + LoginID + "'  ";
            }

            // Without rights to all warehouses, warehouse rights are joined on the stock row's
            // warehouse.
            if (KNum == "1")
            {
                Condition4 = Condition4 + "  ";
            }
            else
            {
                Condition5 = Condition5 + " INNER JOIN   Belrator_kRight wk on wk.RightID=a.ktypeId  and  wk.Etypeid='" + LoginID + "'  ";
            }

            // An empty warehouse list becomes `LIKE '%'`.
            if (KTypeID_.ToString().Trim() == "")//如果是全部则sql里也条件
            {
                Condition4 = "   And A.KTypeID like  '" + KTypeID_ + "%'  ";

            }
            else
            {
                // For "K1,K2", this produces "and (A.KTypeID Like 'K1%' or A.KTypeID like 'K2%' )
                // ". A single id takes only the first branch, which opens the bracket and leaves
                // it open.
                string[] KTypeID = KTypeID_.Split(',');
                for (int i = 0; i < KTypeID.Length; i++)
                {
                    if (i == 0)//第一
                    {
                        Condition4 = Condition4 + "  and (A.KTypeID Like  '" + KTypeID[i] + "%' ";
                    }
                    else if (i == KTypeID.Length - 1)//最后一个
                    {
                        Condition4 = Condition4 + "  or A.KTypeID like '" + KTypeID[i] + "%' ) ";
                    }
                    else//中间的
                    {
                        Condition4 = Condition4 + "  or A.KTypeID like '" + KTypeID[i] + "%'  ";
                    }
                }
                // Closes the bracket that a one-element list left open.
                if (KTypeID.Length == 1)
                {
                    Condition4 = Condition4 + " ) ";
                }
            }
            // An empty value or one without commas gives a single prefix match on the warehouse's
            // branch. Only a comma-separated list builds an OR group.
            if (STypeID_.ToString().Trim() == "")//如果是全部则sql里也条件
            {
                Condition3 = "   and s.Branchid like  '" + STypeID_ + "%'  ";
            }
            else if (STypeID_.Contains(",") == false)
            {
                Condition3 = "   and s.Branchid like  '" + STypeID_ + "%'  "; ;
            }
            else//门店
            {
                string[] BranchId = STypeID_.Split(',');
                for (int i = 0; i < BranchId.Length; i++)
                {
                    if (i == 0)//第一
                    {
                        Condition3 = Condition3 + "  And ( s.Branchid like '" + BranchId[i] + "%'  ";
                    }
                    else if (i == BranchId.Length - 1)//最后一个
                    {
                        Condition3 = Condition3 + "  or s.Branchid like '" + BranchId[i] + "%' ) ";
                    }
                    else//中间的
                    {
                        Condition3 = Condition3 + "  or s.Branchid like '" + BranchId[i] + "%'  ";
                    }
                }
                if (BranchId.Length == 1)
                {
                    Condition3 = Condition3 + " ) ";
                }
            }


            // The column list is the distinct warehouses holding at least one non-zero stock
            // detail row that passes every filter.
            sb.Append("  SELECT distinct  s.typeid KTypeID_,s.FullName KTypeName ");
            sb.Append("  FROM  stock s left JOIN GoodsStocks a  ON s.TypeID=a.KtypeId  "
                  + " INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId   " + Condition5);
            // Although `GoodsStocks` is left-joined, the inner join to the detail rows and this
            // WHERE clause drop warehouses with no stock rows.
            sb.Append("  WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)  AND c.Qty<>'0'  ");
            sb.Append("      " + Condition + Condition4 + Condition3);
            // The first query fills `dts`.
            dts = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];//库存分析主表（类型，库房）


            // A new builder is started for each query, so the earlier SQL text is discarded.
            sb = new StringBuilder();
            sb.Append("   SELECT * FROM ( ");
            // Quantities and totals are summed per rolled-up category and warehouse. The prefix
            // length plus `j` sets the level, as in the order reports.
            sb.Append(" SELECT    SUBSTRING(a.Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ") PTypeID_ , a.ktypeid KTypeID_,s.FullName KTypeName,SUM(ISNULL(c.Qty, 0)) AS Qty, SUM(ISNULL(c.total, 0)) total  ");
            sb.Append(" \tFROM    GoodsStocks a  ");
            sb.Append(" INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            sb.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId  " + Condition5);
            sb.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)   " + Condition + Condition4 + Condition3);
            // The wrapping query keeps only cells whose summed quantity is non-zero.
            sb.Append(" \tGROUP BY \t SUBSTRING(a.Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + "), a.ktypeid,s.FullName  ) a WHERE a.Qty<>'0'  ");

            // The second query fills `kdt`.
            kdt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];//库存分析主表（类型，库房）列


            sb = new StringBuilder();
            // Per-category totals across all matching warehouses, with names taken from `ptype`.
            sb.Append("   SELECT PTypeID_,p.SonNum,Qty,total,p.FullName PTypeName,p.UserCode PTypeCode FROM  ");
            sb.Append(" (SELECT SUBSTRING(a.Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ") PTypeID_, SUM(ISNULL(c.Qty, 0)) AS Qty, SUM(ISNULL(c.total, 0)) total  ");
            sb.Append(" FROM    GoodsStocks a   ");
            sb.Append(" INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            sb.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId  " + Condition5);
            sb.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)  ");
            // Only detail rows whose product, colour and size combination exists in `ptypebar` are
            // counted here. The cell query above has no such check.
            sb.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)\t  " + Condition + Condition4 + Condition3);
            sb.Append(" GROUP by SUBSTRING(a.Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ")   ) p1 ");
            // Left-joining `ptype` keeps a rolled-up id even when no undeleted category row
            // matches. Rows with a zero summed quantity are dropped.
            sb.Append(" \t\tLEFT JOIN  ptype p ON p1.PTypeID_=p.TypeID AND p.Deleted=0  WHERE  qty<>'0'  order by PTypeID_ ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];//库存分析主表（类型，库房）行
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each quote keeps a value such as O'Neil as one literal, 'O''Neil', once it
            // is wrapped in quotes.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
