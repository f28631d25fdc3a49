/*
 * Serves a web back office's reads and writes against a SQL Server database: customer change
 * requests, the customer tree, visit sign-ins, image and sign-in counts, favourites, visit plans,
 * sales routes and user rights. Each method builds SQL text by concatenation and runs it through
 * SQLDBManger.getDbHelper(DBName); text values pass through EscapeSqlText and numeric filters
 * through EscapeSqlNumber. Customer change requests move through the Belrator_UpdateCustomer
 * flags: SaveModifyBtype sets Checkzt to '0', CustomerCheck sets it to '1', and PLTJData copies
 * approved rows with Uploadzt '0' into btype and sets Uploadzt to '1'. The paged queries treat
 * page as a row offset, not a page index. The class keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using DBUtility.DBManager;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. A null input returns null, and string concatenation or
        /// string.Format then turns that null into an empty string.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Passes the text through unchanged only if it parses as an invariant-culture float, such
        /// as "12.5" or "-3e2", and otherwise returns the SQL keyword NULL. A null input, "abc", or
        /// "1,000" gives NULL, because NumberStyles.Float does not allow thousands separators. Any
        /// comparison against NULL then matches no rows.
        /// </summary>
        private static string EscapeSqlNumber(string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? value : "NULL";
        }

        /// <summary>
        /// Removes every pending change request for the customer, whatever its Checkzt or Uploadzt
        /// state, and returns the helper's affected-row count.
        /// </summary>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            string Sql = string.Format(" delete from Belrator_UpdateCustomer where  btypeid = '{0}'", EscapeSqlText(id));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql);
        }

        /// <summary>
        /// Returns a change request side by side with the live btype values: old contact fields
        /// come from btype and new ones from the request. Users, route and area are left-joined, so
        /// missing lookups show as nulls.
        /// </summary>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable Sql = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(" SELECT  btype.typeid,c.BtypeName,c.image1,btype.linkman1 oldperson,btype.linktel1 oldtel,btype.linkmobile1 oldphone,"));
            sb.Append(" c. Person NewPerson, c.Mobile  NewTel,  ");
            sb.Append(" c.Phone NewPhone,c.Longitude, c.Latitude,");
            sb.Append(" c. Distance, c.LineID,belrator_btypelode.fullname lodefullname, checkname.LoginID shenheid,checkname.LoginName checkname,");
            sb.Append(" c.CheckDate,c.Checkzt, btype.typeId btypeid,btype.UserCode busercode,btype.FullName bfullname ");
            // Shows the address stored on the request, and falls back to the current btype address
            // when the request left it null or empty.
            sb.Append(" ,case when isnull(c.OldAddress,'')='' then  btype.TelAndAddress  else c.OldAddress end OldAddress,c.NewAddress ");
            sb.Append(" ,c.UpdateReason,c.date uploaddate,upload.LoginName uploadname,  c.loginid,AreaType.FullName area");
            sb.Append(" from Belrator_UpdateCustomer   c  ");
            sb.Append(" left join btype on btype.typeid=c.Btypeid");
            sb.Append(" left join belrator_user upload ");
            sb.Append(" on upload.LoginID=c.loginid  and upload.IsStop='0' and upload.Deleted='0'");
            sb.Append(" left join belrator_btypelode on belrator_btypelode.num=c.LineID");
            sb.Append(" left join Belrator_User checkname on c.Checkid=checkname.LoginID  and checkname.IsStop='0' and checkname.Deleted='0' ");
            sb.Append(" left join AreaType on  ");
            sb.Append(" btype.AreaTypeID=AreaType.typeId where 1=1 ");
            // This filter is on the left-joined btype, so a request whose btypeid has no btype row
            // is not returned.
            sb.Append(" and btype.typeid = '" + EscapeSqlText(typeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// Overwrites the customer's existing request row, or rows, rather than inserting one. A
        /// customer with no request row is left unchanged and the call returns 0.
        /// </summary>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress,string btypeName, string DBName)
        {
            string dateTime = DateTime.Now.ToString("yyyy-MM-dd");
            // The placeholders are out of order: {3} is the typeid in the WHERE clause, and {4}
            // and {5} are the phone and name. newTel goes to Mobile and newPhone goes to phone.
            // Checkzt is reset to '0', so any edit needs a new CustomerCheck before PLTJData will
            // apply it.
            string StrSql = string.Format(" update Belrator_UpdateCustomer set Person='{0}',Mobile='{1}',NewAddress='{2}',phone='{4}',btypeName='{5}',date='{6}',Checkzt='0' where  btypeid = '{3}'", EscapeSqlText(newPerson), EscapeSqlText(newTel), EscapeSqlText(newAddress), EscapeSqlText(typeid), EscapeSqlText(newPhone), EscapeSqlText(btypeName), dateTime);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql);
        }


        /// <summary>
        /// Approves the request by setting Checkzt to '1' and recording the approver and today's
        /// date, in yyyy-MM-dd form, as both CheckDate and date. It returns true only when at least
        /// one request row was updated.
        /// </summary>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            string sql = "update Belrator_UpdateCustomer set  Checkzt='1',CheckDate='" + DateTime.Now.ToString("yyyy-MM-dd") + "',Checkid='" + EscapeSqlText(loginId) + "',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where Btypeid='" + EscapeSqlText(cid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// Applies approved, not yet applied requests for one customer. Each request updates the
        /// btype contact fields, the stored coordinates and the customer-route link. Any exception
        /// is caught and turned into false, so statements that ran before the failure stay applied.
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            Dictionary<String, Object> retval = new Dictionary<String, Object>();
            bool flag = false;
            try
            {
                // Picks only rows with Checkzt '1', Uploadzt '0' and a non-empty BtypeName. The
                // inner join to btype skips requests for customers that no longer exist, and the
                // left join to belrator_btypelode brings in the route owner, etypeid.
                string sql1 = " select c.loginid, btype.typeid btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID ,"
                                 + " belrator_btypelode.etypeid,c.phone,c.btypename  from btype,Belrator_UpdateCustomer c "
                                  + " left join belrator_btypelode on belrator_btypelode.num=c.LineID where btype.typeid=c.btypeid and"
                                  + " c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + EscapeSqlText(typeid) + "' ";
                DataTable dt_customer = SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
                if (dt_customer.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_customer.Rows.Count; i++)
                    {
                        // This sends two statements in one batch: the btype update, then setting
                        // Uploadzt to '1' on the same requests. A request applied this way is
                        // therefore not picked up again by a later call.
                        string sql = " update btype set person='" + EscapeSqlText(dt_customer.Rows[i]["Person"]) + "',Tel1='" + EscapeSqlText(dt_customer.Rows[i]["Mobile"]) + "',"
                                           + " TelAndAddress='" + EscapeSqlText(dt_customer.Rows[i]["newaddress"]) + "'," +
                                           " linktel1='" + EscapeSqlText(dt_customer.Rows[i]["phone"]) + "',FullName='" + EscapeSqlText(dt_customer.Rows[i]["btypename"]) + "'" +
                                           " where  typeid='" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "' "
                                            + " update Belrator_UpdateCustomer set Uploadzt='1',date='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  where "
                                           + "btypeid='" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "' and Checkzt='1' and Uploadzt='0' ";
                        // flag is overwritten on every pass, so the return value reflects only the
                        // last row's batch. A result above zero counts as success.
                        if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }

                        // Copies the request's coordinates onto the customer's existing
                        // Belrator_Latitude row or rows. If no row exists, nothing is inserted.
                        string sql_latitude = " update Belrator_Latitude set longitude='" + EscapeSqlText(dt_customer.Rows[i]["Longitude"])
                                            + "',latitude='" + EscapeSqlText(dt_customer.Rows[i]["Latitude"]) + "',"
                                            + " xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd") + "' where  "
                                            + " btypeid='" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "' ";
                        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_latitude);


                        // Looks up the customer-route link by the pair of customer and uploader
                        // login. This decides whether the link is updated or inserted.
                        string SqlBtypelode = " select * from  Belrator_BtypeCusLode where "
                                             + "    btypeid='" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "' and loginid='" + EscapeSqlText(dt_customer.Rows[i]["loginid"]) + "' ";
                        DataTable dt_BtypeCusLode = SQLDBManger.getDbHelper(DBName).Query(SqlBtypelode).Tables[0];
                        string Sql_Btypelode = "";
                        if (dt_BtypeCusLode.Rows.Count > 0)
                        {
                            // On update, the link takes the new route and has its loginid replaced
                            // by that route's owner, etypeid, not the uploader. If LineID matched
                            // no route, etypeid is null, and the value is written as an empty
                            // string.
                            Sql_Btypelode = " update Belrator_BtypeCusLode set lodeid='" + EscapeSqlText(dt_customer.Rows[i]["LineID"]) + "',loginid='" + EscapeSqlText(dt_customer.Rows[i]["etypeid"]) + "'"
                                           + " where btypeid='" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "' and loginid='" + EscapeSqlText(dt_customer.Rows[i]["loginid"]) + "' ";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql_Btypelode);
                        }
                        else
                        {
                            // A new link is created only when the request names a route, and it
                            // stores the uploader's loginid. With no LineID, a customer without a
                            // link stays without one.
                            if (dt_customer.Rows[i]["LineID"].ToString() != "")
                            {
                                Sql_Btypelode = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + EscapeSqlText(dt_customer.Rows[i]["btypeid"]) + "','" + EscapeSqlText(dt_customer.Rows[i]["LineID"]) + "','" + EscapeSqlText(dt_customer.Rows[i]["loginid"]) + "') ";
                                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql_Btypelode);
                            }

                        }

                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Lists active users, meaning IsStop '0' and Deleted 0, excluding SysType '8'. The columns
        /// are renamed TypeID_ and FullName, with an empty Comment, so the result has the same
        /// column shape as other selection lists.
        /// </summary>
        public override DataTable GetLoginUserList(string DbName)
        {
            string sql = "Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8'  AND Deleted=0 ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Pages through btype rows and numbers them by parid. Rows page+1 to page+pagesize are
        /// returned; for example page=20 and pagesize=10 gives rows 21 to 30.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sql = " select * from (";
            string pars = "";
            // With no parent given, browsing starts at the nodes whose parid is 'root'.
            if (string.IsNullOrEmpty(parid))
            {

                pars = " and  b.parid ='root'";
            }
            else
            {
                pars = " and  b.parid ='" + EscapeSqlText(parid) + "'";
            }
            // A search text replaces the parent filter entirely. selType "1" searches user codes,
            // selType "2" searches full names, and both keep only leaves, where sonnum is 0. Any
            // other selType ignores the text and keeps the parent filter.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    pars = " and  b.usercode like '%" + EscapeSqlText(nameORcode) + "%'  and b.sonnum=0";
                }
                else if (selType == "2")
                {
                    pars = " and  b.fullname like '%" + EscapeSqlText(nameORcode) + "%' and b.sonnum=0";
                }
            }
            sql = sql + " select  ROW_NUMBER()over(order by b.parid) NumId, b.typeid TypeID_,TelAndAddress address,  b.parid,b.sonnum sonnum,b.usercode usercode,b.fullname fullname,a.FullName Area , b.comment  from btype b LEFT JOIN  AreaType  a ON a.typeId=b.areatypeid where 1=1 and b.deleted='0' " + pars + ") t where t.NumId between " + (page + 1) + " and " + (page + pagesize) + " order by parid";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Count overload with the same parent and search rules as the paged query, so the total
        /// matches what that query pages through.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string sql = "";

            string pars = "";
            if (string.IsNullOrEmpty(parid))
            {

                pars = " and  parid ='root'";
            }
            else
            {
                pars = " and  parid ='" + EscapeSqlText(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    pars = " and  usercode like '%" + EscapeSqlText(nameORcode) + "%' and sonnum=0";
                }
                else if (selType == "2")
                {
                    pars = " and  fullname like '%" + EscapeSqlText(nameORcode) + "%' and sonnum=0";
                }
            }
            sql = sql + "select count(*)  from btype   where 1=1 and deleted='0'" + pars + " ";

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// Moves one level up the tree. It lists every non-deleted btype row whose parid equals the
        /// parid of the node whose typeid is passed in, meaning that node and its siblings. Paging
        /// works as in GetcustomerSelect.
        /// </summary>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {

            if (string.IsNullOrEmpty(parid))
            {
                // With no node given, it starts from typeid '00000'.
                parid = "00000";
            }
            string sql = "select * from ( select ROW_NUMBER()over(order by b.parid) NumId, b.typeid TypeID_,TelAndAddress address,  b.parid,b.sonnum sonnum,b.usercode usercode,b.fullname fullname,a.FullName Area , b.comment from btype  b LEFT JOIN  AreaType  a ON a.typeId=b.areatypeid  where b.deleted=0 and b.parid in (select parid from btype  where deleted=0 and  typeid='" + EscapeSqlText(parid) + "' ) ) t where  t.NumId between " + (page + 1) + " and " + (page + pagesize) + " order by parid";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Count overload matching GetBackcustomerSelect. It applies the same '00000' default and
        /// the same sibling filter.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            string sql = "select count(*)  from btype  where deleted=0 and  parid in (select parid from btype  where deleted=0 and  typeid='" + EscapeSqlText(parid) + "') ";

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
        }

        /// <summary>
        /// Returns one page of check-in sign-ins (QIANTYPE '1') with customer, route and employee
        /// names. count receives the total number of distinct rows before paging. INTIME and
        /// OUTTIME are filled in afterwards in C#.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable dt = new DataTable();
            StringBuilder sbr = new StringBuilder();
            string condition = "";
            string employcondition = "";
            // The employee filter applies only when loginid is given; otherwise EtypeId is ignored
            // and every employee's sign-ins qualify.
            if (!string.IsNullOrEmpty(loginid))
            {

                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // When EtypeId equals loginid, the user's own sign-ins are included. Rows for
                    // EtypeId through BELRATOR_USERRIGHT are also included when the user holds a
                    // right to themselves.
                    if (EtypeId == loginid)
                    {
                        employcondition = " AND  RIGHTID='" + EscapeSqlText(EtypeId) + "' ";
                        condition = "  AND (A.EMPLOYEEID='" + EscapeSqlText(loginid) + "'    OR    A.EMPLOYEEID IN" +
                                    " (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + EscapeSqlText(loginid) + "' " +
                                    employcondition + ")     )  ";
                    }
                    else
                    {
                        // When EtypeId is another employee, that employee's sign-ins appear only
                        // if loginid holds a right row for them. Without that row, the result is
                        // empty.
                        employcondition = " AND  RIGHTID='" + EscapeSqlText(EtypeId) + "' ";
                        condition = "  AND  A.EMPLOYEEID IN" +
                                    " (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + EscapeSqlText(loginid) + "' " +
                                    employcondition + ")       ";
                    }

                }
                else
                {
                    // With no EtypeId, the filter covers the user plus every employee listed as a
                    // RIGHTID for them.
                    condition = "  AND (A.EMPLOYEEID='" + EscapeSqlText(loginid) + "'    OR " +
                                " A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" +
                                EscapeSqlText(loginid) + "' " + employcondition + ") )      ";
                }
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                condition = condition + " AND B.TYPEID='" + EscapeSqlText(BtypeId) + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                // Compares the first ten characters of TIME as text. This behaves as a date range
                // only when TIME and the bounds both use the yyyy-MM-dd layout.
                condition = condition + " AND SUBSTRING(A.TIME,1,10) >='" + EscapeSqlText(BeginTime) + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {

                condition = condition + " AND SUBSTRING(A.TIME,1,10)<='" + EscapeSqlText(EndTime) + "'";
            }
            if (!string.IsNullOrEmpty(minAccuracy)) //最小精度
            {
                condition = condition + " AND A.ACCURACY>=" + EscapeSqlNumber(minAccuracy);
            }
            if (!string.IsNullOrEmpty(maxAccuracy)) //最大精度
            {
                condition = condition + " AND A.ACCURACY<=" + EscapeSqlNumber(maxAccuracy);
            }
            sbr.Append("  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            sbr.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            sbr.Append("  A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            sbr.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            sbr.Append(" WHERE 1=1 " + condition + " )E ");
            sbr.Append("  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");

            // First pass: the unpaged query is used only to set count from its row count.
            dt = SQLDBManger.getDbHelper(DBName).Query(sbr.ToString()).Tables[0];
            count = dt.Rows.Count;
            sbr = new StringBuilder();
            // Second pass: the same filter, numbered by TIME and cut to rows page+1 to
            // page+pagesize. This version also adds the customer's registered address as ADDRESS
            // and renames the sign-in address to BFADDRESS.
            sbr.Append(" SELECT * FROM (SELECT  ROW_NUMBER()OVER(ORDER BY TIME) NUMID, A.* FROM  (SELECT DISTINCT E.*,");
            sbr.Append(" D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,");
            sbr.Append("  C.FULLNAME LNAME,B.FULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.TELANDADDRESS ADDRESS  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            sbr.Append(" A.BTYPEID=B.TYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.TYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            sbr.Append("  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  ");
            sbr.Append("  WHERE 1=1 " + condition);
            sbr.Append(")E  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )A)T WHERE T.NUMID BETWEEN " + (page + 1) + " AND " + (page + pagesize) + " ");
            dt = SQLDBManger.getDbHelper(DBName).Query(sbr.ToString()).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows with no ENDTIME keep an empty INTIME and cannot supply an OUTTIME to the
                // next row.
                if (dt.Rows[i]["ENDTIME"].ToString() != "")
                {
                    DateTime t1 = Convert.ToDateTime(dt.Rows[i]["ENDTIME"]);
                    DateTime t2 = Convert.ToDateTime(dt.Rows[i]["TIME"]);
                    TimeSpan dt3 = t1.Subtract(t2);
                    double ts = dt3.TotalMinutes;
                    ts = double.Parse(ts.ToString());
                    // INTIME is the stay, from TIME to ENDTIME, in whole minutes. For example,
                    // 09:00 to 09:25 gives "25分钟".
                    dt.Rows[i]["INTIME"] = ts.ToString("0") + "分钟";
                    // OUTTIME is the travel gap, written on the following row. It applies only
                    // when that row is for the same employee, at a different customer, on the same
                    // calendar day. For example, if row i ends at 09:25 and row i+1 starts at
                    // 09:40, row i+1 gets "15分钟". The pairing only sees adjacent rows within the
                    // current page.
                    if (i != dt.Rows.Count - 1 && dt.Rows[i]["EMPLOYEEID"].ToString() == dt.Rows[i + 1]["EMPLOYEEID"].ToString() && dt.Rows[i]["BTYPEID"].ToString() != dt.Rows[i + 1]["BTYPEID"].ToString())
                    {
                        if (Convert.ToDateTime(dt.Rows[i]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(dt.Rows[i + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                        {
                            DateTime t3 = Convert.ToDateTime(dt.Rows[i + 1]["TIME"]);
                            DateTime t4 = Convert.ToDateTime(dt.Rows[i]["ENDTIME"]);
                            TimeSpan dt4 = t3.Subtract(t4);
                            ts = dt4.TotalMinutes;
                            ts = double.Parse(ts.ToString());
                            dt.Rows[i + 1]["OUTTIME"] = ts.ToString("0") + "分钟";

                        }
                    }

                }

            }

            return dt;
        }

        /// <summary>
        /// Lists product favourites together with the product name or code and the user's name.
        /// Each non-empty filter adds a LIKE contains-match, and the filters are combined with AND.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string where = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                where = where + " and b.fullname like " + "'%" + EscapeSqlText(fullname) + "%' ";
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                where = where + " and c.loginname like " + "'%" + EscapeSqlText(loginname) + "%' ";
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                where = where + " and b.usercode like " + "'%" + EscapeSqlText(usercode) + "%' ";
            }
            StringBuilder strSql = new StringBuilder();
            // The inner joins drop favourites whose product or user row is missing. b.deleted=0
            // also hides deleted products.
            strSql.Append(" select  a.Nub,a.Ptypeid_ ptypeid,b.fullname FullName,b.usercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.typeid ");
            strSql.Append(" join belrator_user c on a.loginid=c.loginid  where  b.deleted=0 " + where);
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes a single favourite by its Nub key and returns the affected-row count.
        /// </summary>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            string StrSql = string.Format(" delete from Belrator_PtypeCollection where  nub = '{0}'", EscapeSqlText(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql);
        }

        /// <summary>
        /// Returns, per customer, the number of sign-ins and the number of uploaded images, with
        /// route and salesman details.
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string sql1 = "";
            string sql2 = "";
            string sql3 = "";
            // ifs "1" lists the children of btypeid, which defaults to '00001', and excludes
            // typeid '00000'. Otherwise, a given btypeid selects that one leaf customer and also
            // filters sign-ins and images to it. With no btypeid, no customer filter is applied.
            if (ifs == "1")
            {
                if (string.IsNullOrEmpty(btypeid))
                {
                    btypeid = "00001";
                }
                sql1 = " and (b.parid ='" + EscapeSqlText(btypeid) + "' ) and ( b.typeid!='00000')   ";
            }
            else
            {
                if (!string.IsNullOrEmpty(btypeid))
                {
                    sql1 = " and b.TypeID='" + EscapeSqlText(btypeid) + "' and b.sonnum='0' ";
                    sql2 = " and BtypeID='" + EscapeSqlText(btypeid) + "' ";
                    sql3 = " and u.btypeid='" + EscapeSqlText(btypeid) + "' ";
                }
            }
            // iFsql is the prefix used in the grouping below. For '00000' it is empty, so the key
            // length is 5.
            string iFsql = "";
            if (btypeid == "00000")
            {
                iFsql = "";
            }
            else
            {
                iFsql = EscapeSqlText(btypeid);
            }
            if (!string.IsNullOrEmpty(starttime))
            {
                sql2 = sql2 + " and substring(time,1,10)>='" + EscapeSqlText(starttime) + "' ";
                sql3 = sql3 + " and  substring(u.billdate,1,10)>='" + EscapeSqlText(starttime) + "' ";
            }
            if (!string.IsNullOrEmpty(endtime))
            {
                sql2 = sql2 + " and substring(time,1,10)<='" + EscapeSqlText(endtime) + "' ";
                sql3 = sql3 + " and  substring(u.billdate,1,10)<='" + EscapeSqlText(endtime) + "'  ";
            }
            string sql4 = string.Empty;
            // chk1 "a" keeps customers with no sign-ins; any other value requires SignCount to be
            // non-zero. chk2 "b" does the same for ImageCount.
            if (chk1 == "a")
            {
                sql4 += " and 1=1 ";
            }
            else
            {
                sql4 += " and SignCount!='0' ";
            }
            if (chk2 == "b")
            {
                sql4 += " and 1=1 ";
            }
            else
            {
                sql4 += " and ImageCount!='0' ";
            }
            sb.Append("select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            sb.Append("  SELECT distinct b.typeId BtypeId, b.FullName BName,b.UserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            sb.Append("  d.LoginId,d.LoginName,b.Sonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.typeId    ");
            sb.Append(" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num   ");
            sb.Append("    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + sql1 + "  )wc  ");
            sb.Append("  left join( select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            sb.Append("   from ( ");
            // Sign-ins are grouped by the first len(iFsql)+5 characters of BtypeID and joined to
            // wc.BtypeId on that prefix. For example, with iFsql '00001' each count is keyed by 10
            // characters, so all ids sharing those 10 characters add to one row. Rows with
            // obligate2 '1' are not counted.
            sb.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + iFsql + "')+5) BtypeID  from Belrator_Signing  ");
            sb.Append("  where Belrator_Signing.obligate2!='1'   ");
            sb.Append("   " + sql2);
            sb.Append("   group by  subString(BtypeID,1,len('" + iFsql + "')+5)  ");
            sb.Append("  )qian group by  qian.BtypeID   ");
            sb.Append("  )qiandao on  SubString(qiandao.BtypeID,1,len('" + iFsql + "')+5)=wc.BtypeId  left JOIN ");
            sb.Append("  (");
            // Counts image list rows, not upload bills, using the same prefix keying. A bill with
            // three images adds 3 to the count.
            sb.Append("  select SubString(u.btypeid,1,len('" + iFsql + "')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            sb.Append("  u.billid=l.billid " + sql3);
            sb.Append("    group by SubString(u.btypeid,1,len('" + iFsql + "')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('" + iFsql + "')+5)  ) t where 1=1 " + sql4 + "");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// Inserts a visit-plan header whose start and end dates are both set to date. name is
        /// stored in etypename, the name column is left empty, the flag columns are '0', and
        /// xiwamaxtime is set to the current time.
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime)  values('" + EscapeSqlText(billid) + "','','" + EscapeSqlText(etypeid) + "','" + EscapeSqlText(name) + "','" + EscapeSqlText(date) + "','" + EscapeSqlText(date) + "','','0','0','0','0','0','0','0','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// Updates the plan's employee, employee name and both dates, keeping start and end equal
        /// as on insert. Other columns are left unchanged.
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update Belrator_EmBaiCusPlan set etypeid='" + EscapeSqlText(etypeid) + "',etypename='" + EscapeSqlText(name) + "',billdate='" + EscapeSqlText(date) + "',enddate='" + EscapeSqlText(date) + "' where billid='" + EscapeSqlText(billid) + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// Returns the plan detail rows linking this plan to this customer. A non-empty result
        /// means the customer is already on the plan.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlText(billid) + "' and customerid='" + EscapeSqlText(customerid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            //1、首先查询总数 
            string sCount = "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";
            // The direct (int) unbox works because SQL Server's COUNT(*) returns int. Filtering on
            // B.ISSTOP also excludes routes whose owner matches no user row.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sCount);
            //2、查询分页数据
            StringBuilder builder = new StringBuilder();
            // Routes are numbered by NUM and rows page+1 to page+pagesize are returned, using the
            // same filter as the count.
            builder.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0)T WHERE T.NID BETWEEN {0} AND {1} ", page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns how many routes the given owner already has with this exact name, ignoring
        /// routes whose obligate1 is '1'. A result above zero means the name is taken.
        /// </summary>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            string sql = " select * from Belrator_BtypeLode where fullname='" + EscapeSqlText(lodeName) + "' and obligate1!='1' and ETypeId='" + EscapeSqlText(etypeid) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Builds the column list and value list only from non-null arguments, so a null leaves
        /// that column to its database default, while an empty string is inserted as ''.
        /// </summary>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder builderSql = new StringBuilder();
            StringBuilder builderSql1 = new StringBuilder();
            StringBuilder builderSqlVal = new StringBuilder();
            if (lodeusercode != null) { builderSql.Append("Usercode,"); builderSqlVal.Append("'" + EscapeSqlText(lodeusercode) + "',"); }
            if (lodename != null) { builderSql.Append("Fullname,"); builderSqlVal.Append("'" + EscapeSqlText(lodename) + "',"); }
            if (lodecomment != null) { builderSql.Append("Comment,"); builderSqlVal.Append("'" + EscapeSqlText(lodecomment) + "',"); }
            if (etypeid != null) { builderSql.Append("EtypeId,"); builderSqlVal.Append("'" + EscapeSqlText(etypeid) + "',"); }
            builderSql1.Append("insert into Belrator_BtypeLode(");
            // Removes the trailing comma. If all four arguments are null, both builders are empty
            // and Remove(-1) throws ArgumentOutOfRangeException.
            builderSql1.Append(builderSql.ToString().Remove(builderSql.Length - 1));
            builderSql1.Append(")");
            builderSql1.Append(" values (");
            builderSql1.Append(builderSqlVal.ToString().Remove(builderSqlVal.Length - 1));
            builderSql1.Append(");");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builderSql1.ToString());
        }

        /// <summary>
        /// Deletes the route and every customer link pointing at it in one batch, so no link is
        /// left referring to a missing route.
        /// </summary>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder builderSql1 = new StringBuilder();
            builderSql1.Append(" delete from Belrator_BtypeLode where num='" + EscapeSqlText(num) + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + EscapeSqlText(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builderSql1.ToString());
        }

        /// <summary>
        /// Unlike NewBtypeLode, a null argument here sets its column to NULL. All four columns are
        /// therefore always written.
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder builderSql = new StringBuilder();
            builderSql.Append("update Belrator_BtypeLode set ");
            if (lodeusercode != null) { builderSql.Append("Usercode='" + EscapeSqlText(lodeusercode) + "',"); }
            else builderSql.Append("Usercode= null ,");
            if (lodename != null) { builderSql.Append("Fullname='" + EscapeSqlText(lodename) + "',"); }
            else { builderSql.Append("Fullname= null ,"); }
            if (lodecomment != null) { builderSql.Append("Comment='" + EscapeSqlText(lodecomment) + "',"); }
            else { builderSql.Append("Comment= null,"); }
            if (etypeid != null) { builderSql.Append("EtypeId='" + EscapeSqlText(etypeid) + "',"); }
            else { builderSql.Append("EtypeId= null,"); }
            // Every branch above ends with a comma, so the last comma is always the one before
            // WHERE.
            int rowIdx = builderSql.ToString().LastIndexOf(",");
            builderSql.Remove(rowIdx, 1);
            // num goes through EscapeSqlNumber; a non-numeric value becomes Num=NULL, which
            // matches no rows.
            builderSql.Append(" where Num=" + EscapeSqlNumber(num));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(builderSql.ToString());

        }

        /// <summary>
        /// Pages through the users visible to loginid: everyone listed as its RightID, plus loginid
        /// itself added by the UNION ALL. Only active, non-deleted users with a non-empty LoginID
        /// are included.
        /// </summary>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            //1、首先查询总数 
            string sCount = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", EscapeSqlText(loginid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sCount);
            StringBuilder builder = new StringBuilder();
            // Paging uses TOP pagesize over rows not among the first page rows by u.num, so page
            // is a row offset. For example, page=10 and pagesize=10 returns the 11th to 20th
            // users.
            builder.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            builder.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            builder.Append(" from Belrator_User u, ");
            builder.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + EscapeSqlText(loginid) + "' UNION ALL SELECT '" + EscapeSqlText(loginid) + "' AS RightID) Tb ");
            builder.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            builder.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            builder.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + EscapeSqlText(loginid) + "' UNION ALL SELECT '" + EscapeSqlText(loginid) + "' AS RightID) Tb ");
            builder.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            builder.Append(" ORDER BY u.num) ");
            builder.Append(" ORDER BY u.num; ");
            return SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }


        /// <summary>
        /// strWhere is inserted verbatim after WHERE 1=1 in both the count and the page query, so
        /// the total and the page use the same filter. It must start with a connective such as AND.
        /// </summary>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            //1、首先查询总数 
            string sCount =string.Format( "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}",strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sCount);
            //2、查询分页数据
            StringBuilder builder = new StringBuilder();
            // Returns the route owner as LOGINID and the owner's name as ENAME. Unlike
            // GetTableBtypeLode, there is no ISSTOP filter, so routes whose owner is stopped or
            // missing are still listed.
            builder.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY A.NUM) NID,A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,
                                    A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(builder.ToString()).Tables[0];
        }
    }

}
