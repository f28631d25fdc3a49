/*
 * Implements a set of phone-interface operations on top of CMBV155 against the SQL Server helper
 * that SQLDBManger.getDbHelper(DbName) returns for each database. AddBtype runs an insert
 * procedure for a new customer, reads the new typeid back by code and name, and passes it to
 * follow-up update, approval, location and line helpers.
 * Belrator_PriceType_BasicInfoData_FillSqlite first rebuilds price-type, unit and user price-limit
 * tables on the server and runs a unit-price procedure. It then copies a fixed sequence of query
 * results into named offline tables through SQLiteFill, stopping at the first failure. The four
 * report methods refresh the user's rights flags through getUserPower, build one SQL string each
 * from the caller's filters and those flags, and return the filled DataTable, with quoted values
 * passed through SafeSql first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Members that aren't overridden here come from CMBV155. PNum, BNum, KNum, ANum, SNum and
    /// ENum, where they aren't method parameters, are fields rather than locals, since ref can't
    /// take a property, so getUserPower can change values that later calls see.
    /// </summary>
    class CMBV158 : CMBV155
    {
        /// <summary>
        /// Creates a customer and returns its typeid, or an empty string when P_BAS_InsertB returns
        /// no rows. The id isn't taken from the procedure result; it's read back afterwards by
        /// UserCode and FullName, so the lookup depends on that pair identifying the new row.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // ht is handed to sql_table_cm together with the procedure name, so its keys are the
            // names that call works with; the "dbname" key carries the table name rather than a
            // database name.
            Dictionary<string, object> ht = new Dictionary<string, object>();
            ht["Parid"] = Parid;//父ID
            System.Data.DataTable dtb = new System.Data.DataTable();
            ht["dbname"] = "Btype";//表名
            ht["FullName"] = FullName;//客户名
            ht["Name"] = FullName;//客户名
            ht["UserCode"] = UserCode;//客户编号
            ht["Area"] = LinkTel1;//联系人电话
            ht["TelAndAddress"] = TelAndAddress;//客户联系地址
            ht["PostCode"] = string.Empty;//邮件编号
            ht["Person"] = LinkMan1;//联系人
            ht["TaxNumber"] = string.Empty;//税号
            ht["Account"] = string.Empty;//账号
            ht["Artotal00"] = "0";//该客户期初应收款
            ht["Aptotal00"] = "0";//该客户期初应付款
            ht["Comment"] = LinkComment1;//备注
            ht["namepy"] = string.Empty;//客户拼音简码
            ht["isclient"] = "1";//客户类型
            ht["SettleId"] = GatherBTypeID;//收款人ID
            ht["AreatypeId"] = string.Empty;//客户地区ID
            ht["fax"] = string.Empty;//传真号
            // Maps the app's price-type code to the numeric preprice stored on the customer: 00001
            // to 00005 become 2 to 6, 88881 becomes 19 and 88888 becomes 7. Any other code, null
            // included, leaves pricetypeid empty, so preprice is stored as an empty string. The
            // BType query in the offline fill converts preprice back into a code.
            string pricetypeid = "";
            if (pricetype == "00001")
            {
                pricetypeid = "2";
            }
            else if (pricetype == "00002")
            {
                pricetypeid = "3";
            }
            else if (pricetype == "00003")
            {
                pricetypeid = "4";
            }
            else if (pricetype == "00004")
            {
                pricetypeid = "5";
            }
            else if (pricetype == "00005")
            {
                pricetypeid = "6";
            }
            else if (pricetype == "88881")
            {
                pricetypeid = "19";
            }
            else if (pricetype == "88888")
            {
                pricetypeid = "7";
            }
            ht["preprice"] = pricetypeid;//价格类型
            ht["upperlimit"] = "0";//最大赊账额度
            ht["aplimit"] = "0";//供应商往来额度
            ht["Rdate"] = "0";//建立日期
            ht["deleted"] = "0";//客户是否被删除
            ht["BankAcount"] = string.Empty;//银行账号
            ht["Email"] = string.Empty;//电子邮箱地址
            ht["ETypeID"] = ETypeID;//业务员ID
            ht["isWeiWai"] = "0";//客户是否为往来
            ht["AttnID"] = string.Empty;//发票单位ID
            ht["TaxRegNum"] = string.Empty;//纳税人登记号
            ht["Mobile"] = LinkMobile1;//手机
            ht["SettleMode"] = "0";//结算方式
            ht["Comment1"] = string.Empty;//自定义信息1
            ht["Comment2"] = string.Empty;//自定义信息2
            ht["Comment3"] = string.Empty;//自定义信息3
            ht["Comment4"] = string.Empty;//自定义信息4
            ht["Comment5"] = string.Empty;//自定义信息5
            ht["Comment6"] = string.Empty;//自定义信息6
            ht["Comment7"] = string.Empty;//自定义信息7
            ht["Comment8"] = string.Empty;//自定义信息8
            // NewTypeID is sent empty, and ht isn't read again after the call; the new id comes
            // from the lookup below instead.
            ht["NewTypeID"] = "";
            // Runs the insert procedure and keeps a copy of the returned table; only whether it
            // has rows matters below, its contents are never read.
            dtb = SQLDBManger.getDbHelper(DbName).sql_table_cm("P_BAS_InsertB", dtb, ht).Copy();
            string btypeid = "";
            // An empty result is treated as a failed insert: the method returns the still-empty
            // btypeid without any follow-up work.
            if (dtb.Rows.Count > 0)
            {
                if (dtb.Rows.Count > 0)
                {
                    // Reads the new typeid back by matching both code and name, passing 0 as
                    // sqltoname's second argument. The block below treats a result of "-1" as no
                    // match and skips all follow-up steps.
                    btypeid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SafeSql(UserCode) + "' and fullname='" + SafeSql(FullName) + "' ", 0);
                }
                // Every follow-up step runs inside this try with an empty catch, so an exception
                // from any of them is discarded, the steps after it are skipped, and the id of the
                // already inserted customer is still returned.
                try
                {
                    if (btypeid != "-1")
                    {
                        // The follow-up update goes through the interface object registered for
                        // editionname, which need not be this class.
                        BasePhoneInterface the2InterfaceLocalVersion = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // When UpdateCustomerifexists reports an existing entry for the customer,
                        // that entry is updated; otherwise a new approval record is inserted
                        // through this class's own UpdateCustomerinsertdatashenhe. TelAndAddress
                        // and LinkMobile1 each fill two parameter slots in both calls. The bool
                        // returned by UpdateCustomerupdate changes nothing that follows.
                        if (the2InterfaceLocalVersion.UpdateCustomerifexists(DbName, btypeid))
                        {
                            if (the2InterfaceLocalVersion.UpdateCustomerupdate(DbName, btypeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                           //向shenhe 插入数据
                            UpdateCustomerinsertdatashenhe(DbName, "", btypeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty; Latitude isn't
                        // checked on its own. A null Longitude throws here, the empty catch
                        // swallows it, and the LineID step is skipped as well.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, btypeid, Longitude, Latitude);
                        }
                        // A non-empty LineID links the new customer to that line for loginid.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, btypeid, LineID, loginid);
                        }
                    }
                }
                catch
                {

                }
                // On this path btypeid holds whatever the lookup returned, including "-1" when no
                // row matched.
                return btypeid;
            }
            // Reached only when the procedure returned no rows, so btypeid is still the empty
            // string here.
            return btypeid;
        }
        /// <summary>
        /// 付数据到离线APP服务
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool bl = false;
            StringBuilder Sql = new StringBuilder();
            // Clearing Belrator_PriceType first means a repeated call replaces the rows instead of
            // adding duplicates; the delete and the inserts are sent as one batch.
            Sql.Append(" Delete From Belrator_PriceType;");
            // For these four edition names the price types come from the visible columns of
            // T_JXC_PtypePriceColumn. Any other edition gets a fixed list of seven types.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                Sql.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                // Derives the PriceType code from the DataField name: RetailPrice becomes 88888
                // and MinSalePrice 88881. For TradePriceN the suffix N is compared with 9:
                // TradePrice3 gives 3 and becomes 00003, while TradePrice12 gives 12 and becomes
                // 00012, so the code keeps five characters either way. Rows are inserted in order
                // of that code.
                Sql.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                Sql.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                Sql.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                // The fixed list uses the same codes for TradePrice1 to 5, RetailPrice and
                // MinSalePrice that AddBtype maps to preprice values.
                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '00001','TradePrice1','Sale','批发价1';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '00002','TradePrice2','Sale','批发价2';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '00003','TradePrice3','Sale','批发价3';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '00004','TradePrice4','Sale','批发价4';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '00005','TradePrice5','Sale','批发价5';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '88888','RetailPrice','Sale','参考零售价';");

                Sql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                Sql.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }
            // A negative ExecuteSql result is treated as failure; a count of zero affected rows is
            // accepted.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql.ToString()) < 0)
            {
                return bl;
            }
            Sql.Length = 0;
            // PriceTypeID is copied from PriceType on every row, so later ordering by PriceTypeID
            // follows the code order.
            Sql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql.ToString()) < 0)
            {
                return bl;
            }
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                Sql.Length = 0;
                // For the same editions each display name is replaced by the column's ShowName,
                // falling back to FieldName when ShowName is null or empty. Rows are matched on
                // DataField equal to the stored PriceName.
                Sql.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql.ToString()) < 0)
                {
                    return bl;
                }
            }
            Sql = new StringBuilder();
            // Grants login 00001 every price type by deleting its rows and re-inserting one per
            // Belrator_PriceType row. The batch's result is ignored, so a failure here doesn't
            // stop the method.
            Sql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            Sql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            Sql.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql.ToString());
            Sql = new StringBuilder();
            // Adds each distinct trimmed unit name from T_Jxc_PtypeUnit that isn't yet in
            // Belrator_Units, with a new GUID as id and the current local time as xiwamaxtime.
            // Names already present are skipped, so existing units keep their UnitID_ across
            // calls. The PTypeBarCode query later joins on these names to get UnitID_, so this
            // insert has to run first.
            Sql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            Sql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            Sql.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            Sql.Append(" (Select Distinct FullName From Belrator_Units) ");
            Sql.Append(" Group By LTrim(RTrim(UnitName)) ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql.ToString()) < 0)
            {
                return bl;
            }
            // Runs the unit-price procedure once the units exist; a false result ends the method.
            bl = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (bl == false)
            {
                return bl;
            }
            string AType = "";
            string FeiYong = "";
            // The TypeValues text of the SetMeeting row picks the pair of account queries used for
            // the AType and FeiYong tables. Only the first row is read. No row at all leads to the
            // last else branch. An empty value and four fixed texts each have their own pair, and
            // any other text uses the default pair just before that else.
            string s111 = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            System.Data.DataTable dt111 = SQLDBManger.getDbHelper(DbName).Query(s111).Tables[0];
            if (dt111.Rows.Count > 0)
            {
                if (dt111.Rows[0][0].ToString() == "")
                {
                    // Most of the branch queries take non-deleted leaf accounts (sonnum='0') under
                    // the listed TypeID prefixes. They remap ParID so that certain parents become
                    // 00000, 00001 or 00002, and their Type column marks two specific accounts as
                    // 1 and 2, with 0 for the rest. Some FeiYong queries have no Type column, so
                    // the columns copied into FeiYong depend on the branch.
                    AType = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    FeiYong = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (dt111.Rows[0][0].ToString() == "商品流通企业")
                {
                    AType = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    FeiYong = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (dt111.Rows[0][0].ToString() == "07会计准则")
                {
                    AType = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  ( ( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%' )  and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    FeiYong = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  ( typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%' )  and Deleted='0' and sonnum='0' ";
                }
                else if (dt111.Rows[0][0].ToString() == "工业企业")
                {
                    AType = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    FeiYong = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else if (dt111.Rows[0][0].ToString() == "2012会计准则")
                {
                    AType = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    FeiYong = "  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";
                }
                else
                {
                    AType = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    FeiYong = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else
            {
                // With no SetMeeting row the queries match the empty-value branch except for which
                // two accounts Type marks, and this FeiYong query has no Type column.
                AType = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                FeiYong = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
            }
            // Each SQLiteFill call gets the server helper, a query, a target table name,
            // connectstr and the edition. A false result returns false at once, so the tables
            // later in the sequence aren't filled on that call.
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), AType, "AType", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), FeiYong, "FeiYong", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Income takes every non-deleted account under the 00005 prefix, leaves and parents
            // alike; its four LIKE conditions are identical.
            String Income = "    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Income, "Income", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Products exclude the root 00000 and deleted rows. Preprice4 is exported as
            // RetailPrice and recprice as BuyPrice. The left join keeps products without a
            // stock-standards row, and for those HaveStandard and NoStandard come out null.
            String PType = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PType, "PType", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Runs after pr_Belrator_Updateunitsprice, so it reads Belrator_PTypeUnits as that
            // procedure left it.
            String PTypeUnit = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PTypeUnit, "PTypeUnit", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Barcodes are tied to units by matching UnitName to the Belrator_Units FullName
            // filled earlier. A unit name with leading spaces, which that insert trimmed, finds no
            // match, and its barcode row drops out. Empty barcodes are excluded.
            String PtypeBarCode = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PtypeBarCode, "PTypeBarCode", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            //客户、供应商 
            String BType = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile  as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), BType, "BType", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Employees, locations and departments follow one pattern: non-deleted rows with a
            // fixed STypeID_ of 00001 and rec as the row index. Employee also excludes the root
            // 00000; Stock and Department don't.
            String Employee = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Employee, "Employee", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            String Stock = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Stock, "Stock", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            String Department = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Department, "Department", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // PriceTrack copies every row of Price with no filter, using fixed values for cost
            // price, buy discount and both dates.
            String PriceTrack = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PriceTrack, "PriceTrack", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }

            // Exports stock quantities per location, product and batch, with Price and Total fixed
            // at 0. The join with GoodsStocksCost adds no selected column, and the GROUP BY folds
            // together the duplicate rows it would produce when several cost rows share a product
            // and batch.
            String GoodsStocks = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), GoodsStocks, "GoodsStocks", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Builds a tree from T_CW_Abstract: parid '0' is exported as 00000, and Sonnum is the
            // count of rows whose parid equals this id, taken from a grouped subquery. Rows
            // without children get '0' through isnull.
            String Belrator_Comment = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            bl = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Belrator_Comment, "Belrator_Comment", connectstr, EditionName);
            if (!bl)
            {
                return false;
            }
            // Reached only after every copy above has succeeded.
            return true;
        }

        /// <summary>
        /// Returns receivable and payable totals for the children of BTypeID_, or for BTypeID_
        /// itself when it's a leaf. Each child's figures are summed over all customers whose typeid
        /// starts with that child's id. STypeID_ and CountNub aren't used. With BTypeID_ 00001 and
        /// j 5, typeids are cut to their first 10 characters, so 000010000300002 adds into child
        /// 0000100003.
        /// </summary>
        public override System.Data.DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // getUserPower receives the rights flags by ref, so the BNum argument may be replaced
            // before it's tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string BTypeStr = "";
            string BTypeWhere = "";
            // The BNum test that follows assigns both strings in each case, so the outcome depends
            // on BNum alone, for user 00000 too.
            if (UserId == "00000")
            {
                BTypeStr = " BType B ";
                BTypeWhere = " where ";
            }
            if (BNum == "1")
            {
                BTypeStr = " BType B ";
                BTypeWhere = " where ";
            }
            else
            {
                // Without full customer rights, the outer rows come from this user's
                // Belrator_BRight entries left-joined to BType, and the totals subquery only sums
                // customers listed in the same rights table. BTypeWhere ends in 'where' or 'and'
                // because Deleted='0' is appended right after it.
                BTypeStr = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + SafeSql(UserId) + "' ";
                BTypeWhere = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + SafeSql(UserId) + "' and  ";
            }
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both CASE branches give the same decimal(18,2) value, so each total is rounded to
            // two places whichever branch applies. A child with no matching group gets null
            // totals, which stay null.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            strSql.Append(" From " + BTypeStr + " Left Join (  ");
            // typeId Like '%' matches every non-null typeId. j is an int, concatenated as is.
            strSql.Append("     Select SubString(typeId,1,Len('" + SafeSql(BTypeID_) + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + BTypeWhere + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("    Group By SubString(typeId,1,Len('" + SafeSql(BTypeID_) + "')+" + j + ") ) BB On BB.BTypeID =B.typeId  ");
            // Limits output to direct children of BTypeID_, or the node itself when it has no
            // children, among non-deleted customers.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + SafeSql(BTypeID_) + "' Or (B.typeId='" + SafeSql(BTypeID_) + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns sales totals per child of BTypeID_. Each child's figures are summed over its
        /// descendants through the same typeid-prefix grouping as GetBTypeAPTotalReport, for
        /// documents dated from BeginDate to EndDate and filtered by location, product, project and
        /// employee prefixes. STypeID_ and NotZreo aren't used.
        /// </summary>
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate,
            string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string BTypeStr = "";
            string BTypeWhere = "";
            string BTypeOrderStr = "";
            // SortID 1 to 6 sorts by quantity, total or price, descending then ascending; null or
            // any other value leaves the rows unordered. The sort casts back to a number because
            // Qty, Price and Total are returned as text, which would otherwise sort character by
            // character.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    BTypeOrderStr = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    BTypeOrderStr = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    BTypeOrderStr = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    BTypeOrderStr = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    BTypeOrderStr = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    BTypeOrderStr = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string Num1 = "";
            string Num2 = "";
            string Num3 = "";
            // User 00000 gets unrestricted customer and product sources and no employee filter.
            // For any other user, the BNum, PNum and ENum flags decide which rights tables are
            // joined. Every BTypeWhere fragment ends in 'where' or 'and' because the fixed
            // document conditions are appended directly after it.
            if (UserId == "00000")
            {
                BTypeStr = " BType BT ";
                BTypeWhere = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    BTypeStr = " BType BT ";
                }
                else
                {
                    // With limited customer rights, Belrator_BRight is left-joined, and Num3 in
                    // the outer WHERE keeps only customers granted to this user.
                    BTypeStr = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    Num3 = "  and w.Etypeid='" + SafeSql(UserId) + "' ";
                }
                if (PNum == "1")
                {
                    BTypeWhere = " PType P Where";
                }
                else if (BNum == "1")
                {
                    // With PNum not 1 but BNum 1, only product rights are applied to the document
                    // lines.
                    BTypeWhere = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                }
                else
                {
                    // When neither flag is 1, both rights tables are joined: each line's product
                    // and its customer b.bTypeID must both be granted to this user.
                    BTypeWhere = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                }
                if (ENum == "1")
                {
                    Num1 = "  ";
                }
                else
                {
                    // With limited employee rights, Belrator_ERight is joined on the document's
                    // employee, and Num2 keeps only rows granted to this user.
                    Num1 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    Num2 = " and WE.Etypeid='" + SafeSql(UserId) + "' ";
                }
            }
            strSql.Append(" Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("   BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit, ");
            // Each value is returned as text with two decimals, and both CASE branches produce the
            // same result. Children without sales get 0.00 through IsNull.
            strSql.Append("   CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,  ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,  ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total ,");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20))");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // The subquery sums DlySale lines per typeid prefix of length len(BTypeID_)+j. Qty and
            // Total are negated sums, and MTotal is the negated sum of DiscountTotal minus
            // CostTotal. Price is Sum(Total)/Sum(Qty), or 0 when the quantity sum is zero, so
            // nothing is divided by zero.
            strSql.Append("  From " + BTypeStr + " Left Join (  Select SubString(B.bTypeID,1,len('" + SafeSql(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            strSql.Append(" Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only documents with VchType 11 or 45, Draft '2' and RedOld 'F' count, and lines with
            // zero quantity are dropped by a later condition.
            strSql.Append(" From DlyNdx A  " + Num1 + ",DlySale B," + BTypeWhere + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'  " + Num2 + "");
            // Both date bounds are inclusive. Every filter is a prefix LIKE, so an empty argument
            // matches all rows, and a null argument also becomes empty, since SafeSql returns null
            // and concatenating null adds nothing.
            strSql.Append(" and A.Date>='" + SafeSql(BeginDate) + "' and A.Date<='" + SafeSql(EndDate) + "' and P.TypeID LIKE '" + SafeSql(PTypeID_) + "%' ");
            strSql.Append(" And A.KTypeID like '" + SafeSql(KTypeID_) + "%' AND A.projectid like  '" + SafeSql(DTypeID_) + "%' and A.ETypeID like '" + SafeSql(ETypeID) + "%' " +
                " and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + SafeSql(BTypeID_) + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + SafeSql(BTypeID_) + "')+" + j + ")   ");
            // Num3 and the chosen ORDER BY come last, after the parent-or-leaf condition.
            strSql.Append("  Where  (BT.ParID ='" + SafeSql(BTypeID_) + "' Or (BT.TypeID='" + SafeSql(BTypeID_) + "' and BT.sonnum='0'))  " + Num3 + BTypeOrderStr);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns a quantity and amount per product and location pair. It combines current stock
        /// with open order quantities and document lines of draft 4, filtered by product and
        /// location prefixes and by the rights condition for LoginID. STypeID_ isn't used.
        /// </summary>
        public override System.Data.DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)//查询虚拟分区库存
        {
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string OrderStr = "";
            // SortID 1 and 2 sort by a cast quantity, and 3 to 6 by Total and Price without a
            // cast; null or any other value leaves the rows unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    OrderStr = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    OrderStr = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    OrderStr = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderStr = " order by Total asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    OrderStr = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    OrderStr = " order by Price asc  ";
                }
            }
            string StockWhere = "";
            string KTypeStr = "";
            string PTypeStr = "";
            // KTypeStr holds the product pattern and PTypeStr the location pattern, and the query
            // uses them that way. 00000 for either argument means no filter. The query appends a
            // further '%' after each pattern, which matches the same rows.
            if (PTypeID_.Trim() == "00000")
            {
                KTypeStr = "%";
            }
            else
            {
                KTypeStr = SafeSql(PTypeID_) + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                PTypeStr = "%";
            }
            else
            {
                PTypeStr = SafeSql(KTypeID_) + "%";
            }
            // StockWhere applies the prefix filters again on the aggregated rows, skipping empty
            // or 00000 arguments, before the rights condition is added.
            if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "00000")
            {
                StockWhere = StockWhere + " and mm.ptypeid like '" + SafeSql(PTypeID_) + "%'";
            }
            if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "00000")
            {
                StockWhere = StockWhere + " and mm.ktypeid like '" + SafeSql(KTypeID_) + "%'";
            }
            // The rights text is appended after 'where 1=1' and the prefix filters, so
            // XNStockRightsWhere's result has to be empty or begin with a connector such as 'and'.
            StockWhere = StockWhere + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);
            // Price is the absolute total divided by the absolute quantity; when the quantity is
            // zero the total itself is returned instead of dividing.
            strSql.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit," +
                "abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // waitoutordrqty is both added and subtracted, so the net quantity is Qty +
            // waitinordrqty + inqty + InOrderQty - OutOrderQty - outqty. For example, Qty 10,
            // InOrderQty 4, OutOrderQty 3, outqty 2 and the rest 0 give 9.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty,  ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            strSql.Append("  FROM ( ");
            // First branch: current stock from GoodsStocks, limited to locations and products that
            // exist and aren't the root 00000. Its total is fixed at '0'.
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            strSql.Append(" where   (g.ptypeid LIKE '" + KTypeStr + "%') AND ( g.Ktypeid LIKE '" + PTypeStr + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // Second branch: lines of dlyndxorder orders with Draft 2 and userover 0 whose Qty
            // exceeds toqty plus iniToQty. The remaining Qty - ToQty - iniToQty goes to Inorderqty
            // for VchType 150 and to OutOrderQty for 151.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + KTypeStr + "%') and  ( b.Ktypeid LIKE '" + PTypeStr + "%')  ");
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            strSql.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            strSql.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            strSql.Append("  UNION ALL  ");
            // Third branch: the same remaining quantity for orders with Draft 4, placed in
            // waitinordrqty and waitoutordrqty instead.
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            strSql.Append("  From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in (150,151) ");
            strSql.Append("  and  ( b.Ptypeid LIKE '" + KTypeStr + "%') and  ( b.Ktypeid LIKE '" + PTypeStr + "%') and o.userover = 0 ");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( select typeId KTypeID from Stock where typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("  AND EXISTS(SELECT * FROM ( select typeid PTypeID from ptype where typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("  Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid ");
            strSql.Append("  UNION ALL ");
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, SUM(inqty) AS inqty, SUM(outqty) AS outqty, 0 as waitinordrqty, ");
            strSql.Append("  0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            // Fourth branch: DlyBuy lines with draft 4 and pdetail 0, except VchType 38, count as
            // inqty. DlySale lines with the same status count as outqty, with the sum negated.
            strSql.Append("  SELECT PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY ,sum(total) total FROM DlyBuy where draft =4 AND pdetail = 0 AND Vchtype <> 38 ");
            strSql.Append("  AND ( ktypeid LIKE '" + PTypeStr + "%') AND (Ptypeid LIKE '" + KTypeStr + "%') AND EXISTS(SELECT * FROM ( ");
            strSql.Append("  select typeId KTypeID from Stock where typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID ) ");
            strSql.Append("  AND EXISTS(SELECT * FROM ( select typeid PTypeID from ptype where typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) GROUP BY PTypeID, Vchtype,ktypeid ");
            strSql.Append("  UNION ALL ");
            strSql.Append("  SELECT PtypeId,ktypeid, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total FROM DlySale where draft =4 AND pdetail = 0 ");
            strSql.Append("  AND ( ktypeid LIKE '" + PTypeStr + "%') AND (Ptypeid LIKE '" + KTypeStr + "%') AND EXISTS(SELECT * FROM ( ");
            strSql.Append("  select typeId KTypeID from Stock where typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("  AND EXISTS(SELECT * FROM ( select typeid PTypeID from ptype where typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) GROUP BY PTypeID, Vchtype,ktypeid ");
            strSql.Append("  UNION ALL ");
            strSql.Append("  SELECT PtypeId,a.ktypeid, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total FROM ( ");
            strSql.Append("  SELECT PtypeId,a.ktypeid, Vchtype, ");
            // DlyOther lines go to InQty for VchType 14, 140, 174, 184 or 214, and for 16 or 21
            // when a positive quantity has redword 'F' or a negative one has 'T'. Every other line
            // goes to OutQty as the negated quantity, except VchType 57, which lands in neither
            // column.
            strSql.Append("  CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))) ");
            strSql.Append("  THEN (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            strSql.Append("  CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))) ");
            strSql.Append("  THEN -(ISNULL(a.QTY,0)) ELSE 0 END AS OutQty ,a.total total FROM ");
            strSql.Append("  DlyOther a where a.draft =4 AND pdetail = 0 AND ( ktypeId LIKE '" + PTypeStr + "%') AND (Ptypeid LIKE '" + KTypeStr + "%') ");
            strSql.Append("  AND EXISTS(SELECT * FROM ( select typeId KTypeID from Stock where typeid!='00000') t WHERE a.ktypeid = t.KtypeID ) ");
            strSql.Append("  AND EXISTS(SELECT * FROM ( select typeid PTypeID from ptype where typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("  ) a GROUP BY PTypeID, Vchtype,a.ktypeid ");
            strSql.Append("  ) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("  ) s GROUP BY ptypeid ,s.KtypeId ");
            strSql.Append(" )mm where 1=1  " + StockWhere);
            // Names come from left joins on ptype and Stock, so a pair whose ids aren't found
            // there still appears, with null names.
            strSql.Append("	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + OrderStr);

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns the combined quantity of GetXNStockAreaReport, but per product child of PTypeID_
        /// across all matching locations, with descendants rolled up by cutting product ids to
        /// their first j characters. Rows are the children of PTypeID_, or PTypeID_ itself when
        /// it's a leaf, so j has to equal the length of those ids for the join to match: for
        /// PTypeID_ 00001 with children like 0000100002, j is 10.
        /// </summary>
        public override System.Data.DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)//查询虚拟库存
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string Orderby1 = "";
            // Sorting applies only when SortID isn't null: 1 to 4 sort by quantity or total, and
            // any other value sorts by PTypeCode.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Orderby1 = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Orderby1 = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Orderby1 = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Orderby1 = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    Orderby1 = " order by  PTypeCode ";
                }
            }
            // Num1 to Num7 are FROM fragments for the product list, GoodsStocks, Stock, ptype,
            // DlyBuy, DlySale and DlyOther. Num2 to Num7 each end in 'where' or 'and' because the
            // query appends a condition right after them. Num8 and Num9 are the product and
            // location LIKE patterns, '%' for 00000.
            string Num1 = "";
            string Num2 = "";
            string Num3 = "";
            string Num4 = "";
            string Num5 = "";
            string Num6 = "";
            string Num7 = "";
            string Num8 = "";
            string Num9 = "";
            if (PTypeID_.Trim() == "00000")
            {
                Num8 = "%";
            }
            else
            {
                Num8 = SafeSql(PTypeID_) + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Num9 = "%";
            }
            else
            {
                Num9 = SafeSql(KTypeID_) + "%";
            }
            // Login 00001 reads every table without rights joins; for other logins PNum and KNum
            // choose the fragments.
            if (UserId == "00001")
            {
                Num1 = " PType P ";
                Num2 = " GoodsStocks g where ";
                Num3 = " Stock where ";
                Num4 = "  ptype where ";
                Num5 = " DlyBuy where ";
                Num6 = "  DlySale where ";
                Num7 = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    Num1 = " PType P ";
                    Num4 = " ptype where ";
                }
                else
                {
                    // Limited product rights filter the product list through Belrator_PRight.
                    // Every branch of the query also checks product ids against Num4, so the
                    // rights reach every source.
                    Num4 = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num1 = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + SafeSql(UserId) + "')p ";
                }
                if (KNum == "1")
                {
                    Num7 = " DlyOther a where ";
                    Num5 = " DlyBuy where  ";
                    Num6 = " DlySale where ";
                    Num2 = " GoodsStocks g where ";
                    Num3 = " Stock where ";
                }
                else if (PNum == "1")
                {
                    // Only location rights apply here. DlySale and DlyBuy keep their unaliased
                    // names, DlyOther stays aliased a and GoodsStocks g, because the query's
                    // conditions refer to those exact names.
                    Num7 = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num6 = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num5 = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num3 = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + SafeSql(UserId) + "' and   ";
                    Num2 = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + SafeSql(UserId) + "' and ";
                }
                else
                {
                    // Both rights tables are joined, so each line's location and product must both
                    // be granted to the user.
                    Num7 = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num6 = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num5 = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                    Num3 = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + SafeSql(UserId) + "' and   ";
                    Num2 = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                }
            }
            strSql.Append(" select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // Qty1 shows the quantity as a count in Unit2 followed by a remainder in Unit1. It's
            // empty when Unit2 is empty or UnitRate1 casts to 0. With Qty 25 and UnitRate1 12 it
            // gives 2 then Unit2, then 1 then Unit1. Both outer branches build the same text.
            strSql.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total  ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            strSql.Append(" AS INT)=0 THEN '' ELSE   ");
            strSql.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            strSql.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            strSql.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            strSql.Append(" end as Qty1   ");
            strSql.Append(" FROM   " + Num1);
            strSql.Append(" LEFT JOIN ( ");
            // Uses the same net-quantity formula as GetXNStockAreaReport, with waitoutordrqty
            // cancelling out.
            strSql.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // LEFT(ptypeid, j) rolls every descendant's figures into its ancestor id of length j
            // before the join on p.TypeID.
            strSql.Append("      SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            strSql.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            strSql.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            strSql.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            strSql.Append(" FROM  " + Num2);
            strSql.Append("  (g.ptypeid LIKE '" + Num8 + "') AND ( g.Ktypeid LIKE '" + Num9 + "') ");
            strSql.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + Num3 + " ");
            strSql.Append("  typeid!='00000' ");
            strSql.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + Num4);
            strSql.Append("	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, ");
            strSql.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            strSql.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Num8 + "') and  ( b.Ktypeid LIKE '" + Num9 + "') ");
            strSql.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            strSql.Append(" 	select typeId KTypeID from  " + Num3);
            strSql.Append("	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + Num4);
            strSql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            strSql.Append(" UNION ALL  ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            strSql.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            strSql.Append(" FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            strSql.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + Num8 + "') and  ( b.Ktypeid LIKE '" + Num9 + "') and o.userover = 0");
            strSql.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeId KTypeID from  " + Num3);
            strSql.Append("	  typeid!='00000' ");
            strSql.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + Num4);
            strSql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            strSql.Append(" UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            strSql.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            strSql.Append(" FROM     " + Num5);
            strSql.Append("	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + Num9 + "')  ");
            strSql.Append("	  AND  (Ptypeid LIKE '" + Num8 + "')         AND EXISTS(SELECT * FROM ( ");
            strSql.Append("		select typeId KTypeID from " + Num3);
            strSql.Append("	typeid!='00000'");
            strSql.Append("	) t WHERE DlyBuy.ktypeid = t.KtypeID )");
            strSql.Append("		AND EXISTS(SELECT * FROM (");
            strSql.Append("	select typeid PTypeID from  " + Num4);
            strSql.Append("	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            strSql.Append(" FROM      " + Num6);
            strSql.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + Num9 + "')  AND  (Ptypeid LIKE '" + Num8 + "')  ");
            strSql.Append(" AND EXISTS(SELECT * FROM (  ");
            strSql.Append("	select typeId KTypeID from  " + Num3);
            strSql.Append("	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + Num4);
            strSql.Append("	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            strSql.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            strSql.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            strSql.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            strSql.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            strSql.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            strSql.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            strSql.Append("		  FROM      " + Num7);
            strSql.Append("		     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Num9 + "')  AND  (Ptypeid LIKE '" + Num8 + "')  ");
            strSql.Append("	   AND EXISTS(SELECT * FROM ( ");
            strSql.Append("  select typeId KTypeID from  " + Num3);
            strSql.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + Num4);
            strSql.Append("	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            strSql.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            // Products with no stock or documents get null Qty and total through the left join.
            strSql.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
            // Restricts the output to direct children of PTypeID_, or to the node itself when it's
            // a leaf.
            strSql.Append(" WHERE (P.ParID ='" + SafeSql(PTypeID_) + "' Or (P.TypeID='" + SafeSql(PTypeID_) + "' and P.sonnum='0'))  " + Orderby1);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote, so a value stays inside the quoted SQL literal it's placed
        /// in; values placed outside quotes, such as the int j, don't pass through it. Null is
        /// returned as null, and concatenating it adds an empty string.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
