/*
 * Builds SQL text for plan-versus-signing day lists, a master-data sync and account reports, runs
 * it through the helper returned by SQLDBManger.getDbHelper(DbName), and returns the resulting
 * tables or a success flag. Each caller value placed inside a SQL literal goes through EscapeSql
 * first. GetXuyifang and GetWeifang compare a day's plan rows in Belrator_EmBaiCusPlan with the
 * signing rows in Belrator_Signing. The fill method rebuilds the Belrator_ staging tables from the
 * source tables in a fixed order and, when typeid is "2", exports them with SQLiteFill. The two
 * account methods call getUserPower first, then add a Belrator_ARight join unless the user is
 * 00000 or ANum is "1".
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80 : FZSIIV30
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: a'b becomes
        /// a''b. Null comes back as null, and C# string concatenation turns that into an empty
        /// string in the query.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the planned customers that the employee also signed on the given day. The plan
        /// subquery picks plan list rows whose bill date starts with edate, and the signing
        /// subquery groups signings by employee, customer and day. The join keeps pairs where
        /// employee, customer and day match on both sides, the outer group by leaves one row per
        /// employee, bill date and customer, and a left join to btype adds name, area, comment and
        /// TelAndAddress.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable tb1 = new DataTable();
            string sqlxuyifang = "";
            string sbstr = "";
            string sbstr2 = "";

            // ename must not be null, since Trim is called on it. A blank or whitespace ename adds
            // no employee filter, so every employee's plans for the day are returned.
            if (ename.Trim() != "")
            {
                sbstr = " and a.ETypeid='" + EscapeSql(ename) + "'  ";
                sbstr2 = " and  EmployeeID ='" + EscapeSql(ename) + "' ";
            }


            // Both date tests compare only the first 11 characters of the stored text, so edate
            // has to be written in the same text form as that prefix of those columns.
            sqlxuyifang = "      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + EscapeSql(edate) + "' " + sbstr + ") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + EscapeSql(edate) + "' " + sbstr2 + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sqlxuyifang.ToString(), tb1);
        }

        /// <summary>
        /// Returns the day's plan customers that have no signing, with their btype details. It
        /// first asks whether any non-empty BtypeID was signed that day (for the employee, if one
        /// is given) and adds the not-in exclusion only then; otherwise every planned customer of
        /// the day is returned.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable tb1 = new DataTable();
            string sqlweifang = "";
            string sbstr = "";
            string sbstr2 = "";
            string sbstr3 = "";
            if (ename.Trim() != "")
            {
                sbstr = " and aa.ETypeid ='" + EscapeSql(ename) + "' ";
                sbstr3 = " and EmployeeID ='" + EscapeSql(ename) + "' ";
                sbstr2 = " and  EmployeeID ='" + EscapeSql(ename) + "' ";
            }

            // This probe selects the same set that the main query later excludes. Its rows decide
            // which of the three SQL texts below is built.
            string sqlweifang2 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + EscapeSql(edate) + "'  " + sbstr3 + "  and btypeid!='' ";
            DataTable tb2 = new DataTable();
            tb2 = SQLDBManger.getDbHelper(DbName).sql_table(sqlweifang2.ToString(), tb2);

            if (tb2.Rows.Count > 0)
            {
                // Only the first row is checked. A null BtypeID reads as "" through ToString,
                // which leads to the branch without the exclusion.
                if (tb2.Rows[0][0].ToString() != "")
                {
                    // The final join to Belrator_Signing is a left join with the signing date in
                    // its ON clause, so employees with no signing that day keep their rows. The
                    // outer group by removes the repeats that several signings would produce.
                    sqlweifang = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + sbstr + "  and aa.BillDate='" + EscapeSql(edate) + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + EscapeSql(edate) + "'  " + sbstr2 + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid and SUBSTRING(s.[Time],1,11)='" + EscapeSql(edate) + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
                }
                else
                {
                    // Here BillDate is compared whole with edate, while signing Time elsewhere is
                    // cut to 11 characters. Each planned customer and employee pair appears once.
                    sqlweifang = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + sbstr + " and aa.BillDate='" + EscapeSql(edate) + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ";
                }
            }
            else
            {
                // Builds the same query as the branch above; it is reached when the probe returns
                // no rows, so there is nothing to exclude.
                sqlweifang = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + sbstr + " and aa.BillDate='" + EscapeSql(edate) + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
            }
            return SQLDBManger.getDbHelper(DbName).sql_table(sqlweifang.ToString(), tb1);
        }

        /// <summary>
        /// Rebuilds the Belrator_ staging tables from the source tables with a chain of ExecuteSql
        /// batches and returns false as soon as a checked batch reports a negative result. When
        /// typeid is "2" it then exports table after table through SQLiteFill.SQLiteDataFill,
        /// passing connectstr and EditionName with each call and stopping at the first false. For
        /// any other typeid it returns true once the SQL steps are done. Rows written by batches
        /// that ran before a failure stay in place.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool rst = false;
            StringBuilder sbsql = new StringBuilder();

            // The price list is emptied and refilled on each run. Types M and K are left out.
            // LSSJ1 becomes RetailPrice with Type DefaultSalePrice, other ids keep their id and
            // get an empty Type, and isDiscount is '1' only for type D.
            sbsql.Append(" Delete From Belrator_PriceType;");
            sbsql.Append(" Insert Into Belrator_PriceType(PriceType,Type,SaleOrBuy,FullName,Comment,isDiscount )");
            sbsql.Append(" Select CASE WHEN PriceTypeID ='LSSJ1' THEN 'RetailPrice' ELSE PriceTypeID  END , CASE WHEN PriceTypeID ='LSSJ1' THEN 'DefaultSalePrice' ELSE ''  END,'Sale' as SaleOrBuy, ");
            sbsql.Append("  PriceName as FullName,DisplayName as Comment,CASE WHEN type='D' THEN '1' ELSE '0' END  ");
            sbsql.Append(" From PriceType where type!='M'  AND  type!='K' ");
            // A negative result from ExecuteSql ends the method here; rst is still false at this
            // point.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;
            // Clearing the builder makes each ExecuteSql call run only its own batch.
            sbsql.Length = 0;
            // These updates depend on the insert above, because PriceTypeID is copied from the
            // already renamed PriceType. The LSSJ1 row therefore ends up with RetailPrice in
            // PriceType, PriceTypeID and PriceName.
            sbsql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            sbsql.Append(" Update Belrator_PriceType Set PriceName=PriceType where PriceType='RetailPrice';");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;
            sbsql.Length = 0;
            // The match is on PriceTypeID, so the RetailPrice row only finds a source row if
            // PriceType holds that id. Otherwise its FullName stays the PriceName inserted above,
            // while the other rows take DisplayName.
            sbsql.Append("  update Belrator_PriceType set FullName =PriceType.DisplayName from PriceType  where PriceType.PriceTypeID=Belrator_PriceType.PriceTypeID;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;

            sbsql = new StringBuilder();
            // Login 00000's price limits are rebuilt from the full price list, ordered by
            // PriceTypeID. This batch's result is not checked, so the sequence goes on whatever it
            // returns.
            sbsql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00000';  ");
            sbsql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            sbsql.Append("    select '00000', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString());
            sbsql.Length = 0;          
            
            // Customers are added only when their TypeID is not yet in Belrator_Customer, so a
            // rerun inserts only new rows. The root 00000 and deleted customers are skipped.
            sbsql.Append("  Insert Into Belrator_Customer(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,namepy) ");
            sbsql.Append(" Select a.TypeID,a.ParID,a.Leveal,a.Sonnum,a.Soncount,a.UserCode,a.FullName,a.NamePy From BType a where not exists(select b.TypeID_ from Belrator_Customer b where b.TypeID_=a.typeid)and a.TypeID<>'00000' and a.deleted='0' ; ");
            sbsql.Append("  Insert Into Belrator_Employee(TypeID_,ParID,leveal,sonnum,Soncount,UserCode,FullName,NamePy) ");
            // This not-exists check is tied to the TypeID, so only employees missing from
            // Belrator_Employee are copied. Only leaf employees and the root 00000 are
            // copied.
            sbsql.Append(" Select a.TypeID,a.ParID,a.Leveal,a.Sonnum,a.Soncount,a.UserCode,a.FullName,a.NamePy From Employee a  where not exists(select b.TypeID_ from Belrator_Employee b where b.TypeID_=a.typeid) and a.deleted='0'  and( a.sonnum='0' or a.typeid='00000');  ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;
            sbsql.Length = 0;

            // Products follow the same not-exists rule. Stopped, deleted and root rows are
            // skipped, BarCode is trimmed, and UseLifeDay and PerMitNo get fixed values.
            sbsql.Append(" insert into Belrator_PType( TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,BarCode,FullName,Standard,Type,Area,NamePy,UseLifeDay,PerMitNo, Unit1,ColorIdList,SizeIdList,Comment)  ");
            sbsql.Append(" Select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)),FullName,Standard,Type,Area,NamePy,'0' as UseLifeDay,'' as PerMitNo,Unit1,ColorIdList,SizeIdList,Comment  From PType a  where  not exists (select TypeID_ from Belrator_PType  b where a.typeid=b.TypeID_) and TypeID<>'00000' and stop='0' and deleted='0'   ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;
            //单位

            sbsql = new StringBuilder();
            // Each distinct trimmed unit name gets a new GUID, and names already in Belrator_Units
            // are skipped. Unit1 is committed before Unit2 runs, so a name used in both columns is
            // inserted once.
            sbsql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
            // The timestamp is taken in C# and written into the SQL as a literal, so each insert
            // carries the value of DateTime.Now at the moment its text was built.
            sbsql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            sbsql.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
            sbsql.Append(" (Select Distinct FullName From Belrator_Units)");
            sbsql.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;
            sbsql.Length = 0;
            sbsql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
            sbsql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            sbsql.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
            sbsql.Append(" (Select Distinct FullName From Belrator_Units)");
            sbsql.Append(" Group By LTrim(RTrim(Unit2));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString()) < 0) return rst;

            sbsql.Length = 0;
            // Units left with an empty xiwamaxtime get the current time. The result of this update
            // is not checked.
            sbsql.Append(" update Belrator_Units set  xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where xiwamaxtime=''  ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sbsql.ToString());

            // The procedure runs after the units exist; its outcome does not change the return
            // value.
            SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");

            // Only typeid "2" exports to SQLite. Each export below returns false at once when
            // SQLiteDataFill fails, so the tables after the failing one are not written.
            if (typeid == "2")
            {
                string sqlstr = "";
                //1核心表----------------------------------------
                sqlstr = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='00001'  or ParID='00002' then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,CASE WHEN TypeID='0000100888' THEN '2'  WHEN TypeID='0000200888' THEN '1'   ELSE  '0' END as Type  From AType Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '0000200888'  or TypeID like '0000100888') and Deleted='0' and BranchID='0000100001'";
                // ParID 00001 and 00002 are rewritten to 00000, so those rows' children become
                // top-level in the export. The ids 0000100888 and 0000200888 get Type 2 and 1, and
                // all others get 0. Only non-deleted rows of branch 0000100001 are read.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "AType", connectstr, EditionName);
                if (!rst) { return false; }
                // Children of 0000400003 go to the FeiYong table, with that parent rewritten to
                // 00000.
                sqlstr = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='0000400003'   then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber  From AType  Where (ParID='0000400003') and Deleted='0' and BranchID='0000100001';";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "FeiYong", connectstr, EditionName);
                if (!rst) { return false; }
                // The left join keeps products that have no barcode plan; their BarPlan is null.
                // Vendor, HaveStandard and NoStandard are sent as empty strings.
                sqlstr = "  Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName,Standard,  Type,Area,NamePy,'0' as UseLifeDay,'' as PerMitNo,ColorIdList,SizeIdList,PType.Comment,Porder RowIndex,IssueDate,updatetag IxveRixMaxNumber,  '' Vendor,'' HaveStandard,'' NoStandard,SizeGroupid,ColorGroupid ,btypeid1 BTypeID_,BarCodePlan.PlanDetail BarPlan  From PType LEFT JOIN BarCodePlan ON  PType.FormatID=BarCodePlan.PlanId    where TypeID<>'00000' and stop='0' and deleted='0'";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PType", connectstr, EditionName);
                if (!rst) { return false; }

                // Size, size group, size relation and color rows are copied in full, with a
                // constant tag of '0' where the query sets one.
                sqlstr = " Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,UpdateTag IxveRixMaxNumber ,'0' tag  From SIZE";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "SIZE", connectstr, EditionName);
                if (!rst) { return false; }
                sqlstr = " select sizegroupid,name,remark,  updatetag IxveRixMaxNumber,'0' tag  from sizegroup";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "sizegroup", connectstr, EditionName);
                if (!rst) { return false; }

                sqlstr = " select sizegroupid,sizeid,rec  from SizeGroupRelation";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "SizeGroupRelation", connectstr, EditionName);
                if (!rst) { return false; }

                sqlstr = " Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,UpdateTag IxveRixMaxNumber,'0' tag From Color";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Color", connectstr, EditionName);
                if (!rst) { return false; }


                //3码表
                sqlstr = " select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND UnitNum='1' UNION ALL select b.PtypeID as PTypeID_,b.BarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri+1 AS SysRow,'' as Comment  from PType A,MultiBarList B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID  AND UnitNum='1' ";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PTypeBarCode", connectstr, EditionName);
                if (!rst) { return false; }


                // Prices and units are read from the Belrator_ tables as they stand after the
                // steps above, not from the source tables.
                sqlstr = " Select PTypeID_,UnitID_,PriceType,Price,Comment From Belrator_PTypePrice;";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PTypePrice", connectstr, EditionName);
                if (!rst) { return false; }

                //btype
                sqlstr = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address as Area,tel1 as Tel,Person,tel2 as MoPhone,PostCode,taxno as TaxNumber,Account as BankAccount, Bank as BankName,faxno as Fax,Email,NamePy,"
                + "Case bb.PriceTypeid When 'LSSJ1' Then 'RetailPrice' ELSE bb.PriceTypeid   End  AS PriceType,Comment,0 ROWINDEX,ARTotal,APTotal,"
                + "'0' AS ArApDate,'0' as IsClient  ,'' Address ,CASE WHEN typeid LIKE '00001%' THEN '2' WHEN typeid LIKE '00002%' THEN '1' ELSE '3' END AS ZT ,0 ROWINDEX ," //IsClient,客户新增 不加同步标记，对应的=0 新增时需要加同步标记的=1
                + " Address,b.updatetag IxveRixMaxNumber,'' ETypeID   ,  isnull(bb.DiscountTypeId,'0')  AS DiscountType,b.ARWarnUp ARLimit "
                + "From BType b LEFT JOIN BtypeDistribute bb  ON b.TypeId=bb.BtypeId    where TypeID<>'00000' and (  TypeId LIKE '00001%' OR TypeId LIKE '00002%' OR TypeId LIKE '00003%'  OR TypeId LIKE '00006%'OR TypeId LIKE '00007%')  and deleted='0' and stop='0'     group by TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,tel1,Person,tel2,PostCode,taxno,Account    ,Bank,faxno,Email,NamePy ,bb.PriceTypeid,Comment,ARTotal,APTotal,typeid ,UpdateTag, bb.DiscountTypeId,b.ARWarnUp ";//ixverix 默认零售价格

                // LSSJ1 is renamed RetailPrice here too, to match Belrator_PriceType. ZT comes
                // from the id prefix: 00001 gives 2, 00002 gives 1, anything else gives 3. The
                // group by collapses repeats from the BtypeDistribute join.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "BType", connectstr, EditionName);
                if (!rst) { return false; }

                //employee
                sqlstr = " Select '00001' as STypeID_,Case when TypeID='00000' Then '0' Else '1' End as IsEmployee, TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,'' as Birthday,NamePy,Comment,0 ROWINDEX,updatetag IxveRixMaxNumber From Employee where deleted='0' and stop='0'   ";
                // IsEmployee is '0' only for the root 00000 row. Stopped and deleted employees are
                // left out.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Employee", connectstr, EditionName);
                if (!rst) { return false; }

                //stock
                sqlstr = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,0 ROWINDEX,updatetag IxveRixMaxNumber From Stock where TypeID!='00000' and TypeID!='99999' and Deleted='0'";
                // The stock ids 00000 and 99999 are excluded.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Stock", connectstr, EditionName);
                if (!rst) { return false; }

                //部门 
                sqlstr = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,0 ROWINDEX,updatetag IxveRixMaxNumber From Department where deleted='0' and TypeID!='00000' ";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Department", connectstr, EditionName);
                if (!rst) { return false; }


                //6库存
                sqlstr = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,B.ColorID,B.SizeID, '' as GoodsNumber,'' as ProduceDate, '' as ValidDate,'' as InOutFactoryDate,GoodsOrder,'0' as IsPrivateAdd,B.Qty,Price,B.Total  From GoodsStocks A,Goodsstockdetail B where A.OrderID=B.OrderID";
                // Stock detail rows are joined to their header by OrderID, and the batch and date
                // fields are sent empty.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "GoodsStocks", connectstr, EditionName);
                if (!rst) { return false; }


                sqlstr = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PTypeUnit", connectstr, EditionName);
                if (!rst) { return false; }

                // Branches become the SType table. The root 00000 and deleted branches are
                // skipped.
                sqlstr = "Select BranchID as TypeID_,'' AS Type,'' AS TypeName,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,  '' as Person,Tel,'' as MoPhone,NamePy as NamePy,Comment,UpdateTag IxveRixMaxNumber From Branch where BranchID!='00000' and Deleted='0';";
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "SType", connectstr, EditionName);
                if (!rst) { return false; }


                //会员类型 没有折扣 折让
                sqlstr = "SELECT OrderID AS VipTypeID,Name AS VipCardName,  '' AS DisType, '' DisName,''AS PriceType,''AS PriceName,'' as VipCardJF,Comment  From VipCardTypes where IsStop='0' ";
                // Only card types that are not stopped are copied; the discount and price fields
                // go out empty.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_VipCardType", connectstr, EditionName);
                if (!rst) { return false; }
                //会员信息
                sqlstr = "SELECT VS.CardID AS VipCardID,VS.CardNo AS VipCardNO,VS.HolderName AS VipPerson,VS.HolderPY AS NamePy,  vs.BtypeID AS BTypeID,VS.CardTypeID AS VipTypeID,ISNULL(vs.Sex,'') AS SexType,  Convert(Varchar(100),VS.Birthday,120)AS VipBirthday,VS.HolderTel AS VipTel,VS.HolderAdd AS VipAddress,  '' AS PostCode,VS.HolderID AS VipIDCard,'' AS Distribute,  Convert(Varchar(100),VS.makedate,120)AS CreateDate,Convert(Varchar(100),VS.validdate,120)AS EndDate, ''as VipCardName,'' as VipCardName,  VS.Comment,0 xiwamaxnumber FROM VipCardTypes VT,VipCards VS  WHERE VT.OrderID=VS.CardTypeID and VS.Deleted='0';";
                // Dates are turned into text with style 120, which gives yyyy-mm-dd hh:mi:ss, and
                // a null Sex becomes an empty string. A card is read only when its type exists in
                // VipCardTypes and the card is not deleted.
                rst = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_VipCardInfo", connectstr, EditionName);
                if (!rst) { return false; }
            }
            // Reached when typeid is not "2" or when every export succeeded.
            return true;
        }

        /// <summary>
        /// Lists each leaf account under the two listed id prefixes with its balance as text. The
        /// balance sums ttl00 plus total, treats null as 0 and casts through decimal(18,2) to
        /// varchar, so 12.5 comes out as 12.50.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, String SortID, String STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by ref, so the permission test below reads the value it holds after
            // getUserPower, not necessarily the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            string psj = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    // Total is text, so the sort uses the sum behind it to sort by amount. Any
                    // SortID other than 3 or 4 leaves the rows unsorted.
                    psj = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    psj = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string sbpram = "";
            string sbpram2 = "";

            // User 00000 and users with ANum "1" see every account. Everyone else only sees
            // accounts listed for them in Belrator_ARight.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    sbpram = "    ";
                }
                else
                {
                    // The group by makes each employee-right pair appear once. sbpram2 puts the
                    // employee test in WHERE, which drops the accounts that have no matching
                    // right.
                    sbpram = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    sbpram2 = " and wa.Etypeid='" + EscapeSql(UserID) + "'  ";
                }
            }

            //往来帐
            s.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            s.Append("CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            s.Append("THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            s.Append("ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            // sbpram2 is appended after the other WHERE conditions, and the Group By that follows
            // has to come after it.
            s.Append("END as Total From Atype A  " + sbpram + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " +  sbpram2 );//往来帐只有一级 不作判定
            s.Append("Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + psj);

            DataTable tb = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(s.ToString(), tb);
        }

        /// <summary>
        /// Fills dtTotal with the opening balance, which is the sum of the DlyA totals dated before
        /// BeginDate. It then returns the movement rows dated from BeginDate to EndDate inclusive.
        /// Both queries are limited to accounts whose id starts with ATypeID_. dtTotal is handed to
        /// the helper for the first query.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, String BeginDate, String EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            //期初余额
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            //往来账目明细 往来账目账簿

            string yuangongsqltext = "";
            string yuangongsqltext2 = "";
            // Makes the same three-way permission choice as the report: no join for 00000 or an
            // ANum of "1", otherwise the Belrator_ARight join with the employee test added to
            // WHERE.
            if (UserID == "00000")
            {
                yuangongsqltext = " DlyA    ";//no limit
            }
            else if (ANum == "1")      //有权限
            {
                yuangongsqltext = " DlyA    ";
            }
            else
            {
                yuangongsqltext = " DlyA   left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on DlyA.atypeid=wa.RightID   ";
                yuangongsqltext2 = "  and wa.Etypeid='" + EscapeSql(UserID) + "'  ";
            }

            s.Append(" SELECT ISNULL(SUM(total), 0) total  ");
            s.Append(" FROM   " + yuangongsqltext);
            // Only branches returned by FN_GetPowerRangeBCList for this user count. The prefix
            // test compares the first LEN(ATypeID_) characters, so with ATypeID_ 00001 an atypeid
            // of 0000100003 matches. An empty ATypeID_ compares empty with empty and matches every
            // account.
            s.Append(" WHERE   EXISTS ( SELECT 1 ");
            s.Append("  FROM   FN_GetPowerRangeBCList('" + EscapeSql(UserID) + "', '00001') ");
            s.Append("  WHERE  BranchID = dlya.branchid ) ");
            s.Append("  AND [date] < '" + EscapeSql(BeginDate) + "' " + yuangongsqltext2);
            s.Append("  AND LEFT(atypeid,  LEN('" + EscapeSql(ATypeID_) + "')) = '" + EscapeSql(ATypeID_) + "' ");

            SQLDBManger.getDbHelper(DbName).sql_table(s.ToString(), dtTotal);

            //往来账目账簿

            s = new System.Text.StringBuilder();
            // Increase and Reduce split the signed total: 30 gives Increase 30 and Reduce 0, and
            // -30 gives Increase 0 and Reduce 30.
            s.Append(" SELECT dn.BtypeId BtypeID,btype.FullName BfullName, dn.EtypeId EtypeID,Employee.FullName EfullName,   a.TypeID AtypeID, dn.Date,  a.[fullname] AfullName,  da.[vchcode],  da.[vchtype] BillTypeID,VchType.Name BillTypeName, ISNULL(da.[total], 0) AS Total,  CASE WHEN da.total > 0 THEN ISNULL(da.total, 0)  ");
            s.Append("   ELSE 0   END AS Increase,  CASE WHEN da.total < 0 THEN ABS(ISNULL(da.total, 0))  ELSE 0 END AS Reduce,  da.[date], ISNULL(dn.[number], '') AS number,  ");
            s.Append("  ISNULL(dn.[summary], '') AS comment,  dn.redold,   da.redword   ");
            // DlyA rows are joined to DlyNdx by vchcode and to non-deleted atype rows by type and
            // branch. Employee, customer and voucher type names come from left joins, so missing
            // ones read as null.
            s.Append("  FROM    ( SELECT    *   FROM      atype    WHERE     [deleted] <> 1   ) a,   ( SELECT * FROM          " + yuangongsqltext);
            s.Append("  WHERE      Date<= '" + EscapeSql(EndDate) + "'   AND Date >= '" + EscapeSql(BeginDate) + "'  " + yuangongsqltext2 + ") da LEFT JOIN dbo.VchType ON da.VchType=VchType.VchType,");
            s.Append(" ( SELECT * FROM      DlyNdx    WHERE     Date <= '" + EscapeSql(EndDate) + "'   AND Date >= '" + EscapeSql(BeginDate) + "' ) dn ");
            s.Append(" LEFT JOIN dbo.Employee ON Employee.TypeID=dn.EtypeId  LEFT JOIN dbo.Btype ON btype.TypeId=dn.BtypeId  ");
            // ATypeID_ is used as a LIKE pattern with no wildcard, so it acts as an equality test
            // on the prefix. A % or _ inside it would act as a wildcard.
            s.Append(" WHERE   LEFT(da.[atypeId], LEN('" + EscapeSql(ATypeID_) + "')) LIKE '" + EscapeSql(ATypeID_) + "'   ");
            s.Append(" AND da.[vchcode] = dn.[vchcode]    AND a.[typeid] = da.[atypeid]   AND a.BranchID = da.BranchId  ");
            // STypeID_ is a branch prefix, so an empty value matches every branch. Branches
            // starting with 00004 are always left out.
            s.Append(" AND a.BranchID LIKE    '" + EscapeSql(STypeID_) + "%'   ");
            s.Append("        AND a.BranchID NOT LIKE '00004%'  ");

            DataTable tb = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(s.ToString(), tb);
        }
    }
}
