using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_CusCard_list（客户挂失卡明细，表 Belrator_BtypeCardBillindex_list；
    /// 表头是 Belrator_CusCard 的 Belrator_BtypeCardBillindex）。
    /// 表的列是 Belrator_BillIndex.GetBtypecard 和 WEB 版本读出的那些：
    /// Num, BillNumberID, PTypeID, PTypeName, Qty, UnitID, Comment。
    /// 列表查询按实体的名字（PTypeID_, UnitID_, PDAQty）返回，表里没有的实体列返回空值。
    /// </summary>
    public class Belrator_CusCard_list
    {
        private const string ListColumns = "Num,BillNumberID,null as DetailRowID,null as DetailType_,PTypeID as PTypeID_,PTypeName,null as KTypeID_,null as KTypeID2_,UnitID as UnitID_,null as UintNum,null as UintName,null as UintRate,Qty as PDAQty,null as PDAPrice,null as PDADiscount,null as PDADistPrice,Comment";

        public int GetMaxId(string DbName)
        {
            return SQLDBManger.getDbHelper(DbName).GetMaxID(DbName, "Num", "Belrator_BtypeCardBillindex_list");
        }

        public bool Exists(string DbName, string BillNumberID)
        {
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query("select count(1) from Belrator_BtypeCardBillindex_list where BillNumberID=@BillNumberID",
                new SqlParameter("@BillNumberID", (object)BillNumberID ?? DBNull.Value));
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0;
        }

        /// <summary>
        /// 列名和值（值为 null 的列不在其中）
        /// </summary>
        private static Dictionary<string, string> Values(string BillNumberID, string PTypeID, string PTypeName, string Qty, string UnitID, string Comment)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            values.Add("BillNumberID", BillNumberID);
            values.Add("PTypeID", PTypeID);
            values.Add("PTypeName", PTypeName);
            values.Add("Qty", Qty);
            values.Add("UnitID", UnitID);
            values.Add("Comment", Comment);
            return values;
        }

        /// <summary>
        /// 增加一条明细（手机传来的单据明细行），返回新行的 Num
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex_List model)
        {
            StringBuilder fields = new StringBuilder();
            StringBuilder names = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (KeyValuePair<string, string> item in Values(model.BillNumberID, model.PTypeID_, model.PTypeName, model.PDAQty, model.UnitID_, model.Comment))
            {
                if (item.Value != null)
                {
                    fields.Append(item.Key + ",");
                    names.Append("@" + item.Key + ",");
                    parameters.Add(new SqlParameter("@" + item.Key, item.Value));
                }
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BtypeCardBillindex_list(");
            strSql.Append(fields.ToString().Remove(fields.Length - 1));
            strSql.Append(") values (");
            strSql.Append(names.ToString().Remove(names.Length - 1));
            strSql.Append(");select @@IDENTITY");
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), parameters.ToArray());
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }

        public bool Update(string DbName, Model.Belrator_CusCard_list model)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("update Belrator_BtypeCardBillindex_list set ");
            foreach (KeyValuePair<string, string> item in Values(model.BillNumberID, model.PTypeID_, model.PTypeName, model.PDAQty, model.UnitID_, model.Comment))
            {
                strSql.Append(item.Key + "=@" + item.Key + ",");
                parameters.Add(new SqlParameter("@" + item.Key, (object)item.Value ?? DBNull.Value));
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(" where Num=@Num");
            parameters.Add(new SqlParameter("@Num", model.Num));
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray()) > 0;
        }

        public bool Delete(string DbName, string BillNumberID)
        {
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from Belrator_BtypeCardBillindex_list where BillNumberID=@BillNumberID",
                new SqlParameter("@BillNumberID", (object)BillNumberID ?? DBNull.Value)) > 0;
        }

        public bool DeleteList(string DbName, string Numlist)
        {
            List<string> names = new List<string>();
            List<SqlParameter> parameters = new List<SqlParameter>();
            foreach (string item in Numlist.Split(','))
            {
                string name = "@Num" + names.Count;
                names.Add(name);
                parameters.Add(new SqlParameter(name, int.Parse(item.Trim())));
            }
            string strSql = "delete from Belrator_BtypeCardBillindex_list where Num in (" + string.Join(",", names.ToArray()) + ")";
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql, parameters.ToArray()) > 0;
        }

        public Model.Belrator_CusCard_list GetModel(string DbName, int Num)
        {
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query("select Num,BillNumberID,PTypeID,PTypeName,Qty,UnitID,Comment from Belrator_BtypeCardBillindex_list where Num=@Num",
                new SqlParameter("@Num", Num));
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            Model.Belrator_CusCard_list model = new Model.Belrator_CusCard_list();
            if (row["Num"].ToString() != "")
            {
                model.Num = int.Parse(row["Num"].ToString());
            }
            model.BillNumberID = Text(row["BillNumberID"]);
            model.PTypeID_ = Text(row["PTypeID"]);
            model.PTypeName = Text(row["PTypeName"]);
            model.PDAQty = Text(row["Qty"]);
            model.UnitID_ = Text(row["UnitID"]);
            model.Comment = Text(row["Comment"]);
            return model;
        }

        /// <summary>
        /// 单元格的文字；空值为 null
        /// </summary>
        private static string Text(object value)
        {
            string text = value == null ? "" : value.ToString();
            return text == "" ? null : text;
        }

        /// <summary>
        /// 获得数据列表（strWhere 是调用处拼好的条件）
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + ListColumns + " FROM Belrator_BtypeCardBillindex_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString() + " ");
            }
            strSql.Append(ListColumns + " FROM Belrator_BtypeCardBillindex_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Belrator_BtypeCardBillindex_list ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 分页获取数据列表（第 startIndex 到 endIndex 行，含两端）
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Num desc");
            }
            strSql.Append(")AS Row, T.*  from Belrator_BtypeCardBillindex_list T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            strSql.Append(" WHERE TT.Row between @startIndex and @endIndex");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@startIndex", startIndex), new SqlParameter("@endIndex", endIndex));
        }
    }
}
