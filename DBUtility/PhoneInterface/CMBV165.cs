/*
 * Creates and audits bills and creates products in a SQL Server database chosen by name. Every
 * call gets its helper from SQLDBManger.getDbHelper(DbName), and the class declares no fields of
 * its own. IsAudit reads audit levels from AuditDetail, BillAuditDetailRecord, BillAuditProcessNdx
 * and V_BillAuditDetailRecord, then either approves through CMAuditing or runs PR_CMUnAuditing.
 * GetReview reads the same tables and either calls CMUnAuditing or runs P_Jxc_Audit in mode "A".
 * InsertPtype turns a JSON product into P_BAS_InsertP input, then adds unit price rows and image
 * rows for the new product id. Text spliced into SQL literals passes through SqlText, and image
 * file names pass through IsPlainFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Model.JsonClass;
using Newtonsoft.Json;//JSON 处理库
using System.Drawing;
using System.IO;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides GetReview, IsAudit and InsertPtype of CMBV160 and adds the two procedure wrappers
    /// CMAuditing and CMUnAuditing that those overrides call.
    /// </summary>
    class CMBV165 : CMBV160
    {
        /// <summary>
        /// Doubles every single quote so a value can sit between the quotes of a SQL literal, e.g.
        /// a'b becomes a''b. Null stays null, and C# string concatenation then inserts it as an
        /// empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks a generated image name before it is joined to the upload folder, so that only a
        /// bare file name is ever written there.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            // Null, empty, or any character from Path.GetInvalidFileNameChars rejects the name.
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            // "." and ".." are refused outright. Any name whose Path.GetFileName differs from
            // itself is also refused, because that means it has a directory part. "a.jpg" passes
            // and "..\\a.jpg" fails.
            return name != "." && name != ".." && Path.GetFileName(name) == name;
        }

        /// <summary>
        /// Approves one bill by running P_Jxc_Audit and then PR_CMAuditing, both in mode "U", with
        /// today's date and an empty message. IsAudit calls this when a bill may be approved
        /// directly.
        /// </summary>
        public bool CMAuditing(string DbName, string BillNumberId, string BillType, string OperatorId,string cc)
            {
            bool beApprovaled;
            // The date goes to both procedures as text in yyyy-MM-dd form, so only the day is
            // passed, not the time.
            string vas_PrintDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Six parameters for P_Jxc_Audit: mode "U", bill code, bill type, operator, date and
            // an empty message.
            SqlParameter[] arrSQLPars2web = new SqlParameter[6] { new SqlParameter("@cMode", "U"), new SqlParameter("@nVchcode", BillNumberId), new SqlParameter("@nVchtype", BillType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", vas_PrintDate), new SqlParameter("@szMessage", "") };
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("P_Jxc_Audit", arrSQLPars2web))
                    {
                        beApprovaled = true;
                    }
                    else
                    {
                        beApprovaled = false;
                    }



            // PR_CMAuditing runs whether or not P_Jxc_Audit succeeded. It receives the same bill,
            // type, operator and date, plus IfAudit "1".
            SqlParameter[] arrParsf2 = new SqlParameter[7] { new SqlParameter("@Type", "U"), new SqlParameter("@Vchcode", BillNumberId), new SqlParameter("@Vchtype", BillType), new SqlParameter("@InputNo", OperatorId), new SqlParameter("@szDate", vas_PrintDate), new SqlParameter("@IfAudit", "1"), new SqlParameter("@ErrorMessage", "") };
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", arrParsf2))
            {
                beApprovaled = true;
            }
            else
            {
                beApprovaled = false;
            }
         


            // Only PR_CMAuditing decides the result. P_Jxc_Audit still runs first, but the second
            // if assigns beApprovaled on both branches and so overwrites its outcome.
            return beApprovaled;

        }

        ///<summary> 
        ///审核单据（反审核单据）
        ///  </summary>
        public bool CMUnAuditing(string DbName, string nBillID, string BillIndexType, string OperatorId, string AudExplain, string ccname, string AudStat)
        {

            // Runs the same two procedures as CMAuditing but in mode "A". The caller's explanation
            // is passed as the message, and AudStat as IfAudit. GetReview calls this on its
            // reversal paths.
            bool beApprovaled = false;

            string vas_PrintDate = DateTime.Now.ToString("yyyy-MM-dd");

            // P_Jxc_Audit gets mode "A", and AudExplain goes in as @szMessage instead of the empty
            // text CMAuditing sends.
            SqlParameter[] arrSQLPars2web = new SqlParameter[6] { new SqlParameter("@cMode", "A"), new SqlParameter("@nVchcode", nBillID), new SqlParameter("@nVchtype", BillIndexType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", vas_PrintDate), new SqlParameter("@szMessage", AudExplain) };
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("P_Jxc_Audit", arrSQLPars2web))
            {
                beApprovaled = true;
            }
            else
            {
                beApprovaled = false;
            }

            // PR_CMAuditing gets Type "A" and the caller's AudStat as @IfAudit, so the flag here
            // comes from the caller rather than being fixed at "1".
            SqlParameter[] arrParsf2 = new SqlParameter[7] { new SqlParameter("@Type", "A"), new SqlParameter("@Vchcode", nBillID), new SqlParameter("@Vchtype", BillIndexType), new SqlParameter("@InputNo", OperatorId), new SqlParameter("@szDate", vas_PrintDate), new SqlParameter("@IfAudit", AudStat), new SqlParameter("@ErrorMessage", AudExplain) };
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", arrParsf2))
            {
                beApprovaled = true;
              
            }
            else
            {
                beApprovaled = false;
            }

            // As in CMAuditing, the value returned is the result of PR_CMAuditing alone, because
            // its if/else overwrites the earlier outcome.
            return beApprovaled;
        }
        

        /// <summary>
        /// 审核单据（通过审核级别来审核 和 反审核）
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();

            // Stays false unless a procedure succeeds, so every path that finds no matching
            // configuration returns false.
            bool beApproval = false;
            string strBillType = "";
            // strBillType keeps the caller's code before BillIndexType is remapped below, and
            // every query in this method filters on strBillType.
            strBillType = BillIndexType;
            string strUserCode = "";

            // Any AudStat other than "1", including null, returns true at once and touches no
            // table.
            if (AudStat != "1")
            {
                beApproval = true;
                return beApproval;
            }
            // Only the procedure parameter uses the remapped code. For example, "301" still
            // queries VchType '301', but P_Jxc_Audit and CMUnAuditing receive "150". Codes "150"
            // and "151" map to themselves.
            if (BillIndexType == "301" || BillIndexType == "150")
            {
                BillIndexType = "150";
            }
            if (BillIndexType == "300" || BillIndexType == "151")
            {
                BillIndexType = "151";
            }

            strUserCode = "P_Jxc_Audit";

            // Looks for a level '-1' record of this operator on this bill.
            string strSQL = "  select * from BillAuditDetailRecord where Leveal='-1' and Etypeid='" + SqlText(OperatorId) + "' and  VchType ='" + SqlText(strBillType) + "' and Vchcode='" + SqlText(nBillID) + "'";

            // When such a record exists, the level checks are skipped and CMUnAuditing runs
            // straight away.
            if (SQLDBManger.getDbHelper(DbName).Query(strSQL).Tables[0].Rows.Count > 0)
            {
                beApproval = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strUserCode, AudStat);
            }
            else
            {
                // Each AuditDetail row for the bill type is one configured level. The row count
                // picks the branch below, and zero rows returns false.
                string strSQL4 = " select Leveal  from AuditDetail where Vchtype ='" + SqlText(strBillType) + "' ";
                DataTable a2 = SQLDBManger.getDbHelper(DbName).Query(strSQL4).Tables[0];
                #region 审核//
                if (a2.Rows.Count > 0)
                {
                    
                        #region 审核--》单据存在不同级审核流程
                        // Several levels are configured, so the work starts from the levels this
                        // operator holds on the bill.
                        if (a2.Rows.Count > 1)
                        {
                            // Every record of this operator on this bill, with its level renamed
                            // SonLeveal. The loop below prunes this list.
                            string strSql0 = " Select Leveal SonLeveal,Vchcode,VchType From  BillAuditDetailRecord  WHERE  Etypeid='" + SqlText(OperatorId) + "' and vchtype = '" + SqlText(strBillType) + "' and vchcode = '" + SqlText(nBillID) + "'   ";
                            DataTable dt0 = SQLDBManger.getDbHelper(DbName).Query(strSql0).Tables[0];
                            if (dt0.Rows.Count > 0)
                            {
                                // Drops each of the operator's levels whose AuditType is '0' and
                                // that already has an audited record on the bill. What is left
                                // decides where the reversal goes.
                                for (int i = 0; i < dt0.Rows.Count; i++)
                                {
                                    //判断回退步骤审核否是固定
                                    string strSql_0 = " select AuditType  from AuditDetail where Leveal='" + SqlText(dt0.Rows[i]["SonLeveal"].ToString()) + "' and  Vchtype ='" + SqlText(dt0.Rows[i]["VchType"].ToString()) + "' AND AuditType='0'  ";
                                    // The level is only a candidate for removal when AuditDetail
                                    // marks it AuditType '0' for this bill type.
                                    if (SQLDBManger.getDbHelper(DbName).Query(strSql_0).Tables[0].Rows.Count > 0)
                                    {
                                        //判断回退步骤已审核则无法直接回退至该步骤
                                        string strSql_1 = " SELECT count(*) num FROM  dbo.BillAuditDetailRecord WHERE Leveal='" + SqlText(dt0.Rows[i]["SonLeveal"].ToString()) + "' and   Vchcode='" + SqlText(dt0.Rows[i]["Vchcode"].ToString()) + "' AND VchType='" + SqlText(dt0.Rows[i]["VchType"].ToString()) + "' AND IsAudit='1'";
                                        // count(*) always returns one row. A value of 1 or more
                                        // means some record at that level on this bill already has
                                        // IsAudit '1'.
                                        if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(strSql_1).Tables[0].Rows[0][0].ToString()) >= 1)
                                        {
                                            // RemoveAt shifts later rows down one slot. The i--
                                            // makes the next pass read the row that moved into
                                            // slot i. Example: removing row 0 of three sets i to
                                            // -1, and the loop's i++ then reads the former row 1
                                            // at index 0.
                                            dt0.Rows.RemoveAt(i);
                                            i--;
                                        }
                                    }
                                }

                            }
                            // The operator has no record on the bill, or all of them were pruned,
                            // so false is returned and no procedure runs.
                            if (dt0.Rows.Count == 0)
                            {
                                return beApproval;
                            }
                            // Asks whether the bill has any record at a level above the first
                            // remaining one. Only the existence of a row matters here; the value
                            // read is not used.
                            string strSql33 = "      select top 1  Leveal from BillAuditDetailRecord where VchType = '" + SqlText(strBillType) + "' and Vchcode = '" + SqlText(nBillID) + "' and Leveal >'" + SqlText(dt0.Rows[0][0].ToString()) + "'";
                            // If a higher level exists, P_Jxc_Audit runs in mode "A" directly with
                            // the remapped type and the caller's explanation, and CMUnAuditing is
                            // not used.
                            if (SQLDBManger.getDbHelper(DbName).Query(strSql33).Tables[0].Rows.Count > 0)
                            {
                                //反审核至首步骤
                                string szDateCh1 = System.DateTime.Now.ToString("yyyy-MM-dd");
                                SqlParameter[] arrSQLPars_one = new SqlParameter[6] { new SqlParameter("@cMode", "A"), new SqlParameter("@nVchcode", nBillID),new SqlParameter("@nVchtype", BillIndexType),new SqlParameter("@szEtypeID",OperatorId), new SqlParameter("@szDate", szDateCh1), new SqlParameter("@szMessage", AudExplain) };
                                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("P_Jxc_Audit", arrSQLPars_one))
                                {
                                    beApproval = true;
                                }
                                else
                                {
                                    beApproval = false;
                                }
                            }
                            else
                            {
                                // With no higher level, the AuditType of the first remaining level
                                // decides the next step. If no AuditDetail row matches, the result
                                // stays false.
                                string strSql1 = "  select AuditType  from AuditDetail where  Vchtype='" + SqlText(strBillType) + "' and Leveal='" + SqlText(dt0.Rows[0][0].ToString()) + "' ";
                                DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strSql1).Tables[0];
                                if (dt1.Rows.Count > 0)
                                {
                                    // AuditType "0" reverses through CMUnAuditing, so both
                                    // procedures run.
                                    if (dt1.Rows[0][0].ToString() == "0")
                                    {
                                        beApproval = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strUserCode, AudStat);
                                    }
                                    else
                                    {
                                        // Counts pending records (IsAudit 0) at this level that
                                        // belong to other operators. Records with a null operator
                                        // count as others, because isnull maps them to ''.
                                        string strSql2 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and \ta.IsAudit = 0 and VchType = '" + SqlText(strBillType) + "' and \tVchcode = '" + SqlText(nBillID) + "' and Leveal='" + SqlText(dt0.Rows[0][0].ToString()) + "'";
                                        DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strSql2).Tables[0];
                                        if (dt2.Rows.Count > 0)
                                        {
                                            // No other pending record at the level means
                                            // CMUnAuditing runs. Otherwise only P_Jxc_Audit runs
                                            // in mode "A", and PR_CMAuditing is left out.
                                            if (dt2.Rows[0][0].ToString() == "0")
                                            {
                                                beApproval = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strUserCode, AudStat);
                                            }
                                            else
                                            {//反审核
                                                string szDateCh = System.DateTime.Now.ToString("yyyy-MM-dd");
                                                // Same mode "A" call as the higher-level case: bill,
                                                // remapped type, operator, today's date and the
                                                // explanation.
                                                SqlParameter[] arrSQLPars = new SqlParameter[6] { new SqlParameter("@cMode", "A"), new SqlParameter("@nVchcode", nBillID), new SqlParameter("@nVchtype", BillIndexType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", szDateCh), new SqlParameter("@szMessage", AudExplain) };
                                                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("P_Jxc_Audit", arrSQLPars))
                                                {
                                                    beApproval = true;
                                                }
                                                else
                                                {
                                                    beApproval = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 审核--》单据存在一种审核流程
                        // Exactly one level is configured, so level '1' is the only level checked.
                        // This branch and the previous one are mutually exclusive by row count.
                        if (a2.Rows.Count == 1)
                        {//反审核
                            // The AuditType of level '1' chooses the path: "0" always goes to
                            // CMUnAuditing, and any other value depends on the pending count
                            // below.
                            string strSql1 = "  select AuditType  from AuditDetail where  Vchtype='" + SqlText(strBillType) + "' and Leveal='1' ";
                            DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strSql1).Tables[0];
                            if (dt1.Rows.Count > 0)
                            {
                                if (dt1.Rows[0][0].ToString() == "0")
                                {
                                    //反审核
                                    beApproval = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strUserCode, AudStat);
                                }
                                else
                                {
                                    // Same pending-record count as in the multi-level case, fixed
                                    // at level '1'. A result of 0 goes to CMUnAuditing; anything
                                    // else runs only P_Jxc_Audit in mode "A".
                                    string strSql2 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and \ta.IsAudit = 0 and VchType = '" + SqlText(strBillType) + "' and \tVchcode = '" + SqlText(nBillID) + "' and Leveal='1'";
                                    DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strSql2).Tables[0];
                                    if (dt2.Rows.Count > 0)
                                    {
                                        if (dt2.Rows[0][0].ToString() == "0")
                                        {
                                            //反审核
                                            beApproval = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, strUserCode, AudStat);
                                        }
                                        else
                                        {//审核
                                            string szDateCh = System.DateTime.Now.ToString("yyyy-MM-dd");

                                            SqlParameter[] arrSQLPars = new SqlParameter[6] { new SqlParameter("@cMode", "A"), new SqlParameter("@nVchcode", nBillID), new SqlParameter("@nVchtype", BillIndexType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", szDateCh), new SqlParameter("@szMessage", AudExplain) };
                                            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("P_Jxc_Audit", arrSQLPars))
                                            {
                                                beApproval = true;
                                            }
                                            else
                                            {
                                                beApproval = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    
                }
                #endregion
            }
            // Still false if the single-level lookup found no AuditDetail row for level '1'.
            return beApproval;

        }
        /// <summary>
        /// 通过审核步骤审核对应单据
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            Billtype.GetBillTypeid(BillType, EditionName).Trim();

            // Starts true, so every path that finds nothing to act on returns true. Examples are
            // no AuditDetail rows for the type, or no AuditType row for the level.
            bool beApproval = true;
            // Here the bill type itself is remapped, so both the queries and the procedures use
            // "150" for "301" and "151" for "300", unlike GetReview.
            if (BillType == "301")
            {
                BillType = "150";
            }
            if (BillType == "300")
            {
                BillType = "151";
            }
            // Passed as the last argument of each CMAuditing call.
            string szCheckCode = "";
            // A level '-1' record for this operator on this bill approves through CMAuditing
            // without the level checks.
            string strSQL = "     select * from BillAuditDetailRecord where Leveal='-1' and Etypeid='" + SqlText(OperatorId) + "' and  VchType ='" + SqlText(BillType) + "' and Vchcode='" + SqlText(BillNumberId) + "'";

            if (SQLDBManger.getDbHelper(DbName).Query(strSQL).Tables[0].Rows.Count > 0)
            {
                beApproval = CMAuditing(DbName, BillNumberId, BillType, OperatorId, szCheckCode);
            }
            else
            {
                // The number of configured levels for the (remapped) type picks the branch below.
                // Zero levels keeps the initial true.
                string strSQL4 = " select Leveal  from AuditDetail where Vchtype ='" + SqlText(BillType) + "' ";
                DataTable a2 = SQLDBManger.getDbHelper(DbName).Query(strSQL4).Tables[0];
                #region 审核//
                if (a2.Rows.Count > 0)
                {

                        #region 审核--》单据存在不同级审核流程
                        // With several levels, the bill's current level is read from
                        // BillAuditProcessNdx instead of from the operator's own records, as
                        // GetReview does.
                        if (a2.Rows.Count > 1)
                        {
                            // BillAuditProcessNdx holds the bill's current level. Its first row is
                            // used as that level below; with no row yet there is nothing to audit.
                            string strSql1 = " Select SonLeveal From  BillAuditProcessNdx  WHERE  vchtype = '" + SqlText(BillType) + "' and vchcode = '" + SqlText(BillNumberId) + "' ";
                            DataTable dt0 = SQLDBManger.getDbHelper(DbName).Query(strSql1).Tables[0];
                            if (dt0.Rows.Count == 0)
                            {
                                return false;
                            }
                            // Any record at a level above the current one sends the bill to
                            // PR_CMUnAuditing instead of approving it.
                            string strSql33 = "      select top 1  Leveal from BillAuditDetailRecord where VchType = '" + SqlText(BillType) + "' and Vchcode = '" + SqlText(BillNumberId) + "' and Leveal >'" + SqlText(dt0.Rows[0][0].ToString()) + "'";
                            if (SQLDBManger.getDbHelper(DbName).Query(strSql33).Tables[0].Rows.Count > 0)
                            {
                                //反审核至首步骤
                                string szDateCh1 = System.DateTime.Now.ToString();
                                // PR_CMUnAuditing gets mode "U" and an empty message. The date is
                                // DateTime.Now.ToString(), which carries the time in the current
                                // culture's format rather than the yyyy-MM-dd text CMAuditing
                                // sends.
                                SqlParameter[] arrSQLPars_one = new SqlParameter[6] { new SqlParameter("@cMode", "U"), new SqlParameter("@nVchcode", BillNumberId), new SqlParameter("@nVchtype", BillType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", szDateCh1), new SqlParameter("@szMessage", "") };
                                beApproval = DBManager.SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", arrSQLPars_one);
                                
                            }
                            else
                            {
                                // The AuditType of the current level: "0" approves through
                                // CMAuditing, other values depend on the pending count. No
                                // matching row keeps true.
                                string strSql2 = "  select AuditType  from AuditDetail where  Vchtype='" + SqlText(BillType) + "' and Leveal='" + SqlText(dt0.Rows[0][0].ToString()) + "' ";
                                DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strSql2).Tables[0];
                                if (dt1.Rows.Count > 0)
                                {
                                    if (dt1.Rows[0][0].ToString() == "0")
                                    {
                                        beApproval = CMAuditing(DbName, BillNumberId, BillType, OperatorId, szCheckCode);
                                        //审核
                                    }
                                    else
                                    {
                                        // Only pending level-1 records of other operators are
                                        // counted here, whatever the current level is. A count of
                                        // 0 approves through CMAuditing; otherwise PR_CMUnAuditing
                                        // runs and its result is returned.
                                        string strSql3 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and \ta.IsAudit = 0 and VchType = '" + SqlText(BillType) + "' and \tVchcode = '" + SqlText(BillNumberId) + "' and Leveal='1'";
                                        DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strSql3).Tables[0];
                                        if (dt2.Rows.Count > 0)
                                        {
                                            if (dt2.Rows[0][0].ToString() == "0")
                                            {
                                                beApproval = CMAuditing(DbName, BillNumberId, BillType, OperatorId, szCheckCode);
                                                //审核
                                            }
                                            else
                                            {
                                                //反审核
                                                string szDateCh = System.DateTime.Now.ToString();
                                                SqlParameter[] arrSQLPars = new SqlParameter[6] { new SqlParameter("@cMode", "U"), new SqlParameter("@nVchcode", BillNumberId), new SqlParameter("@nVchtype", BillType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", szDateCh), new SqlParameter("@szMessage", "") };
                                                beApproval = DBManager.SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", arrSQLPars);
                                                
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 审核--》单据存在一种审核流程
                        // With a single configured level, level '1' is checked directly and
                        // BillAuditProcessNdx is not read.
                        if (a2.Rows.Count == 1)
                        {
                            // The AuditType of level '1': "0" approves at once through CMAuditing.
                            string strSql2 = "  select AuditType  from AuditDetail where Vchtype='" + SqlText(BillType) + "' and Leveal='1'";
                            DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strSql2).Tables[0];
                            if (dt1.Rows.Count > 0)
                            {
                                if (dt1.Rows[0][0].ToString() == "0")
                                {
                                    beApproval = CMAuditing(DbName, BillNumberId, BillType, OperatorId, szCheckCode);
                                    //审核
                                }

                                else
                                {
                                    // Counts other operators' pending level-1 records, counting
                                    // null operators as others. A count of 0 approves; any other
                                    // count runs PR_CMUnAuditing in mode "U".
                                    string strSql3 = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + SqlText(OperatorId) + "') and \ta.IsAudit = 0 and VchType = '" + SqlText(BillType) + "' and \tVchcode = '" + SqlText(BillNumberId) + "' and Leveal='1' ";
                                    DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strSql3).Tables[0];
                                    if (dt2.Rows.Count > 0)
                                    {
                                        if (dt2.Rows[0][0].ToString() == "0")
                                        {
                                            //审核
                                            beApproval = CMAuditing(DbName, BillNumberId, BillType, OperatorId, szCheckCode);
                                        }
                                        else
                                        {
                                             //反审核
                                            string szDateCh = System.DateTime.Now.ToString();
                                            SqlParameter[] arrSQLPars = new SqlParameter[6] { new SqlParameter("@cMode", "U"), new SqlParameter("@nVchcode", BillNumberId), new SqlParameter("@nVchtype", BillType), new SqlParameter("@szEtypeID", OperatorId), new SqlParameter("@szDate", szDateCh), new SqlParameter("@szMessage", "") };
                                            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMUnAuditing", arrSQLPars))
                                            {
                                                beApproval = true;
                                            }
                                            else
                                            {
                                                beApproval = false;
                                            }
                                        }
                                    }

                                    
                                }
                            }
                        }
                        #endregion
                }
                #endregion
            }
            // Returns the result of whichever call ran last, or true when no branch acted.
            return beApproval;

        }

        /// <summary>
        /// Creates a product from a JSON payload and returns the new product id, or an empty string
        /// when the id cannot be confirmed. After the insert it adds unit price rows and images.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {

            //实例化Json解析对象


            Dictionary<string, object> data = new Dictionary<string, object>();
            DataTable DtDtype = new DataTable();
            // The payload is deserialized into InsertP, and every value below is read from that
            // object.
            InsertP cc = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));

            Dictionary<string, object> b = new Dictionary<string, object>();
            // Keys are the input names handed to P_BAS_InsertP. Fields missing from the JSON are
            // filled with fixed defaults such as "0", "1" or "".
            b["Parid"] = cc.Parid;
            b["dbname"] = "Ptype";
            b["FullName"] = cc.FullName;
            b["Btypeid"] = cc.BTypeID_;
            b["Ktypeid"] = "";
            b["SafeDaycount"] = "0";
            b["GoodsProp"] = "00001";

            b["Name"] = cc.FullName;
            // Name repeats FullName, so the product's short and full names start out equal.
            b["UserCode"] = cc.UserCode;
           
            b["Standard"] = cc.Standard;
            b["Type"] = cc.Type;
            b["Area"] = cc.Area;
            b["Unit1"] = cc.Unit1;
            b["Unit2"] = cc.Unit2;
            b["Unit3"] = cc.Unit3;
            b["UnitFz"] = "";

            // UnitRate1 takes the JSON UnitRate2 and UnitRate2 takes UnitRate3, each "1" when
            // empty. These are the second and third unit rates that the price rows below also use.
            b["UnitRate1"] = cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2;
            b["UnitRate2"] = cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3;
            b["LifeMonth"] = "0";
            b["LifeDay"] = "0";
            b["CostMode"] = "0";
            b["Comment"] = cc.Comment;
            b["namepy"] =cc.NamePy;
            // The sale prices go in exactly as received, without the empty-to-zero conversion used
            // for the unit rows.
            b["preprice1"] = cc.SalePrice1;
            b["preprice2"] = cc.SalePrice2;
            b["preprice3"] = cc.SalePrice3;
            b["preprice4"] = cc.SalePrice4;
            b["preprice5"] = cc.SalePrice5;
            b["preprice6"] = cc.SalePrice6;
            b["price9"] = cc.RetailPrice;
            b["MinSalePrice"] = cc.LowSalePrice;

            b["QuotePrice"] = "0";
            b["uselistcode"] = "0";
            b["Assist"] = "0";
            b["Serial"] = "0";
            b["classp2"] = "0";
            b["BrandType"] = "";
            b["deleted"] = "0";
            b["CostPrice"] = "0";
            b["IsTaxPrice"] = "0";
            b["SafeQty"] = "0";
            b["bPurchase"] = "0";
            b["bProduce"] = "0";
            b["bConsign"] = "0";
            b["BeforeDate"] = "0";
            b["Custom1"] = "";
            b["Custom2"] = "";
            b["Custom3"] = "";
            b["Custom4"] = "";
            b["Custom5"] = "";
            b["Workshop"] = "";
            b["UnitOther"] = "";
            b["PTypeID"] = "";
            b["WorkPlanVchCode"] = "0";
            b["bBlockNo"] = "0";
            b["bCustom1"] = "0";
            b["bCustom2"] = "0";
            b["bCustom3"] = "0";
            b["bCustom4"] = "0";
            b["RefPrice"] = "0";
            b["ManSerialNum"] = "0";
            b["DefInUnit"] = "0";
            b["DefOutUnit"] = "0";
            b["Comment1"] = "";
            b["Comment2"] = "";
            b["Comment3"] = "";
            b["Comment4"] = "";
            b["Comment5"] = "";
            b["Comment6"] = "";
            b["Comment7"] = "";
            b["Comment8"] = "";
            b["BarCode"] = "";
            b["BarCode1"] = "";
            b["BarCode2"] = "";
            b["ShelfLife"] = "";
            b["TakeOut"] = "";
            b["Tax"] = "1";
            b["ProduceBeforeDay"] = "1";
            b["ConsignBeforeDay"] = "1";
            b["DefPandianUnit"] = "1";

            // Calls sql_table_hhc165 with the procedure name, an empty table and the value
            // dictionary, and keeps a copy of the table it returns. Its first cell is read as the
            // new id below.
            DtDtype = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_hhc165("P_BAS_InsertP", DtDtype, b).Copy();

            string Newptype = "";
            // The code must match exactly one ptype row. Zero rows or duplicate codes leave
            // Newptype empty, so no unit or image rows are written and "" is returned.
            string strSql = " select typeId from ptype where UserCode='" + SqlText(cc.UserCode) + "' ";
            if (DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows.Count == 1)
                {
                    // The id comes from the procedure's result table, not from this query, which
                    // serves only as the uniqueness check.
                    Newptype = DtDtype.Rows[0][0].ToString();
                }
            // Everything after this point runs inside one try with an empty catch. A failure stops
            // the remaining unit and image work, but the id found above is still returned.
            if (Newptype.Trim() != "")
                {
                    try
                    {
                            //添加产品小条码
                        double tradeprice1 = 0;
                        double tradeprice2 = 0;
                        double tradeprice3 = 0;
                        double tradeprice4 = 0;
                        double tradeprice5 = 0;
                        double tradeprice6 = 0;
                        double tradeprice7 = 0;
                        double tradeprice8 = 0;
                        double tradeprice9 = 0;
                        double tradeprice10 = 0;
                        double retailprice = 0;
                       
                        // Empty prices count as 0. Text that is not a number makes double.Parse
                        // throw, which the outer catch absorbs, skipping every unit row and image.
                        tradeprice1 = double.Parse(cc.SalePrice1.ToString() == "" ? "0" : cc.SalePrice1.ToString());
                    tradeprice2= double.Parse(cc.SalePrice2.ToString() == "" ? "0" : cc.SalePrice2.ToString());
                    tradeprice3 = double.Parse(cc.SalePrice3.ToString() == "" ? "0" : cc.SalePrice3.ToString());
                    tradeprice4= double.Parse(cc.SalePrice4.ToString() == "" ? "0" : cc.SalePrice4.ToString());
                    tradeprice5 = double.Parse(cc.SalePrice5.ToString() == "" ? "0" : cc.SalePrice5.ToString());
                    tradeprice6= double.Parse(cc.SalePrice6.ToString() == "" ? "0" : cc.SalePrice6.ToString());
                    tradeprice7 = double.Parse(cc.SalePrice7.ToString() == "" ? "0" : cc.SalePrice7.ToString());
                    tradeprice8 = double.Parse(cc.SalePrice8.ToString() == "" ? "0" : cc.SalePrice8.ToString());
                    tradeprice9 = double.Parse(cc.SalePrice9.ToString() == "" ? "0" : cc.SalePrice9.ToString());
                    tradeprice10= double.Parse(cc.SalePrice10.ToString() == "" ? "0" : cc.SalePrice10.ToString());
                    retailprice= double.Parse(cc.RetailPrice.ToString() == "" ? "0" : cc.RetailPrice.ToString());
                        string str = "";

                        // The first unit row is written only when Unit1 is non-blank. It has nUnit
                        // '1', rate '1', the base prices, and it is the only row that gets the
                        // barcode.
                        if (cc.Unit1.Trim() != "")
                        {
                            str = " insert into T_Jxc_PtypeUnit( BarCode,  PtypeId,nUnit,UnitName,UnitRate,RetailPrice,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + SqlText(cc.Barcode) + "','" + SqlText(Newptype) + "','1','" + SqlText(cc.Unit1.Trim()) + "','1','" + retailprice + "','" + tradeprice1 + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ";
                            DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString());
                        }
                        if (cc.Unit2.Trim() != "")
                        {
                            // This inner try absorbs failures for unit 2 only, so unit 3 and the
                            // images still run.
                            try
                            {
                                //小规格 最低价格
                                tradeprice1 = double.Parse(cc.SalePrice1.ToString() == "" ? "0" : cc.SalePrice1.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice2 = double.Parse(cc.SalePrice2.ToString() == "" ? "0" : cc.SalePrice2.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice3 = double.Parse(cc.SalePrice3.ToString() == "" ? "0" : cc.SalePrice3.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice4 = double.Parse(cc.SalePrice4.ToString() == "" ? "0" : cc.SalePrice4.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice5 = double.Parse(cc.SalePrice5.ToString() == "" ? "0" : cc.SalePrice5.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice6 = double.Parse(cc.SalePrice6.ToString() == "" ? "0" : cc.SalePrice6.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice7 = double.Parse(cc.SalePrice7.ToString() == "" ? "0" : cc.SalePrice7.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice8 = double.Parse(cc.SalePrice8.ToString() == "" ? "0" : cc.SalePrice8.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice9 = double.Parse(cc.SalePrice9.ToString() == "" ? "0" : cc.SalePrice9.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                tradeprice10 = double.Parse(cc.SalePrice10.ToString() == "" ? "0" : cc.SalePrice10.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());
                                retailprice = double.Parse(cc.RetailPrice.ToString() == "" ? "0" : cc.RetailPrice.ToString()) * double.Parse(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString());

                                // The unit-2 row has nUnit '2' and stores UnitRate2 ("1" when
                                // empty) as its rate.
                                StringBuilder strsql2 = new StringBuilder();
                                strsql2.Append(" insert into T_Jxc_PtypeUnit(PtypeId,nUnit,RetailPrice,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4, ");
                                strsql2.Append(" TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9, tradeprice10) values('" + SqlText(Newptype) + "','2','" + retailprice + "','" + SqlText(cc.Unit2.ToString().Trim()) + "','" + SqlText(cc.UnitRate2.ToString() == "" ? "1" : cc.UnitRate2.ToString()) + "','" + tradeprice1 + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ");
                                DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql2.ToString());
                            }
                            catch
                            {
                            }
                        }
                        // Unit 3 repeats the unit-2 steps with UnitRate3 and nUnit '3', inside its
                        // own try.
                        if (cc.Unit3.Trim() != "")
                        {
                            try
                            {
                                tradeprice1 = double.Parse(cc.SalePrice1.ToString() == "" ? "0" : cc.SalePrice1.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice2 = double.Parse(cc.SalePrice2.ToString() == "" ? "0" : cc.SalePrice2.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice3 = double.Parse(cc.SalePrice3.ToString() == "" ? "0" : cc.SalePrice3.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice4 = double.Parse(cc.SalePrice4.ToString() == "" ? "0" : cc.SalePrice4.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice5 = double.Parse(cc.SalePrice5.ToString() == "" ? "0" : cc.SalePrice5.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice6 = double.Parse(cc.SalePrice6.ToString() == "" ? "0" : cc.SalePrice6.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice7 = double.Parse(cc.SalePrice7.ToString() == "" ? "0" : cc.SalePrice7.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice8 = double.Parse(cc.SalePrice8.ToString() == "" ? "0" : cc.SalePrice8.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice9 = double.Parse(cc.SalePrice9.ToString() == "" ? "0" : cc.SalePrice9.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                tradeprice10 = double.Parse(cc.SalePrice10.ToString() == "" ? "0" : cc.SalePrice10.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                retailprice = double.Parse(cc.RetailPrice.ToString() == "" ? "0" : cc.RetailPrice.ToString()) * double.Parse(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString());
                                str = " insert into T_Jxc_PtypeUnit(PtypeId,nUnit,UnitName,UnitRate,RetailPrice,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + SqlText(Newptype) + "','3','" + SqlText(cc.Unit3.Trim()) + "','" + SqlText(cc.UnitRate3.ToString() == "" ? "1" : cc.UnitRate3.ToString()) + "','" + retailprice + "','" + tradeprice1 + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ";
                                DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString());
                            }
                            catch
                            {
                            }
                        }
                        #region 产品图片（未验证）
                        DataTable dtImagtList = new DataTable();
                        // Each row of the image list is read by its Image and NubCount columns.
                        dtImagtList = CMBV13.ToDataTable(cc.ImageList);
                        // Holds the number of image rows at the start of the loop.
                        int ImageOrder = dtImagtList.Rows.Count;
                        for (int n = 0; n < dtImagtList.Rows.Count; n++)
                        {
                            // Rows with a blank Image are skipped, so they produce no file and no
                            // table rows.
                            if (!string.IsNullOrEmpty(dtImagtList.Rows[n]["Image"].ToString().Trim()))
                            {
                                // The name is built from FullName, UserCode and the 1-based row
                                // position. For example, FullName "Tea", UserCode "T01" and row 0
                                // give "TeaT011.jpg".
                                string imageName = cc.FullName + cc.UserCode + (n + 1) + ".jpg";
                                // FullName and UserCode come from the payload. If the built name
                                // holds a path part, an invalid character, or is "." or "..", that
                                // image is skipped.
                                if (!IsPlainFileName(imageName))
                                {
                                    continue;
                                }
                                #region 图片转换二进制

                                // The Image column is decoded as Base64 and loaded as a bitmap.
                                // Bad Base64 or unreadable image data throws into the outer catch,
                                // ending the loop for every later image.
                                Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(dtImagtList.Rows[n]["Image"].ToString().Trim())));


                                #region 上传服务器同时操作数据库
                                // Creates the UserData\ptype folder under the application root on
                                // first use.
                                string saveDir = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                                if (!Directory.Exists(saveDir))
                                {
                                    Directory.CreateDirectory(saveDir);
                                }


                                // This path, built from AppDomainAppPath, is the one reopened
                                // below to read the saved bytes back.
                                string fileName = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imageName;

                                string fileName1 = "UserData/ptype/" + imageName;
                               
                                // Saves through Server.MapPath of the relative path, which needs a
                                // current HTTP context. The bitmap is disposed right after the
                                // save.
                                bitmap.Save(System.Web.HttpContext.Current.Server.MapPath(fileName1));
                                bitmap.Dispose();
                                // The file is opened in Open mode and read in full, and its length
                                // is cast to int, so the saved file must already exist at this
                                // path.
                                FileStream fs = new FileStream(fileName, FileMode.Open);
                                byte[] imgBytesIn = new byte[fs.Length];
                                imgBytesIn = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                                fs.Close();

                                // Each table write has its own empty catch, so a failure in
                                // Belrator_PtypeImage does not stop the xw_image step.
                                try
                                {
                                    // Belrator_PtypeImage holds one image per product id and
                                    // NubCount: an existing row is updated, otherwise a row is
                                    // inserted.
                                    string img1 = "select * from Belrator_PtypeImage where ptypeid_='" + SqlText(Newptype) + "'  and NubCount='" + SqlText(dtImagtList.Rows[n]["NubCount"].ToString()) + "'  ";
                                    if (DBManager.SQLDBManger.getDbHelper(DbName).Query(img1).Tables[0].Rows.Count > 0)
                                    {
                                        img1 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlText(Newptype) + "' and  NubCount='" + SqlText(dtImagtList.Rows[n]["NubCount"].ToString()) + "'  ";

                                    }
                                    else
                                    {
                                        // The insert fills columns by position: product id, the
                                        // 1-based row position n + 1, the image bytes, and the
                                        // current time as text.
                                        img1 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", SqlText(Newptype), n + 1, DateTime.Now.ToString());
                                    }
                                    //通过图片处理传入二进制数据
                                    DBManager.SQLDBManger.getDbHelper(DbName).Writre(img1, imgBytesIn);

                                }
                                catch { }
                                try
                                {
                                    #region xw_image
                                    // The graph order is NubCount minus one, so "3" looks up
                                    // GraphOrder 2. A NubCount that is not a number throws into
                                    // this step's empty catch.
                                    string img2 = "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + SqlText(Newptype) + "' AND GraphOrder='" + (int.Parse(dtImagtList.Rows[n]["NubCount"].ToString().Trim()) - 1) + "'  ";
                                    DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(img2).Tables[0];
                                    if (dt2.Rows.Count > 0)
                                    {
                                        // With an existing link, the image already stored in
                                        // xw_image at the linked ord is replaced in place.
                                        img2 = "  update  xw_image set Img=@image where   ord='" + SqlText(dt2.Rows[0]["xwImageOrder"].ToString().Trim()) + "' ";
                                        DBManager.SQLDBManger.getDbHelper(DbName).Writre(img2, imgBytesIn);

                                    }
                                    else
                                    {
                                        // Otherwise the image is stored as a new xw_image row
                                        // first, and then linked through PTypeGraph.
                                        img2 = string.Format("insert into  xw_image(Img ) values( @image  )", Newptype);
                                        DBManager.SQLDBManger.getDbHelper(DbName).Writre(img2, imgBytesIn);
                                        int ImageOrder1 = 0;
                                        // The highest ord right after the insert is taken as the
                                        // new row's ord. ISNULL turns an empty table into 0.
                                        string img3 = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                        DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(img3).Tables[0];
                                        if (dt3.Rows.Count > 0)
                                        {
                                            ImageOrder1 = int.Parse(dt3.Rows[0][0].ToString());
                                        }
                                        else
                                        {
                                            ImageOrder1 = ImageOrder1 + 1;
                                        }
                                        // Links the product and graph order to that ord, so the
                                        // next upload of the same NubCount takes the update path.
                                        img2 = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + SqlText(Newptype) + "','" + (int.Parse(dtImagtList.Rows[n]["NubCount"].ToString().Trim()) - 1) + "','" + ImageOrder1 + "') ";
                                        DBManager.SQLDBManger.getDbHelper(DbName).Writre(img2, imgBytesIn);
                                    }
                                    #endregion
                                }
                                catch { }
                                #endregion

                                #endregion
                            }
                        }
                        #endregion
                    }
                    catch
                    {
                    }

                }
                // Returns the id, or "" when the uniqueness check failed. Image and unit failures
                // do not change this value.
                return Newptype;
            
}
    }
}
