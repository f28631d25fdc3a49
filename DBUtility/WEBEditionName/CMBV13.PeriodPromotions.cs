/*
 * Manages the staging tables behind a period promotion and copies them into the saved promotion
 * tables. PromoPtype, PromoEtype and PromoPtype_List are created on demand and filled from the
 * ptype or employee master data, using a selection string of semicolon-separated type ids. The
 * paging readers return only the first row for each type id, so items added twice are shown once.
 * AddSavePeriod and EditSavePeriod copy those deduplicated rows into the Belrator_ tables and
 * write the rule header. InsertIntoPromo loads a saved bill back into staging, and ClearPromo
 * empties the staging tables for every bill. Each Create method has to run before its table is
 * filled or read. The class also lists, updates and removes registered devices in
 * Belrator_RegisterUser.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    ///  13.0及32.0版
    /// </summary>
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// Wraps a caller-given column name in brackets and doubles any ']' inside it, so the name
        /// stays one identifier: "qty" becomes "[qty]" and "a]b" becomes "[a]]b]". SetPromoptype
        /// uses this for field names, while values go through SqlText.
        /// </summary>
        private static string SqlName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Creates PromoPtype only when sysobjects has no object of that name, and returns true on
        /// both paths without checking the result of the CREATE. Every column is varchar, price and
        /// qty included, so numeric use has to cast, as BoolPtomoPtype does.
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string commndText = "Select Count(*) From sysobjects where name='PromoPtype'";
            // The count is compared as text, so only an exact single match skips the CREATE.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(commndText).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE PromoPtype (  ");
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
            // TypeId_ holds the item's ptype typeId and is the key that the readers, deletes and
            // updates below group and filter on within a bill.
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }

        /// <summary>
        /// Appends the selected items to PromoPtype for one bill. It builds an OR'd filter from
        /// btypeid, reads one row per matching ptype item with its unit data, and inserts one
        /// staging row per item in a single batch. Any exception gives false; otherwise the result
        /// says whether the batch reported affected rows.
        /// </summary>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {
                var btypeidArr = btypeid.Split(';');
                string btypeidIn = string.Empty;
                for (int j = 0; j < btypeidArr.Length; j++)
                {
                    // Keeps only the text before the first comma, and only when that comma is past
                    // the first character: "0001,Drinks" gives "0001", and "0001" stays whole.
                    var btypeidItem = btypeidArr[j].IndexOf(',') > 0 ? btypeidArr[j].Substring(0, btypeidArr[j].IndexOf(',')) : btypeidArr[j];
                    // "00000" selects every leaf item (soncount 0), and any other id selects leaf
                    // items whose typeId starts with it. For example, "00000;0001,A" gives "
                    // p.soncount =0  or  p.typeId like '0001%' and p.soncount ='0'". AND binds
                    // tighter than OR, so each entry forms its own group.
                    if (btypeidItem == "00000")
                        btypeidIn += string.Format("{1}  p.soncount ={0}", 0, j == 0 ? "" : "  or ");
                    else if (j == 0)
                        btypeidIn += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", SqlText(btypeidItem));
                    else
                        btypeidIn += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", SqlText(btypeidItem));
                }
                // The left join can give several unit rows for one item. row_number partitioned by
                // typeId keeps one of them, and because getdate() is the same for every row, the
                // query does not fix which unit row survives.
                string sql = string.Format(@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where {0}
                                        ) n where  no=1", btypeidIn);
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                string insertsql = string.Empty;
                // The insert has no column list, so values follow PromoPtype's columns after the
                // identity Nub: BillNumberID, price, unitid, unitname, comment, FullName,
                // UserCode, ParId, qty, TypeId_. An empty price becomes "1.00", the comment
                // becomes " " and qty becomes "1".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    insertsql += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');",
                    SqlText(billNid), SqlText(string.IsNullOrEmpty(dt.Rows[i]["price"].ToString()) ? "1.00" : dt.Rows[i]["price"]), SqlText(dt.Rows[i]["unitid"]),
                    SqlText(dt.Rows[i]["unitname"]), " ", SqlText(dt.Rows[i]["funllname"]),
                    SqlText(dt.Rows[i]["UserCode"]), SqlText(dt.Rows[i]["ParId"]), "1",
                    SqlText(dt.Rows[i]["typeid"]));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql) > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one page of a bill's staged items. When btypeid is given, the selection is
        /// appended first, and null is returned if that fails. page is a row offset, not a page
        /// index: page=20 with pagesize=10 returns rows 21 to 30 in TypeId_ order. Only the first
        /// row for each TypeId_ counts, and count receives the number of distinct items in the
        /// bill.
        /// </summary>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            CreatePromoPtype(DBName);
            // With an empty btypeid, nothing is added and only existing staging rows are read.
            if (!string.IsNullOrEmpty(btypeid))
                if (!GetPeriodPromotion(btypeid, billNid, DBName )) return null;
            string sql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{2}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {0} and {1}", page + 1, page + pagesize, SqlText(billNid));
            string countsql = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{0}'
                                            ) t where no=1", SqlText(billNid));
            // COUNT(*) gives an int, which the direct unboxing cast needs.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Removes every row of that item within the bill, so duplicates left by repeated selection
        /// go as well.
        /// </summary>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            string strsql = string.Format("delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", SqlText(typeid), SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// Sets the same price text on every row of the bill, not on one item.
        /// </summary>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            string strsql = string.Format("update PromoPtype set price='{0}' where billNumberID='{1}' ", SqlText(price), SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// Updates one or two named columns on all rows of one item in a bill, sent as one batch.
        /// The second update is added only when fieldValue2 is non-empty; fieldName2 is ignored
        /// otherwise.
        /// </summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            string strsql = string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';"
                , SqlText(typeid), SqlName(fieldName), SqlText(fieldValue), SqlText(billNumberID));
            if (!string.IsNullOrEmpty(fieldValue2))
                strsql += string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';"
                    , SqlText(typeid), SqlName(fieldName2), SqlText(fieldValue2), SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// Same create-once pattern as CreatePromoPtype, for the employee staging table, whose
        /// etypeID column holds the employee typeId.
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string commndText = "Select Count(*) From sysobjects where name='PromoEtype'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(commndText).ToString() == "1")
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
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }

        /// <summary>
        /// 批量为人工插入数据
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                var strsql = string.Empty;
                var btypeidArr = btypeid.Split(';');
                string btypeidIn = string.Empty;
                for (int j = 0; j < btypeidArr.Length; j++)
                {
                    // Here every entry must contain a comma. Without one, IndexOf gives -1,
                    // Substring throws, and the catch returns false. The clauses carry no table
                    // alias because only employee is queried.
                    var btypeidItem = btypeidArr[j].Substring(0, btypeidArr[j].IndexOf(','));
                    if (btypeidItem == "00000")
                        btypeidIn += string.Format("{0}  soncount ={1}", j == 0 ? "" : "  or", 0);
                    else if (j == 0)
                        btypeidIn += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(btypeidItem));
                    else
                        btypeidIn += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(btypeidItem));
                }
                strsql = string.Format("select * from employee where {0}", btypeidIn);
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
                string insertsql = string.Empty;
                // Values follow PromoEtype's columns after Nub: BillNumberID, fullname, usercode,
                // parid, etypeID. The employee typeId goes into etypeID.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    insertsql += string.Format(@"insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');",
                    SqlText(billNid), SqlText(dt.Rows[i]["FullName"]), SqlText(dt.Rows[i]["UserCode"]), SqlText(dt.Rows[i]["parid"]),
                    SqlText(dt.Rows[i]["typeId"]));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql) > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取人工资料
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Works like GetPromoPtype but for employees: rows are deduplicated per etypeid,
            // numbered in etypeid order, and limited to offsets page+1 to page+pagesize.
            CreatePromoEtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
                if (!GetNoEmployee(btypeid, billNid, DBName)) return null;
            string strsql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by etypeid )Nid,* 
                                            from ( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{2}'
                                            ) t where no=1 ) n where Nid between {0} and {1} ", page + 1, page + pagesize, SqlText(billNid));
            string countsql = string.Format(@"select count(*) from( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{0}'
                                            ) t where no=1", SqlText(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Deletes all rows for that employee within the bill.
            string strsql = string.Format("delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", SqlText(typeid), SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// Loads one saved bill back into the staging tables so it can be edited. Employee,
        /// business-type and stock rows are read only where type is '0', which is the value the
        /// Save methods write. Product and gift rows are read without that filter. The left joins
        /// give null names for saved ids that are missing from the master tables. The batch is sent
        /// in one call, and true means it reported affected rows.
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {


            // All five staging tables must exist before the batch inserts into them.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            //执行 人工
            string sql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", SqlText(billNumberID));
            //执行 业务类型
            sql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.UserCode,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and w.type='0';", SqlText(billNumberID));
            //执行 仓库
            sql += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", SqlText(billNumberID));
            //执行 商品
            sql += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}'", SqlText(billNumberID));
            //执行 赠品列表
            sql += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where w.BillNumberID='{0}'", SqlText(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;

        }

        /// <summary>
        /// Returns true when any distinct item of the bill has a price that casts to a float of
        /// zero or less. Only the first row for each Typeid_ is checked. A price text that cannot
        /// be cast makes the query fail, and nothing here catches that.
        /// </summary>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            string sql = string.Format(@"select COUNT(*) from (
                            select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                            ) t  where No='1' and CAST(price as float)<=0", SqlText(billNumberId));
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0;
        }

        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, 
            string rsRemark, string billNid, string billnumberId,string loginid, string DBName)
        {
            // Tables are ensured before the three Save calls copy staging rows into the saved
            // tables.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // check is a comma-separated day list, and its item count is written as the day count
            // in slot {7}. "1,3,5" gives 3, and an empty string still gives 1.
            string[] PmDayDetail = check.Split(',');
            // SavePromoPtype runs while the format arguments are evaluated, so the product rows
            // are copied before this insert, and its count fills slot {11}. The insert has no
            // column list, so the value order must follow the column order of Belrator_PromoRule.
            string strSql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')", SqlText(billnumberId), SqlText(billNid), SqlText(txtbfullname), SqlText(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"), SqlText(pmStartDate), SqlText(pmEndDate), PmDayDetail.Length, SqlText(check), SqlText(strdatename), SqlText(enddatename), SavePromoPtype(billnumberId,DBName).ToString(), SqlText(rsRemark), DateTime.Now);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// Rewrites a saved bill from the current staging rows and then updates its header fields.
        /// PromoDays again comes from the number of comma-separated items in check.
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Saved child rows are removed first so the re-save below does not add a second copy
            // of each. Belrator_PromoRule_list is left as it is.
            string strex = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", SqlText(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strex);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            string[] PmDayDetail = check.Split(',');
            // SavePromoPtype runs while these arguments are built, which is after the delete batch
            // above. The product rows are therefore rewritten before the update, and their
            // distinct count goes into PromoPtypeQty.
            string strSql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", SqlText(txtbfullname), SqlText(check), PmDayDetail.Length, SqlText(pmStartDate), SqlText(pmEndDate), SqlText(strdatename), SqlText(enddatename), SqlText(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), SqlText(billnumberId), DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 执行 商品
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            //执行 商品列表
            string sql = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select BillNumberID,price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from 
                            (select * from (select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                            ) t where No='1' and BillNumberID='{0}') 
                            t where BillNumberID='{0}'", SqlText(billNumberId), DateTime.Now);
            // Copies one row per Typeid_ from staging into belrator_PromoPtype, with the current
            // time as xiwamaxtime. The outer BillNumberID filters repeat the inner one and do not
            // change the result. The insert's own result is not checked.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            // Counts with the same deduplication, so the result is the number of distinct staged
            // items. Staged rows A, A and B give 2.
            string countsql = string.Format(@"select COUNT(No) from (
                                            select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                                            ) t where No='1' and  BillNumberID='{0}'", SqlText(billNumberId));
            // COUNT returns an int, which the direct cast needs.
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);
        }

        /// <summary>
        /// 执行 仓库
        /// </summary>
        /// <param name="billNumberId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Copies one row per stock typeid with type '0', the value InsertIntoPromo filters on
            // when it reloads. Returns true whatever the insert reports.
            string sql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                         select BillNumberID,TypeId,'0','{1}'from (
                                             select ROW_NUMBER()over(partition by typeid order by getdate())No,* from PromoStock where BillNumberID='{0}'
                                         )t where No='1'", SqlText(billNumberId), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return true;
        }

        /// <summary>
        /// 执行 业务类型
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Same pattern for business types, deduplicated per btypeid and marked type '0'.
            string sql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        select BillNumberID,btypeid,'0','{1}'from (
                                            select ROW_NUMBER()over(partition by btypeid order by getdate())No,* from Promobtype where BillNumberID='{0}'
                                        )t where No='1'", SqlText(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return true;
        }

        /// <summary>
        /// 执行 人工
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Same pattern for employees, deduplicated per etypeid and marked type '0'.
            string sql = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                        select BillNumberID,etypeid,'0','{1}' from (
                                            select ROW_NUMBER()over(partition by etypeid order by getdate())No,* from PromoEtype where BillNumberID='{0}'
                                        )t where No='1'", SqlText(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return true;
        }

        /// <summary>
        /// 执行 赠品列表
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // Copies every gift row of the bill with no deduplication. Note that the placeholders
            // are swapped here: {0} is the time and {1} is the bill number.
            string sql = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", DateTime.Now, SqlText(billNumberID));

            // When nothing was copied, one row holding only the bill number and time is written,
            // so a bill without gifts still has a list row, in the same shape AddSavePeriod
            // writes.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                string psql = string.Format(@"insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", SqlText(billNumberID), DateTime.Now);
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(psql);
            }
            return true;
        }

        /// <summary>
        /// 清除 促销临时数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ClearPromo(string DBName)
        {
            // 删除 业务类型表
            string delbts = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype", new object[0]);
            // Each delete is guarded by a check in sys.objects for a user table, so ClearPromo
            // works before any Create method has run. Rows of every bill are removed, not just one
            // bill's.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delbts);
            // 删除 仓库表
            delbts = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock", new object[0]);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delbts);
            // 删除 商品表
            delbts = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype", new object[0]);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delbts);
            // 删除 人工表
            delbts = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype", new object[0]);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delbts);
            // 删除 赠品表
            delbts = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List", new object[0]);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(delbts);
            // Returns true whatever the deletes report.
            return true;
        }

        /// <summary>
        /// Lists registered devices. Each non-empty filter is trimmed and added as an AND'ed
        /// substring match: name " abc " becomes "UserName like '%abc%'". where1 is always " 1=1 ",
        /// so the bracketed group does not narrow the result. deleted1 is a label chosen by whether
        /// deleted is 0, and rows are ordered by num.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string where = "";
            string where1 = "";
            if (!string.IsNullOrEmpty(name))
            {
                where = where + " and  UserName like '%" + SqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                where = where + " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                where = where + " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                where = where + " and  Imie like '%" + SqlText(imie.Trim()) + "%'";
            }
            where1 = " 1=1 ";
            string strSql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + (string.IsNullOrEmpty(where1) ? "1=1" : where1) + ") " + where + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Only rows not marked deleted '1', or with deleted null, are updated.
            string strSql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='"
                 + SqlText(Guid) + "' and (deleted!='1' or deleted is null)   ";
            // false only when the helper returns a negative value, so matching no row still gives
            // true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // Removes the device by imie, then clears that imie from any user bound to it. The two
            // statements are joined with no separator and run as one batch.
            string strSql = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' ";
            strSql += "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + SqlText(imie) + "'";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Not supported in this edition and always reports false.
        /// </summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return false;
        }

        /// <summary>
        /// Creates PromoPtype_List with the same columns as PromoPtype, which lets SavePromoGive
        /// insert values by position the same way GetPeriodPromotion does. It runs the CREATE
        /// through ExecuteSql rather than ExcueNoQuery.
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string commndText = "Select Count(*) From sysobjects where name='PromoPtype_List'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(commndText).ToString() == "1")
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
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            return true;
        }

        /// <summary>
        /// Appends the selected items to the gift list of a bill, using the same item query as
        /// GetPeriodPromotion. Unlike that method, it keeps each item's comment, and every entry
        /// must contain a comma or the Substring throws. Returns true even when no item matches;
        /// only an exception gives false.
        /// </summary>
        public bool SavePromoGive(string btypeid,string billNid, string DBName)
        {
            try
            {
                var btypeidArr = btypeid.Split(';');
                string btypeidIn = string.Empty;
                for (int j = 0; j < btypeidArr.Length; j++)
                {
                    var btypeidItem = btypeidArr[j].Substring(0, btypeidArr[j].IndexOf(','));
                    if (btypeidItem == "00000")
                        btypeidIn += string.Format("{0}  p.soncount ={1}", j == 0 ? "" : "  or", 0);
                    else if (j == 0)
                        btypeidIn += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", SqlText(btypeidItem));
                    else
                        btypeidIn += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", SqlText(btypeidItem));
                }
                string sql = string.Format(@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where {0}
                                        ) n where  no=1", btypeidIn);
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                // Nothing is written when the query returns no rows.
                if(dt.Rows.Count>0 && dt !=null)
                {
                    string insertsql = string.Empty;
                    foreach(DataRow dr in dt.Rows)
                    {
                        // Values follow the PromoPtype_List columns after Nub, with an empty price
                        // becoming "1.00" and qty fixed at '1'.
                        insertsql += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')", SqlText(billNid), SqlText(string.IsNullOrEmpty(dr["price"].ToString()) ? "1.00" : dr["price"]), SqlText(dr["unitid"]),
                    SqlText(dr["UnitName"]), SqlText(dr["comment"]), SqlText(dr["funllname"]),
                   SqlText(dr["UserCode"]), SqlText(dr["ParId"]), SqlText(dr["typeid"]));
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql);
                }
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Optionally appends gifts for billNid, then returns one page of gift rows. The read and
        /// the count are not filtered by bill, so the deduplication per typeid_ covers rows of
        /// every bill in the table. page is a row offset, as in GetPromoPtype.
        /// </summary>
        public override DataTable SavePromoGive(ref int count,string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            CreatePromoPtype_List(DBName);
            if (!string.IsNullOrEmpty(btypeid))
                if (!SavePromoGive(btypeid, billNid, DBName)) return null;
            string sql = string.Format(@"select * from (
                                        select ROW_NUMBER()over(order by typeid_)Nid,* from (
                                        select ROW_NUMBER()over(partition by typeid_ order by getdate() )no,* from PromoPtype_List 
                                        ) t where no=1
                                        ) b WHERE Nid between {0} and {1}", page + 1, page + pagesize);
            // The count uses the same per-typeid_ deduplication as the page query, so it matches
            // the number of rows the pages can return.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(no) from (select ROW_NUMBER()over(partition by typeid_ order by getdate())no, *from PromoPtype_List) t where no = 1");
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Deletes every gift row of that item within the bill.
            string strsql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", SqlText(typeid), SqlText(billnumberid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
    }
}
