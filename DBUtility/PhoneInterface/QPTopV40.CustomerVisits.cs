/*
 * Serves a phone client's requests against a per-database SQL store: visit plans and check-ins,
 * customer notes, a period summary of bills, product edits, a product list limited by user rights,
 * and a rebuild of price types and units followed by copying base tables into a SQLite store. Each
 * public method takes DbName, gets its helper from SQLDBManger.getDbHelper and runs SQL text built
 * by string concatenation. Values from the caller pass through the private SqlValue, which doubles
 * single quotes, before they go inside quoted literals; fixed codes are written in directly. The
 * methods share no instance state, so callers may use them in any order; only the SQLite fill has
 * an internal order of steps.
 */
using DBUtility.DBManager;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
   public partial class QPTopV40:BasePhoneInterface
    {
        /// <summary>
        /// Returns the check-ins (Belrator_Signing rows) one employee made at customers on a visit
        /// plan, ordered by the plan's Sort. A check-in counts only if EndTime is non-empty,
        /// BtypeID is non-empty, and the first 11 characters of Time fall between bdate and edate
        /// inclusive; this is a text comparison, so the bounds must use the same text layout as
        /// Time. A plan qualifies only when its BillDate is on or before bdate and its enddate is
        /// on or after edate, so it must cover the whole requested span.
        /// </summary>
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt_3 = new DataTable();
            // All three values are quote-escaped once here because each is spliced into several
            // quoted literals below, including both copies of the plan subquery.
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);
            string strSql = "";
            // The plan subquery appears twice: as gg, to supply Sort for ordering, and inside the
            // IN filter, to restrict customers. If a customer sits on more than one qualifying
            // plan line, gg yields one row per line, so a check-in can come back once per distinct
            // Sort. The GROUP BY lists every selected column and acts as a DISTINCT over them.
            // CUSlode is matched on both customer and employee, so the lode columns are NULL when
            // this employee has no lode entry for the customer; uu keeps only users with deleted
            // and isstop both '0'.
            strSql = "        select "
                    + "  s.EmployeeID,gg.Sort   , s.BtypeID customerid,"
                    + "s.Address QiandaoAddress,s.Time QiandaoDate, "
                    + "c.FullName,s.time as qiandaoadd,c.area Address,CUSlode.lodeid "
            + ",TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname "
            + " from Belrator_Signing s  left join btype c on c.TypeID =s.BtypeID"
       + "   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=c.typeid and CUSlode.LoginID=s.EmployeeID "
       + "    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID "
       + "    LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid"
                    + " left join    "
                      + " (  "
                 + "select l.Customerid,l.Sort from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where"
             + "  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'  "
            + "   and u.ETypeid='" + ename + "' "

                      + ")  " + "  gg ON gg.Customerid=s.BtypeID"

                    + "    where  "
                    + "  SUBSTRING(s.Time,1,11)<='" + edate + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and s.EndTime!='' and s.EmployeeID='" + ename + "'  and s.BtypeID!=''  "
                    + " and s.BtypeID in    "
                      + " (  "
                     + "select l.Customerid from Belrator_EmBaiCusPlan u ,Belrator_EmBaiCusPlan_list   l where "
                    + "  u.BillId=l.BillId and  u.BillDate<='" + bdate + "' and u.enddate>='" + edate + "'  "
                     + "  and u.ETypeid='" + ename + "'"

                    + ")  "

            + " group by s.EmployeeID,s.BtypeID,c.FullName,s.time ,c.area "
            + " ,s.Address,s.Time,CUSlode.lodeid "
                    + "  ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName "
                    + "  ,gg.Sort "
                     + " ORDER BY gg.Sort ";
            // Query returns a DataSet; only its first table is read, as the statement yields one
            // result set.
            DataTable dt_phone = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            return dt_phone;
        }

        /// <summary>
        /// Lists the customers on one user's visit plans, together with any check-ins that user
        /// made there. Rows start from g, a distinct set of plan header and line pairs, so every
        /// planned customer appears even without a check-in, with the Belrator_Signing columns then
        /// NULL. As above, the plan must cover the whole span: BillDate on or before bdate and
        /// enddate on or after edate.
        /// </summary>
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt_3 = new DataTable();
            ename = SqlValue(ename);
            bdate = SqlValue(bdate);
            edate = SqlValue(edate);
            string strSql = "";
            // The join to Belrator_Signing carries no date condition, so every check-in ever
            // recorded for that employee and customer adds a row; the GROUP BY removes only rows
            // equal in all grouped columns. The where clause on u.Loginid means no row comes back
            // for a user who is deleted or stopped. qiandaoadd is a constant empty string here,
            // and Address comes from btype.TelAndAddress. Unlike the check-in query, uu here is
            // not filtered on deleted or isstop.
            strSql = "  select distinct "
                + "  g.billid,g.comment"
                          + " ,s.Address QiandaoAddress,s.Time QiandaoDate, "
                    + " g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .TelAndAddress Address,'' as qiandaoadd"
                + ",CUSlode.lodeid "
            + ",TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  "
            + "from  (select distinct p.billid, P.ETypeid, l.customerid,p.BillDate,p.enddate,l.comment from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p "
                     + " where l.billid=p.billid)g "
                     + " left join "
                     + " Belrator_Customer on Belrator_Customer.TypeID_=g.customerid"
                     + " left join(select * from Belrator_user where deleted='0' and isstop='0' )u "
                     + " on u.LoginID =g.ETypeid "
                     + " left join Belrator_Signing s "
                     + " on s.EmployeeID=g.ETypeid"
                     + " and s.BtypeID=g.Customerid"
                + "  left join btype on g.Customerid =btype.typeid "
                    + "    LEFT JOIN Belrator_BtypeCusLode CUSlode "
                   + "     ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=g.ETypeid"
                     + "    left join(select * from Belrator_user )uu on uu.LoginID =CUSlode.LoginID "
                     + "    LEFT JOIN Belrator_BtypeLode TYPEE      "
                      + "  ON TYPEE.Num=CUSlode.lodeid   "

                    + " where  u.Loginid ='" + ename + "'  "
                      + "and g.BillDate<='" + bdate + "' and g.enddate>='" + edate + "'"
                      + "    group by  "
                      + "g.billid,g.comment,"
                                       + "g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area "
                                       + " ,s.Address,s.Time  "
                + "  ,CUSlode.lodeid "
                  + "  ,TYPEE.FullName "
                  + "  ,TYPEE.ETypeId "
                 + "  ,uu.LoginName "
                       + "  ,btype .TelAndAddress  ";

            DataTable dt_phone = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            return dt_phone;
        }

        /// <summary>
        /// Returns customer notes filtered by whichever of BTypeID, UserID, the date range and
        /// State are non-empty, newest NoteDate first. ToString() is called on each filter
        /// argument, so none may be null; an empty string leaves that filter out.
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dtResult = new DataTable();
            string tjsql = "";
            if (BTypeID.ToString() != "")
            {
                tjsql = " and  Belrator_BTypeNote.BTypeID='" + SqlValue(BTypeID) + "' ";
            }
            if (UserID.ToString() != "")
            {
                tjsql = tjsql + " and UserID='" + SqlValue(UserID) + "' ";
            }
            // EndDate is spliced whenever BeginDate is non-empty, so the two must be supplied
            // together for the range to mean what the caller intends.
            if (BeginDate.ToString() != "")
            {
                tjsql = tjsql + " and  NoteDate>='" + SqlValue(BeginDate) + "' and  NoteDate<='" + SqlValue(EndDate) + "'  ";
            }

            if (State.ToString() != "")
            {
                tjsql = tjsql + "   and  State='" + SqlValue(State) + "' ";
            }
            // Both user joins are left joins, but the where clause requires user1 and user2 to be
            // non-deleted and not stopped, so a note whose UserID or UserID2 has no matching
            // active user row is dropped instead of being returned with NULL names. The where 1=1
            // lets every optional filter start with and.
            string sql = " select  NoteID,UserID ,user1.loginname UserIDname,Belrator_BTypeNote.BTypeID ,btype.fullname bfullname,Belrator_BTypeNote.NoteDate,Belrator_BTypeNote.Content,Belrator_BTypeNote.State,Belrator_BTypeNote.Comment,UserID2,user2.loginname UserID2name ,CompleteDate from Belrator_BTypeNote " +

                      "  left join belrator_user user1 on user1.loginid=UserID left join belrator_user user2 on user2.loginid=UserID2 left join btype on btype.typeid=Belrator_BTypeNote.BTypeID  " +
                      "  where  1=1 " + tjsql + "   and    user1.Deleted='0' and user1.IsStop='0' and user2.Deleted='0' and user2.IsStop='0'   order by notedate desc "
                      + "  ";
            // sql_table is handed the empty dtResult, and what it returns is passed straight back
            // to the caller.
            return SQLDBManger.getDbHelper(DbName).sql_table(sql, dtResult);
        }

        /// <summary>
        /// Summarizes bills between StartTime and EndTime, both bounds inclusive, into one row. Six
        /// subqueries over BillIndex, each for one billtype code and each keeping only rows with
        /// draft and RedWord both '0', return one aggregate row apiece; listing them
        /// comma-separated as a, b, d, e, f and g cross-joins them, so the result has exactly one
        /// row with all columns side by side.
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            StartTime = SqlValue(StartTime);
            EndTime = SqlValue(EndTime);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("       select * from  ");
            // Quantity and money-in columns are wrapped in isnull and cast to decimal(18,2), then
            // to varchar(20), so with no matching bills they read '0.00', and a sum of 12.5 reads
            // '12.50'.
            strSql.Append(" ( select  Cast(Cast(isnull(SUM(isnull(TotalInMoney,'0.00')),'0.00') as decimal(18,2)) as varchar(20))   as receiprmoney  from BillIndex where draft='0' and RedWord ='0' and  (  ");
            strSql.Append("   billtype='4' ) ");
            strSql.Append(" and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "' )a,");
            // The total columns (saletotal, saletuitotal, purchasetotal, purtuitotal) have no
            // isnull, so they come back NULL when no bill of that type falls in the range, while
            // the matching quantity column still reads '0.00'.
            strSql.Append("  (select Cast(Cast(isnull(SUM(totalqty) ,'0.00') as decimal(18,2)) as varchar(20)) as saleqty,cast(sum(BillIndex.totalmoney) as decimal(18,2)) saletotal from BillIndex where draft='0' and RedWord ='0' and   ");
            strSql.Append("  billtype='11' and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "')b,");
            strSql.Append("  (select Cast(Cast(isnull(SUM(totalqty), '0.00') as decimal(18,2)) as varchar(20)) as saletuiqty,cast(sum(BillIndex.totalmoney) as decimal(18,2)) saletuitotal  from BillIndex where draft='0' and RedWord ='0' and  ");
            strSql.Append("  billtype='45' and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "')d, ");

            // paymoney sums totalinmoney the same way receiprmoney does; only the billtype
            // differs.
            strSql.Append("  ( select Cast(Cast(isnull(SUM(isnull(totalinmoney,'0.00')),'0.00')as decimal(18,2)) as varchar(20))  paymoney from BillIndex where  ");
            strSql.Append("   draft='0' and RedWord ='0' and  (   billtype='66' )   and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "')e, ");
            strSql.Append(" ( ");
            // The two purchase subqueries put RedWord after billtype but apply the same draft,
            // RedWord and date filters as the others.
            strSql.Append(" select Cast(Cast(isnull(SUM(totalqty) ,'0.00') as decimal(18,2)) as varchar(20)) purchaseqty,cast(sum(BillIndex.totalmoney) as decimal(18,2)) purchasetotal from BillIndex where draft='0' and      ");
            strSql.Append(" billtype='34' and RedWord ='0' and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "')f, ");
            strSql.Append(" (select Cast(Cast(isnull(SUM(totalqty),'0.00') as decimal(18,2)) as varchar(20)) purtuiqty,cast(sum(BillIndex.totalmoney) as decimal(18,2)) purtuitotal  from BillIndex where draft='0' and    ");
            strSql.Append(" billtype='6' and RedWord ='0' and  BillDate>='" + StartTime + "' and BillDate<='" + EndTime + "')g  ");


            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

	     /// <summary>
	     /// Updates one product from the JSON in BelratorValue in two calls: the stored procedure
	     /// Gp_UpdateP receives the base fields, then a direct UPDATE writes the ten preset sale
	     /// prices and the retail price into PType_Price. BelratorValue must deserialize to
	     /// UpdateP. The reply is "SUC" whenever both calls complete without an exception.
	     /// </summary>
	     public override string UpdatePtype(string DbName, string BelratorValue)
        {
            UpdateP Updatewp = (UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));//先普通的反序列化
            // pets maps names to values for Gp_UpdateP; the keys are handed to sql_table_cm as
            // they stand, so renaming a key changes which input it feeds.
            Dictionary<string, object> pets = new Dictionary<string, object>();
            Dictionary<string, object> executePet = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            pets["typeid"] = Updatewp.PtypeID;
            pets["UserCode"] = Updatewp.UserCode;
            pets["FullName"] = Updatewp.FullName;
            // Name receives the same FullName value, so the two stay equal after this update.
            pets["Name"] = Updatewp.FullName;
            pets["Standard"] = Updatewp.Standard;
            pets["Type"] = Updatewp.Type;
            pets["Area"] = Updatewp.Area;
            pets["Unit1"] = Updatewp.Unit1;
            pets["Unit2"] = Updatewp.Unit2;
            // The unit rates are offset by one: UnitRate1 takes UnitRate2 and UnitRate2 takes
            // UnitRate3 from the JSON.
            pets["UnitRate1"] = Updatewp.UnitRate2;
            pets["UnitRate2"] = Updatewp.UnitRate3;
            // The five Preprice slots are filled in order from BuyPrice1 to BuyPrice5.
            pets["Preprice1"] = Updatewp.BuyPrice1;
           pets["Preprice2"] = Updatewp.BuyPrice2;
            pets["Preprice3"] = Updatewp.BuyPrice3;
           pets["Preprice4"] = Updatewp.BuyPrice4;
           pets["Preprice5"] = Updatewp.BuyPrice5;

            // Shelf life, colour and size groups, serial settings and ValidDays are sent as the
            // fixed "0" and not taken from the JSON.
            pets["UsefulLifeMonth"] = "0";
            pets["usefulLifeDay"] = "0";
            pets["Comment"] = Updatewp.Comment;
            pets["ColorGroupID"] = "0";
            pets["SizeGroupID"] = "0";
            pets["EntryCode"] = Updatewp.Barcode;
            pets["IfSerial"] = "0";
            pets["SerialCount"] = "0";
            pets["ValidDays"] = "0";
            pets["Pycode"] = Updatewp.NamePy;

            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_UpdateP", dt, pets).Copy();

            StringBuilder cmdText = new StringBuilder();

            // Placeholders {0} to {9} take SalePrice1 to SalePrice10, {10} is the PTypeID in the
            // where clause and {11} is RetailPrice, matching the order of the arguments. Each
            // value is quote-escaped, and a null property becomes an empty literal.
            cmdText.Append(string.Format(@"update PType_Price set PreSalePrice1='{0}',PreSalePrice2='{1}',PreSalePrice3='{2}',PreSalePrice4='{3}',PreSalePrice5='{4}',PreSalePrice6='{5}',
            PreSalePrice7='{6}' ,PreSalePrice8='{7}',PreSalePrice9='{8}',PreSalePrice10='{9}',RetailPrice='{11}' where PTypeID='{10}'"
                , SqlValue(Updatewp.SalePrice1), SqlValue(Updatewp.SalePrice2), SqlValue(Updatewp.SalePrice3), SqlValue(Updatewp.SalePrice4), SqlValue(Updatewp.SalePrice5)
                , SqlValue(Updatewp.SalePrice6), SqlValue(Updatewp.SalePrice7), SqlValue(Updatewp.SalePrice8), SqlValue(Updatewp.SalePrice9), SqlValue(Updatewp.SalePrice10), SqlValue(Updatewp.PtypeID), SqlValue(Updatewp.RetailPrice)));

          SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdText.ToString());
            return "SUC";
        }

	     /// <summary>
	     /// Rebuilds the price-type and unit tables on the SQL server and, when typeid is "2",
	     /// copies base data into a SQLite store through SQLiteFill. Steps run in order and stop at
	     /// the first failure with false; an ExecuteSql result below zero counts as failure, while
	     /// zero affected rows does not. Each step is its own call, so a failure leaves the steps
	     /// before it applied. flag is never set to true, so every early return yields false, and
	     /// success is only the final return true.
	     /// </summary>
	     public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // 获得价格和单位

            bool flag = false;
            StringBuilder strSql1 = new StringBuilder();

            strSql1.Length = 0;
            // Emptying Belrator_PriceType first means the inserts below rebuild it from scratch on
            // every call.
            strSql1.Append(" delete from Belrator_PriceType");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }


            string ChangeNameStr = "";
            // Ten sale price types: j below 10 gets four leading zeros and j = 10 gets three, so
            // the codes run 00001 to 00009 then 00010, all five characters long, with PriceName
            // PreSalePrice1 to PreSalePrice10. Each insert is sent on its own.
            for (int j = 1; j < 11; j++)
            {
                strSql1.Length = 0;
                if (j < 10)
                {
                    ChangeNameStr = "0000" + j; ;
                }
                else
                {
                    ChangeNameStr = "000" + j;
                }
                strSql1.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName,IsUsed,comment)");
                strSql1.Append(" Select '" + ChangeNameStr + "','PreSalePrice" + j + "','Sale','预售售价" + j + "','1',''" + ";");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
                {
                    return flag;
                }
            }
            ////////进价类型
            strSql1.Length = 0;
            // strSql1 is cleared only before this loop, so codes 10001 to 10005 (PreBuyPrice1 to
            // PreBuyPrice5) go to the server as one batch in a single ExecuteSql call.
            for (int j = 1; j < 6; j++)
            {
                strSql1.Append("  Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql1.Append(" Select '1000" + j + "','PreBuyPrice" + j + "','Buy','预售进价" + j + "'" + ";");
            }
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }
            strSql1.Length = 0;

            strSql1.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql1.Append(" Select '11111','TopBuyPrice','Buy','最高进价'" + ";");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }

            strSql1.Length = 0;
            strSql1.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            // These three sale types, 88881, 88888 and 88889, are likewise sent as one batch.
            strSql1.Append(" Select '88881','LowSalePrice','Sale','最低售价'" + ";");

            strSql1.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql1.Append(" Select '88888','RetailPrice','Sale','零售价'" + ";");

            strSql1.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql1.Append(" Select '88889','TopSalePrice','Sale','最高售价'" + ";");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }


            strSql1.Length = 0;
            // PriceTypeID copies PriceType, so both columns hold the same code on every row
            // inserted above.
            strSql1.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }


            strSql1.Length = 0;
            // Rows whose PriceName matches a PriceNameSet.oldPriceName take its NewPriceName as
            // FullName; the others keep the FullName given at insert.
            strSql1.Append("  update Belrator_PriceType set fullname=PriceNameSet.NewPriceName from " +
                "  PriceNameSet where   PriceNameSet.oldPriceName= PriceName ;  ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }


            strSql1 = new StringBuilder();

            // Login '00001' gets one limit row per price type, rebuilt from the fresh
            // Belrator_PriceType. The result of this call is not checked, so the method continues
            // whatever it returns.
            strSql1.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");


            strSql1.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");


            strSql1.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");

            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString());

            strSql1 = new StringBuilder();

            strSql1 = new StringBuilder();

            strSql1.Length = 0;
            flag = false;
            strSql1 = new StringBuilder();
            ////单位
            strSql1.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName)");
            // Adds each distinct trimmed Unit1 name from PType that Belrator_Units lacks, with a
            // new GUID from NewID(); grouping on the trimmed name keeps one row per name even when
            // many products share it.
            strSql1.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName From PType");
            strSql1.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
            strSql1.Append(" (Select Distinct FullName From Belrator_Units)");
            strSql1.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }
            strSql1.Length = 0;
            ////单位


            strSql1.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName)");
            // Unit2 runs after Unit1, so its NOT IN sees the rows just added and a name used for
            // both units is inserted once.
            strSql1.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName From PType");
            strSql1.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
            strSql1.Append(" (Select Distinct FullName From Belrator_Units)");
            strSql1.Append(" Group By LTrim(RTrim(Unit2));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }

            strSql1.Length = 0;
            // DefaultPrivilegePrice is fixed at "1", so after every Type is blanked only the
            // PreSalePrice1 row is marked DefaultSalePrice.
            string DefaultPrivilegePrice = "1";


            strSql1.Append(" Update Belrator_PriceType Set Type='';");

            strSql1.Append(" Update Belrator_PriceType Set Type='DefaultSalePrice'");
            strSql1.Append(" Where PriceName='PreSalePrice" + DefaultPrivilegePrice + "';");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql1.ToString()) < 0)
            {
                return flag;
            }

            Dictionary<string, object> pets = new Dictionary<string, object>();
            // pr_Belrator_Updateunitsprice runs only after the price types and units above are in
            // place; sql_table_run reports success as a bool, and false ends the method with
            // false.
            if (!SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice"))
            {
                return flag;

            }

            #region 获取基础数据
            // The SQLite copy happens only when typeid is "2"; for any other value the method
            // returns true after the server-side steps alone, and the nested checks repeat the
            // same condition. Each SQLiteDataFill call gets the helper, a select, the target table
            // name, connectstr and EditionName, and the first false result returns false, leaving
            // the tables filled before it in place.
            if (typeid == "2")
            {
                #region Atype
                string strSql = "";
                if (typeid == "2")
                {
                    // Account types matching four fixed TypeID patterns go to AType, with parents
                    // '00001' and '00002' rewritten to '00000' so those groups become roots in the
                    // copy. The third pattern has no % wildcard, so it matches that one TypeID
                    // exactly.
                    strSql = @"    Select '00001' as STypeID_,TypeID as TypeID_, case when ParId='00001' then '00000'
                           when ParId='00002' then '00000'  else parid end as ParID,Leveal,Sonnum as Sonnum,
                           soncount,UserCode as UserCode   ,FullName as FullName,pycode AS NamePy,Comment as Comment,
                            IxveRixMaxNumber,'0' Type From AType  Where (TypeID like '0000100003%'     
                           or TypeID like '0000100004%' OR TypeID like '0000200005'  or TypeID like '0000100009%'  )   and Deleted='0';  ";
                   
                    if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "AType", @connectstr, EditionName))
                    {

                        return false;
                    }
                }

                if (typeid == "2")
                {
                    // Accounts under 0000400003 go to FeiYong, with parent '00004' rewritten to
                    // '00000'.
                    strSql = @" Select '00001' as STypeID_,TypeID as TypeID_, case when ParId='00004' then '00000' else parid end as ParID,Leveal,
                            Sonnum as Sonnum,Soncount,UserCode as UserCode  
                            ,FullName as FullName,pycode AS NamePy,Comment as Comment, IxveRixMaxNumber  From AType  Where  TypeID like '0000400003%'    
                            and Deleted='0';  ";

                    if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "FeiYong", @connectstr, EditionName))
                    {

                        return false;
                    }
                }
                // Products other than the '00000' row, with stock standards from a left join. The
                // aliases are the column names written to SQLite, so Preprice4 lands as
                // RetailPrice and recprice as BuyPrice, and constants fill columns with no source
                // here.
                strSql = @" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,
                   Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,
                    Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment,0 ROWINDEX,'' IssueDate,IxveRixMaxNumber,
                   '' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan     From PType 
                    LEFT JOIN Belrator_PtypeStockStandards p ON ptype.typeid=p.PtypeId   where TypeID<>'00000'  and deleted='0'";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "PType", @connectstr, EditionName))
                {

                    return false;
                }

                strSql = " Select TypeID as TypeID_,'' AS Type,'' AS TypeName,ParID,Leveal,Sonnum,Soncount,  UserCode,FullName,Address, LinkMan as Person,Tel,'' as MoPhone,PyCode as NamePy,  Comment,IxveRixMaxNumber From SType where  Deleted='0'; ";


                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "SType", @connectstr, EditionName))
                {

                    return false;
                }

                strSql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";



                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "PTypeUnit", @connectstr, EditionName))
                {

                    return false;
                }


                // One barcode row per product with a non-empty EntryCode, joined only to the unit
                // row whose unitname equals the product's Unit1; SysRow is '1' when that unit's
                // UnitNum is '1' and '0' otherwise.
                strSql = "Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.EntryCode))as FullBarCode,'' as ColorID,'' as ColorBar,"
                + " '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From "
                    + " PType A,Belrator_PTypeUnits B where A.EntryCode<>'' and A.TypeID=B.PTypeID_  and a.unit1=b.unitname";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "PTypeBarCode", @connectstr, EditionName))
                {

                    return false;
                }

                // ZT is '1' for TypeIDs starting 00001, '2' for those starting 00002, and NULL for
                // any other, because the CASE has no ELSE. TelAndAddress fills both Area and
                // address.
                strSql = @"    Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Client IsClient,TelAndAddress as Area,
                                Tel1 as Tel,LinkMan1 as Person,LinkMobile1 as MoPhone,PostCode,TaxNumber,BankAndAcount as BankAccount,BankName,Fax,Email,
                                PyCode as NamePy,Price AS PriceType,Comment,0 ROWINDEX,ARTotal as ARTotal,APTotal as APTotal,ARLimitTime AS ArApDate
                                ,TelAndAddress address,CASE WHEN typeid LIKE '00001%' THEN '1' WHEN typeid LIKE '00002%' THEN '2' END AS ZT ,IxveRixMaxNumber,etypeid ETypeID
                                From BType where TypeID<>'00000' and deleted='0' ";
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "BType", @connectstr, EditionName))
                {

                    return false;
                }


                // IsEmployee is '0' only for TypeID '00000' and '1' for every other row.
                strSql = @"Select '00001' as STypeID_,Case when TypeID='00000' Then '0' Else '1' End as IsEmployee,
                         TypeID as TypeID_,ParID,Leveal,sonnum as Sonnum,Soncount,UserCode as UserCode,
                         FullName as FullName,Tel,address as Area,Birthday,Pycode AS NamePy,Comment AS Comment,
                          IxveRixMaxNumber,'0' RowIndex From Employee where deleted='0'  ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "Employee", @connectstr, EditionName))
                {

                    return false;
                }


                strSql = @" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,sonnum as Sonnum,Soncount,
                             UserCode as UserCode,FullName as FullName,pycode AS NamePy,
                             Comment AS Comment,  IxveRixMaxNumber,'0' RowIndex From Stock where deleted='0' ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "Stock", @connectstr, EditionName))
                {

                    return false;
                }

                // Departments with parid '0' are left out along with deleted ones.
                strSql = @"Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,
                             sonnum as Sonnum,Soncount,UserCode as UserCode,
                             FullName as FullName,NamePy AS NamePy,Comment AS Comment,
                               IxveRixMaxNumber,'0' RowIndex From Department where deleted='0' and parid<>'0'  ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "Department", @connectstr, EditionName))
                {

                    return false;
                }


                // All GoodsStocks rows are copied without a filter; OutFactoryDate is formatted
                // with style 120 (yyyy-mm-dd hh:mi:ss) and used for both ProduceDate and
                // InOutFactoryDate.
                strSql = @"  Select KTypeID as KTypeID_,PTypeID as PTypeID_,Qty,Price,Total,'' as ColorID,'' as SizeID,
                             JobNumber as GoodsNumber,
                             convert(varchar(100),OutFactoryDate,120) as ProduceDate,'' as ValidDate,
                             convert(varchar(100),OutFactoryDate,120) as InOutFactoryDate,
                             GoodsOrder,'0' as IsPrivateAdd From GoodsStocks ";


                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "GoodsStocks", @connectstr, EditionName))
                {

                    return false;
                }
                // Common comments become Belrator_Comment rows with an empty TypeID_ and parent
                // '00000', with the comment text in FullName.
                strSql = "select '' TypeID_,'00000' ParID,'' Leveal,'0' Sonnum,'' Soncount,  UserCode,content FullName "
                      + ",'' Comment,'0' deleted,'0' RowIndex,'0' tag     from OftenComment";
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strSql, "Belrator_Comment", @connectstr, EditionName))
                {

                    return false;
                }
            }
            #endregion
            #endregion

            return true;
        }

        /// <summary>
        /// Returns products (typeid, parid, sonnum, fullname, usercode) matching a parent or a text
        /// search, limited by the user's rights. Three flags are read first: QuanxianFlag from the
        /// UserPower setting, TuihuoFlag from a Belrator_PRight row with rightid '00000' and RState
        /// '2', and IsBoss from the user's systype. The rights join applies only when QuanxianFlag
        /// is "1", the user is not a boss, and TuihuoFlag is "0".
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            string QuanxianFlag = "";
            string TuihuoFlag = "";
            string IsBoss = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // With no UserPower row QuanxianFlag stays empty, which the check below treats like
            // "0", so no rights filter applies.
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    QuanxianFlag = "1";
                }
                else
                {
                    QuanxianFlag = "0";
                }
            }
            sql = "select * from Belrator_PRight where Etypeid='" + SqlValue(loginid) + "'  and rightid='00000' and RState='2';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                TuihuoFlag = "1";
            }
            else
            {
                TuihuoFlag = "0";
            }
            sql = "select * from belrator_user where loginid='" + SqlValue(loginid) + "';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // A loginid with no user row leaves IsBoss empty, which counts as not a boss.
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    IsBoss = "1";
                }
                else
                {
                    IsBoss = "0";
                }
            }
            string strSql = "";
            string ToSqlWhere = " 1=1 ";
            // A Parid selects its direct children plus the Parid row itself when it is a leaf
            // (sonnum '0'); Parid "110" drops the filter and lists every non-deleted product.
            if (!String.IsNullOrEmpty(Parid))
            {
                ToSqlWhere = ToSqlWhere + " and (a.ParID ='" + SqlValue(Parid) + "' Or (a.typeid='" + SqlValue(Parid) + "' and a.sonnum='0')) ";
                if (Parid == "110")
                {
                    ToSqlWhere = " 1=1 ";
                }
            }

            // A non-blank UserCode replaces any Parid filter with a text search. Each column takes
            // its own argument, so an empty FullName, Stand or Type gives like '%%', which matches
            // every non-null value in that column and makes the or true for such rows. Trim() is
            // called on UserCode, so it must not be null.
            if (!String.IsNullOrEmpty(UserCode.Trim()))
            {
                ToSqlWhere = " 1=1 ";
                ToSqlWhere = ToSqlWhere + " and (a.usercode like'%" + SqlValue(UserCode) + "%' or a.fullname like '%" + SqlValue(FullName) + "%' or a.standard like '%" + SqlValue(Stand) + "%' or a.type like '%" + SqlValue(Type) + "%' ) ";
            }

            // Example: UserPower is on, systype is '0' and no '00000' right exists, so TuihuoFlag
            // is "0" and the join keeps only products whose typeid has a Belrator_PRight row for
            // this user with RState '1' or '2'. If the '00000' right exists, or the user is a
            // boss, or the setting is off, the unrestricted query runs.
            if (QuanxianFlag == "1" && IsBoss != "1")
            {
                if (TuihuoFlag == "1")
                {
                    strSql = " select typeid,parid as parid,sonnum as sonnum,fullname as fullname," +
                            "usercode as usercode  from ptype a  where deleted=0 and " + ToSqlWhere + ";";
                }
                else
                {
                    strSql = " select typeid,parid as parid,sonnum as sonnum,fullname as fullname," +
                            "usercode as usercode  from ptype a join Belrator_PRight b on a.typeid=b.RightID where deleted=0 and " + ToSqlWhere + " and b.Etypeid='" + SqlValue(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                strSql = " select typeid,parid as parid,sonnum as sonnum,fullname as fullname," +
                            "usercode as usercode  from ptype a  where deleted=0 and " + ToSqlWhere + ";";
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// a'b becomes a''b; null becomes an empty string. It does not add the surrounding quotes,
        /// which every caller writes itself.
        /// </summary>
        private static string SqlValue(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
