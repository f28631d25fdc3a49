/*
 * Serves incremental reads of promotion, customer-grouping, visit-plan, product-class, favourites,
 * user-right and location tables for the phone client. Each method builds one SELECT and runs it
 * through the helper from SQLDBManger.getDbHelper(DbName), returning a DataSet. Most methods treat
 * their string argument as a xiwamaxtime watermark and return only rows newer than it, after
 * EscapeSql doubles its single quotes. GetCYList adds no condition and reads belrator_autosignset
 * whole. GetBelratorLatitudeCYList instead parses its argument as an integer and compares it with
 * BType.xiwamaxnumber.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:DbBelrator_PromoBtype
    /// </summary>
    public class DbBelrator_PromoBtype
    {
        #region  BasicMethod
        /// <summary>
        /// 自动订货设定
        /// </summary>
        public DataSet GetCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT num,billnumberid,signbegindate,signenddate,signweeks,loginname,loginid,xiwamaxtime FROM belrator_autosignset    ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPromoEtypeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // Besides the watermark, only rows whose type is '0' are returned. The caller's value
            // is placed between quotes after EscapeSql, so a value such as a'b becomes 'a''b' in
            // the SQL.
            strSql.Append("select nub,billnumberid,etypeid,xiwamaxtime from Belrator_PromoEtype  WHERE type='0' and xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPromoPtypeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // Promotion products carry price, unit and quantity per billnumberid; no type filter
            // applies here, unlike the employee and stock tables.
            strSql.Append("select nub,billnumberid,price,unitid,unitname,comment,ptypeid,qty,xiwamaxtime from Belrator_PromoPtype  WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPromoRuleCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // Promotion headers are returned deleted and stopped ones included, since deleted and
            // isstop come back as columns rather than filters.
            strSql.Append("select Nub,BillNumberID,billcode,PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,isstop,xiwamaxtime  from Belrator_PromoRule  WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPromoRulelistCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // Rule lines hold price, buy condition and gift details, and carry BillNumberID like
            // the header rows read above.
            strSql.Append("select Nub,BillNumberID,PromoPrice,BuyCoditionQty,GiftId,GiftUsercode,GiftFullname,GiftQty,Commet,unitname,unitid,xiwamaxtime  from Belrator_PromoRule_list   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPromoStockCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // Stock rows are limited to type '0', the same filter as the promotion employees.
            strSql.Append(" select Nub,BillNumberID,KtypeID,xiwamaxtime  from Belrator_PromoStock WHERE type='0' and xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }



        public DataSet GetBelratorCustomerSetTypeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select TypeId_,fullname,TypeImage,comment,deleted,obligate1,xiwamaxtime From Belrator_CustomerSetType   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorCustomerUnionTypeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select BTypeid,TypeID,comment,obligate1,xiwamaxtime From Belrator_CustomerUnionType   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorEmBaiCusPlanCYList(string DbName, string typeid)
        {
            StringBuilder strSql = new StringBuilder();
            // The watermark arrives in a parameter named typeid, but is used exactly like strWhere
            // in the other methods.
            strSql.Append("SELECT NUM,BillId,ETypeid,Name,ETypeName,BillDate,comment,deleted,isstop,xiwamaxtime FROM Belrator_EmBaiCusPlan where xiwamaxtime>'" + EscapeSql(typeid) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorEmBaiCusPlanlistCYList(string DbName, string typeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Plan lines are filtered only by the watermark; deleted and isstop are returned as
            // columns, not used as filters.
            strSql.Append("select NUM,BillId,Customerid,CustomerName,comment,deleted,isstop,image,xiwamaxtime from Belrator_EmBaiCusPlan_list where xiwamaxtime>'" + EscapeSql(typeid) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorPtypeClassCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select nub,classname,classtype,comment,deleted,isstop,xiwamaxtime from  Belrator_PtypeClass   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        public DataSet GetPtypeCollectionCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select nub,LoginId,Ptypeid_,Createdate,xiwamaxtime from Belrator_PtypeCollection   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorUserRightCYList(string DbName, string strWhere)
        {
           
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"Select Num,LoginID,RightID,xiwamaxtime   From Belrator_UserRight   WHERE xiwamaxtime>'" + EscapeSql(strWhere) + "' ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        public DataSet GetBelratorLatitudeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // The argument is trimmed and parsed as an invariant-culture integer, e.g. " 1500 "
            // becomes 1500. A null or non-numeric value throws before any SQL runs, and only the
            // formatted number enters the query.
            long maxNumber = long.Parse(strWhere.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
            // Rows without a matching BType are dropped despite the left join, because the test on
            // b.xiwamaxnumber is not true for null. The watermark here is BType's xiwamaxnumber,
            // not xiwamaxtime.
            strSql.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + maxNumber.ToString(CultureInfo.InvariantCulture));
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside one SQL string literal, e.g. x'y
        /// becomes x''y. Null is returned as null, which string concatenation turns into nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion  BasicMethod
    }
}
