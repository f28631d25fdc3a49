/*
 * Builds and runs two SQL Server report queries against the account set named by DbName. The first
 * lists distribution bills, filtered by date, staff, bill number, warehouse and product. The
 * second sums totals per category, filtered by store and user rights. Each method collects filter
 * fragments into strings, doubling single quotes in caller values through SafeSql, and splices
 * them into a fixed query. It then passes the text to the database helper for DbName, whose
 * DataTable it returns; the first method's query depends on State.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides two queries of FZNetII90 with their own SQL text.
    /// </summary>
    class FZNetII92 : FZNetII90
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. ab'c
        /// becomes ab''c; null comes back as null and concatenates as an empty literal.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region (配车单) - 获得配车单 该接口返回的是总的汇总表
        /// <summary>
        /// (配车单) - 获得配车单
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="State">状态(1=已提交/2=暂存)</param>
        /// <param name="BeginDate">开始时间(2009-10-15)</param>
        /// <param name="EndDate">结束时间(2009-10-15)</param>
        /// <param name="EtypeID_">职员类型编码(为空则表示查询全部)</param>
        /// <param name="BillCode">单据单号(为空则查询全部)</param>
        /// <param name="KtypeID_">仓库类型编码(为空则表示查询全部)</param>
        /// <param name="KtypeID2_">调入仓库类型编码(为空则表示查询全部)</param>
        /// <param name="PtypeID_">商品类型编码(为空则表示查询全部)</param>
        /// <returns></returns>

        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            // dt is handed empty to sql_table at the end, and that call's result is what the
            // method returns.
            DataTable dt = new DataTable();
            StringBuilder sb_str = new StringBuilder();

            //时间过滤
            string b_time = "";
            if (BeginDate.Trim().Length != 0)
            {
                b_time += "  and  a.date >= '" + SafeSql(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                b_time += "  and  a.date <= '" + SafeSql(EndDate) + "' ";
            }


            // The posting time is cut to its yyyy-mm-dd text (style 120) before comparing, so an
            // end day matches records posted at any hour of that day, both bounds inclusive.
            if (SaveBeginDate.Trim().Length != 0)
            {
                b_time += "  and  convert(char(10),a.accounttime,120) >= '" + SafeSql(SaveBeginDate) + "'";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                b_time += "   and  convert(char(10),a.accounttime,120) <= '" + SafeSql(SaveEnddate) + "'";
            }

            // Staff and warehouse codes match as prefixes (code followed by %), so a parent code
            // also matches its child codes, while the bill number below matches anywhere in
            // a.number.
            if (EtypeID_.Trim().Length != 0)
            {
                b_time += "  and  a.EtypeId like '" + SafeSql(EtypeID_) + "%' ";
            }

            if (BillCode.Trim().Length != 0)
            {
                b_time += "  and  a.number like '%" + SafeSql(BillCode) + "%' ";
            }
            if (KtypeID_.Trim().Length != 0)
            {
                b_time += "  and  a.KtypeId like '" + SafeSql(KtypeID_) + "%' ";
            }

            if (KtypeID2_.Trim().Length != 0)
            {
                b_time += "  and  a.KtypeId2 like '" + SafeSql(KtypeID2_) + "%' ";
            }

            if (PtypeID_ != null && PtypeID_.Trim().Length != 0)
            {
                // b is the detail-row table joined in the query, so a bill matches if any one of
                // its lines carries a product under this code.
                b_time += "  and  b.ptypeid like '" + SafeSql(PtypeID_) + "%' ";
            }

            //状态为已提交
            if (State == "1")
            {
                // distinct is needed because the join to detail rows (dlydata plus bakdly) yields
                // one row per line, and every selected column is header-level or a lookup, so
                // distinct folds them back to one row per bill.
                sb_str.Append(" select distinct a.VerifyFlow,a.vchcode,a.vchtype VCHTYPE,a.draft,'配货' phname,a.date,a.number,a.inputno,a.redold,a.redword,a.acceptstate,a.checkandaccept, ");
                sb_str.Append(" a.accounttime,a.branchid as bctypeid,a.branchid2 as bctypeid2,a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck, a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4, ");
                sb_str.Append(" a.qty,a.total,(select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname, ");
                sb_str.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName, ");
                sb_str.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname, ");
                sb_str.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1, ");
                sb_str.Append(" (select fullname from employee where (a.vchtype<>230 and (typeid=a.inputno2 or typeid=a.inputno3)) or (a.vchtype=230 and typeid=a.inputno))  ");
                sb_str.Append(" as inputname2,(select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,Branch.Name stypename  from dlyndx a left join Branch on Branch.BranchID=a.BranchId  inner join  ");
                sb_str.Append(" (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from dlydata   ");
                sb_str.Append(" union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from bakdly) b   ");
                // Only the five listed vchtype values are kept, and a bill needs either warehouse
                // in the list from FN_GetStockListOfBranchIni or an empty KtypeId.
                sb_str.Append(" on a.vchcode=b.vchcode Where 1=1  and a.vchtype in (235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l  ");
                sb_str.Append(" where l.ktypeid=a.ktypeid OR l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + b_time + " ");
                // Submitted means draft 4, or draft 1 for types 230, 232 and 224.
                sb_str.Append("  and (a.draft =4 or (a.vchtype in (230,232,224) and a.draft=1)) ");
            }

            //状态为暂存
            else if (State == "2")
            {

                // Here VerifyFlow is read from the bill's branch instead of the bill, and qty is
                // made positive with abs.
                sb_str.Append("  select distinct (select checkandaccept from branch where branchid=a.branchid) VerifyFlow,a.vchcode,a.vchtype VCHTYPE,VchType.Name vchname,  ");
                sb_str.Append(" a.draft,a.date,a.number,'配货' phname,a.inputno,a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4,a.redold,a.redword,a.acceptstate,a.checkandaccept,a.accounttime,a.branchid as   ");
                sb_str.Append(" bctypeid,Branch.Name stypename, a.branchid2 as bctypeid2,hh.Name stypename2, a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck,abs(a.qty) qty,a.total,  ");
                sb_str.Append(" (select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname,  ");
                sb_str.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName,  ");
                sb_str.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname,  ");
                sb_str.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1,  ");
                // inputname2 takes the employee from inputno2 when checkandaccept is 1 and from
                // inputno3 when it is 2, except type 230, which uses inputno.
                sb_str.Append(" (select fullname from employee where (a.vchtype<>230 and ((typeid=a.inputno2 and a.checkandaccept=1)    ");
                sb_str.Append(" or (typeid=a.inputno3 and a.checkandaccept=2 ))) or (a.vchtype=230 and typeid=a.inputno)) as inputname2,   ");
                // ifaudit is IfAudit from AuditingBill rows for this bill with BillIndexType '1'
                // whose AuditingID also appears in AuditingFlowSet, and NULL when there is none.
                sb_str.Append(" (select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,a.dlyvchcode ,(SELECT IfAudit FROM AuditingBill AB   ");
                sb_str.Append("  WHERE exists(select 1 from AuditingFlowSet AF where AB.AuditingID=AF.AuditingID ) AND AB.VchCode=a.vchcode AND BillIndexType= '1')    ");
                sb_str.Append("  ifaudit   from dlyndx a  inner join (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6   ");
                sb_str.Append("      from dlydata  union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6  ");
                sb_str.Append("      from bakdly) b  on a.vchcode=b.vchcode left join Branch on Branch.BranchID=a.BranchId left join Branch hh on hh.BranchID=a.BranchId2     ");
                sb_str.Append(" left join VchType on a.VchType=VchType.VchType Where 1=1  and a.vchtype in (  ");
                sb_str.Append("         235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l where l.ktypeid=a.ktypeid OR    ");
                // AND binds before OR, so the last group reads (draft 2, checkandaccept not 2,
                // redold F) or (draft 2, checkandaccept 2, redold F, type 230), and the whole
                // group is ANDed with checkandaccept being 1 or 0.
                sb_str.Append("         l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + b_time + " and ((a.checkandaccept=1     ");
                sb_str.Append("       ) or a.checkandaccept=0) and (a.draft =2 and a.CheckAndAccept<>2    ");
                sb_str.Append("       and redold='F' or (a.draft =2 and a.CheckAndAccept=2 and redold='F' and a.vchtype = 230))   ");
                
               
            }

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb_str.ToString(), dt);

        }
        #endregion


        #region (商品分类报表) - 获得所有商品分类汇总
        /// <summary>
        /// (商品分类报表) - 获得所有商品分类汇总
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="SortID">排序方式(3=金额降序/4=金额升序)</param>
        /// <param name="STypeID_">门店(多个以逗号分隔)</param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum,string UserID)
        {
            // Runs before the ANum test below, so the ANum passed by ref may be replaced from the
            // user's rights before it is read.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sb_str = new StringBuilder();
            // SortID "3" orders by the summed total descending and "4" ascending; null or any
            // other value leaves the order unspecified.
            string order_by = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    order_by = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order_by = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string leftnum = "";
            string innum = "";
            // User 00000 and users whose ANum is "1" get no rights filter. For others the join
            // adds per-user rights, and innum's condition in WHERE keeps only types with a rights
            // row for this UserID.
            if (!(UserID == "00000"))
            {
                if (ANum == "1")
                {
                    leftnum = "    ";
                }
                else
                {
                    // The GROUP BY collapses duplicate rights rows so the join cannot repeat a
                    // type's rows and inflate its sum.
                    leftnum = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    innum = " and wa.Etypeid='" + SafeSql(UserID) + "'  ";
                }
            }

            // STypeID_ must not be null. An empty value yields like '%', keeping any row with a
            // non-null BranchId, and a single code yields a prefix match.
            string type = "";
            if (STypeID_.ToString().Trim() == "")
            {
                type = "  And BranchId like '" + SafeSql(STypeID_) + "%'  ";
            }
            else
            {
                string[] sid = STypeID_.Split(Convert.ToChar(","));
                if (sid.Length == 1)
                {
                    type = "  And BranchId like '" + SafeSql(STypeID_) + "%'  ";
                }
                else
                {
                    // Several codes become one bracketed OR group, e.g. "01,02,03" gives And
                    // (BranchId like '01%' or BranchId like '02%' or BranchId like '03%' ). The
                    // first element opens the bracket and the last closes it, which works because
                    // this branch has at least two elements.
                    for (int i = 0; i < sid.Length; i++)
                    {
                        if (i == 0)
                        {
                            type = type + "  And (BranchId like '" + SafeSql(sid[i]) + "%'  ";
                        }
                        else if (i == sid.Length - 1)
                        {
                            type = type + "  or BranchId like '" + SafeSql(sid[i]) + "%' ) ";
                        }
                        else
                        {
                            type = type + "  or BranchId like '" + SafeSql(sid[i]) + "%'  ";
                        }
                    }
                }

            }

            sb_str.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            // Both CASE branches format the summed ttl00+total as decimal(18,2) text, so Total
            // comes back as a string such as 12.50, or 0.00 when the sum is NULL.
            sb_str.Append("CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            sb_str.Append("THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            sb_str.Append("ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            // Only rows with sonnum '0' whose TypeID starts with one of the two fixed prefixes are
            // summed; innum and type extend this WHERE.
            sb_str.Append("END as Total From Atype A  " + leftnum + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " + innum + type);
            // Grouping by the type's own columns gives one output row per type.
            sb_str.Append("Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + order_by);

            DataTable dt = new DataTable();

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb_str.ToString(), dt);
        }
        #endregion
    }
}
