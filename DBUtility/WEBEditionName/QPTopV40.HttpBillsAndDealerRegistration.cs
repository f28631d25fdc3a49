/*
 * Runs SQL text against a database chosen by name, through the helper returned by
 * DBUtility.DBManager.SQLDBManger.getDbHelper. One group stages a bill's product lines in the
 * HttpPromoPtype table, keyed by bill number. The table is created on demand and filled from ptype
 * id prefixes, from sales bills or from a saved bill's detail list. Its rows are then edited,
 * checked, copied into Belrator_HttpBillindex and its _list table, and handed to
 * ClearHttpPromoBill. A second group reads and changes dealer registration, device and
 * registered-user rows, each scoped by a Virtual value where an empty name means null or blank. A
 * third group lists uploaded-image rows and groups them by date through a uniquely named work
 * table.
 */
namespace DBUtility.WEBEditionName
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Data;

    public partial class QPTopV40:BaseWEBEditionName
    {
        /// <summary>
        /// 创建
        /// </summary>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts objects with this exact name. The text of the first cell must be exactly "1"
            // for creation to be skipped, so any other count falls through to CREATE TABLE.
            string smssql = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            if (DBUtility.DBManager.SQLDBManger
                .getDbHelper(DBName)
                .GetFirstCell(smssql).ToString() == "1")
            {
                return true;
            }

            strSql = new StringBuilder();
            // Every column except the identity is varchar with a '' default. Price and qty are
            // therefore stored as text and are only cast to numbers in BoolHttpBillBtype.
            strSql.Append(" CREATE TABLE HttpPromoPtype (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeName]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Price]  [varchar] (500) default '' ,  ");
            strSql.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Comment]  [varchar] (500) default '' ,  ");
            strSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");

            // The result of the CREATE is not checked, so the method reports true whenever no
            // exception escapes.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // ptypeId is a ';'-separated list whose items carry a type id before their first
                // ','. For example, "00012,a;00034,b" yields the prefixes 00012 and 00034. An item
                // with no ',' (including an empty item after a trailing ';') makes IndexOf return
                // -1, so Substring throws and the catch returns false.
                string[] ary = ptypeId.Split(';');
                string where = string.Empty;
                for (int i = 0; i < ary.Length; i++)
                {
                    string typeid = Esc(ary[i].Substring(0, ary[i].IndexOf(',')));
                    // The id "00000" adds a bare leaf test instead of a prefix, matching every
                    // ptype with soncount 0. Because AND binds tighter than OR, "00012,a;00000,b"
                    // gives "typeId like '00012%' and soncount ='0' or soncount =0", and each OR
                    // branch stays a self-contained condition.
                    if (typeid=="00000")
                    {
                        where += (i == 0 ? "" : "  or") + "  soncount =0";
                    }
                    else if (i == 0)
                    {
                        where += "  typeId like '" + typeid + "%' and soncount ='0'";
                    }
                    else
                    {
                        where += "  or  typeId like '" + typeid + "%' and soncount ='0'";
                    }
                }

                // Produces one row per matching ptype: the escaped bill number, name, user code,
                // id, recPrice or '0.00' when it is null, qty '0' and an empty comment. The column
                // order must match the insert list below.
                string sqlInsert = @"select '" + Esc(billNid) + "',FullName,UserCode,typeId,case when recPrice is not null then recPrice else '0.00' end,'0','' from ptype where " + where;

                string sqlinto = @"insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) " + sqlInsert;

                // Calling this again for the same bill and prefixes inserts the products again.
                // The readers below collapse such duplicates by TypeId_ with ROW_NUMBER.
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlinto);



                return true;
            }
            catch
            {
                // Any failure, whether a parse error in the loop or a SQL error, is turned into
                // false.
                return false;
            }
        
        }

        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Ensures the staging table exists before SaveHttpPtype inserts into it.
            CreateHttpPromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                // New products are staged only when btypeid is given. If that insert fails, the
                // caller gets null instead of a page.
                if (!SaveHttpPtype(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            CreateHttpPromoPtype(DBName);
            // The inner query numbers rows within each TypeId_ and keeps no=1, one row per
            // product; ordering by getdate() does not define which duplicate survives. The outer
            // query numbers the survivors by TypeId_ and keeps the range page+1 to page+pagesize.
            // page is therefore a row offset: page 20 with pagesize 10 returns rows 21 to 30.
            string sqlSelectTable =string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{2}'
                                            ) t
                                            where no=1)n where n.num between {0} and {1}", page + 1, page + pagesize, Esc(billNid));

            // Uses the same per-product de-duplication as the page query, so count is the total
            // that the pages are cut from.
            string sqlCount = string.Format(@"select Count(*) from (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{0}'
                                            ) t
                                            where no=1", Esc(billNid));
            // The cell is unboxed directly to Int32, which matches what SQL Server returns for
            // COUNT(*).
            count = (Int32)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlSelectTable).Tables[0];
        }

        public override bool SethttpPricQty(string price, string qty, string billNid,string DBName)
        {
            // Writes the same qty and price to every row of the bill, across all products. The
            // result is true when at least one row changed.
            string sqlupdate = string.Format(@"update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'",Esc(qty),Esc(price),Esc(billNid));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate)>0;
        }


        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // field is a column name, so it is bracket-quoted by QuoteName rather than escaped as
            // a literal. Every duplicate row of that product within the bill is updated.
            string sqlupdate=string.Format(@"update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'",QuoteName(field),Esc(value),Esc(tyepid),Esc(billNid));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlupdate) > 0;
        }

        /// <summary>
        /// 判断是否能够保存单据
        /// </summary>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Filters rows with a price or qty at or below zero first, then counts distinct
            // products among them. True therefore means at least one product has such a row. Text
            // in Price or qty that cannot be cast makes the query fail.
            string sqlselect = string.Format(@"select COUNT(N0) from (
                                    select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)
                                    ) t where t.N0=1", Esc(billnumberId));

            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlselect))>0;
        }

        /// <summary>
        /// 增加
        /// </summary>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Positional insert of fifteen values. It depends on the column order of
            // Belrator_HttpBillindex, with literal '' and '0' filling the columns between the
            // login id and the timestamp. DateTime.Now is formatted as text by the current
            // culture.
            string sqlsave = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ", Esc(billnumberId), Esc(httpBillName), Esc(btypeid), Esc(staDate), Esc(endDate), Esc(LoginID), DateTime.Now);

            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave) > 0)
            {
                // Copies one row per product from staging into the detail list, marking it not
                // deleted and not stopped, with the current time in xiwamaxtime.
                string sqldetasave=string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1",DateTime.Now,Esc(billnumberId));

                // The header and detail inserts are separate statements. If staging holds no rows
                // for the bill, the detail insert affects none and the method returns false with
                // the header row already written.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqldetasave) > 0)
                {
                    // Once both inserts succeed, the method's result is whatever
                    // ClearHttpPromoBill returns.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }


        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // Rewrites the header found by BillId, storing LoginID in Etypeid. If no header
            // matches, the details are left alone and false is returned.
            string sqlsave = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'", Esc(billnumberId), Esc(httpBillName), Esc(btypeid), Esc(staDate), Esc(endDate), Esc(LoginID));

            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave) > 0)
            {
                string sqldel = string.Format("delete Belrator_HttpBillindex_list where BillId='{0}'", Esc(billnumberId));

                // Under xact_abort, a runtime error rolls back the whole transaction, so the old
                // detail rows are deleted and the new ones inserted together or not at all. When
                // staging has no rows for the bill, the if block is skipped and the old details
                // stay.
                string sqldetasave = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1
                                            commit tran
                                            end", DateTime.Now, Esc(billnumberId), sqldel);

                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqldetasave) > 0)
                {
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }

        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            CreateHttpPromoPtype(DBName);
            // Loads a saved bill's non-deleted detail rows back into staging, taking name and user
            // code from ptype. The WHERE on p.deleted drops rows whose product is missing, because
            // a null deleted value fails "=0".
            string sqlvalues = @"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid where p.deleted=0 ";

            
            // The bill number fills the {0} placeholder left in sqlvalues.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(string.Format(sqlvalues, Esc(billNid)))>0;
        }


        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes every row of that product for the bill, including duplicates left by
            // repeated staging.
            string sqldel = string.Format(@"delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", Esc(billnid), Esc(typeid));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqldel)>0;
        }

        /// <summary>
        /// 清空
        /// </summary>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Empties the staging table for all bills at once, and only when it exists as a user
            // table. A result of zero or less, such as nothing deleted, gives false.
            string sqlTBclear = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            if (DBUtility.DBManager.SQLDBManger
                .getDbHelper(DBName)
                .ExcueNoQuery(sqlTBclear) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            } 

        }

        /// <summary>
        /// 使用销售订单
        /// </summary>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                // Compares the first ten characters of billdate in style 20 (yyyy-mm-dd) as text,
                // so staDate and endDate must use that same form for the range to work.
                strWhere += " and convert(varchar(10),dn.billdate,20)>='" + Esc(staDate) + "' ";
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere += " and  convert(varchar(10),dn.billdate,20)<='" + Esc(endDate) + "' ";
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += " and  dn.btypeid='" + Esc(btypeid) + "' ";
            }
            else
            {
                // A customer id is required; without one, no query runs.
                return false;
            }

            // Stages each product that appears on this customer's BillType '11' sales bills within
            // the date range, with price and qty '0' and the product's own comment. It skips
            // products already listed on a non-deleted bill for the same customer whose
            // BillArriveDate is on or after staDate.
            string sqlsave = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                             select p.PtypeId TypeID_,p.FullName,p.UserCode ,p.comment,'{0}','0','0'    from ( 
                                             select bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode  ,wp.Comment   from BillIndex dn,salebill bd,
                                                PType wp where dn.BillNumberId=bd.BillNumberId  and wp.typeId=bd.PtypeId and wp.deleted=0 
                                            {1} and dn.BillType='11' group by bd.PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.Comment      )p 
                                             left join (Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment From Belrator_PTypeUnits 
                                             where IsDefault=1)unit on unit.PTypeID_ =p.PtypeId  where p.PtypeId   not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
					                                    BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}' ) AND deleted=0 ) ", Esc(billNid),strWhere,Esc(staDate), Esc(btypeid));

            // False when no qualifying product was found, since nothing was inserted.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave) <= 0)
            {
                return false;
            }
            else
            {
                return true; 
            }
            
        }


        public override bool IsHaveDealersData(string DbName)
        {
            // Tests for the table by looking for its name among sysobjects rows.
            string sqlti = @"Select Name From sysobjects where name='Belrator_DealersData'";

            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlti).Tables[0].Rows.Count > 0)
            {
               
                return true;
            }
            return false;
        }

        public override DataTable GetDealersData(string VirualName, string DbName)
        {
             
          
            if (!string.IsNullOrEmpty(VirualName))
            {
                // VirualName is reused to hold the WHERE condition. An empty name matches rows
                // whose Virtual is null or blank.
                VirualName = "  Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            string sqlselect = @"select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
           return  DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlselect).Tables[0];
        }


        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Returns the newest registration row for the scope, by highest Num.
            string sqlInfo = " select top 1 * from   belrator_DealersImieInfo where "+VirualName+"   ORDER by Num DESC   "; 
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlInfo).Tables[0];
        }



        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben,string id,string virtualname, string DbName)
        {
            //更新工具已经保存过的信息
            string virstrWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // The empty-name case contains OR, which is why the condition is wrapped in
                // parentheses in the update. Without them, the OR would detach from the
                // RegisterUniqueID test.
                virstrWhere = " Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                virstrWhere = " Virtual is null or Virtual=''";
            }
            string sqlup = " update belrator_DealersImieInfo set Cusercode='" + Esc(Cusercode) + "',Company='" + Esc(Company) + "',Sheng='" + Esc(Sheng) + "',Shi='" + Esc(Shi) + "',RegisterType='" + Esc(RegisterType) + "',Person='" + Esc(Person) + "', Tel='" + Esc(Tel) + "',Usercount='" + Esc(Usercount) + "',Payfor='" + Esc(Payfor) + "',banben='" + Esc(banben) + "' where RegisterUniqueID='" + Esc(id) + "' and (" + virstrWhere + ") ";
            // Only a negative result counts as failure, so an update that matched no row still
            // returns true.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlup) < 0)
            {
                return false;
            }
            return true;
        }

        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string virstrWhere = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virstrWhere = " Virtual='" + Esc(virtualname) + "'";
            }
            else
            {
                virstrWhere = " Virtual is null or Virtual=''";
            }
            // Returns the id of the newest stopped device row in the scope, with the Virtual
            // condition parenthesised for the same reason as above.
            string sqlIstop = " select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + virstrWhere + ") ORDER by Num DESC "; 

           return  DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlIstop).Tables[0];
        }



        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder st = new StringBuilder();
            bool IsUpdate=false;
             
            // COUNT always yields one row, so the Rows.Count test passes. The decision rests on
            // the count of active rows for this unique id, regardless of Virtual.
            string sqlIstop = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + Esc(uniqueid) + "' and IsStop='0'  ";

           DataTable table= DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlIstop).Tables[0];

           if (table.Rows.Count > 0)
           {
               if (int.Parse(table.Rows[0][0].ToString()) > 0)
               {
                    // An active row already exists, so nothing is written and true is returned.
                    IsUpdate=true;
               }
               else
               {
                   //更新新的PCID信息到工具数据表
                   st.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + Esc(type) + "','" + Esc(uniqueid) + "','" + Esc(pcid) + "','" + Esc(Cusercode) + "','" + Esc(Company) + "','" + Esc(Sheng) + "','" + Esc(Shi) + "','" + Esc(Person) + "','" + Esc(Tel) + "','" + Esc(Usercount) + "','" + Esc(PayFor) + "','" + Esc(banben) + "','0')");
                   // Records the device as a new active row (IsStop '0'). Virtual is not set by
                   // this insert.
                   IsUpdate= DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(st.ToString()) > 0 ? true : false;
               }
           }

         
           return IsUpdate;
         
        }

        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {     
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }  
            // Unlike GetDealersData, this has no top 1 and returns every matching row.
            string sqlselect = "select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualName;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlselect).Tables[0];
        }
       

        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname,string DbName)
        {
            string option = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                option = " and Virtual='" + Esc(virualname) + "' ";
            }
            else
            {
                option = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder sqlAppend = new StringBuilder();
            sqlAppend.Append("update Belrator_DealersData set "); 
            // Each field is either set from the model or explicitly set to null. A property left
            // null clears that column rather than being skipped, so callers must fill every field
            // they want to keep.
            if (model.RegisterTime != null)
            {
                sqlAppend.Append("RegisterTime='" + Esc(model.RegisterTime) + "',");
            }
            else
            { sqlAppend.Append("RegisterTime= null ,"); }

            if (model.RegisterEndTime != null)
            {
                sqlAppend.Append("RegisterEndTime='" + Esc(model.RegisterEndTime) + "',");
            }
            else
            { sqlAppend.Append("RegisterEndTime= null ,"); }

            if (model.RegisterUsercount != null)
            {
                sqlAppend.Append("RegisterUsercount='" + Esc(model.RegisterUsercount) + "',");
            }
            else
            {
                sqlAppend.Append("RegisterUsercount= null ,");
            }

            if (model.RegisterHardWareInfo != null)
            {
                sqlAppend.Append("RegisterHardWareInfo='" + Esc(model.RegisterHardWareInfo) + "',");
            }
            else
            { sqlAppend.Append("RegisterHardWareInfo= null ,"); }


            if (model.Type != null)
            {
                sqlAppend.Append("Type='" + Esc(model.Type) + "',");
            }
            else
            { sqlAppend.Append("Type= null ,"); }



            if (model.IsStop != null)
            {
                sqlAppend.Append("IsStop='" + Esc(model.IsStop) + "',");
            }
            else
            { sqlAppend.Append("IsStop= null ,"); }

           
           // Each of the six branches ends with a comma, so there is always a trailing one to drop
           // before WHERE.
           int a= sqlAppend.ToString().LastIndexOf(",");
           sqlAppend.Remove(a, 1);
            // Rows are matched on the pchardwareinfo column, not on the RegisterHardWareInfo
            // column being set. A null Pchardware escapes to null and concatenates as empty text,
            // matching pchardwareinfo=''.
            sqlAppend.Append(" where pchardwareinfo='" + Esc(model.Pchardware) + "'  " + option);

           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlAppend.ToString()) > 0)
            {
                return true;
            }

            return false;
        }

        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Counts users whose deleted flag is not '1', treating a null flag as active.
            string sqlCount = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName+" ;";

          return  int.Parse(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlCount).Tables[0].Rows[0][0].ToString());
        }

        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + Esc(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            // Marks every row for this unique id in the scope as stopped (IsStop '1') instead of
            // deleting it. False when no row matched.
            string sqdelall = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + Esc(uniqueid) + "' " + VirualName + "  ";


            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqdelall.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }

       

        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
           
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            // Deletes every registered user in the Virtual scope. Zero rows removed returns false.
            string DelRUser = "delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(DelRUser) <= 0)
            {
                return false;
            }

            return true;
        }

        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                // Each optional filter is a trimmed substring match, and all of them are joined
                // with AND.
                strWhere = " and  UserName like '%" + Esc(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                strWhere = strWhere + " and  PhoneType like '%" + Esc(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                strWhere = strWhere + " and  PhoneTel like '%" + Esc(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                strWhere = strWhere + " and  Imie like '%" + Esc(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + Esc(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }

            // A deleted value of 0 gets the first label; any other value, including null, gets the
            // second. The Virtual condition comes first and is parenthesised, so its OR does not
            // mix with the AND filters.
            string userselect = " select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from belrator_DealersRegisterUser where 1=1 and " + virualname + strWhere + "  order by num";

           return  DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(userselect).Tables[0];
            
        }



        public override bool UpdateDealersUserUpID(string Guid,string upid,string VirualName,string DbName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            string sqlupid = " update belrator_DealersRegisterUser set UpID='" + Esc(upid) + "' WHERE Guid='" + Esc(Guid) + "'" + VirualName;
            // Uses ExecuteSql rather than ExcueNoQuery, and treats a positive result as success.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupid) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Deletes every registered-user row with this imie in the scope, rather than updating
            // it.
            string sqlupone = "delete from  belrator_DealersRegisterUser where imie='" + Esc(imie) + "' " + VirualName;
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupone) > 0)
            {
                return true;
            }
            return false;
        }

        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {


            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + Esc(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Stores the given flag as it arrives. GetUserRegisterInfo later maps 0 to one label
            // and anything else to the other.
            string sqlupone = " update belrator_DealersRegisterUser set Deleted='" + Esc(deleted) + "' WHERE Guid='" + Esc(Guid) + "' " + VirualName;
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupone) > 0)
            {
                return true;
            }
            return false;
        }

        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended after the last condition, so it must begin with a connector such
            // as " and". The subquery gives one row per live image line with its customer.
            // DISTINCT then leaves one row per customer, named from btype or null when none
            // matches.
            string sqlquery = @"select distinct  c.FullName, list.btypeid as orderid from 
              ( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID 
              from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' 
              )list left join btype c on c.TypeID=list.Btypeid where list.Btypeid!=''  " + contion;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0]; 
        }

        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // Lists each uploader once with a login name from belrator_user. The FullName/orderid
            // column names are the same as in the other GetDataBy queries.
            string sqlquery = @" select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u 
            left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  " + contion;
             return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0];
        }

        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // The i.Typename!='' test drops image rows with no matching type, because a null
            // Typename fails the comparison.
            string sqlquery = @" select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  
                        left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0];
        }

        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // SUBSTRING with a start of 0 returns one character fewer than its length, so 0,11
            // keeps the first ten characters of billdate (the yyyy-mm-dd part).
            string sqlquery = @"select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid 
                          from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' " + contion;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0];
        }

        public override DataTable GetImgType(string DbName)
        {
            // Puts a row with an empty id and empty name ahead of the image types.
            string sqlquery = @" select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0];
        }

        public override List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string sqlQuer = "";
            // "today" groups by the first ten characters of billdate (the day); any other value
            // keeps seven characters (year and month), following the same SUBSTRING rule.
            if (dateType == "today") {
                sqlQuer = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                sqlQuer = " SUBSTRING (u.billdate,0,8) billdate "; 
            }

            // Backslashes in the image path become forward slashes. Rows come ordered by the
            // shortened billdate, then the path, for one customer.
            string sqlquery = @"  SELECT REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name," + sqlQuer+@",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + Esc(bTypeid) + "' and l.deleted=0  and u.deleted=0  order by billdate,imgin";
            
            DataTable table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlquery).Tables[0];
                         
            StringBuilder strAppend = new StringBuilder();

            // The GUID in "N" format is 32 hex digits without dashes, so each call works in its
            // own table and concurrent calls do not collide.
            string tableName = "Upimage_" + System.Guid.NewGuid().ToString("N");
            string smssql = "Select Count(*) From sysobjects where name='" + tableName + "'";
           
           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(smssql,0) == "1")
            {
                strAppend = new StringBuilder();
                strAppend.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strAppend.ToString());
            }


            strAppend = new StringBuilder();
            strAppend.Append(" CREATE TABLE " + tableName + "( ");
            // Num is an identity in insert order. It is the key later used to find the first row
            // of each date.
            strAppend.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strAppend.Append(" [ImgIn] [nvarchar](150),"); 
            strAppend.Append(" [Name] [nvarchar](150),"); 
            strAppend.Append(" [billdate] [nvarchar](150),");
            strAppend.Append(" [comment] [nvarchar](150),");
            strAppend.Append(" [Typename] [nvarchar](150),");
            strAppend.Append(" [LoginName] [nvarchar](150),");
            strAppend.Append(" [times] [nvarchar](150),");
            strAppend.Append(" [address] [nvarchar](150),");
            strAppend.Append(" [newname] [nvarchar](300),");
            strAppend.Append(" [newid] [nvarchar](300));");
            

            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strAppend.ToString());
            

            strAppend = new StringBuilder();

            // All inserts are batched into one string and run in a single call. Each path gets a
            // "./" prefix and newid carries the customer id.
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {

                    strAppend.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    strAppend.Append(" values('./" + Esc(table.Rows[i]["ImgIn"].ToString()) + "','" + Esc(table.Rows[i]["name"].ToString()) + "','" + Esc(table.Rows[i]["billdate"].ToString()) + "','" + Esc(table.Rows[i]["comment"].ToString()) + "','" + Esc(table.Rows[i]["Typename"].ToString()) + "','" + Esc(table.Rows[i]["LoginName"].ToString()) + "','" + Esc(table.Rows[i]["times"].ToString()) + "','" + Esc(table.Rows[i]["address"].ToString()) + "','" + Esc(table.Rows[i]["newname"].ToString()) + "','" + Esc(bTypeid) + "') ");
                }
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strAppend.ToString()); 
            }

            strAppend = new StringBuilder();
            // Sets comment to '1' on every row except the lowest Num of each billdate. For rows 1
            // and 2 on date A and row 3 on date B, only row 2 is marked. A first row whose copied
            // comment was already "1" is also treated as non-first.
            strAppend.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strAppend.ToString()); 
          
             
            strAppend = new StringBuilder();
            strAppend.Append(" select * from " + tableName + " order by num;");
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strAppend.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> listImage = new List<Model.Belrator_UpimageModel>();
            if (dt != null && dt.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel modelt = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only unmarked rows, one per date, become group entries. The label is the
                    // customer name, spaces, then the date.
                    if (dt.Rows[i]["comment"].ToString() != "1")
                    {
                        modelt = new Model.Belrator_UpimageModel();
                        modelt.viewId = dt.Rows[i]["newid"].ToString();
                        modelt.viewName = dt.Rows[i]["newname"].ToString()+"         "+dt.Rows[i]["billdate"].ToString(); ;
                        // Fetches every row of that date, including the group's own first row, in
                        // Num order as its detail items.
                        string sqlnext = "select * from " + tableName + " where billdate='" + Esc(dt.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable tableJ = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlnext).Tables[0];

                        List<Model.Belrator_UpimageDetaModel> listNext = new List<Model.Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel modelj = null;
                        if (tableJ != null && tableJ.Rows.Count != 0)
                        {
                            for (int j = 0; j < tableJ.Rows.Count; j++)
                            {
                                modelj = new Model.Belrator_UpimageDetaModel();
                                modelj.ImgIn = tableJ.Rows[j]["ImgIn"].ToString();
                                modelj.typename = tableJ.Rows[j]["Typename"].ToString();
                                modelj.loginname = tableJ.Rows[j]["LoginName"].ToString();
                                modelj.times = tableJ.Rows[j]["times"].ToString();
                                modelj.address = tableJ.Rows[j]["address"].ToString();
                                modelt.billdate = dt.Rows[i]["billdate"].ToString();
                                modelj.publicId = bTypeid;
                                modelj.pageType = pagetype;
                                listNext.Add(modelj);   
                            }
                        }
                        modelt.Lupimage = listNext;
                        listImage.Add(modelt);
                    }
                }
            }
             

            strAppend = new StringBuilder();
            // The work table is dropped only here, so an exception earlier in the method leaves it
            // in the database.
            strAppend.Append(" drop table " + tableName + ";");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strAppend.ToString()); 
           
            return listImage;
        }

        private static string Esc(object value)
        {
            // Doubles single quotes so the text can sit inside a '...' literal. For example,
            // "O'Neil" becomes "O''Neil". null stays null, which concatenates as empty text.
            // Non-string values are turned into text with ToString.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private static string QuoteName(string name)
        {
            // Wraps a column name in brackets and doubles any closing bracket: "qty" becomes
            // "[qty]" and "a]b" becomes "[a]]b]".
            return name == null ? null : "[" + name.Replace("]", "]]") + "]";
        }
    }
}
