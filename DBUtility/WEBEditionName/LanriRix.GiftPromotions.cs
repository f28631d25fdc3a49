/*
 * Reads and writes promotion data (gift promotions, the working list of promoted products, and
 * rule master and child rows) and attendance punch records, all by formatting SQL text and running
 * it through the database helper picked by DBName. Text values are quoted with EscapeSql before
 * they are embedded, and caller-chosen column names are wrapped with QuoteIdentifier. The paged
 * SavePromoGive overload first fills PromoPtype_List from a product-type selection, then reads one
 * page of it. AddSavePromoGive and EditSavePromoGive save the child tables before they write the
 * Belrator_PromoRule master row. GetPunchListByUser and GetExcelPunchListByUser build the same
 * pairing of sign-in and sign-out records and share GETdAY for holiday dates; the first pages the
 * result through a temporary table and the second returns every row.
 */
using System;
using System.Data;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g.
            // O'Neil becomes O''Neil. A null value returns null, which string.Format writes as an
            // empty string, so a null argument becomes '' in the finished SQL.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 以方括号界定SQL列名
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Wraps a column name in brackets and doubles any closing bracket inside it, e.g.
            // Qty]x becomes [Qty]]x]. A null name gives [].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// 保存赠送促销商品
        /// </summary>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Copies the selected product types into PromoPtype_List for bill billNid. It returns
            // true after a successful run even when nothing needed inserting, and false on any
            // exception, including a malformed btypeid.
            try
            {
                // btypeid holds entries separated by ';', and each entry starts with a type id
                // followed by ','. An entry with no comma, such as the empty piece left by a
                // trailing ';', makes IndexOf return -1, so Substring throws and the method
                // returns false.
                string[] btypeidArr = btypeid.Split(new char[] { ';' });
                string aa = string.Empty;
                for (int i = 0; i < btypeidArr.Length; i++)
                {
                    // Only the text before the first comma is used; the rest of each entry is
                    // ignored.
                    string strnameid = btypeidArr[i].Substring(0, btypeidArr[i].IndexOf(","));
                    // The id 00000 selects every leaf product type (soncount 0) and applies no
                    // prefix. The first entry gets no leading "or", so the conditions join into
                    // one valid OR chain.
                    if (strnameid == "00000")
                    {
                        aa += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        // Any other id matches, by prefix, every leaf type whose id starts with
                        // it. Because AND binds tighter than OR, "001,x;002,y" yields "ptypeId
                        // like '001%' and soncount='0' or ptypeId like '002%' and soncount='0'",
                        // and each prefix keeps its own leaf test.
                        aa += string.Format("  p.ptypeId like '{0}%' and p.soncount ='0'", EscapeSql(strnameid));
                    }
                    else
                    {
                        aa += string.Format("  or  p.ptypeId like '{0}%' and p.soncount ='0'", EscapeSql(strnameid));
                    }
                }
                // The outer NOT IN skips types already listed for this bill, so calling this again
                // for the same selection adds no duplicate rows. Each type joins its default unit
                // from Belrator_PTypeUnits, and stopped or deleted types are excluded. The price
                // column is always selected as an empty string.
                string sqlstr = string.Format(@"
                                    SELECT * FROM (
	                                    select UnitID_ as unitid,'' price,UnitName,p.pComment as comment,p.pFullName as funllname,pUserCode UserCode,ParId,P.ptypeId as typeid
		                                    from  ptype p 
		                                    left join Belrator_PTypeUnits i on i.PTypeID_=p.ptypeId AND I.IsDefault='1'
	                                    WHERE ({0}) and  p.isStop=0 and p.deleted=0 ) T
                                    WHERE TYPEID NOt IN 
                                    (
	                                    SELECT typeid_ FROM PromoPtype_List WHERE BillNumberID='{1}'
                                    )", aa, EscapeSql(billNid));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
                // When nothing new matches, no insert runs and the method still returns true.
                if (dt.Rows.Count > 0 && dt != null)
                {
                    string SqlSave = string.Empty;
                    foreach (DataRow dtrow in dt.Rows)
                    {
                        // Every insert is added to one batch and sent in a single call. The values
                        // are positional, in this order: bill, price, unit id, unit name, comment,
                        // full name, user code, parent id, the literal '1', type id. Because price
                        // is always empty here, each inserted row gets 1.00.
                        SqlSave += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')",
                             EscapeSql(billNid), (string.IsNullOrEmpty(dtrow["price"].ToString())) ? "1.00" : dtrow["price"], EscapeSql(dtrow["unitid"]), EscapeSql(dtrow["UnitName"]), EscapeSql(dtrow["comment"]), EscapeSql(dtrow["funllname"]),
                               EscapeSql(dtrow["UserCode"]), EscapeSql(dtrow["ParId"]), EscapeSql(dtrow["typeid"]));
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlSave);
                }
                return true;
            }
            catch
            {
                // Every exception is caught and reported only as false; the caller then returns
                // null.
                return false;
            }
        }

        /// <summary>
        /// 获取请购单促销单详细
        /// </summary>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // CreatePromoPtype_List is called first, before this overload reads or writes
            // PromoPtype_List.
            CreatePromoPtype_List(DBName);
            // An empty btypeid skips the insert step and only pages the existing list. If the
            // insert fails, the method returns null and leaves count unchanged.
            if (!(string.IsNullOrEmpty(btypeid)) && !SavePromoGive(btypeid, billNid, DBName))
            {
                return null;
            }
            // page is used directly as the number of rows to skip: pagesize 10 and page 20 return
            // up to 10 rows whose NUB is not among the first 20 NUB values returned by the inner
            // select.
            string sqlStr = string.Format(@"select top {0} * 
	                                        from PromoPtype_List 
                                        where nub not in 
                                        (
                                        select top {1} NUB 
	                                        from PromoPtype_List 
                                        )", pagesize, page);
            // count is the number of rows in the whole PromoPtype_List table; no bill filter is
            // applied.
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(*) from PromoPtype_List").ToString());
            return SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }

        /// <summary>
        /// 约定筛选件数
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Sets the agreed quantity on every PromoPtype row of the bill. Returns true only when
            // the helper reports at least one affected row.
            string sql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSql(pqty), EscapeSql(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 删除促销赠送单个商品
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Removes one product type from one bill's working list. Returns false when no row
            // matched.
            string sql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billnumberid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 查询我的赠送促销
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoGive(
            string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each filter that is given adds an " and ..." clause. Empty filters add nothing, so
            // with every filter empty all active gift promotions are listed. CreateDate is cast to
            // datetime before it is compared; StartDate is compared as stored.
            string strpsql = string.Empty;
            if (!(string.IsNullOrEmpty(ptypeId)))
            {
                strpsql += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }
            if (!(string.IsNullOrEmpty(strDateLD)))
            {
                strpsql += string.Format("  and CAST(data.CreateDate as datetime)>='{0}'", EscapeSql(strDateLD));
            }
            if (!(string.IsNullOrEmpty(endDateLD)))
            {
                strpsql += string.Format("  and CAST(data.CreateDate as datetime)<='{0}'", EscapeSql(endDateLD));
            }
            if (!(string.IsNullOrEmpty(strDateCX)))
            {
                strpsql += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!(string.IsNullOrEmpty(endDateCX)))
            {
                strpsql += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }
            // Selects active gift rules (PromoType '1', not deleted, not stopped) whose creator is
            // a non-deleted user. The product, customer, employee and stock joins are there only
            // so the filters can reference them; they can return several rows per bill, and the
            // GROUP BY folds those back into one row. The NOT IN subquery applies the same filter,
            // orders by BillCode and skips the first page bills, so page acts as a row offset, as
            // in the paged SavePromoGive overload.
            string sqlstr = string.Format(@"select top {1} data.*,Belrator_User.LoginName FullName from  
                                        (
	                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
	                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
	                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
	                                        where  p.BillNumberID=list.BillNumberID and
	                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                         AND data.BillNumberID not in 
                                        (
                                        select top {2} BillNumberID from (
                                        select data.*,Belrator_User.LoginName FullName from  
                                        (
	                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
	                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
	                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
	                                        where  p.BillNumberID=list.BillNumberID and
	                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                        ) t  order by BillCode )
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                        order by billcode", strpsql, pageSize, page);
            // Uses the same filter and grouping without paging, so counts equals the total number
            // of distinct promotions the paged query can return.
            string sqlCount = string.Format(@"select COUNT(*) from (
                                        select data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
                                        where  p.BillNumberID=list.BillNumberID and
                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                        ) t  ", strpsql);
            counts = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount).ToString());
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 设置全部数量 
        /// </summary>  促销-商品促销-请购
        public override bool SetQty(string qty, string DBName)
        {
            // Sets qty on every row of PromoPtype_List; this statement has no WHERE clause.
            string sql = string.Format("update PromoPtype_List set qty='{0}' ", EscapeSql(qty));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 修改促销商品列表 
        /// </summary>  促销-商品促销-请购 
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // Updates one column, and optionally a second, for every list row with the given type
            // id, whatever its bill. The column names are bracket-quoted and the values are
            // escaped. An empty fieldValue still writes '', while an empty fieldValue2 skips the
            // second statement entirely.
            string sql = string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName), EscapeSql(fieldValue));
            // Both statements go to the helper in one batch, and the result is true when the
            // helper reports more than zero affected rows.
            if (!(string.IsNullOrEmpty(fieldValue2)))
            {
                sql += string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName2), EscapeSql(fieldValue2));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 增加赠送促销单
        /// </summary>
        /// <param name="check"></param>
        /// <param name="pmStartDate"></param>
        /// <param name="pmEndDate"></param>
        /// <param name="strdatename"></param>
        /// <param name="enddatename"></param>
        /// <param name="txtbfullname"></param>
        /// <param name="rsRemark"></param>
        /// <param name="billNid"></param>
        /// <param name="billnumberId"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname,
            string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The child tables are written before the master row. SavePromoPtype is then called
            // while the insert arguments below are being evaluated, and its return value is stored
            // in the master row.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // The day count is the number of comma-separated entries in check: "1,3,5" gives 3,
            // and an empty check still gives 1, because Split returns one empty element.
            string[] PmDayDetail = check.Split(new char[] { ',' });
            // Inserts by position, so the arguments must follow the column order of
            // Belrator_PromoRule. Placeholder {4} is today's short date with '/' replaced by '-',
            // so its form depends on the current culture. {13} is the current DateTime rendered by
            // the culture.
            string strSaveSql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"),
             EscapeSql(pmStartDate), EscapeSql(pmEndDate), PmDayDetail.Length, EscapeSql(check), EscapeSql(strdatename), EscapeSql(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(rsRemark), DateTime.Now, DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSaveSql) > 0 ? true : false;
        }

        /// <summary>
        /// 编辑赠送促销单
        /// </summary>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname,
            string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            #region 先删除促销单相关信息 单主表
            // Clears every child row of the bill in one batch. This runs before the re-save below,
            // so the save calls start with no existing child rows for this bill.
            string delSql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSql(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delSql);
            #endregion
            #region 增加商品，区域，门型，类型，门店促销
            // Child tables are re-saved in the same order as in AddSavePromoGive.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            #endregion
            #region  修改促销单主表
            string[] PmDayDetail = check.Split(new char[] { ',' });
            // Rewrites only the editable master columns; CreateDate, Loginid and the fixed flag
            // columns stay as they were inserted. PromoPtypeQty again takes the value returned by
            // SavePromoPtype, and the day count comes from check as in AddSavePromoGive.
            string strSaveSql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", EscapeSql(txtbfullname), EscapeSql(check), PmDayDetail.Length,
                                            EscapeSql(pmStartDate), EscapeSql(pmEndDate), EscapeSql(strdatename), EscapeSql(enddatename), EscapeSql(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(billnumberId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSaveSql) > 0 ? true : false;
            #endregion
        }


        /// <summary>
        /// 考勤服务 获取打卡签到记录
        /// </summary>  
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {

            //当前年月
            string strThisTime = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            //有打卡日期
            string dstr = "";

            //打卡员工条件
            StringBuilder strWLoginId = new StringBuilder();
            // An empty aLoginID adds a condition that is always true, so every non-deleted user is
            // listed.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strWLoginId.Append("  and   1=1 ");
            }
            else
            {
                strWLoginId.AppendFormat(" and  Belrator_User.LoginID = '{0}'", EscapeSql(aLoginID));
            }

            //不为空 0 1 查询where
            StringBuilder strSignIn = new StringBuilder();
            StringBuilder strSignOut = new StringBuilder();


            // aType "0" is monthly mode. When aStrDate is given, its year and month restrict both
            // halves of the punch union, and only days where both the sign-in and the sign-out
            // have state 0 are kept. Holidays of the month are excluded even when aStrDate is
            // empty; the month is then the current one. Any aType other than "0" or "1" adds no
            // date filter.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    //查询为按月查询 查询日期
                    strWLoginId.Append(" and SignIn is not null and SignOut is not null");
                    // aStrDate must begin with a year and month separated by '-'. A value such as
                    // "2023-7" parses to year 2023 and month 7, and a value with no '-' throws
                    // when index 1 is read.
                    string[] aStrData = aStrDate.ToString().Split('-');
                    int aYear = int.Parse(aStrData[0]);
                    int aMonth = int.Parse(aStrData[1]);

                    // These conditions reference signoutdt and signindt, which exist only inside
                    // the matching union half. A day with no matching opposite record therefore
                    // fails the test, in line with the "is not null" condition added above.
                    strSignIn.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", aYear, aMonth);
                    strSignOut.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", aYear, aMonth);
                }
                //排除节假日
                dstr = "  ";
                // Strings are built from the holiday dates that GETdAY returns for type "2" and
                // the month in yyyy-MM form. Each date adds one "QDate != '...'" condition to the
                // outer WHERE.
                DataTable dt_d = GETdAY("2", strThisTime, DBName);
                if (dt_d.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_d.Rows.Count; i++)
                    {
                        dstr = dstr + " and   QDate !=   '" + dt_d.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }

            }
            else if (aType == "1")
            {
                // aType "1" filters a date range when both ends are given, a single day when only
                // the start is given, and nothing when aStrDate is empty.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    //查询为按日期范围查询
                    strSignIn.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    strSignOut.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    //查询为按日查询 
                    strSignIn.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                    strSignOut.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                }
            }

            //获取打卡员工

            string sqlt = string.Format(@" select newid(), Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
                            , ff.SignOut,isnull(ff.SignOutState,'3') SignOutState,ff.SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from Belrator_User
                            left JOIN (  
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                             '1' SignIn,
                             isnull(state,'0') SignInState,
                             signtimer SignInTimer,
                             say SignInSay  ,
                            belrator_userkaoqin.Address as QInAddress
                            ,belrator_userkaoqin.Image1 as QInImage
                            ,signoutdt. SignOut,
                            signoutdt.SignOutState,
                            signoutdt.SignOutTimer,
                            signoutdt.SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate , 
                             QOutAddress
                            ,QOutImage
                            from belrator_userkaoqin
                            left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin  
                            where signtype=2)signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and   
                            signoutdt.date=belrator_userkaoqin.date   where signtype=1  {0}
                            union   
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                            signindt. SignIn,
                            signindt.SignInState,
                            signindt.SignInTimer,
                            signindt.SignInSay  ,
                             QInAddress
                            , QInImage
                            , '1' SignOut,
                            isnull(state,'0') SignOutState,
                            signtimer SignOutTimer,
                            say SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate,
                            belrator_userkaoqin.Address as QOutAddress
                            ,belrator_userkaoqin.Image1 as QOutImage
                            from belrator_userkaoqin 
                            left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay,Address as QInAddress,Image1 as QInImage  from  belrator_userkaoqin  
                            where signtype=1 )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  
                            signindt.date=belrator_userkaoqin.date   where signtype=2 {1} 
                            )ff on ff.LoginID=Belrator_User.LoginID where 
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''    and Belrator_User.deleted=0     {2}    {3} order by QDate desc, SignInTimer desc,SignOutTimer desc ", strSignIn, strSignOut, strWLoginId.ToString(), dstr);


            #region 100方法分页

            // The query in sqlt unions two halves. The first takes each sign-in record (signtype
            // 1) with any sign-out from the same user and date; the second takes each sign-out
            // record (signtype 2) with any sign-in. When both records exist the two halves give
            // identical rows and UNION keeps one; a day with only one side still appears. Users
            // are left-joined, so a user with no records gets one row, with states defaulted to
            // '3'. Each row also gets newid() as a unique id, which the paging below relies on.
            StringBuilder strS1 = new StringBuilder();

            // The table name takes a new GUID, so concurrent calls write separate tables. The
            // sysobjects check drops any table already using that name before it is created.
            string tbl = "recorKaoQin_" + Guid.NewGuid().ToString("N");
            string sqlrr = "Select Count(*) From sysobjects where name='" + tbl + "'";
            if ((SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlrr)).ToString() == "1")
            {
                strS1 = new StringBuilder();
                strS1.Append(" drop table " + tbl + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strS1.ToString());
            }
            strS1 = new StringBuilder();
            // Every column is nvarchar, so dates, times and states come back as text. The rows are
            // ordered by string comparison on those columns.
            strS1.Append(" CREATE TABLE " + tbl + "( ");
            strS1.Append(" [id] [nvarchar](150),");
            strS1.Append(" [LoginID] [nvarchar](150),");
            strS1.Append(" [FullName] [nvarchar](150),");
            strS1.Append(" [SignIn] [nvarchar](150),");
            strS1.Append(" [SignInState] [nvarchar](1000),");
            strS1.Append(" [SignInTimer] [nvarchar](1000),");
            strS1.Append(" [SignInSay] [nvarchar](1000),");
            strS1.Append(" [QInAddress] [nvarchar](1000),");
            strS1.Append(" [QInImage] [nvarchar](1000),");
            strS1.Append(" [SignOut] [nvarchar](1000),");
            strS1.Append(" [SignOutState] [nvarchar](150),");
            strS1.Append(" [SignOutTimer] [nvarchar](150),");
            strS1.Append(" [SignOutSay] [nvarchar](1000),");
            strS1.Append(" [QWeek] [nvarchar](150),");
            strS1.Append(" [QDate] [nvarchar](150),");
            strS1.Append(" [QOutAddress] [nvarchar](150),");
            strS1.Append(" [QOutImage] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strS1.ToString());
            // INSERT ... SELECT copies the full, unpaged result into the work table, matching the
            // seventeen columns in order.
            string stwr = "insert into " + tbl + @"(id,LoginID,FullName,SignIn,SignInState,SignInTimer,
                           SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage)  " + sqlt + "";
            SQLDBManger.getDbHelper(DBName).Query(stwr);

            string sqltss = "select count(id) from " + tbl + ";";
            DataTable trew = SQLDBManger.getDbHelper(DBName).Query(sqltss).Tables[0];

            // recordCount is the total number of rows before paging.
            recordCount = int.Parse(trew.Rows[0][0].ToString());

            //计算分页
            sqltss = " select top " + pageSize + " id, LoginID,FullName,SignIn,SignInState,SignInTimer, SignInSay,QInAddress,QInImage,SignOut,SignOutState,SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from " + tbl + " where id " +
            " not in(  select top " + page + " id from " + tbl + "  order by QDate desc, SignInTimer desc,SignOutTimer desc) order by QDate desc, SignInTimer desc,SignOutTimer desc";

            // As in the other paged queries, page is the number of rows to skip: the ids of the
            // first page rows, in the same order, are excluded and the next pageSize rows are
            // returned.
            trew = SQLDBManger.getDbHelper(DBName).Query(sqltss.ToString()).Tables[0];
            // The work table is dropped after the page has been read; the returned DataTable is
            // already filled.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tbl + ";");
            return trew;

            #endregion
        }

        /// <summary>
        /// 考勤服务 获取打卡签到记录
        /// </summary>  
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {

            //当前年月
            string strThisTime = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");
            //有打卡日期
            string dstr = "";
            //打卡员工条件
            StringBuilder strWLoginId = new StringBuilder();
            // Builds the same filters as GetPunchListByUser, with the same modes, the same holiday
            // exclusion and the same parse failures, but with no paging and no generated id
            // column.
            if (string.IsNullOrEmpty(aLoginID))
            {
                strWLoginId.Append("  and   1=1 ");
            }
            else
            {
                strWLoginId.AppendFormat(" and  Belrator_User.LoginID = '{0}'", EscapeSql(aLoginID));
            }
            //不为空 0 1 查询where
            StringBuilder strSignIn = new StringBuilder();
            StringBuilder strSignOut = new StringBuilder();



            // aType "0" is monthly mode and "1" is day or date-range mode, exactly as in
            // GetPunchListByUser; other values add no date filter.
            if (aType == "0")
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    //查询为按月查询 查询日期
                    strWLoginId.Append(" and SignIn is not null and SignOut is not null");
                    string[] aStrData = aStrDate.ToString().Split('-');
                    int aYear = int.Parse(aStrData[0]);
                    int aMonth = int.Parse(aStrData[1]);

                    strSignIn.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", aYear, aMonth);
                    strSignOut.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", aYear, aMonth);
                }
                //排除节假日
                dstr = "  ";
                DataTable dt_d = GETdAY("2", strThisTime, DBName);
                if (dt_d.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_d.Rows.Count; i++)
                    {
                        dstr = dstr + " and   QDate !=   '" + dt_d.Rows[i]["KaoqinDate"].ToString() + "'   ";
                    }
                }

            }
            else if (aType == "1")
            {
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    //查询为按日期范围查询
                    strSignIn.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                    strSignOut.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and belrator_userkaoqin.date <= '{1}' ", EscapeSql(aStrDate), EscapeSql(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    //查询为按日查询 
                    strSignIn.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                    strSignOut.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSql(aStrDate));
                }
            }

            //获取打卡员工
            string sqlt = string.Format(@"select * from (
                            select  Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
                            , ff.SignOut,isnull(ff.SignOutState,'3') SignOutState,ff.SignOutTimer,SignOutSay,QWeek,QDate,QOutAddress,QOutImage from Belrator_User
                            left JOIN (  
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                             '1' SignIn,
                             isnull(state,'0') SignInState,
                             signtimer SignInTimer,
                             say SignInSay  ,
                            belrator_userkaoqin.Address as QInAddress
                            ,belrator_userkaoqin.Image1 as QInImage
                            ,signoutdt. SignOut,
                            signoutdt.SignOutState,
                            signoutdt.SignOutTimer,
                            signoutdt.SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate , 
                             QOutAddress
                            ,QOutImage
                            from belrator_userkaoqin
                            left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin  
                            where signtype=2)signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and   
                            signoutdt.date=belrator_userkaoqin.date   where signtype=1  {0}
                            union   
                            select belrator_userkaoqin.LoginID,
                            belrator_userkaoqin.date,
                            signindt. SignIn,
                            signindt.SignInState,
                            signindt.SignInTimer,
                            signindt.SignInSay  ,
                             QInAddress 
                            , QInImage
                            , '1' SignOut,
                            isnull(state,'0') SignOutState,
                            signtimer SignOutTimer,
                            say SignOutSay,
                            belrator_userkaoqin.Week as QWeek,
                            belrator_userkaoqin.Date as QDate,
                            belrator_userkaoqin.Address as QOutAddress
                            ,belrator_userkaoqin.Image1 as QOutImage
                            from belrator_userkaoqin 
                            left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay,Address as QInAddress,Image1 as QInImage  from  belrator_userkaoqin  
                            where signtype=1 )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  
                            signindt.date=belrator_userkaoqin.date   where signtype=2 {1} 
                            )ff on ff.LoginID=Belrator_User.LoginID where 
                            Belrator_User.LoginID is not null and Belrator_User.LoginID !=''   
                            and Belrator_User.deleted=0    
                            {2}    {3} 
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", strSignIn, strSignOut, strWLoginId.ToString(), dstr);


            // Returns every matching row in one query, ordered by QDate and then by the sign-in
            // and sign-out times, newest first.
            return SQLDBManger.getDbHelper(DBName).Query(sqlt).Tables[0];
        }

        //根据类型和月份获取考勤机设置的节假日
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {

            // Returns holiday rows of the given type whose KaoqinDate begins with month. SQL
            // Server's SUBSTRING starting at 0 with length 8 yields the first seven characters, so
            // a stored value of the form yyyy-MM-dd is compared as yyyy-MM.
            return SQLDBManger.getDbHelper(DBName).Query(@" SELECT * FROM belrator_userkaoqindate WHERE  type='" + EscapeSql(TYPE) + "' and substring( KaoqinDate,0,8)='" + EscapeSql(month) + "'  ").Tables[0];
        }

    }
}
