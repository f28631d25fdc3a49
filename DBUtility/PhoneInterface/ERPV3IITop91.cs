/*
 * Overrides four ERPV3IITop90 queries. IsApproved and GetNoApproved first translate the phone's
 * bill type id, then call a stored procedure with the caller's filters as SqlParameters and return
 * the filled DataTable. IsApproved calls PR_BelratorQueryMeAuditingBill and GetNoApproved calls
 * PR_BelratorQueryDraft. GetFeiYongCYList and GetATypeCYList both list undeleted AC_Items rows of
 * TypeName 'B' as a tree, differing only in an extra constant Type column. Every call selects its
 * database helper through SQLDBManger.getDbHelper(DbName).
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERP接口V2版
    /// </summary>
    public class ERPV3IITop91 : ERPV3IITop90
    {
        /// <summary>
        /// Phone bill type ids are translated to the ids PR_BelratorQueryMeAuditingBill expects:
        /// 35→158, 8→300, 7→301, 141→201 and 145→202. 66, 34 and any unlisted id are passed on as
        /// given.
        /// </summary>
        public override DataTable IsApproved(String DbName, String STypeID_, String OperatorId, String StartDate, String EndDate, String BillCode, String BillTypeID, String Comment, String IfAudit)
        {
            // The tests run one after another rather than as else-if. This works because no
            // translated id (158, 300, 301, 201, 202) matches a later test, so each id changes at
            // most once.
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }
            // Values reach the procedure as parameters, not as SQL text, so they need no quote
            // escaping.
            SqlParameter[] prams = new SqlParameter[7];
            prams[0] = new SqlParameter("@OperatorId", OperatorId);
            prams[1] = new SqlParameter("@StartDate", StartDate);
            prams[2] = new SqlParameter("@EndDate", EndDate);
            prams[3] = new SqlParameter("@BillCode", BillCode);
            prams[4] = new SqlParameter("@BillTypeID", BillTypeID);
            prams[5] = new SqlParameter("@Comment", Comment);
            prams[6] = new SqlParameter("@IfAudit", IfAudit);
            DataTable dt = new DataTable();
            // The DataTable returned by RunProcedure is what this method returns.
            dt = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryMeAuditingBill", prams, dt);
            return dt;
        }
        public override DataTable GetFeiYongCYList(String DbName, String strWhere)
        {
            DataTable dt = new DataTable();
            
            String strSqlText = "";
            // The CASE turns the parent id '0000400003' into '00000', so items directly under that
            // node come out as top-level rows. STypeID_ is always blank, and rows are ordered by
            // TypeId.
            strSqlText = @"   Select '' STypeID_, A.nTypeId as TypeID_,   
            Case When A.nParId='0000400003' Then '00000' else   
            A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, 
            A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber  
            From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )    
            ORDER BY A.TypeId    ";

            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlText.ToString(), dt);
        }
        public override DataTable GetATypeCYList(String DbName, String strWhere)
        {
            DataTable dt = new DataTable();

            String strSqlText = "";
            // Same query as GetFeiYongCYList, with a constant Type column of '0' added to each
            // row.
            strSqlText = @"   Select '' STypeID_, A.nTypeId as TypeID_,   
            Case When A.nParId='0000400003' Then '00000' else   
            A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, 
            A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type  
            From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )    
            ORDER BY A.TypeId    ";

            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlText.ToString(), dt);
        }
        public override DataTable GetNoApproved(String DbName, String STypeID_, String OperatorId, String StartDate, String EndDate, String BillCode, String BillTypeID, String Comment, String AudState)
        {
            // Billtype.GetBillTypeid is evaluated first; a null BillTypeID becomes an empty string
            // only if that lookup is also blank for this EditionName.
            if (Billtype.GetBillTypeid(BillTypeID, this.EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            // Same translation as IsApproved, done before the parameters are built.
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }
            SqlParameter[] prams = new SqlParameter[] {
            new SqlParameter("@OperatorId", OperatorId), 
            new SqlParameter("@StartDate", StartDate), 
            new SqlParameter("@EndDate", EndDate), 
            new SqlParameter("@BillCode", BillCode), 
            new SqlParameter("@BillTypeID", BillTypeID), 
            new SqlParameter("@Comment", Comment),
               new SqlParameter("@AudState", AudState),
               null };
            DataTable dt = new DataTable();            
            // Drafts are read through PR_BelratorQueryDraft, with AudState in place of IfAudit.
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", prams, dt);
        }
    }
}
