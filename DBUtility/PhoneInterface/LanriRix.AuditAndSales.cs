/*
 * Runs audit, sales, stock, balance and VIP-card queries against the database that
 * SQLDBManger.getDbHelper returns for DbName. Most report methods first call getUserPower to load
 * the user's permission flags (PNum, BNum, KNum, ANum, SNum, ENum). A user other than "00000"
 * whose flag is not "1" gets extra joins against the matching Belrator_*Right table, which keep
 * only the rows listed for that user. The SQL text is then built by concatenation, with quoted
 * inputs passed through EscapeSqlText first. The audit methods instead call the stored procedure
 * PR_BelratorAddDataToAuditingBill with parameter arrays. Results come back as DataTables, with
 * most numbers rendered as decimal strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted T-SQL literal,
        /// e.g. a'b becomes a''b. Null comes back as null, and C# string concatenation later turns
        /// that into an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when the DOAUDIT call of PR_BelratorAddDataToAuditingBill succeeds.
        /// When strReturnBillCode is "?" or BillIndexType is "7", "8" or "0", no procedure runs and
        /// stext's initial false is returned.
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            bool stext = false;
            Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            // Either condition takes the branch that only remaps BillIndexType, e.g. BillIndexType
            // "3" with strReturnBillCode "?" becomes "2" and the method ends with false.
            if ((strReturnBillCode == "?") || (BillIndexType == "7") || (BillIndexType == "8") || (BillIndexType == "0"))
            {
                if ((BillIndexType == "7") || (BillIndexType == "8") || (BillIndexType == "0"))
                {
                    BillIndexType = "0";
                }
                else
                {
                    BillIndexType = "2";
                }
            }
            else
            {
                if ((BillIndexType == "7") || (BillIndexType == "8"))
                {
                    BillIndexType = "0";
                }
                else
                {
                    BillIndexType = "2";
                }
                // nBillID is sent both as @vchcode and @vcchcode, @lpower is fixed at "1", and
                // AudStat passes through unchanged as @IfAudit.
                IDataParameter[] paramArray = new IDataParameter[] { 
                    new System.Data.SqlClient.SqlParameter("@cMode", "DOAUDIT"),
                    new System.Data.SqlClient.SqlParameter("@vchcode", nBillID),
                    new System.Data.SqlClient.SqlParameter("@OperatorID", OperatorId),
                    new System.Data.SqlClient.SqlParameter("@lpower", "1"),
                    new System.Data.SqlClient.SqlParameter("@IfAudit", AudStat),
                    new System.Data.SqlClient.SqlParameter("@vcchcode", nBillID)};

                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorAddDataToAuditingBill", paramArray))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return stext;
        }

        /// <summary>
        /// Lists sale and return lines between BeginDate and EndDate, one row per DlySale line,
        /// newest date first. Rows are limited by the user's product, customer and employee rights
        /// and by ID prefixes.
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate,
         string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters of this method, so the flags loaded by
            // getUserPower replace the caller's values before they are tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each value that is spliced into a quoted literal below is quote-doubled first.
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            ETypeID = EscapeSqlText(ETypeID);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string s = "";
            string s1 = "";
            string s2 = "";

            string s3;
            string s4;
            string s5;
            string s6;
            string ss = string.Empty;

            // User "00000" skips every rights join: s3 is plain PType, s4 and s6 stay empty, and
            // s2 is never set.
            if (UserId == "00000")
            {
                s3 = " PType W ";
                s5 = " BB.pTypeID=w.ptypeId";
                ss = "BB.pTypeID=W.ptypeId";
                s4 = "  ";
                s6 = "";
            }
            else
            {
                // A product flag of "1" reads the whole PType table. Otherwise rows come from this
                // user's Belrator_PRight entries left-joined to PType, and the outer match moves
                // to W.RightID.
                if (PNum == "1") //商品全部权限
                {
                    s3 = " PType W ";
                    s5 = " BB.pTypeID=w.ptypeId";
                    ss = "BB.pTypeID=W.ptypeId";
                }
                else
                {
                    s3 = " Belrator_PRight W left join PType P on W.RightID=P.ptypeId and w.Etypeid='" + UserId + "'";
                    s5 = " BB.pTypeID=w.rightid";
                    ss = " BB.pTypeID=p.ptypeId";
                }

                // Without full customer rights, s4 adds Belrator_BRight as a comma-joined source
                // after the ON clause, and s6 requires the line's BTypeID to be in that user's
                // list.
                if (BNum == "1")//往来全部权限
                {
                    s4 = "  ";
                    s6 = "";
                }
                else
                {
                    s4 = " ,Belrator_BRight wb left join btype bbb on bbb.btypeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    s6 = " and bb.BTypeID=bbb.btypeId";
                }


                // Without full employee rights, the inner query left-joins Belrator_eRight on the
                // voucher's ETypeID, and s2 keeps only rights belonging to this user.
                if (ENum == "1")
                {
                    s = "";
                }
                else
                {
                    s = "  left join Belrator_eRight we   on a.etypeId=we.RightID ";
                    s2 = " and we.Etypeid='" + UserId + "'  ";
                }
            }
            // The outer WHERE repeats the product match, so products with no matching sale line
            // are dropped even though the join is a left join.
            sb.Append(" Select CONVERT(varchar(10),BB.Date,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,bb. PStandard,bb. PType,BB.BFullName as BTypeName,   ");
            sb.Append(" BB.PTypeID AS PTypeID_,BB.PUserCode as PTypeCode,BB.PFullName as PTypeName,   ");
            sb.Append(" BB.Types as Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From  "+s3+" ");
            sb.Append(" left join  ( Select A.Date,BT.BTypeID,BT.BUserCode,BT.BFullName, ");
            sb.Append("  P.PTypeID,P.PUserCode,p.Standard AS PStandard,p.Type AS PType,P.PFullName, ");
            // VchType 11 is labelled 销售 (sale); 45 and 142 both get 退货 (return).
            sb.Append("  Case A.VchType When '11' Then '销售' Else '退货' End as Types,");
            sb.Append("  PU.Unit1,  ");
            // Quantity and total are negated from DlySale, and every value leaves as a two-decimal
            // string, e.g. a stored Qty of -3 becomes '3.00'.
            sb.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty, ");
            sb.Append(" CASE WHEN Cast(B.DiscountPrice as bigint)=B.DiscountPrice THEN Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20)) END as Price, ");
            sb.Append(" CASE WHEN Cast(-B.DiscountTotal  as bigint)=-B.DiscountTotal  THEN Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20)) END as Total  ");
            sb.Append("  From DlyNdx A  " + s + ",DlySale B,PType P,xw_PtypeUnit PU,BType BT ");
            // Only voucher types 11, 45 and 142 with RedWord and RedOld 'F' and Draft '2' are
            // included.
            sb.Append("  Where (A.VchType='11' Or A.VchType='45' Or A.VchType='142') and A.RedWord='F' and RedOld='F' and A.Draft='2' ");
            sb.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0' " + s2 + "");
            sb.Append("  and PU.IsBase='1' and PU.PTypeID=P.PTypeID AND BT.BTypeID=A.BTypeID ");
            sb.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "'  ");
            // Each ID filter is a prefix LIKE, so an empty or null ID, which concatenates as '',
            // matches every row.
            sb.Append("  and P.PTypeID LIKE '" + PTypeID_ + "%' and BT.BTypeID  Like '" + BTypeID_ + "%'  ");
            sb.Append("  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'    ");
            sb.Append(" ) BB  on " + s5 + " " + s4 + " ");
            sb.Append(" where " + ss + " " + s6 + " " + s1 + "   order by BB.Date desc ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// Calls pr_TodaySaleInfo for today only. BEGINDATE and ENDDATE are both the process's
        /// local date as yyyy-MM-dd, voucher types are fixed to 11, 15, 142, 89 and 26, and every
        /// ID filter is empty.
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {

            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string mystr;
            mystr = "";
            mystr = DateTime.Now.ToString("yyyy-MM-dd");
            parameters["CMODE"] = Cmode;
            parameters["VCHTYPE1"] = "11";
            parameters["VCHTYPE2"] = "15";
            parameters["VCHTYPE3"] = "142";
            parameters["VCHTYPE4"] = "89";
            parameters["VCHTYPE5"] = "26";
            parameters["INCLTAX"] = "0";
            parameters["BEGINDATE"] = mystr;
            parameters["ENDDATE"] = mystr;
            parameters["PTYPEID"] = "";
            parameters["BTYPEID"] = "";
            parameters["ETYPEID"] = "";
            parameters["KTYPEID"] = "";
            parameters["RTYPEID"] = "";
            parameters["DTYPEID"] = "";
            parameters["OPERATOR"] = Operatorid;




            // Copy() hands back a separate DataTable holding the procedure's rows.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_TodaySaleInfo", dt, parameters).Copy();



            return dt;
        }

        /// <summary>
        /// Returns one row of totals for the date range: voucher count, sold quantity, sales
        /// amount, profit, collections and payments, each cast to DECIMAL(10,2) with null replaced
        /// by 0.
        /// </summary>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            DataTable dt = new DataTable();
            StringBuilder stb = new StringBuilder();
            // The derived tables fffg, ffff and ggg each yield a single row and are cross-joined,
            // and grouping by saleCount keeps the result at one row.
            stb.Append("   selecT fffg.saleCount,isnull( cast( sum(fffg.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            stb.Append("  isnull(cast(sum(fffg.saletotal) as DECIMAL(10,2)),'0') saletotal,  ");
            stb.Append("  isnull(cast(sum(ffff.CollectionTotal) as DECIMAL(10,2)) ,'0') CollectionTotal,  ");
            stb.Append("  isnull(cast( sum(ggg.payTotal) as DECIMAL(10,2))  ,'0')  payTotal  ");
            stb.Append("   ,isnull(cast(sum(fffg.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit    from (  ");
            stb.Append("    selecT count(*) saleCount,isnull( cast( sum(ff.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            stb.Append("   isnull(cast(sum(ff.saletotal) as DECIMAL(10,2)),'0') saletotal ,isnull(cast(sum(ff.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit  from(  ");
            // Per voucher, saleqty and saletotal are negated DlySale sums, and SaleProfit adds
            // CostTotal to the negated amount. For example, Qty -2 at DiscountPrice 5 with
            // CostTotal -6 gives saleqty 2, saletotal 10 and SaleProfit 4.
            stb.Append("   select dx.Vchcode,  ");
            stb.Append("  -sum( ds.Qty) saleqty,-SUM(DiscountPrice*Qty) saletotal,-SUM(DiscountPrice*Qty) +sum(CostTotal ) SaleProfit  from    DlyNdx dx,   DlySale ds ");
            stb.Append("  where ( ds.VchType='11' Or  ds.VchType='45' or  ds.VchType='142')   and  Draft='2' and  RedOld='F'   and dx.Vchcode=ds.Vchcode  ");
            stb.Append("  AND ds.date>='" + BeginDate + "' and ds.date<='" + EndDate + "' group by dx.Vchcode    )ff)fffg,  ");
            // Collections add the absolute DlyA totals of five voucher type and usedtype pairs,
            // leaving out atypeid '0000200005'. UNION ALL keeps equal subtotals from being merged
            // before they are summed.
            stb.Append("     (select sum(total) CollectionTotal from (   ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from dlyndx, DlyA where dlyndx.vchcode=DlyA.vchcode and   DlyA.vchtype='4' and DlyNdx.RedOld='F' and DlyA.atypeid!='0000200005'  AND DlyA.usedtype='1' AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)) ,'0') total from  dlyndx,DlyA where dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='11' and DlyNdx.RedOld='F' and DlyA.atypeid!='0000200005' AND DlyA.usedtype='2'  AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)) ,'0') total from  dlyndx,DlyA where  dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='142' and DlyNdx.RedOld='F' and DlyA.atypeid!='0000200005' AND DlyA.usedtype='3'  AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from  dlyndx,DlyA where dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='6' and DlyNdx.RedOld='F' and DlyA.atypeid!='0000200005' AND DlyA.usedtype='2'  AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from  dlyndx,DlyA where  dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='93' and DlyNdx.RedOld='F' and DlyA.atypeid!='0000200005' AND DlyA.usedtype='2'  AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  )fff)ffff,  ");
            // Payments follow the same pattern over voucher types 66, 34 and 45, leaving out
            // atypeid '0000100009'.
            stb.Append("  (select sum(total) payTotal from (  ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from dlyndx,DlyA where  dlyndx.vchcode=DlyA.vchcode and DlyA. vchtype='66' and DlyNdx.RedOld='F' AND DlyA.usedtype='1' and DlyA.atypeid!='0000100009'  AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from dlyndx,DlyA where dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='34' and DlyNdx.RedOld='F' AND DlyA.usedtype='2'  and DlyA.atypeid!='0000100009' AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  union all ");
            stb.Append("  select isnull(sum(abs(DlyA.total)),'0') total from dlyndx,DlyA where dlyndx.vchcode=DlyA.vchcode and  DlyA.vchtype='45' and DlyNdx.RedOld='F' AND DlyA.usedtype='2'  and DlyA.atypeid!='0000100009' AND DlyA.date>='" + BeginDate + "' and DlyA.date<='" + EndDate + "'  ");
            stb.Append("  )gg)ggg group by fffg.saleCount ");
            dt = SQLDBManger.getDbHelper(DbName).Query(stb.ToString()).Tables[0];


            return dt;
        }

        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType,string jj)
        {
            Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();

            DataTable dt = new DataTable();
            IDataParameter[] paramArray = new IDataParameter[] { new System.Data.SqlClient.SqlParameter("@cMode", "MYAUDIT"), new System.Data.SqlClient.SqlParameter("@vchcode", BillNumberId), new System.Data.SqlClient.SqlParameter("@OperatorID", OperatorId), new System.Data.SqlClient.SqlParameter("@lpower", "1"), new System.Data.SqlClient.SqlParameter("@IfAudit", "3"), new System.Data.SqlClient.SqlParameter("@vcchcode", BillNumberId) };
            dt = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAddDataToAuditingBill", paramArray, dt);
            if (dt.Rows.Count > 0)
            {
                // Any other ICanDo value, including the empty string a DBNull gives, replaces the
                // result with an empty table that has no columns.
                if (dt.Rows[0]["ICanDo"].ToString() != "0")
                {
                    dt = new DataTable();
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists stock per product and warehouse, summed from GoodsStocks, for products under
        /// PTypeID_ and warehouses with a KTypeID_ prefix, optionally sorted.
        /// </summary>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum is a parameter here, so the flag loaded by getUserPower overwrites the value
            // the caller passed.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = EscapeSqlText(LoginID);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Sort = "";
            // SortID "1" to "6" sort by quantity, amount or average price, descending for odd
            // values and ascending for even ones. Null or any other value leaves the rows
            // unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Sort = " order by Sum(GS.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sort = " order by Sum(GS.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    // Amount and price sorts count any group whose summed quantity truncates to 0
                    // as 0, which also keeps the average-price sort from dividing by zero; e.g. a
                    // sum of 0.4 sorts as 0.
                    Sort = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total) end desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Sort = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total) end asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Sort = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total)/Sum(GS.Qty) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Sort = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total)/Sum(GS.Qty) end asc  ";
                }
            }
            string ss = "";
            // Rights apply only when the user is not "00000" and the warehouse flag is not "1". In
            // that case only warehouses listed in Belrator_KRight for this user remain.
            if (LoginID == "00000")
            {
                ss = " ,GoodsStocks GS where ";
            }
            else
            {
                if (KNum == "1")
                {
                    ss = " ,GoodsStocks GS where ";

                }
                else
                {
                    ss = "  ,Belrator_KRight W , GoodsStocks GS  where w.RightID=GS.KtypeId  and w.Etypeid='" + LoginID + "'  and ";

                }
            }

            sb.Append("Select  P.PTypeID as PTypeID_,P.PFullName as PTypeName, P.Standard PStandard  , P.Type  PType,  s.KTypeID as KTypeID_,s.KFullName as KTypeName,  PU.Unit1 as Unit, ");
            sb.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,   ");
            // Price is Sum(Total)/Sum(Qty). When the summed quantity truncates to 0, Price and
            // Total are both returned as '0'.
            sb.Append("  CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN  '0' else  CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty) THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END end as Price, ");
            sb.Append("  CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN  '0' else  CASE WHEN Cast(Sum(Total) as int)=Sum(Total) THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END end  as Total  ");
            // Stock rows of products with Psonnum '0' are kept only when their ID equals PTypeID_.
            // Rows of products whose Psonnum is not '0' are kept when their ID starts with
            // PTypeID_.
            sb.Append("  From PType P,Stock S,xw_PtypeUnit PU  " + ss + " GS.PTypeID=P.PTypeID and GS.KTypeID=s.KTypeID And P.Deleted='0' and PU.IsBase='1' and PU.PTypeID=P.PTypeID and ((GS.PTypeID ='" + PTypeID_ + "' and P.Psonnum='0')  Or (GS.PTypeID Like '" + PTypeID_ + "%' and P.Psonnum<>'0')) and GS.KTypeID Like '" + KTypeID_ + "%' Group By P.PTypeID,s.KTypeID,s.KFullName,P.PFullName,PU.Unit1,P.Standard , P.Type    " + Sort);

            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the stock quantity and amount plus AccountTotal, ARTotal and APTotal. These come
        /// from three separate queries whose single values are copied as strings into every row of
        /// the first result.
        /// </summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            Loginid = EscapeSqlText(Loginid);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string s = "";
            string s0 = "";
            // User "00000" or KNum "1" reads all stock, and PNum "1" limits it to the user's
            // warehouses. Otherwise both the warehouse and the product must appear in the user's
            // right lists.
            if (Loginid == "00000")
            {
                s0 = " GoodsStocks GS where ";
            }
            else
            {
                if (KNum == "1")
                {
                    s0 = " GoodsStocks GS where ";
                }
                else if (PNum == "1")
                {
                    s0 = "  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "' where ";
                }
                else
                {
                    s0 = "  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "'  inner join Belrator_PRight wp on    GS.PtypeId=wp.RightID  and wp.Etypeid='" + Loginid + "' where ";
                }
            }
            // KTypeID_ must not be null here, since ToString is called on it; an empty value adds
            // no warehouse filter.
            if (KTypeID_.ToString() != "")
            {
                s = " and KtypeId like '" + KTypeID_ + "%' ";
            }
            // The 1=1 lets every fragment above end with WHERE and still form valid SQL when no
            // filter follows.
            sb.Append(" select SUM(Qty) qty,sum(Total) Total from   " + s0 + "  1=1  " + s);
            dt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            if (!dt.Columns.Contains("AccountTotal"))
            {
                dt.Columns.Add("AccountTotal", typeof(System.String));
            }
            sb = new StringBuilder();
            s = "";
            s0 = "";
            // AccountTotal sums TTL00+Total over Atype IDs starting 0000100003 or 0000100004.
            // Belrator_ARight limits it unless the user is "00000" or ANum is "1".
            if (Loginid == "00000")
            {
                s0 = " Atype A    where ";
            }
            else if (ANum == "1")
            {
                s0 = "  Atype A    where ";
            }
            else
            {
                s0 = "  Atype A inner join  Belrator_ARight W on w.RightID=A.ATYPEID and w.Etypeid='" + Loginid + "'  WHERE  ";
            }
            sb.Append("   select SUM(TTL00+Total)  as  Total from     " + s0 + "  (ATYPEID like '0000100003%' or atypeid like '0000100004%')  ");
            DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // An aggregate without GROUP BY always yields one row. A null SUM arrives as
                // DBNull and is stored as an empty string.
                foreach (DataRow dr in dt.Rows)
                {
                    dr["AccountTotal"] = dt1.Rows[0][0].ToString();
                }
            }
            if (!dt.Columns.Contains("ARTotal"))
            {
                dt.Columns.Add("ARTotal", typeof(System.String));
            }
            if (!dt.Columns.Contains("APTotal"))
            {
                dt.Columns.Add("APTotal", typeof(System.String));
            }
            sb = new StringBuilder();
            s = "";
            s0 = "";
            // ARTotal and APTotal are summed over btype, limited by Belrator_BRight unless the
            // user is "00000" or BNum is "1".
            if (Loginid == "00000")
            {
                s0 = " btype A    where ";
            }
            else if (BNum == "1")
            {
                s0 = "  btype A    where ";
            }
            else
            {
                s0 = "  btype A inner join  Belrator_BRight W on w.RightID=A.BtypeId and w.Etypeid='" + Loginid + "'  WHERE  ";
            }
            sb.Append("   select Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal  from     " + s0 + "   1=1  ");
            DataTable dts = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            if (dts.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    dr["ARTotal"] = dts.Rows[0][0].ToString();
                    dr["APTotal"] = dts.Rows[0][1].ToString();
                }
            }
            return dt;
        }

        /// <summary>
        /// Lists the direct children of PTypeID_, or PTypeID_ itself when it has no children, with
        /// stock rolled up from all descendants. Each row also carries a quantity text in the unit
        /// whose Ordid is 1.
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string Sort = "";
            // SortID "1" to "6" sort by Qty, Total or Price after casting the text back to
            // decimals. Any other non-null value orders by RowIndex, and null leaves the rows
            // unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Sort = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sort = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Sort = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Sort = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Sort = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Sort = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    Sort = " order by  RowIndex ";
                }
            }
            string ss = "";
            string ss1 = "";

            string ss2 = "";
            string ss3 = "";

            // ss and ss1 limit the outer product list to the user's Belrator_PRight entries. ss2
            // and ss3 limit the stock subquery to the user's warehouses, and also to the user's
            // products when PNum is not "1". User "00000" gets neither.
            if (UserId == "00000")
            {
                ss = " PType P ";
                ss2 = " GoodsStocks GS   ";
            }
            else
            {
                if (PNum == "1")
                {
                    ss = " PType P ";
                }
                else
                {
                    ss = " Belrator_PRight W left join PType P on W.RightID=P.PtypeId    ";
                    ss1 = ss1 + " and w.Etypeid='" + UserId + "'  ";
                }
                if (KNum == "1")
                {
                    ss2 = " GoodsStocks GS  ";
                }
                else if (PNum == "1")
                {
                    ss2 = "  GoodsStocks GS left join  Belrator_KRight W on w.RightID=GS.KtypeId    ";
                    ss3 = "  and w.Etypeid='" + UserId + "' ";
                }
                else
                {
                    ss2 = "  GoodsStocks GS left join  Belrator_KRight W on w.RightID=GS.KtypeId left join  Belrator_PRight wp  on wp.RightID=GS.PtypeId    ";
                    ss3 = " and  w.Etypeid='" + UserId + "'    and wp.Etypeid='" + UserId + "'  ";
                }
            }
            sb.Append(" Select P.PUserCode AS PTypeCode,P.PTypeID as PTypeID_,P.ParID as ParID_,P.Psonnum as Sonnum,P.PFullName as PTypeName,p.Standard AS PStandard,p.Type AS PType, PU.Unit1 as  Unit, ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,     ");
            sb.Append(" pv.unit1 AS Unit1,");
            // Qty1 expresses stock in the Ordid 1 unit using URate. For example, Qty 25 with URate
            // 12 gives '2' + Unit1 + '1.0' + base unit, while Qty 24 gives '2' + Unit1. No such
            // unit, or a URate truncating to 0, gives ''.
            sb.Append("  ISNULL(CASE WHEN LEN(ISNULL(pv.unit1,''))='0' THEN '' WHEN CAST(pv.URate AS INT)=0 THEN ''  ELSE    ");

            sb.Append(" CASE when   CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast(pv.URate AS DECIMAL(10,2))  AS  DECIMAL(10,2)) ");
            sb.Append(" =CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast(pv.URate AS DECIMAL(10,2))  AS  int) ");
            sb.Append(" THEN CAST(CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast( pv.URate AS DECIMAL(10,2)) AS  int) AS VARCHAR(20))+Pv.Unit1  ");
            sb.Append(" ELSE  CAST(Cast(IsNull(GS.Qty*(1/pv.URate),'0') as int) AS  varchar(20)) +pv.unit1+   ");
            sb.Append(" CAST(CAST(gs.qty-Cast(IsNull(GS.Qty*(1/pv.URate),'0') as int) *pv.urate AS DECIMAL(10,1)) AS VARCHAR(20)) ");
            sb.Append("  + PU.Unit1 END END,'') as Qty1, ");

            sb.Append(" CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total    ");
            // Stock is grouped by the first len(PTypeID_)+j characters of its PTypeID, so every
            // descendant adds to one prefix; e.g. PTypeID_ '00001' with j 5 groups by 10
            // characters. A prefix only joins when it equals a listed P.PTypeID, so j must be the
            // extra length of a child ID.
            sb.Append("  From " + ss + " left join  ( Select SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ") as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty, ");
            sb.Append("  Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, ");
            sb.Append("  ISnull(Sum(Total),'0') as Total  From " + ss2 + " where  GS.KTypeID Like '" + KTypeID_ + "%'  " + ss3 + "  Group By SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ") ");
            sb.Append("  )GS on SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.PTypeID LEFT JOIN (SELECT * FROM xw_PtypeUnit WHERE Ordid=1) pv ON Pv.PTypeID=P.PTypeID LEFT JOIN xw_PtypeUnit PU ON PU.PTypeID=P.PTypeID  and pu.IsBase=1  where P.Deleted='0'  ");
            // Only products whose ParID is PTypeID_, or PTypeID_ itself when its Psonnum is '0',
            // are listed. Products without stock still appear, with Qty, Price and Total '0.00'.
            sb.Append("  and (P.ParID ='" + PTypeID_ + "' Or (P.PTypeID='" + PTypeID_ + "' and P.Psonnum='0'))    "+ss1+"  " + Sort);

            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];

        }
        /// <summary>
        /// Reads the DbDateTimer value from Belrator_Sysdata, and an empty result is reported as
        /// "-1".
        /// </summary>
        public override string GetTimes(string DbName)
        {
            string Timers = SQLDBManger.getDbHelper(DbName).sqltoname(" SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'", 0);
            if (Timers.Length == 0)
            {
                Timers = "-1";
            }
            return Timers;
        }
        /// <summary>
        /// Finds VIP cards with CardState '0' by substrings of card number, phone or holder name.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            VipCardCode = EscapeSqlText(VipCardCode);
            VipCardName = EscapeSqlText(VipCardName);
            VipCardPhone = EscapeSqlText(VipCardPhone);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string SQL=string.Empty;
            // VipCardCode, VipCardPhone and VipCardName must not be null, since Trim is called on
            // each. An empty value adds no condition, the rest are joined with AND, and
            // VipCardCode matches either the card number or the phone.
            if (VipCardCode.Trim().Length != 0)
            {
                SQL = SQL + "AND (ISNULL(VS.CardNo,'')  like  '%" + VipCardCode + "%' or  VS.HolderTel like '%" + VipCardCode+ "%' )   ";
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                SQL = SQL + "AND (     VS.HolderTel like '%" + VipCardPhone + "%')   ";
            }
            if (VipCardName.Trim().Length != 0)
            {
                SQL = SQL + "AND ISNULL(VS.HolderName,'') like  '%" + VipCardName + "%' ";
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                SQL = SQL + "AND Vs.HolderTel like '%" + VipCardPhone + "%' ";
            }
            // discount is the card's value divided by 100 for discount cards and 1 otherwise; e.g.
            // 95 gives 0.9500. UndoIntegral is earned minus used points.
            sb.Append(" SELECT   CASE WHEN  DiscountCard='1' THEN cast( discount/100 as decimal(10,4)) ELSE '1' END discount,  (vs.NowIntegralQty-vs.UsedIntegral) AS UndoIntegral,vs.cursave as SaveMoney,vs.CardNo AS VipCardCode,vs.CardID,vps.CardTypeName AS TypeName, HolderName AS BName, ");
            // Deleted is the fixed label 启用 (enabled) for every row.
            sb.Append(" '启用' AS Deleted,'' FullName,CAST(vs.NowTotal AS DECIMAL(10,4)) AS LjTotal, ");
            // LjJf shows the absolute remaining points without decimals when whole and with two
            // decimals otherwise, e.g. 120 gives '120' and 12.5 gives '12.50'.
            sb.Append(" CASE WHEN Cast( abs(NowIntegralQty-UsedIntegral) as int)= abs(NowIntegralQty-UsedIntegral) THEN Cast(Cast(abs(NowIntegralQty-UsedIntegral) as decimal(18,0)) as varchar(20))  ");
            sb.Append(" ELSE Cast(Cast( abs(NowIntegralQty-UsedIntegral) as decimal(18,2)) as varchar(20)) END AS LjJf,ISNULL(VS.Comment,'') AS Comment,'' BeginMoney,'' BeginCent  ");
            sb.Append(" FROM VIPCards vs,VIPCardTypes vps  ");
            sb.Append(" WHERE vs.CardTypeID=vps.CardTypeID AND  CardState='0' ");
            sb.Append(" " + SQL + "  ");
          
            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
        }

    }
}
