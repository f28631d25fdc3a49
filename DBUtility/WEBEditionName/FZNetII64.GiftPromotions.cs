/*
 * Builds and runs the SQL Server statements for one product edition: gift promotion rules,
 * registered login devices, attendance export, dealer accounts and customer lookup. A promotion is
 * edited through working tables. CreatePromoPtype_List creates PromoPtype_List, SavePromoGive
 * fills it with leaf products from chosen categories, and SetQty, SetPromoptype_List and
 * delPromoPtype_List adjust it. AddSavePromoGive or EditSavePromoGive then copy the bill into the
 * Belrator_Promo* tables, and ClearPromo empties the working tables afterwards. Every statement is
 * a string built with EscapeSqlText quoting and sent to SQLDBManger.getDbHelper(DBName), so DBName
 * chooses the target database on each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Text;


namespace DBUtility.WEBEditionName
{

    public partial class FZNetII64 : BaseWEBEditionName
    {
        #region  促销活动

        /// <summary>
        /// Copies a bill's working product rows into Belrator_PromoRule_list, stamped with the
        /// current time formatted by the current culture. It always returns true; failures of the
        /// placeholder insert are not reported.
        /// </summary>
        public bool SavePromoRule_list(string billNumberID,string DBName)
        {
            // INSERT…SELECT copies every PromoPtype_List row of this bill, mapping Typeid_ to
            // GiftId and qty to GiftQty, so the working list must be filled before this runs.
            string sql = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", DateTime.Now, EscapeSqlText(billNumberID));

            // When the copy inserts nothing (the bill has no products), one row holding only the
            // bill id and time is written instead. GetPromoGive joins Belrator_PromoRule to this
            // table, so without that row the rule would never be listed.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                sql = string.Format("insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('{0}','{1}')", EscapeSqlText(billNumberID), DateTime.Now);

                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            }

            return true;
        }

        /// <summary>
        /// 删除临时表数据释放内存
        /// </summary>
        public override bool ClearPromo(string DBName)
        {
            // Empties the five working promotion tables for every bill at once, not only the
            // current one. Each delete is guarded by an existence check in sys.objects, so the
            // call also succeeds before the tables were ever created. It returns true whatever the
            // statements report.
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


        #region 登录记录
        /// <summary>
        /// 获取登录记录信息
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            // Optional filters are chained with AND after "where 1=1". Each non-empty argument is
            // trimmed and matched as a substring with LIKE '%value%', so an empty or null argument
            // adds no condition.
            string sql_where = "";

            if (!string.IsNullOrEmpty(name))
            {
                sql_where = sql_where + " and  UserName like '%" + EscapeSqlText(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                sql_where = sql_where + " and  PhoneType like '%" + EscapeSqlText(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                sql_where = sql_where + " and  PhoneTel like '%" + EscapeSqlText(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                sql_where = sql_where + " and  Imie like '%" + EscapeSqlText(imie.Trim()) + "%'";
            }
            string str_Virualwhere = " 1=1";

            // The CASE turns deleted = 0 into one display label and any other value, NULL
            // included, into the other. The raw deleted column is returned as well, and rows come
            // back in num order.
            string sql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + str_Virualwhere + ") " + sql_where + "  order by num";

            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // The update skips registrations whose deleted flag is '1'; NULL is tested separately
            // because NULL != '1' is not true in SQL.
            string sql = " update Belrator_RegisterUser set UpID='" + EscapeSqlText(upid) + "' WHERE Guid='" + EscapeSqlText(Guid) + "' and (deleted!='1' or deleted is null)   ";

            // Only a negative result counts as failure, so an update that matches no row still
            // returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }


        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            // Removes the device registration for this IMEI and, in the same batch, clears the
            // matching BindingPnoneMode on Belrator_User so no user stays bound to the removed
            // device.
            string sql = "delete from  Belrator_RegisterUser where imie='" + EscapeSqlText(imie) + "'";


            sql = sql + "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + EscapeSqlText(imie) + "'";
            // As in UpdateUserUpID, only a negative result from ExcueNoQuery yields false.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
            {
                return false;
            }
            return true;
        }
        #endregion


        #region 注册

        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // Always returns false in this edition; nothing is read or written.
            return false;
        }


        /// <summary>
        /// 创建临时表
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // sysobjects is searched by name only. A count of exactly one means the table already
            // exists, and the method returns without touching its rows.
            string strsql_select = @"Select Count(*) From sysobjects where name='PromoPtype_List'";

            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql_select).ToString().Equals("1"))
            {
                return true;
            }

            // Column order matters: SavePromoGive inserts positional values into the ten columns
            // after the identity column Nub, in exactly this order. Every column except Nub is a
            // varchar, qty and price included.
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
        /// 读取产品赠送数据到临时表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            // Any exception in parsing or SQL is caught and reported as false, so callers cannot
            // tell a bad argument from a database error.
            try
            {
                // btypeid is a ';'-separated list whose elements start with a category id followed
                // by a comma. An element without a comma, including the empty element after a
                // trailing ';', makes Substring throw, so nothing is inserted.
                string[] btypeL = btypeid.Split(';');
                string btiypewhere = string.Empty;
                for (int i = 0; i < btypeL.Length; i++)
                {
                    string ptypeid_ = btypeL[i].Substring(0, btypeL[i].IndexOf(','));
                    // The id "00000" selects every leaf product (soncount = 0). Any other id
                    // selects leaf products whose typeId starts with it. Example: "001,x;00000,y"
                    // builds "p.typeId like '001%' and p.soncount ='0' or p.soncount =0"; AND
                    // binds tighter than OR, so each element stays its own condition.
                    if (ptypeid_ == "00000")//全部
                    {
                        btiypewhere += string.Format("  {1}p.soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        btiypewhere += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlText(ptypeid_));
                    }
                    else
                    {
                        btiypewhere += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", EscapeSqlText(ptypeid_));
                    }

                }
                // Each product is joined to its default unit (IsDefault = '1'). Products already
                // in PromoPtype_List for this bill are left out, so calling this again with
                // overlapping categories adds no duplicate rows.
                string str_pyList = string.Format(@"SELECT * from (
                                                    select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                                         from ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId and I.IsDefault='1'
                                                    WHERE {0}) n 
                                         WHERE  TYPEID NOt IN 
                                            (
	                                            SELECT typeid_ FROM PromoPtype_List WHERE BillNumberID='{1}'
                                            )", btiypewhere, EscapeSqlText(billNid));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(str_pyList).Tables[0];//产品清单

                if (dt.Rows.Count > 0 && dt != null)
                {
                    string a = string.Empty;
                    foreach (DataRow m in dt.Rows)
                    {
                        // All inserts are concatenated into one batch and sent in a single call.
                        // The values follow the column order set in CreatePromoPtype_List, qty
                        // starts at '1', and an empty price becomes "1.00".
                        a += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')", EscapeSqlText(billNid), string.IsNullOrEmpty(m["price"].ToString()) ? "1.00" : EscapeSqlText(m["price"])
                                        , EscapeSqlText(m["unitid"]), EscapeSqlText(m["UnitName"]), EscapeSqlText(m["comment"]), EscapeSqlText(m["funllname"]), EscapeSqlText(m["UserCode"]), EscapeSqlText(m["ParId"]), EscapeSqlText(m["typeid"]));
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(a);
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // The working table is created first, so the paging query below cannot fail on a
            // missing table.
            CreatePromoPtype_List(DBName);

            // With an empty btypeid no products are added and the current contents are simply
            // paged. A failed fill returns null instead of a table.
            if (!string.IsNullOrEmpty(btypeid) && !SavePromoGive(btypeid, billNid, DBName))
            {
                return null;
            }

            // page is the number of rows to skip, not a page index: pagesize 10 and page 20 return
            // up to ten rows whose Nub is not among the first twenty. Neither this query nor the
            // count filters on billNid, so rows of every bill in the table are included.
            string sql = string.Format(@"select top {0} * 
	                                        from PromoPtype_List 
                                        where nub not in 
                                        (
                                        select top {1} NUB 
	                                        from PromoPtype_List 
                                        )", pagesize, page);


            // COUNT(*) comes back as an int, so the unboxing cast holds. It is the total row count
            // of the working table.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(*) from PromoPtype_List");

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Removes one product from one bill's working list; returns true only when at least
            // one row was deleted.
            string sql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", EscapeSqlText(typeid), EscapeSqlText(billnumberid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter adds an AND clause. Creation dates are compared as dates after
            // CAST, while StartDate is compared to the given text as it stands. The product filter
            // uses the joined Belrator_PromoPtype rows.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                where += string.Format(" and pp.PtypeID='{0}'", EscapeSqlText(ptypeId));
            }

            if (!string.IsNullOrEmpty(strDateLD))
            {
                where += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSqlText(strDateLD));
            }

            if (!string.IsNullOrEmpty(endDateLD))
            {
                where += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSqlText(endDateLD));
            }

            if (!string.IsNullOrEmpty(strDateCX))
            {
                where += string.Format(" and data.StartDate>='{0}'", EscapeSqlText(strDateCX));
            }

            if (!string.IsNullOrEmpty(endDateCX))
            {
                where += string.Format(" and data.StartDate<='{0}'", EscapeSqlText(endDateCX));
            }


            // Paging again treats page as a count of promotion rules to skip, in billcode order.
            // Results are grouped to one row per promotion rule.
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
                                        ) t  order by BillCode, BillNumberID )
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                        order by billcode, data.BillNumberID", where, pageSize, page);


            // Counts the same grouped, filtered rule set as the paged query, so counts is the
            // total number of promotion rules across all pages and not the number of joined rows.
            string strsql = string.Format(@"select COUNT(*) from (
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
                                        ) t  ", where);

            // With pageSize 20 and page 40, the query returns rules 41 to 60 in BillCode,
            // BillNumberID order, while counts holds the full total.
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }


        public override bool SetQty(string qty, string DBName)
        {
            // There is no WHERE clause, so every row of PromoPtype_List, for every bill, receives
            // the same qty.
            string sql = string.Format("update PromoPtype_List set qty='{0}' ", EscapeSqlText(qty));

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Sets qty in the working table PromoPtype (one of those ClearPromo empties) for every
            // row of the given bill.
            string sql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSqlText(pqty), EscapeSqlText(billNumberID));

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // The column name is bracket-quoted by EscapeSqlNameOrEmpty and the value is quoted as
            // text. Rows are matched on TypeId_ alone, so the same product is updated in every
            // bill present in the working table.
            string sql = string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSqlText(typeid), EscapeSqlNameOrEmpty(fieldName), EscapeSqlText(fieldValue));

            // The second column is updated only when fieldValue2 is non-empty. Both updates go out
            // in one batch, and the result is true when ExcueNoQuery reports more than zero.
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSqlText(typeid), EscapeSqlNameOrEmpty(fieldName2), EscapeSqlText(fieldValue2));
            }

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool AddSavePromoGive(
            string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark,
            string billNid, string billnumberId, string loginid,
            string DBName)
        {
            // The helper saves run before the rule row is inserted; their results are ignored.
            // SavePromoRule_list needs PromoPtype_List to be filled already.
            SavePromoRule_list(billnumberId, DBName);

            SavePromoStock(billnumberId, DBName);

            SavePromoBtype(billnumberId, DBName);

            SavePromoEmploee(billnumberId, DBName);

            // check holds the selected days separated by commas. Its element count is stored as
            // PromoDays: "1,3,5" gives 3, and an empty string still gives 1.
            string[] strTime = check.Split(',');

            // The insert is positional, so its values must follow the column order of
            // Belrator_PromoRule. The create date uses the current culture's short date pattern
            // with '/' turned into '-'.
            string sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )",
                                            EscapeSqlText(billnumberId), EscapeSqlText(billNid), EscapeSqlText(txtbfullname)
                                            , EscapeSqlText(loginid), System.DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate)
                                            , strTime.Length, EscapeSqlText(check), EscapeSqlText(strdatename), EscapeSqlText(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlText(rsRemark), DateTime.Now, DBName);

            // Only the insert of the Belrator_PromoRule row decides the result. SavePromoPtype is
            // called while the format arguments are evaluated, before this insert runs, and its
            // return value is stored as PromoPtypeQty.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            // All child rows of the bill are deleted before they are rebuilt. Without this step
            // SavePromoRule_list and the other saves would add a second copy of the rows.
            string sql_delete = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSqlText(billnumberId));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql_delete);


            // Rebuilds the child tables from the working tables in the same order as
            // AddSavePromoGive.
            SavePromoRule_list(billnumberId, DBName);

            SavePromoStock(billnumberId, DBName);

            SavePromoBtype(billnumberId, DBName);

            SavePromoEmploee(billnumberId, DBName);

            string[] strTime = check.Split(',');

            // Only the editable fields are rewritten. BillCode, Loginid and CreateDate keep their
            // values from AddSavePromoGive, and PromoPtypeQty again takes SavePromoPtype's return
            // value.
            string sql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'", EscapeSqlText(txtbfullname), EscapeSqlText(check), strTime.Length,
                                            EscapeSqlText(pmStartDate), EscapeSqlText(pmEndDate), EscapeSqlText(strdatename), EscapeSqlText(enddatename), EscapeSqlText(rsRemark), SavePromoPtype(billnumberId, DBName).ToString(), EscapeSqlText(billnumberId));

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        #endregion


        #region//取得数据
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // Returns an empty table in this edition; no query is run.
            return new DataTable();
        }
        #endregion



        /// <summary>
        /// 获取考勤数据
        /// </summary>
        /// <param name="aLoginID"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // strCondaTime is the year and month ("yyyy-MM") of aStrDate, or of today when
            // aStrDate is empty. It is used only to look up excluded holiday dates for the
            // single-month report.
            string strCondaTime = DateTime.Parse(string.IsNullOrEmpty(aStrDate) ? DateTime.Now.ToShortDateString() : aStrDate).ToString("yyyy-MM");//传递过来的时间
            string str_kaoqinDate = "";


            StringBuilder sbWhere = new StringBuilder();


            // With no login id, every user is included.
            if (string.IsNullOrEmpty(aLoginID))
            {
                sbWhere.Append("  and   1=1 ");
            }
            else
            {
                sbWhere.AppendFormat(" and  Belrator_User.LoginID = '{0}'", EscapeSqlText(aLoginID));
            }


            StringBuilder signIn = new StringBuilder();
            StringBuilder signOut = new StringBuilder();

            // aType "0" reports one month. aStrDate is split on '-', so text of the form
            // yyyy-MM-dd gives year from the first part and month from the second. Both halves of
            // the union then require sign-in and sign-out state 0 on the same day, and both marks
            // must be present.
            if (aType == "0")//查询单月
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    sbWhere.Append(" and SignIn is not null and SignOut is not null");

                    string[] str = aStrDate.ToString().Split('-');

                    int year = int.Parse(str[0]);

                    int month = int.Parse(str[1]);

                    signIn.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signoutdt.SignOutState=0", year, month);

                    signOut.AppendFormat(" and Year(belrator_userkaoqin.date) = '{0}' and Month(belrator_userkaoqin.date) = '{1}' and belrator_userkaoqin.State=0 and signindt.SignInState=0", year, month);
                }

                // str_kaoqinDate starts as spaces, so it adds nothing to the query unless holiday
                // dates are found.
                str_kaoqinDate = "  ";
                // Type "2" rows in belrator_userkaoqindate are the holiday dates excluded below.
                // When aStrDate is empty, strCondaTime falls back to the current month, so that
                // month's holidays are still excluded even though no year or month filter is
                // added.
                DataTable dt_date = GETdAY("2", strCondaTime, DBName);

                if (dt_date.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_date.Rows.Count; i++)
                    {
                        // Each holiday found adds a QDate != condition, so those days drop out of
                        // the report.
                        str_kaoqinDate = str_kaoqinDate + " and   QDate !=   '" + EscapeSqlText(dt_date.Rows[i]["KaoqinDate"].ToString()) + "'   ";
                    }

                }
            }
            else if (aType == "1")//查询多月
            {
                // aType "1" covers a range. The end date is compared after casting to date, so
                // records at any time on the end day are included. With only a start date, the
                // match is exact equality. Any other aType adds no date filter.
                if (!string.IsNullOrEmpty(aStrDate) && !string.IsNullOrEmpty(aEndDate))
                {
                    signIn.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and cast(belrator_userkaoqin.date as Date) <= '{1}' ", EscapeSqlText(aStrDate), EscapeSqlText(aEndDate));

                    signOut.AppendFormat(" and belrator_userkaoqin.date >= '{0}' and cast(belrator_userkaoqin.date as Date) <= '{1}' ", EscapeSqlText(aStrDate), EscapeSqlText(aEndDate));
                }
                else if (!string.IsNullOrEmpty(aStrDate))
                {
                    signIn.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSqlText(aStrDate));

                    signOut.AppendFormat(" and belrator_userkaoqin.date = '{0}'", EscapeSqlText(aStrDate));
                }
            }


            // Both branches match sign-in (signtype 1) and sign-out (signtype 2) rows of the same
            // user and day. The first branch starts from sign-ins, the second from sign-outs, and
            // UNION merges days that have both into one row, since both branches produce identical
            // values. A missing side shows state '3', and rows are sorted newest day first.
            string strSql = string.Format(@"select * from (
                            select Belrator_User.LoginID,loginname FullName,ff.SignIn,isnull(SignInState,'3') SignInState,SignInTimer,SignInSay  ,QInAddress,QInImage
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
                            ) t order by QDate desc, SignInTimer desc,SignOutTimer desc ", signIn, signOut, sbWhere, str_kaoqinDate);

            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

        }

        /// <summary>
        /// 取得感情节日
        /// </summary>
        /// <returns></returns>
        public DataTable GETdAY(string TYPE, string month, string DBName)
        {
            // SQL Server SUBSTRING starting at 0 with length 8 returns the first seven characters,
            // so the filter compares the "yyyy-MM" prefix of KaoqinDate with month.
            return SQLDBManger.getDbHelper(DBName).Query(" SELECT * FROM belrator_userkaoqindate WHERE  type='" + EscapeSqlText(TYPE) + "' and substring( KaoqinDate,0,8)='" + EscapeSqlText(month) + "'  ").Tables[0];

        }

        public override bool IsOrStopBranch(string EditionName)
        {

            // Always returns true in this edition.
            return true;
        }

        #region 经销商登录
        /// <summary>
        /// 用户权限
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsDealerUserPower(string DBName)
        {
            // This edition returns an empty string for any database.
            return "";
        }

        /// <summary>
        /// 取得经销商登录信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            // Lists dealer accounts that are not deleted and whose SysType is not '8'.
            strsql.Append("select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment\r\n                                   From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_ = B.ETypeID left join Employee C on  C.eTypeID = B.ETypeID where SysType <> '8' and a.deleted != '1'");
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }
        /// <summary>
        /// 更改经销商板块
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="loginset"></param>
        /// <returns></returns>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Flips loginset: "0" stores '1' and "1" stores '0'. Any other value builds no
            // statement, so an empty string is passed to ExcueNoQuery and its result is returned.
            if ((loginset == "0"))
            {
                strsql.Append("update Belrator_DealersUser set loginset='1' where loginid='" + EscapeSqlText(loginid) + "'");
            }
            else if ((loginset == "1"))
            {
                strsql.Append("update Belrator_DealersUser set loginset='0' where loginid='" + EscapeSqlText(loginid) + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }
        /// <summary>
        /// 允许登录
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="isstop"></param>
        /// <returns></returns>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Flips IsStop the same way DealerLoginSet flips loginset; other values send an empty
            // command.
            if ((isstop == "0"))
            {
                strsql.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + EscapeSqlText(loginid) + "'");
            }
            else if ((isstop == "1"))
            {
                strsql.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + EscapeSqlText(loginid) + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }
        /// <summary>
        /// 删除经销商账号
        /// </summary>
        /// <param name="num"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The account is removed only when both LoginID and num match, but the limit rows are
            // removed by loginid alone, whatever num is. Both statements go out in one batch.
            strsql.Append("delete from Belrator_DealersUser where LoginID='" + EscapeSqlText(loginid) + "' and num='" + EscapeSqlText(num) + "'");
            strsql.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + EscapeSqlText(loginid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }





        #endregion


        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            string wheres = string.Empty;
            string[] Listcustomerid = new string[0];
            // An empty customerid seeds the condition with "1=1 or", which selects every eligible
            // customer.
            if (!string.IsNullOrEmpty(customerid))
            {
                Listcustomerid = customerid.Split(';');
            }
            else
            {
                wheres = " 1=1 or";
            }
            for (int i = 0; i < Listcustomerid.Length; i++)
            {
                // Each ';'-separated element must be "id,flag". An element without a comma, such
                // as the one after a trailing ';', throws IndexOutOfRangeException, and nothing
                // here catches it.
                string[] strid = Listcustomerid[i].Split(',');
                // Flag "0" matches btypeid starting with the id. Any other flag appends a '0'
                // first, so "0002,1" matches only ids starting with "00020".
                if (strid[1] == "0")
                {
                    wheres = wheres + " c.btypeid like '" + EscapeSqlText(strid[0]) + "%' or";
                }
                else
                {
                    wheres = wheres + " c.btypeid like '" + EscapeSqlText(strid[0]) + "0%' or";
                }
            }

            // Removes the final "or" left by the loop. "0001,0" becomes " c.btypeid like '0001%' "
            // and the empty case becomes " 1=1 ".
            wheres = wheres.Remove((wheres.Length - 2), 2);
            // Returns only leaf customers (soncount '0') that are not already linked to a dealer
            // account through a non-empty Btypeid.
            strsql.Append(" select c.btypeid,c.bfullname,c.busercode usercode,c.area address  from btype c left join AreaType on  c.AreaTypeID=AreaType.rtypeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.btypeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.btypeid where c.soncount='0' and c.btypeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')  and(" + wheres + ")");
            DataTable ds = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            return ds;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            // null becomes an empty string. Any other value is turned into text with ToString, and
            // each single quote is doubled so it stays inside a quoted SQL literal: a'b becomes
            // a''b.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 转义SQL列名
        /// </summary>
        private static string EscapeSqlNameOrEmpty(string name)
        {
            // Wraps the name in brackets and doubles any ']' inside it: "qty" becomes "[qty]" and
            // "a]b" becomes "[a]]b]". null becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
