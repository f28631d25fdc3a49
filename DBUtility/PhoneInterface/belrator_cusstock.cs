/*
 * Reads and writes rows of the belrator_cusstock table in the database picked on each call by
 * DbName. Each method builds one SQL statement and hands it to the helper that
 * SQLDBManger.getDbHelper returns for that name. Rows are found either by the BillNumberID text
 * key (state lookup, existence check, one Delete overload) or by the numeric Num column (Update,
 * GetModel, the other Delete). The list, count and paging methods instead take where and order
 * fragments built by the caller. The class keeps no fields, so calls share no state and may come
 * in any order. What ties the methods together is the table's column names, which the insert list,
 * update list, select lists and model mapping must keep in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 调拨出库
    /// </summary>
    public  class belrator_cusstock
    {
        /// <summary>
        /// Nothing to set up here, because every method gets its database from its own DbName
        /// argument.
        /// </summary>
        public belrator_cusstock()
        { }

        /// <summary>
        /// Turns any value into text with Convert.ToString, which gives an empty string for null.
        /// It then doubles each single quote so the text can sit inside a quoted SQL literal, for
        /// example O'Neil becomes O''Neil. Add runs every value it writes through this.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        #region  BasicMethod

        #region ExistsState-获取是否存在状态

        /// <summary>
        /// 获取单据状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {

            // Reads the state column of the row whose BillNumberID matches. A null id is treated
            // as an empty string, and single quotes are doubled before the id goes into the
            // literal, the same way SqlText does it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT state  from belrator_cusstock ");
            strSql.Append(" where BillNumberID='" + (BillNumberID ?? "").Replace("'", "''") + "'  ");

            // Only the first table of the returned DataSet is read.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];

            // The empty default is what comes back when no row matches. A row whose state is NULL
            // also gives an empty string, because DBNull converts to "".
            string state = "";
            if (dt.Rows.Count > 0)
            {
                // If several rows share the BillNumberID, only the first returned row's state is
                // used.
                state = dt.Rows[0][0].ToString();
            }

            return state;
        }

        #endregion  ExistsState



        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName,string BillNumberID)
        {

            // Counts rows with this BillNumberID, quoting the id the same way as gETsTATE. The
            // helper's Exists method turns the count query into the returned bool.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from belrator_cusstock");
            strSql.Append(" where BillNumberID='" + (BillNumberID ?? "").Replace("'", "''") + "' ");
            return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString());
            
            
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model)
        {
            // Builds the insert from only the model properties that are not null. Each column name
            // goes into strField and its quoted value into strValue in the same order, so the two
            // lists line up position by position.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strField = new StringBuilder();
            StringBuilder strValue = new StringBuilder();
            if (model.BillNumberID != null)
            {
                strField.Append("BillNumberID,");
                // Every value, whatever its type, is written as a quoted string literal. The
                // database converts it to the column's type, so dates and numbers are sent as
                // their ToString text.
                strValue.Append("'" + SqlText(model.BillNumberID) + "',");
            }
            if (model.LoginId != null)
            {
                strField.Append("LoginId,");
                strValue.Append("'" + SqlText(model.LoginId) + "',");
            }   
            if (model.LoginName != null)
            {
                strField.Append("LoginName,");
                strValue.Append("'" + SqlText(model.LoginName) + "',");
            }
            if (model.UserTypeID != null)
            {
                strField.Append("UserTypeID,");
                strValue.Append("'" + SqlText(model.UserTypeID) + "',");
            }
            if (model.UserFullName != null)
            {
                strField.Append("UserFullName,");
                strValue.Append("'" + SqlText(model.UserFullName) + "',");
            }
            if (model.LoginDate != null)
            {
                strField.Append("LoginDate,");
                // LoginDate and BillDate are formatted by Convert.ToString, so the text follows
                // the current culture's date format.
                strValue.Append("'" + SqlText(model.LoginDate) + "',");
            }
            if (model.BillDate != null)
            {
                strField.Append("BillDate,");
                strValue.Append("'" + SqlText(model.BillDate) + "',");
            }
            if (model.BillType != null)
            {
                strField.Append("BillType,");
                strValue.Append("'" + SqlText(model.BillType) + "',");
            }
            if (model.BillTypeID != null)
            {
                strField.Append("BillTypeID,");
                strValue.Append("'" + SqlText(model.BillTypeID) + "',");
            }
            if (model.BillCode != null)
            {
                strField.Append("BillCode,");
                strValue.Append("'" + SqlText(model.BillCode) + "',");
            }
            if (model.BTypeID_ != null)
            {
                strField.Append("BTypeID_,");
                strValue.Append("'" + SqlText(model.BTypeID_) + "',");
            }
            if (model.KTypeID_ != null)
            {
                strField.Append("KTypeID_,");
                strValue.Append("'" + SqlText(model.KTypeID_) + "',");
            }
            if (model.KTypeID2_ != null)
            {
                strField.Append("KTypeID2_,");
                strValue.Append("'" + SqlText(model.KTypeID2_) + "',");
            }
            if (model.ETypeID_ != null)
            {
                strField.Append("ETypeID_,");
                strValue.Append("'" + SqlText(model.ETypeID_) + "',");
            }
            if (model.DTypeID_ != null)
            {
                strField.Append("DTypeID_,");
                strValue.Append("'" + SqlText(model.DTypeID_) + "',");
            }
            // The model's sumQty and sumTotal are stored in the columns named DlySumQty and
            // DlySumTotal.
            if (model.sumQty != null)
            {
                strField.Append("DlySumQty,");
                strValue.Append("'" + SqlText(model.sumQty) + "',");
            }
            if (model.sumTotal != null)
            {
                strField.Append("DlySumTotal,");
                strValue.Append("'" + SqlText(model.sumTotal) + "',");
            }
            // These four payment fields are also left out when their text is blank or only
            // whitespace, not just when they are null. A value such as "  " therefore leaves the
            // column out of the insert entirely.
            if (model.PreferenceMoney != null && model.PreferenceMoney.ToString().Trim().Length > 0)
            {
                strField.Append("PreferenceMoney,");
                strValue.Append("'" + SqlText(model.PreferenceMoney) + "',");
            }
            if (model.PayATypeID_ != null && model.PayATypeID_.ToString().Trim().Length > 0)
            {
                strField.Append("PayATypeID_,");
                strValue.Append("'" + SqlText(model.PayATypeID_) + "',");
            }
            if (model.PayATypeName != null && model.PayATypeName.ToString().Trim().Length > 0)
            {
                strField.Append("PayATypeName,");
                strValue.Append("'" + SqlText(model.PayATypeName) + "',");
            }
            if (model.PayMoney != null && model.PayMoney.ToString().Trim().Length > 0)
            {
                strField.Append("PayMoney,");
                strValue.Append("'" + SqlText(model.PayMoney) + "',");
            }
            if (model.PriceTrack != null)
            {
                strField.Append("PriceTrack,");
                strValue.Append("'" + SqlText(model.PriceTrack) + "',");
            }
            if (model.Comment != null)
            {
                strField.Append("Comment,");
                strValue.Append("'" + SqlText(model.Comment) + "',");
            }
            if (model.State != null)
            {
                strField.Append("State,");
                strValue.Append("'" + SqlText(model.State) + "',");
            }
            // The model property Stypeid is written to the STypeID_ column.
            if (model.Stypeid != null)
            {
                strField.Append("STypeID_,");
                strValue.Append("'" + SqlText(model.Stypeid) + "',");
            }
            if (model.VipCardID != null)
            {
                strField.Append("VipCardID,");
                strValue.Append("'" + SqlText(model.VipCardID) + "',");
            }
            if (model.OrderCode != null)
            {
                strField.Append(" OrderCode,");
                strValue.Append("'" + SqlText(model.OrderCode) + "',");
            }


            // Both lists end with a trailing comma, removed below by dropping the last character.
            // If every property is null, both lists are empty and Remove(-1) throws
            // ArgumentOutOfRangeException, so at least one property must be set.
            strSql.Append("insert into belrator_cusstock(");
            strSql.Append(strField.ToString().Remove(strField.Length-1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strValue.ToString().Remove(strValue.Length - 1));
            strSql.Append(")");
            // select @@IDENTITY runs in the same batch, so the identity value generated by this
            // insert is the single value GetSingle reads back.
            strSql.Append(";select @@IDENTITY");


            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString());
            // A null result gives 0. Otherwise the identity is converted to int, so a returned
            // 1234 becomes 1234.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.belrator_cusstock model)
        {
            // Unlike Add, this writes every column in its list on each call. A non-null property
            // becomes a named parameter, and a null one sets the column to SQL NULL, so a partly
            // filled model clears the columns it leaves empty. BillNumberID, BillCode and the sum
            // columns are not in the set list and keep their stored values.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            strSql.Append("update belrator_cusstock set ");
            // Values go in as SqlParameter objects, and their SQL type is inferred from each
            // property's .NET type.
            if (model.LoginId != null)
            {
                strSql.Append("LoginId=@LoginId,");
                parameters.Add(new SqlParameter("@LoginId", model.LoginId));
            }
            else
            {
                strSql.Append("LoginId= null ,");
            }
            if (model.LoginName != null)
            {
                strSql.Append("LoginName=@LoginName,");
                parameters.Add(new SqlParameter("@LoginName", model.LoginName));
            }
            else
            {
                strSql.Append("LoginName= null ,");
            }
            if (model.UserTypeID != null)
            {
                strSql.Append("UserTypeID=@UserTypeID,");
                parameters.Add(new SqlParameter("@UserTypeID", model.UserTypeID));
            }
            else
            {
                strSql.Append("UserTypeID= null ,");
            }
            if (model.UserFullName != null)
            {
                strSql.Append("UserFullName=@UserFullName,");
                parameters.Add(new SqlParameter("@UserFullName", model.UserFullName));
            }
            else
            {
                strSql.Append("UserFullName= null ,");
            }
            if (model.LoginDate != null)
            {
                strSql.Append("LoginDate=@LoginDate,");
                parameters.Add(new SqlParameter("@LoginDate", model.LoginDate));
            }
            else
            {
                strSql.Append("LoginDate= null ,");
            }
            if (model.BillDate != null)
            {
                strSql.Append("BillDate=@BillDate,");
                parameters.Add(new SqlParameter("@BillDate", model.BillDate));
            }
            else
            {
                strSql.Append("BillDate= null ,");
            }
            if (model.BillType != null)
            {
                strSql.Append("BillType=@BillType,");
                parameters.Add(new SqlParameter("@BillType", model.BillType));
            }
            else
            {
                strSql.Append("BillType= null ,");
            }
            if (model.BillTypeID != null)
            {
                strSql.Append("BillTypeID=@BillTypeID,");
                parameters.Add(new SqlParameter("@BillTypeID", model.BillTypeID));
            }
            else
            {
                strSql.Append("BillTypeID= null ,");
            }
            if (model.BTypeID_ != null)
            {
                strSql.Append("BTypeID_=@BTypeID_,");
                parameters.Add(new SqlParameter("@BTypeID_", model.BTypeID_));
            }
            else
            {
                strSql.Append("BTypeID_= null ,");
            }
            if (model.KTypeID_ != null)
            {
                strSql.Append("KTypeID_=@KTypeID_,");
                parameters.Add(new SqlParameter("@KTypeID_", model.KTypeID_));
            }
            else
            {
                strSql.Append("KTypeID_= null ,");
            }
            if (model.KTypeID2_ != null)
            {
                strSql.Append("KTypeID2_=@KTypeID2_,");
                parameters.Add(new SqlParameter("@KTypeID2_", model.KTypeID2_));
            }
            else
            {
                strSql.Append("KTypeID2_= null ,");
            }
            if (model.ETypeID_ != null)
            {
                strSql.Append("ETypeID_=@ETypeID_,");
                parameters.Add(new SqlParameter("@ETypeID_", model.ETypeID_));
            }
            else
            {
                strSql.Append("ETypeID_= null ,");
            }
            if (model.DTypeID_ != null)
            {
                strSql.Append("DTypeID_=@DTypeID_,");
                parameters.Add(new SqlParameter("@DTypeID_", model.DTypeID_));
            }
            else
            {
                strSql.Append("DTypeID_= null ,");
            }
            // Unlike Add, PreferenceMoney and the other payment fields are written here even when
            // their text is blank. Only null turns them into NULL.
            if (model.PreferenceMoney != null)
            {
                strSql.Append("PreferenceMoney=@PreferenceMoney,");
                parameters.Add(new SqlParameter("@PreferenceMoney", model.PreferenceMoney));
            }
            else
            {
                strSql.Append("PreferenceMoney= null ,");
            }
            if (model.PayATypeID_ != null)
            {
                strSql.Append("PayATypeID_=@PayATypeID_,");
                parameters.Add(new SqlParameter("@PayATypeID_", model.PayATypeID_));
            }
            else
            {
                strSql.Append("PayATypeID_= null ,");
            }
            if (model.PayATypeName != null)
            {
                strSql.Append("PayATypeName=@PayATypeName,");
                parameters.Add(new SqlParameter("@PayATypeName", model.PayATypeName));
            }
            else
            {
                strSql.Append("PayATypeName= null ,");
            }
            if (model.PayMoney != null)
            {
                strSql.Append("PayMoney=@PayMoney,");
                parameters.Add(new SqlParameter("@PayMoney", model.PayMoney));
            }
            else
            {
                strSql.Append("PayMoney= null ,");
            }
            if (model.PriceTrack != null)
            {
                strSql.Append("PriceTrack=@PriceTrack,");
                parameters.Add(new SqlParameter("@PriceTrack", model.PriceTrack));
            }
            else
            {
                strSql.Append("PriceTrack= null ,");
            }
            if (model.Comment != null)
            {
                strSql.Append("Comment=@Comment,");
                parameters.Add(new SqlParameter("@Comment", model.Comment));
            }
            else
            {
                strSql.Append("Comment= null ,");
            }
            if (model.State != null)
            {
                strSql.Append("State=@State,");
                parameters.Add(new SqlParameter("@State", model.State));
            }
            else
            {
                strSql.Append("State= null ,");
            }
            // Every branch appends a trailing comma, so the last comma in the text is the one
            // after the final assignment. Removing it leaves a valid set list, and since every
            // assignment is always present the list is never empty.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // The row is chosen by Num. The model holds Num as text (GetModel fills it with
            // ToString), and it is passed as a parameter.
            strSql.Append(" where Num=@Num" );
            parameters.Add(new SqlParameter("@Num", model.Num));
            // Returns true when at least one row changed. A Num that matches nothing gives false.
            int rows=SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray());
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string DbName, int Num)
        {
            
            // Num is an int, so inlining it yields only digits and an optional minus sign. The
            // result is true when at least one row was removed.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from belrator_cusstock ");
            strSql.Append(" where Num=" + Num + "" );
            int rows=SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public bool Delete(string DbName, string BillNumberID)
        {

            // Deletes every row sharing this BillNumberID, passing the id as a VarChar parameter
            // rather than an inline literal. The result is true if any row was removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from belrator_cusstock ");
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
        public bool DeleteList(string DbName,string Numlist )
        {
            // Numlist is placed as-is inside the parentheses of an IN list, so it must be
            // comma-separated Num values such as 3,7,12. An empty string produces "in ()", which
            // SQL Server rejects as a syntax error.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from belrator_cusstock ");
            strSql.Append(" where Num in ("+Numlist + ")  ");
            int rows=SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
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
        public Model.belrator_cusstock GetModel(string DbName, int Num)
        {
            
            // Fetches at most one row by Num and copies selected columns into a new model.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select  top 1  ");
            strSql.Append(" Num,BillNumberID,STypeID_,STypeID2_,LoginID,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" from belrator_cusstock ");
            strSql.Append(" where Num=" + Num + "" );
            Model.belrator_cusstock model=new Model.belrator_cusstock();
            DataSet ds=SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
            // With no row for this Num the method returns null rather than an empty model, so
            // callers must check the result before use.
            if(ds.Tables[0].Rows.Count>0)
            {
                // Each column is copied only when its text is non-empty. DBNull converts to an
                // empty string, so NULL columns leave the model property at its default.
                if(ds.Tables[0].Rows[0]["Num"]!=null && ds.Tables[0].Rows[0]["Num"].ToString()!="")
                {
                    model.Num=ds.Tables[0].Rows[0]["Num"].ToString();
                }
                if(ds.Tables[0].Rows[0]["BillNumberID"]!=null && ds.Tables[0].Rows[0]["BillNumberID"].ToString()!="")
                {
                    model.BillNumberID=ds.Tables[0].Rows[0]["BillNumberID"].ToString();
                }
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
                    // LoginDate is the one column parsed into DateTime. It goes through its
                    // ToString text and DateTime.Parse, which both use the current culture.
                    model.LoginDate = DateTime.Parse(ds.Tables[0].Rows[0]["LoginDate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["BillDate"] != null && ds.Tables[0].Rows[0]["BillDate"].ToString() != "")
                {
                    // BillDate, unlike LoginDate, is kept as the column's text, so its format
                    // depends on how the column value converts with ToString.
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
            // strWhere is appended as raw SQL after "where". A blank or whitespace-only string
            // returns every row, and a null strWhere throws on Trim.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM belrator_cusstock ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(string DbName,int Top,string strWhere,string filedOrder)
        {
            // Same column list and where handling as the other GetList, with an optional row limit
            // and an ordering added.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less leaves out the top clause and returns all matching rows. Top
            // 20 gives "select top 20 ...".
            if(Top>0)
            {
                strSql.Append(" top "+Top.ToString());
            }
            strSql.Append(" Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM belrator_cusstock ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // filedOrder is always appended after "order by", so it must be a non-empty column
            // list such as "Num desc". An empty string makes the statement invalid.
            strSql.Append(" order by " + filedOrder);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName,string strWhere)
        {
            // Uses the same where handling as GetList. The count comes back through GetSingle, and
            // a null result is reported as 0.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) FROM belrator_cusstock ");
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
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
        public DataSet GetListByPage(string DbName,string strWhere, string orderby, int startIndex, int endIndex)
        {
            // Numbers the filtered rows with ROW_NUMBER in the requested order, then keeps those
            // numbered from startIndex to endIndex inclusive, counting from 1. For example,
            // startIndex 11 and endIndex 20 give the second page of ten rows.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // The order text is prefixed with "T.", so it must start with a column name such as
            // "BillDate desc". A blank value falls back to Num descending, which puts the highest
            // Num first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby );
            }
            else
            {
                strSql.Append("order by T.Num desc");
            }
            // T.* brings every table column into the result, next to the computed Row column.
            strSql.Append(")AS Row, T.*  from belrator_cusstock T ");
            // The where clause sits inside the subquery, so row numbers are counted over the
            // filtered rows only. Page boundaries therefore move when the filter changes.
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // startIndex and endIndex are ints formatted into the text, and BETWEEN includes both
            // ends. If startIndex is greater than endIndex, no rows come back.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
