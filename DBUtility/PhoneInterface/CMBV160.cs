/*
 * Serves a mobile client against a SQL Server accounting and inventory database chosen per call by
 * DbName, overriding CMBV158 for this edition. Each method gets a helper from
 * SQLDBManger.getDbHelper(DbName), then either runs a stored procedure with a parameter dictionary
 * or SqlParameter array, or builds SQL text piece by piece and returns the resulting DataTable.
 * The report methods share one shape: getUserPower first fills the permission flags (PNum, BNum,
 * KNum, ENum and others), those flags choose joins to the Belrator_*Right tables, and SortID
 * chooses an ORDER BY suffix appended last. The create methods insert through a procedure, look
 * the new id up again by code, and then write dependent rows inside try blocks whose catch is
 * empty, so the id is still returned when those later writes fail. The SQLite fill rebuilds helper
 * tables in SQL Server before copying them, so its steps must keep their order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Web;
using DBUtility.DBManager;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    class CMBV160 : CMBV158
    {
        /// <summary>
        /// Runs one approval step for a bill. Any AudStat other than "1" returns true at once;
        /// otherwise the bill either completes through CMUnAuditing or has this operator's approval
        /// recorded through PR_CMAuditing, depending on AuditDetail levels and
        /// BillAuditDetailRecord rows. The result is false whenever no branch assigns it, for
        /// example when the bill type has no AuditDetail rows.
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            bool bRes = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim() == "";
            bool mResult = false;
            {
                // mVchType keeps the bill type exactly as sent, and every query against the audit
                // tables uses it; BillIndexType is remapped below and only feeds the procedure
                // name and the procedure parameters. Example: "301" stays "301" in mVchType while
                // BillIndexType becomes "150".
                string mVchType = BillIndexType;
                string szFunName = "";
                // Only AudStat "1" enters the audit flow; any other value, null included, returns
                // true without reading or writing the database.
                if (AudStat != "1")
                {
                    mResult = true;
                    return mResult;
                }
                // Folds 301 into 150 and 300 into 151, so each pair selects the same procedure
                // below (PR_Audit_BuyOrder and PR_Audit_SaleOrder) and passes the same @nVchtype.
                if (BillIndexType == "301" || BillIndexType == "150")
                    BillIndexType = "150";
                if (BillIndexType == "300" || BillIndexType == "151")
                    BillIndexType = "151";
                // Maps the normalised bill type to the audit procedure name that CMUnAuditing
                // receives; a type missing from this chain leaves szFunName as "".
                if (BillIndexType == "34")
                    szFunName = "PR_Audit_Buy";
                if (BillIndexType == "6")
                    szFunName = "PR_Audit_BuyBack";
                if (BillIndexType == "11")
                    szFunName = "PR_Audit_Sale";
                if (BillIndexType == "45")
                    szFunName = "PR_Audit_SaleBack";
                if (BillIndexType == "151")
                    szFunName = "PR_Audit_SaleOrder";
                if (BillIndexType == "150")
                    szFunName = "PR_Audit_BuyOrder";
                if (BillIndexType == "4")
                    szFunName = "PR_Audit_Gathering";
                if (BillIndexType == "66")
                    szFunName = "PR_Audit_Payment";
                if (BillIndexType == "93")
                    szFunName = "PR_Audit_OtherGathering";
                if (BillIndexType == "36")
                    szFunName = "PR_Audit_OtherPayment";
                // Looks for a record at Leveal '-1' for this operator, bill type and bill number;
                // when one exists the level checks below are skipped entirely.
                string aa = "  select * from BillAuditDetailRecord where Leveal='-1' and Etypeid='" + SqlText(OperatorId) + "' and  VchType ='" + SqlText(mVchType) + "' and Vchcode='" + SqlText(nBillID) + "'";
                if (SQLDBManger.getDbHelper(DbName).Query(aa).Tables[0].Rows.Count > 0)
                {
                    // CMUnAuditing receives the remapped BillIndexType and the chosen szFunName;
                    // its boolean result is returned as is.
                    mResult = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, szFunName, AudStat);
                }
                else
                {
                    // Reads the configured levels for this bill type. More than one row takes the
                    // multi-level branch, exactly one row takes the single-level branch, and no
                    // rows leave mResult false.
                    string bb = " select Leveal  from AuditDetail where Vchtype ='" + mVchType + "' ";
                    DataTable auditnum = SQLDBManger.getDbHelper(DbName).Query(bb).Tables[0];
                    if (auditnum.Rows.Count > 0)
                    {
                        if (auditnum.Rows.Count > 1)
                        {
                            // Collects every level at which this operator appears for this bill;
                            // the loop below removes levels already settled so that row 0
                            // afterwards is the level the operator still has to act on.
                            string cc = " Select Leveal SonLeveal,Vchcode,VchType From  BillAuditDetailRecord  WHERE  Etypeid='" + OperatorId + "' and vchtype = '" + mVchType + "' and vchcode = '" + nBillID + "'   ";
                            DataTable dtbb = SQLDBManger.getDbHelper(DbName).Query(cc).Tables[0];
                            if (dtbb.Rows.Count > 0)
                            {
                                // Walks from the last row to the first because rows are removed
                                // inside the loop; walking forward would shift the next row into
                                // the removed index and skip it.
                                for (int i = dtbb.Rows.Count - 1; i >= 0; i--)
                                {
                                    // Only levels whose AuditType is '0' can be dropped; rows for
                                    // any other AuditType stay in dtbb whatever their state.
                                    string dd = " select AuditType  from AuditDetail where Leveal='" + dtbb.Rows[i]["SonLeveal"].ToString() + "' and  Vchtype ='" + dtbb.Rows[i]["VchType"].ToString() + "' AND AuditType='0'  ";
                                    DataTable fixedLevel = SQLDBManger.getDbHelper(DbName).Query(dd).Tables[0];
                                    if (fixedLevel.Rows.Count > 0)
                                    {
                                        // Counts records at that level for this bill that already
                                        // have IsAudit '1'; one is enough, so any single completed
                                        // approval settles an AuditType '0' level.
                                        string ee = " SELECT count(*) num FROM  dbo.BillAuditDetailRecord WHERE Leveal='" + dtbb.Rows[i]["SonLeveal"].ToString() + "' and   Vchcode='" + dtbb.Rows[i]["Vchcode"].ToString() + "' AND VchType='" + dtbb.Rows[i]["VchType"].ToString() + "' AND IsAudit='1'";
                                        DataTable ff = SQLDBManger.getDbHelper(DbName).Query(ee).Tables[0];
                                        // Example: the operator is listed at levels 1 and 2, level
                                        // 1 has AuditType '0' and one IsAudit '1' record, so level
                                        // 1 is removed and level 2 becomes row 0.
                                        if (int.Parse(ff.Rows[0][0].ToString()) >= 1)
                                        {
                                            dtbb.Rows.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                            // Every level of this operator is settled, so false is returned and
                            // nothing is written.
                            if (dtbb.Rows.Count == 0)
                                return mResult;
                            // Uses the first remaining level from dtbb and asks whether any record
                            // exists at a higher Leveal for this bill; if so, this level is not
                            // the last one.
                            string ss = "      select top 1  Leveal from BillAuditDetailRecord where VchType = '" + mVchType + "' and Vchcode = '" + nBillID + "' and Leveal >'" + dtbb.Rows[0][0].ToString() + "'";
                            // A higher level exists, so only this operator's approval is recorded
                            // through PR_CMAuditing with @cMode "A"; the bill is not completed
                            // here.
                            if (SQLDBManger.getDbHelper(DbName).Query(ss).Tables[0].Rows.Count > 0)
                            {
                                // The date is passed as DateTime.Now.ToString(), so its text
                                // follows the current culture of the server process.
                                string szDate = DateTime.Now.ToString();
                                // @nVchtype gets the remapped BillIndexType, not mVchType, and
                                // @IfAudit is always "1" on this path because other AudStat values
                                // returned earlier.
                                IDataParameter[] parameters = new SqlParameter[] { 
                                    new SqlParameter("@cMode", "A"),
                                    new SqlParameter("@nVchcode", nBillID),
                                    new SqlParameter("@nVchtype", BillIndexType),
                                    new SqlParameter("@szEtypeID", OperatorId),
                                    new SqlParameter("@szDate", szDate),
                                    new SqlParameter("@IfAudit", AudStat),
                                    new SqlParameter("@szMessage", AudExplain)
                                };
                                // mResult takes whatever IsRunProcedure reports for PR_CMAuditing.
                                mResult = SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters);
                            }
                            else
                            {
                                // No higher level exists, so the operator is at the last level;
                                // that level's AuditType decides whether the bill completes now.
                                string ff = "  select AuditType  from AuditDetail where  Vchtype='" + mVchType + "' and Leveal='" + dtbb.Rows[0][0].ToString() + "' ";
                                DataTable levelAuditType = SQLDBManger.getDbHelper(DbName).Query(ff).Tables[0];
                                if (levelAuditType.Rows.Count > 0)
                                {
                                    // AuditType '0' at the last level means one approval suffices,
                                    // so the bill completes through CMUnAuditing.
                                    if (levelAuditType.Rows[0][0].ToString() == "0")
                                    {
                                        mResult = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, szFunName, AudStat);
                                    }
                                    else
                                    {
                                        // For any other AuditType, counts records at this level
                                        // from other operators that still have IsAudit 0; isnull
                                        // turns a missing etypeid into '', which never equals the
                                        // operator id, so such rows are counted as pending too.
                                        string gg = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + OperatorId + "') and " + "\ta.IsAudit = 0 and VchType = '" + mVchType + "' and " + "\tVchcode = '" + nBillID + "' and Leveal='" + dtbb.Rows[0][0].ToString() + "'";
                                        DataTable otherAuditors = SQLDBManger.getDbHelper(DbName).Query(gg).Tables[0];

                                        // COUNT always yields one row, so this check only guards
                                        // the index access below.
                                        if (otherAuditors.Rows.Count > 0)
                                        {
                                            if (otherAuditors.Rows[0][0].ToString() == "0") //等于0，说明没有其他人可以审核，则自己审核
                                            {
                                                mResult = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, szFunName, AudStat);
                                            }
                                            else//不等于0，说明有人可以审核
                                            {
                                                // Other operators are still pending at this level,
                                                // so only this approval is recorded and completing
                                                // the bill is left to a later call.
                                                string szDate = DateTime.Now.ToString();
                                                IDataParameter[] parameters = new SqlParameter[] { 
                                        new SqlParameter("@cMode", "A"),
                                        new SqlParameter("@nVchcode", nBillID),
                                        new SqlParameter("@nVchtype", BillIndexType),
                                        new SqlParameter("@szEtypeID", OperatorId),
                                        new SqlParameter("@szDate", szDate),
                                        new SqlParameter("@IfAudit", AudStat),
                                        new SqlParameter("@szMessage", AudExplain)
                                    };
                                                // The procedure result is copied into mResult; a
                                                // false return from IsRunProcedure makes the method
                                                // return false.
                                                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters))
                                                {
                                                    mResult = true;
                                                }
                                                else
                                                {
                                                    mResult = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Exactly one configured level. This is a separate if rather than an else,
                        // but it cannot run after the multi-level branch because that branch needs
                        // more than one row.
                        if (auditnum.Rows.Count == 1)
                        {
                            // The single level is looked up as Leveal '1'; if the only AuditDetail
                            // row has another level number this query returns nothing and mResult
                            // stays false.
                            string ff = "  select AuditType  from AuditDetail where  Vchtype='" + mVchType + "' and Leveal='1' ";
                            DataTable levelAuditType = SQLDBManger.getDbHelper(DbName).Query(ff).Tables[0];
                            if (levelAuditType.Rows.Count > 0)
                            {
                                // AuditType '0' completes the bill on this one approval.
                                if (levelAuditType.Rows[0][0].ToString() == "0")
                                {
                                    mResult = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, szFunName, AudStat);
                                }
                                else
                                {
                                    // Same pending-others count as in the multi-level branch,
                                    // fixed to level '1'.
                                    string gg = "select  COUNT(1) as counts   from V_BillAuditDetailRecord a where isnull(a.etypeid,'') not in ('" + OperatorId + "') and " + "\ta.IsAudit = 0 and VchType = '" + mVchType + "' and " + "\tVchcode = '" + nBillID + "' and Leveal='1'";
                                    DataTable otherAuditors = SQLDBManger.getDbHelper(DbName).Query(gg).Tables[0];

                                    if (otherAuditors.Rows.Count > 0)
                                    {
                                        if (otherAuditors.Rows[0][0].ToString() == "0") //等于0，说明没有其他人可以审核，则自己审核
                                        {
                                            // Nobody else is pending at level 1, so the bill
                                            // completes on this approval.
                                            mResult = CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, szFunName, AudStat);
                                        }
                                        else//不等于0，说明有人可以审核
                                        {
                                            // Others are still pending, so only this approval is
                                            // recorded with @cMode "A".
                                            string szDate = DateTime.Now.ToString();
                                            IDataParameter[] parameters = new SqlParameter[] { 
                                        new SqlParameter("@cMode", "A"),
                                        new SqlParameter("@nVchcode", nBillID),
                                        new SqlParameter("@nVchtype", BillIndexType),
                                        new SqlParameter("@szEtypeID", OperatorId),
                                        new SqlParameter("@szDate", szDate),
                                        new SqlParameter("@IfAudit", AudStat),
                                        new SqlParameter("@szMessage", AudExplain)
                                    };
                                            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_CMAuditing", parameters))
                                            {
                                                mResult = true;
                                            }
                                            else
                                            {
                                                mResult = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached by every path that did not return early; false unless some branch set it.
            return mResult;
        }
        /// <summary>
        /// Creates a product from the JSON in BelratorValue and returns its new id, or "" when the
        /// id cannot be resolved. The flow is: insert through P_BAS_InsertP, resolve the id, insert
        /// up to three unit rows with prices scaled by unit rate, then save each base64 image to
        /// disk and to the image tables.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            Dictionary<string, object> para = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // Deserialisation happens before any database write, so malformed JSON throws to the
            // caller and leaves nothing behind.
            Model.JsonClass.InsertP rd = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // sql_table_hhc160 receives this dictionary for P_BAS_InsertP; every field the request
            // does not carry gets a fixed default, "0" for flags and counts and "" for text.
            dic["Parid"] = rd.Parid;
            dic["dbname"] = "Ptype";
            dic["FullName"] = rd.FullName;
            dic["Btypeid"] = rd.BTypeID_;
            dic["Ktypeid"] = "";
            dic["SafeDaycount"] = "0";
            // GoodsProp is always "00001" for products created here.
            dic["GoodsProp"] = "00001";
            dic["Name"] = rd.FullName;
            dic["UserCode"] = rd.UserCode;
            dic["Standard"] = rd.Standard;
            dic["Type"] = rd.Type;
            dic["Area"] = rd.Area;
            dic["Unit1"] = rd.Unit1;
            dic["Unit2"] = rd.Unit2;
            dic["Unit3"] = rd.Unit3;
            dic["UnitFz"] = "";
            // UnitRate1 and UnitRate2 take the request's UnitRate2 and UnitRate3; an empty rate
            // becomes "1", so a product without a second or third unit still gets a rate of 1.
            dic["UnitRate1"] = rd.UnitRate2.ToString().Equals("") ? "1" : rd.UnitRate2;
            dic["UnitRate2"] = rd.UnitRate3.ToString().Equals("") ? "1" : rd.UnitRate3;
            dic["LifeMonth"] = "0";
            dic["LifeDay"] = "0";
            dic["CostMode"] = "0";
            dic["Comment"] = rd.Comment;
            dic["namepy"] = rd.NamePy;
            // The six sale prices go to preprice1 to preprice6, the retail price to price9 and the
            // low sale price to MinSalePrice; SalePrice7 to SalePrice10 only reach the unit rows
            // below.
            dic["preprice1"] = rd.SalePrice1;
            dic["preprice2"] = rd.SalePrice2;
            dic["preprice3"] = rd.SalePrice3;
            dic["preprice4"] = rd.SalePrice4;
            dic["preprice5"] = rd.SalePrice5;
            dic["preprice6"] = rd.SalePrice6;
            dic["price9"] = rd.RetailPrice;
            dic["MinSalePrice"] = rd.LowSalePrice;
            dic["QuotePrice"] = "0";
            dic["uselistcode"] = "0";
            dic["Assist"] = "0";
            dic["Serial"] = "0";
            dic["classp2"] = "0";
            dic["BrandType"] = "";
            dic["deleted"] = "0";
            dic["CostPrice"] = "0";
            dic["IsTaxPrice"] = "0";
            dic["SafeQty"] = "0";
            dic["bPurchase"] = "0";
            dic["bProduce"] = "0";
            dic["bConsign"] = "0";
            dic["BeforeDate"] = "0";
            dic["Custom1"] = "";
            dic["Custom2"] = "";
            dic["Custom3"] = "";
            dic["Custom4"] = "";
            dic["Custom5"] = "";
            dic["Workshop"] = "";
            dic["UnitOther"] = "";
            dic["PTypeID"] = "";
            dic["WorkPlanVchCode"] = "0";
            dic["bBlockNo"] = "0";
            dic["bCustom1"] = "0";
            dic["bCustom2"] = "0";
            dic["bCustom3"] = "0";
            dic["bCustom4"] = "0";
            dic["RefPrice"] = "0";
            dic["ManSerialNum"] = "0";
            dic["DefInUnit"] = "0";
            dic["DefOutUnit"] = "0";
            dic["Comment1"] = "";
            dic["Comment2"] = "";
            dic["Comment3"] = "";
            dic["Comment4"] = "";
            dic["Comment5"] = "";
            dic["Comment6"] = "";
            dic["Comment7"] = "";
            dic["Comment8"] = "";
            dic["BarCode"] = "";
            dic["BarCode1"] = "";
            dic["BarCode2"] = "";
            dic["ShelfLife"] = "";
            dic["TakeOut"] = "";
            dic["Tax"] = "1";
            dic["ProduceBeforeDay"] = "1";
            dic["ConsignBeforeDay"] = "1";
            // Copy() detaches the procedure result from the helper; cell [0][0] of this table is
            // taken below as the new product id.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_hhc160("P_BAS_InsertP", dt, dic).Copy();
            // 获取新商品编号
            string ptypeid = "";

            DataTable dt1caozuo;
            // Counts ptype rows with the request's UserCode. Only exactly one match accepts the
            // id; zero or several matches leave ptypeid "" and skip units and images.
            string caozuosql1 = " select typeId from ptype where UserCode='" + SqlText(rd.UserCode) + "' ";
            dt1caozuo = SQLDBManger.getDbHelper(DbName).Query(caozuosql1).Tables[0];
            if (dt1caozuo.Rows.Count == 1)
            {
                // The id is read from the insert procedure's result, not from dt1caozuo; the code
                // lookup only decides whether it is accepted.
                ptypeid = dt.Rows[0][0].ToString();
            }
            // Units and images run only with a resolved id. The outer try has an empty catch, so
            // any failure in this section leaves the return value unchanged.
            if (ptypeid.Trim() != "")
            {

                /*****3.插入零售价，批发价*/
                try
                {
                    /*批发价*/
                    double tradeprice = 0;
                    double tradeprice2 = 0;
                    double tradeprice3 = 0;
                    double tradeprice4 = 0;
                    double tradeprice5 = 0;
                    double tradeprice6 = 0;
                    double tradeprice7 = 0;
                    double tradeprice8 = 0;
                    double tradeprice9 = 0;
                    double tradeprice10 = 0;
                    // An empty price string counts as 0; text that double.Parse cannot read throws
                    // and, since these parses sit outside the inner tries, abandons every unit and
                    // image write.
                    tradeprice = double.Parse((rd.SalePrice1.ToString() == "") ? "0" : rd.SalePrice1.ToString());
                    tradeprice2 = double.Parse((rd.SalePrice2.ToString() == "") ? "0" : rd.SalePrice2.ToString());
                    tradeprice3 = double.Parse((rd.SalePrice3.ToString() == "") ? "0" : rd.SalePrice3.ToString());
                    tradeprice4 = double.Parse((rd.SalePrice4.ToString() == "") ? "0" : rd.SalePrice4.ToString());
                    tradeprice5 = double.Parse((rd.SalePrice5.ToString() == "") ? "0" : rd.SalePrice5.ToString());
                    tradeprice6 = double.Parse((rd.SalePrice6.ToString() == "") ? "0" : rd.SalePrice6.ToString());
                    tradeprice7 = double.Parse((rd.SalePrice7.ToString() == "") ? "0" : rd.SalePrice7.ToString());
                    tradeprice8 = double.Parse((rd.SalePrice8.ToString() == "") ? "0" : rd.SalePrice8.ToString());
                    tradeprice9 = double.Parse((rd.SalePrice9.ToString() == "") ? "0" : rd.SalePrice9.ToString());
                    tradeprice10 = double.Parse((rd.SalePrice10.ToString() == "") ? "0" : rd.SalePrice10.ToString());
                    double ReTailPrice = 0;//零售价
                    ReTailPrice = double.Parse((rd.RetailPrice.ToString() == "") ? "0" : rd.RetailPrice.ToString());
                    string sqlptypeunit = "";
                    // The base unit row is written only when Unit1 is non-blank: nUnit '1',
                    // UnitRate '1', prices unscaled, and it is the only unit row that carries the
                    // barcode.
                    if (rd.Unit1.Trim() != "")
                    {
                        // Prices are concatenated through double.ToString, so their text follows
                        // the current culture.
                        sqlptypeunit = " insert into T_Jxc_PtypeUnit( RetailPrice,BarCode,  PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + ReTailPrice + "','" + rd.Barcode + "','" + ptypeid + "','1','" + rd.Unit1.Trim() + "','1','" + tradeprice + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlptypeunit.ToString());
                    }
                    // Second unit row with nUnit '2'. Every price is multiplied by UnitRate2,
                    // empty meaning 1. Example: SalePrice1 "10" with UnitRate2 "12" gives
                    // TradePrice1 120. Its own try lets a failure here still reach unit 3 and the
                    // images.
                    if (rd.Unit2.Trim() != "")
                    {
                        try
                        {
                            /*批发价*/
                            tradeprice = double.Parse((rd.SalePrice1.ToString() == "") ? "0" : rd.SalePrice1.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            // Each of the ten trade prices and the retail price repeats the same
                            // scaling with UnitRate2.
                            tradeprice2 = double.Parse((rd.SalePrice2.ToString() == "") ? "0" : rd.SalePrice2.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice3 = double.Parse((rd.SalePrice3.ToString() == "") ? "0" : rd.SalePrice3.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice4 = double.Parse((rd.SalePrice4.ToString() == "") ? "0" : rd.SalePrice4.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice5 = double.Parse((rd.SalePrice5.ToString() == "") ? "0" : rd.SalePrice5.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice6 = double.Parse((rd.SalePrice6.ToString() == "") ? "0" : rd.SalePrice6.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice7 = double.Parse((rd.SalePrice7.ToString() == "") ? "0" : rd.SalePrice7.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice8 = double.Parse((rd.SalePrice8.ToString() == "") ? "0" : rd.SalePrice8.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice9 = double.Parse((rd.SalePrice9.ToString() == "") ? "0" : rd.SalePrice9.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            tradeprice10 = double.Parse((rd.SalePrice10.ToString() == "") ? "0" : rd.SalePrice10.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());
                            ReTailPrice = double.Parse((rd.RetailPrice.ToString() == "") ? "0" : rd.RetailPrice.ToString()) * double.Parse((rd.UnitRate2.ToString() == "") ? "1" : rd.UnitRate2.ToString());

                            StringBuilder sqlptypeunit2 = new StringBuilder();
                            // UnitRate is stored as the request text, or "1" when empty, matching
                            // the multiplier used above.
                            sqlptypeunit2.Append(" insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9, tradeprice10) values('" + ReTailPrice + "','" + ptypeid + "','2','" + rd.Unit2.ToString().Trim() + "','" + (rd.UnitRate2.ToString() == "" ? "1" : rd.UnitRate2.ToString()) + "','" + tradeprice + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ");
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlptypeunit2.ToString());
                        }
                        catch
                        { }
                    }
                    // Third unit row with nUnit '3', the same scaling with UnitRate3, and its own
                    // try with an empty catch.
                    if (rd.Unit3.Trim() != "")
                    {
                        try
                        {
                            /*批发价*/
                            tradeprice = double.Parse((rd.SalePrice1.ToString() == "") ? "0" : rd.SalePrice1.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice2 = double.Parse((rd.SalePrice2.ToString() == "") ? "0" : rd.SalePrice2.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice3 = double.Parse((rd.SalePrice3.ToString() == "") ? "0" : rd.SalePrice3.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice4 = double.Parse((rd.SalePrice4.ToString() == "") ? "0" : rd.SalePrice4.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice5 = double.Parse((rd.SalePrice5.ToString() == "") ? "0" : rd.SalePrice5.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice6 = double.Parse((rd.SalePrice6.ToString() == "") ? "0" : rd.SalePrice6.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice7 = double.Parse((rd.SalePrice7.ToString() == "") ? "0" : rd.SalePrice7.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice8 = double.Parse((rd.SalePrice8.ToString() == "") ? "0" : rd.SalePrice8.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice9 = double.Parse((rd.SalePrice9.ToString() == "") ? "0" : rd.SalePrice9.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            tradeprice10 = double.Parse((rd.SalePrice10.ToString() == "") ? "0" : rd.SalePrice10.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            // Example: RetailPrice "2.5" with UnitRate3 "100" stores RetailPrice
                            // 250 for this unit.
                            ReTailPrice = double.Parse((rd.RetailPrice.ToString() == "") ? "0" : rd.RetailPrice.ToString()) * double.Parse((rd.UnitRate3.ToString() == "") ? "1" : rd.UnitRate3.ToString());
                            string sqlptypeunit3 = " insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + ReTailPrice + "','" + ptypeid + "','3','" + rd.Unit3.Trim() + "','" + (rd.UnitRate3.ToString() == "" ? "1" : rd.UnitRate3.ToString()) + "','" + tradeprice + "','" + tradeprice2 + "','" + tradeprice3 + "','" + tradeprice4 + "','" + tradeprice5 + "','" + tradeprice6 + "','" + tradeprice7 + "','" + tradeprice8 + "','" + tradeprice9 + "','" + tradeprice10 + "') ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlptypeunit3.ToString());
                        }
                        catch
                        { }
                    }
                    DataTable dtImage = new DataTable();
                    // CMBV13.ToDataTable turns the request's image list into a table; the loop
                    // below reads its Image and NubCount columns by name.
                    dtImage = CMBV13.ToDataTable(rd.ImageList);

                    int count = dtImage.Rows.Count;
                    // Rows with a blank Image are skipped, but i still advances, so the file-name
                    // index keeps the row's position in the list.
                    for (int i = 0; i < dtImage.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(dtImage.Rows[i]["Image"].ToString().Trim()))
                        {
                            // The Image column holds base64 text; invalid base64 throws here,
                            // which reaches the outer catch and stops the remaining images too.
                            System.Drawing.Image images = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(dtImage.Rows[i]["Image"].ToString().Trim())));
                            System.Drawing.Bitmap b = (System.Drawing.Bitmap)images;
                            // Creates UserData\ptype under the application root on first use.
                            string directorypath = HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                            if (!Directory.Exists(directorypath))
                                Directory.CreateDirectory(directorypath);
                            // The file name is SafeFileName of FullName plus UserCode, then the
                            // 1-based row index, then ".jpg". Example: the third row gets a name
                            // ending in "3.jpg".
                            string imagepath = HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + SafeFileName(rd.FullName + rd.UserCode) + (i + 1) + ".jpg";
                            string imageurl = @"UserData/ptype/" + SafeFileName(rd.FullName + rd.UserCode) + (i + 1) + ".jpg";
                            // Writes through HttpContext.Current.Server.MapPath and reads back
                            // from imagepath below, so both must name the same file. Outside a web
                            // request HttpContext.Current is null and this call throws into the
                            // outer catch.
                            b.Save(HttpContext.Current.Server.MapPath(imageurl));
                            // The bitmap is disposed before the file is read back; the bytes
                            // stored in the database are the saved file, not the decoded request
                            // bytes.
                            b.Dispose();
                            FileStream fs = new FileStream(imagepath, FileMode.Open);
                            byte[] buffer = new byte[fs.Length];
                            // buffer ends up holding the whole file; it is bound to @image by each
                            // Writre call below.
                            buffer = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            try
                            {
                                // Belrator_PtypeImage holds one row per product and NubCount: an
                                // existing row has its image updated, otherwise a new row is
                                // inserted with the current time.
                                string cmdStr = "select * from Belrator_PtypeImage where ptypeid_='" + ptypeid + "'  and NubCount='" + dtImage.Rows[i]["NubCount"].ToString() + "'  ";
                               
                                if (DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdStr).Tables[0].Rows.Count > 0)
                                {
                                    cmdStr = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + ptypeid + "' and  NubCount='" + dtImage.Rows[i]["NubCount"].ToString() + "'  ";
                                }
                                else
                                {
                                    // The insert writes i + 1 as the second column and the current
                                    // time, formatted by the current culture, as the fourth.
                                    cmdStr = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptypeid, i + 1, DateTime.Now.ToString());
                                }
                                // Writre takes the SQL text and the byte buffer for @image; its
                                // own try keeps a failure here from skipping the PTypeGraph copy.
                                SQLDBManger.getDbHelper(DbName).Writre(cmdStr, buffer);
                            }
                            catch
                            {
                            }
                            // Also stores the image in xw_image and links it through PTypeGraph,
                            // where GraphOrder is NubCount minus one. Example: NubCount "1" maps
                            // to GraphOrder 0.
                            try
                            {
                                /* 添加进PTypeGraph一份 */
                                string cmdStr = "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + ptypeid + "' AND GraphOrder='" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'  ";
                                DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdStr).Tables[0];
                              
                                // With an existing link, only the stored bytes at that xw_image
                                // ord are replaced and no new link is made.
                                if (dt2.Rows.Count > 0)
                                {
                                    cmdStr = "  update  xw_image set Img=@image where   ord='" + dt2.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                                    DBManager.SQLDBManger.getDbHelper(DbName).Writre(cmdStr, buffer);
                                }
                                else
                                {
                                    // Without a link, a new xw_image row is inserted first so that
                                    // its ord exists before PTypeGraph refers to it.
                                    cmdStr = string.Format("insert into  xw_image(Img ) values( @image  )", ptypeid);
                                    DBManager.SQLDBManger.getDbHelper(DbName).Writre(cmdStr, buffer);
                                    //查询xw_image表 的清单号
                                    int xwImageOrder = 0;
                                    // The new row's ord is read as the largest ord right after the
                                    // insert; ISNULL returns '0' when the table is empty.
                                    string cmdStr2 = @"SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                    DataTable dt3 = DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdStr2).Tables[0];
                                    if (dt3.Rows.Count > 0)
                                    {
                                        xwImageOrder = int.Parse(dt3.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        xwImageOrder++;
                                    }
                                    // Links product, GraphOrder and the xw_image ord; NubCount
                                    // text that int.Parse cannot read throws into this block's
                                    // empty catch.
                                    cmdStr = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + ptypeid + "','" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + xwImageOrder + "') ";
                                    DBManager.SQLDBManger.getDbHelper(DbName).Writre(cmdStr, buffer);
                                }
                            }
                            catch { }

                        }
                    }
                }
                catch
                {
                }
            }
            // The resolved product id, or "" when the code lookup did not find exactly one row.
            return ptypeid;
        }
        /// <summary>
        /// Creates a customer through P_BAS_InsertB and returns its id, then records contact, image
        /// and location details through the edition's interface and links it to a route. Returns ""
        /// when the procedure returns no rows.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode,
            string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1,
            string LinkComment1,
            string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3,
            string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {

            Dictionary<string, object> para = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // sql_table_cm passes these keys to P_BAS_InsertB. LinkTel1 goes to Area, LinkMan1 to
            // Person, LinkMobile1 to Mobile and GatherBTypeID to SettleId; isclient is always "1".
            para["Parid"] = Parid;
            para["dbname"] = "Btype";
            para["FullName"] = FullName;
            para["Name"] = FullName;
            para["UserCode"] = UserCode;
            para["Area"] = LinkTel1;
            para["TelAndAddress"] = TelAndAddress;
            para["PostCode"] = string.Empty;
            para["Person"] = LinkMan1;
            para["TaxNumber"] = string.Empty;
            para["Account"] = string.Empty;
            para["Artotal00"] = "0";
            para["Aptotal00"] = "0";
            para["Comment"] = LinkComment1;
            para["namepy"] = string.Empty;
            para["isclient"] = "1";
            para["SettleId"] = GatherBTypeID;
            para["AreatypeId"] = string.Empty;
            para["fax"] = string.Empty;
            string szprice = "";
            // Maps the client's price type code to the stored preprice value: 00001 to 00005
            // become 2 to 6, 88881 becomes 19 and 88888 becomes 7. Any other code leaves preprice
            // as "".
            if (pricetype == "00001")
            {
                szprice = "2";
            }
            else if (pricetype == "00002")
            {
                szprice = "3";
            }
            else if (pricetype == "00003")
            {
                szprice = "4";
            }
            else if (pricetype == "00004")
            {
                szprice = "5";
            }
            else if (pricetype == "00005")
            {
                szprice = "6";
            }
            else if (pricetype == "88881")
            {
                szprice = "19";
            }
            else if (pricetype == "88888")
            {
                szprice = "7";
            }
            para["preprice"] = szprice;
            para["upperlimit"] = "0";
            para["aplimit"] = "0";
            para["Rdate"] = "0";
            para["deleted"] = "0";
            para["BankAcount"] = string.Empty;
            para["Email"] = string.Empty;
            para["ETypeID"] = ETypeID;
            para["isWeiWai"] = "0";
            para["AttnID"] = string.Empty;
            para["TaxRegNum"] = string.Empty;
            para["Mobile"] = LinkMobile1;
            para["SettleMode"] = "0";
            para["Comment1"] = string.Empty;
            para["Comment2"] = string.Empty;
            para["Comment3"] = string.Empty;
            para["Comment4"] = string.Empty;
            para["Comment5"] = string.Empty;
            para["Comment6"] = string.Empty;
            para["Comment7"] = string.Empty;
            para["Comment8"] = string.Empty;
            para["bQuality"] = "0";
            para["NewTypeID"] = "";
            // The procedure result only signals success; a non-empty table means the row was
            // inserted, and the id is looked up separately below.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("P_BAS_InsertB", dt, para).Copy();

            string BTypeID = "";
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows.Count > 0)
                {
                    // Finds the new id by matching both usercode and fullname. The block below
                    // compares the result with "-1", so that value is what this code treats as not
                    // found.
                    BTypeID = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + UserCode + "' and fullname='" + FullName + "' ", 0);

                }

                //保存真实位置信息
                try
                {
                    if (BTypeID != "-1")
                    {
                        // The interface object comes from PhoneInterfaceManger for editionname, so
                        // the update may run another edition's implementation than this class.
                        BasePhoneInterface baseinterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // When a record already exists for this customer it is updated; otherwise
                        // this class inserts one through UpdateCustomerinsertdatashenhe.
                        // TelAndAddress is passed for both address arguments.
                        if (baseinterface.UpdateCustomerifexists(DbName, BTypeID))
                        {
                            if (baseinterface.UpdateCustomerupdate(DbName, BTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            UpdateCustomerinsertdatashenhe(DbName, "", BTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }

                        // Coordinates are saved only when Longitude is non-empty; Latitude is not
                        // checked on its own.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, BTypeID, Longitude, Latitude);
                        }
                        // A non-empty LineID links the new customer to that route for loginid.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, BTypeID, LineID, loginid);
                        }
                    }
                }
                catch
                {

                }

                return BTypeID;
            }
            else
            {
                // The insert returned no rows, so BTypeID is still "" here.
                return BTypeID;

            }
        }
        /// <summary>
        /// Rebuilds the price-type and unit helper tables in SQL Server, then copies each base-data
        /// set into the SQLite database at connectstr through SQLiteFill.SQLiteDataFill. Returns
        /// false at the first failing step and true only when every set is copied; later sets are
        /// not attempted after a failure.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool bol = false;
            #region 加载价格表
            StringBuilder strSql = new StringBuilder();
            // Belrator_PriceType is emptied on every run, so it always mirrors the current setup.
            strSql.Append(" Delete From Belrator_PriceType;");
            // For these editions price types come from visible T_JXC_PtypePriceColumn rows:
            // RetailPrice becomes '88888', MinSalePrice '88881', and TradePriceN a five-character
            // code.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160" || EditionName == "CMBV165" || EditionName == "CMBV170")
            {
                strSql.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                strSql.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                // Example: TradePrice3 strips to '3', which is not above 9, so replacing with
                // '0000' gives '00003'; TradePrice12 strips to '12', above 9, so replacing with
                // '000' gives '00012'.
                strSql.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                strSql.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                // Other editions get a fixed list of seven price types: five trade prices, the
                // retail price and the minimum sale price, each with a literal display name.
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00001','TradePrice1','Sale','批发价1';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00002','TradePrice2','Sale','批发价2';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00003','TradePrice3','Sale','批发价3';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00004','TradePrice4','Sale','批发价4';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00005','TradePrice5','Sale','批发价5';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '88888','RetailPrice','Sale','参考零售价';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }
            // ExecuteSql returning a negative value is treated as failure and ends the fill with
            // false.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return bol;
            }
            strSql.Length = 0;
            // PriceTypeID is copied from PriceType for every row inserted above.
            strSql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return bol;
            }
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160" || EditionName == "CMBV165" || EditionName == "CMBV170")
            {
                strSql.Length = 0;
                // For these editions the display name becomes ShowName when set, otherwise
                // FieldName, matched on the price column name stored in PriceName.
                strSql.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                {
                    return bol;
                }
            }

            strSql = new StringBuilder();
            // Replaces the price limits of LoginId '00001' with every price type. The result is
            // not checked, so a failure here does not stop the fill.
            strSql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            strSql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            strSql.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            #endregion
            #region 加载单位表
            strSql = new StringBuilder();
            // Adds each trimmed unit name from T_Jxc_PtypeUnit that Belrator_Units does not
            // already hold, with a new GUID id and a yyyy-MM-dd HH:mm:ss timestamp. Example: "
            // box" and "box" both trim to "box" and GROUP BY yields one row.
            strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            strSql.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            strSql.Append(" (Select Distinct FullName From Belrator_Units) ");
            strSql.Append(" Group By LTrim(RTrim(UnitName)) ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return bol;
            }
            Dictionary<string, object> para = new Dictionary<string, object>();
            // Runs after the units exist, since it works from the same unit table; a false result
            // ends the fill.
            bol = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!bol)
            {
                return bol;
            }
            #endregion
            #region 更新客户类型筛选条件
            string strcqSql = "";
            string strcqsql1 = "";
            // The SetMeeting value in Belrator_Sysdata chooses which ATypecw branches feed the
            // AType set (strcqSql) and the FeiYong set (strcqsql1). With no row the last else
            // below is used; an empty value and each listed value have their own pair; any other
            // value falls to the inner else.
            string szBelrator_Sysdata = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable dtBelrator_Sysdata = SQLDBManger.getDbHelper(DbName).Query(szBelrator_Sysdata).Tables[0];
            if (dtBelrator_Sysdata.Rows.Count > 0)
            {
                if (dtBelrator_Sysdata.Rows[0][0].ToString() == "")
                {
                    // In each pair the CASE expressions re-parent the top rows of the chosen
                    // branches onto a root so the tree closes in SQLite, and the Type column gives
                    // '1' and '2' to two specific typeid values and '0' to the rest.
                    strcqSql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When ParId='00006' Then '00000'  When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    strcqsql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (dtBelrator_Sysdata.Rows[0][0].ToString() == "商品流通企业")
                {
                    strcqSql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    strcqsql1 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (dtBelrator_Sysdata.Rows[0][0].ToString() == "07会计准则")
                {
                    strcqSql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  (( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%' )  and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    strcqsql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  ( typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%' )  and Deleted='0' and sonnum='0' ";
                }
                else if (dtBelrator_Sysdata.Rows[0][0].ToString() == "工业企业")
                {
                    strcqSql = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    strcqsql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else if (dtBelrator_Sysdata.Rows[0][0].ToString() == "2012会计准则")
                {
                    strcqSql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    strcqsql1 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";
                }
                else if (dtBelrator_Sysdata.Rows[0][0].ToString() == "2014会计准则")
                {
                    strcqSql = "     Select '00001' as STypeID_,TypeID as TypeID_,  Case When typeId like '0000100001' Then '00000' When typeId like '0000100002' Then '00000'   When typeId like '0000200004' Then '00000'           Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0'  ) or  (typeid='0000100007' or  typeid='0000200004') ";
                    strcqsql1 = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004' Then '00000' When ParId like '00007' Then '00000'       Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000700013%'  or typeid like '0000700014%' or typeid like '0000700015%')   and Deleted='0'   ";
                }
                else
                {
                    // Used for a SetMeeting value that matches none of the listed texts.
                    strcqSql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    strcqsql1 = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else
            {
                // Used when Belrator_Sysdata has no SetMeeting row at all.
                strcqSql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002'  When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                strcqsql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When ParId='00006' Then '00000' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
            }
            // AType is copied before FeiYong; each call's false ends the fill before any later set
            // is copied.
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), strcqSql, "AType", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), strcqsql1, "FeiYong", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新收入类型筛选条件
            // Income reads the ATypecw subtree under '00005' and re-parents the row '00005' itself
            // onto '00000'.
            strcqSql = "    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), strcqSql, "Income", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新产品
            // Products skip the root '00000' and deleted rows. Preprice4 is exported as
            // RetailPrice, recprice as BuyPrice and rec as ROWINDEX; the LEFT JOIN keeps products
            // that have no stock standard row.
            string sql = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";

            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "PType", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新产品单位
            // Unit rows are read from Belrator_PTypeUnits.
            sql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "PTypeUnit", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            // Barcodes come from unit rows with a non-empty BarCode, matched to Belrator_Units by
            // unit name to get UnitID_; this match relies on the unit names added earlier in this
            // method.
            sql = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "PTypeBarCode", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新往来单位
            // PriceType turns the stored preprice back into a client code: '7' gives '88888'; 2
            // gives '00001' and 6 gives '00005' through the minus-one branch; 9 gives '00006'
            // through the minus-three branch; 13 gives '00010' through the two-digit branch.
            sql = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "BType", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新职员表
            // Employees skip deleted rows and the root '00000', with Tel and address exported as
            // Area.
            sql = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "Employee", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新仓库表
            // Stock rows skip deleted rows only, so the root '00000' is included if present.
            sql = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "Stock", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新部门表
            // Department rows also skip deleted rows only.
            sql = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "Department", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新产品价格追踪表
            // Price tracking exports every Price row with cost, buy discount and dates filled with
            // fixed placeholders.
            sql = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "PriceTrack", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 更新进销存库存表
            // Stock balances grouped by stock, product, quantity, batch and date; ValidDate uses
            // convert style 120, and the cost table join adds no columns to the output.
            sql = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "GoodsStocks", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            #region 摘要表
            // Abstract entries: parid '0' is exported as '00000', and Sonnum comes from a
            // per-parent count joined on id, defaulting to '0' for entries without children.
            sql = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            bol = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), sql, "Belrator_Comment", connectstr, EditionName);
            if (!bol)
            {
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Returns one level of the customer tree under BTypeID_ with receivable and payable totals
        /// rolled up from each child's subtree. Rolling up works by truncating every btype id to
        /// len(BTypeID_) + j characters. Example: BTypeID_ '00001' and j 5 truncate to 10
        /// characters, so '000010000200004' adds into '0000100002'.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // getUserPower receives BNum by ref and may replace the value the caller passed in.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string stra = "";
            string strb = "";
            // UserId "00000" sets the plain tables, but the BNum check below reassigns stra and
            // strb in both of its branches, so BNum alone decides the join.
            if (UserId == "00000")
            {
                stra = " BType B ";
                strb = " where ";
            }
            if (BNum == "1")
            {
                stra = " BType B ";
                strb = " where ";
            }
            else
            {
                // Without full customer rights, only customers listed in Belrator_BRight for this
                // user enter the outer rows, and strb ties Btype rows to the same rights in the
                // totals subquery.
                stra = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                strb = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }
            sql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Totals are returned as decimal(18,2) whether or not the value is whole.
            sql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            sql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            sql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            sql.Append("  From " + stra + " Left Join (  ");
            // YRTotal and YPTotal sum preartotal and preaptotal in the same subtree grouping.
            sql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + strb + " Deleted='0' and typeId Like '%'  ");
            sql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Rows are the direct children of BTypeID_, plus BTypeID_ itself when it has no
            // children.
            sql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Sales per customer child of BTypeID_: headers of VchType 11 or 45 with Draft '2' and
        /// RedOld 'F', joined to their DlySale lines and rolled up by id prefix like the receivable
        /// report. Quantity and totals are negated, and MTotal is -(DiscountTotal - CostTotal).
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate,
            string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum,
            string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            #region  权限筛选
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string stra = "";
            string strb = "";
            string order = "";
            // SortID 1 to 6 sort on Qty, Total or Price cast to DECIMAL(10,2); any other value or
            // null leaves the rows unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string ERightJoinStr = "";
            string ERightWhereStr = "";
            string BRightWhereStr = "";
            // UserId "00000" reads every customer and product without rights joins.
            if (UserId == "00000")
            {
                stra = " BType BT ";
                strb = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    stra = " BType BT ";
                }
                else
                {
                    // Without full customer rights the rights table is LEFT JOINed and
                    // BRightWhereStr keeps only rows for this user.
                    stra = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    BRightWhereStr = "  and w.Etypeid='" + UserId + "' ";
                }
                // strb restricts products: PNum "1" applies no product rights; otherwise
                // Belrator_PRight is joined, and also Belrator_BRight when BNum is not "1".
                if (PNum == "1")
                {
                    strb = " PType P Where";
                }
                else if (BNum == "1")
                {
                    strb = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strb = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                // Without full employee rights, headers are limited to employees in
                // Belrator_ERight for this user.
                if (ENum == "1")
                {
                    ERightJoinStr = "  ";
                }
                else
                {
                    ERightJoinStr = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    ERightWhereStr = " and WE.Etypeid='" + UserId + "' ";
                }
            }


            sql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            sql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            sql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            sql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            sql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            sql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            sql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Groups sales by the customer id cut to len(BTypeID_) + j characters, and the join
            // back to BT uses the same cut.
            sql.Append("   From " + stra + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty) and falls back to '0' when quantities sum to zero.
            // Example: totals 300 over quantity 12 give 25.
            sql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            sql.Append("  From DlyNdx A  " + ERightJoinStr + ",DlySale B," + strb + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + ERightWhereStr + "");
            // Dates are compared as given; an empty prefix for product, stock, department or
            // employee turns its LIKE into a match-all.
            sql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            sql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Rows are the children of BTypeID_ or BTypeID_ itself as a leaf, filtered by rights,
            // then ordered.
            sql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + BRightWhereStr + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            bool bRes = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "";
            // The id list is passed through SafeIdList and then placed inside IN (...) in every
            // query below.
            BillNumberID = SafeIdList(BillNumberID);
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            string strzhaly = "";
            // Sorts by unit quantity |Qty/UnitRate|, total, or unit price |Price*UnitRate|; other
            // values leave the lines unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strzhaly = " order by abs(a.Qty/t.UnitRate) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strzhaly = " order by abs(a.Qty/t.UnitRate) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strzhaly = " order by abs(a.Total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strzhaly = " order by abs(a.Total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strzhaly = " order by abs(a.Price*t.UnitRate) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strzhaly = " order by abs(a.Price*t.UnitRate) asc  ";
                }
            }
            switch (IsBusiness)
            {
                case "Wooldraft":
                    // Types 66, 4 and 35 read account lines joined to atypecw, so the product
                    // columns hold account code and name and the quantity columns are blank. Only
                    // total sorts apply because the other sort expressions use t, which this query
                    // lacks.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")
                    {
                        strSql.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        strSql.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        strSql.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in ( " + BillNumberID + ") and a.vchtype=@BillTypeID ");
                        strSql.Append(" and a.atypeid=at.typeid  " + (strzhaly.Contains("Total") ? strzhaly : ""));
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                    }
                    else if (BillTypeID == "36")
                    {
                        // Type 36 does the same but keeps only lines with usedtype '1'.
                        strSql.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        strSql.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        strSql.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.usedtype='1' and  a.vchcode in ( " + BillNumberID + ") and a.vchtype=@BillTypeID ");
                        strSql.Append(" and a.atypeid=at.typeid  " + (strzhaly.Contains("Total") ? strzhaly : ""));
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                    }
                    //明细
                    else
                    {
                        // Every other Wooldraft type lists product lines except usedtype '2',
                        // converted to the line's unit through T_Jxc_PtypeUnit. Example: Qty 24
                        // with UnitRate 12 gives UnitQty 2, and Price 5 gives 60. Serial comes
                        // from FN_Belrator_BillSerial for each line order.
                        strSql.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.Blockno,a.detailsign DetailType, a.usedtype UsedType,t.UnitRate,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws. unitID_, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        strSql.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        strSql.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        strSql.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        strSql.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                        strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit  left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                        strSql.Append(" where  a.usedtype<>'2' and a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID " + strzhaly);
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                    }
                    break;
                case "Woolaudit":
                case "Woolprocess":
                    // Woolaudit and Woolprocess share every branch; 66, 4, 35, 36 and 93 list DlyA
                    // account lines with usedtype '1'.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                    {
                        strSql.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        strSql.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        strSql.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID ");
                        strSql.Append(" and a.atypeid=at.typeid and a.usedtype='1'  " + (strzhaly.Contains("Total") ? strzhaly : ""));
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                    }
                    else if (BillTypeID == "141" || BillTypeID == "21" || BillTypeID == "140")
                    {
                        // Types 141, 21 and 140 read DlyOther; only 21 is limited to usedtype '1'.
                        string strUsedWhere = string.Empty;
                        if (BillTypeID == "21")
                        {
                            strUsedWhere = " and usedtype='1'  ";
                        }
                        string strTableName = "DlyOther a";
                        strSql.Append("  select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2, t.UnitRate,  '0' DetailType,a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws.unitID_, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        strSql.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        strSql.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        strSql.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        strSql.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                        strSql.Append("  from " + strTableName + " LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                        strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                        strSql.Append("  where  a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID " + strUsedWhere + "  " + strzhaly);
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                        // PayMoneyAccount and distotal are added when the query did not return
                        // them, so the row loop can write them.
                        if (!dt.Columns.Contains("PayMoneyAccount"))
                        {
                            dt.Columns.Add("PayMoneyAccount", typeof(string));
                        }
                        if (!dt.Columns.Contains("distotal"))
                        {
                            dt.Columns.Add("distotal", typeof(string));
                        }
                        // Both lookups use only BillNumberID and BillTypeID, so every row receives
                        // the same two values, and each row runs the queries again.
                        foreach (DataRow row in dt.Rows)
                        {
                            if (BillNumberID != "" || BillTypeID != "")
                            {
                                // Account names come from DlyA lines with usedtype '2' of the
                                // listed bills.
                                string strAccountSql = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + BillNumberID + ") and da.vchtype=@BillTypeID  and da.usedtype='2'  ";
                                DataTable dtAccount = SQLDBManger.getDbHelper(DbName).Query(strAccountSql, new SqlParameter("@BillTypeID", BillTypeID)).Tables[0];
                                if (dtAccount.Rows.Count > 0)
                                {
                                    string strPayAccount = "";
                                    for (int k = 0; k < dtAccount.Rows.Count; k++)
                                    {
                                        strPayAccount = strPayAccount + "," + dtAccount.Rows[k]["FullName"].ToString();
                                    }
                                    // Substring(1) removes the leading comma. Example: accounts A
                                    // and B build ",A,B", stored as "A,B".
                                    row["PayMoneyAccount"] = strPayAccount.Substring(1);
                                }
                                string strDisSql = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + BillNumberID + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";
                                DataTable dtDis = SQLDBManger.getDbHelper(DbName).Query(strDisSql).Tables[0];
                                if (dtDis.Rows.Count > 0)
                                {
                                    row["distotal"] = dtDis.Rows[0][0].ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other types choose their line table: 34 and 6 read Dlybuy, 11 and 45
                        // read Dlysale, everything else reads DlyOther.
                        string strTableName = "DlyOther a";
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            strTableName = "Dlybuy a";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            strTableName = "Dlysale a";
                        }
                        strSql.Append("  select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2, t.UnitRate,  a.detailsign DetailType,a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws.unitID_, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        strSql.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        strSql.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        strSql.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        strSql.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        strSql.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                        strSql.Append("  from " + strTableName + " LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                        strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                        // Unlike the 141/21/140 branch, no usedtype filter applies here, so every
                        // line of the bill is listed.
                        strSql.Append("  where  a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID  " + strzhaly);
                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                        if (!dt.Columns.Contains("PayMoneyAccount"))
                        {
                            dt.Columns.Add("PayMoneyAccount", typeof(string));
                        }
                        if (!dt.Columns.Contains("distotal"))
                        {
                            dt.Columns.Add("distotal", typeof(string));
                        }
                        foreach (DataRow row in dt.Rows)
                        {
                            if (BillNumberID != "" || BillTypeID != "")
                            {
                                string strAccountSql = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + BillNumberID + ") and da.vchtype=@BillTypeID  and da.usedtype='2'  ";
                                DataTable dtAccount = SQLDBManger.getDbHelper(DbName).Query(strAccountSql, new SqlParameter("@BillTypeID", BillTypeID)).Tables[0];
                                if (dtAccount.Rows.Count > 0)
                                {
                                    string strPayAccount = "";
                                    for (int k = 0; k < dtAccount.Rows.Count; k++)
                                    {
                                        strPayAccount = strPayAccount + "," + dtAccount.Rows[k]["FullName"].ToString();
                                    }
                                    row["PayMoneyAccount"] = strPayAccount.Substring(1);
                                }
                                string strDisSql = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + BillNumberID + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";
                                DataTable dtDis = SQLDBManger.getDbHelper(DbName).Query(strDisSql).Tables[0];
                                if (dtDis.Rows.Count > 0)
                                {
                                    row["distotal"] = dtDis.Rows[0][0].ToString();
                                }
                            }
                        }
                    }
                    break;
                case "Woolorder":
                    // Order types 301 and 300 are mapped to 150 and 151 before the query, so
                    // @BillTypeID carries the mapped value.
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")
                    {
                        BillTypeID = "151";
                    }
                    // Order lines from BakDlyOrder, with Blockno and ValidDate from the batch
                    // fields.
                    strSql.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.blockno Blockno,a.prodate ValidDate, t.UnitRate,'' DetailType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.dlyorder   OrderID ,  a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,  ws. unitid_, ");
                    strSql.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                    strSql.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                    strSql.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                    strSql.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                    strSql.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                    strSql.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                    strSql.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                    // Remark carries |toqty/UnitRate|, the toqty column in the line's unit.
                    strSql.Append("  CASE WHEN Cast( abs(a.toqty/t.UnitRate) as int)= abs(a.toqty/t.UnitRate) THEN Cast(Cast(abs(a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))   ");
                    strSql.Append(" ELSE Cast(Cast( abs(a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                    // BarCode and PassQty hold the same value, |UnitQty - toqty/UnitRate|.
                    // Example: Qty 120, toqty 48, UnitRate 12 give UnitQty 10, Remark 4 and
                    // PassQty 6.
                    strSql.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    strSql.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    strSql.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    strSql.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                    strSql.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    strSql.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    strSql.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    strSql.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    strSql.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");
                    strSql.Append(" from BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                    strSql.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                    strSql.Append(" where a.vchcode in (" + BillNumberID + ") and a.vchtype=@BillTypeID " + strzhaly);
                    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BillTypeID", BillTypeID));
                    break;
                // An unknown IsBusiness sends a single space as the statement; what comes back
                // depends on sql_table.
                default:
                    strSql.Append(" ");
                    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
                    break;
            }

            return dt;
        }
        /// <summary>
        /// Returns the header summary of the bills in BillNumberID: names of customer, employee,
        /// department and stocks, totals, the paying account, and one attached image. The branches
        /// mirror GetBusinessBillListReport. Here BillNumberID and BillTypeID are placed in the SQL
        /// text as received.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            bool bRes = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "";
            StringBuilder strSql = new StringBuilder();
            string strzhaly = "";
            // SortID 1 and 2 sort by g.qty, 3 and 4 by a.Total; the Woolorder branch rewrites
            // a.Total to g.Total.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strzhaly = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strzhaly = " order by abs(g.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strzhaly = " order by a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strzhaly = " order by a.Total asc  ";
                }
            }

            switch (IsBusiness)
            {
                case "Wooldraft":
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")
                    {
                        // Types 66, 4 and 35: totals come from the header only, and quantity,
                        // discount and bill total are blank.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  ''  as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
                        // The image subquery takes TOP 1 across all listed bills and joins ON 1=1,
                        // so every row shows that same first jpg, png or jpeg accessory.
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                        strSql.Append(" T_Jxc_AccessoryFile Af ");
                        strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                        strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   left join Stock d on a.ktypeid=d.typeId , ");
                        // g and h are single-row aggregates over all listed bills, cross-joined to
                        // each header.
                        strSql.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    else if (BillTypeID == "36")
                    {
                        // Type 36 joins g, h and w per bill by Vchcode; w supplies the account of
                        // the first usedtype '2' line as PayMoneyAccount and PayATypeID, and
                        // BillImage is blank.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(20)) END as SumTotal, ");
                        strSql.Append("  ''  as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,w.PayATypeID, w.PayMoneyAccount ,'' BillImage ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId   ");
                        strSql.Append("  LEFT JOIN  (select Vchcode,SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        strSql.Append("  LEFT JOIN  (select Vchcode,SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode  ");
                        strSql.Append("   LEFT JOIN  ( select TOP 1 b.Vchcode,a.FullName PayMoneyAccount,b.atypeid PayATypeID FROM BakDly b LEFT JOIN atypecw a ON a.typeId=b.atypeid where Vchcode in(" + BillNumberID + ") AND usedtype='2')w  ON w.Vchcode=a.Vchcode ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    else if (BillTypeID == "21")
                    {
                        // Type 21 swaps the stock columns relative to the others: ktypeid2 is
                        // returned as kTypeID_ with its name in KTypeName, and ktypeid as
                        // kTypeID2_ with KTypeName2.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID_ ,A.ktypeid kTypeID2_,S2.FullName KTypeName, ISNULL(d.FullName,'')as  KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName,    ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' AS dTypeID_, ");

                        strSql.Append(" '' as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(20)) END as SumTotal, ");
                        strSql.Append("  ''  as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,w.PayATypeID, w.PayMoneyAccount ,'' BillImage ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId   ");
                        strSql.Append("  LEFT JOIN  (select Vchcode,SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        strSql.Append("  LEFT JOIN  (select Vchcode,SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode  ");
                        strSql.Append("   LEFT JOIN  ( select TOP 1 b.Vchcode,a.FullName PayMoneyAccount,b.atypeid PayATypeID FROM BakDly b LEFT JOIN atypecw a ON a.typeId=b.atypeid where Vchcode in(" + BillNumberID + ") AND usedtype='2')w  ON w.Vchcode=a.Vchcode ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    else
                    {
                        // Other draft types take the paying account from the first BakDly line
                        // with usedtype '2' and goodsno '0', excluding account '000040000390000'.
                        strSql.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                        // SumQty is the bill's quantity in line units, Sum |QTY/UnitRate| from g.
                        strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        // FreeTotal is |YouHui|, where YouHui is -Sum(debittotal) of usedtype '6'
                        // lines; BillTotal is Total minus YouHui. Example: Total 500 and YouHui 20
                        // give BillTotal 480.
                        strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        strSql.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(020))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        // ReTotal is |-Sum(TOTAL)| of usedtype '2' lines.
                        strSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                        strSql.Append(" T_Jxc_AccessoryFile Af ");
                        strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                        strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1    left join Stock d on a.ktypeid=d.typeId  ");
                        strSql.Append(" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        strSql.Append(" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                        strSql.Append(" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM BakDly  ");
                        strSql.Append(" where  usedtype='2'  AND Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    break;
                case "Woolaudit":
                case "Woolprocess":
                    // Approved or processed types 66, 4 and 35 cross-join single-row totals: g
                    // from Dlybuy, h from DLYA usedtype '1', and i from DLYA accounts whose ids
                    // start with '0000100005' or '0000100004'.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")
                    {
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append(" '' as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName  ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                        strSql.Append(" T_Jxc_AccessoryFile Af ");
                        strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                        strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1  , ");
                        strSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    else if (BillTypeID == "36")
                    {
                        // Type 36 adds M, the first usedtype '2' DlyA account other than
                        // '000040000390000', as PayMoneyAccount and PayATypeID.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append(" '' as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName,m.FullName PayMoneyAccount,m.typeId PayATypeID   ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                        strSql.Append(" T_Jxc_AccessoryFile Af ");
                        strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                        strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1  , ");
                        strSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i, ");
                        strSql.Append("   (select top 1 ac.fullname,ac.typeId  from DlyA c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and   ");
                        strSql.Append("   ac.typeid=c.atypeid and c.atypeid!='000040000390000'     AND usedtype='2') M");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    else
                    {
                        // Other types pick the line table as the list report does; its alias A is
                        // what A.PtypeId refers to inside g.
                        string strTableName = "DlyOther A ";
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            strTableName = "Dlybuy A";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            strTableName = "Dlysale A";
                        }
                        strSql.Append(" select '' STypeID,  (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        strSql.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c  on a.btypeid=c.typeId  ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                        strSql.Append(" T_Jxc_AccessoryFile Af ");
                        strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                        strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   left join Stock d on a.ktypeid=d.typeId , ");
                        // g sums |QTY/UnitRate| over all listed bills; because it is cross-joined,
                        // each header shows that combined sum.
                        strSql.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + strTableName + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                        // h is -Sum(debittotal) of usedtype '6' lines and i is -Sum(TOTAL) of
                        // usedtype '2' lines, both across all listed bills.
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                        strSql.Append(" where  Vchcode in(" + BillNumberID + ")  AND usedtype='2') i ");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + strzhaly);
                    }
                    break;
                case "Woolorder":
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")
                    {
                        BillTypeID = "151";
                    }
                    // isUsed is 1 when the bill's lines have any positive total toqty; order
                    // headers carry no second stock, so kTypeID2_ and KTypeName2 are blank.
                    strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                    strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    strSql.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    strSql.Append("  '' as FreeTotal , ");
                    strSql.Append(" '' as BillTotal ,  ");
                    strSql.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                    strSql.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
                    strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                    strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                    strSql.Append(" T_Jxc_AccessoryFile Af ");
                    strSql.Append(" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                    strSql.Append(" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                    strSql.Append(" AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   ");
                    strSql.Append("  left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                    strSql.Append(" BakDlyOrder   ");
                    strSql.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                    // g sums unit quantity and discounttotal per order, and SumTotal and ReTotal
                    // come from this line sum rather than the header total.
                    strSql.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                    // GROUP BY lists every non-aggregated column used by the select, and the sort
                    // suffix is rewritten from a.Total to g.Total to match.
                    strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype, c.typeId ,  a.date, c.usercode,c.fullname ,     ");
                    strSql.Append("  DE.usercode,DE.fullname ,  d.usercode,d.fullname,a.summary ,a.total,gg.ToQty ,a.inputno ,   ");
                    strSql.Append(" E2.FullName ,b.FullName ,a.etypeid,a.ktypeid ,a.ProjectID,g.qty,g.Total,img.img    " + strzhaly.Replace("a.Total", "g.Total"));
                    break;
                // An unknown IsBusiness runs a blank statement.
                default:
                    strSql.Append(" ");
                    break;
            }

            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Lists bill headers that match the filters, binding every filter value as a SqlParameter
        /// with prefix LIKEs (empty values match all) and inclusive date bounds. Woolorder reads
        /// DlyndxOrder types 150 and 151 with draft '2'. Otherwise Dlyndx is read, draft '1' for
        /// Wooldraft and '2' for Woolprocess, with the goods types plus, when no product filter is
        /// given, the account types.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_,
            string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment,
            string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID,
            string PTypeID_)
        {
            #region  权限筛选
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion
            bool bRes = Billtype.GetBillTypeid(BillType, EditionName).Trim() == "";
            StringBuilder strSql = new StringBuilder();

            string strzhaly = "";
            if (SortID != null)
            {
                // Only 3, 4 and 5 are recognised here; 5 sorts by BillDate newest first, and 1, 2
                // and other values give no order.
                if (SortID.ToString().Trim() == "3")
                {
                    strzhaly = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strzhaly = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strzhaly = " order by BillDate   desc  ";
                }
            }

            string str = "";
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str9 = "";
            // Client codes 7 and 8 map to 150 and 151; the mapped value is what @BillType carries.
            if (BillType == "7")
            {
                BillType = "150";
            }
            if (BillType == "8")
            {
                BillType = "151";
            }
            // A non-empty BillType narrows to that single type on top of the fixed type lists
            // below.
            if (BillType != "")
            {
                str9 = " and a.vchtype = @BillType";
            }
            string straa = "";
            if (IsBusiness.Trim() == "Woolorder")
            {
                string str5 = "";
                string str6 = "";
                string str7 = "";
                // With a product filter, straa keeps only orders that have a line whose PtypeId
                // starts with PTypeID_ and that pass the same header filters and rights.
                if (PTypeID_.ToString() != "")
                {
                    #region 商品过滤
                    // UserID "00001" gets no rights joins in this method.
                    if (UserID == "00001")
                    {
                        str6 = "  ";
                        str7 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                            str6 = "  ";
                        else
                        {
                            str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            str5 = " and wb.Etypeid=@UserID ";
                            if (KNum != "1")
                            {
                                str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                str5 = " and wb.Etypeid=@UserID ";
                            }
                        }
                        if (PNum == "1")
                            str7 = "  ";
                        else
                        {
                            str7 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            str5 = str5 + " and kk.Etypeid=@UserID  ";
                        }
                        if (ENum == "1")
                            str = "";
                        else
                        {
                            str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            str1 = " and kE.Etypeid=@UserID ";
                        }
                        if (ENum == "1")
                            str = "";
                        else
                        {
                            str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            str1 = " and kE.Etypeid=@UserID ";
                        }
                    }
                    // In the subquery, b is BakDlyOrder and a is DlyNdxOrder; str7 joins on
                    // b.PtypeId, so it is placed right after BakDlyOrder b.
                    straa = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + str7 + ",DlyNdxOrder a " + str + str6 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + str5 + str1 + " and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate   group by a.Vchcode) ";
                    #endregion
                }

                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        str2 = " and a.draft='1' ";
                    }
                    else if (ZT == "1")
                    {
                        str2 = " and a.draft='1' ";
                    }
                }

                // For ZT "0" or "1" this reassigns str2, so the condition from the block above
                // does not reach the query. ZT "0" keeps orders with orderover and userover both
                // '0', ZT "1" keeps those with either flag '1', and any other value adds no
                // condition.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        str2 = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        str2 = " and (a.orderover='1' or a.userover='1') ";
                    }
                }
                // The joins built for the product subquery are cleared, and the header query
                // rebuilds them for DlyndxOrder a.
                str = "";
                str6 = "";
                str5 = "";
                str7 = "";
                if (UserID == "00001")
                {
                    str6 = "  ";
                    str7 = "   ";
                }
                else
                {
                    if (BNum == "1")
                        str6 = "  ";
                    else
                    {
                        str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                        str5 = " and wb.Etypeid=@UserID ";
                        if (KNum != "1")
                        {
                            str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                            // With neither full customer nor full stock rights, both rights tables
                            // are joined and both must list this user.
                            str5 = " and wb.Etypeid=@UserID and k.Etypeid=@UserID ";
                        }
                    }
                    if (PNum == "1")
                        str7 = "  ";
                    else
                    {
                        str7 = " , Belrator_pRight kk     ";
                        string strcciq = " and kk.Etypeid=@UserID and  bb.PtypeId=kk.RightID  ";
                    }
                    if (ENum == "1")
                        str = "";
                    else
                    {
                        str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        str1 = " and kE.Etypeid=@UserID ";
                    }
                    if (ENum == "1")
                        str = "";
                    else
                    {
                        str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        str1 = " and kE.Etypeid=@UserID ";
                    }
                }
                // e supplies the bill type name and g the employee who entered the bill; rights
                // joins are inserted right after DlyndxOrder a so their ON clauses can use it.
                strSql.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                strSql.Append(" from Vchtype e ,employee g,  DlyndxOrder a  " + str + str6 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                strSql.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' ");
                strSql.Append(" and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                strSql.Append(" and a.etypeid like @ETypeID + '%'  and a.Number like @BillCode + '%' " + str1 + str9 + " and a.summary like @Comment + '%'    ");
                // The fixed filters here are both order types and draft '2', followed by the
                // product subquery, the status condition and the rights conditions.
                strSql.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + straa + str3 + str2 + str5);
                strSql.Append("    " + strzhaly);
            }
            else
            {
                // str100 becomes the draft filter. Woolprocess sets "2" and Wooldraft sets "1";
                // any other IsBusiness keeps this text as the value compared with draft.
                string str100 = "aabbccdd";
                string strz = "";
                string str5 = "";
                string str6 = "";
                string str8 = "";
                string straa9 = "";
                string str90 = "";

                if (PTypeID_.ToString() != "")
                {
                    #region 商品过滤
                    string str0 = "";

                    if (UserID == "00001")
                    {
                        str6 = "  ";
                        strz = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                            str6 = "  ";
                        else
                        {
                            str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            str0 = "  and wb.Etypeid=@UserID  ";
                            if (KNum != "1")
                            {
                                str6 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                str0 = "  and wb.Etypeid=@UserID and k.Etypeid=@UserID    ";
                            }
                        }
                        if (PNum == "1")
                            strz = "  ";
                        else
                        {
                            strz = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            str0 = str0 + "  and kk.Etypeid=@UserID   ";
                        }
                        if (ENum == "1")
                            str = "";
                        else
                        {
                            str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            str1 = " and kE.Etypeid=@UserID ";
                        }
                    }
                    // The Woolprocess product filter unions matching bill numbers from Dlybuy for
                    // types 34 and 6, Dlysale for 45 and 11, and DlyOther for 17, 12 and 21.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        str100 = "2";
                        straa = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + strz + ",DlyNdx a " + str + str6 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + str0 + str1 + "   group by a.Vchcode      union all   select a.Vchcode from Dlysale b " + strz + ",DlyNdx a " + str + str6 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + str0 + str1 + "  group by a.Vchcode       union all   select a.Vchcode from DlyOther b " + strz + ",DlyNdx a " + str + str6 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + str0 + str1 + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        // The Wooldraft product filter reads BakDly lines for the listed goods
                        // types.
                        str100 = "1";
                        straa = " and  a.vchcode in (   select a.Vchcode from BakDly b " + strz + ",DlyNdx a " + str + str6 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + str0 + str1 + " group by a.Vchcode) ";
                    }
                    #endregion
                }

                if (IsBusiness.Trim() == "Woolprocess")
                {
                    str100 = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    str100 = "1";
                }

                // DJTQ "0" limits the list to bills entered by ETypeID2.
                if (DJTQ == "0")
                {
                    str8 = " and a.InputNo=@ETypeID2 ";
                }
                // Rights joins for the header query: straa9 joins btype c, with Belrator_BRight
                // when needed; strz joins Stock d, with Belrator_KRight when needed; str joins
                // Belrator_ERight.
                if (UserID == "00001")
                {
                    straa9 = " left join  btype c on  a.btypeid=c.typeId ";
                    str90 = "";
                    strz = " left join Stock d on  d.typeid=a.ktypeId ";
                    str5 = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        straa9 = " left join  btype c on  a.btypeid=c.typeId ";
                        str90 = "";
                    }
                    else
                    {
                        straa9 = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        str90 = " and wb.Etypeid=@UserID   ";
                    }
                    if (KNum == "1")
                    {
                        strz = " left join Stock d on  d.typeid=a.ktypeId ";
                        str5 = "";
                    }
                    else
                    {
                        strz = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  ";
                        str5 = "  and k.Etypeid=@UserID  ";
                    }
                    if (ENum == "1")
                        str = "";
                    else
                    {
                        str = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        str1 = " and kE.Etypeid=@UserID ";
                    }
                }

                // The selects are wrapped as AA so one ORDER BY can apply to the whole union.
                strSql.Append(" SELECT * FROM( ");

                strSql.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a " + str + "  left join employee f on  f.typeid=a.etypeid " + straa9 + strz + " left join Department DE on a.projectid=DE.typeId ");
                strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + str1);
                strSql.Append(" and draft='" + str100 + "'   and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                strSql.Append(" and a.etypeid like @ETypeID + '%' " + str8 + "  and a.Number like @BillCode + '%'  and a.RedWord='F' " + str9 + " and a.summary like @Comment + '%' " + str90 + str5);
                // Goods types only; straa adds the product filter when one was given.
                strSql.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + straa + "   ");
                // Without a product filter, a second select for types 66, 93, 4, 36 and 35 with
                // blank stock columns is appended by UNION ALL; with a product filter only the
                // goods select runs.
                if (PTypeID_.ToString() == "")
                {
                    strSql.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                    strSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                    strSql.Append(" from Vchtype e ,employee g,Dlyndx a  " + str + " left join employee f on  f.typeid=a.etypeid " + straa9 + strz + " left join Department DE on a.projectid=DE.typeId ");
                    strSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + str1);
                    strSql.Append(" and draft='" + str100 + "'   and a.ktypeid like @KTypeID + '%'  AND a.projectid like @DTypeID + '%'  ");
                    strSql.Append(" and a.etypeid like @ETypeID + '%' " + str8 + "  and a.Number like @BillCode + '%'  and a.RedWord='F' " + str9 + " and a.summary like @Comment + '%' " + str90 + str5);
                    strSql.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (a.vchtype='66' or a.vchtype='93' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35')    ");
                }
                // The sort suffix refers to the output columns Total and BillDate of AA.
                strSql.Append(" )AA   " + strzhaly);
            }

            DataTable dt = new DataTable();
            // Null filter values are sent as "", so their LIKE with the appended '%' matches
            // everything.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt, new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""),
                new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BillCode", BillCode ?? ""), new SqlParameter("@Comment", Comment ?? ""),
                new SqlParameter("@BillType", BillType ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""), new SqlParameter("@UserID", UserID ?? ""));
        }
        /// <summary>
        /// Computes an available quantity for every product and stock pair. Five sources are
        /// unioned: stock on hand, open orders at draft 2, open orders at draft 4, and draft 4
        /// lines of DlyBuy, DlySale and DlyOther. Rights and the product and stock filters are
        /// applied after aggregation, and name columns are joined at the end.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            #region  权限筛选
            // KNum and PNum are by-ref parameters here, so getUserPower may replace the values the
            // caller passed in.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strzhal = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strzhal = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strzhal = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strzhal = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strzhal = " order by Total asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strzhal = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strzhal = " order by Price asc  ";
                }
            }


            string strWhere = "";
            string aa = "";
            string bb = "";
            // "00000" selects every product; any other id becomes a prefix pattern. The SQL below
            // appends another '%', and 'x%%' matches the same rows as 'x%'.
            if (PTypeID_.Trim() == "00000")
            {
                aa = "%";
            }
            else
            {
                aa = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                bb = "%";
            }
            else
            {
                bb = KTypeID_ + "%";
            }
            // Empty ids add no outer filter, although the inner LIKEs still use the pattern built
            // above.
            if (PTypeID_.Trim() != "")
            {
                strWhere = strWhere + " and mm.ptypeid like '" + aa + "'";
            }
            if (KTypeID_.Trim() != "")
            {
                strWhere = strWhere + " and mm.ktypeid like '" + bb + "'";
            }
            // XNStockRightsWhere supplies the rights conditions on mm.ptypeid and mm.ktypeid for
            // this login.
            strWhere = strWhere + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);
            // Price is |total|/|qty|, or total itself when qty is zero. Example: total 300 with
            // qty -12 gives 25.
            strSql.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // waitoutordrqty is added and subtracted once each, so the result is Qty +
            // waitinordrqty + inqty + InOrderQty - OutOrderQty - outqty. Example: 100 + 5 + 10 +
            // 20 - 30 - 4 = 101.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty, ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            strSql.Append("  FROM ( ");
            // Stock on hand contributes Qty only, with total '0', so Price reflects the totals of
            // order and draft lines alone.
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            strSql.Append(" where   (g.ptypeid LIKE '" + aa + "%') AND ( g.Ktypeid LIKE '" + bb + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // Open order remainder is Qty - ToQty - iniToQty, split into InOrderQty for type 150
            // and OutOrderQty for 151. Example: ordered 50, toqty 20, iniToQty 5 leave 25.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + aa + "%') and  ( b.Ktypeid LIKE '" + bb + "%')  ");
            // Only orders with userover 0 and an unfilled remainder are counted.
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            strSql.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            strSql.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            strSql.Append("  UNION ALL  ");
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            strSql.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            // The same remainder for orders at draft 4 goes to waitinordrqty and waitoutordrqty
            // instead.
            strSql.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            strSql.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + aa + "%') and  ( b.Ktypeid LIKE '" + bb + "%') and o.userover = 0 	");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
            strSql.Append("   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	");
            strSql.Append("   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            strSql.Append("UNION ALL   ");
            strSql.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append(" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            strSql.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append("		  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            // Draft 4 purchase lines with pdetail 0, excluding Vchtype 38, add to inqty.
            strSql.Append("	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            strSql.Append("	  ( ktypeid LIKE '" + bb + "%')  	  AND  (Ptypeid LIKE '" + aa + "%')         AND EXISTS(SELECT * FROM ( 		 ");
            strSql.Append(" select typeId KTypeID from  Stock where 	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
            strSql.Append("		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') ");
            strSql.Append("	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("   UNION ALL  ");
            strSql.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            // Draft 4 sale lines add -Sum(QTY) as outqty.
            strSql.Append("	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            strSql.Append("	 AND ( ktypeid LIKE '" + bb + "%')  AND  (Ptypeid LIKE '" + aa + "%')   AND EXISTS(SELECT * FROM (  	  ");
            strSql.Append("	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
            strSql.Append("	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("	 UNION ALL  ");
            strSql.Append("	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            strSql.Append("	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            strSql.Append("	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
            // DlyOther lines count as InQty when vchtype is 14, 140, 174, 184 or 214, or when
            // vchtype 16 or 21 has a positive non-red or negative red qty; otherwise -qty becomes
            // OutQty, except vchtype 57, which counts as neither. Example: vchtype 21, qty -3,
            // redword 'T' gives InQty -3.
            strSql.Append("	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            strSql.Append("	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) ");
            strSql.Append("	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            strSql.Append("	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            strSql.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     ");
            strSql.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + bb + "%')  AND  ");
            strSql.Append("	  (Ptypeid LIKE '" + aa + "%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            strSql.Append("	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            strSql.Append("	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            strSql.Append("	");
            strSql.Append("		) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("		 ) s GROUP BY ptypeid ,s.KtypeId ");
            // The rights and filter conditions apply to the aggregated mm rows, which are then
            // grouped per stock and product and joined to names.
            strSql.Append(" )mm where 1=1  " + strWhere + "	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + strzhal);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// The same available-quantity calculation per product, rolled up one level under PTypeID_
        /// by cutting ids to j characters. Rights are applied inside every source query instead of
        /// after aggregation. Qty1 renders the quantity as whole second units plus a remainder in
        /// the base unit.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            #region  权限筛选
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string strzhal = "";
            // SortID 1 to 4 sort by Qty or Total; any other non-null value sorts by PTypeCode, and
            // null gives no order.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strzhal = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strzhal = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strzhal = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strzhal = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    strzhal = " order by  PTypeCode ";
                }
            }

            string czptype = "";//商品
            string czktype = "";//仓库
            // "00000" means all products or all stocks; any other id becomes a prefix pattern.
            if (PTypeID_.Trim() == "00000")
            {
                czptype = "%";
            }
            else
            {
                czptype = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                czktype = "%";
            }
            else
            {
                czktype = KTypeID_ + "%";
            }
            string PTable = "";

            #region 过滤仓库（）
            string str1szz = "";
            string str2szz = "";
            string str3szz = "";
            string str4szz = "";
            string str5szz = "";
            string str6szz = "";
            // Each strNszz fragment names its source table or tables and ends with "where" or
            // "and", so the condition text appended after it completes the WHERE clause.
            if (UserId == "00001")
            {
                // UserId "00001" reads every table without rights.
                PTable = " PType P ";
                str1szz = " GoodsStocks g where ";
                str2szz = " Stock where ";
                str3szz = "  ptype where ";
                str4szz = " DlyBuy where ";
                str5szz = "  DlySale where ";
                str6szz = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    PTable = " PType P ";
                    str3szz = " ptype where ";
                }
                else
                {
                    // Without full product rights, product existence checks and the outer product
                    // list only see products listed in Belrator_PRight for this user.
                    str3szz = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    PTable = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
                }
                // With full stock rights the movement tables are read without rights joins.
                if (KNum == "1")
                {
                    str6szz = " DlyOther a where ";
                    str4szz = " DlyBuy where  ";
                    str5szz = " DlySale where ";
                    str1szz = " GoodsStocks g where ";
                    str2szz = " Stock where ";
                }
                else if (PNum == "1")
                {
                    // Stock rights only: each source is joined to Belrator_KRight for this user on
                    // its stock id.
                    str6szz = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                    str4szz = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                    str5szz = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                    str2szz = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    str1szz = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    // Neither full stock nor full product rights: each movement source must match
                    // both the stock and the product rights of this user.
                    str6szz = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    str5szz = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    str4szz = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    str2szz = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    str1szz = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
            }
            #endregion

            sql.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // Qty1 is '' when Unit2 is empty or UnitRate1 casts to 0. Otherwise it is the whole
            // part of Qty/UnitRate1 with Unit2, then Qty % UnitRate1 with Unit1, and both outer
            // branches build that same text. Example: Qty 25, UnitRate1 12, Unit2 "box", Unit1
            // "pc" give "2box1pc".
            sql.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total  ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            sql.Append(" AS INT)=0 THEN '' ELSE   ");
            sql.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            sql.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            sql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            sql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            sql.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            sql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            sql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            sql.Append(" end as Qty1   ");
            sql.Append(" FROM   " + PTable);
            sql.Append(" LEFT JOIN ( ");

            // Same quantity formula as the stock area report, with waitoutordrqty cancelling out;
            // total is the summed totals of order and draft lines.
            sql.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // LEFT(ptypeid, j) groups detail rows under the id prefix of length j, which must
            // equal the length of the child ids. Example: with j 10, '000010000200003' and
            // '000010000200007' both add into '0000100002'.
            sql.Append(" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            sql.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            sql.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            sql.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            sql.Append(" FROM  " + str1szz);
            sql.Append("  (g.ptypeid LIKE '" + czptype + "') AND ( g.Ktypeid LIKE '" + czktype + "') ");
            sql.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + str2szz + " ");
            sql.Append("  typeid!='00000' ");
            sql.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            sql.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + str3szz);
            sql.Append("	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            // Open orders at draft 2 yield remaining inbound and outbound quantities per product,
            // as in the stock area report.
            sql.Append(" Select t.Ptypeid , 0 as Qty, ");
            sql.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            sql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            sql.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            sql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            sql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            sql.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + czptype + "') and  ( b.Ktypeid LIKE '" + czktype + "') ");
            sql.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            sql.Append(" 	select typeId KTypeID from  " + str2szz);
            sql.Append("	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            sql.Append("	AND EXISTS(SELECT * FROM ( ");
            sql.Append("	select typeid PTypeID from  " + str3szz);
            sql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            sql.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            sql.Append(" UNION ALL  ");
            // Open orders at draft 4 yield the waitin and waitout quantities.
            sql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            sql.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            sql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            sql.Append(" FROM( ");
            sql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            sql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            sql.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + czptype + "') and  ( b.Ktypeid LIKE '" + czktype + "') and o.userover = 0");
            sql.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            sql.Append("	select typeId KTypeID from  " + str2szz);
            sql.Append("	  typeid!='00000'	");
            sql.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
            sql.Append("	AND EXISTS(SELECT * FROM ( ");
            sql.Append("	select typeid PTypeID from  " + str3szz);
            sql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            sql.Append(" UNION ALL ");
            // Draft 4 purchase, sale and other lines yield inqty and outqty, with DlyOther split
            // by vchtype and red word.
            sql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            sql.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            sql.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            sql.Append(" FROM     " + str4szz);
            sql.Append("	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + czktype + "')  ");
            sql.Append("	  AND  (Ptypeid LIKE '" + czptype + "')         AND EXISTS(SELECT * FROM ( ");
            sql.Append("		select typeId KTypeID from " + str2szz);
            sql.Append("	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            sql.Append("		AND EXISTS(SELECT * FROM (	 ");
            sql.Append("	select typeid PTypeID from  " + str3szz);
            sql.Append("	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            sql.Append(" FROM      " + str5szz);
            sql.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + czktype + "')  AND  (Ptypeid LIKE '" + czptype + "')  ");
            sql.Append(" AND EXISTS(SELECT * FROM (  ");
            sql.Append("	 select typeId KTypeID from  " + str2szz);
            sql.Append("	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            sql.Append("	 AND EXISTS(SELECT * FROM ( ");
            sql.Append("	select typeid PTypeID from " + str3szz);
            sql.Append("	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            sql.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            sql.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            sql.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            sql.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            sql.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            sql.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            sql.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            sql.Append("		  FROM      " + str6szz);
            sql.Append("		     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + czktype + "')  AND  (Ptypeid LIKE '" + czptype + "')  ");
            sql.Append("	   AND EXISTS(SELECT * FROM ( ");
            sql.Append("  select typeId KTypeID from  " + str2szz);
            sql.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            sql.Append("	select typeid PTypeID from " + str3szz);
            sql.Append("	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            sql.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            // The rolled-up quantities are LEFT JOINed to products, so products with no activity
            // still appear with null quantity and total.
            sql.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
            // Rows are the children of PTypeID_, plus PTypeID_ itself when it is a leaf; this uses
            // PTypeID_ as given even when it was "00000".
            sql.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + strzhal);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

    }
}
