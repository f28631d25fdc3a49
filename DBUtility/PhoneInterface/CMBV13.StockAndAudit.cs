/*
 * Builds SQL Server query text, runs it through the helper that SQLDBManger.getDbHelper returns
 * for the named database, and hands back tables for stock summaries, per-product stock lists,
 * photo uploads and sign-in records, plus bill audit lookups and actions. Query text is assembled
 * by concatenation, and string values pass through SqlLiteral first. Both stock methods call
 * getUserPower first, and its permission flags decide which product and warehouse right tables are
 * spliced into the FROM and WHERE text. IsAudit picks a procedure name by bill type and walks the
 * configured audit levels. It then either runs that procedure through CMAuditing or only calls
 * PR_CMUnAuditing.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null stays null, and string concatenation then turns it into an empty
        /// string.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns one row per child of PTypeID_, or PTypeID_ itself when it has no children, with
        /// stock quantity, total and open order quantities summed over all descendants. j must be
        /// the length of the child type IDs. Inner rows are grouped by LEFT(ptypeid, j) and joined
        /// on p.TypeID, so with j = 10 the rows for '0000100002' and '0000100002000001' both roll
        /// up to the child '0000100002'.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are passed by ref, so the caller's values may be replaced by what
            // getUserPower reads for UserId before the permission branches below use them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable DT = new DataTable();
            StringBuilder StrBld = new StringBuilder();

            // A null SortID leaves the result unordered. Values 1 to 4 sort by quantity or total,
            // descending or ascending, and any other non-null value sorts by product code.
            string Order = "";
            //排序
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    Order = " order by  PTypeCode ";
                }
            }

            string where1 = "";
            string where2 = "";
            string where3 = "";
            string PType = "";
            string KType = "";
            // PTypeID_ and KTypeID_ must be non-null. "00000" widens the LIKE pattern to every ID;
            // any other value is used as a prefix, so all of its descendants match.
            if (PTypeID_.Trim() == "00000")
            {
                PType = "%";
            }
            else
            {
                PType = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                KType = "%";
            }
            else
            {
                KType = KTypeID_ + "%";
            }
            // User "00001" gets no permission joins. For other users, a PNum or KNum of "1" keeps
            // the plain table, and any other value joins the Belrator_PRight or Belrator_KRight
            // rows for this user so only permitted products or warehouses remain. where2 and
            // where3 always end in "where" or "and" because the text appended after them is a bare
            // condition.
            if (UserId == "00001")
            {
                where1 = " PType P ";
                where2 = " V_Goodsstocks g where ";
                where3 = "   where ";
            }
            else
            {
                if (PNum == "1")
                {
                    where1 = " PType P ";
                }
                else
                {
                    // The derived table is aliased p, so the SELECT columns below read the same
                    // way as with the plain PType P.
                    where1 = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + SqlLiteral(UserId) + "')p ";
                }
                if (KNum == "1")
                {
                    where2 = " V_Goodsstocks g where  ";
                    where3 = "  where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        // where3 starts with a comma because it is appended right after ") t": it
                        // adds the right tables to that FROM list ahead of its WHERE.
                        where3 = " ,Belrator_KRight W  where w.RightID=t.ktypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and ";
                        where2 = " V_Goodsstocks g ,Belrator_KRight W  where w.RightID=g.ktypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and ";
                    }
                    else
                    {
                        where3 = " ,Belrator_KRight W , Belrator_PRight wp where w.RightID=t.KtypeId and t.PtypeId=wp.RightID  and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and ";
                        where2 = " V_Goodsstocks g,Belrator_KRight W , Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID  and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and ";
                    }
                }
            }
            // Every row of where1's product source is left-joined to the aggregated stock g.
            // Products without stock still appear, with QTY, Inorderqty and OutOrderQty at 0,
            // while Total stays null.
            StrBld.Append("  SELECT p.TypeID as PTypeID_,p.UserCode PTypeCode,p.Unit1 Unit,p.Unit2 Unit2,p.FullName PTypeName, p.unitrate1,p.UserCode, p.Standard PStandard,p.type PType, ");
            StrBld.Append(" p.SonNum Sonnum, p.CostMode, p.ParID ParID_,p.AssistConfig,p.SerialConfig, ");
            StrBld.Append(" ISNULL(g.QTY, 0) QTY,  cast(g.total as DECIMAL(10,2))  Total,");
            // QTY2 and AssQty2 come from database functions that get the quantity and UnitRate1,
            // with a null rate passed as 0.
            StrBld.Append(" dbo.Divide(g.qty,isnull(p.unitrate1,0)) as  QTY2,");
            StrBld.Append(" dbo.fn_GetAssistantQty(p.typeid, ISNULL(g.Qty,0),p.unit1,p.unit2,isnull(p.UnitRate1,0)) AS AssQty2, ");
            StrBld.Append(" ISNULL(g.Inorderqty, 0) Inorderqty, ");
            StrBld.Append(" ISNULL(g.OutOrderQty, 0) OutOrderQty  ");
            StrBld.Append(" FROM " + where1);
            StrBld.Append(" LEFT JOIN  ");
            // j is spliced in as a number, so it directly sets how many leading ID characters form
            // the group key.
            StrBld.Append(" (" + "\tSELECT LEFT(ptypeid, " + j + ") ptypeid, ");
            StrBld.Append("\tSUM(qty) Qty, sum(total) total, ");
            StrBld.Append("\t\tSUM(InOrderQty) AS InOrderQty,");
            StrBld.Append("\tSUM(OutOrderQty) AS OutOrderQty ");
            // First union branch: current stock rows with zero order quantities, filtered by the
            // product and warehouse patterns.
            StrBld.Append("\tFROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty,g.Total");
            StrBld.Append(" FROM " + where2);
            StrBld.Append("  (g.ptypeid LIKE '" + SqlLiteral(PType) + "') ");
            StrBld.Append(" \tAND ( g.Ktypeid LIKE '" + SqlLiteral(KType) + "')  ");

            // Rows whose warehouse is the stock TypeID '00001' are left out, both here and in the
            // order branch.
            StrBld.Append(" and g.ktypeid not in ( select  typeid ");
            StrBld.Append("\t\t\tfrom    stock ");
            StrBld.Append("\t\t\twhere   TypeID = '00001') ");

            // Second union branch: open orders of vchtype 150 and 151, first summed per bill,
            // product and warehouse. The remaining quantity Qty - ToQty goes into Inorderqty for
            // 150 and into OutOrderQty for 151, and their totals are summed into total as well.
            StrBld.Append(" UNION ALL");
            StrBld.Append(" Select t.Ptypeid , 0 as Qty,  ");
            StrBld.Append("\tSum(Case When t.VchType=150 Then Qty - ToQty Else 0 End) as Inorderqty, ");
            StrBld.Append("\tSum(Case When t.VchType=151 Then Qty - ToQty Else 0 End) as OutOrderQty,sum(t.total) total "); //采购未完成数量 销售为完成数量
            StrBld.Append("FROM( ");
            StrBld.Append(" SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,b.Vchtype,sum(b.total) total");
            StrBld.Append(" From bakdlyorder b , dlyndxorder o ");
            StrBld.Append(" Where b.vchcode = o.vchcode ");
            StrBld.Append("\tand b.Vchtype in (150,151) ");
            StrBld.Append("\tand  (b.Ptypeid LIKE '" + SqlLiteral(PType) + "') ");
            StrBld.Append("\tand  ( b.Ktypeid LIKE '" + SqlLiteral(KType) + "')  ");
            // Only orders whose dlyndxorder row has both orderover and userover at 0 are counted.
            StrBld.Append("\t and o.orderover = 0 and o.userover = 0 ");
            StrBld.Append(" and b.ktypeid not in ( select  typeid\tfrom    stock ");
            StrBld.Append(" where   TypeID = '00001') Group BY b.PTypeID,b.vchcode,b.Vchtype,b.ktypeid ");
            StrBld.Append(" ) t " + where3);
            // Completes the WHERE opened by where3 and keeps only order lines whose Qty still
            // exceeds ToQty.
            StrBld.Append("  t.Qty>t.ToQty ");
            StrBld.Append(" GROUP BY ptypeID )s  ");
            // Regroups the union by the ID prefix of length j, so descendant products roll up to
            // the child at the listed level.
            StrBld.Append("\tGROUP BY LEFT(ptypeid, " + j + ") ");
            StrBld.Append(" ) g ON p.TypeID = g.PTypeID ");
            // Keeps the direct children of PTypeID_, or PTypeID_ itself when its sonnum is '0'.
            StrBld.Append(" WHERE (ParID = '" + SqlLiteral(PTypeID_) + "' or (P.TypeID='" + SqlLiteral(PTypeID_) + "' and P.sonnum='0'))   " + Order);
            return SQLDBManger.getDbHelper(DbName).sql_table(StrBld.ToString(), DT);
        }

        /// <summary>
        /// Returns the most recent AuditProcess row (highest id) for this bill, operator and type,
        /// as Reason plus a constant Auditing of '1'. When nothing matches, the table is empty.
        /// Bill type 300 is looked up as 151 and 301 as 150.
        /// </summary>
        public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            string BillTypeID = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            if (BillIndexType == "300")
            {
                BillIndexType = "151";
            }
            if (BillIndexType == "301")
            {
                BillIndexType = "150";
            }
            string sql = " select TOP 1 AuditOpinion Reason ,'1' Auditing from AuditProcess where Vchcode='" + SqlLiteral(BillNumberId) + "' and EtypeID='" + SqlLiteral(OperatorId) + "' and Vchtype ='" + SqlLiteral(BillIndexType) + "'    ORDER BY id DESC ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        public bool CMAuditing(string DbName, string BillNumberId, string BillType, string OperatorId, string cc)
        {
            bool result;
            IDataParameter[] ps = new IDataParameter[5];
            ps[0] = new SqlParameter("@Vchcode", BillNumberId);
            ps[1] = new SqlParameter("@Vchtype", BillType);
            ps[2] = new SqlParameter("@Type", 'D');
            ps[3] = new SqlParameter("@InputNo", OperatorId);
            ps[4] = new SqlParameter("@ErrorMessage", OperatorId);

            DataTable dt = new DataTable();
            // dt receives whatever the audit procedure returns; the value of result is set by the
            // call that follows.
            dt = SQLDBManger.getDbHelper(DbName).RunProcedure(cc, ps, dt);

            // @szDate is the local time as text, in the current culture's default format.
            string time = DateTime.Now.ToString();
            IDataParameter[] ps1 = new IDataParameter[6];
            ps1[0] = new SqlParameter("@cMode", "U");
            ps1[1] = new SqlParameter("@nVchcode", BillNumberId);
            ps1[2] = new SqlParameter("@nVchtype", BillType);
            ps1[3] = new SqlParameter("@szEtypeID", OperatorId);
            ps1[4] = new SqlParameter("@szDate", time);
            ps1[5] = new SqlParameter("@szMessage", "");
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", ps1))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Decides how to act on an audit request for a bill and returns whether the chosen call
        /// succeeded. A level '-1' record for this operator goes straight to CMAuditing. Otherwise
        /// the number of AuditDetail levels for the type chooses the single-level or multi-level
        /// path. A type with no AuditDetail rows, or a level with no AuditType row, leaves IfAudit
        /// at true without any call.
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            string BillTypeID = Billtype.GetBillTypeid(BillType, EditionName).Trim();

            bool IfAudit = true;
            if (BillType == "301")
            {
                BillType = "150";
            }
            if (BillType == "300")
            {
                BillType = "151";
            }
            // A bill type not listed below leaves Saudit empty, and that empty name is what
            // CMAuditing would then receive.
            string Saudit = "";
            if (BillType == "11")
            {
                Saudit = "PR_Audit_Sale";
            }
            if (BillType == "34")
            {
                Saudit = "PR_Audit_Buy";
            }
            if (BillType == "6")
            {
                Saudit = "PR_Audit_BuyBack";
            }
            if (BillType == "45")
            {
                Saudit = "PR_Audit_SaleBack";
            }
            if (BillType == "151")
            {
                Saudit = "PR_Audit_SaleOrder";
            }
            if (BillType == "150")
            {
                Saudit = "PR_Audit_BuyOrder";
            }
            if (BillType == "4")
            {
                Saudit = "PR_Audit_Gathering";
            }
            if (BillType == "66")
            {
                Saudit = "PR_Audit_Payment";
            }
            if (BillType == "93")
            {
                Saudit = "PR_Audit_OtherPayment";
            }
            if (BillType == "36")
            {
                Saudit = "PR_Audit_OtherGathering";
            }
            // A record at level '-1' for this operator, type and bill skips the level checks and
            // audits directly.
            string isExist = "     select * from BillAuditDetailRecord where Leveal='-1' and Etypeid='" + SqlLiteral(OperatorId) + "' and  VchType ='" + SqlLiteral(BillType) + "' and Vchcode='" + SqlLiteral(BillNumberId) + "'";
            if (SQLDBManger.getDbHelper(DbName).Query(isExist).Tables[0].Rows.Count > 0)
            {
                IfAudit = CMAuditing(DbName, BillNumberId, BillType, OperatorId, Saudit);
            }
            else
            {
                // AuditDetail holds one row per configured level. The row count picks the
                // multi-level path (more than one) or the single-level path (exactly one).
                string sql = " select Leveal  from AuditDetail where Vchtype ='" + SqlLiteral(BillType) + "' ";
                DataTable da = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (da.Rows.Count > 0)
                {
                    if (da.Rows.Count > 1)
                    {
                        // SonLeveal holds the bill's current audit level, which both queries that
                        // follow compare against.
                        string sql1 = " Select SonLeveal From  BillAuditProcessNdx  WHERE  vchtype = '" + SqlLiteral(BillType) + "' and vchcode = '" + SqlLiteral(BillNumberId) + "' ";
                        DataTable dtt = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                        // No row yet: the bill has no current audit level, so there is nothing to audit.
                        if (dtt.Rows.Count == 0)
                        {
                            return false;
                        }
                        //审核流程级别
                        string sql2 = "      select top 1  Leveal from BillAuditDetailRecord where VchType = '" + SqlLiteral(BillType) + "' and Vchcode = '" + SqlLiteral(BillNumberId) + "' and Leveal >'" + dtt.Rows[0][0].ToString() + "'";
                        // If any record for this bill sits at a level above the current one, only
                        // PR_CMUnAuditing runs, in mode 'U' with the operator and the current
                        // time, and its success becomes the result.
                        if (SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0].Rows.Count > 0)
                        {
                            string time = DateTime.Now.ToString();
                            IDataParameter[] ps = new IDataParameter[6];
                            ps[0] = new SqlParameter("@cMode", "U");
                            ps[1] = new SqlParameter("@nVchcode", BillNumberId);
                            ps[2] = new SqlParameter("@nVchtype", BillType);
                            ps[3] = new SqlParameter("@szEtypeID", OperatorId);
                            ps[4] = new SqlParameter("@szDate", time);
                            ps[5] = new SqlParameter("@szMessage", "");
                            IfAudit = SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", ps);

                        }
                        else
                        {
                            //审核流程
                            string sql3 = "  select AuditType  from AuditDetail where  Vchtype='" + SqlLiteral(BillType) + "' and Leveal='" + dtt.Rows[0][0].ToString() + "' ";
                            // The AuditType of the current level decides the next step. '0' audits
                            // directly through CMAuditing. Any other value first checks for other
                            // operators' unaudited records at level '1'.
                            DataTable dw = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                            if (dw.Rows.Count > 0)
                            {
                                if (dw.Rows[0][0].ToString() == "0")
                                {
                                    IfAudit = CMAuditing(DbName, BillNumberId, BillType, OperatorId, Saudit);
                                }
                                else
                                {
                                    // Counts unaudited level '1' records of this bill held by
                                    // anyone other than OperatorId; a null etypeid becomes '' and
                                    // so counts as another operator. A count of zero sends the
                                    // bill to CMAuditing, and a positive count only calls
                                    // PR_CMUnAuditing.
                                    string sql7 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlLiteral(OperatorId) + "') and " +
                                                  "\ta.IsAudit = 0 and VchType = '" + SqlLiteral(BillType) + "' and " +
                                                  "\tVchcode = '" + SqlLiteral(BillNumberId) + "' and Leveal='1'";
                                    DataTable de = SQLDBManger.getDbHelper(DbName).Query(sql7).Tables[0];
                                    // COUNT returns exactly one row, so this check holds whenever
                                    // the query runs.
                                    if (de.Rows.Count > 0)
                                    {
                                        if (de.Rows[0][0].ToString() == "0")
                                        {
                                            IfAudit = CMAuditing(DbName, BillNumberId, BillType, OperatorId, Saudit);

                                        }
                                        else
                                        {

                                            string time = DateTime.Now.ToString();
                                            IDataParameter[] ps = new IDataParameter[6];
                                            ps[0] = new SqlParameter("@cMode", "U");
                                            ps[1] = new SqlParameter("@nVchcode", BillNumberId);
                                            ps[2] = new SqlParameter("@nVchtype", BillType);
                                            ps[3] = new SqlParameter("@szEtypeID", OperatorId);
                                            ps[4] = new SqlParameter("@szDate", time);
                                            ps[5] = new SqlParameter("@szMessage", "");
                                            IfAudit = SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", ps);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Single-level path: the same AuditType rule as above, always read at level
                    // '1' because no current-level lookup is made here.
                    if (da.Rows.Count == 1)
                    {

                        string sql3 = "  select AuditType  from AuditDetail where Vchtype='" + SqlLiteral(BillType) + "' and Leveal='1'";
                        DataTable db = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                        if (db.Rows.Count > 0)
                        {
                            if (db.Rows[0][0].ToString() == "0")
                            {
                                IfAudit = CMAuditing(DbName, BillNumberId, BillType, OperatorId, Saudit);

                            }
                            else
                            {
                                // The same count of other operators' open level '1' records as on
                                // the multi-level path.
                                string sql7 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlLiteral(OperatorId) + "') and " +
                                              "\ta.IsAudit = 0 and VchType = '" + SqlLiteral(BillType) + "' and " +
                                              "\tVchcode = '" + SqlLiteral(BillNumberId) + "' and Leveal='1' ";
                                DataTable dc = SQLDBManger.getDbHelper(DbName).Query(sql7).Tables[0];
                                if (dc.Rows.Count > 0)
                                {
                                    if (dc.Rows[0][0].ToString() == "0")
                                    {
                                        IfAudit = CMAuditing(DbName, BillNumberId, BillType, OperatorId, Saudit);

                                    }
                                    else
                                    {
                                        string time = DateTime.Now.ToString();
                                        IDataParameter[] ps = new IDataParameter[6];
                                        ps[0] = new SqlParameter("@cMode", "U");
                                        ps[1] = new SqlParameter("@nVchcode", BillNumberId);
                                        ps[2] = new SqlParameter("@nVchtype", BillType);
                                        ps[3] = new SqlParameter("@szEtypeID", OperatorId);
                                        ps[4] = new SqlParameter("@szDate", time);
                                        ps[5] = new SqlParameter("@szMessage", "");
                                        if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", ps))
                                        {
                                            IfAudit = true;
                                        }
                                        else
                                        {
                                            IfAudit = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // IfAudit remains true when no branch made a call.
            return IfAudit;
        }

        /// <summary>
        /// Returns one row per leaf product (sonnum '0' and not deleted) under the PTypeID_ prefix.
        /// Each row carries stock quantity, cost total and average price, built from DlyIni,
        /// DlySale, DlyBuy and dlyother rows and returned as formatted text. KTypeID_ and PTypeID_
        /// are used as LIKE prefixes with no "00000" special case.
        /// </summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            DataTable DT = new DataTable();
            StringBuilder StrBld = new StringBuilder();
            // A null SortID, or a value outside 1 to 6, leaves rows unordered. Values 5 and 6 sort
            // by Total/Qty and treat a quantity that casts to integer 0 as price 0, so no division
            // by zero occurs.
            string Order = "";
            //排序
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Order = " order by case when cast(GS.Qty as int)=0 then 0 else isnull(GS.Total/GS.Qty,0) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Order = " order by case when cast(GS.Qty as int)=0 then 0 else isnull(GS.Total/GS.Qty,0) end asc  ";
                }
            }
            // PNum and KNum here are members filled by getUserPower for UserId, and the branches
            // below read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #region   执行Sql
            string where1 = "";
            string where2 = "";
            string where3 = "";
            string where4 = "";
            string where5 = "";
            // Uses the same permission scheme as GetXNStockReport, but each of the four movement
            // tables gets its own FROM/WHERE prefix ending in "where" or "and", because the date,
            // warehouse and product conditions are appended right after it.
            if (UserId == "00001")
            {
                where1 = " PType P ";
                where2 = " DlyIni a where ";
                where3 = " DlySale a where ";
                where4 = " DlyBuy a where ";
                where5 = " dlyother a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    where1 = " PType P ";
                }
                else
                {
                    // The user test sits in the ON clause, so rights of other users still yield
                    // rows with a null P. The final P.Deleted = '0' condition drops those rows
                    // along with any right that found no product.
                    where1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + SqlLiteral(UserId) + "' ";
                }
                if (KNum == "1")
                {
                    where2 = " DlyIni a where ";
                    where3 = " DlySale a where ";
                    where4 = " DlyBuy a where ";
                    where5 = " dlyother a where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        where2 = " Belrator_KRight W , DlyIni a where  w.RightID=a.KtypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and ";
                        where3 = " Belrator_KRight W , DlySale a where  w.RightID=a.KtypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and";
                        where4 = " Belrator_KRight W , DlyBuy a where  w.RightID=a.KtypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and";
                        where5 = " Belrator_KRight W , dlyother a where  w.RightID=a.KtypeId and w.Etypeid='" + SqlLiteral(UserId) + "' and";
                    }
                    else
                    {
                        where2 = " Belrator_KRight W , DlyIni a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and";
                        where3 = " Belrator_KRight W , DlySale a ,Belrator_PRight wp  where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and";
                        where4 = " Belrator_KRight W , DlyBuy a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and";
                        where5 = " Belrator_KRight W , dlyother a,Belrator_PRight wp  where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + SqlLiteral(UserId) + "' and wp.Etypeid='" + SqlLiteral(UserId) + "' and";
                    }
                }
            }

            StrBld.Append(" Select P.UserCode AS PTypeCode,P.typeId as PTypeID_,P.ParId as ParID_,P.sonnum as Sonnum,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,P.Unit1 as  Unit,  ");
            StrBld.Append(" p.unit2 AS Unit1,");
            // Qty1 shows stock in both units: the whole unit2 count, the unit2 name, the remainder
            // and the unit1 name. For example, Qty 25 with UnitRate1 12 gives '2' + unit2 + '1' +
            // unit1. Qty1 is '' when there is no unit2, when UnitRate1 casts to 0, or when Qty is
            // an exact multiple of the rate, such as 24 with rate 12.
            StrBld.Append("  CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1 AS INT)=0 THEN '' ELSE ");
            StrBld.Append("  CASE when ");
            StrBld.Append("  CAST(Cast( Cast( GS.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0' THEN '' ELSE ");
            StrBld.Append(" CAST(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+ ");
            StrBld.Append(" CASE WHEN Cast(IsNull(GS.Qty%p.UnitRate1,'0') as int)=IsNull(GS.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(GS.Qty%p.UnitRate1,'0') ");
            StrBld.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(GS.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END end as Qty1,");
            // Qty, Price and Total come back as text rounded to two decimals, and both CASE
            // branches format the same way. Price is Total / Qty, or '0' when Qty casts to integer
            // 0; for example, Total 30 and Qty 4 give '7.50'.
            StrBld.Append("    CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  CASE WHEN CAST(gs.qty AS INT)=0 THEN '0' ELSE  CASE WHEN Cast(IsNull(GS.Total/GS.Qty,'0') as int)=IsNull(GS.Total/GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Total/GS.Qty,'0') as decimal(18,2)) as varchar(20))    ELSE Cast(Cast(IsNull(GS.Total/GS.Qty,'0') as decimal(18,2)) as varchar(20)) END end as Price,     CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total ");
            // GS sums quantity and cost total per product across the four branches below, each of
            // which is first grouped by product and vchtype.
            StrBld.Append(" From  " + where1 + "  left join (  SELECT sum(Qty) Qty,SUM(Total) Total,ptypeid FROM (SELECT SUM(Qty) AS Qty,SUM(total) AS Total, ");
            // DlyIni rows are taken without any date, draft or pdetail filter.
            StrBld.Append("   SUM(QtyOther) AS QtyOther,a.PTYPEID ptypeid,vchtype FROM    " + where2);
            StrBld.Append("     KtypeID like '" + SqlLiteral(KTypeID_) + "%' AND PtypeId like '" + SqlLiteral(PTypeID_) + "%'  ");
            StrBld.Append("    GROUP BY a.PTYPEID,Vchtype UNION All  ");
            StrBld.Append("    SELECT SUM(QTY) as QTY,SUM(costtotal) as TOTAL,SUM(QtyOther) as QtyOther, ");
            // The sale, buy and other branches count only rows dated up to today, with pdetail = 0
            // and draft = 2. They use costtotal as the total. Today is formatted as yyyy-mm-dd
            // text by style 120.
            StrBld.Append("     a.PTYPEID as PtypeID,vchtype  FROM  " + where3 + "   date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + SqlLiteral(KTypeID_) + "%' ");
            StrBld.Append("      AND PtypeId like '" + SqlLiteral(PTypeID_) + "%' AND pdetail = 0 AND draft = 2 GROUP BY a.PTYPEID,vchtype  ");
            StrBld.Append("     UNION ALL SELECT SUM(qty) as QTY, ");
            StrBld.Append("     SUM(CostTotal) AS TOTAL,SUM(QtyOther) as QtyOther,a.PTYPEID as PtypeID,vchtype ");
            StrBld.Append("        FROM  " + where4 + "    ");
            // DlyBuy leaves out vchtype 38, and dlyother leaves out 175, 187, 38, 19 and 178.
            StrBld.Append("      date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + SqlLiteral(KTypeID_) + "%' AND PtypeId like '" + SqlLiteral(PTypeID_) + "%' AND vchtype <> 38 AND pdetail =0 ");
            StrBld.Append("      AND draft = 2 GROUP BY a.PTYPEID,vchtype  ");
            StrBld.Append("      UNION ALL SELECT SUM(qty)as QTY,SUM(costtotal) as TOTAL, SUM(QtyOther) ");
            StrBld.Append("       AS QtyOther,a.PTYPEID as PtypeID,vchtype  FROM   " + where5 + "    date<=Convert(varchar(10),GETDATE(),120) AND  ");
            StrBld.Append("       KtypeID like '" + SqlLiteral(KTypeID_) + "%' AND PtypeId like '" + SqlLiteral(PTypeID_) + "%' AND  pdetail=0 AND  vchtype not in(175,187,38,19,178) AND draft = 2 GROUP BY  ");
            StrBld.Append("       a.PTYPEID,vchtype )  as stocks GROUP BY PTYPEID ");
            StrBld.Append("       )  GS on GS.PTypeID=P.TypeID    where P.Deleted='0'   and  (P.TypeID like '" + SqlLiteral(PTypeID_) + "%'  and P.sonnum='0')  " + Order);
            #endregion
            return SQLDBManger.getDbHelper(DbName).sql_table(StrBld.ToString(), DT);
        }

        /// <summary>
        /// Lists uploaded-photo bills with image type, address, GPS, customer name and uploader
        /// login, one row per bill and image type, ordered by billdate. The images themselves come
        /// from dbo.FN_UpLoadImageGroup per bill and image type. Every filter argument must be
        /// non-null, and a blank one adds no condition.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable DT = new DataTable();
            string strsql = "";
            string exsql1 = "";
            //单据日期范围
            if (bdate.Trim() != "")
            {
                // SUBSTRING from position 0 with length 11 yields the first ten characters of
                // billdate. These are compared as text with bdate and edate, so both must use the
                // same textual form.
                exsql1 = " and substring(u.billdate,0,11) >= '" + SqlLiteral(bdate) + "' ";
            }
            if (edate.Trim() != "")
            {
                exsql1 += " and substring(u.billdate,0,11) <= '" + SqlLiteral(edate) + "' ";
            }
            //客户
            if (btypeid.Trim() != "")
            {
                exsql1 = exsql1 + " and u.Btypeid='" + SqlLiteral(btypeid) + "' ";
            }
            // 业务员
            if (userid.Trim() != "")
            {
                exsql1 = exsql1 + " and u.etypeid ='" + SqlLiteral(userid) + "' ";
            }
            string exsql = "";
            if (imagetype.Trim() != "")
            {
                exsql = " and l.ImageTypeID='" + SqlLiteral(imagetype) + "' ";
            }
            // "where 1=1" lets every optional filter begin with "and". Subquery l groups image
            // list rows by bill, type, time and ImgIn, and the outer GROUP BY folds them back to
            // one row per bill and image type. belrator_user is joined only for users that are not
            // deleted or stopped.
            strsql = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times," +
                     "dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn," +
                     "Belrator_ImageType.Typename, " +
                     "u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, " +
                     "btype .fullname cusname,e.LoginName fullname  " +
                     " from Belrator_UpLoadImage u left join (  " +
                     " select BillId,count(*) num,ImageTypeID,Times,ImgIn " +
                     " from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)" +
                     "l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid  " +
                     "left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID " +
                     "left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' " +
                     "where 1=1 " + exsql + exsql1 + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  " +
                     "u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype " +
                     ".fullname ,e.LoginName  order by u.billdate  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strsql, DT);
        }

        /// <summary>
        /// Returns sign-in records joined to the customer in btype, ordered by employee and then
        /// time. SignType "0" keeps QianType '1', "1" keeps QianType '0', and any other value keeps
        /// both. strWhere must be non-null and is appended verbatim after the fixed conditions, so
        /// a non-blank value has to continue the WHERE, for example by starting with "and".
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string condition2 = "";
            if (SignType == "0")//正常签到
            {
                condition2 = " and s.QianType='1' ";
            }
            else if (SignType == "1")//异常签到
            {
                condition2 = " and s.QianType='0' ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.FullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
            strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
            // condition2 follows "where 1=1" directly, so it can begin with "and" even when
            // strWhere is blank.
            strSql.Append("  on c.typeid  =s .BtypeID  where 1=1  "+condition2);
            if (strWhere.Trim() != "")
            {
                strSql.Append("   " + strWhere);
            }
            // Grouping by every selected column collapses rows that are identical in all of them.
            strSql.Append("  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid ,c.FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
            strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
    }
}
