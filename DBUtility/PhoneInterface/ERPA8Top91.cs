/*
 * Overrides three queries from ERPA8Top90, each run through the database helper that SQLDBManger
 * returns for DbName. Two of them read non-deleted Ac_Items rows whose TypeName is 'B' and return
 * them as a tree ordered by TypeId. The third rewrites the caller's bill type code into the one
 * the PR_BelratorQueryDraft stored procedure is given, then passes it with seven other filters.
 * Each method creates an empty DataTable and returns whatever the helper's sql_table or
 * RunProcedure call returns.
 */
using System;
using System.Data;
using Model;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Newtonsoft.Json;
using System.Web;
using System.Drawing.Printing;


namespace DBUtility.PhoneInterface
{
    //功能函数。
    public class ERPA8Top91 : ERPA8Top90
    {
        #region 费支出代码
        /// <summary>
        /// 获取费用项目
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strSql = "";

            // Rows whose parent id is '0000400003' get ParID '00000', so that node's children come
            // back at the root. STypeID_ is always an empty string.
            strSql = @"
   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,
    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber
       From Ac_Items A Where a.Deleted='0' 
        And ( A.TypeName='B'  )
       ORDER BY A.TypeId
    ";


            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }

        /// <summary>
        /// 获取费用类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string strSql = "";


            // Same rows and columns as GetFeiYongCYList, plus a constant Type column of '0' on
            // every row.
            strSql = @"
   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,
    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type
       From Ac_Items A Where a.Deleted='0' 
        And (  A.TypeName='B'   )
       ORDER BY A.TypeId
    ";


            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }
        #endregion
        #region 未审核类型
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when the lookup also trims to empty. The later
            // comparisons and the @BillTypeID parameter then see an empty string instead of null.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            //进货退货订单
            if (BillTypeID == "35")
            {
                // The checks are independent ifs, but no new value matches a later check, so each
                // code is rewritten at most once. For example, "8" becomes "300", "66" and "34"
                // stay the same, and any unlisted code passes through unchanged.
                BillTypeID = "158";
            }
            //销售订单
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            //销售退货订单
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            //进货订单
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            //加工子货品出库
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            //出入库调拨单
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            //门店调拨单
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }

            // The array length must equal the eight parameters filled in below. A slot left unset
            // would stay null in the array.
            IDataParameter[] dparams = new IDataParameter[8];

            dparams[0] = new SqlParameter("@OperatorId", OperatorId);
            dparams[1] = new SqlParameter("@StartDate", StartDate);
            dparams[2] = new SqlParameter("@EndDate", EndDate);
            dparams[3] = new SqlParameter("@BillCode", BillCode);
            dparams[4] = new SqlParameter("@BillTypeID", BillTypeID);
            dparams[5] = new SqlParameter("@sTypeId", STypeID_);
            dparams[6] = new SqlParameter("@Comment",Comment);
            //查询未审核状态标识
            dparams[7] = new SqlParameter("@AudState", AudState);
                                    

            DataTable dt = new DataTable();
            // The procedure's result set fills the new table, and the helper's return value is
            // passed straight back to the caller.
            return DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", dparams, dt);
        }
        #endregion
    }
}
