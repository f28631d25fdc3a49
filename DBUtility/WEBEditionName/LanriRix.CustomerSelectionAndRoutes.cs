/*
 * Applies approved customer edits and serves customer, route, check-in and visit-plan data by
 * building SQL Server text and running it through the helper that SQLDBManger.getDbHelper returns
 * for the named database. Every caller-supplied string passes through SqlEscape before it is
 * placed inside a quoted literal. Most list methods page with the same pattern: TOP pagesize over
 * rows whose key is NOT IN the TOP page keys. A matching count query or overload supplies the
 * total for those lists. PLTJData is the only method here that writes to several tables in turn
 * for each row it reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, so O'Neil becomes
        /// O''Neil. A null input comes back as null, and concatenating null into a string adds
        /// nothing, so a null argument ends up as '' in the SQL.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override bool PLTJData(string typeid, string DBName)
        {
            // This flag is overwritten on every row from that row's first batch, so the method
            // returns the result for the last row processed. It stays false when no rows match or
            // an exception is thrown.
            bool f = false;
            try
            {
                // belrator_btypelode is left-joined, so etypeid is null for an edit with no route.
                // Only edits with Checkzt '1' and Uploadzt '0' are read, and only for customers
                // that are neither stopped nor deleted.
                string sql = @" select c.loginid, btype.btypeid,c.newaddress,c.Person,c.Mobile,c.Longitude,c.Latitude,c.LineID,belrator_btypelode.etypeid ,c.phone,c.btypename  
                                            from btype,Belrator_UpdateCustomer c left join belrator_btypelode on belrator_btypelode.num=c.LineID 
                                            where btype.btypeid=c.btypeid  AND btype.isStop='0' AND btype.DELETED='0' and c.Checkzt='1' and c.Uploadzt='0' and (c.BtypeName!='' and  c.BtypeName is not null) and c.btypeid='" + SqlEscape(typeid) + @"' ";
                // The index 0 in Tables[0] assumes that Query returns a DataSet with at least one
                // table.
                DataTable data = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (data.Rows.Count > 0)
                {
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        // Each matched edit is copied onto the btype master row. Mobile goes to
                        // telandaddress, newaddress goes to Area and phone goes to mophone.
                        string str = " update btype set bfullname='" + SqlEscape(data.Rows[i]["BtypeName"].ToString()) + "',telandaddress='" + SqlEscape(data.Rows[i]["Mobile"].ToString()) + "', Area='" + SqlEscape(data.Rows[i]["newaddress"].ToString()) + "', mophone='" + SqlEscape(data.Rows[i]["phone"].ToString()) + "', person='" + SqlEscape(data.Rows[i]["Person"].ToString()) + "' where  btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "' ";
                        // This is sent in the same batch as the btype update. It marks every
                        // pending edit for this btypeid as uploaded and stamps today's date, so
                        // the next call will not read these edits again.
                        str += " update Belrator_UpdateCustomer set Uploadzt='1',date='" + System.DateTime.Now.ToString("yyyy-MM-dd")+ @"'  where btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "' and Checkzt='1' and Uploadzt='0' ";
                        // The batch counts as a success when ExecuteSql returns a positive value.
                        f = (SQLDBManger.getDbHelper(DBName).ExecuteSql(str) > 0);

                        // count(*) always returns exactly one row. It decides whether the
                        // coordinates are updated in place or inserted as a new Belrator_Latitude
                        // row.
                        DataTable dataf = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(@" select count(*) from Belrator_Latitude where btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "'   ").Tables[0];
                        string str1 = "";
                        if (dataf.Rows.Count > 0)
                        {
                            // A customer that already has coordinate rows gets them overwritten. A
                            // customer with none gets a single new row, and both cases stamp
                            // today's date in xiwamaxtime.
                            if (int.Parse(dataf.Rows[0][0].ToString()) > 0)
                            {
                                str1 = " update Belrator_Latitude set longitude='" + SqlEscape(data.Rows[i]["Longitude"].ToString()) + "',latitude='" + SqlEscape(data.Rows[i]["Latitude"].ToString()) + "',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd")  + @"'  where btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "' ";
                            }
                            else
                            {
                                str1 = "  insert into Belrator_Latitude (longitude,latitude,btypeid,xiwamaxtime) values('" + SqlEscape(data.Rows[i]["Longitude"].ToString()) + "','" + SqlEscape(data.Rows[i]["Latitude"].ToString()) + "','" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + @"') ";
                            }
                        }
                        DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(str1);

                        // Looks for an existing route link keyed by this customer and the login
                        // that submitted the edit.
                        string sq = @" select * from  Belrator_BtypeCusLode where   btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlEscape(data.Rows[i]["loginid"].ToString()) + @"' ";
                        DataTable dts = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sq).Tables[0];
                        string strs = "";
                        if (dts.Rows.Count > 0)
                        {
                            // Both the route and the link's loginid are replaced, and loginid is
                            // set to the route's owner (etypeid). When the edit has no matching
                            // route, the left join yields DBNull, and DBNull.ToString() is "", so
                            // loginid becomes ''.
                            strs = " update Belrator_BtypeCusLode set lodeid='" + SqlEscape(data.Rows[i]["LineID"].ToString()) + "',loginid='" + SqlEscape(data.Rows[i]["etypeid"].ToString()) + @"' where btypeid='" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "' and loginid='" + SqlEscape(data.Rows[i]["loginid"].ToString()) + "' ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strs);
                        }
                        else if (data.Rows[i]["LineID"].ToString() != "")
                        {
                            strs = " insert into Belrator_BtypeCusLode( Btypeid,Lodeid,loginid) values('" + SqlEscape(data.Rows[i]["btypeid"].ToString()) + "','" + SqlEscape(data.Rows[i]["LineID"].ToString()) + "','" + SqlEscape(data.Rows[i]["loginid"].ToString()) + "') ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strs);
                        }
                    }
                }

            }
            catch
            {
                // Statements that ran before the exception have already been sent, and this method
                // does not undo them.
                f = false;
            }
            return f;
        }

        public override DataTable GetLoginUserList(string DbName)
        {
            // The columns are aliased to TypeID_, FullName and Comment, the same shape that the
            // customer list queries return.
            string strSQL =  "Select LoginID TypeID_,LoginName FullName,'' Comment From Belrator_user where IsStop='0' AND SysType!='8' AND Deleted=0 ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSQL).Tables[0];
        }
        /// <summary>
        /// Returns one page of customers. Here page is the number of rows to skip, not a page
        /// index. The inner TOP page query takes the first page btypeids in btypeid order, and the
        /// outer query returns up to pagesize of the remaining ones.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sqlstr = "";
            string strcondition = "";
            // With no parid, the list is limited to the children of the fixed parid '00000'.
            if (string.IsNullOrEmpty(parid))
            {
                strcondition = " and  btype.parid ='00000'";
            }
            else
            {
                strcondition = " and  btype.parid ='" + SqlEscape(parid) + "'";
            }
            // A search term replaces the parid condition instead of being added to it. Selecting
            // by code (selType "1") or by name (selType "2") then searches all rows with
            // bsonnum=0, whatever their parent. Any other selType keeps the parid filter and
            // ignores the term.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strcondition = " and  busercode like '%" + SqlEscape(nameORcode) + "%' and bsonnum=0";
                }
                else if (selType == "2")
                {
                    strcondition = " and  bfullname like '%" + SqlEscape(nameORcode) + "%'  and bsonnum=0";
                }

            }

            // Both the outer query and the NOT IN subquery have to carry the same strcondition and
            // active filters, or skipped and returned rows come from different sets.
            sqlstr += @"
                                select Top " + pagesize + " btypeid TypeID_,Area address, btype.parid,bsonnum sonnum,busercode usercode,"
                                    + @"bfullname fullname,rfullname Area ,bcomment comment  "
                                    + @"from btype "
                                + @"left join AreaType on AreaType.rtypeid=btype.AreaTypeID    "
                                    + @"where 1=1 and btype.deleted='0'  AND btype.isStop='0'  " + strcondition + @" AND btypeid NOT In 
                                (
                                    select TOP " + page + @" btypeid 
                                        from btype 
                                        left join AreaType on AreaType.rtypeid=btype.AreaTypeID    
                                    where 1=1 and btype.deleted='0'  AND btype.isStop='0' " + strcondition + @" order by btypeid
                                )";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// Count overload for the paged GetcustomerSelect. It builds the same condition so the
        /// total matches the pages. The condition uses an unqualified parid because this query has
        /// no AreaType join.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlstr = "";
            string strcondition = "";
            if (string.IsNullOrEmpty(parid))
            {
                strcondition = " and  parid ='00000'";
            }
            else
            {
                strcondition = " and  parid ='" + SqlEscape(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strcondition = " and  busercode like '%" + SqlEscape(nameORcode) + "%'  and bsonnum=0";
                }
                else if (selType == "2")
                {
                    strcondition = " and  bfullname like '%" + SqlEscape(nameORcode) + "%'  and bsonnum=0";
                }

            }

            sqlstr += @"select count(*)  from btype   where 1=1 and deleted='0' and isStop='0' " + strcondition + " ";
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));
        }

        /// <summary>
        /// Here parid holds a btypeid. The query returns one page of that customer's siblings,
        /// meaning every active btype row that shares its parid, with paging by skipped btypeids as
        /// in GetcustomerSelect.
        /// </summary>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // A missing id defaults to '00000' for the inner lookup of the parent.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "00000";
            }
            string sqlstr = string.Format(
                        @"
                select top {0} btypeid TypeID_,Area address, btype.parid,bsonnum sonnum,busercode usercode,bfullname fullname,rfullname Area ,bcomment comment 
	                from btype 
	                left join AreaType on AreaType.rtypeid=btype.AreaTypeID
                where    btype.isStop='0' AND btype.DELETED='0' and btype.parid in (
	                select btype.parid from btype 
	                where btypeid='{2}'
	                ) AND btypeid NOT iN (
			                select top {1} btypeid 
				                from btype 
				                left join AreaType on AreaType.rtypeid=btype.AreaTypeID
			                where  btype.isStop='0' AND btype.DELETED='0' and btype.parid in (
				                select btype.parid from btype 
				                where btypeid='{2}') 
			    )"
                        , pagesize, page, SqlEscape(parid));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// Counts the active siblings of btypeid parid. A null argument becomes btypeid='' in the
        /// SQL.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string sqlstr = "";
            sqlstr = "select count(*)  from btype  where  btype.isStop='0' AND btype.DELETED='0' and parid in (select parid from btype  where  btype.isStop='0' AND btype.DELETED='0' and btypeid='" + SqlEscape(parid) + "') ";
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlstr));
        }

        /// <summary>
        /// Reads type-'1' check-ins joined to customer, route link, route and user. The count is
        /// set from a DISTINCT query without paging. The rows are then paged on A.NUB, and dwell
        /// and travel minutes are filled in.
        /// </summary>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable DT = new DataTable();
            StringBuilder STRSQL = new StringBuilder();
            string STRWHERE = "";
            string STRWHERE2 = "";
            // Visibility of employees depends on the inputs. Without a loginid, no employee filter
            // is applied. When EtypeId equals loginid, the filter is the user's own records or
            // that user when granted in Belrator_UserRight. When EtypeId is another employee, only
            // that employee is shown, and only if granted to loginid. Without an EtypeId, the
            // filter is own records plus every granted employee.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    if (EtypeId == loginid)
                    {
                        STRWHERE2 = " AND  RIGHTID='" + SqlEscape(EtypeId) + "' ";
                        STRWHERE = "  AND (A.EMPLOYEEID='" + SqlEscape(loginid) + "'    OR    A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlEscape(loginid) + "' " + STRWHERE2 + ")     )  ";
                    }
                    else
                    {
                        STRWHERE2 = " AND  RIGHTID='" + SqlEscape(EtypeId) + "' ";
                        STRWHERE = "  AND  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlEscape(loginid) + "' " + STRWHERE2 + ")       ";
                    }
                }
                else
                {
                    STRWHERE = "  AND (A.EMPLOYEEID='" + SqlEscape(loginid) + "'    OR  A.EMPLOYEEID IN (SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID ='" + SqlEscape(loginid) + "' " + STRWHERE2 + ") )      ";
                }
            }
            if (!string.IsNullOrEmpty(BtypeId))
            {
                STRWHERE += " AND B.BTYPEID='" + SqlEscape(BtypeId) + "'";
            }
            if (!string.IsNullOrEmpty(BeginTime))
            {
                // Compares the first 10 characters of TIME as strings, which orders correctly only
                // when both sides use a yyyy-MM-dd layout. For example, '2023-05-01 08:30' gives
                // '2023-05-01'.
                STRWHERE += " AND SUBSTRING(A.TIME,1,10) >='" + SqlEscape(BeginTime) + "'";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                STRWHERE += " AND SUBSTRING(A.TIME,1,10)<='" + SqlEscape(EndTime) + "'";
            }
            double accuracy;
            // The bound is added only if it parses as an invariant-culture number. The raw text is
            // then added unquoted, so "5.5" becomes AND A.ACCURACY>=5.5, and text that does not
            // parse adds no filter.
            if (!string.IsNullOrEmpty(minAccuracy) && double.TryParse(minAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                STRWHERE += " AND A.ACCURACY>=" + minAccuracy;
            }
            if (!string.IsNullOrEmpty(maxAccuracy) && double.TryParse(maxAccuracy, NumberStyles.Float, CultureInfo.InvariantCulture, out accuracy))
            {
                STRWHERE += " AND A.ACCURACY<=" + maxAccuracy;
            }
            STRSQL.Append(@"  SELECT DISTINCT E.*,D.LOGINNAME ENAME FROM DBO.BELRATOR_USER D,(SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE, ");
            STRSQL.Append(@"  C.FULLNAME LNAME,B.BFULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS,A.ACCURACY  FROM DBO.BELRATOR_SIGNING A LEFT JOIN  BTYPE B  ON   ");
            STRSQL.Append(@"  A.BTYPEID=B.BTYPEID  LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.BTYPEID   AND A.LODEID=FF.LODEID   LEFT JOIN  ");
            STRSQL.Append(@"  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM   ");
            STRSQL.Append(@" WHERE 1=1 " + STRWHERE + " )E ");
            STRSQL.Append(@"  WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' ");

            DT = SQLDBManger.getDbHelper(DBName).Query(STRSQL.ToString()).Tables[0];
            // This total comes from the DISTINCT query and is found before paging, so callers can
            // size their pager.
            count = DT.Rows.Count;


            STRSQL = new StringBuilder();

            // {0} is the page size, {1} is the number of rows to skip, and {2} is the same
            // STRWHERE used by the count query. Rows are excluded by NUB, which this inner select
            // adds along with BFADDRESS and ADDRESS from btype.Area.
            STRSQL.Append(string.Format(@"
                        SELECT TOP {0}  E.*,D.LOGINNAME ENAME
	                        FROM DBO.BELRATOR_USER D,(
			                        SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,
			                        C.FULLNAME LNAME,B.BFULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.AREA ADDRESS,A.NUB  
				                        FROM DBO.BELRATOR_SIGNING A 
				                        LEFT JOIN  BTYPE B  ON  A.BTYPEID=B.BTYPEID  
				                        LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.BTYPEID   AND A.LODEID=FF.LODEID   
				                        LEFT JOIN  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  
			                        WHERE  1=1 {2}) E
                          WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1'  AND E.NUB
			                        NOT IN (
			                        SELECT TOP {1} E.NUB
				                        FROM DBO.BELRATOR_USER D,(
						                        SELECT  A.EMPLOYEEID,A.BTYPEID,A.QIANTYPE, A.LONGITUDE,A.LATITUDE,
						                        C.FULLNAME LNAME,B.BFULLNAME BNAME,A.TIME,A.ENDTIME,'' INTIME,'' OUTTIME,A.ADDRESS BFADDRESS,A.ACCURACY,b.AREA ADDRESS,A.NUB  
						                        FROM DBO.BELRATOR_SIGNING A 
						                        LEFT JOIN  BTYPE B  ON  A.BTYPEID=B.BTYPEID  
						                        LEFT JOIN  BELRATOR_BTYPECUSLODE  FF ON  FF.BTYPEID=B.BTYPEID   AND A.LODEID=FF.LODEID   
						                        LEFT JOIN  BELRATOR_BTYPELODE C ON   FF.LODEID=C.NUM  AND A.LODEID=C.NUM  
						                        WHERE  1=1 {2}) E
				                        WHERE D.LOGINID=E.EMPLOYEEID AND   E.QIANTYPE='1' )", pagesize, page, STRWHERE));

            DT = SQLDBManger.getDbHelper(DBName).Query(STRSQL.ToString()).Tables[0];

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Rows without an end time get no dwell time, and they do not supply a travel time
                // to the next row.
                if (DT.Rows[i]["ENDTIME"].ToString() != "")
                {
                    // Dwell time is ENDTIME minus TIME in minutes, rounded by the "0" format and
                    // followed by a fixed text suffix. For example, 09:00 to 09:42:40 is 42.67
                    // minutes, which gives "43".
                    TimeSpan timespan5 = Convert.ToDateTime(DT.Rows[i]["ENDTIME"]).Subtract(Convert.ToDateTime(DT.Rows[i]["TIME"]));
                    DT.Rows[i]["INTIME"] = System.Double.Parse(timespan5.TotalMinutes.ToString()).ToString("0")
                                                + "分钟";
                    // The last row has no following row, so it is skipped here to keep the index i
                    // + 1 in range.
                    if (i != DT.Rows.Count - 1)
                    {
                        // Travel time is only measured between adjacent rows in the returned order
                        // for the same employee, where the customers differ and the TIME values
                        // fall on the same calendar day.
                        if (DT.Rows[i]["EMPLOYEEID"].ToString() == DT.Rows[i + 1]["EMPLOYEEID"].ToString() && DT.Rows[i]["BTYPEID"].ToString() != DT.Rows[i + 1]["BTYPEID"].ToString() && Convert.ToDateTime(DT.Rows[i]["TIME"].ToString()).ToString("yyyy-MM-dd") == Convert.ToDateTime(DT.Rows[i + 1]["TIME"].ToString()).ToString("yyyy-MM-dd"))
                        {
                            // The gap runs from this row's ENDTIME to the next row's TIME and is
                            // stored on the next row. For example, leaving at 10:15 and arriving
                            // at 10:40 gives "25" as that row's OUTTIME.
                            TimeSpan timespan6 = Convert.ToDateTime(DT.Rows[i + 1]["TIME"]).Subtract(Convert.ToDateTime(DT.Rows[i]["ENDTIME"]));

                            DT.Rows[i + 1]["OUTTIME"] = System.Double.Parse(timespan6.TotalMinutes.ToString()).ToString("0") + "分钟";
                        }
                    }
                }
            }


            return DT;
        }

        /// <summary>
        /// Lists product collections with product code, name and user login name. Only products
        /// with isStop=0 are returned. Each non-empty argument adds a contains-style LIKE filter.
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName)
        {
            string strCondi = string.Empty;
            if (!string.IsNullOrEmpty(fullname))
                strCondi += " and b.pfullname like '%" + SqlEscape(fullname) + "%' ";
            if (!string.IsNullOrEmpty(loginname))
                strCondi += " and c.loginname like '%" + SqlEscape(loginname) + "%' ";
            if (!string.IsNullOrEmpty(usercode))
                strCondi += " and b.pusercode like '%" + SqlEscape(usercode) + "%' ";
            StringBuilder Str = new StringBuilder();
            Str.Append(" select  a.*,b.pfullname FullName,b.pusercode UserCode,c.LoginName from Belrator_PtypeCollection a join ptype b on a.ptypeid_=b.ptypeid ");
            Str.Append(" join belrator_user c on a.loginid=c.loginid  where 1=1 and  b.isStop=0" + strCondi);
            return SQLDBManger.getDbHelper(DBName).Query(Str.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes one collection row by nub and returns whatever ExcueNoQuery reports.
        /// </summary>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            string strsql = string.Format(" delete from Belrator_PtypeCollection where  nub = '{0}'", SqlEscape(nub));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
        }

        /// <summary>
        /// Builds per-customer totals of check-ins and uploaded images between starttime and
        /// endtime. Each customer is joined to its route and to the user who is both on the link
        /// and the route owner.
        /// </summary>
        public override DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName)
        {
            StringBuilder STRSQL = new StringBuilder();
            string STRWHERE = "";
            string STRWHERE1 = "";
            string STRWHERE2 = "";
            // When ifs is "1", the rows are the children of btypeid, with '00000' as the default,
            // and the '00000' row itself is excluded. Otherwise a non-empty btypeid selects that
            // single customer with bsonnum '0', and the check-in and image counts are limited to
            // it.
            if (ifs == "1")
            {
                if (btypeid == null || btypeid == "")
                {
                    btypeid = "00000";
                }
                STRWHERE = " and (b.parid ='" + SqlEscape(btypeid) + "' ) and ( b.btypeid!='00000')   ";
            }
            else
            {
                if (!string.IsNullOrEmpty(btypeid))
                {
                    STRWHERE = " and b.bTypeID='" + SqlEscape(btypeid) + "' and b.bsonnum='0' ";
                    STRWHERE2 = " and BtypeID='" + SqlEscape(btypeid) + "' ";
                    STRWHERE1 = " and u.btypeid='" + SqlEscape(btypeid) + "' ";
                }
            }
            // Any null btypeid is made empty here so that the Trim calls below do not throw.
            btypeid = btypeid ?? "";
            string lage = "";
            // lage sets the prefix length for rolling up counts. '00000' counts as no prefix.
            if (btypeid.ToString().Trim() == "00000")
            {
                lage = "";
            }
            else
            {
                lage = btypeid;
            }
            // This repeats the single-customer filters from the else branch for the same
            // condition, ifs not "1" and a non-empty btypeid.
            if (btypeid.ToString().Trim() != "" && ifs != "1")
            {
                STRWHERE = " and b.btypeid='" + SqlEscape(btypeid) + "' and b.bSonnum='0' ";
                STRWHERE2 = " and BtypeID='" + SqlEscape(btypeid) + "' ";
                STRWHERE1 = " and u.btypeid='" + SqlEscape(btypeid) + "' ";
            }
            string StrWhere = string.Empty;
            // This pair decides which rows survive the final where clause. With "a" and "b", every
            // row is kept, because 1=1 or ... is true. With "a" only, rows with ImageCount not 0
            // are kept. With "b" only, rows with SignCount not 0 are kept. With neither, rows need
            // both counts to be non-zero.
            if (chk1 == "a")
            {
                StrWhere += " or SignCount='0' ";
            }
            else
            {
                StrWhere += " and SignCount!='0' ";
            }
            if (chk2 == "b")
            {
                StrWhere += " and (1=1 or ImageCount='0') ";
            }
            else
            {
                StrWhere = " and (1=1" + StrWhere + ") and ImageCount!='0' ";
            }

            STRSQL.Append(@"select * from (  select wc.BtypeId,wc.BName, wc.LoginName,wc.bSonnum Sonnum,wc.BCode,wc.BLodeId,wc.LName,wc.LCode,isnull( qiandao.signcount,'0') SignCount,isnull( wimage.imagecount,'0') ImageCount,wc.loginid EmployeeID from ( ");
            STRSQL.Append(@"  SELECT distinct b.btypeId BtypeId, b.bFullName BName,b.bUserCode BCode,c.num BLodeId,c.fullName LName,c.UserCode LCode,MonSignNum,  ");
            STRSQL.Append(@"  d.LoginId,d.LoginName,b.bSonnum,b.ParId FROM dbo.btype b LEFT JOIN dbo.Belrator_BtypeCusLode bc ON bc.Btypeid=b.Btypeid    ");
            STRSQL.Append(@" left join     Belrator_BtypeLode c   on bc.Lodeid=c.num  ");
            STRSQL.Append(@"    left join Belrator_user d on bc.loginid=d.LoginId AND c.ETypeId=d.LoginID  WHERE 1=1  " + STRWHERE + "  )wc  ");
            STRSQL.Append(@"  left join(");
            STRSQL.Append(@"  select qian.BtypeID  BtypeID  , sum(qian.obligate) signcount ");
            STRSQL.Append(@"   from ( ");
            // Check-ins are grouped by the first len(lage)+5 characters of their btypeid, so child
            // records roll up to the listed customer level. With lage '00001', a check-in at
            // '0000100003000' counts under '0000100003'. With lage '', it counts under its first 5
            // characters.
            STRSQL.Append("   select  COUNT(*) obligate, 0 obligate1,subString(BtypeID,1,len('" + SqlEscape(lage) + @"')+5) BtypeID  from Belrator_Signing  ");
            // Check-ins with obligate2 '1' are never counted. The date range compares the first 10
            // characters of time as strings.
            STRSQL.Append(@"  where Belrator_Signing.obligate2!='1' and substring(time,1,10)>='"+ SqlEscape(starttime)+"'  ");
            STRSQL.Append(@"  and substring(time,1,10)<='"+ SqlEscape(endtime) + "'  " + STRWHERE2);
            STRSQL.Append(@"   group by  subString(BtypeID,1,len('"+ SqlEscape(lage) + @"')+5)  ");
            STRSQL.Append(@"  )qian group by  qian.BtypeID   ");
            STRSQL.Append(@"  )qiandao on  SubString(qiandao.BtypeID,1,len('"+SqlEscape(lage)+@"')+5)=wc.BtypeId  left JOIN ");
            STRSQL.Append(@"  (");
            // Image counts are one row per image list entry joined to its bill, grouped by the
            // same prefix rule. SUBSTRING starting at 0 with length 11 returns the first 10
            // characters in SQL Server.
            STRSQL.Append(@"  select SubString(u.btypeid,1,len('"+SqlEscape(lage)+@"')+5) btypeid ,count(*) imagecount from Belrator_UpLoadImage u,Belrator_UpLoadImage_list l where  ");
            STRSQL.Append(@"  u.billid=l.billid and SUBSTRING(u.billdate,0,11)>='"+SqlEscape(starttime)+"' and SUBSTRING(u.billdate,0,11)<='"+SqlEscape(endtime)+"' " + STRWHERE1);
            // A customer with no check-ins or images gets '0' through isnull, so the SignCount and
            // ImageCount tests in StrWhere also apply to customers with no activity.
            STRSQL.Append(@"    group by SubString(u.btypeid,1,len('"+SqlEscape(lage)+@"')+5))wimage on wc.BtypeId=SubString(wimage.btypeid,1,len('"+SqlEscape(lage)+@"')+5)  ) t where 1=1 "+ StrWhere);
            return SQLDBManger.getDbHelper(DBName).Query(STRSQL.ToString()).Tables[0];
        }

        /// <summary>
        /// Inserts a visit plan header whose start and end dates are both date. The employee's
        /// display name is stored as etypename, the name column stays empty, the flag columns are
        /// '0', and xiwamaxtime gets the current timestamp.
        /// </summary>
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("insert into Belrator_EmBaiCusPlan(billid, name, etypeid, etypename, billdate, enddate, comment, deleted, isstop, obgate1, obgate2, obgate3, obgate4, obgate5, xiwamaxtime) ");
            StrSql.Append(" values('" + SqlEscape(billid) + "','','" + SqlEscape(etypeid) + "','" + SqlEscape(name) + "','" + SqlEscape(date) + "','" + SqlEscape(date) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"'); ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());
        }

        /// <summary>
        /// Overwrites the employee, the employee name and both dates of an existing plan. The
        /// stamps and flags set on insert are left unchanged.
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("update Belrator_EmBaiCusPlan set etypeid='" + SqlEscape(etypeid) + "',etypename='" + SqlEscape(name) + "',billdate='" + SqlEscape(date) + "',enddate='" + SqlEscape(date) + "' where billid='" + SqlEscape(billid) + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());
        }

        /// <summary>
        /// Returns the plan lines for one customer in one plan. An empty table means the customer
        /// is not in that plan yet.
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("select * from Belrator_EmBaiCusPlan_list where billid='" + SqlEscape(billid) + "' and customerid='" + SqlEscape(customerid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// count and the page share the filter B.ISSTOP=0. After the LEFT JOIN, that filter also
        /// drops routes whose ETYPEID matches no user, because ISSTOP is then NULL.
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName)
        {
            string strsql = "SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE  B.ISSTOP=0";
            // The (int) unboxing works because COUNT(*) returns an int value from GetFirstCell.
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);

            StringBuilder STRSQL = new StringBuilder();
            STRSQL.Append(@"SELECT TOP " + pagesize + @"  A.NUM,A.FULLNAME,A.COMMENT,A.ETYPEID,A.DATE,A.XIWAMAXTIME,B.LOGINID,A.USERCODE,B.LOGINNAME FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0" +
                    "  AND A.NUM NOT IN(SELECT TOP " + page +
                    @"  A.NUM FROM BELRATOR_BTYPELODE A  LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE  B.ISSTOP = 0 ORDER BY a.Num ) ORDER BY A.NUM");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(STRSQL.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns how many routes with this exact name belong to etypeid, ignoring those with
        /// obligate1 '1'. Zero means the name is free for that owner. The type argument does not
        /// affect the query.
        /// </summary>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName)
        {
            string strsql = " select * from Belrator_BtypeLode where fullname='" + SqlEscape(lodeName) + "' and obligate1!='1' and ETypeId='" + SqlEscape(etypeid) + "' ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0].Rows.Count;
        }

        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder STRSQL = new StringBuilder();
            StringBuilder STRSQLL = new StringBuilder();
            StringBuilder STRSQLLL = new StringBuilder();

            // Only non-null arguments become columns, so a null leaves the column to its table
            // default, while an empty string stores ''.
            if (lodeusercode != null)
            {
                STRSQLL.Append("Usercode,");
                STRSQLLL.Append("'" + SqlEscape(lodeusercode) + "',");
            }
            if (lodename != null)
            {
                STRSQLL.Append("Fullname,");
                STRSQLLL.Append("'" + SqlEscape(lodename) + "',");
            }
            if (lodecomment != null)
            {
                STRSQLL.Append("Comment,");
                STRSQLLL.Append("'" + SqlEscape(lodecomment) + "',");
            }
            if (etypeid != null)
            {
                STRSQLL.Append("EtypeId,");
                STRSQLLL.Append("'" + SqlEscape(etypeid) + "',");
            }

            STRSQL.Append("insert into Belrator_BtypeLode(");
            // Removes the trailing comma from both lists. If every argument is null, both builders
            // are empty and Remove(-1) throws ArgumentOutOfRangeException.
            STRSQL.Append(STRSQLL.ToString().Remove(STRSQLL.Length - 1));
            STRSQL.Append(")");
            STRSQL.Append(" values (");
            STRSQL.Append(STRSQLLL.ToString().Remove(STRSQLLL.Length - 1));
            STRSQL.Append(");");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(STRSQL.ToString());
        }

        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder STRSQL = new StringBuilder();
            // Deletes the route and, in the same batch, every customer link that points to it, so
            // no link is left referring to a missing route.
            STRSQL.Append(" delete from Belrator_BtypeLode where num='" + SqlEscape(num) + "'; delete from Belrator_BtypeCusLode  where Lodeid='" + SqlEscape(num) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(STRSQL.ToString());
        }

        /// <summary>
        /// Unlike NewBtypeLode, a null argument here writes NULL over the column, so callers must
        /// pass every current value they want to keep.
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder STRSQL = new StringBuilder();
            STRSQL.Append("update Belrator_BtypeLode set ");
            if (lodeusercode != null)
            {
                STRSQL.Append("Usercode='" + SqlEscape(lodeusercode) + "',");
            }
            else
            {
                STRSQL.Append("Usercode= null ,");
            }
            if (lodename != null)
            {
                STRSQL.Append("Fullname='" + SqlEscape(lodename) + "',");
            }
            else
            {
                STRSQL.Append("Fullname= null ,");
            }
            if (lodecomment != null)
            {
                STRSQL.Append("Comment='" + SqlEscape(lodecomment) + "',");
            }
            else
            {
                STRSQL.Append("Comment= null,");
            }
            if (etypeid != null)
            {
                STRSQL.Append("EtypeId='" + SqlEscape(etypeid) + "',");
            }
            else
            {
                STRSQL.Append("EtypeId= null,");
            }
            // All four assignments are always appended, and the last of them ends with a comma, so
            // LastIndexOf finds that trailing comma even if a value contains commas.
            int last = STRSQL.ToString().LastIndexOf(",");
            STRSQL.Remove(last, 1);
            STRSQL.Append(" where Num='" + SqlEscape(num) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(STRSQL.ToString());
        }

        /// <summary>
        /// Tb is the list of logins granted to loginid plus loginid itself. The count and the page
        /// both join it to active, non-deleted users with a non-empty LoginID. Because of UNION
        /// ALL, a user who also appears among their own rights is counted twice.
        /// </summary>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string strsql = string.Format(@"select COUNT(u.LoginID) 
                                from Belrator_User u,
                                (SELECT RightID FROM Belrator_UserRight WHERE LoginID='{0}'
                                UNION ALL
                                SELECT '{0}' AS RightID) Tb
                                WHERE u.LoginID=Tb.RightID
                                And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ", SqlEscape(loginid));
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);

            StringBuilder STRSQL = new StringBuilder();
            STRSQL.Append(" select TOP " + pagesize + "   U.LOGINID ETYPEID, U.LOGINID USERCODE, U.LOGINNAME FULLNAME, ");
            STRSQL.Append(" U.TYPEID_, U.ETYPEID_, U.EFULLNAME, U.ISSTOP, U.DELETED  ");
            STRSQL.Append(" from Belrator_User u, ");
            STRSQL.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SqlEscape(loginid) + "' UNION ALL SELECT '" + SqlEscape(loginid) + "' AS RightID) Tb ");
            STRSQL.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            // Skips the first page logins in LoginID order and returns the next pagesize. The
            // outer ORDER BY keeps each page in the same order as the skip list.
            STRSQL.Append(" AND  u.LoginID NOT IN (select TOP " + page + "   U.LOGINID from Belrator_User u, ");
            STRSQL.Append(" (SELECT RightID FROM Belrator_UserRight WHERE LoginID='" + SqlEscape(loginid) + "' UNION ALL SELECT '" + SqlEscape(loginid) + "' AS RightID) Tb ");
            STRSQL.Append(" WHERE u.LoginID=Tb.RightID And u.IsStop='0' and u.Deleted='0'  and u.LoginID!='' ");
            STRSQL.Append(" ORDER BY u.LoginID) ");
            STRSQL.Append(" ORDER BY u.LoginID; ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(STRSQL.ToString()).Tables[0];
        }
    }
}
