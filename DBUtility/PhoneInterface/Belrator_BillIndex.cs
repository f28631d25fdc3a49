/*
 * Reads and writes bill rows in the Belrator_BillIndex table and its related tables, one SQL
 * Server database per call, chosen by the DbName argument through SQLDBManger.getDbHelper. Nearly
 * every method builds its SQL in a StringBuilder, binds values as SqlParameter objects, and turns
 * the helper's DataSet, scalar or affected-row count into a bool, an int, a string or a model. It
 * also covers the customer lost-card tables, where list rows hang off header rows through
 * Billnumberid, and the draft flag in dlyndx. For FZ editions it posts a receipt through a stored
 * procedure. Methods keep no state between calls, so they can be called in any order.
 */
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类。
    /// </summary>
    public class Belrator_BillIndex
    {
        #region  BasicMethod

        /// <summary>
        ///  是否验货
        /// </summary>
        public bool Ifyanhuobyvchcode(string DbName, string vchcode)
        {
            // Stays false when no dlyndx row matches, so an unknown vchcode reads the same as one
            // not yet inspected.
            bool result = false;

            StringBuilder strSql = new StringBuilder();
            // Only the draft column is fetched; the check below looks at nothing else.
            strSql.Append(" select draft from dlyndx where vchcode = @vchcode ");

            // Takes the first table of the returned DataSet; the query has one select, so that
            // table holds the draft rows.
            DataTable serverTable = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@vchcode", vchcode)).Tables[0];

            // Only the first row is checked, and only the exact text "2" counts. A DBNull draft
            // turns into "" through ToString, so it gives false just like a missing row.
            if (serverTable.Rows.Count > 0 && serverTable.Rows[0][0].ToString() == "2")
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 验货
        /// </summary>
        /// <returns></returns>
        public bool yanshousql(string DbName, string editionname, string vchcode, string date, string Number, string btypeid,
                               string etypeid, string ktypeid, string ktypeid2, string inputno, string DTypeId, string InputNo1,
                               string InputNo2, string InputNo3, string InputNo4, string InputNo5, string BranchId,
                               string BranchId2, string Qty, string Total)
        {
            // Stays false for any edition not listed below, so those editions return false without
            // any database call.
            bool result = false;

            // Starts empty and is passed to sql_table_cm, whose returned table replaces it.
            DataTable dtresult = new DataTable();
            // The edition name chooses the write path; all the case labels below share one block,
            // and there is no default branch.
            switch (editionname)
            {
                case "FZSIIV30":
                case "FZBANV30":
                case "FZSIIV80":
                case "FZSIIV87":
                case "FZSIIV88":
                case "FZSIIV54":
                case "FZBANV55":
                case "FZPJ55":
                case "FZPJ58":
                case "FZBANV58":
                case "FZNetII96":
                    // Named parameters for the pr_belratorFZInsertDlyNdxExpand procedure. Caller
                    // values fill the ids, numbers, date, quantity and total, and every other
                    // entry is a fixed literal written the same way on each call.
                    Dictionary<string, object> parasFZ = new Dictionary<string, object>();
                    parasFZ.Add("vchcode", vchcode);
                    parasFZ.Add("Date", date);
                    parasFZ.Add("Number", Number);
                    // The document type is always "218" on this path, whatever the caller passes.
                    parasFZ.Add("VchType", "218");
                    parasFZ.Add("Summary", "");
                    parasFZ.Add("Comment", "");
                    parasFZ.Add("btypeid", btypeid);
                    parasFZ.Add("etypeid", etypeid);
                    parasFZ.Add("ktypeid", ktypeid);
                    parasFZ.Add("ktypeid2", ktypeid2);
                    parasFZ.Add("ifcheck", "0");
                    parasFZ.Add("checke", "");
                    parasFZ.Add("SkipFlag", "0");
                    parasFZ.Add("inputno", inputno);
                    // The draft column is written as "7" here. Ifyanhuobyvchcode treats only draft
                    // "2" as inspected.
                    parasFZ.Add("draft", "7");
                    parasFZ.Add("VIPCardID", "0");
                    parasFZ.Add("VIPDisCount", "100");
                    parasFZ.Add("BarterType", "0");
                    parasFZ.Add("DTypeId", DTypeId);
                    // LimitTime gets the same date string as Date; there is no separate argument
                    // for it.
                    parasFZ.Add("LimitTime", date);
                    parasFZ.Add("InputNo1", InputNo1);
                    parasFZ.Add("InputNo2", InputNo2);
                    parasFZ.Add("InputNo3", InputNo3);
                    parasFZ.Add("InputNo4", InputNo4);
                    parasFZ.Add("InputNo5", InputNo5);
                    parasFZ.Add("zddiscount", "100");
                    parasFZ.Add("zddiscountprice", "0");
                    parasFZ.Add("preferential", "0");
                    parasFZ.Add("AtypeId", "");
                    parasFZ.Add("ExpandId", "");
                    parasFZ.Add("AtypeTotal", "0");
                    parasFZ.Add("ifout", "0");
                    parasFZ.Add("BranchId", BranchId);
                    parasFZ.Add("BranchId2", BranchId2);
                    parasFZ.Add("SiteId", "0");
                    parasFZ.Add("RetailBackFlag", "0");
                    parasFZ.Add("OrderList", "3");
                    // Qty and Total are passed as the caller's strings with no parsing or checking
                    // here.
                    parasFZ.Add("Qty", Qty);
                    parasFZ.Add("Total", Total);
                    parasFZ.Add("Xw_Vsf1", "");
                    parasFZ.Add("Xw_Vsf2", "");
                    parasFZ.Add("Xw_Vsf3", "");
                    parasFZ.Add("Xw_Vsf4", "");
                    parasFZ.Add("Xw_Vsf5", "");
                    parasFZ.Add("account", "");
                    parasFZ.Add("BackMoney", "0");
                    parasFZ.Add("PHID", "1");
                    parasFZ.Add("BtypeId2", "");
                    parasFZ.Add("LinkMan", "");
                    parasFZ.Add("LinkManTel", "");
                    parasFZ.Add("BranchId3", "");
                    parasFZ.Add("oldvchcode", "0");
                    parasFZ.Add("ifpointdou", "0");
                    // Runs the stored procedure through the helper. DataTable.Copy gives a
                    // detached copy of the returned rows and schema.
                    dtresult = SQLDBManger.getDbHelper(DbName).sql_table_cm("pr_belratorFZInsertDlyNdxExpand", dtresult, parasFZ).Copy();
                    // Success needs a first row whose first cell reads "1". An empty result or any
                    // other value leaves result false.
                    if (dtresult.Rows.Count > 0 && dtresult.Rows[0][0].ToString() == "1")
                    {
                        result = true;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取客户挂失卡信息
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public DataTable GetBtypecard(string DbName, string btypeid)
        {
            // Loads the list rows of every lost-card header that belongs to this customer.
            StringBuilder strSql = new StringBuilder();
            // The left join keeps list rows whose unitid has no match in Belrator_Units; FullName
            // is then DBNull. The subquery means a customer with no header rows gets an empty
            // table, not an error.
            strSql.Append(" select Belrator_BtypeCardBillindex_list.*,Belrator_Units.FullName  from   Belrator_BtypeCardBillindex_list left join Belrator_Units on Belrator_Units.UnitID_=Belrator_BtypeCardBillindex_list.unitid where Billnumberid in (select Billnumberid from Belrator_BtypeCardBillindex where Btypeid=@Btypeid) ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@Btypeid", btypeid)).Tables[0];
        }

        /// <summary>
        /// 客户挂失卡是否存在
        /// </summary>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public bool Btypecardexists(string DbName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the header rows for this customer. Turning that count into a bool is left to
            // the helper's Exists.
            strSql.Append("select count(1) from Belrator_BtypeCardBillindex");
            strSql.Append(" where Btypeid=@Btypeid ");
            return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString(), new SqlParameter("@Btypeid", Btypeid));
        }

        /// <summary>
        /// 删除客户的挂失卡
        /// </summary>
        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            // Sends two delete statements in one batch, list rows first and header rows second.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from Belrator_BtypeCardBillindex_list ");
            // This subquery finds the list rows through the header table, so it must run while the
            // header rows still exist. With the order swapped, it would match nothing and the list
            // rows would be left behind.
            strSql.Append(" where Billnumberid  in (select Billnumberid from Belrator_BtypeCardBillindex where Btypeid=@Btypeid ) ");
            strSql.Append(" delete from Belrator_BtypeCardBillindex ");
            strSql.Append(" where Btypeid=@Btypeid ");
            SqlParameter[] parameters = {
					new SqlParameter("@Btypeid", SqlDbType.VarChar)			};
            // A null Btypeid is sent as DBNull. In SQL, Btypeid = NULL is never true, so neither
            // statement removes any row.
            parameters[0].Value = (object)Btypeid ?? DBNull.Value;
            // Returns true when the helper reports a positive count for the batch, and false
            // otherwise.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 增加客户挂失卡
        /// </summary>
        /// <returns></returns>
        public int BtypecardAdd(string DbName, Model.Belrator_BillIndex model)
        {
            // Writes one lost-card header row. The model's BillNumberID becomes the key that later
            // list rows and GetBtypecard use to link to it.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into   Belrator_BtypeCardBillindex(Billnumberid,Btypeid,etypeid,date,loginid,loginname,comment) ");
            strSql.Append(" values(@Billnumberid,@Btypeid,@etypeid,@date,@loginid,@loginname,@comment) ");
            // Returns the identity value created in this session in the same round trip, so no
            // second query is needed.
            strSql.Append(";select @@IDENTITY");
            // Seven parameters are taken straight from the model. The header's date column is
            // filled from BillDate.
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString(), new SqlParameter("@Billnumberid", model.BillNumberID), new SqlParameter("@Btypeid", model.BTypeID_),
                new SqlParameter("@etypeid", model.ETypeID_), new SqlParameter("@date", model.BillDate), new SqlParameter("@loginid", model.LoginId),
                new SqlParameter("@loginname", model.LoginName), new SqlParameter("@comment", model.Comment));
            // A null scalar maps to 0. Callers can treat 0 as "no id returned".
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // @@IDENTITY comes back as a numeric value; Convert.ToInt32 turns it into the int
                // id.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 是否验货
        /// </summary>
        /// <returns></returns>
        public bool Ifyanhuobyvchcode(DbHelperSQL stock, string vchcode)
        {
            // Same check as the DbName overload, but it runs on a helper the caller already holds.
            // That lets it run on a connection the caller has open.
            bool result = false;

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select draft from dlyndx where vchcode = @vchcode ");
            // The query and the "2" rule are the same as in the other overload. Keep the two in
            // step if the rule changes.
            DataTable serverTable = stock.Query(strSql.ToString(), new SqlParameter("@vchcode", vchcode)).Tables[0];

            // Only the first matching row is checked; DBNull or any value other than "2" gives
            // false.
            if (serverTable.Rows.Count > 0 && serverTable.Rows[0][0].ToString() == "2")
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 获取单据状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            // Reads the state column of the bill with this BillNumberID.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT state  from Belrator_BillIndex ");
            strSql.Append(" where BillNumberID=@BillNumberID  ");
            DataTable serverTable = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@BillNumberID", BillNumberID)).Tables[0];

            // An empty string is the answer both for a missing bill and for a bill whose state is
            // DBNull.
            string resultState = "";
            if (serverTable.Rows.Count > 0)
            {
                // Takes only the first row when more than one bill has the same BillNumberID.
                resultState = serverTable.Rows[0][0].ToString();
            }

            return resultState;
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            // Existence is tested by BillNumberID, not by the Num key that Update and GetModel
            // use.
            strSql.Append("select count(1) from Belrator_BillIndex");
            strSql.Append(" where BillNumberID=@BillNumberID ");
            return SQLDBManger.getDbHelper(DbName).Exists(strSql.ToString(), new SqlParameter("@BillNumberID", BillNumberID));
        }

        /// <summary>
        /// Stores an image for every bill row whose billnumberid matches.
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes)
        {
            // Only @billnumberid is added as a parameter here. The @image placeholder is left to
            // Writre, which gets the bytes as a separate argument.
            string sql = ""; sql = string.Format(@"  update  belrator_billindex set BillImage=@image where billnumberid=@billnumberid ");
            // Returns the helper's int result as-is.
            return SQLDBManger.getDbHelper(DbName).Writre(sql, imageBytes, new SqlParameter("@billnumberid", Billnumberid));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string DbName, Model.Belrator_BillIndex model, string EditionName)
        {
            // strSql1 collects the column names and strSql2 the matching placeholders, in the same
            // order. Each adds a trailing comma, which is trimmed off before the insert is put
            // together.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Holds one parameter for each placeholder added to strSql2. State is the one column
            // with no parameter, because it takes a literal.
            List<SqlParameter> parameters = new List<SqlParameter>();
            // A column is written only when its model property is not null. An unset property is
            // left out, so the column gets its database default instead of an explicit NULL.
            if (model.BillNumberID != null)
            {
                strSql1.Append("BillNumberID,");
                strSql2.Append("@BillNumberID,");
                parameters.Add(new SqlParameter("@BillNumberID", model.BillNumberID));
            }
            if (model.LoginId != null)
            {
                strSql1.Append("LoginId,");
                strSql2.Append("@LoginId,");
                parameters.Add(new SqlParameter("@LoginId", model.LoginId));
            }

            // Editions whose name contains "FZ" never write the four cargo columns, even when the
            // model sets them.
            if (model.CargoID != null && !EditionName.Contains("FZ"))
            {
                strSql1.Append("CargoID,");
                strSql2.Append("@CargoID,");
                parameters.Add(new SqlParameter("@CargoID", model.CargoID));
            }
            if (model.CargoID2 != null && !EditionName.Contains("FZ"))
            {
                strSql1.Append("CargoID2,");
                strSql2.Append("@CargoID2,");
                parameters.Add(new SqlParameter("@CargoID2", model.CargoID2));
            }

            if (model.CargoName != null && !EditionName.Contains("FZ"))
            {
                strSql1.Append("CargoName,");
                strSql2.Append("@CargoName,");
                parameters.Add(new SqlParameter("@CargoName", model.CargoName));
            }
            if (model.CargoName2 != null && !EditionName.Contains("FZ"))
            {
                strSql1.Append("CargoName2,");
                strSql2.Append("@CargoName2,");
                parameters.Add(new SqlParameter("@CargoName2", model.CargoName2));
            }

            if (model.PosID != null)
            {
                strSql1.Append("PosID,");
                strSql2.Append("@PosID,");
                parameters.Add(new SqlParameter("@PosID", model.PosID));
            }

            if (model.LoginName != null)
            {
                strSql1.Append("LoginName,");
                strSql2.Append("@LoginName,");
                parameters.Add(new SqlParameter("@LoginName", model.LoginName));
            }
            if (model.IfEditBill != null)
            {
                strSql1.Append("IfEditBill,");
                strSql2.Append("@IfEditBill,");
                parameters.Add(new SqlParameter("@IfEditBill", model.IfEditBill));
            }
            if (model.UserTypeID != null)
            {
                strSql1.Append("UserTypeID,");
                strSql2.Append("@UserTypeID,");
                parameters.Add(new SqlParameter("@UserTypeID", model.UserTypeID));
            }
            if (model.UserFullName != null)
            {
                strSql1.Append("UserFullName,");
                strSql2.Append("@UserFullName,");
                parameters.Add(new SqlParameter("@UserFullName", model.UserFullName));
            }
            if (model.LoginDate != null)
            {
                strSql1.Append("LoginDate,");
                strSql2.Append("@LoginDate,");
                parameters.Add(new SqlParameter("@LoginDate", model.LoginDate));
            }
            if (model.BillDate != null)
            {
                strSql1.Append("BillDate,");
                strSql2.Append("@BillDate,");
                parameters.Add(new SqlParameter("@BillDate", model.BillDate));
            }
            if (model.BillType != null)
            {
                strSql1.Append("BillType,");
                strSql2.Append("@BillType,");
                parameters.Add(new SqlParameter("@BillType", model.BillType));
            }
            if (model.BillTypeID != null)
            {
                strSql1.Append("BillTypeID,");
                strSql2.Append("@BillTypeID,");
                parameters.Add(new SqlParameter("@BillTypeID", model.BillTypeID));
            }
            if (model.BillCode != null)
            {
                strSql1.Append("BillCode,");
                strSql2.Append("@BillCode,");
                parameters.Add(new SqlParameter("@BillCode", model.BillCode));
            }
            if (model.BTypeID_ != null)
            {
                strSql1.Append("BTypeID_,");
                strSql2.Append("@BTypeID_,");
                parameters.Add(new SqlParameter("@BTypeID_", model.BTypeID_));
            }
            if (model.KTypeID_ != null)
            {
                strSql1.Append("KTypeID_,");
                strSql2.Append("@KTypeID_,");
                parameters.Add(new SqlParameter("@KTypeID_", model.KTypeID_));
            }
            if (model.KTypeID2_ != null)
            {
                strSql1.Append("KTypeID2_,");
                strSql2.Append("@KTypeID2_,");
                parameters.Add(new SqlParameter("@KTypeID2_", model.KTypeID2_));
            }
            if (model.ETypeID_ != null)
            {
                strSql1.Append("ETypeID_,");
                strSql2.Append("@ETypeID_,");
                parameters.Add(new SqlParameter("@ETypeID_", model.ETypeID_));
            }
            if (model.DTypeID_ != null)
            {
                strSql1.Append("DTypeID_,");
                strSql2.Append("@DTypeID_,");
                parameters.Add(new SqlParameter("@DTypeID_", model.DTypeID_));
            }
            // The model's sumQty and sumTotal go into the DlySumQty and DlySumTotal columns.
            if (model.sumQty != null)
            {
                strSql1.Append("DlySumQty,");
                strSql2.Append("@DlySumQty,");
                parameters.Add(new SqlParameter("@DlySumQty", model.sumQty));
            }
            if (model.sumTotal != null)
            {
                strSql1.Append("DlySumTotal,");
                strSql2.Append("@DlySumTotal,");
                parameters.Add(new SqlParameter("@DlySumTotal", model.sumTotal));
            }
            // The four payment fields are also skipped when their text is empty or only
            // whitespace. For example, a PayMoney of "  " is left out instead of being inserted.
            if (model.PreferenceMoney != null && model.PreferenceMoney.ToString().Trim().Length != 0)
            {
                strSql1.Append("PreferenceMoney,");
                strSql2.Append("@PreferenceMoney,");
                parameters.Add(new SqlParameter("@PreferenceMoney", model.PreferenceMoney));
            }
            if (model.PayATypeID_ != null && model.PayATypeID_.ToString().Trim().Length != 0)
            {
                strSql1.Append("PayATypeID_,");
                strSql2.Append("@PayATypeID_,");
                parameters.Add(new SqlParameter("@PayATypeID_", model.PayATypeID_));
            }
            if (model.PayATypeName != null && model.PayATypeName.ToString().Trim().Length != 0)
            {
                strSql1.Append("PayATypeName,");
                strSql2.Append("@PayATypeName,");
                parameters.Add(new SqlParameter("@PayATypeName", model.PayATypeName));
            }
            if (model.PayMoney != null && model.PayMoney.ToString().Trim().Length != 0)
            {
                strSql1.Append("PayMoney,");
                strSql2.Append("@PayMoney,");
                parameters.Add(new SqlParameter("@PayMoney", model.PayMoney));
            }
            if (model.PriceTrack != null)
            {
                strSql1.Append("PriceTrack,");
                strSql2.Append("@PriceTrack,");
                parameters.Add(new SqlParameter("@PriceTrack", model.PriceTrack));
            }
            if (model.Comment != null)
            {
                strSql1.Append("Comment,");
                strSql2.Append("@Comment,");
                parameters.Add(new SqlParameter("@Comment", model.Comment));
            }
            // The State column always gets the literal '1' whenever model.State is not null,
            // whatever the property holds; no parameter is bound.
            if (model.State != null)
            {
                strSql1.Append("State,");
                strSql2.Append("'1',");
            }

            // The model's Stypeid and Stypeid2 go into the STypeID_ and STypeID2_ columns.
            if (model.Stypeid != null)
            {
                strSql1.Append("STypeID_,");
                strSql2.Append("@STypeID_,");
                parameters.Add(new SqlParameter("@STypeID_", model.Stypeid));
            }
            if (model.Stypeid2 != null)
            {
                strSql1.Append("STypeID2_,");
                strSql2.Append("@STypeID2_,");
                parameters.Add(new SqlParameter("@STypeID2_", model.Stypeid2));
            }

            if (model.VipCardID != null)
            {
                strSql1.Append("VipCardID,");
                strSql2.Append("@VipCardID,");
                parameters.Add(new SqlParameter("@VipCardID", model.VipCardID));
            }

            if (model.OrderCode != null)
            {
                strSql1.Append(" OrderCode,");
                strSql2.Append("@OrderCode,");
                parameters.Add(new SqlParameter("@OrderCode", model.OrderCode));
            }

            // Explain and PHID are written only for FZ editions, which is the reverse of the cargo
            // rule above.
            if (EditionName.Contains("FZ"))
            {
                if (model.Explain != null)
                {
                    strSql1.Append(" Explain,");
                    strSql2.Append("@Explain,");
                    parameters.Add(new SqlParameter("@Explain", model.Explain));
                }
                if (model.PHID != null)
                {
                    strSql1.Append(" PHID,");
                    strSql2.Append("@PHID,");
                    parameters.Add(new SqlParameter("@PHID", model.PHID));
                }

            }

            // Builds "insert into Belrator_BillIndex(cols) values (vals)". At least one column
            // must have been added, because Remove(Length - 1) on an empty builder throws
            // ArgumentOutOfRangeException.
            strSql.Append("insert into Belrator_BillIndex(");
            // Drops the last trailing comma. For example, "BillNumberID,LoginId," becomes
            // "BillNumberID,LoginId".
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // Returns the new row's identity in the same batch, which is expected to be the Num
            // key that Update, Delete and GetModel use.
            strSql.Append(";select @@IDENTITY");
            // Sends the parameters as an array, in the order they were added, to match the
            // placeholders.
            object obj = SQLDBManger.getDbHelper(DbName).GetSingle(strSql.ToString(), parameters.ToArray());
            // A null scalar gives 0, so 0 means the insert returned no id.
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
        public bool Update(string DbName, Model.Belrator_BillIndex model)
        {
            // Rewrites a set list of columns on the row whose Num matches. A null property is
            // written as SQL NULL, not left alone, so the caller must pass a fully loaded model to
            // keep the existing values.
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Each branch below adds "col=@col," or "col= null ,". Every branch adds a comma, so
            // there is always one left over to remove.
            strSql.Append("update Belrator_BillIndex set ");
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

            // Unlike Add, empty strings in the payment fields are not skipped here; they are bound
            // and written as given.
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
            // State is bound from the model here, while Add always writes '1'.
            if (model.State != null)
            {
                strSql.Append("State=@State,");
                parameters.Add(new SqlParameter("@State", model.State));
            }
            else
            {
                strSql.Append("State= null ,");
            }
            // Finds the last comma, which belongs to the final State branch, and removes it so the
            // where clause follows a valid set list.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // model.Num is always bound. If it matches no row, nothing is updated and the method
            // returns false.
            strSql.Append(" where Num=@Num");
            parameters.Add(new SqlParameter("@Num", model.Num));
            // True only when the helper reports at least one affected row.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray()) > 0)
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

            // Deletes by the int key. Num is an int, so putting it straight into the SQL text can
            // only add digits and a minus sign.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BillIndex ");
            strSql.Append(" where Num=" + Num + "");
            // False when no row has that Num.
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
        public bool Delete(string DbName, string BillNumberID)
        {

            // Deletes every row with this BillNumberID, not just one.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BillIndex ");
            strSql.Append(" where BillNumberID=@BillNumberID ");
            SqlParameter[] parameters = {
					new SqlParameter("@BillNumberID", SqlDbType.VarChar)			};
            // Bound as VarChar with no length set; a null argument is passed to the parameter
            // unchanged.
            parameters[0].Value = BillNumberID;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 删除一批数据
        /// </summary>
        public bool DeleteList(string DbName, string Numlist)
        {
            // Numlist is a comma-separated list of Num keys, each bound as its own parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BillIndex ");
            List<string> names = new List<string>();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Each piece is trimmed and parsed with int.Parse. An empty piece, such as the one
            // after a trailing comma, or a non-numeric piece throws FormatException before any SQL
            // runs.
            foreach (string item in Numlist.Split(','))
            {
                // Parameter names come from a running count. For "3, 7", @Num0 is bound to 3 and
                // @Num1 to 7.
                string name = "@Num" + names.Count;
                names.Add(name);
                parameters.Add(new SqlParameter(name, int.Parse(item.Trim())));
            }
            // Gives "where Num in (@Num0,@Num1)"; the list has one placeholder per parsed number.
            strSql.Append(" where Num in (" + string.Join(",", names.ToArray()) + ")  ");
            // True when at least one listed row was deleted, even if other listed Nums did not
            // exist.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString(), parameters.ToArray()) > 0)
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
        public Model.Belrator_BillIndex GetModel(string DbName, int Num)
        {

            // Loads one bill by Num into a model; returns null when no row matches.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1  ");
            // Selects many columns, but only those copied below reach the model; the rest, such as
            // BTypeName and Vchcode, are dropped.
            strSql.Append(" Num,BillNumberID,STypeID_,STypeID2_,LoginID,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" from Belrator_BillIndex ");
            strSql.Append(" where Num=" + Num + "");
            Model.Belrator_BillIndex model = new Model.Belrator_BillIndex();
            // The Num is placed in the SQL text as a number, like in Delete(int), and no
            // parameters are passed.
            DataSet ds = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each field is copied only when its text is not empty. DBNull turns into ""
                // through ToString, so NULL columns leave the model's default value as it is.
                if (ds.Tables[0].Rows[0]["Num"] != null && ds.Tables[0].Rows[0]["Num"].ToString() != "")
                {
                    model.Num = ds.Tables[0].Rows[0]["Num"].ToString();
                }
                if (ds.Tables[0].Rows[0]["BillNumberID"] != null && ds.Tables[0].Rows[0]["BillNumberID"].ToString() != "")
                {
                    model.BillNumberID = ds.Tables[0].Rows[0]["BillNumberID"].ToString();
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
                    model.LoginDate = ds.Tables[0].Rows[0]["LoginDate"].ToString();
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
                // Every copied field is stored as a string, including Num, dates and money.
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
            // Returns all matching rows with the full column list. strWhere is added after "where"
            // as raw SQL text, so it must be a complete, well-formed condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM Belrator_BillIndex ");
            // A blank or whitespace-only filter gives an unfiltered select; a null strWhere throws
            // at Trim.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // Top zero or below leaves out the top clause and returns every matching row.
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" Num,BillNumberID,STypeID_,STypeID2_,LoginId,LoginName,UserTypeID,UserFullName,LoginDate,BillDate,DeviceName,BillType,BillTypeID,BillName,Vchcode,BillCode,BillCheckID,BillCheckCode,BTypeID_,BTypeName,KTypeID_,KTypeName,KTypeID2_,KTypeName2,ETypeID_,ETypeName,DTypeID_,DTypeName,ArriveDate,DlySumQty,DlySumTotal,PreferenceMoney,PayATypeID_,PayATypeName,PayMoney,PriceTrack,Comment,Deleted,State,DetailCounts ");
            strSql.Append(" FROM Belrator_BillIndex ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always added, so filedOrder must be non-empty, or the SQL ends
            // in a bare "order by".
            strSql.Append(" order by " + filedOrder);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts rows using the same raw-text filter rule as GetList.
            strSql.Append("select count(1) FROM Belrator_BillIndex ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Returns 0 when the scalar comes back null; otherwise the count converted to int.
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
            // Numbers the filtered rows with ROW_NUMBER and keeps those whose number lies in the
            // inclusive range from startIndex to endIndex.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM ( ");
            strSql.Append(" SELECT ROW_NUMBER() OVER (");
            // A non-empty orderby is put after "T.", so it must name a column of T. With no
            // orderby, rows are numbered by Num descending, newest identity first.
            if (!string.IsNullOrEmpty(orderby.Trim()))
            {
                strSql.Append("order by T." + orderby);
            }
            else
            {
                strSql.Append("order by T.Num desc");
            }
            // The where clause runs inside the subquery, so the numbering counts only rows that
            // pass the filter.
            strSql.Append(")AS Row, T.*  from Belrator_BillIndex T ");
            if (!string.IsNullOrEmpty(strWhere.Trim()))
            {
                strSql.Append(" WHERE " + strWhere);
            }
            strSql.Append(" ) TT");
            // Row numbers start at 1 and both ends are included. For pages of 10, page 2 is
            // startIndex 11 and endIndex 20, which returns 10 rows.
            strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }


        #region 部门编码
        /// <summary>
        /// Finds the department code for an employee's typeid.
        /// </summary>
        public string GetDtypeId(string DbName, string typeid)
        {
            string dtypeid = string.Empty;
            // Joins employee to Department on the department's full name, not on a code. A renamed
            // department therefore breaks the match.
            string sql = "SELECT b.typeid  FROM employee a JOIN Department b ON a.Department=b.FullName WHERE a.typeid=@typeid";
            DataTable dtable = SQLDBManger.getDbHelper(DbName).Query(sql, new SqlParameter("@typeid", typeid)).Tables[0];
            // Only the first match is used; with no match, or a NULL code, the result is an empty
            // string.
            if (dtable.Rows.Count > 0) dtypeid = dtable.Rows[0][0].ToString();
            return dtypeid;
        }
        #endregion
        #endregion  BasicMethod

    }
}
