/*
 * Fetches bill audit data through an edition-specific BasePhoneInterface, reshapes it into small
 * string-only result objects, and forwards the two audit-action calls. Each method picks the
 * interface from the edition name, converts the caller's bill type with Billtype.GetBillTypeid,
 * keeping the raw value when that lookup returns blank, and passes it to the matching query.
 * IsSplit, IsNoApproved and IsApproved pick column names per edition group with switch statements,
 * and editions those switches do not list add no rows. GetData, IsSplit and IsAndits return at
 * most 18 rows, while IsNoApproved and IsApproved return every row. No state survives between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace BLL.Interface
{
   /// <summary>
   /// Holds no fields; each method builds its own interface object and result list, so one instance
   /// can serve any number of calls in any order.
   /// </summary>
   public class GetApproved
    {

        /// <summary>
        /// Runs the interface's GetBillDateorPerson query for the given STypeID_, bill type,
        /// Etypeid and Billid, and turns at most the first 18 rows into GetDataList entries,
        /// replacing the Audstate code with a pass or not-passed label.
        /// </summary>
        public List<GetDataList> GetData(string DbName, string STypeID_, string editionname,string billtypeid, string Etypeid, string Billid)
        {
            // The edition name selects which BasePhoneInterface implementation runs the query;
            // every public method here repeats this step with its own edition argument.
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

            List<GetDataList> AL = new List<GetDataList>();

            DataTable ds = new DataTable();
            ds = null;
            // GetBillTypeid must return a non-null string here, because Trim is called on its
            // result directly; an empty or whitespace-only result means no translation, so the raw
            // billtypeid is sent unchanged.
            string Bytypeid = DBUtility.Billtype.GetBillTypeid(billtypeid, editionname);
            if (Bytypeid.Trim() == "")
            {
                Bytypeid = billtypeid;
            }
            // Copy gives a detached table with the same schema and rows, so the reads below do not
            // depend on the table instance the interface returned.
            ds = myPI.GetBillDateorPerson(DbName, STypeID_, Bytypeid, Etypeid, Billid).Copy();
            int k, j, myrowAll;
            myrowAll = ds.Rows.Count;
            // toPage is fixed at 1, so the window is always rows j = 0 up to but excluding k = 18.
            int toPage = 1;
            if (toPage == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = 20 * (toPage - 1) - 1 - 1;
                k = 20 * toPage - 1 - 1;
            }
            // The start index is checked against the row count before reading; with j = 0 an empty
            // table passes this check, the loop below runs zero times and an empty list is
            // returned.
            if (j > myrowAll)
            {
                return AL;
            }
            // k is clamped to the row count so the loop never indexes past the last row: 5 rows
            // give k = 5 and five entries, while 40 rows leave k = 18 and the other 22 rows are
            // not returned.
            if (k > myrowAll)
            {
                k = myrowAll;
            }
            String Audstate = "";
            for (int i = j; i < k; i++)
            {
                // Only a trimmed Audstate of exactly "1" yields the pass label; every other value,
                // including "0", "2" or the empty string that a DBNull cell gives, yields the
                // not-passed label.
                if (ds.Rows[i]["Audstate"].ToString().Trim() == "1")
                {
                    Audstate = "审核通过";
                }
                else
                {
                    Audstate = "审核不通过";
                }
                // FullName and AudExp land in EFullName and AuditReson; every value is trimmed
                // text, so numeric or date columns arrive in whatever string form ToString gives
                // them.
                GetDataList data = new GetDataList();
                data.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                data.Audstate = Audstate;
                data.ETypeid = ds.Rows[i]["ETypeid"].ToString().Trim();
                data.EFullName = ds.Rows[i]["FullName"].ToString().Trim();
                data.AuditReson = ds.Rows[i]["AudExp"].ToString().Trim();
                AL.Add(data);
            }
            return AL;
        }

        /// <summary>
        /// Returns the split-audit rows for a bill as Split entries, using the edition group to
        /// decide which column holds the name and whether the date comes from the row at all; at
        /// most the first 18 rows are considered.
        /// </summary>
        public List<Split> IsSplit(string DbName, string STypeID_, string name,  
            string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(name);

            List<Split> list = new List<Split>();

            DataTable ds = new DataTable();
            ds = null;           
            // Same translate-or-fallback step as in GetData, with the same non-null requirement on
            // the lookup result.
            string BillType = DBUtility.Billtype.GetBillTypeid(BillIndexType, name);
            if (BillType.Trim() == "")
            {
                BillType = BillIndexType;
            }
            // jj is passed to GetSplit untouched; this method does nothing else with it.
            ds = myPI.GetSplit(DbName, STypeID_, OperatorId, BillNumberId, BillType, jj).Copy();
            int k, j, myrowAll;
            myrowAll = ds.Rows.Count;
            int toPage = 1;
            if (toPage == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = 20 * (toPage - 1) - 1 - 1;
                k = 20 * toPage - 1 - 1;
            }
            if (j > myrowAll)
            {
                return list;
            }
            if (k > myrowAll)
            {
                k = myrowAll;
            }
            // The same 18-row window as GetData applies: j = 0 and k is the smaller of 18 and the
            // row count.
            for (int i = j; i < k; i++)
            {
                // The switch runs per row, but the edition name never changes inside the loop, so
                // every entry in one result comes from the same branch; an edition outside all
                // three groups hits default and the list stays empty even when rows exist.
                switch (name)
                {
                    case "ERPV3IITop90":              
                    case "SyraNixV81":
                    case "SyraNixV82":
                    case "SyraNixV85":
                    case "SyraNixV94":
                    case "SYLSV90":
                    case "PELTEZA":
                    case "CALVATIA80":
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                        // In this group both the date and the name come straight from the BillDate
                        // and FullName columns.
                        Split SplitV3IITop = new Split();
                        SplitV3IITop.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();                     
                        SplitV3IITop.FullName = ds.Rows[i]["FullName"].ToString().Trim();
                        
                        list.Add(SplitV3IITop);
                        break;
                    case "LanriRix":
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex106":
                    case "IxreDex105":
                    case "IxreDex107":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "TellaVo916":
                        // This group reads the name from EFullName instead of FullName; a table
                        // lacking that column makes the DataRow indexer throw ArgumentException.
                        Split SplitHH = new Split();
                        SplitHH.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        SplitHH.FullName = ds.Rows[i]["EFullName"].ToString().Trim();
                        list.Add(SplitHH);
                        break;
                    case "CMBV145":
                    case "CMBV148":
                    case "CMBV145J":
                    case "CMNET148":
                    case "CMBV151":
                    case "CMBV155":
                    case "CMBV158":
                    case "CMBV160":                                        
                    case "CMBV165":
                    case "CMBV170":                 
                        Split SplitCM = new Split();
                        // This group ignores any date in the row and stamps each entry with the
                        // local clock's current time, formatted by the current culture, so all
                        // entries of one call carry nearly the same timestamp and the text layout
                        // depends on the host's culture settings.
                        string BillDate = DateTime.Now.ToString();
                        SplitCM.BillDate = BillDate;
                        SplitCM.FullName = ds.Rows[i]["FullName"].ToString().Trim();
                        list.Add(SplitCM);
                        break;
                    default:
                        break;

                }                               
            }
            return list;
        }

        /// <summary>
        /// Returns who audited a bill and the reason given, as Andits entries built from the Reason
        /// and Auditing columns, capped at the first 18 rows like GetData; unlike IsSplit it maps
        /// columns the same way for every edition.
        /// </summary>
        public List<Andits> IsAndits(string DbName, string STypeID_, string editionname,string OperatorId, string BillNumberId, string BillIndexType)
        {
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

            List<Andits> list = new List<Andits>();

            DataTable ds = new DataTable();
            ds = null;
             string BillType = DBUtility.Billtype.GetBillTypeid(BillIndexType, editionname);
            if (BillType.Trim() == "")
            {
                BillType = BillIndexType;
            }
            // Only the query call differs from GetData; the translation, the copy and the 18-row
            // window are the same steps.
            ds = myPI.IsAndits(DbName, STypeID_, OperatorId, BillNumberId, BillType).Copy();
            int k, j, myrowAll;
            myrowAll = ds.Rows.Count;
            int toPage = 1;
            if (toPage == 1)
            {
                j = 0;
                k = 18;
            }
            else
            {
                j = 20 * (toPage - 1) - 1 - 1;
                k = 20 * toPage - 1 - 1;
            }
            if (j > myrowAll)
            {
                return list;
            }
            if (k > myrowAll)
            {
                k = myrowAll;
            }
            for (int i = j; i < k; i++)
            {
                Andits andits = new Andits();
                andits.Reason = ds.Rows[i]["Reason"].ToString().Trim();                
                andits.Auditing = ds.Rows[i]["Auditing"].ToString().Trim();
                list.Add(andits);
            }
            return list;
        }

           /// <summary>
        /// 审核不通过
        /// </summary>
        public bool IsReview(string DbName, string STypeID_, string editionname, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // The edition's interface is resolved first, because GetReview is an instance call on
            // it.
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            // The bill type is translated the same way as in the query methods before it reaches
            // GetReview.
            string BillType = DBUtility.Billtype.GetBillTypeid(BillIndexType, editionname);
            if (BillType.Trim() == "")
            {
                BillType = BillIndexType;
            }
            // The audit status code, explanation and return bill code go to GetReview unchanged,
            // and its boolean is returned with no checks added here.
            return myPI.GetReview(DbName, STypeID_,OperatorId, nBillID, AudStat, AudExplain, BillType, strReturnBillCode);
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        public bool IsAudit(string DbName, string STypeID_, string name, string OperatorId, string BillNumberId, string BillType)
        {
            // Approval takes no status or explanation: only the operator, the bill number and the
            // translated type reach the interface's IsAudit, whose boolean is returned as is.
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(name);
            // Here the raw index type arrives in the BillType parameter and the translation is
            // held in TypeID, the reverse of the naming used in the other methods.
            string TypeID = DBUtility.Billtype.GetBillTypeid(BillType, name);
            if (TypeID.Trim() == "")
            {
                TypeID = BillType;
            }
            return myPI.IsAudit(DbName, STypeID_, OperatorId, BillNumberId, TypeID);
        }

        /// <summary>
        /// Runs the interface's IsNoApproved query with the operator, date range, code, type,
        /// comment and AudState filters and maps every returned row, with no 18-row cap, into
        /// NoApproved entries whose column names and status labels depend on the edition group.
        /// </summary>
        public List<NoApproved> IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate,
            string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

            List<NoApproved> NPList = new List<NoApproved>();

            DataTable ds = new DataTable();
            ds = null;
            // A null BillTypeID is replaced by an empty string before the fallback, so on this
            // path the interface receives "" rather than null as the bill type; a non-blank
            // translation is used as is.
            string BillType = DBUtility.Billtype.GetBillTypeid(BillTypeID, editionname);
            if (BillType.Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
                BillType = BillTypeID;
            }
            // This query also receives the edition name, which the other queries do not get.
            ds = myPI.IsNoApproved(DbName, STypeID_, editionname, OperatorId,  StartDate,  EndDate,  BillCode,  BillType, Comment, AudState);

            int myrowAll = ds.Rows.Count;
            // Three groups read a comment column; adding it when the query did not return one
            // keeps those reads from throwing, and its cells are DBNull, so Zhaiyao comes out
            // empty. No Copy is taken here, so the column is added to the very table object the
            // interface returned.
            if (!ds.Columns.Contains("comment"))
            {
                ds.Columns.Add("comment", typeof(string));
            }
            // myrowAll is read before the column is added, but adding a column does not change the
            // row count, so every row is still visited.
            for (int i = 0; i < myrowAll; i++)
            {
                string billtype = "";           
                
                // This switch has no default section: an edition missing from every case list
                // leaves the list empty, whatever the query returned.
                switch (editionname)
                {
                    case "ERPA8Top90":
                    case "ERPA8Top91":
                    case "ERPA8Top92":
                    case "ERPA8Top97":
                    case "ERPA8Top98":
                    case "ERPA8Top981":
                    case "ERPA8Top94":
                    case "ERPA8Top95":
                    case "ERPA8Top96":
                        // BillType receives GetBillType's result for the row's BillType value,
                        // while BillTypeName receives that raw value unchanged, so both properties
                        // describe the same column in two forms.
                        billtype = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());

                        NoApproved NoApprovedA8 = new NoApproved();                       
                        NoApprovedA8.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                        NoApprovedA8.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        NoApprovedA8.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                        NoApprovedA8.BillTypeName = ds.Rows[i]["BillType"].ToString().Trim();
                        NoApprovedA8.BillType = billtype;
                        NoApprovedA8.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                        NoApprovedA8.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                        NoApprovedA8.CheckeName = ds.Rows[i]["CheckeName"].ToString().Trim();
                        NoApprovedA8.BType = ds.Rows[i]["BType"].ToString().Trim();
                        // In this group Zhaiyao takes the comment column and Comment takes
                        // explain, and AudType keeps the raw code.
                        NoApprovedA8.Zhaiyao = ds.Rows[i]["comment"].ToString().Trim();
                        NoApprovedA8.Comment = ds.Rows[i]["explain"].ToString().Trim();
                        NoApprovedA8.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                        NoApprovedA8.AudType = ds.Rows[i]["AudType"].ToString().Trim();

                        NPList.Add(NoApprovedA8);
                        break;
                    case "ERPV3IITop90":
                    case "SyraNixV81":
                    case "SyraNixV82":
                    case "SyraNixV85":
                    case "SyraNixV94":
                    case "SYLSV90":
                    case "PELTEZA":
                    case "CALVATIA80":
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                        // Same columns and the same target properties as the group above; only the
                        // order of the assignments differs.
                        billtype = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());
                        NoApproved NoApprovedV3II = new NoApproved();
                        NoApprovedV3II.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                        NoApprovedV3II.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        NoApprovedV3II.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                        NoApprovedV3II.Zhaiyao = ds.Rows[i]["comment"].ToString().Trim();
                        NoApprovedV3II.BillTypeName = ds.Rows[i]["BillType"].ToString().Trim();
                        NoApprovedV3II.Comment = ds.Rows[i]["explain"].ToString().Trim();
                        NoApprovedV3II.BillType = billtype;
                        NoApprovedV3II.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                        NoApprovedV3II.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                        NoApprovedV3II.CheckeName = ds.Rows[i]["CheckeName"].ToString().Trim();
                        NoApprovedV3II.BType = ds.Rows[i]["BType"].ToString().Trim();
                        NoApprovedV3II.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                        NoApprovedV3II.AudType = ds.Rows[i]["AudType"].ToString().Trim();

                        NPList.Add(NoApprovedV3II);
                        break;
                    case "LanriRix":
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex106":
                    case "IxreDex105":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "TellaVo916":
                    case "IxreDex107":
                        billtype = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());
                        // AudType codes become labels: "3" the completed label, "2" the
                        // in-progress label, "1" the pending label; any other code, including
                        // blank, leaves AudType empty rather than raw.
                        string audType = "";
                        if (ds.Rows[i]["AudType"].ToString().Trim() == "3")
                        {
                            audType = "审核完成";
                        }
                        else if (ds.Rows[i]["AudType"].ToString().Trim() == "2")
                        {
                            audType = "审核中";
                        }
                        else if (ds.Rows[i]["AudType"].ToString().Trim() == "1")
                        {
                            audType = "待审核";
                        }
                        NoApproved NoApprovedHHOrTOp = new NoApproved();
                        NoApprovedHHOrTOp.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                        NoApprovedHHOrTOp.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        NoApprovedHHOrTOp.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                        NoApprovedHHOrTOp.BillTypeName = ds.Rows[i]["BillType"].ToString().Trim();
                        // This group keeps its reason in the Reason column and its summary in
                        // summary, so Comment and Zhaiyao read those instead of explain and
                        // comment.
                        NoApprovedHHOrTOp.Comment = ds.Rows[i]["Reason"].ToString().Trim();
                        NoApprovedHHOrTOp.Zhaiyao = ds.Rows[i]["summary"].ToString().Trim();
                        NoApprovedHHOrTOp.BillType = billtype;
                        NoApprovedHHOrTOp.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                        NoApprovedHHOrTOp.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                        NoApprovedHHOrTOp.CheckeName = ds.Rows[i]["CheckeName"].ToString().Trim();
                        NoApprovedHHOrTOp.BType = ds.Rows[i]["BType"].ToString().Trim();
                        NoApprovedHHOrTOp.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                        NoApprovedHHOrTOp.AudType = audType;
                        NPList.Add(NoApprovedHHOrTOp);
                        break;
                    case "CMBV145":
                    case "CMBV148":                                   
                    case "CMBV151":
                    case "CMBV155":
                    case "CMBV158":
                    case "CMBV160":                    
                    case "CMBV165":
                    case "CMBV170":                   
                    case "CMBV145J":
                    case "CMNET148":                       
                        // These editions look the type up with GetBillTypeCM from both the Vchtype
                        // code and VchtypeName; this call sits outside the try, so an exception
                        // from it still leaves the method.
                        billtype = DBUtility.Billtype.GetBillTypeCM(editionname, ds.Rows[i]["Vchtype"].ToString().Trim(), ds.Rows[i]["VchtypeName"].ToString().Trim());
                        // Any exception while reading this row, such as a missing column, is
                        // caught and ignored: nothing is added for the row and the loop carries on
                        // with the next one.
                        try
                        {
                            NoApproved NoApprovedCM = new NoApproved();
                            // This group uses its own column names: Vchcode fills BillNumberID,
                            // DATE and NUMBER the date and code, Total the amount, efullname1 and
                            // efullname2 CheckeName and Efullname. DealBTypeId receives BtypeName,
                            // and Vchtype fills both BillTypeName and BillIndexType.
                            NoApprovedCM.BillNumberID = ds.Rows[i]["Vchcode"].ToString().Trim();
                            NoApprovedCM.BillDate = ds.Rows[i]["DATE"].ToString().Trim();
                            NoApprovedCM.BillCode = ds.Rows[i]["NUMBER"].ToString().Trim();
                            NoApprovedCM.BillTypeName = ds.Rows[i]["Vchtype"].ToString().Trim();
                            NoApprovedCM.BillType = billtype;
                            NoApprovedCM.Totalmoney = ds.Rows[i]["Total"].ToString().Trim();
                            NoApprovedCM.DealBTypeId = ds.Rows[i]["BtypeName"].ToString().Trim();
                            NoApprovedCM.BillIndexType = ds.Rows[i]["Vchtype"].ToString().Trim();
                            NoApprovedCM.AudType = ds.Rows[i]["AudType"].ToString().Trim();
                            NoApprovedCM.CheckeName = ds.Rows[i]["efullname1"].ToString().Trim();
                            NoApprovedCM.Zhaiyao = ds.Rows[i]["summary"].ToString().Trim();
                            NoApprovedCM.Efullname = ds.Rows[i]["efullname2"].ToString().Trim();                          

                            NPList.Add(NoApprovedCM);
                        }
                        catch
                        {

                        }
                        break;
                    // A single edition with the same column layout as the first two groups,
                    // including the comment and explain columns.
                    case "QPTopV40":
                        billtype = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());
                        NoApproved NoApprovedQP = new NoApproved();
                        NoApprovedQP.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                        NoApprovedQP.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        NoApprovedQP.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                        NoApprovedQP.Zhaiyao = ds.Rows[i]["comment"].ToString().Trim();
                        NoApprovedQP.BillTypeName = ds.Rows[i]["BillType"].ToString().Trim();
                        NoApprovedQP.Comment = ds.Rows[i]["explain"].ToString().Trim();
                        NoApprovedQP.BillType = billtype;
                        NoApprovedQP.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                        NoApprovedQP.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                        NoApprovedQP.CheckeName = ds.Rows[i]["CheckeName"].ToString().Trim();
                        NoApprovedQP.BType = ds.Rows[i]["BType"].ToString().Trim();
                        NoApprovedQP.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                        NoApprovedQP.AudType = ds.Rows[i]["AudType"].ToString().Trim();
                        NPList.Add(NoApprovedQP);
                        break;

                }
            }
            return NPList;
        }

        /// <summary>
        /// Runs the interface's IsApproved query with the operator, dates, code, type, comment and
        /// IfAudit filters and maps every returned row into Approved entries; unlisted editions
        /// yield an empty list.
        /// </summary>
        public List<Approved> IsApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate,
            string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            DBUtility.PhoneInterface.BasePhoneInterface myPI = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

            List<Approved> AList = new List<Approved>();

            DataTable ds = new DataTable();
            ds = null;
            // Same null-to-empty fallback as in IsNoApproved.
            string BillType = DBUtility.Billtype.GetBillTypeid(BillTypeID, editionname);
            if (BillType.Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
                BillType = BillTypeID;
            }
            // As in IsNoApproved, the table is used without Copy; unlike there, this query does
            // not take the edition name.
            ds = myPI.IsApproved(DbName, STypeID_, OperatorId, StartDate, EndDate, BillCode, BillType, Comment, IfAudit);

            int myrowAll = ds.Rows.Count;

            // Here the guarded column is explain, read only by the first edition group; when
            // added, its DBNull cells make Comment an empty string.
            if(!ds.Columns.Contains("explain"))
            {
                ds.Columns.Add("explain" , typeof(string));
            }
            for (int i = 0; i < myrowAll; i++)
            {
                string BillType1;
                
                // No default section here either; the first group joins the editions that
                // IsNoApproved splits into three separate groups.
                switch (editionname)
                {                    
                    case "ERPV3IITop90":
                    case "ERPA8Top90":
                    case "ERPA8Top91":
                    case "ERPA8Top92":
                    case "ERPA8Top97":
                    case "ERPA8Top98":
                    case "ERPA8Top981":
                    case "ERPA8Top94":
                    case "ERPA8Top95":
                    case "ERPA8Top96":
                    case "SyraNixV81":
                    case "SyraNixV82":
                    case "SyraNixV85":
                    case "SyraNixV94":
                    case "SYLSV90":
                    case "PELTEZA":
                    case "CALVATIA80":
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                    case "QPTopV40":               
                        BillType1 = "";
                        BillType1 = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());
                        string BillTypeName = "";                       

                       // Only eight raw BillType codes receive a BillTypeName, each from its own
                       // label in the checks below: a row with "34" gets the label written for
                       // "34", while a row with any other code goes to the else branch and its
                       // BillTypeName stays null.
                       if (ds.Rows[i]["BillType"].ToString().Trim() == "66" || ds.Rows[i]["BillType"].ToString().Trim() == "34" 
                            || ds.Rows[i]["BillType"].ToString().Trim() == "301"
                            || ds.Rows[i]["BillType"].ToString().Trim() == "4" || ds.Rows[i]["BillType"].ToString().Trim() == "139"
                            || ds.Rows[i]["BillType"].ToString().Trim() == "201" || ds.Rows[i]["BillType"].ToString().Trim() == "202" 
                            || ds.Rows[i]["BillType"].ToString().Trim() == "17")
                        {
                            // The eight codes are distinct and the outer condition guarantees one
                            // of them, so exactly one of these independent checks matches.
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "66")
                            {
                                BillTypeName = "付款单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "34")
                            {
                                BillTypeName = "进货单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "301")
                            {
                                BillTypeName = "进货订单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "4")
                            {
                                BillTypeName = "收款单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "139")
                            {
                                BillTypeName = "赠送单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "201")
                            {
                                BillTypeName = "其他入库单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "202")
                            {
                                BillTypeName = "其他出库单";
                            }
                            if (ds.Rows[i]["BillType"].ToString().Trim() == "17")
                            {
                                BillTypeName = "同价调拨单";
                            }
                            // Apart from BillTypeName, both branches copy the same columns:
                            // explain to Comment, comment to Zhaiyao, plus ETypeId, DealBTypeId,
                            // Btypeid, AudType, BillIndexType, AuditingStep and Efullname;
                            // CheckeName and BType stay unset.
                            Approved NRA8 = new Approved();
                            NRA8.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                            NRA8.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                            NRA8.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                            NRA8.Comment = ds.Rows[i]["explain"].ToString().Trim();
                            NRA8.Zhaiyao = ds.Rows[i]["comment"].ToString().Trim();
                            NRA8.BillType = BillType1;
                            NRA8.BillTypeName = BillTypeName;
                            NRA8.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                            NRA8.ETypeId = ds.Rows[i]["ETypeId"].ToString().Trim();
                            NRA8.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                            NRA8.Btypeid = ds.Rows[i]["Btypeid"].ToString().Trim();
                            NRA8.AudType = ds.Rows[i]["AudType"].ToString().Trim();
                            NRA8.BillIndexType = ds.Rows[i]["BillIndexType"].ToString().Trim();
                            NRA8.AuditingStep = ds.Rows[i]["AuditingStep"].ToString().Trim();
                            NRA8.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                            AList.Add(NRA8);
                            // Each branch ends with its own break, since a C# switch section may
                            // not fall through into the next case.
                            break;
                        }
                        else
                        {
                            Approved NRA8 = new Approved();
                            NRA8.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                            NRA8.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                            NRA8.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                            NRA8.Comment = ds.Rows[i]["explain"].ToString().Trim();
                            NRA8.Zhaiyao = ds.Rows[i]["comment"].ToString().Trim();
                            NRA8.BillType = BillType1;
                            NRA8.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                            NRA8.ETypeId = ds.Rows[i]["ETypeId"].ToString().Trim();
                            NRA8.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                            NRA8.Btypeid = ds.Rows[i]["Btypeid"].ToString().Trim();
                            NRA8.AudType = ds.Rows[i]["AudType"].ToString().Trim();
                            NRA8.BillIndexType = ds.Rows[i]["BillIndexType"].ToString().Trim();
                            NRA8.AuditingStep = ds.Rows[i]["AuditingStep"].ToString().Trim();
                            NRA8.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                            AList.Add(NRA8);
                            break;
                        }
                    case "LanriRix":
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex105":
                    case "IxreDex106":
                    case "IxreDex107":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "TellaVo916":
                        BillType1 = "";
                        BillType1 = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["BillType"].ToString().Trim());
                        // Same code-to-label rule as in IsNoApproved; Comment, Zhaiyao,
                        // BillTypeName, CheckeName and BType stay unset for this group.
                        string audType = "";
                        if (ds.Rows[i]["AudType"].ToString().Trim() == "3")
                        {
                            audType = "审核完成";
                        }
                        else if (ds.Rows[i]["AudType"].ToString().Trim() == "2")
                        {
                            audType = "审核中";
                        }
                        else if (ds.Rows[i]["AudType"].ToString().Trim() == "1")
                        {
                            audType = "待审核";
                        }
                       
                        Approved HHrOrTop = new Approved();
                        HHrOrTop.BillNumberID = ds.Rows[i]["BillNumberID"].ToString().Trim();
                        HHrOrTop.BillDate = ds.Rows[i]["BillDate"].ToString().Trim();
                        HHrOrTop.BillCode = ds.Rows[i]["BillCode"].ToString().Trim();
                        HHrOrTop.BillType = BillType1;
                        HHrOrTop.Totalmoney = ds.Rows[i]["Totalmoney"].ToString().Trim();
                        HHrOrTop.ETypeId = ds.Rows[i]["ETypeId"].ToString().Trim();
                        HHrOrTop.DealBTypeId = ds.Rows[i]["DealBTypeId"].ToString().Trim();
                        HHrOrTop.Btypeid = ds.Rows[i]["Btypeid"].ToString().Trim();
                        HHrOrTop.AudType = audType;                        
                        HHrOrTop.BillIndexType = ds.Rows[i]["BillIndexType"].ToString().Trim();
                        HHrOrTop.AuditingStep = ds.Rows[i]["AuditingStep"].ToString().Trim();
                        HHrOrTop.Efullname = ds.Rows[i]["Efullname"].ToString().Trim();
                        AList.Add(HHrOrTop);
                        break;
                    case "CMBV145":
                    case "CMBV148":
                    case "CMBV151":
                    case "CMBV155":
                    case "CMBV158":
                    case "CMBV160":
                    case "CMBV165":
                    case "CMBV170":
                    case "CMBV145J":
                    case "CMNET148":
                        BillType1 = "";
                        // Unlike IsNoApproved, these editions go through GetBillType with only the
                        // Vchtype code, and the display name is read separately from VchTypename.
                        BillType1 = DBUtility.Billtype.GetBillType(editionname, ds.Rows[i]["Vchtype"].ToString().Trim());
                        Approved CMTop = new Approved();
                        CMTop.BillNumberID = ds.Rows[i]["Vchcode"].ToString().Trim();
                        CMTop.BillDate = ds.Rows[i]["DATE"].ToString().Trim();
                        CMTop.BillCode = ds.Rows[i]["NUMBER"].ToString().Trim();
                        CMTop.BillType = BillType1;
                        CMTop.BillTypeName = ds.Rows[i]["VchTypename"].ToString().Trim();
                        CMTop.Totalmoney = ds.Rows[i]["Total"].ToString().Trim();
                        CMTop.DealBTypeId = ds.Rows[i]["BtypeName"].ToString().Trim();
                        CMTop.Btypeid = ds.Rows[i]["btypeid"].ToString().Trim();
                        CMTop.AudType = ds.Rows[i]["AudType"].ToString().Trim();
                        CMTop.CheckeName = ds.Rows[i]["efullname1"].ToString().Trim();
                        // AuditingStep is filled from the AudType column, so for these editions it
                        // always equals AudType.
                        CMTop.AuditingStep = ds.Rows[i]["AudType"].ToString().Trim();
                        CMTop.BillIndexType = ds.Rows[i]["Vchtype"].ToString().Trim();
                        CMTop.Efullname = ds.Rows[i]["efullname2"].ToString().Trim();
                        AList.Add(CMTop);

                        break;

                }               
            }
            return AList;
        }

        /// <summary>
        /// Result row of IsNoApproved, all strings taken trimmed from the query's table. Which
        /// properties are filled depends on the edition group: BillIndexType is set only for the
        /// Vchtype-based group, and that group in turn leaves Comment and BType unset.
        /// </summary>
        public class NoApproved
        {
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillNumberID { get; set; }

            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }

            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }

            /// <summary>
            /// 单据类型名称
            /// </summary>
            public string BillTypeName { get; set; }

            /// <summary>
            /// 单据金额
            /// </summary>
            public string Totalmoney { get; set; }

            /// <summary>
            /// 审核不通过的原因
            /// </summary>
            public string Comment { get; set; }
           
            /// <summary>
            /// 制单人
            /// </summary>
            public string CheckeName { get; set; }

            /// <summary>
            /// 摘要
            /// </summary>
            public string Zhaiyao { get; set; }
            
            /// <summary>
            /// 业务类型
            /// </summary>
            public string BType { get; set; }
            
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string DealBTypeId { get; set; }
            
             /// <summary>
            /// 单据索引类型
            /// </summary>
            public string BillIndexType { get; set; }
             /// <summary>
            /// 审核状态
            /// </summary>
            public string AudType { get; set; }

             /// <summary>
             /// 制单人
             /// </summary>
             public string Efullname { get; set; }

        }
        /// <summary>
        /// Result row of IsApproved. No branch there assigns BType, only the Vchtype-based group
        /// sets CheckeName, and BillTypeName is filled for that group and for the eight listed
        /// codes of the first group; ETypeId is read in every group except the Vchtype-based one.
        /// </summary>
        public class Approved
        {
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillNumberID { get; set; }

            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }

            /// <summary>
            /// 单据编号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型名称
            /// </summary>
            public string BillTypeName { get; set; }
            /// <summary>
            /// 单据金额
            /// </summary>
            public string Totalmoney { get; set; }
            /// <summary>
            /// 审核不通过的原因
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 摘要
            /// </summary>
            public string Zhaiyao { get; set; }
            /// <summary>
            /// 制单人ID
            /// </summary>
            public string ETypeId { get; set; }
            /// <summary>
            /// 往来单位
            /// </summary>
            public string DealBTypeId { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string Btypeid { get; set; }
            /// <summary>
            /// 审核状态
            /// </summary>
            public string AudType { get; set; }
            /// <summary>
            /// 制单人名称
            /// </summary>
            public string CheckeName { get; set; }
            /// <summary>
            /// 业务类型
            /// </summary>
            public string BType { get; set; }
            /// <summary>
            /// 单据索引类型
            /// </summary>
            public string BillIndexType { get; set; }
            /// <summary>
            /// 审核流程
            /// </summary>
            public string AuditingStep { get; set; }

            /// <summary>
            /// 制单人
            /// </summary>
            public string Efullname { get; set; }
        }

        /// <summary>
        /// Result row of IsAndits: Reason and Auditing come trimmed from the columns of the same
        /// names.
        /// </summary>
        public class Andits
        {
            /// <summary>
            /// 审核原因
            /// </summary>
            public string Reason { get; set; }
            
            /// <summary>
            /// 审核人
            /// </summary>
            public string Auditing { get; set; }
        }

        /// <summary>
        /// Result row of IsSplit. FullName comes from the FullName or the EFullName column,
        /// depending on the edition group, and for one group BillDate holds the time of the call
        /// rather than a stored date.
        /// </summary>
        public class Split
        {
            //拆分审核单据日期
            public string BillDate { get; set; }
            //用户姓名
            public string FullName { get; set; }
        }

        /// <summary>
        /// Result row of GetData, filled once per row of the 18-row window.
        /// </summary>
        public class GetDataList
        {
            //单据日期
            public string BillDate { get; set; }

            /// <summary>
            /// Always one of two fixed labels, so callers cannot tell from it which non-"1" code
            /// the row held.
            /// </summary>
            public string Audstate { get; set; }

            /// <summary>
            /// Copied trimmed from the ETypeid column.
            /// </summary>
            public string ETypeid { get; set; }

            /// <summary>
            /// Filled from the row's FullName column, not a column named EFullName.
            /// </summary>
            public string EFullName { get; set; }

            /// <summary>
            /// Filled from the AudExp column.
            /// </summary>
            public string AuditReson { get; set; }
        }
        
    }
}
