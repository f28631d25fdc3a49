/*
 * Keeps per-bill working tables for editing period promotions and moves their rows to and from the
 * saved Belrator_ tables. The working tables are PromoPtype (goods), PromoEtype (staff) and
 * PromoPtype_List (gifts), plus PromoStock and PromoBtype, whose create methods are only called
 * here; all rows are keyed by BillNumberID. The paged getters first create their table if needed,
 * then fill it from master data matching a ';'-separated id list, then return one page.
 * AddSavePeriod and EditSavePeriod copy the working rows into the Belrator_ tables and write the
 * rule header, InsertIntoPromo loads a saved bill back into the working tables, and
 * ImportWaysOfGivingData turns PromoNDX records into rules. Login-binding records in
 * Belrator_RegisterUser are also queried and updated here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// LanriRix终端版本
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 以方括号引用SQL标识符
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            // Wraps the name in square brackets and doubles any ']' inside it, so "a]b" becomes
            // "[a]]b]"; null stays null. SetPromoptype uses it for column names supplied by the
            // caller.
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// 初始化存储商品临时表
        /// </summary>
        public bool CreatePromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The table counts as present only when exactly one sysobjects row has this name; any
            // other count makes the method run CREATE TABLE.
            string sqlExists = "Select Count(*) From sysobjects where name='PromoPtype'";
            object dt1 = SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlExists);
            if (dt1.ToString() == "1")
            {
                return true;
            }
            //创建临时表
            strSql = new StringBuilder();
            // Nub is the identity key that the paging query skips on. Every other column is
            // varchar, so prices are stored as text. The column order must match the ten
            // positional values inserted by GetPeriodPromotion.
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
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }
        /// <summary>
        /// 获取全部商品
        /// </summary>
        public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
        {
            try
            {//获取所有商品
                // btypeid holds ';'-separated entries, each optionally "id,extra"; only the part
                // before the first comma is used. For example, "001,x;00000" yields the ids "001"
                // and "00000".
                string[] btypeids = btypeid.Split(';');
                string btypecoms = string.Empty;
                for (int i = 0; i < btypeids.Length; i++)
                {
                    // A comma at position 0 or no comma at all (IndexOf ≤ 0) keeps the whole entry
                    // as the id.
                    string id = btypeids[i].IndexOf(',') > 0 ? btypeids[i].Substring(0, btypeids[i].IndexOf(',')) : btypeids[i];
                    // The id "00000" adds a clause matching every leaf goods record (soncount 0),
                    // whatever its prefix.
                    if (id == "00000")
                    {
                        btypecoms += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        // Because SQL binds AND tighter than OR, each "prefix and leaf" pair forms
                        // its own group. For example, "001;002" produces "p.ptypeId like '001%'
                        // and p.soncount ='0' or p.ptypeId like '002%' and p.soncount ='0'". An
                        // empty entry gives like '%' and matches every leaf.
                        btypecoms += string.Format(@"  p.ptypeId like '{0}%' and p.soncount ='0'", EscapeSqlLiteral(id));
                    }
                    else
                    {
                        btypecoms += string.Format("  or  p.ptypeId like '{0}%' and p.soncount ='0'", EscapeSqlLiteral(id));
                    }
                }
                // Selects active goods (isStop=0, deleted=0) with their default unit. Because of
                // the left join, goods without a default unit come back with null unit columns.
                // Types already in PromoPtype for this bill are left out, so repeated calls do not
                // add duplicates. price comes back as an empty literal column.
                string sql_1 = string.Format(@"select * from (
                                                 select UnitID_ as unitid,'' price,UnitName,p.pComment as comment,p.pFullName as funllname,pUserCode UserCode,ParId,P.ptypeId as typeid
                                                    from ptype p 
                                                    left join Belrator_PTypeUnits i on i.PTypeID_=p.ptypeId and i.IsDefault='1' where  p.isStop=0 and p.deleted=0 and  ({0}) ) t 
                                             where typeid NOT IN (
                                                        select typeid_ from PromoPtype where BillNumberID='{1}'
                                                    ) ", btypecoms, EscapeSqlLiteral(billNid));

                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql_1).Tables[0];
                // An empty result means nothing new to add, and that counts as success.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string sql_InsertInto = string.Empty;
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    // Builds one batch of positional inserts. An empty price becomes "1.00",
                    // comment is a single space and qty is "1". The values map in order onto
                    // BillNumberID through TypeId_, with Nub left to the identity.
                    sql_InsertInto += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", EscapeSqlLiteral(billNid), string.IsNullOrEmpty(dt.Rows[index]["price"].ToString()) ? "1.00" : EscapeSqlLiteral(dt.Rows[index]["price"].ToString()),
                                                        EscapeSqlLiteral(dt.Rows[index]["unitid"].ToString()), EscapeSqlLiteral(dt.Rows[index]["unitname"].ToString()), " ",
                                                        EscapeSqlLiteral(dt.Rows[index]["funllname"].ToString()), EscapeSqlLiteral(dt.Rows[index]["UserCode"].ToString()), EscapeSqlLiteral(dt.Rows[index]["ParId"].ToString()), "1", EscapeSqlLiteral(dt.Rows[index]["typeid"].ToString()));
                }
                // Returns true only when the batch affected at least one row; any exception in the
                // method returns false instead.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_InsertInto) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Ensures PromoPtype exists, then fills it when btypeid is given, then returns one page.
        /// The result is null if the fill fails, so callers must handle null; count receives the
        /// bill's total row count.
        /// </summary>
        public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            CreatePromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetPeriodPromotion(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            #region sql
            // page is used directly as the number of rows to skip, not as a page index. For
            // example, pagesize 20 and page 40 return up to 20 rows whose Nub is not among the
            // bill's first 40 Nubs.
            string sql = string.Format(@"select top {0} * 	                                            from PromoPtype 
		                                            where billNumberID='{2}' AND Nub NOT IN 
		                                            (					
			                                            select top {1} Nub 
			                                            from PromoPtype 
		                                            where billNumberID='{2}'
		                                            )", pagesize, page, EscapeSqlLiteral(billNid));
            string sqlCount = string.Format(@"select count(*) from PromoPtype where billNumberID='{0}'", EscapeSqlLiteral(billNid));
            // COUNT(*) returns an int in SQL Server, which makes the direct unboxing cast valid.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            #endregion sql
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            // Removes one goods type from the bill; returns true only when a row was actually
            // deleted.
            string sql = string.Format(@"delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            // Applies the same price text to every goods row of the bill.
            string sql = string.Format(@"update PromoPtype set price='{0}' where billNumberID='{1}' ", EscapeSqlLiteral(price), EscapeSqlLiteral(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {
            // Column names go through QuoteSqlIdentifier and values through EscapeSqlLiteral. Both
            // updates target the same goods type and bill and are sent as one batch.
            string sql = string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSqlLiteral(typeid), QuoteSqlIdentifier(fieldName), EscapeSqlLiteral(fieldValue), EscapeSqlLiteral(billNumberID));
            // The second column is updated only when a second value is supplied; an empty
            // fieldValue2 leaves that column untouched.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", EscapeSqlLiteral(typeid), QuoteSqlIdentifier(fieldName2), EscapeSqlLiteral(fieldValue2), EscapeSqlLiteral(billNumberID));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// 初始化适用营业员临时表
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same existence test as for PromoPtype: any count other than "1" leads to creating
            // the table.
            string sqlExists = "Select Count(*) From sysobjects where name='PromoEtype'";
            object dt1 = SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlExists);
            if (dt1.ToString() == "1")
            {
                return true;
            }
            //创建临时表
            strSql = new StringBuilder();
            // The five non-identity columns match the positional VALUES that GetNoEmployee
            // inserts.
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
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {//获取所有职员
                string[] btypeids = btypeid.Split(';');
                string btypecoms = string.Empty;
                for (int i = 0; i < btypeids.Length; i++)
                {
                    // Unlike the goods version, every entry here must contain a comma. Without
                    // one, IndexOf returns -1, Substring throws, and the catch turns that into
                    // false.
                    string id = btypeids[i].Substring(0, btypeids[i].IndexOf(','));
                    if (id == "00000")
                    {
                        // As with goods, "00000" matches all leaf employees, and other ids match
                        // as prefixes on etypeId.
                        btypecoms += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    }
                    else if (i == 0)
                    {
                        btypecoms += string.Format(@"  etypeId like '{0}%' and soncount ='0'", EscapeSqlLiteral(id));
                    }
                    else
                    {
                        btypecoms += string.Format("  or  etypeId like '{0}%' and soncount ='0'", EscapeSqlLiteral(id));
                    }
                }
                #region sql_1
                // Selects matching employees that are not yet listed in PromoEtype for this bill,
                // so the fill can be repeated without duplicates.
                string sql_1 = string.Format(@"select * from (
                                                  select * from employee where {0}) e 
                                            where etypeId NOT IN (
                                                select etypeId from  PromoEtype where BillNumberID='{1}' )", btypecoms, EscapeSqlLiteral(billNid));
                #endregion
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql_1).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string sql_InsertInto = string.Empty;
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    // Maps the employee columns eFullName, eUserCode, parid and etypeId onto the
                    // working-table columns in order.
                    sql_InsertInto += string.Format(@"insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');", EscapeSqlLiteral(billNid), dt.Rows[index]["eFullName"],
                    dt.Rows[index]["eUserCode"], dt.Rows[index]["parid"], dt.Rows[index]["etypeId"]);
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_InsertInto) > 0;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same flow as GetPromoPtype: create the table, fill it when btypeid is non-empty, return
        /// null on fill failure, then page using page as a row offset.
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
            #region sql
            string sql = string.Format(@"select top {0} * 	                                            from PromoEtype
                                            where BillNumberID='{2}' and Nub NOT IN
                                            (
                                                select top {1} Nub 
	                                                from PromoEtype
                                                where BillNumberID='{2}'
                                            )", pagesize, page, EscapeSqlLiteral(billNid));
            string sqlCount = string.Format(@"select count(*) from PromoEtype where BillNumberID='{0}'", EscapeSqlLiteral(billNid));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            #endregion sql
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Returns true only when a staff row for this bill was removed.
            string sql = string.Format(@"delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #region savepromo
        /// <summary>
        /// Loads a saved bill back into the working tables after making sure all five exist. The
        /// whole load runs as one batch, and the method returns true when it affected any row.
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            //创建临时表
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);

            // For staff, customers and stock, only saved rows with type '0' are copied back; that
            // is the type the Save methods write. Names come from the master tables through left
            // joins.
            string sql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.eFullName,e.eUserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.etypeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", EscapeSqlLiteral(billNumberID));
            sql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.bFullName,e.Parid,w.BtypeID from belrator_PromoBtype  w left join btype e on e.btypeId=w.BtypeID
                                where w.BillNumberID='{0}' and e.deleted=0 and e.isstop=0 and w.type='0';", EscapeSqlLiteral(billNumberID));
            sql += string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                               select w.BillNumberID,s.kFullName,s.kUserCode,s.ktypeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.ktypeId
                                where  w.BillNumberID='{0}' and  w.type='0'", EscapeSqlLiteral(billNumberID));
            // The WHERE on p.isStop and p.deleted drops rows with no matching goods record, so the
            // left join acts like an inner join. Inactive goods and gifts are not reloaded.
            sql += string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                               select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.pFullName,p.pUserCode,p.ParId,w.QTY,p.ptypeId from
                                Belrator_PromoPtype w left join ptype p on p.ptypeId=w.PtypeID
                                where p.isStop=0 and p.deleted=0 and  w.BillNumberID='{0}'", EscapeSqlLiteral(billNumberID));
            sql += string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.ptypeId where p.isStop=0 and p.deleted=0 and w.BillNumberID='{0}'", EscapeSqlLiteral(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // Counts this bill's goods rows whose price, cast to float, is zero or negative;
            // returns true when there is at least one.
            string sql = string.Format(@"select COUNT(*) from PromoPtype where BillNumberID='{0}' and CAST(price as float)<=0", EscapeSqlLiteral(billNumberId));
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0;
        }
        #region 新建保存
        /// <summary>
        /// 保存时间段
        /// </summary>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
                                               string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            //创建临时表
            CreatPromoStock(DBName);
            // Creates the working tables, then copies stock, customers and staff into the
            // Belrator_ tables before the header is written.
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId, DBName);
            // check is a comma-separated day list; its entry count is stored alongside it, so
            // "a,b,c" stores 3.
            string[] da = check.Split(',');

            // Inserts the header as 26 positional values followed by a Belrator_PromoRule_list row
            // holding only the bill id and a timestamp. The fourth value is '0' here and '1' in
            // imported rules. SavePromoPtype runs while the arguments are evaluated, so the goods
            // are copied before the header and their count fills slot {11}. The date slot comes
            // from ToShortDateString with '/' replaced by '-', so its format depends on the
            // current culture.
            string sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')", EscapeSqlLiteral(billnumberId), EscapeSqlLiteral(billNid), EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(loginid),
                                                    DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), da.Length, EscapeSqlLiteral(check),
                                                    EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlLiteral(rsRemark), DateTime.Now);

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion
        #region 编辑保存
        /// <summary>
        /// 编辑保存时间段
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
                                                string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            //创建临时表
            CreatPromoStock(DBName);
            CreatePromoBtype(DBName);
            CreatePromoPtype(DBName);
            CreatePromoEtype(DBName);
            CreatePromoPtype_List(DBName);



            // Deletes the bill's saved staff, goods, stock and customer rows before re-copying
            // them. Afterwards these saved lists match the working tables exactly, with no
            // duplicates left from the previous save.
            string sqlDel = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSqlLiteral(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlDel);

            // These copies must follow the delete above; running them first would leave the old
            // and new rows side by side.
            SavePromoStock(billnumberId, DBName);
            SavePromoBtype(billnumberId, DBName);
            SavePromoEmploee(billnumberId,DBName);
            string[] da = check.Split(',');

            // Updates only the header fields. As in AddSavePeriod, SavePromoPtype runs during
            // argument evaluation, which puts the copy after the delete, and its count fills
            // PromoPtypeQty.
            string sql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", EscapeSqlLiteral(txtbfullname), EscapeSqlLiteral(check), da.Length, EscapeSqlLiteral(pmStartDate), EscapeSqlLiteral(pmEndDate), EscapeSqlLiteral(strdatename), EscapeSqlLiteral(enddatename),
                                                EscapeSqlLiteral(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlLiteral(billnumberId), DBName);

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion
        /// <summary>
        /// 保存促销商品
        /// </summary>
        /// <param name="billNumberId"></param>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            // Copies the bill's working goods rows into belrator_PromoPtype, stamping DateTime.Now
            // in its default culture format.
            string sqlSave = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select '{0}',price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from PromoPtype where BillNumberID='{0}'
                        ", EscapeSqlLiteral(billNumberId), DateTime.Now);

            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlSave);
            string sqlSave1 = string.Format(@"select COUNT(*) from PromoPtype where  BillNumberID='{0}'", EscapeSqlLiteral(billNumberId));
            // Returns the number of working rows for the bill, not the number the insert affected.
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlSave1);
        }
        /// <summary>
        /// 保存适用仓库
        /// </summary>
        /// <param name="billNumberId"></param>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // Writes type '0', which is the value InsertIntoPromo filters on when reloading stock.
            string sqlSave = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                        select BillNumberID,typeId,'0','{1}' from PromoStock  where BillNumberID='{0}'", EscapeSqlLiteral(billNumberId), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlSave);
            return true;
        }
        /// <summary>
        /// 保存适用客户
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            // Copies customer ids from the working PromoBtype table with type 0; always returns
            // true, whatever the insert did.
            string sql_1 = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        SELECT BillNumberID,btypeid,0,'{1}' from Promobtype where BillNumberID='{0}'", EscapeSqlLiteral(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_1);
            return true;
        }
        /// <summary>
        /// 保存适用营业员
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // Copies staff ids with type 0; the method returns true without checking the result.
            string sql_1 = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                 select BillNumberID,etypeid,0,'{1}' from PromoEtype where BillNumberID='{0}' ", EscapeSqlLiteral(billNumberID), DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_1);
            return true;
        }
        /// <summary>
        /// 保存赠送礼品
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            // Copies the working gift rows into Belrator_PromoRule_list.
            string SqlText = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", DateTime.Now, EscapeSqlLiteral(billNumberID));
            // When nothing was copied, inserts a placeholder row holding only the bill id and a
            // timestamp, so the bill still has a list row.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlText) <= 0)
            {
                SqlText = string.Format(@"insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", EscapeSqlLiteral(billNumberID), DateTime.Now);
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SqlText);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Empties all five working tables for every bill, not just one. Each delete is guarded by
        /// an existence check against user tables (type 'U'), so a table that was never created
        /// does not raise an error.
        /// </summary>
        public override bool ClearPromo(string DBName)
        {
            #region sql
            // The empty argument array leaves the text unchanged, because it contains no
            // placeholders.
            string sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype", new object[] { });
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock", new object[] { });
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype", new object[] { });
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype", new object[] { });
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List", new object[] { });
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            #endregion sql
            return true;
        }
        /// <summary>
        /// 查询登录绑定码数据
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string strsql = "";
            string strwhere = "";
            // Each non-empty filter is trimmed and adds an AND substring match; with no filters,
            // every registration is returned, ordered by num.
            if (!string.IsNullOrEmpty(name))
            {
                strsql = strsql + " and  UserName like '%" + EscapeSqlLiteral(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strsql = strsql + " and  PhoneType like '%" + EscapeSqlLiteral(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strsql = strsql + " and  PhoneTel like '%" + EscapeSqlLiteral(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strsql = strsql + " and  Imie like '%" + EscapeSqlLiteral(imie.Trim()) + "%'";
            }
            strwhere = " 1=1 ";
            // strwhere is always "1=1". The CASE turns deleted=0 into one label and every other
            // value into the other, and the raw deleted value is returned as well.
            string sql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1 " +
                                   " and (" + strwhere + ") " + strsql + "  order by num";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 修改登录绑定码的数据
        /// </summary>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Changes UpID only for registrations whose deleted is not '1' or is null.
            string sql = " update Belrator_RegisterUser set UpID='" + EscapeSqlLiteral(upid) + "' WHERE Guid='" + EscapeSqlLiteral(Guid) + "' and (deleted!='1' or deleted is null)   ";
            // Only a negative result from the helper counts as failure; updating zero rows still
            // returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 删除ime串
        /// </summary>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // In one batch, removes the registration for this imie and clears BindingPnoneMode for
            // users bound to it. The two statements are separated only by whitespace.
            string sql = "delete from  Belrator_RegisterUser where imie='" + EscapeSqlLiteral(imie) + "'  ";
            sql += "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + EscapeSqlLiteral(imie) + "'";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // Picks PromoNDX records with promo type '2', a BillDate in the given range, an end
            // date on or after today (yyyy-MM-dd), mode 0 or 1, not bound, status 1 and pattern
            // '2'. Records whose vchcode is already a non-deleted rule with PromoType 1 are
            // excluded, so repeating the import does not insert them again.
            string sql = string.Format(@"SELECT * FROM PromoNDX p WHERE Promotype='2'   AND BillDate>='{0}' AND  BillDate<='{1}'   AND  PromoEndDate>='{2}' 
                                        AND (PromoMode='0' OR PromoMode='1') AND IsBind='0' AND Status=1 AND PromoPattern='2'
                                        AND cast(p.vchcode AS VARCHAR(500))   
                                        NOT IN (SELECT w.BillNumberID FROM Belrator_PromoRule w WHERE w.deleted=0  AND w.PromoType=1)", EscapeSqlLiteral(staDate), EscapeSqlLiteral(endDate1), DateTime.Now.ToString("yyyy-MM-dd"));

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

            string sql_2 = string.Empty;
            string sql_3 = string.Empty;
            string sql_4 = string.Empty;
            string jhccodecoms = string.Empty;
            string vchcode = string.Empty;
            // Returns false when nothing qualifies. Otherwise it returns true, even if individual
            // inserts fail.
            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    vchcode = dt.Rows[j]["vchcode"].ToString();
                    sql_2 = dt.Rows[j]["PromoStartDate"].ToString();
                    sql_3 = dt.Rows[j]["PromoEndDate"].ToString();
                    // Mode "0" takes a fixed list of seven entries; once '、' is turned into ',',
                    // the split counts 7.
                    if (dt.Rows[j]["PromoMode"].ToString() == "0")
                    {
                        sql_4 = "周日、周一、周二、周三、周四、周五、周六";
                        sql_4 = sql_4.Replace('、', ',');
                    }
                    else
                    {
                        // Otherwise the first two characters of PromoCyc are dropped and the rest
                        // is split on '、', so "ab" followed by "x、y" becomes "x,y" with a count of
                        // 2. A PromoCyc shorter than two characters makes Remove throw.
                        sql_4 = dt.Rows[j]["PromoCyc"].ToString().Remove(0, 2).Replace('、', ',');
                    }
                    // Same 26-column header layout as AddSavePeriod, but with '1' as the fourth
                    // value and PromoCount in slot {11}.
                    jhccodecoms = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", vchcode, EscapeSqlLiteral(dt.Rows[j]["Number"].ToString()), EscapeSqlLiteral(dt.Rows[j]["BillName"].ToString()), EscapeSqlLiteral(LoginId),
                                  DateTime.Now.ToShortDateString().Replace("/", "-"), sql_2, sql_3, sql_4.Split(',').Length, sql_4,
                                  dt.Rows[j]["PromoStartTime"].ToString(), dt.Rows[j]["PromoEndTime"].ToString(), dt.Rows[j]["PromoCount"].ToString(),
                                  EscapeSqlLiteral(dt.Rows[j]["summary"].ToString()), DateTime.Now);

                    int chlcount1 = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(jhccodecoms);
                    string hhbtype = dt.Rows[j]["btypeID"].ToString();
                    string ktypeid = dt.Rows[j]["ktypeid"].ToString();
                    string etypeid = dt.Rows[j]["etypeid"].ToString();

                    // Loads the record's goods conditions from Pos_Promo_Con, keeping only active
                    // goods.
                    string sqlPtype = "select dlyorder,vchcode,a.ptypeid,unit UCode,'' Promoprice,Comment,PromoTotalQty qty from Pos_Promo_Con a LEFT JOIN  ptype p ON"
                                  + "  a.ptypeid=p.ptypeid WHERE p.isStop=0 and p.deleted=0 and  vchcode='" + vchcode + "'";
                    DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(sqlPtype).Tables[0];
                    // Nothing more happens for this record unless its header insert affected a
                    // row.
                    if (chlcount1 > 0)
                    {
                        int count = dt1.Rows.Count;
                        // With no active goods left, the new header and its list rows are deleted,
                        // so the rule is not kept.
                        if (count == 0)
                        {
                            jhccodecoms = "delete from  Belrator_PromoRule  where BillNumberID='" + vchcode + "' ;";
                            jhccodecoms = jhccodecoms + "delete from  Belrator_PromoRule_list  where BillNumberID='" + vchcode + "' ;";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(jhccodecoms);
                        }
                        else
                        {
                            // Stores the number of active goods rows, then adds gifts, goods,
                            // customers, stock and staff for the rule.
                            jhccodecoms = "UPDATE Belrator_PromoRule SET PromoPtypeQty='" + count + "' WHERE BillNumberID='" + vchcode + "' ;";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(jhccodecoms);
                            //赠送礼品明细
                            InsertGift(vchcode, DBName);
                            InsertPtype(dt1, DBName);
                            InsertHHBtype(vchcode, hhbtype, DBName);
                            InsertStock(vchcode, ktypeid, DBName);
                            InsertEtype(vchcode, etypeid, DBName);
                        }
                    }
                }
                return true;
            }
            else
                return false;
        }

        //插入适用客户
        public int InsertHHBtype(string billNumberID, string btypeid, string DBName)
        {
            // Inserts every active leaf customer (bsonnum '0') except the given btypeid into the
            // bill's customer list. Each row gets type '0' and the current time.
            string SqlText = "SELECT btypeid FROM btype WHERE bsonnum='0'  and deleted=0 and isstop=0  " +
                "and btypeid !='" + EscapeSqlLiteral(btypeid) + "'";
            DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(SqlText).Tables[0];
            string ungoodcomment = string.Empty;
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    ungoodcomment += string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}'); ", EscapeSqlLiteral(billNumberID), dt1.Rows[i]["btypeid"].ToString(), '0', DateTime.Now.ToString());
                }
            }
            // Returns the helper's affected-row result for the batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ungoodcomment);
        }
        /// <summary>
        /// 插入赠送礼品
        /// </summary>
        public int InsertGift(string BillNumberID, string DBName)
        {
            // Reads the gift rows stored under this vchcode.
            string sqltext = "SELECT * FROM Pos_Promo_Ptype  WHERE vchcode='" + EscapeSqlLiteral(BillNumberID) + "' ;";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqltext).Tables[0];
            string ungoodcomment1 = string.Empty;
            string ungoodcomment2 = string.Empty;
            string unitID = string.Empty;
            string unitname = string.Empty;
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ungoodcomment2 = dt.Rows[i]["unit"].ToString();
                    ungoodcomment1 = dt.Rows[i]["ptypeID"].ToString();
                    unitID = string.Empty;
                    unitname = string.Empty;
                    // Looks up the gift's unit by its ordinal (Ordid) and joins the unit name to
                    // get UnitID_. When no unit matches, unitID and unitname stay empty.
                    string sqltext1 = "SELECT UnitID_,FullName FROM xw_PtypeUnit p LEFT JOIN Belrator_Units u ON p.Unit1=u.FullName WHERE PTypeId='"
                                            + ungoodcomment1 + "' AND  Ordid='" + ungoodcomment2 + "' ";
                    DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(sqltext1).Tables[0];
                    if (dt1.Rows.Count > 0)
                    {
                        unitID = dt1.Rows[0]["UnitID_"].ToString();
                        unitname = dt1.Rows[0]["FullName"].ToString();
                    }
                    // The gift is kept only if its goods record is active; otherwise the continue
                    // below skips it.
                    string sqltext2 = "SELECT pusercode,pfullname from ptype where isStop=0 and deleted=0 and ptypeid='" + ungoodcomment1 + "'";
                    DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(sqltext2).Tables[0];

                    // Clears the initial SELECT text on the first row, before any skip, so it
                    // never ends up in the insert batch.
                    if (i == 0)
                    {
                        sqltext = string.Empty;
                    }
                    if (dt2.Rows.Count == 0)
                    {
                        continue;
                    }
                    // GiftId and the unit values go in as read, the goods code and name pass
                    // through EscapeSqlLiteral, and Commet is left empty.
                    sqltext += string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}') ; ", EscapeSqlLiteral(BillNumberID), ungoodcomment1,
                                             EscapeSqlLiteral(dt2.Rows[0]["pusercode"].ToString()), EscapeSqlLiteral(dt2.Rows[0]["pfullname"].ToString()), dt.Rows[i]["PromoQty"].ToString(),
                                                 unitID, unitname, DateTime.Now, "");

                }
            }

            // When every gift row was skipped, sqltext is empty and 0 is returned without a
            // database call.
            return string.IsNullOrEmpty(sqltext) ? 0 : SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqltext);
        }


        #region 中间表
        /// <summary>
        /// 初始化存储商品中间表
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            // Same existence test and column layout as PromoPtype, but the table holds the bill's
            // gifts. It is filled by InsertIntoPromo and read by SavePromoRule_list.
            StringBuilder strSql = new StringBuilder();
            string sqlExists = "Select Count(*) From sysobjects where name='PromoPtype_List'";
            object dt1 = SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlExists);
            if (dt1.ToString() == "1")
            {
                return true;
            }
            //创建临时表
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
            // Runs the CREATE TABLE through ExecuteSql rather than ExcueNoQuery.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            return true;
        }
        #endregion
    }
}
