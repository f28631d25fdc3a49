/*
 * Reads and writes rows of the SQL Server table Belrator_BtypeCardBillindex, using whichever
 * database connection helper SQLDBManger.getDbHelper returns for the DbName passed to each call.
 * Most methods build their SQL as text in a StringBuilder, so values go through EscapeSql or
 * ToNumList before being spliced in; the string overload of Delete is the one method that binds a
 * parameter. The class keeps no fields and needs no call order: every method fetches a helper,
 * runs one statement and turns the result into a bool, int, DataSet or model.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Model;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Belrator_CusCard
	/// </summary>
	public class Belrator_CusCard
    {
        /// <summary>
        /// Turns any value into text for a single-quoted T-SQL literal by doubling each quote, so
        /// O'Neil becomes O''Neil and the server reads it back as one quote; Convert.ToString gives
        /// an empty string for a null object.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Normalises a comma-separated id list for an IN clause by round-tripping each item
        /// through int, e.g. " 3, 05,8" becomes "3,5,8".
        /// </summary>
        private static string ToNumList(string Numlist)
        {
            // An empty or null Numlist, an empty item from ",," or a trailing comma, or a
            // non-numeric item throws here or in int.Parse (FormatException); a value beyond int
            // range throws OverflowException, so nothing reaches the database.
            string[] parts = Numlist.Split(',');
            var nums = new string[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                nums[i] = int.Parse(parts[i].Trim()).ToString();
            }
            return string.Join(",", nums);
        }

        #region  ExtensionMethod
        /// <summary>
        /// 获取当前的状态
        /// </summary>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT state  from Belrator_BtypeCardBillindex ");
            strSql.Append(" where BillNumberID='" + EscapeSql(BillNumberID) + "'  ");
            string strstate = "";
            DataTable dtvchcode = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            if (dtvchcode.Rows.Count > 0)
            {
                strstate = dtvchcode.Rows[0][0].ToString();
            }
            return strstate;
        }
        #endregion  ExtensionMethod

        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool Exists(string DbName, string BillNumberID)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_BtypeCardBillindex");
            strSql.Append(" where BillNumberID='" + EscapeSql(BillNumberID) + "' ");
            return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model)
        {
            var strSql = new StringBuilder();
            var strField = new StringBuilder();
            var strValue = new StringBuilder();
            // Each set property adds a column name and a quoted value, each with a trailing comma,
            // so the two lists always stay the same length and in the same order.
            if (model.BillNumberID != null)
            {
                strField.Append("BillNumberID,");
                strValue.Append("'" + EscapeSql(model.BillNumberID) + "',");
            }
            if (model.BTypeID_ != null)
            {
                strField.Append("Btypeid,");
                strValue.Append("'" + EscapeSql(model.BTypeID_) + "',");
            }
            if (model.ETypeID_ != null)
            {
                strField.Append("etypeid,");
                strValue.Append("'" + EscapeSql(model.ETypeID_) + "',");
            }
            if (model.BillDate != null)
            {
                // BillDate is written to the column named date.
                strField.Append("date,");
                strValue.Append("'" + EscapeSql(model.BillDate) + "',");
            }

            if (model.LoginId != null)
            {
                strField.Append("loginid,");
                strValue.Append("'" + EscapeSql(model.LoginId) + "',");
            }
            if (model.LoginName != null)
            {
                strField.Append("loginname,");
                strValue.Append("'" + EscapeSql(model.LoginName) + "',");
            }

            if (model.Comment != null)
            {
                strField.Append("Comment,");
                strValue.Append("'" + EscapeSql(model.Comment) + "',");
            }
            strSql.Append("insert into Belrator_BtypeCardBillindex(");
            // The last trailing comma is cut off here; if every property was null both builders
            // are empty, Remove(-1) throws ArgumentOutOfRangeException and no insert is sent.
            strSql.Append(strField.ToString().Remove(strField.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strValue.ToString().Remove(strValue.Length - 1));
            strSql.Append(")");
            // The same batch returns the identity created by the insert, so the caller gets the
            // new Num without a second query.
            strSql.Append(";select @@IDENTITY");

            // Convert.ToInt32 returns 0 when GetSingle returns null.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString()));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Belrator_CusCard model)
        {
            var strSql = new StringBuilder();
            strSql.Append("update Belrator_BtypeCardBillindex set ");
            if (model.LoginId != null)
            {
                strSql.Append("LoginId='" + EscapeSql(model.LoginId) + "',");
            }
            else
            {
                strSql.Append("LoginId= null ,");
            }
            if (model.LoginName != null)
            {
                strSql.Append("LoginName='" + EscapeSql(model.LoginName) + "',");
            }
            else
            {
                strSql.Append("LoginName= null ,");
            }
            if (model.UserTypeID != null)
            {
                strSql.Append("UserTypeID='" + EscapeSql(model.UserTypeID) + "',");
            }
            else
            {
                strSql.Append("UserTypeID= null ,");
            }
            if (model.UserFullName != null)
            {
                strSql.Append("UserFullName='" + EscapeSql(model.UserFullName) + "',");
            }
            else
            {
                strSql.Append("UserFullName= null ,");
            }
            if (model.LoginDate != null)
            {
                // LoginDate goes in through its default string conversion, without EscapeSql.
                strSql.Append("LoginDate='" + model.LoginDate + "',");
            }
            else
            {
                strSql.Append("LoginDate= null ,");
            }
            if (model.BillDate != null)
            {
                strSql.Append("BillDate='" + EscapeSql(model.BillDate) + "',");
            }
            else
            {
                strSql.Append("BillDate= null ,");
            }
            if (model.BillType != null)
            {
                strSql.Append("BillType='" + EscapeSql(model.BillType) + "',");
            }
            else
            {
                strSql.Append("BillType= null ,");
            }
            if (model.BillTypeID != null)
            {
                strSql.Append("BillTypeID='" + EscapeSql(model.BillTypeID) + "',");
            }
            else
            {
                strSql.Append("BillTypeID= null ,");
            }
            if (model.BTypeID_ != null)
            {
                strSql.Append("BTypeID_='" + EscapeSql(model.BTypeID_) + "',");
            }
            else
            {
                strSql.Append("BTypeID_= null ,");
            }
            if (model.KTypeID_ != null)
            {
                strSql.Append("KTypeID_='" + EscapeSql(model.KTypeID_) + "',");
            }
            else
            {
                strSql.Append("KTypeID_= null ,");
            }
            if (model.KTypeID2_ != null)
            {
                strSql.Append("KTypeID2_='" + EscapeSql(model.KTypeID2_) + "',");
            }
            else
            {
                strSql.Append("KTypeID2_= null ,");
            }
            if (model.ETypeID_ != null)
            {
                strSql.Append("ETypeID_='" + EscapeSql(model.ETypeID_) + "',");
            }
            else
            {
                strSql.Append("ETypeID_= null ,");
            }
            if (model.DTypeID_ != null)
            {
                strSql.Append("DTypeID_='" + EscapeSql(model.DTypeID_) + "',");
            }
            else
            {
                strSql.Append("DTypeID_= null ,");
            }
            if (model.PreferenceMoney != null)
            {
                strSql.Append("PreferenceMoney='" + EscapeSql(model.PreferenceMoney) + "',");
            }
            else
            {
                strSql.Append("PreferenceMoney= null ,");
            }
            if (model.PayATypeID_ != null)
            {
                strSql.Append("PayATypeID_='" + EscapeSql(model.PayATypeID_) + "',");
            }
            else
            {
                strSql.Append("PayATypeID_= null ,");
            }
            if (model.PayATypeName != null)
            {
                strSql.Append("PayATypeName='" + EscapeSql(model.PayATypeName) + "',");
            }
            else
            {
                strSql.Append("PayATypeName= null ,");
            }
            if (model.PayMoney != null)
            {
                strSql.Append("PayMoney='" + EscapeSql(model.PayMoney) + "',");
            }
            else
            {
                strSql.Append("PayMoney= null ,");
            }
            if (model.PriceTrack != null)
            {
                strSql.Append("PriceTrack='" + EscapeSql(model.PriceTrack) + "',");
            }
            else
            {
                strSql.Append("PriceTrack= null ,");
            }
            if (model.Comment != null)
            {
                strSql.Append("Comment='" + EscapeSql(model.Comment) + "',");
            }
            else
            {
                strSql.Append("Comment= null ,");
            }
            if (model.State != null)
            {
                strSql.Append("State='" + EscapeSql(model.State) + "',");
            }
            else
            {
                strSql.Append("State= null ,");
            }
            // Every branch above ends with a comma, and State is always appended last, so the
            // final comma in the text is always that trailing one, even when a value contains
            // commas; removing it makes the SET list valid.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Num is a string on the model and is quoted here; a null Num becomes '' through
            // EscapeSql and matches no row, so the method returns false.
            strSql.Append(" where Num='" + EscapeSql(model.Num) + "'");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {

            var strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BtypeCardBillindex ");
            strSql.Append(" where Num=" + Num + "");
            int rows = SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every row with this bill number; the value is bound as a VarChar parameter
        /// rather than spliced into the text. Returns true if any row went.
        /// </summary>
        public bool Delete(string DbName, string BillNumberID)
        {

            var strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BtypeCardBillindex ");
            strSql.Append(" where BillNumberID=@BillNumberID ");
            SqlParameter[] parameters = {
					new SqlParameter("@BillNumberID", SqlDbType.VarChar)			};
            parameters[0].Value = BillNumberID;

            int rows = SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            var strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BtypeCardBillindex ");
            strSql.Append(" where Num in (" + ToNumList(Numlist) + ")  ");
            int rows = SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Belrator_CusCard GetModel(string DbName, int Num)
        {

            var strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(@" Num,BillNumberID,STypeID_,STypeID2_,LoginID,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" from Belrator_BtypeCardBillindex ");
            strSql.Append(" where Num=" + Num + "");
            Model.Belrator_CusCard model = new Model.Belrator_CusCard();
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                #region  赋值操作
                // A DataRow cell is never a C# null, so the real filter is the empty-string check:
                // DBNull and empty text both leave the model property at its default.
                if (ds.Tables[0].Rows[0]["Num"] != null && ds.Tables[0].Rows[0]["Num"].ToString() != "")
                {
                    model.Num = ds.Tables[0].Rows[0]["Num"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillNumberID"] != null && ds.Tables[0].Rows[0]["BillNumberID"].ToString() != "")
                {
                    model.BillNumberID = ds.Tables[0].Rows[0]["BillNumberID"].ToString();
                }
                // The query selects LoginID while this reads LoginId; DataTable column lookup
                // falls back to a case-insensitive match, so the value is still found.
                if (ds.Tables[0].Rows[0]["LoginId"] != null && ds.Tables[0].Rows[0]["LoginId"].ToString() != "")
                {
                    model.LoginId = ds.Tables[0].Rows[0]["LoginId"].ToString();
                }
                if (ds.Tables[0].Rows[0]["LoginName"] != null && ds.Tables[0].Rows[0]["LoginName"].ToString() != "")
                {
                    model.LoginName = ds.Tables[0].Rows[0]["LoginName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["UserTypeID"] != null && ds.Tables[0].Rows[0]["UserTypeID"].ToString() != "")
                {
                    model.UserTypeID = ds.Tables[0].Rows[0]["UserTypeID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["UserFullName"] != null && ds.Tables[0].Rows[0]["UserFullName"].ToString() != "")
                {
                    model.UserFullName = ds.Tables[0].Rows[0]["UserFullName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["LoginDate"] != null && ds.Tables[0].Rows[0]["LoginDate"].ToString() != "")
                {
                    // DateTime.Parse reads the text with the current culture and throws
                    // FormatException if the server's date text cannot be parsed.
                    model.LoginDate = DateTime.Parse(ds.Tables[0].Rows[0]["LoginDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BillDate"] != null && ds.Tables[0].Rows[0]["BillDate"].ToString() != "")
                {
                    model.BillDate = ds.Tables[0].Rows[0]["BillDate"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillType"] != null && ds.Tables[0].Rows[0]["BillType"].ToString() != "")
                {
                    model.BillType = ds.Tables[0].Rows[0]["BillType"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillTypeID"] != null && ds.Tables[0].Rows[0]["BillTypeID"].ToString() != "")
                {
                    model.BillTypeID = ds.Tables[0].Rows[0]["BillTypeID"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BTypeID_"] != null && ds.Tables[0].Rows[0]["BTypeID_"].ToString() != "")
                {
                    model.BTypeID_ = ds.Tables[0].Rows[0]["BTypeID_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["KTypeID_"] != null && ds.Tables[0].Rows[0]["KTypeID_"].ToString() != "")
                {
                    model.KTypeID_ = ds.Tables[0].Rows[0]["KTypeID_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["KTypeID2_"] != null && ds.Tables[0].Rows[0]["KTypeID2_"].ToString() != "")
                {
                    model.KTypeID2_ = ds.Tables[0].Rows[0]["KTypeID2_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["ETypeID_"] != null && ds.Tables[0].Rows[0]["ETypeID_"].ToString() != "")
                {
                    model.ETypeID_ = ds.Tables[0].Rows[0]["ETypeID_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["DTypeID_"] != null && ds.Tables[0].Rows[0]["DTypeID_"].ToString() != "")
                {
                    model.DTypeID_ = ds.Tables[0].Rows[0]["DTypeID_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PreferenceMoney"] != null && ds.Tables[0].Rows[0]["PreferenceMoney"].ToString() != "")
                {
                    model.PreferenceMoney = ds.Tables[0].Rows[0]["PreferenceMoney"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PayATypeID_"] != null && ds.Tables[0].Rows[0]["PayATypeID_"].ToString() != "")
                {
                    model.PayATypeID_ = ds.Tables[0].Rows[0]["PayATypeID_"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PayATypeName"] != null && ds.Tables[0].Rows[0]["PayATypeName"].ToString() != "")
                {
                    model.PayATypeName = ds.Tables[0].Rows[0]["PayATypeName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PayMoney"] != null && ds.Tables[0].Rows[0]["PayMoney"].ToString() != "")
                {
                    model.PayMoney = ds.Tables[0].Rows[0]["PayMoney"].ToString();
                }
                if (ds.Tables[0].Rows[0]["PriceTrack"] != null && ds.Tables[0].Rows[0]["PriceTrack"].ToString() != "")
                {
                    model.PriceTrack = ds.Tables[0].Rows[0]["PriceTrack"].ToString();
                }
                if (ds.Tables[0].Rows[0]["Comment"] != null && ds.Tables[0].Rows[0]["Comment"].ToString() != "")
                {
                    model.Comment = ds.Tables[0].Rows[0]["Comment"].ToString();
                }
                if (ds.Tables[0].Rows[0]["State"] != null && ds.Tables[0].Rows[0]["State"].ToString() != "")
                {
                    model.State = ds.Tables[0].Rows[0]["State"].ToString();
                }

                #endregion
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string DbName, string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM Belrator_BtypeCardBillindex ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            var strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less omits the TOP clause, so every matching row is returned.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM Belrator_BtypeCardBillindex ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always added, so filedOrder must name at least one column; an
            // empty value leaves order by with nothing after it and the server rejects the query.
            strSql.Append(" order by " + filedOrder);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            var strSql = new StringBuilder();
            strSql.Append("select count(1) FROM Belrator_BtypeCardBillindex ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            var strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                // orderby is prefixed with the table alias, so it must begin with a column name,
                // e.g. "BillDate desc" becomes order by T.BillDate desc. A null orderby or
                // strWhere throws NullReferenceException at Trim.
                strSql.Append("order by T." + orderby);
            }
            else
            {
                // With no ordering given, the newest rows by Num come first.
                strSql.Append("order by T.Num desc");
            }
            // Each returned row carries an extra Row column with its position ahead of the table's
            // own columns.
            strSql.Append(")AS Row, T.*  from Belrator_BtypeCardBillindex T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // startIndex and endIndex are ints, so AppendFormat can only insert numbers here; a
            // start above the end returns an empty table.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }


        #endregion  BasicMethod
    }
}
