/*
 * Maintains period and gift promotion rules in a SQL Server database chosen by DBName, building
 * T-SQL text in which values pass through EscapeSqlLiteral and column names through QuoteSqlName.
 * A bill being edited lives in staging tables keyed by BillNumberID: PromoEtype, PromoBtype,
 * PromoStock, PromoPtype and PromoPtype_List. GetPromoEtype and the paging SavePromoGive fill them
 * from the employee and ptype catalogues, and the Set and Del methods edit them. AddSavePeriod,
 * EditSavePeriod and AddSavePromoGive copy staged rows into the Belrator_ tables through the Save
 * methods and then write the Belrator_PromoRule header. InsertIntoPromo copies a saved bill back
 * into staging, ClearPromo empties staging, and a separate group reads and updates member accounts
 * in Belrator_RegisterUser.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Makes a value fit inside a '...' T-SQL literal by doubling each single quote, so O'Neil
        /// becomes O''Neil. Any object is accepted, so DataRow cells can be passed directly; they
        /// are turned into text with ToString first. A null argument yields an empty string, which
        /// means the statement writes '' rather than NULL.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Wraps a column name in square brackets and doubles any closing bracket inside it, so a]b
        /// becomes [a]]b]. SetPromoptype and SetPromoptype_List use this because there the caller
        /// chooses which column is updated and the name cannot be passed as a literal.
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #region 0. 设置

        /// <summary>
        /// 设置促销价格
        /// </summary>
        /// <param name="price"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // The update matches on BillNumberID only, so the price is written to every staged
            // product of the bill, not to a single product. The result is true when the helper
            // reports a positive count, so a bill with no staged products returns false.
            string sql = string.Format("update PromoPtype set price='{0}' where billNumberID='{1}' ", EscapeSqlLiteral(price), EscapeSqlLiteral(billNumberID));

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2,string billNumberID, string DBName)
        {
            // Builds "update Promoptype set [col]='value' where TypeId_=... and billNumberID=...;"
            // for one product of one bill. The trailing semicolon lets a second statement be
            // appended and both run as one batch.
            string sql = string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSqlLiteral(typeid), QuoteSqlName(fieldName), EscapeSqlLiteral(fieldValue), EscapeSqlLiteral(billNumberID));

            // The second column is written only when fieldValue2 is non-empty. Because of this
            // test, a second field cannot be set to an empty string, and fieldName2 is ignored
            // whenever its value is empty.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSqlLiteral(typeid), QuoteSqlName(fieldName2), EscapeSqlLiteral(fieldValue2), EscapeSqlLiteral(billNumberID));
            }

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 1. 门店促销

        #region 1.1 促销店员

        /// <summary>
        /// Creates the PromoEtype staging table when a sysobjects count for that name does not come
        /// back as "1"; otherwise it returns at once. Nub is an identity column that GetPromoEtype
        /// pages on. The remaining columns, in this order, are what GetNoEmployee's positional
        /// insert fills. Callers run this before touching the table, so it must stay idempotent.
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            string isDate = "Select Count(*) From sysobjects where name='PromoEtype'";

            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(isDate).ToString() == "1")
            {
                return true;
            }

            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE PromoEtype (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [fullname]  [varchar] (500) default '' ,  ");
            strSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [parid]  [varchar] (500) default '' ,  ");
            strSql.Append(" [etypeID]  [varchar] (100) default '' );  ");

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

            return true;
        }

        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is a ';'-separated list whose entries each hold a type id before their
                // first ','. An entry without a comma makes IndexOf return -1, so Substring
                // throws; the catch below turns that into false.
                string[] ss = btypeid.Split(';');
                string sqlwhere = string.Empty;
                for (int i = 0; i < ss.Length; i++)
                {
                    string typeid = EscapeSqlLiteral(ss[i].Substring(0, ss[i].IndexOf(',')));

                    // The id 00000 adds a clause with no prefix test, so every employee row with
                    // soncount 0 matches. Other ids become a prefix match, also limited to
                    // soncount 0. Because AND binds tighter than OR, the input "001,a;002,b" gives
                    // "typeId like '001%' and soncount ='0' or typeId like '002%' and soncount
                    // ='0'", so each prefix keeps its own soncount test.
                    if (typeid == "00000")
                    {
                        sqlwhere += string.Format("{0}  soncount ={1}", i == 0 ? string.Empty : "  or", 0);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            sqlwhere += string.Format("  typeId like '{0}%' and soncount ='0'", typeid);
                        }
                        else
                        {
                            sqlwhere += string.Format("  or  typeId like '{0}%' and soncount ='0'", typeid);
                        }
                    }

                }

                // Employees already staged for this bill are excluded through NOT IN on
                // PromoEtype.etypeId. That lets the method run again for the same bill and add
                // only the new matches.
                string sql = string.Format(@"select * from ( 
                                                    select * from employee where {0}
                                              ) t where typeId NOT IN (
                                                select etypeId from PromoEtype where BillNumberID='{1}' )", sqlwhere, EscapeSqlLiteral(billNid));

                DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

                // No new employees to add counts as success, so GetPromoEtype goes on to page the
                // existing rows.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }

                string sqlinsert = string.Empty;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The insert has no column list, so the values must follow the table order
                    // after the identity Nub: BillNumberID, fullname, usercode, parid, etypeID.
                    // All inserts are joined into one string and sent as a single batch.
                    sqlinsert += string.Format("insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');",
                        EscapeSqlLiteral(billNid), EscapeSqlLiteral(dt.Rows[i]["FullName"]), EscapeSqlLiteral(dt.Rows[i]["UserCode"]), EscapeSqlLiteral(dt.Rows[i]["parid"]), EscapeSqlLiteral(dt.Rows[i]["typeId"]));
                }

                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlinsert) > 0;
            }
            catch
            {
                // Any exception, from a malformed btypeid or a failing query, ends in false.
                // GetPromoEtype then returns null instead of a table.
                return false;
            }
        }

        /// <summary>
        /// The steps run in a fixed order: make sure PromoEtype exists, optionally stage employees
        /// matching btypeid, then read one page. page is a count of rows to skip, not a page
        /// number. The outer query takes pagesize rows whose Nub is not among the first page Nubs
        /// of the bill, so pagesize 10 with page 20 returns the 21st to 30th rows.
        /// </summary>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            CreatePromoEtype(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            string sql = string.Format(@"select top {0} * 
	                                            from PromoEtype
                                            where BillNumberID='{2}' and Nub NOT IN
                                            (
                                                select top {1} Nub 
	                                                from PromoEtype
                                                where BillNumberID='{2}'
                                            )", pagesize, page, EscapeSqlLiteral(billNid));

            // count receives the total number of staged employee rows for the bill, so the caller
            // can work out how many pages there are. The (int) cast relies on count(*) coming back
            // as a boxed int.
            string sqlCount = string.Format("select count(*)  from PromoEtype where BillNumberID='{0}'", EscapeSqlLiteral(billNid));

            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除促销店员
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Removes one staged employee from one bill. It returns true only when the helper
            // reports at least one deleted row.
            string sql = string.Format("delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 1.2 将暂存表的数据复制到促销表

        /// <summary>
        /// 将暂存表的数据复制到促销表
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // Makes sure every staging table exists before the inserts below write to them. The
            // same five calls open AddSavePeriod and EditSavePeriod.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            // The bill id is escaped once here and reused in all five statements.
            string billId = EscapeSqlLiteral(billNumberID);

            // Saved employee, btype and stock rows are restored only when their type is '0', the
            // value that SavePromoEmploee, SavePromoBtype and SavePromoStock write. Each of these
            // left joins keeps a saved row even when its catalogue entry is missing, in which case
            // the name columns are NULL.
            string sql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", billId);

            sql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.Parid,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and w.type='0';", billId);

            sql += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", billId);

            // Products are copied without a type filter. TypeId_ is taken from the ptype join,
            // while price, unit, comment and qty come from the saved row.
            sql += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}'", billId);

            // Every Belrator_PromoRule_list row of the bill is copied, including a placeholder row
            // that holds only BillNumberID and xiwamaxtime. The gift's name and user code come
            // from the saved row, and only ParId comes from ptype.
            sql += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where w.BillNumberID='{0}'", billId);

            // All five inserts run as one batch. Staging rows already present for the bill are not
            // removed first, so they stay next to the copies.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 1.3 判断是否存在单价为0的数据

        /// <summary>
        /// 判断是否存在单价为0的数据
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // price is stored as varchar, so it is cast to float before the comparison; a price
            // that cannot be converted makes the query fail. The result is true when any staged
            // product of the bill has a price of zero or less.
            string sql = string.Format("select COUNT(*) from PromoPtype where BillNumberID='{0}' and CAST(price as float)<=0", EscapeSqlLiteral(billNumberId));

            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0;
        }
        #endregion

        #region 1.4 保存促销规则

        /// <summary>
        /// 保存促销规则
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
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Makes sure the staging tables exist. The three Save calls below then copy staged
            // stock, btype and employee rows into the Belrator_ detail tables. None of their
            // results are checked, so the header is written even if one of those copies affects no
            // rows.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            // PromoDays is the number of comma-separated entries in check, so "1,3,5" gives 3. An
            // empty check still gives 1, because Split returns one empty element.
            string[] array = check.Split(',');

            // Values are positional, so their order must follow the column order of
            // Belrator_PromoRule. They match the fields EditSavePeriod names: PromoName,
            // PromoDayDetail (the raw check text), PromoDays, StartDate, EndDate, StartTime,
            // EndTime, PromoPtypeQty and Commet. The fourth value is '0' here and '1' in
            // AddSavePromoGive, and GetPromoGive lists only PromoType '1'. SavePromoPtype runs
            // while the arguments are built, so product rows are copied before this batch
            // executes. Its count becomes PromoPtypeQty.
            string sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')",
                                        EscapeSqlLiteral(billnumberId), EscapeSqlLiteral(billNid), EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"),
                                        EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), array.Length, EscapeSqlLiteral(check), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename),
                                        SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlLiteral(rsRemark), DateTime.Now);

            // The header insert and the Belrator_PromoRule_list row carrying BillNumberID and
            // xiwamaxtime run as one batch. CreateDate is the culture-dependent short date with
            // '/' replaced by '-', and xiwamaxtime is DateTime.Now's default text. The result is
            // true when the helper reports a positive count.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 1.5 编辑保存促销规则

        /// <summary>
        /// 编辑保存促销规则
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
        /// <param name="LoginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            // Editing follows the same path as AddSavePeriod, except that the saved detail rows
            // are replaced and the existing header row is updated instead of inserted.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            // Saved detail rows for the bill are deleted before the Save calls below re-copy them
            // from staging. The Save methods never check for existing rows, so skipping this
            // delete would duplicate them. Belrator_PromoRule_list is not cleared here.
            string sql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSqlLiteral(billnumberId));

            // The count returned by the delete batch is not checked, so the Save calls below run
            // even when the bill had no saved rows.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            //删除原来已经确认保存的数据


            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            // PromoDays is counted from check in the same way as in AddSavePeriod.
            string[] array = check.Split(',');

            // The update matches on BillNumberID and leaves BillCode, PromoType, Loginid and
            // CreateDate unchanged. SavePromoPtype is called while the arguments are formatted, so
            // product rows are copied again before this update runs, and the staged product count
            // becomes PromoPtypeQty.
            sql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'",
                                  EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(check), array.Length, EscapeSqlLiteral(pmStartDate),
                                  EscapeSqlLiteral(pmEndDate), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename), EscapeSqlLiteral(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlLiteral(billnumberId), DBName);

            // The result is true only when a header row for the bill exists and is updated.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 1.6 保存促销商品

        /// <summary>
        /// 保存促销规则的商品
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // Copies the bill's staged products into belrator_PromoPtype, with TypeId_ becoming
            // ptypeId and the current time stamped as xiwamaxtime. The insert's result is ignored.
            // The method then returns the number of staged PromoPtype rows for the bill, which
            // AddSavePeriod, EditSavePeriod and AddSavePromoGive store as PromoPtypeQty.
            string sql = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select '{0}',price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from PromoPtype where BillNumberID='{0}'
                        ", EscapeSqlLiteral(billNumberId), DateTime.Now);

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            sql = string.Format("select COUNT(*) from  PromoPtype where BillNumberID='{0}'", EscapeSqlLiteral(billNumberId));

            return (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
        }
        #endregion

        #region 1.7 保存促销仓库

        /// <summary>
        /// 保存促销规则的仓库
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Staged stock rows are copied with type '0', which is the value InsertIntoPromo
            // filters on when a bill is reloaded. The method returns true whatever the insert
            // reports.
            string sql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                        select BillNumberID,typeId,'0','{1}' from PromoStock  where BillNumberID='{0}'", EscapeSqlLiteral(billNumberId), DateTime.Now);

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            return true;
        }
        #endregion

        #region 1.8 保存促销的业务员

        /// <summary>
        /// 保存促销的业务员
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Copies the bill's staged btype rows with type 0 and the current time.
            // InsertIntoPromo restores rows whose type is '0', and the method returns true
            // whatever the insert reports.
            string sql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        SELECT BillNumberID,btypeid,0,'{1}' from Promobtype where BillNumberID='{0}'", EscapeSqlLiteral(billNumberID), DateTime.Now);

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            return true;
        }
        #endregion

        #region 1.9 保存促销的店员

        /// <summary>
        /// 保存促销的店员
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Copies the bill's staged employee rows with type 0, in the same way as
            // SavePromoBtype and for the same reload filter in InsertIntoPromo.
            string sql = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                 select BillNumberID,etypeid,0,'{1}' from PromoEtype where BillNumberID='{0}' ", EscapeSqlLiteral(billNumberID), DateTime.Now);

            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            return true;
        }
        #endregion

        #region 1.10 保存赠送商品

        /// <summary>
        /// Copies the bill's staged gifts into Belrator_PromoRule_list. Typeid_ maps to GiftId,
        /// usercode to GiftUsercode, fullname to GiftFullname, qty to GiftQty and comment to
        /// Commet, and each row is stamped with the current time.
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            string sql = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", DateTime.Now, EscapeSqlLiteral(billNumberID));

            // When no gift rows are copied, a row with only the bill id and time is inserted
            // instead. This keeps the rule visible to GetPromoGive's inner join with
            // Belrator_PromoRule_list.
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                sql = string.Format(@"insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", EscapeSqlLiteral(billNumberID), DateTime.Now);

                DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            }

            // The result is true whichever branch ran, so callers cannot tell whether any gift
            // rows were copied.
            return true;
        }
        #endregion

        #region 1.11 清除促销中暂存的数据

        /// <summary>
        /// 清除促销中暂存的数据
        /// </summary>
        /// <returns></returns>
        public override bool ClearPromo(string DBName)
        {

            //促销业务员
            string sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype");
            // Each delete is guarded by an existence check, so this can run before the tables are
            // created. It empties staging for every bill, not one; the Belrator_ tables are
            // untouched.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            //促销仓库
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock");
            // Each delete is a separate call, and its result is not checked.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);


            //促销商品
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype");
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);


            //促销店员
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype");
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);


            //选中的赠送商品
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List");
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);

            // Returns true whatever the deletes report.
            return true;
        }
        #endregion

        #endregion

        #region 2. 成员管理

        /// <summary>
        /// 获取成员帐号信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            // Each non-empty filter adds a trimmed substring match. Only quotes are escaped, so %
            // and _ typed by the user still act as LIKE wildcards; for example, a name of "a_b"
            // also matches "axb".
            string strwhere = "";
            string strwhere2 = "";

            if (!string.IsNullOrEmpty(name))
            {
                strwhere = strwhere + " and  UserName like '%" + EscapeSqlLiteral(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strwhere = strwhere + " and  PhoneType like '%" + EscapeSqlLiteral(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strwhere = strwhere + " and  PhoneTel like '%" + EscapeSqlLiteral(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strwhere = strwhere + " and  Imie like '%" + EscapeSqlLiteral(imie.Trim()) + "%'";
            }

            strwhere2 = " 1=1 ";

            // The CASE gives the first label only when deleted is 0; any other value, including
            // NULL, gets the second label. The raw deleted column is returned as well. Rows are
            // ordered by num.
            string sql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,Virtual,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + strwhere2 + ") " + strwhere + "  order by num";

            return DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // The update skips accounts whose deleted value is '1' but still reaches rows where it
            // is NULL.
            string str_sql = " update Belrator_RegisterUser set UpID='" + EscapeSqlLiteral(upid) + "' WHERE Guid='" + EscapeSqlLiteral(Guid) + "' and (deleted!='1' or deleted is null)   ";

            // Only a negative count gives false, so a Guid that matches no row still returns true.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(str_sql) < 0)
            {
                return false;
            }
            return true;
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // Removes the registered account with this imie and, in the same batch, clears
            // BindingPnoneMode on every Belrator_User row bound to that imie. No separator is
            // needed because T-SQL accepts consecutive statements.
            string str_sql = "delete from  Belrator_RegisterUser where imie='" + EscapeSqlLiteral(imie) + "' ";
            str_sql += "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + EscapeSqlLiteral(imie) + "'";
            // Only a negative count from the batch gives false; zero affected rows still returns
            // true.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(str_sql) < 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 3.6 通买通还赠送

        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return false;
        }
        #endregion

        #region 3. 通买通还赠送

        /// <summary>
        /// Creates the gift staging table when it is missing, using the same sysobjects check as
        /// CreatePromoEtype. The column order after the identity Nub matters: SavePromoGive inserts
        /// values by position as BillNumberID, price, unitid, unitname, comment, FullName,
        /// UserCode, ParId, qty, TypeId_.
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            string isDate = "Select Count(*) From sysobjects where name='PromoPtype_List'";

            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(isDate).ToString() == "1")
            {
                return true;
            }

            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE PromoPtype_List (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [price]  [varchar] (500) default '' ,  ");
            strSql.Append(" [unitid]  [varchar] (500) default '' ,  ");
            strSql.Append(" [unitname]  [varchar] (500) default '' ,  ");
            strSql.Append(" [comment]  [varchar] (500) default '' ,  ");
            strSql.Append(" [FullName]  [varchar] (500) default '' ,  ");
            strSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [ParId]  [varchar] (500) default '' ,  ");
            strSql.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");

            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            return true;
        }

        /// <summary>
        /// 增加赠送商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Parses btypeid in the same way as GetNoEmployee, ';'-separated entries with the
                // id before the first ',', but the filter applies to ptype rows aliased p.
                string[] ss = btypeid.Split(';');
                string sqlwhere = string.Empty;
                for (int i = 0; i < ss.Length; i++)
                {
                    string typeid = EscapeSqlLiteral(ss[i].Substring(0, ss[i].IndexOf(',')));

                    // The id 00000 matches every ptype row with soncount 0. Other ids become a
                    // typeId prefix match combined with soncount 0, and the clauses are joined
                    // with or.
                    if (typeid == "00000")
                    {
                        sqlwhere += string.Format("{0}  p.soncount ={1}", i == 0 ? string.Empty : "  or", 0);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            sqlwhere += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", typeid);
                        }
                        else
                        {
                            sqlwhere += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", typeid);
                        }
                    }

                }

                // Each product is left-joined to its unit row marked IsDefault '1', so a product
                // with no default unit still appears, with empty unit fields. Products already
                // staged for this bill are excluded, so repeated calls add only new gifts.
                string sql = string.Format(@"SELECT * from (
                                                    select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                         from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId and I.IsDefault='1'
                                                    WHERE {0}) n 
                                         WHERE  TYPEID NOt IN 
                                            (
	                                            SELECT typeid_ FROM PromoPtype_List WHERE BillNumberID='{1}'
                                            )", sqlwhere, EscapeSqlLiteral(billNid));

                DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

                if (dt.Rows.Count > 0 && dt != null)
                {
                    string sqlinsert = string.Empty;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // The empty-price test reads the cell's text, so a NULL or empty recPrice
                        // is written as 1.00. qty is fixed at '1'. The statements are concatenated
                        // without separators and sent as one batch.
                        sqlinsert += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')",
                                   EscapeSqlLiteral(billNid), EscapeSqlLiteral(string.IsNullOrEmpty(dr["price"].ToString()) ? "1.00" : dr["price"]), EscapeSqlLiteral(dr["unitid"]),
                                   EscapeSqlLiteral(dr["UnitName"]), EscapeSqlLiteral(dr["comment"]), EscapeSqlLiteral(dr["funllname"]), EscapeSqlLiteral(dr["UserCode"]), EscapeSqlLiteral(dr["ParId"]), EscapeSqlLiteral(dr["typeid"]));
                    }

                    DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlinsert);
                }

                // The method returns true whether or not any rows were inserted. Exceptions, such
                // as a btypeid entry without a comma, return false, and the paging overload then
                // returns null.
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // qty is written to every staged product of the bill, not to one product.
            string sql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSqlLiteral(pqty), EscapeSqlLiteral(billNumberID));

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 增加赠送商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // Makes sure PromoPtype_List exists and optionally stages gifts matching btypeid
            // before reading a page. page is a number of rows to skip, as in GetPromoEtype: the
            // page holds pagesize rows whose NUB is not among the first page NUBs.
            CreatePromoPtype_List(DBName);

            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!SavePromoGive(btypeid, billNid, DBName))
                {
                    return null;
                }
            }

            string sql = string.Format(@"select top {0} * 
	                                        from PromoPtype_List 
                                        where nub not in 
                                        (
                                        select top {1} NUB 
	                                        from PromoPtype_List 
                                        )", pagesize, page);

            // count is the total number of rows in PromoPtype_List, and the page query uses the
            // same unfiltered table.
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(*) from  PromoPtype_List");

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Removes one staged gift from one bill. It returns true only when a row was deleted.
            string sql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billnumberid));

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string term = string.Empty;

            // The product filter tests the left-joined Belrator_PromoPtype rows, so a rule matches
            // when any of its saved products has this id. The joins to products, btypes, employees
            // and stocks can repeat a rule many times, and the GROUP BY below folds these back to
            // one row per rule.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                term += string.Format(" and pp.PtypeID='{0}'", EscapeSqlLiteral(ptypeId));
            }

            if (!string.IsNullOrEmpty(strDateLD))
            {
                // The LD range compares CreateDate cast to date, so a rule's time of day does not
                // affect the bounds. The CX range compares StartDate as stored.
                term += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSqlLiteral(strDateLD));
            }

            if (!string.IsNullOrEmpty(endDateLD))
            {
                term += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSqlLiteral(endDateLD));
            }

            if (!string.IsNullOrEmpty(strDateCX))
            {
                term += string.Format(" and data.StartDate>='{0}'", EscapeSqlLiteral(strDateCX));
            }

            if (!string.IsNullOrEmpty(endDateCX))
            {
                term += string.Format(" and data.StartDate<='{0}'", EscapeSqlLiteral(endDateCX));
            }

            // page is a row offset over rules, not a page index. The inner query skips the first
            // {page} rules in bill code order under the same filters, then the outer query groups
            // per rule and takes the top pageSize in the same order.
            string sql = string.Format(@"select top {1} data.*,Belrator_User.LoginName FullName from  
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
                                        order by billcode", term, pageSize, page);

            // Counts grouped rules under the same filters as the page query.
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
                                        ) t  ", term);

            // counts is read before the page is fetched and uses the same term, so it agrees with
            // the rules the page query can return.
            counts = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 清除暂存数量
        /// </summary>
        /// <param name="qty"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetQty(string qty, string DBName)
        {
            // The update has no where clause, so qty is set on every staged gift row of every
            // bill.
            string sql = string.Format("update PromoPtype_List set qty='{0}' ", EscapeSqlLiteral(qty));

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="fieldName2"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // Works like SetPromoptype, but matches only on TypeId_, so the same gift staged under
            // several bills is changed in all of them.
            string sql = string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSqlLiteral(typeid), QuoteSqlName(fieldName), EscapeSqlLiteral(fieldValue));

            // As in SetPromoptype, the second column is written only when fieldValue2 is
            // non-empty.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSqlLiteral(typeid), QuoteSqlName(fieldName2), EscapeSqlLiteral(fieldValue2));
            }

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// Saves a gift promotion. SavePromoRule_list runs first so that the bill has at least one
        /// Belrator_PromoRule_list row; GetPromoGive's join needs one, and the method inserts a
        /// placeholder when no gifts are staged. Stock, btype and employee rows are copied next,
        /// and none of these Create methods are called here. Products are copied through
        /// SavePromoPtype while the header arguments are formatted.
        /// </summary>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);

            // PromoDays is counted from check in the same way as in AddSavePeriod.
            string[] array = check.Split(',');

            // The header uses the same positional layout as AddSavePeriod but with PromoType '1',
            // which is the value GetPromoGive lists. No extra Belrator_PromoRule_list insert is
            // needed here, because SavePromoRule_list has already written the list rows.
            string sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )",
                                        EscapeSqlLiteral(billnumberId), EscapeSqlLiteral(billNid), EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"),
                                        EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), array.Length, EscapeSqlLiteral(check), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename),
                                        SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlLiteral(rsRemark), DateTime.Now, DBName);

            // The result is true when the header insert reports a positive count. The Save calls
            // above run even if this insert fails.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion
    }
}
