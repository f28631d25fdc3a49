/*
 * Runs SQL Server queries and stored procedures for a phone interface, against a database chosen
 * on each call by name through SQLDBManger.getDbHelper. GetReview drives bill auditing. It
 * normalises the bill type, reads audit records from BillAuditDetailRecord and AuditDetail, then
 * calls either CMUnAuditing with a procedure name chosen by type or PR_CMAuditing in mode "A". The
 * report methods build SQL text by concatenation, passing string inputs through SqlText. Where the
 * permission flags filled by getUserPower are not "1", they narrow rows through the
 * Belrator_*Right tables. GetSaleInfo instead hands named values to pr_TodaySaleInfo, and GetSplit
 * reads one operator's record at a bill's current audit level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility.DBManager;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 1.5补丁包
    /// </summary>
    partial class CMBV13 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal; for
        /// example a'b becomes a''b. A null input returns null, and string concatenation then
        /// inserts nothing in its place.
        /// </summary>
        protected static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the outcome of one audit action: true when AudStat is not "1", otherwise the
        /// result of CMUnAuditing or PR_CMAuditing, or false when no path runs a procedure. Each
        /// query goes through a helper fetched again by DbName.
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            bool skip = Billtype.GetBillTypeid(BillIndexType,this.EditionName).Trim() == "";
            bool ssoo = false;
            string Vchtype1 = "";
            
            // Vchtype1 is escaped again after the type is normalised below, so queries use the
            // normalised value; for example 301 is queried as 150.
            Vchtype1 = SqlText(BillIndexType);
            string Cmode = "";


            // Any AudStat other than "1", including null, ends here with true, before any database
            // work.
            if (AudStat != "1")
            {
                ssoo = true;
                return ssoo;
            }

            // The pairs 301/150 and 300/151 each collapse to one type, so records, levels and
            // procedure names are looked up under a single code; for example 300 becomes 151 and
            // later selects PR_Audit_SaleOrder.
            if (BillIndexType == "301" || BillIndexType == "150")
            {
                BillIndexType = "150";
            }
            if (BillIndexType == "300" || BillIndexType == "151")
            {
                BillIndexType = "151";
            }
            Vchtype1 = SqlText(BillIndexType);



            // Cmode names the type-specific procedure that is handed to CMUnAuditing; a type not
            // listed here leaves it as an empty string.
            if (BillIndexType == "34")
            {
                Cmode = "PR_Audit_Buy";
            }
            if (BillIndexType == "6")
            {
                Cmode = "PR_Audit_BuyBack";
            }
            if (BillIndexType == "11")
            {
                Cmode = "PR_Audit_Sale";
            }
            if (BillIndexType == "45")
            {
                Cmode = "PR_Audit_SaleBack";
            }
            if (BillIndexType == "151")
            {
                Cmode = "PR_Audit_SaleOrder";
            }
            if (BillIndexType == "150")
            {
                Cmode = "PR_Audit_BuyOrder";
            }
            if (BillIndexType == "4")
            {
                Cmode = "PR_Audit_Gathering";
            }
            if (BillIndexType == "66")
            {
                Cmode = "PR_Audit_Payment";
            }
            if (BillIndexType == "93")
            {
                Cmode = "PR_Audit_OtherGathering";
            }
            if (BillIndexType == "36")
            {
                Cmode = "PR_Audit_OtherPayment";
            }



            // A record at level '-1' for this operator, type and bill sends the call straight to
            // CMUnAuditing, and the level configuration is never read.
            string sss = "  select * from BillAuditDetailRecord where Leveal='-1' and Etypeid='" + SqlText(OperatorId) + "' and  VchType ='" + Vchtype1 + "' and Vchcode='" + SqlText(nBillID) + "'";
            if (SQLDBManger.getDbHelper(DbName).Query(sss).Tables[0].Rows.Count > 0)
            {
                return ssoo = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, Cmode, AudStat);
            }
            else
            {

                // The number of levels configured for the type picks the branch: more than one,
                // exactly one, or none. With none, both checks fail and the method returns false
                // at the end.
                string strsql = " select Leveal  from AuditDetail where Vchtype ='" + Vchtype1 + "' ";//可能用到审核等级表
                DataTable auditnum = SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
                if (auditnum.Rows.Count > 0)
                {
                    if (auditnum.Rows.Count > 1)//需要几级审核
                    {
                        // Every level record this operator has on this bill; the rows are pruned
                        // below, and the first remaining row sets the level used in the rest of
                        // this branch.
                        string cc = " Select Leveal SonLeveal,Vchcode,VchType From  BillAuditDetailRecord  WHERE  Etypeid='" + SqlText(OperatorId) + "' and vchtype = '" + Vchtype1 + "' and vchcode = '" + SqlText(nBillID) + "'   ";
                        DataTable cc1 = SQLDBManger.getDbHelper(DbName).Query(cc).Tables[0];
                        if (cc1.Rows.Count > 0)
                        {
                            // A row is dropped when its level has AuditType '0' in AuditDetail and
                            // the bill already has at least one IsAudit '1' record at that level.
                            // The i-- keeps the index on the row that moved into the removed slot,
                            // so no row is skipped.
                            for (int i = 0; i < cc1.Rows.Count; i++)
                            {
                                string de = " select AuditType  from AuditDetail where Leveal='" + SqlText(cc1.Rows[i]["SonLeveal"].ToString()) + "' and  Vchtype ='" + SqlText(cc1.Rows[i]["VchType"].ToString()) + "' AND AuditType='0'  ";
                                if (SQLDBManger.getDbHelper(DbName).Query(de).Tables[0].Rows.Count > 0)
                                {
                                    string dd = " SELECT count(*) num FROM  dbo.BillAuditDetailRecord WHERE Leveal='" + SqlText(cc1.Rows[i]["SonLeveal"].ToString()) + "' and   Vchcode='" + SqlText(cc1.Rows[i]["Vchcode"].ToString()) + "' AND VchType='" + SqlText(cc1.Rows[i]["VchType"].ToString()) + "' AND IsAudit='1'";
                                    // count(*) always yields exactly one row, so reading
                                    // Rows[0][0] and parsing it as an int holds even when nothing
                                    // matches; the count is then 0.
                                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(dd).Tables[0].Rows[0][0].ToString()) >= 1)//如果存在了，那么就删除之前攒下来的审核等级
                                    {
                                        cc1.Rows.RemoveAt(i);
                                        i--;
                                    }
                                }
                            }
                        }
                        // If every row was pruned, the method returns false without running any
                        // procedure.
                        if (cc1.Rows.Count == 0)
                        {
                            return ssoo;
                        }
                        // The query checks for any record on this bill whose level is above the
                        // first remaining row's level. If one exists, PR_CMAuditing runs directly.
                        // If none exists, the AuditType of the first remaining level decides the
                        // path.
                        string cc1s = "      select top 1  Leveal from BillAuditDetailRecord where VchType = '" + Vchtype1 + "' and Vchcode = '" + SqlText(nBillID) + "' and Leveal >'" + SqlText(cc1.Rows[0][0].ToString()) + "'";
                        //这种情况，是说直接可以匹配最大的那一个审核，比如说，当前单据最新一批需要审核的是-4,-3,-2,-1,那么，比-3大的那几个可能已经审核过了，没有办法匹配,这时候只能从该批单据需要审核的所有级别中选择较大的那一个
                        if (SQLDBManger.getDbHelper(DbName).Query(cc1s).Tables[0].Rows.Count > 0)
                        {
                            // The date goes to the procedure as text in the current culture's
                            // default DateTime format.
                            string date = DateTime.Now.ToString();
                            IDataParameter[] parameters = {
                            new SqlParameter("@cMode", "A"),
                            new SqlParameter("@nVchcode", nBillID), //单据号
                            new SqlParameter("@nVchtype", BillIndexType), //单据类型
                            new SqlParameter("@szEtypeID", OperatorId), //操作人id
                            new SqlParameter("@szDate", date), //日期
                            new SqlParameter("@IfAudit", AudStat),
                            new SqlParameter("@szMessage", AudExplain)
                            };
                            // The procedure's result becomes the return value. Control then skips
                            // the single-level block, because the level count here is greater than
                            // one, and returns at the end.
                            ssoo = SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters);
                        }
                        else
                        {

                            // AuditType '0' for the first remaining level calls CMUnAuditing at
                            // once. Any other value leads to the pending-count check below, and
                            // when no AuditType row is found the method returns false.
                            string cc2 = "  select AuditType  from AuditDetail where  Vchtype='" + Vchtype1 + "' and Leveal='" + SqlText(cc1.Rows[0][0].ToString()) + "' ";
                            DataTable cc2s = SQLDBManger.getDbHelper(DbName).Query(cc2).Tables[0];
                            if (cc2s.Rows.Count > 0)
                            {
                                if (cc2s.Rows[0][0].ToString() == "0")
                                {
                                    return ssoo = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, Cmode, AudStat);
                                }
                                else
                                {
                                    // Counts the records at this level that are still unaudited
                                    // (IsAudit 0) and belong to operators other than this one; a
                                    // null etypeid is compared as ''. A count of 0 goes to
                                    // CMUnAuditing, and any other count runs PR_CMAuditing.
                                    string cc3 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and " +
                                            "	a.IsAudit = 0 and VchType = '" + Vchtype1 + "' and " +
                                            "	Vchcode = '" + SqlText(nBillID) + "' and Leveal='" + SqlText(cc1.Rows[0][0].ToString()) + "'";

                                    DataTable cc3s = SQLDBManger.getDbHelper(DbName).Query(cc3).Tables[0];
                                    if (cc3s.Rows.Count > 0)
                                    {

                                        if (cc3s.Rows[0][0].ToString() == "0")
                                        {
                                            return ssoo = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, Cmode, AudStat);
                                        }
                                        else
                                        {


                                            string date = DateTime.Now.ToString();
                                            IDataParameter[] parameters = {
                                              new SqlParameter("@cMode", "A"),
                                              new SqlParameter("@nVchcode", nBillID), //单据号
                                              new SqlParameter("@nVchtype", BillIndexType), //单据类型
                                              new SqlParameter("@szEtypeID", OperatorId), //操作人id
                                              new SqlParameter("@szDate", date), //日期
                                              new SqlParameter("@IfAudit", AudStat),
                                              new SqlParameter("@szMessage", AudExplain)
                                            };
                                            // The if/else only copies the procedure's boolean
                                            // result into the return value.
                                            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters))
                                            {
                                                ssoo = true;
                                            }
                                            else
                                            {
                                                ssoo = false;
                                            }
                                        }
                                    }
                                }
                            }

                        }


                    }
                    // With exactly one configured level, the level is fixed at '1' rather than
                    // read from the operator's records. The AuditType and pending-count rules are
                    // the same as in the multi-level branch.
                    if (auditnum.Rows.Count == 1)
                    {
                        string cc2 = "  select AuditType  from AuditDetail where  Vchtype='" + Vchtype1 + "' and Leveal='1' ";
                        DataTable cc2s = SQLDBManger.getDbHelper(DbName).Query(cc2).Tables[0];
                        if (cc2s.Rows.Count > 0)
                        {
                            if (cc2s.Rows[0][0].ToString() == "0")
                            {
                                return ssoo = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, Cmode, AudStat);
                            }
                            else
                            {
                                string cc3 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and " +
                                      "	a.IsAudit = 0 and VchType = '" + Vchtype1 + "' and " +
                                      "	Vchcode = '" + SqlText(nBillID) + "' and Leveal='1'";

                                DataTable cc3s = SQLDBManger.getDbHelper(DbName).Query(cc3).Tables[0];
                                if (cc3s.Rows.Count > 0)
                                {

                                    if (cc3s.Rows[0][0].ToString() == "0")
                                    {
                                        return ssoo = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, Cmode, AudStat);
                                    }
                                    else
                                    {


                                        string date = DateTime.Now.ToString();
                                        IDataParameter[] parameters = {
                                            new SqlParameter("@cMode", "A"),
                                            new SqlParameter("@nVchcode", nBillID), //单据号
                                            new SqlParameter("@nVchtype", BillIndexType), //单据类型
                                            new SqlParameter("@szEtypeID", OperatorId), //操作人id
                                            new SqlParameter("@szDate", date), //日期
                                            new SqlParameter("@IfAudit", AudStat),
                                            new SqlParameter("@szMessage", AudExplain)
                                            };
                                        if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters))
                                        {
                                            ssoo = true;
                                        }
                                        else
                                        {
                                            ssoo = false;
                                        }
                                    }
                                }

                            }
                        }

                    }

                }
            }
            // Reached with false when no level is configured or a lookup finds no row, and
            // otherwise with the PR_CMAuditing result.
            return ssoo;
        }

        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // getUserPower fills the permission flags by reference before any SQL is built. KNum,
            // ANum and SNum are not parameters of this method, so these refs write to members of
            // the class.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlText(UserId);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            ETypeID = SqlText(ETypeID);
            BTypeID_ = SqlText(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string fenzu = "";
            string zu = "";
            string erq = "";
            string name = string.Empty;
            // User "00001" joins PType and BType without any right table. For other users, a flag
            // other than "1" swaps in an inner join on Belrator_PRight, or a left join from
            // Belrator_BRight, keyed to this user.
            if (UserId == "00001")
            {
                name += " ,PType P ";
                name += ",BType BT ";
            }
            else
            {
                if (PNum == "1")
                {
                    name += " ,PType P ";
                }
                else
                {
                    name = name + " ,PType P inner join Belrator_PRight W on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                }
                if (BNum == "1")
                {
                    name += ",BType BT ";
                }
                else
                {
                    // BType is left-joined from Belrator_BRight, with the user filter in the ON
                    // clause. The BT.TypeID=A.BTypeID condition in the WHERE clause then keeps
                    // only bills whose BType matched a right row.
                    name = name + " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                }
                if (ENum == "1")
                {
                    erq = "";
                }
                else
                {
                    // This join refers to a.etypeId, so it has to follow "DlyNdx A" directly in
                    // the FROM text. The matching user filter goes into zu, which is appended
                    // after the base WHERE conditions.
                    erq = " left join  Belrator_eRight we     on a.etypeId=we.RightID ";
                    zu = " and we.Etypeid='" + UserId + "'  ";
                }
            }
            // Each output row is one DlySale line of a bill, returned with the bill date as
            // yyyy-mm-dd, its BType and product codes and names, a type label, the unit, and
            // quantity, price and total formatted as text with two decimals.
            sql.Append("  Select CONVERT(varchar(10),A.Date,121) as BillDate,BT.TypeID AS BTypeID_,BT.UserCode as BTypeCode,BT.FullName as BTypeName,  ");
            sql.Append(" P.TypeID AS PTypeID_,P.UserCode as PTypeCode,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,  ");
            // VchType '11' is labelled with the sale text, and every other included type (45 or
            // 26) with the return text.
            sql.Append(" Case A.VchType When '11' Then '销售' Else '退货' End as Type, P.Unit1 as Unit,   ");
            // Quantity and total are negated before formatting, so the column shows the opposite
            // sign of the stored B.Qty and B.DiscountTotal; for example a stored -3 shows as 3.00.
            sql.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            sql.Append(" CASE WHEN Cast(B.DiscountPrice as bigint)=B.DiscountPrice THEN Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20)) END as Price,  ");
            sql.Append(" CASE WHEN Cast(-B.DiscountTotal  as bigint)=-B.DiscountTotal  THEN Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20)) END as Total   ");
            // Only bills of types 11, 45 and 26 with RedWord 'F' and Draft '2' are included. zu
            // adds the employee-right filter when it is set.
            sql.Append(" From DlyNdx A  " + erq + "  ,DlySale B" + name + " Where (A.VchType='11' Or A.VchType='45' Or A.VchType='26') and A.RedWord='F' and A.Draft='2'  " + zu);
            sql.Append(" and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   and   BT.TypeID=A.BTypeID   and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "'   ");
            // The ID filters are prefix matches with LIKE, so an empty or null ID matches
            // everything and '01' matches '0101'. The date range is inclusive at both ends, and
            // rows come newest first.
            sql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%' and BT.TypeID  Like '" + BTypeID_ + "%'   And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'   " + fenzu + "   order by A.Date desc ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 销售信息查询
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Calls pr_TodaySaleInfo with CMODE set to Cmode and with begindate and enddate both
            // set to today's date as yyyy-MM-dd, so the procedure covers a single day.
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<string, object> sqlpro = new Dictionary<string, object>();
            DateTime.Now.ToString("yyyy-MM-dd");
            string begindate = "";

            begindate = DateTime.Now.ToString("yyyy-MM-dd");   
            sqlpro.Add("CMODE", Cmode);
            sqlpro.Add("begindate", begindate);
            sqlpro.Add("enddate", begindate);
            // Copy returns a separate DataTable holding the structure and rows of the table the
            // helper filled.
            return SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_TodaySaleInfo", dt, sqlpro).Copy();
        }

        /// <summary>
        /// Returns one summary row for the inclusive date range: the count of sale bills, their
        /// summed quantity, total and profit, plus a collection total and a payment total, each
        /// cast to two decimals.
        /// </summary>
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            sql.Append("   selecT fffg.saleCount,isnull( cast( sum(fffg.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            sql.Append("  isnull(cast(sum(fffg.saletotal) as DECIMAL(10,2)),'0') saletotal,  ");
            sql.Append("  isnull(cast(sum(ffff.CollectionTotal) as DECIMAL(10,2)) ,'0') CollectionTotal,  ");
            sql.Append("  isnull(cast( sum(ggg.payTotal) as DECIMAL(10,2))  ,'0')  payTotal  ");
            sql.Append("   ,isnull(cast(sum(fffg.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit    from (  ");
            sql.Append("    selecT count(*) saleCount,isnull( cast( sum(ff.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
            sql.Append("   isnull(cast(sum(ff.saletotal) as DECIMAL(10,2)),'0') saletotal ,isnull(cast(sum(ff.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit  from(  ");
            // Each sale bill (Vchtype 11) is first reduced to one row, with absolute quantity and
            // total and profit equal to abs(Total) minus abs(CostTotal). The outer level counts
            // these bills and sums them.
            sql.Append("   select Vchcode, sum(abs(Qty)) saleqty,sum(abs(Total)) saletotal,sum(abs(Total)-abs(CostTotal)) SaleProfit from  ");
            sql.Append("     DlySale where Vchtype='11'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("    GROUP by Vchcode)ff)fffg,  ");
            // The collection total adds absolute DlyA totals over five vchtype/usedtype pairs; the
            // payTotal block below does the same over three pairs. Each part falls back to 0 when
            // no rows match.
            sql.Append("     (select sum(total) CollectionTotal from (   ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='4' AND usedtype='1' AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)) ,'0') total from DlyA where vchtype='11' AND usedtype='2'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)) ,'0') total from DlyA where vchtype='142' AND usedtype='3'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='6' AND usedtype='2'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='93' AND usedtype='2'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  )fff)ffff,  ");
            sql.Append("  (select sum(total) payTotal from (  ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='66' AND usedtype='1'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='34' AND usedtype='2'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            sql.Append("  union all ");
            sql.Append("  select isnull(sum(abs(total)),'0') total from DlyA where vchtype='45' AND usedtype='2'  AND date>='" + BeginDate + "' and date<='" + EndDate + "'  ");
            // The three derived tables each yield a single row, so their cross join, grouped by
            // saleCount, gives one result row. With no sales in the range, saleCount is 0 and the
            // sums show 0.
            sql.Append("  )gg)ggg group by fffg.saleCount ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }


        /// <summary>
        /// 待我审核
        /// </summary>
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            // Returns one operator's audit record at a bill's current level. The row is kept or
            // blanked according to its IsAudit value and the jj flag.
            DataTable dt = new DataTable();
            // Only 301 and 300 are remapped here, to 150 and 151, which is the same normalisation
            // GetReview applies.
            if (BillIndexType == "301")
            {
                BillIndexType = "150";
            }
            if (BillIndexType == "300")
            {
                BillIndexType = "151";
            }
            BillIndexType = SqlText(BillIndexType);
            BillNumberId = SqlText(BillNumberId);
            OperatorId = SqlText(OperatorId);
            // BillAuditProcessNdx supplies the bill's current SonLeveal. A bill with no row there
            // returns an empty table with no columns.
            string cc = " Select SonLeveal From  BillAuditProcessNdx  WHERE  vchtype = '" + BillIndexType + "' and vchcode = '" + BillNumberId + "' ";
            DataTable cc1 = SQLDBManger.getDbHelper(DbName).Query(cc).Tables[0];
            DataTable dt2 = new DataTable();
            if (cc1.Rows.Count == 0)
            {
                return dt;
            }
            // Joins the record with Employee to add the operator's FullName, and filters on bill,
            // type, operator and the first SonLeveal row found.
            string sql = " SELECT v.*,e.FullName  FROM    V_BillAuditDetailRecord v,Employee e where e.typeId=v.Etypeid and v.Vchcode='" + BillNumberId + "' and v.VchType='" + BillIndexType + "' and v.Etypeid='" + OperatorId + "' and v.Leveal='" + SqlText(cc1.Rows[0][0].ToString()) + "' ";
            dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // With jj "0" the result is blanked when the first row has IsAudit "0". With any other
            // jj it is blanked when that row has IsAudit "1". A blanked result is a new table with
            // no columns, and so is an empty query result.
            if (jj == "0")
            {
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["IsAudit"].ToString() == "0")
                    {
                        dt = new DataTable();
                    }
                }
            }
            else
            {
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["IsAudit"].ToString() == "1")
                    {
                        dt = new DataTable();
                    }
                }
            }


            return dt;
        }


        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // getUserPower overwrites the KNum argument by reference, so the caller's value is
            // replaced before it is tested below. PNum, BNum, ANum, SNum and ENum are members of
            // the class.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = SqlText(LoginID);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string skip = "";
            string jj = "";
            string jkk = "";
            string name = "";
            // Each fragment ends in "where" or "and", so the conditions appended after it continue
            // the same WHERE clause. For users other than "00001" whose KNum is not "1", the
            // fragments add Belrator_KRight to limit rows to that user's stock locations.
            if (LoginID == "00001")
            {
                skip = " DlyIni a where ";
                jj = " DlySale a where ";
                jkk = " DlyBuy a where ";
                name = " dlyother a where ";
            }
            else
            {
                if (KNum == "1")
                {
                    skip = " DlyIni a where ";
                    jj = " DlySale a where ";
                    jkk = " DlyBuy a where ";
                    name = " dlyother a where ";
                }
                else
                {
                    skip = " Belrator_KRight W , DlyIni a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and ";
                    jj = " Belrator_KRight W , DlySale a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";
                    jkk = " Belrator_KRight W , DlyBuy a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";
                    name = " Belrator_KRight W , dlyother a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";

                }



            }


            // Stock is computed per product and stock location. Quantities and totals are summed
            // from DlyIni, from DlySale and DlyBuy cost totals, and from dlyother, and left joins
            // add the ptype and stock names, which stay null when no row matches.
            sql.Append("   select  P.TypeID as PTypeID_,P.FullName as PTypeName, s.TypeID as KTypeID_,P.Standard PStandard  , ");
            sql.Append(" P.Type  PType, s.FullName as KTypeName,  P.Unit1 as Unit, CASE WHEN Cast(  isnull(GS.Qty,'0') as int)=  ");
            sql.Append(" isnull(GS.Qty,'0')  THEN Cast(Cast(isnull(GS.Qty,'0')  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(isnull(GS.Qty,'0')  ");
            // Price is Total divided by Qty. The zero check returns '0' for an empty quantity, so
            // no division by zero occurs.
            sql.Append(" as decimal(18,2)) as varchar(20)) END as Qty ,  case when isnull(GS.Qty,'0')='0' then '0' else  Cast(isnull(GS.Total/GS.Qty,'0')  as decimal(18,2)) end      ");
            sql.Append("   as Price,     ");
            sql.Append(" Cast(isnull(GS.Total,'0') as decimal(18,2)) Total   from (SELECT sum(Qty) Qty,SUM(Total) Total,ptypeid,stocks.Ktypeid FROM (SELECT SUM(Qty) AS Qty,SUM(total) AS Total, ");
            sql.Append("   SUM(QtyOther) AS QtyOther,a.PTYPEID ptypeid,vchtype,ktypeid FROM    " + skip);
            sql.Append("     KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%'  ");
            sql.Append("    GROUP BY a.PTYPEID,Vchtype,a.Ktypeid UNION All  ");
            sql.Append("    SELECT SUM(QTY) as QTY,SUM(costtotal) as TOTAL,SUM(QtyOther) as QtyOther, ");
            // Convert with style 120 into varchar(10) yields today's date as yyyy-mm-dd, so
            // movements dated up to and including today are counted. Only pdetail 0 and draft 2
            // rows count here.
            sql.Append("     a.PTYPEID as PtypeID,vchtype,a.ktypeid  FROM  " + jj + "   date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' ");
            sql.Append("      AND PtypeId like '" + PTypeID_ + "%' AND pdetail = 0 AND draft = 2 GROUP BY a.PTYPEID,a.ktypeid,vchtype  ");
            sql.Append("     UNION ALL SELECT SUM(qty) as QTY, ");
            sql.Append("     SUM(CostTotal) AS TOTAL,SUM(QtyOther) as QtyOther,a.PTYPEID as PtypeID,vchtype,a.ktypeid ");
            sql.Append("        FROM  " + jkk + "    ");
            // DlyBuy excludes vchtype 38. The dlyother part below excludes types 175, 187, 38, 19
            // and 178, while the DlyIni part has no date, type or draft filter.
            sql.Append("      date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%' AND vchtype <> 38 AND pdetail =0 ");
            sql.Append("      AND draft = 2 GROUP BY a.PTYPEID,vchtype,a.ktypeid  ");
            sql.Append("      UNION ALL SELECT SUM(qty)as QTY,SUM(costtotal) as TOTAL, SUM(QtyOther) ");
            sql.Append("       AS QtyOther,a.PTYPEID as PtypeID,vchtype,a.ktypeid  FROM   " + name + "    date<=Convert(varchar(10),GETDATE(),120) AND  ");
            sql.Append("       KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%' AND  pdetail=0 AND  vchtype not in(175,187,38,19,178) AND draft = 2 GROUP BY  ");
            sql.Append("       a.PTYPEID,vchtype,a.ktypeid )  as stocks GROUP BY PTYPEID,stocks.Ktypeid)gs  left join ptype p on p.typeid=gs.ptypeid  ");
            sql.Append("       left join stock s on s.typeid=gs.ktypeid ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
    }
}
