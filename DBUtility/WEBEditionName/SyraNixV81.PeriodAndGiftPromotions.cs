/*
 * Manages promotion rules of two kinds by composing SQL text and running it through the database
 * helper chosen by DBName. One kind is a single-rule period promotion, whose header gets '0' in
 * its fourth value; the other is a gift-giving promotion, which gets '1' there. Editing screens
 * first fill unprefixed staging tables keyed by BillNumberID, and the Get and Set methods page
 * through and edit those rows. Saving copies the staging rows into the matching Belrator_ tables
 * and then writes or updates the Belrator_PromoRule header. InsertIntoPromo copies a stored rule
 * back into staging, and ClearPromo empties staging. Caller strings placed in quoted literals pass
 * through EscapeSql, and caller column names pass through QuoteIdentifier.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between '...' in the composed SQL, e.g.
        /// O'Neil becomes O''Neil. Null passes through as null, which string.Format renders as
        /// empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a column name in square brackets and doubles any closing bracket inside it, e.g.
        /// a]b becomes [a]]b], so the whole name is read as one identifier.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }

        ///<summary>
        ///单规则引入页面 设置数据
        ///<summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // Sets one named column of the staging product row matched by both TypeId_ and
            // billNumberID; the new value is always written as a quoted string.
            string strsql = string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSql(typeid), QuoteIdentifier(fieldName), EscapeSql(fieldValue), EscapeSql(billNumberID));
            // The second column is only updated when fieldValue2 has text, so an empty second
            // value leaves that column as it was instead of blanking it; both statements share one
            // batch.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strsql += string.Format(" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSql(typeid), QuoteIdentifier(fieldName2), EscapeSql(fieldValue2), EscapeSql(billNumberID));
            }
            // True when the helper reports more than zero affected rows, so a typeid/billNumberID
            // pair that matches nothing yields false.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        ///单规则创建营销员表

        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // A count of 1 in sysobjects means an object named PromoEtype already exists and
            // creation is skipped; the count is read back as text and compared with "1".
            string strsql = "Select Count(*) From sysobjects where name='PromoEtype'";
            string strname = SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql).ToString();
            if (strname == "1")
            {
                return true;
            }
            else
            {
                sb = new StringBuilder();
                // Nub is the identity column GetPromoEtype pages on. The varchar columns after it
                // must stay in this order (BillNumberID, fullname, usercode, parid, etypeID),
                // because GetNoEmployee inserts by position.
                sb.Append(" CREATE TABLE PromoEtype (  ");
                sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
                sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
                sb.Append(" [fullname]  [varchar] (500) default '' ,  ");
                sb.Append(" [usercode]  [varchar] (500) default '' ,  ");
                sb.Append(" [parid]  [varchar] (500) default '' ,  ");
                sb.Append(" [etypeID]  [varchar] (100) default '' );  ");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
                // The helper's result is not checked, so this branch also returns true.
                return true;
            }
        }
        /// 给单规则营销员表插数据
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {

                // btypeid is split on ';', and each entry starts with an id followed by a comma;
                // only the text before the first comma is used. An entry with no comma, including
                // the empty entry after a trailing ';', makes Substring throw, and the catch turns
                // that into false.
                string[] bt = btypeid.Split(';');
                string bttypeid = string.Empty;
                for (int i = 0; i < bt.Length; i++)
                {
                    string t = EscapeSql(bt[i].Substring(0, bt[i].IndexOf(',')));

                    // The id 00000 adds a condition on soncount alone, matching every employee
                    // with soncount 0 whatever its typeId; any other id matches soncount-0 rows
                    // whose typeId starts with it.
                    if (t == "00000")
                    {
                        bttypeid += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", "0");
                    }
                    else
                    {
                        // Terms after the first are joined with or, and since and binds tighter
                        // than or, each like/soncount pair stays together. Example:
                        // "001,x;00000,y" yields typeId like '001%' and soncount ='0' or soncount
                        // =0.
                        if (i == 0)
                        {
                            bttypeid += string.Format("  typeId like '{0}%' and soncount ='0'", t);
                        }
                        else
                        {
                            bttypeid += string.Format("  or  typeId like '{0}%' and soncount ='0'", t);
                        }
                    }
                }
                // Employees whose typeId is already stored as an etypeId for this bill are
                // dropped, so calling again with the same list adds no duplicate rows.
                string sql = string.Format(@"select * from ( 
                                                    select * from employee where {0}
                                              ) t where typeId NOT IN (
                                                select etypeId from PromoEtype where BillNumberID='{1}' )", bttypeid, EscapeSql(billNid));
                DataTable data = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                // Having nothing new to add counts as success.
                if (data == null || data.Rows.Count < 1)
                {
                    return true;
                }
                else
                {
                    // One insert per row is built and sent as a single batch. The values map by
                    // position onto the columns after the identity Nub, so their order must match
                    // CreatePromoEtype.
                    string insertsql = string.Empty;
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        insertsql += string.Format(@"insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');"
                        , EscapeSql(billNid), EscapeSql(Convert.ToString(data.Rows[i]["FullName"])), EscapeSql(Convert.ToString(data.Rows[i]["UserCode"])), EscapeSql(Convert.ToString(data.Rows[i]["parid"])), EscapeSql(Convert.ToString(data.Rows[i]["typeId"])));
                    }
                    // True when the batch reports affected rows. Any exception in parsing,
                    // querying or inserting is swallowed and reported as false.
                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql) > 0;
                }
            }
            catch
            {
                return false;
            }

        }
        ///<summary>
        ///取用 PromoEtype表的数据
        ///<summary>
        ///<param name="btypeid">用于提取数据</param>
        ///<param name="count">传出数据总条数</param>
        ///<param name="pagesize">每页取用条数</param>
        ///<param name="page">第几页</param>
        ///<returns>返回从PromoEtype表取数据 条件为pagesize page</returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Ensures the table exists before it is read. When a selection list is passed, its
            // employees are first added to the bill, and a failed add returns null instead of a
            // table.
            CreatePromoEtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Pages with TOP and NOT IN: the inner query takes the first `page` Nub values for the
            // bill, and the outer one takes the next pagesize rows. The page argument therefore
            // acts as a count of rows to skip; e.g. pagesize 10 and page 20 returns up to 10 rows
            // after the first 20.
            string Strsql = string.Format(@"select top {0} * 
	                                            from PromoEtype
                                            where BillNumberID='{2}' and Nub NOT IN
                                            (
                                                select top {1} Nub 
	                                                from PromoEtype
                                                where BillNumberID='{2}'
                                            )", pagesize, page, EscapeSql(billNid));
            string countSql = string.Format("select count(*)  from PromoEtype where BillNumberID='{0}'", EscapeSql(billNid));
            // count is the total for the whole bill, not for the page; the cast unboxes the
            // COUNT(*) result as an int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countSql);
            return SQLDBManger.getDbHelper(DBName).Query(Strsql).Tables[0];
        }
        ///<summary>
        ///删除PromoEtype表的一条数据 根据 typeid删除
        ///<summary>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Removes one employee from a bill's staging list; true only when a row was deleted.
            string strsql = string.Format("delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        ///<summary>
        ///单规则信息导入
        ///<summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            // The staging tables are created first so the inserts below cannot hit a missing
            // table.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Copies a stored rule back into staging: employee, customer and stock rows with type
            // '0', then product and gift rows. Names and codes are re-read from employee, btype,
            // Stock and ptype through left joins, so a master row that no longer exists leaves
            // null names.
            string strsql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", EscapeSql(billNumberID));
            strsql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.UserCode,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and w.type='0';", EscapeSql(billNumberID));
            strsql += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", EscapeSql(billNumberID));
            strsql += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}'", EscapeSql(billNumberID));
            // Gift rows take their price from PromoPrice. The query filters only on BillNumberID,
            // so a row holding just the bill id, as SavePromoRule_list writes when a rule has no
            // gifts, is copied too.
            strsql += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where w.BillNumberID='{0}'", EscapeSql(billNumberID));
            // All five inserts run as one batch; true means the helper reported affected rows.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        ///<summary>
        ///单规则引入检测PromoPrice是否为0
        ///<summary>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // price is compared after a CAST to float, so any staging product of the bill priced
            // at zero or below, such as '0' or '-1.5', makes this return true.
            string strsql = string.Format("select COUNT(*) from PromoPtype where BillNumberID='{0}' and CAST(price as float)<=0", EscapeSql(billNumberId));
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql)) > 0;
        }

        #region 单规则方法

        /// <summary>
        /// 单规则方法保存时调用方法 c插入计算规则表数据,调用专门 插入数据方法
        /// </summary>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // The order matters: tables are ensured first, then staging stock, customers and
            // employees are copied into the Belrator_ tables, and only then is the header row
            // written.
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // check is split on commas. The entry count goes into the slot that EditSavePeriod
            // updates as PromoDays, and the raw text into PromoDayDetail; e.g. "1,3,5" gives 3.
            string[] s = check.Split(',');
            // The header insert fills every column by position, with '0' in the fourth place,
            // fixed flags after, and a create date that is today's short date with '/' replaced by
            // '-', so its form follows the current culture. SavePromoPtype runs while the
            // arguments are evaluated, so products are copied before this batch runs and their
            // count fills slot 11. A Belrator_PromoRule_list row holding only the bill id and time
            // is added alongside.
            string strsql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')", EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSql(pmStartDate),
                                                 EscapeSql(pmEndDate), s.Length, EscapeSql(check), EscapeSql(strdatename), EscapeSql(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(rsRemark), DateTime.Now);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// 单规则编辑方法s将数据保存到计算规则表
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
                    string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            // Editing replaces rather than merges: the bill's rows in the four Belrator_ detail
            // tables are deleted, then re-copied from staging, so the stored detail ends up
            // matching staging. Gift rows in Belrator_PromoRule_list are not touched here.
            string sql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSql(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);


            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            string[] s = check.Split(',');
            // Only the editable header fields change; creator, create date and flags keep their
            // values. SavePromoPtype again runs during argument evaluation, re-inserting products
            // after the delete above and supplying PromoPtypeQty.
            string strsql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", EscapeSql(txtbfullname), EscapeSql(check), s.Length, EscapeSql(pmStartDate), EscapeSql(pmEndDate),
                                            EscapeSql(strdatename), EscapeSql(enddatename), EscapeSql(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(billnumberId), DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// 单规则方法 将临时产品数据插入 Belrator_PromoPtype表 返回产品数量
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // Copies every staging product of the bill into belrator_PromoPtype, stamping each row
            // with the current time as text. It then returns a separate COUNT(*) of the bill's
            // staging rows.
            string strsql = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select '{0}',price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from PromoPtype where BillNumberID='{0}'
                        ", EscapeSql(billNumberId), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            string strcount = string.Format("select COUNT(*) from PromoPtype where BillNumberID='{0}'", EscapeSql(billNumberId));
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strcount);
        }
        /// <summary>
        ///  单规则方法 将拆回来的原仓库数据插入 Belrator_PromoStock表
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Stock rows are stored with type '0', the value InsertIntoPromo filters on when
            // reloading. The helper's result is not checked, and true is returned in every case.
            string strsql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                        select BillNumberID,typeId,'0','{1}' from PromoStock  where BillNumberID='{0}'", EscapeSql(billNumberId), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            return true;
        }
        /// <summary>
        /// 单规则方法 将临时的客户数据 types拆出存入 单规则客户业态表
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Customer rows are copied with type 0 and the current time; an empty staging list
            // inserts nothing and still returns true.
            string strsql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        SELECT BillNumberID,btypeid,0,'{1}' from Promobtype where BillNumberID='{0}'", EscapeSql(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            return true;
        }
        /// <summary>
        /// 单规则方法 将临时 营销员 名称 登记号 保存 规则定义表对应营销员 规则名称 登记号 
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Employee rows follow the same pattern. InsertIntoPromo later joins their EtypeID
            // back to employee.typeId to recover names.
            string strsql = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                 select BillNumberID,etypeid,0,'{1}' from PromoEtype where BillNumberID='{0}' ", EscapeSql(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql);
            return true;
        }

        /// <summary>
        /// 适用规则保存临时赠品方法 插入PromoRule_list
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // Copies the bill's staging gifts into Belrator_PromoRule_list, mapping Typeid_ to
            // GiftId and comment to Commet.
            string strsql = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", DateTime.Now, EscapeSql(billNumberID));
            // When no gift row was inserted, a row holding only the bill id and time is added.
            // This keeps the rule visible to GetPromoGive, which joins Belrator_PromoRule_list
            // with an equality condition and would otherwise drop it.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                string strsqls = string.Format(@"insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", EscapeSql(billNumberID), DateTime.Now);
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqls);
            }
            return true;
        }
        /// <summary>
        /// 单规则导入清空数据库方法 只调用一次
        /// </summary>
        public override bool ClearPromo(string DBName)
        {
            // Each staging table is emptied only if it exists as a user table (type U), so this
            // can run before any Create method. Rows of every bill are removed, and the result is
            // always true.
            string sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return true;
        }
        #endregion
        /// <summary>
        /// Each non-empty filter adds a trimmed LIKE '%...%' substring match on its column, joined
        /// with and. Empty filters are skipped, so all-blank input returns every registered user
        /// ordered by num.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string leftjoin = "";
            string strwhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                leftjoin = leftjoin + " and  UserName like '%" + EscapeSql(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                leftjoin = leftjoin + " and  PhoneType like '%" + EscapeSql(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                leftjoin = leftjoin + " and  PhoneTel like '%" + EscapeSql(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                leftjoin = leftjoin + " and  Imie like '%" + EscapeSql(imie.Trim()) + "%'";
            }
            strwhere = " 1=1 ";

            // deleted1 is a display label derived from deleted: one text when it is 0 and another
            // for any other value, including null.
            string strsql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + strwhere + ") " + leftjoin + "  order by num";



            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Rows flagged deleted='1' are left alone; null and any other value count as active.
            // Only a negative helper result gives false, so a Guid that matches nothing still
            // returns true.
            string strsql = " update Belrator_RegisterUser set UpID='" + EscapeSql(upid) + "' WHERE Guid='" + EscapeSql(Guid) + "' and (deleted!='1' or deleted is null)   ";

            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
            {
                return false;
            }
            return true;
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // Removes the registration for this imie and clears BindingPnoneMode for any user
            // bound to it, in one batch.
            string strsql = "delete from  Belrator_RegisterUser where imie='" + EscapeSql(imie) + "'";
            strsql += "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + EscapeSql(imie) + "'";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strsql) < 0)
            {
                return false;
            }
            return true;
        }

        ///<summary>
        ///条码主业务导入
        ///<summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // Always returns false without touching the database.
            return false;
        }
        #region 赠送规则

        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Same existence check as CreatePromoEtype: a sysobjects count of "1" means the table
            // is already there.
            string strsql = "Select Count(*) From sysobjects where name='PromoPtype_List'";
            string strname = SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql).ToString();
            if (strname == "1")
            {
                return true;
            }
            else
            {
                sb = new StringBuilder();
                // The columns after the identity Nub must stay in this order, because
                // SavePromoGive fills them by position: BillNumberID, price, unitid, unitname,
                // comment, FullName, UserCode, ParId, qty, TypeId_.
                sb.Append(" CREATE TABLE PromoPtype_List (  ");
                sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
                sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
                sb.Append(" [price]  [varchar] (500) default '' ,  ");
                sb.Append(" [unitid]  [varchar] (500) default '' ,  ");
                sb.Append(" [unitname]  [varchar] (500) default '' ,  ");
                sb.Append(" [comment]  [varchar] (500) default '' ,  ");
                sb.Append(" [FullName]  [varchar] (500) default '' ,  ");
                sb.Append(" [UserCode]  [varchar] (500) default '' ,  ");
                sb.Append(" [ParId]  [varchar] (500) default '' ,  ");
                sb.Append(" [qty]  [varchar] (500) default '' ,  ");
                sb.Append(" [TypeId_]  [varchar] (100) default '' );  ");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
                return true;
            }
        }

        ///<summary>
        ///赠送规则插入数据到PromoPtype_List
        ///<summary>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            try
            {
                // Uses the same selection format as GetNoEmployee, applied to products aliased p.
                // An entry 00000 matches every product with soncount 0, other ids match those
                // under that typeId prefix, and an entry without a comma throws and yields false.
                string[] bt = btypeid.Split(';');
                string bttypeid = string.Empty;
                for (int i = 0; i < bt.Length; i++)
                {
                    string t = EscapeSql(bt[i].Substring(0, bt[i].IndexOf(',')));
                    if (t == "00000")
                    {
                        bttypeid += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", "0");
                    }
                    else
                    {
                        if (i == 0)
                        {
                            bttypeid += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", t);
                        }
                        else
                        {
                            bttypeid += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", t);
                        }
                    }
                }
                // Each product is left-joined to its default unit (IsDefault '1'), so products
                // without one still appear with null unit and price. Products already listed for
                // this bill are excluded, so repeated selections add no duplicates.
                string sql = string.Format(@"SELECT * from (
                                                    select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                         from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId  and i.IsDefault='1'
                                                    WHERE {0}) n 
                                         WHERE  TYPEID NOt IN 
                                            (
	                                            SELECT typeid_ FROM PromoPtype_List WHERE BillNumberID='{1}'
                                            )", bttypeid, EscapeSql(billNid));

                DataTable data = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (data.Rows.Count > 0 && data != null)
                {
                    string inserSql = string.Empty;
                    foreach (DataRow row in data.Rows)
                    {
                        // An empty price becomes 1.00 and qty is fixed at '1'. For example, a
                        // product with no default unit is inserted with price 1.00 and empty unit
                        // fields.
                        inserSql += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')", EscapeSql(billNid),
                                              EscapeSql(string.IsNullOrEmpty(row["price"].ToString()) ? "1.00" : row["price"].ToString()), EscapeSql(Convert.ToString(row["unitid"])), EscapeSql(Convert.ToString(row["UnitName"])), EscapeSql(Convert.ToString(row["comment"])), EscapeSql(Convert.ToString(row["funllname"])), EscapeSql(Convert.ToString(row["UserCode"])), EscapeSql(Convert.ToString(row["ParId"])), EscapeSql(Convert.ToString(row["typeid"])));
                    }
                    // The batch result is not checked, and an empty selection still returns true;
                    // any exception is caught and reported as false.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(inserSql);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 赠送规则取用数据
        /// </summary>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // Creates the list table if needed and adds the selected products when btypeid is
            // given; if that add fails, null is returned.
            CreatePromoPtype_List(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!SavePromoGive(btypeid, billNid, DBName))//保存数据到PromoPtype_List
                {
                    return null;
                }
            }
            // Paging works as in GetPromoEtype, skipping `page` rows and taking pagesize. Neither
            // this query nor the count filters on billNid, so rows of every bill in
            // PromoPtype_List are returned and counted.
            string Strsql = string.Format(@"select top {0} * 
	                                            from PromoPtype_List 
                                            where nub not in 
                                            (
                                            select top {1} NUB 
	                                            from PromoPtype_List 
                                            )", pagesize, page);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(*) from  PromoPtype_List");
            return SQLDBManger.getDbHelper(DBName).Query(Strsql).Tables[0];
        }
        /// <summary>
        /// 赠送规则
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Sets the same qty on every staging product of the bill.
            string strsql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSql(pqty), EscapeSql(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// 赠送规则删除方法
        /// </summary>
        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Deletes one gift product from a bill's list; true only when a row was removed.
            string strsql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billnumberid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX,
            string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty argument adds one and-condition: the product id, a range on
            // CreateDate cast to date, and a range on StartDate. When all are empty, every
            // qualifying rule is listed.
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                strwhere += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                strwhere += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strwhere += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                strwhere += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strwhere += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }
            // Lists rules with PromoType '1' that are not deleted or stopped, have a
            // Belrator_PromoRule_list row, and have a creator whose user row has Deleted '0'. The
            // left joins to the detail tables let filters like pp.PtypeID apply, and GROUP BY
            // folds the repeated rows back to one per rule. Paging skips the first `page` rule ids
            // in BillCode order and takes the next pageSize; e.g. pageSize 10, page 30 gives rules
            // 31 to 40.
            string Strsql = string.Format(@"select top {1} data.*,Belrator_User.LoginName FullName from  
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
                                        order by billcode", strwhere, pageSize, page);

            // counts runs the same grouped query without paging, so it is the number of distinct
            // rules that pass the filters.
            string strSqlCount = string.Format(@"select COUNT(*) from (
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
                                        ) t  ", strwhere);
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(Strsql).Tables[0];
        }
        ///<summary>
        ///赠送规则加入赠品
        ///<summary>
        public override bool SetQty(string qty, string DBName)
        {
            // With no where clause, this sets qty on every row of PromoPtype_List across all
            // bills.
            string strsql = string.Format("update PromoPtype_List set qty='{0}' ", EscapeSql(qty));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }
        /// <summary>
        /// 赠送规则设置数据
        /// </summary>
        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // Rows are matched by TypeId_ alone, so the product is updated in every bill that
            // lists it. The second column is updated only when fieldValue2 has text.
            string strsql = string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName), EscapeSql(fieldValue));
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                strsql += string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), QuoteIdentifier(fieldName2), EscapeSql(fieldValue2));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

        #endregion
        public override bool AddSavePromoGive(string check,
            string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // Gift rows are copied first, then stock, customers and employees. Unlike
            // AddSavePeriod, this does not create the staging tables, so they must already exist
            // from earlier calls.
            SavePromoRule_list(billnumberId, DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            string[] s = check.Split(',');
            // The header gets '1' in the fourth place, where AddSavePeriod writes '0'.
            // SavePromoPtype again copies products during argument evaluation and supplies their
            // count. No extra list row is added here, because SavePromoRule_list already ensured
            // one exists.
            string strsql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSql(pmStartDate), EscapeSql(pmEndDate), s.Length, EscapeSql(check),
                                        EscapeSql(strdatename), EscapeSql(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSql(rsRemark), DateTime.Now, DBName);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0;
        }

    }
}
