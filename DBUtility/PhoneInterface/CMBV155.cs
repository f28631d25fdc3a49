/*
 * Serves a phone client's server-side database work for one edition. It adds a customer, rebuilds
 * price types and units and fills the SQLite cache, and builds report and bill queries. Most
 * methods assemble T-SQL text from their arguments and run it through
 * SQLDBManger.getDbHelper(DbName), which picks the database by name. The report methods first call
 * getUserPower, which writes the user's right flags into PNum, BNum, KNum, ANum, SNum and ENum by
 * reference; the flags then choose between plain table names and joins to the Belrator_*Right
 * tables. Text values are passed through SqlSafe and id lists through SqlIdList before they are
 * spliced into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using Model;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Subclass of CMBV151 that replaces the customer insert, the SQLite cache fill and five report
    /// queries. Members it does not override come from CMBV151. The report queries read right flags
    /// and EditionName, which are not declared in this class.
    /// </summary>
    class CMBV155 : CMBV151
    {
        #region 增加客户表
        /// <summary>
        /// Inserts a customer through P_BAS_InsertB and returns its typeid. The typeid is looked up
        /// afterwards by user code and full name. If the procedure returns no rows, the result is
        /// "". If the lookup yields "-1", the typeid is returned and no follow-up step runs.
        /// Otherwise the follow-up steps run in this order: update or audit record, coordinates,
        /// then the line link. An exception in any of them is swallowed, so the new customer row
        /// stays and its typeid is still returned.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Each key is a named value that sql_table_cm passes with the P_BAS_InsertB call.
            // Every column is given a value here, even if it is only an empty string or "0", so
            // the procedure gets a complete set.
            Dictionary<string, object> list = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // Parid places the new customer under this parent in the customer tree.
            list["Parid"] = Parid;
            // The target table name goes in as a value, alongside the column values.
            list["dbname"] = "Btype";
            /////////////////客户全称
            list["FullName"] = FullName;
            /////////////////客户名称
            list["Name"] = FullName;
            /////////////////客户编号
            list["UserCode"] = UserCode;
            /////////////////客户备用电话/////////////////联系电话2
            list["Area"] = LinkTel1;
            /////////////////地址
            list["TelAndAddress"] = TelAndAddress;
            /////////////////邮政编码
            list["PostCode"] = string.Empty;
            /////////////////联系人
            list["Person"] = LinkMan1;
            /////////////////纳税人登记号
            list["TaxNumber"] = string.Empty;
            /////////////////银行账号
            list["Account"] = string.Empty;
            /////////////////期初应收款
            list["Artotal00"] = "0";
            /////////////////期初应付款
            list["Aptotal00"] = "0";
            /////////////////备注
            list["Comment"] = LinkComment1;
            /////////////////拼音简码
            list["namepy"] = String.Empty;
            /////////////////客户
            list["isclient"] = "1";
            /////////////////默认付款帐户
            list["SettleId"] = GatherBTypeID;
            // Area type and fax are not collected from the phone and go in empty.
            list["AreatypeId"] = String.Empty;
            list["fax"] = string.Empty;
            /////////////////价格政策
            string aa = "";
            // Maps the phone's price type code to the number stored in preprice. For example,
            // "00003" gives "4", "88888" gives "7" and "88881" gives "19". Any other code,
            // including null or "", leaves preprice as "". The BType query in the SQLite fill
            // turns preprice back into a code: 2 gives 00001, 6 gives 00005 and 7 gives 88888.
            if (pricetype == "00001")
                aa = "2";
            else if (pricetype == "00002")
                aa = "3";
            else if (pricetype == "00003")
                aa = "4";
            else if (pricetype == "00004")
                aa = "5";
            else if (pricetype == "00005")
                aa = "6";
            else if (pricetype == "88881")
                aa = "19";
            else if (pricetype == "88888")
                aa = "7";
            // Stored as text, like every other value in the dictionary.
            list["preprice"] = aa;
            /////////////////信用额度
            list["upperlimit"] = "0";
            // The payable limit starts at zero, as does the receivable limit above.
            list["aplimit"] = "0";
            // Rdate is read back as ArApDate by the BType cache query, so a new customer starts
            // with "0" there.
            list["Rdate"] = "0";
            /////////////////是否删除
            list["deleted"] = "0";
            /////////////////客户银行账户
            list["BankAcount"] = string.Empty;
            list["Email"] = string.Empty;
            // The employee id from the phone is saved as the customer's ETypeID. The BType cache
            // query sends it back as ETypeID.
            list["ETypeID"] = ETypeID;
            // Every customer added here gets the fixed value "0" in this column.
            list["isWeiWai"] = "0";
            // Left empty here; this method does not assign any other value to AttnID.
            list["AttnID"] = string.Empty;
            /////////////////纳税人造记号
            list["TaxRegNum"] = string.Empty;
            /////////////////客户手机/////////////////////联系人手机
            list["Mobile"] = LinkMobile1;
            // The settle mode is fixed at "0" for every customer created from the phone.
            list["SettleMode"] = "0";
            // The eight extra comment columns, Comment1 to Comment8, are all sent empty.
            list["Comment1"] = string.Empty;
            list["Comment2"] = string.Empty;
            list["Comment3"] = string.Empty;
            list["Comment4"] = string.Empty;
            list["Comment5"] = string.Empty;
            list["Comment6"] = string.Empty;
            list["Comment7"] = string.Empty;
            list["Comment8"] = string.Empty;
            // An empty NewTypeID is passed; the typeid is found afterwards by the lookup below,
            // not taken from this value.
            list["NewTypeID"] = "";
            //操作SQL存储过程
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("P_BAS_InsertB", dt, list).Copy();
            // Stays "" when the procedure returns no rows, and that "" is what the caller
            // receives.
            string typeid = "";
            #region 判断是否成功
            // Any row at all counts as success; the contents of the row are not checked.
            if (dt.Rows.Count > 0)
            {

                // The customer is found by user code plus full name, with single quotes doubled by
                // SqlSafe. The first column of the result is taken as the typeid.
                if (dt.Rows.Count > 0)
                {
                    ///////////////////取客户ID号
                    typeid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlSafe(UserCode) + "' and fullname='" + SqlSafe(FullName) + "' ", 0);
                }
                // The empty catch below covers every follow-up step. A failure in one step skips
                // the steps after it but still returns typeid.
                try
                {
                    #region //客户如果已存在
                    // A lookup result of "-1" skips all follow-up steps, and "-1" is returned to
                    // the caller.
                    if (typeid != "-1")
                    {
                        // The update calls go to the interface object chosen by editionname, not
                        // to this instance. The audit insert, the coordinates and the line link
                        // run on this instance.
                        BasePhoneInterface cmb = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // If an update record exists for this customer it is updated; otherwise a
                        // new audit record is inserted. The update's bool result is ignored.
                        if (cmb.UpdateCustomerifexists(DbName, typeid))
                        {
                            // TelAndAddress fills both address arguments, and LinkMobile1 is
                            // passed twice, once as the contact phone and once as the mobile.
                            if (cmb.UpdateCustomerupdate(DbName, typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            // An empty first id is passed, and loginid fills two argument slots,
                            // unlike the update call above.
                            UpdateCustomerinsertdatashenhe(DbName, "", typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Only a non-empty Longitude saves coordinates. A null Longitude throws at
                        // ToString, and the catch below then ends the follow-ups, so no line link
                        // is made either.
                        if (Longitude.ToString() != "")
                        {
                            // Stores the customer's position; Latitude is passed as given, with no
                            // check of its own.
                            savedata(DbName, typeid, Longitude, Latitude);
                        }
                        #region 老版本报盘
                        // A customer is linked to a route line only when LineID is non-empty.
                        if (!String.IsNullOrEmpty(LineID))
                        {
                            // Runs last, after the audit record and the coordinates.
                            insertnewbtypeid(DbName, typeid, LineID, loginid);
                        }
                        #endregion
                    }
                    #endregion

                }
                catch { }
                // Returns the looked-up typeid, which may be "-1", whether or not the follow-ups
                // succeeded.
                return typeid;
            }
            #endregion
            // Reached only when the procedure returned no rows, so the value here is "".
            return typeid;

        }
        #endregion

        #region//SQLITE基础初始化数据
        /// <summary>
        /// Rebuilds the price types, the price rights of login 00001 and the unit list on the
        /// server, runs pr_Belrator_Updateunitsprice, then copies master data table by table into
        /// the SQLite cache through SQLiteFill. The first failing step returns false; tables filled
        /// before it keep their new content, and later ones are not filled in this call.
        /// </summary>
        public override Boolean Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // ret stays false until pr_Belrator_Updateunitsprice reports success. Every early
            // return before that point therefore returns false.
            Boolean ret = false;
            // One builder is reused for several batches; its Length is reset to zero before each
            // new batch is appended.
            StringBuilder str = new StringBuilder();

            #region//52false
            // These batches use T-SQL (isnull, NewID, UPDATE ... FROM), so they run on the server
            // database reached through SQLDBManger, not on SQLite. Belrator_PriceType is emptied
            // and rebuilt on every call.
            str.Append(" Delete From Belrator_PriceType;");
            // Only these four editions read their price columns from T_JXC_PtypePriceColumn. The
            // same four names are tested again before the display-name update, so adding an
            // edition means changing both tests.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                str.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                // Turns each DataField into a five-character price code. 'TradePrice3' becomes
                // '3', which is not greater than 9, so 'TradePrice' is replaced by '0000' and the
                // code is '00003'. 'TradePrice12' becomes '12', and '000' gives '00012'.
                // RetailPrice and MinSalePrice get the fixed codes 88888 and 88881.
                str.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                str.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                // Only visible columns become price types, and they are ordered by the derived
                // code.
                str.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");

            }
            else
            {
                // Other editions get a fixed list of seven price types with the names written into
                // the SQL.
                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '00001','TradePrice1','Sale','批发价1';");
                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '00002','TradePrice2','Sale','批发价2';");

                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '00003','TradePrice3','Sale','批发价3';");

                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '00004','TradePrice4','Sale','批发价4';");

                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '00005','TradePrice5','Sale','批发价5';");

                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '88888','RetailPrice','Sale','参考零售价';");

                str.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                str.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }


            // A negative count from ExecuteSql is taken as failure. The delete and the insert run
            // as one batch, so nothing later runs if either fails.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < 0)
            {
                return ret;
            }
            // Clears the builder so the next batch does not carry the previous statements.
            str.Length = 0;

            //再添加PriceID字段，以供connectSqlite中select用.
            str.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            // After this batch, PriceTypeID equals PriceType on every row; for example both hold
            // '00003'.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < 0)
            {
                return ret;
            }
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                str.Length = 0;
                // Sets the display name to ShowName, or to FieldName when ShowName is null or ''.
                // Rows are matched on DataField = pricename, so a row with no matching column
                // keeps the name it was inserted with.
                str.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < 0)
                {
                    return ret;
                }
            }

            //默认插入权
            str = new StringBuilder();
            // Login 00001 is given every price type, rebuilt from Belrator_PriceType. This must
            // run after the rebuild above so it sees the new list. Its result is not checked, so a
            // failure here does not stop the fill.
            str.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            str.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            str.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString());
            //计量单位变动
            str = new StringBuilder();
            // Adds only unit names not yet in Belrator_Units. Names are trimmed and grouped, so 'a
            // ' and 'a' become one row. Existing rows are kept, and each new row gets a NewID()
            // key and this server's local time as xiwamaxtime.
            str.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            str.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            str.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            str.Append(" (Select Distinct FullName From Belrator_Units) ");
            str.Append(" Group By LTrim(RTrim(UnitName)) ");
            // A failed unit insert stops the fill before the stored procedure and before any
            // SQLite table.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < 0)
            {
                return ret;
            }

            //更新商品计量单位价格
            Dictionary<string, object> list = new Dictionary<string, object>();
            // sql_table_run runs pr_Belrator_Updateunitsprice on the server after the unit rows
            // are added. Its bool becomes ret, so false here returns before any SQLite table is
            // filled.
            ret = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!ret)
            {
                return ret;
            }
            #endregion

            #region//55、56、54、51false
            //AType
            #region//57false
            //FeiYong
            string sql = "";
            string sql1 = "";
            //查询系统数据，确定同步数据条件
            string s = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            // Only the first row's first column is read. A missing SetMeeting row falls through to
            // the default pair.
            DataTable da1 = SQLDBManger.getDbHelper(DbName).Query(s).Tables[0];
            if (da1.Rows.Count > 0)
            {
                if (da1.Rows[0][0].ToString() == "")
                {
                    // For an empty TypeValues, AType gets undeleted leaf accounts (sonnum '0')
                    // under three prefixes. ParID '00004' is moved to '00002', and account
                    // 0000200007 is hung under '00001'. Type is '1' for 0000200007, '2' for
                    // 0000100016 and '0' for the rest.
                    sql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    // FeiYong gets the same rows as AType in this branch, with Type fixed at '0'.
                    sql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (da1.Rows[0][0].ToString() == "商品流通企业")
                {
                    // Parents starting 00001 or 00002 become the root '00000'. The two flagged
                    // accounts are listed by id as well as by prefix.
                    sql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    // This FeiYong query has no Type column, unlike the one for an empty
                    // TypeValues.
                    sql1 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (da1.Rows[0][0].ToString() == "07会计准则")
                {
                    // The two flagged accounts sit outside the leaf and Deleted filter. They are
                    // listed even if they have children or are marked deleted.
                    sql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  (( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')   and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    sql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  (typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%')   and Deleted='0' and sonnum='0' ";
                }
                else if (da1.Rows[0][0].ToString() == "2012会计准则")
                {
                    // There is no sonnum filter, so parent accounts are sent too, except account
                    // 0000100003 itself. ParId like '000020020200001' has no wildcard and acts as
                    // an equality test.
                    sql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    // Several top accounts and parents starting 00001 or 00004 are mapped to the
                    // root '00000', so they show at the top level in FeiYong.
                    sql1 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";
                }

                else if (da1.Rows[0][0].ToString() == "工业企业")
                {
                    // Leaves under four prefixes, with parents starting 00004 mapped to '00000'.
                    // Type flags 0000200004 as '1' and 0000100007 as '2'.
                    sql = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    // No sonnum filter here either, so parent accounts under these prefixes are
                    // included.
                    sql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    // Any other TypeValues text lands here. The two flagged accounts are added by
                    // id regardless of leaf or deleted state.
                    sql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    sql1 = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else//没做系统数据就用这个默认
            {
                // Used when Belrator_Sysdata has no SetMeeting row. It matches the empty-value
                // branch, except that Type flags 0000200004 and 0000100007.
                sql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                // The FeiYong query here has no Type column.
                sql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
            }



            // SQLiteDataFill copies the server query's rows into the named SQLite table through
            // connectstr. AType is filled before FeiYong, and either failure ends the method with
            // false.
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "AType", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }

            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql1, "FeiYong", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//58false
            //Income
            sql = "    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "Income", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//59false
            //PType
            sql = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "PType", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//60false
            //PTypeUnit
            sql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "PTypeUnit", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion
            #region  //计量单位条码
            // Unit barcodes are joined to Belrator_Units by name, so this step must come after the
            // unit insert above. The raw UnitName is compared with the trimmed FullName, so a unit
            // name with surrounding blanks finds no match and its barcodes are not sent. Empty
            // barcodes are skipped.
            sql = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "PTypeBarCode", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion
            #region//65false
            //BType
            sql = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile  as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "BType", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//72false
            //Employee
            sql = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "Employee", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//62false
            //Stock
            sql = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "Stock", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//63false
            //Department
            sql = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "Department", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//64false
            //PriceTrack
            sql = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "PriceTrack", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//70false
            //GoodsStocks
            sql = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "GoodsStocks", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion

            #region//254false
            // ParID '0' becomes '00000'. Sonnum is the number of rows whose parid is this id, or
            // '0' for an entry with no children. For example, an entry with three child rows gets
            // Sonnum 3.
            sql = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            ret = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sql, "Belrator_Comment", connectstr, EditionName);
            if (!ret)
            {
                return false;
            }
            #endregion
            #endregion

            // Reached only after every table has been filled.
            return true;
        }
        #endregion
        #region//获取往来科目报表
        /// <summary>
        /// 获取往来科目报表
        /// </summary>
        /// <param name="DbName">远程数据库</param>
        /// <param name="STypeID_">选择的单据连锁体标识</param>
        /// <param name="BTypeID_">选择的往来科目标识类型</param>
        /// <param name="j">字符串入参</param>
        /// <param name="CountNub">截取的字段</param>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum here is the parameter, so the value getUserPower leaves in it is the one tested
            // below. PNum, KNum and the others are fields of the class.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Doubles single quotes, because both values are placed inside SQL string literals.
            UserId = SqlSafe(UserId);
            BTypeID_ = SqlSafe(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string wherestr = "";
            string qtuserwhere = "";
            if (UserId == "00000")
            {
                wherestr = " BType B ";
                qtuserwhere = " where ";
            }
            // BNum "1" reads all customers. Any other value joins the outer list and the inner
            // totals to this user's Belrator_BRight rows.
            if (BNum == "1")
            {
                wherestr = " BType B ";
                qtuserwhere = " where ";
            }
            else
            {
                // The user test is in the ON clause, so rights of other users still yield rows,
                // with B NULL. The later B.Deleted='0' drops those, leaving only this user's
                // customers.
                wherestr = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                // Ends in "and" so that " Deleted='0'" can follow it directly in the inner query.
                qtuserwhere = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both branches of the CASE give the same decimal(18,2) value, rounded to two places;
            // for example, 12.345 becomes 12.35.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            strSql.Append("  From " + wherestr + " Left Join (  ");
            // Groups every customer by the first Len(BTypeID_)+j characters of its typeId. For
            // example, with BTypeID_ '00001' and j 5 the key is ten characters, so all descendants
            // of 0000100002 add into that child's totals.
            strSql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + qtuserwhere + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Rows are the direct children of BTypeID_, or BTypeID_ itself when it has no children
            // (sonnum '0').
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }
        #endregion
        #region//客户往来汇总表
        /// <summary>
        /// 客户汇总
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序</param>
        /// <param name="STypeID_">所属单据ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <param name="ETypeID">职员ID</param>
        /// <param name="BTypeID_">客户ID</param>
        /// <param name="j">字符传</param>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            #region//权限判断
            // PNum, BNum and ENum are parameters here, so getUserPower writes into them. The tests
            // below use those values.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlSafe(UserId);
            BTypeID_ = SqlSafe(BTypeID_);
            BeginDate = SqlSafe(BeginDate);
            EndDate = SqlSafe(EndDate);
            PTypeID_ = SqlSafe(PTypeID_);
            KTypeID_ = SqlSafe(KTypeID_);
            DTypeID_ = SqlSafe(DTypeID_);
            ETypeID = SqlSafe(ETypeID);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string wherestr = "";
            string qtuserwhere = "";
            string ordertype = "";
            // Values 1 to 6 sort by quantity, total or price, descending or ascending. Null or any
            // other value leaves the rows unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ordertype = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ordertype = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    ordertype = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    ordertype = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string etype = "";
            string etyp = "";
            string etype2 = "";

            // Login 00000 gets no right filters on customers, goods or employees.
            if (UserId == "00000")
            {
                wherestr = " BType BT ";
                qtuserwhere = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    wherestr = " BType BT "; //操作客户 

                }
                else
                {
                    // The user test is added to the outer WHERE by etyp, which keeps only
                    // customers in this user's Belrator_BRight rows.
                    wherestr = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    etyp = "  and w.Etypeid='" + UserId + "' ";
                }
                if (PNum == "1")  //操作商品
                {
                    qtuserwhere = " PType P Where";

                }
                else if (BNum == "1")
                {
                    // With goods restricted but customers not, sale lines are limited to goods in
                    // this user's Belrator_PRight rows.
                    qtuserwhere = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    // With both restricted, sale lines must match this user's goods rights and
                    // customer rights; b is the DlySale alias B.
                    qtuserwhere = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                if (ENum == "1")  //操作员工
                {
                    etype = "  ";

                }
                else
                {
                    // With ENum not "1", bills are limited to employees in this user's
                    // Belrator_ERight rows; etype2 adds the user test.
                    etype = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    etype2 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            #endregion
            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // Both CASE branches give the same text with two decimals; for example, 3 becomes
            // '3.00'. The ORDER BY therefore casts these texts back to decimal.
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Customers are grouped by the first len(BTypeID_)+j characters of the line's customer
            // id, as in the AP report. Qty is the negated sum, so lines totalling -5 report 5.
            strSql.Append("   From " + wherestr + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty), or '0' when the quantity sums to zero. For example,
            // totals of -100 over a quantity of -4 give 25. Total and MTotal take the negated
            // sums.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only bills with VchType 11 or 45, Draft 2 and RedOld 'F' are counted, and the goods
            // must not be deleted.
            strSql.Append("  From DlyNdx A  " + etype + ",DlySale B," + qtuserwhere + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + etype2);
            // The dates are compared as given and both ends are inclusive. An empty PTypeID_
            // becomes LIKE '%' and matches every goods item.
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            // Store, department, employee and goods filters are prefix matches, and lines with
            // zero quantity are left out.
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Lists the direct children of BTypeID_, or BTypeID_ itself when it is a leaf; etyp
            // and the sort order are appended last.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + etyp + ordertype);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        #endregion
        #region//商品进销存汇总表
        /// <summary>
        /// 商品进销存
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序标识</param>
        /// <param name="STypeID_">所属单据类型</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">商品ID</param>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // KNum and PNum are parameters here and receive getUserPower's values. They are then
            // passed to XNStockRightsWhere.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            PTypeID_ = SqlSafe(PTypeID_);
            KTypeID_ = SqlSafe(KTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string ordertype = "";
            // Here Total and Price are sorted without a decimal cast; any value other than 1 to 6,
            // or null, leaves the rows unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ordertype = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ordertype = " order by Total asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    ordertype = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    ordertype = " order by Price asc  ";
                }
            }
            string PTypeWhereStr = "";
            string K = "";
            string P = "";
            // '00000' and an empty id both give '%'. Other ids become prefixes, for example
            // '00002' gives '00002%'.
            if (PTypeID_.Trim() == "00000")
            {
                P = "%";
            }
            else
            {
                P = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                K = "%";
            }
            else
            {
                K = KTypeID_ + "%";
            }

            // A non-empty id other than 00000 is also matched as a prefix on the grouped rows, on top
            // of the prefix LIKE inside.
            if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "00000")
            {
                // The outer filter on the grouped rows uses the id itself plus '%', not P.
                PTypeWhereStr = PTypeWhereStr + " and mm.ptypeid like '" + PTypeID_ + "%'";
            }

            if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "00000")
            {
                PTypeWhereStr = PTypeWhereStr + " and mm.ktypeid like '" + KTypeID_ + "%'";
            }
            // Adds the per-user goods and store conditions built by XNStockRightsWhere on the
            // grouped rows.
            PTypeWhereStr = PTypeWhereStr + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);

            strSql.Append(" select  ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName, ");
            // Total is made positive. Price is abs(total)/abs(qty), and when qty is zero the raw
            // total is shown instead. For example, a total of -60 with a quantity of 4 gives 15.
            strSql.Append("'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // Net quantity per goods and store is Qty + waitinordrqty + waitoutordrqty + inqty -
            // OutOrderQty + InOrderQty - outqty - waitoutordrqty, as in the goods-level report;
            // waitoutordrqty cancels out. Example: Qty 10, waitin 2, waitout 3, in 5, OutOrder 1,
            // InOrder 2, out 4 gives 10+2+3+5-1+2-4-3 = 14.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-");
            strSql.Append(" mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty, ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            strSql.Append("  FROM ( ");
            // Current stock per goods and store, with every other measure set to 0 and total '0',
            // so stock adds to the quantity but not to the total.
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            // P and K already end in '%', so the appended '%' gives '%%', which matches the same
            // rows. Root ids 00000 are left out by the EXISTS tests.
            strSql.Append(" where   (g.ptypeid LIKE '" + P + "%') AND ( g.Ktypeid LIKE '" + K + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // For Draft 2 orders, only what is still open is counted: Qty - ToQty - iniToQty. For
            // example, 10 - 3 - 2 = 5. VchType 150 goes to InOrderQty and 151 to OutOrderQty.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + P + "%') and  ( b.Ktypeid LIKE '" + K + "%')  ");
            // Orders marked userover and lines already fully taken (Qty not above ToQty +
            // iniToQty) are skipped.
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            strSql.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            strSql.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            strSql.Append("  UNION ALL  ");
            // The same open amounts for Draft 4 orders, placed in waitinordrqty and
            // waitoutordrqty.
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            strSql.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            strSql.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            strSql.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + P + "%') and  ( b.Ktypeid LIKE '" + K + "%') and o.userover = 0 	");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
            strSql.Append("   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	");
            strSql.Append("   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            strSql.Append("UNION ALL   ");
            strSql.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append(" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            strSql.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            // Purchase lines with Draft 4, pdetail 0 and a VchType other than 38 count as inqty.
            strSql.Append("		  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            strSql.Append("	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            strSql.Append("	  ( ktypeid LIKE '" + K + "%')  	  AND  (Ptypeid LIKE '" + P + "%')         AND EXISTS(SELECT * FROM ( 		 ");
            strSql.Append(" select typeId KTypeID from  Stock where 	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
            strSql.Append("		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') ");
            strSql.Append("	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("   UNION ALL  ");
            strSql.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            // Sale lines with Draft 4 count as outqty with their sum negated.
            strSql.Append("	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            strSql.Append("	 AND ( ktypeid LIKE '" + K + "%')  AND  (Ptypeid LIKE '" + P + "%')   AND EXISTS(SELECT * FROM (  	  ");
            strSql.Append("	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
            strSql.Append("	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("	 UNION ALL  ");
            strSql.Append("	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            strSql.Append("	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            strSql.Append("	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
            // Lines of the other bill types count as InQty for types 14, 140, 174, 184 and 214.
            // Types 16 and 21 also count as InQty with a positive qty and redword 'F', or a
            // negative qty with 'T'. All other types give OutQty = -qty, except 57, which gives
            // neither. For example, type 16 with qty 3 and 'F' gives InQty 3.
            strSql.Append("	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            strSql.Append("	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) ");
            strSql.Append("	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            strSql.Append("	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            strSql.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     ");
            strSql.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + K + "%')  AND  ");
            strSql.Append("	  (Ptypeid LIKE '" + P + "%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            strSql.Append("	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            strSql.Append("	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            strSql.Append("	");
            strSql.Append("		) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("		 ) s GROUP BY ptypeid ,s.KtypeId ");
            // 1=1 lets PTypeWhereStr add its conditions, each starting with " and", or add nothing
            // at all.
            strSql.Append(" )mm where 1=1 " + PTypeWhereStr);
            // Left joins keep a grouped row even when its goods or store row is missing; the name
            // columns are then NULL.
            strSql.Append("	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId  " + ordertype);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        #endregion
        #region //商品进销存明细帐
        /// <summary>
        /// 商品进销存
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="SortID">排序标识</param>
        /// <param name="STypeID_">所属单据类型</param>
        /// <param name="KTypeID_">仓库ID</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <param name="j">截取字段</param>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // PNum and KNum are parameters and get getUserPower's values. BNum and the other flags
            // are the class fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlSafe(UserId);
            PTypeID_ = SqlSafe(PTypeID_);
            KTypeID_ = SqlSafe(KTypeID_);


            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string ordertype = "";
            // Values 3 and 4 sort by Total. Any value other than 1 to 4 sorts by goods code, and
            // null leaves the rows unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ordertype = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ordertype = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ordertype = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    ordertype = " order by  PTypeCode ";
                }

            }

            string K = "";
            string P = "";
            string etype = "";
            string etype2 = "";
            string etype3 = "";
            string etype4 = "";
            string etype5 = "";
            string etype6 = "";
            string etype7 = "";


            // Unlike the area report, P and K are used in LIKE directly, with no extra '%'.
            if (PTypeID_.Trim() == "00000")//商品类别
            {
                P = "%";
            }
            else
            {
                P = PTypeID_ + "%";
            }

            if (KTypeID_.Trim() == "00000")//仓库类别
            {
                K = "%";
            }
            else
            {
                K = KTypeID_ + "%";
            }

            ///////////操作员工权限
            if (UserId == "00001")
            {
                // Login 00001 reads every table unfiltered. Each fragment ends in "where" or "and"
                // because the query text appends its own conditions right after it, so a new
                // fragment must keep that shape.
                etype = " PType P ";
                etype3 = " GoodsStocks g where ";
                etype4 = " Stock where ";
                etype5 = "  ptype where ";
                etype6 = " DlyBuy where ";
                etype2 = "  DlySale where ";
                etype7 = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")//操作商品
                {
                    // With the goods right, goods are not limited by Belrator_PRight.
                    etype5 = " ptype where ";
                    etype = " PType P ";
                }
                else
                {
                    // Without the goods right, p and the ptype existence checks are limited to
                    // this user's Belrator_PRight rows.
                    etype5 = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    etype = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
                }
                if (KNum == "1")//操作仓库
                {

                    etype7 = " DlyOther a where ";
                    etype6 = " DlyBuy where  ";
                    etype2 = " DlySale where ";
                    // With the store right, stock and bill rows are limited only by the P and K
                    // prefixes and the existence checks.
                    etype3 = " GoodsStocks g where ";
                    etype4 = " Stock where ";

                }
                else if (PNum == "1")
                {
                    // Goods are unrestricted but stores are not: bill and stock rows are limited
                    // to the user's Belrator_KRight rows.
                    etype7 = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                    etype6 = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                    etype2 = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                    etype4 = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    etype3 = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";

                }
                else
                {
                    // Without either right, a bill or stock line must match both this user's store
                    // rights and goods rights.
                    etype7 = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    etype2 = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    etype6 = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    etype4 = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    etype3 = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }
            }
            ///////////


            strSql.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // g.qty is the net quantity from the formula below. It is NULL for goods with no stock
            // or movement, because the join is a left join.
            strSql.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total ,");

            // Shows the quantity in the large and small units. For example, with UnitRate1 12,
            // Unit2 'box', Unit1 'pc' and a quantity of 30, it shows 2box6pc (30/12 truncated is
            // 2, and 30%12 is 6). It is '' when Unit2 is empty or UnitRate1 casts to 0.
            strSql.Append(" CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            strSql.Append(" AS INT)=0 THEN '' ELSE   ");
            strSql.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            strSql.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            strSql.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            strSql.Append(" end as Qty1   ");

            // Every goods row of the source is kept, and the movement totals are attached by a
            // left join.
            strSql.Append(" FROM   " + etype + " LEFT JOIN ( ");
            strSql.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +");
            strSql.Append("    	mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // Groups movement by the first j characters of the goods id. Each child goods row of
            // PTypeID_ then gets the total of its whole subtree, matched on p.TypeID = g.PTypeID.
            strSql.Append(" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            strSql.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            strSql.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            strSql.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            strSql.Append(" FROM  " + etype3 + " (g.ptypeid LIKE '" + P + "') AND ( g.Ktypeid LIKE '" + K + "') ");
            strSql.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + etype4 + " typeid!='00000' ");
            strSql.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + etype5 + "	typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, ");
            strSql.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            strSql.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + P + "') and  ( b.Ktypeid LIKE '" + K + "') ");
            strSql.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            strSql.Append(" 	select typeId KTypeID from  " + etype4 + " 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + etype5 + "	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            strSql.Append(" UNION ALL  ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            strSql.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            strSql.Append(" FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            strSql.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + P + "') and  ( b.Ktypeid LIKE '" + K + "') and o.userover = 0");
            strSql.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeId KTypeID from  " + etype4 + "	  typeid!='00000'	");
            strSql.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + etype5 + "	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            strSql.Append(" UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            strSql.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            strSql.Append(" FROM     " + etype6 + "	 draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + K + "')  ");
            strSql.Append("	  AND  (Ptypeid LIKE '" + P + "')         AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeId KTypeID from " + etype4 + " typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            strSql.Append("		AND EXISTS(SELECT * FROM (	 ");
            strSql.Append("	select typeid PTypeID from  " + etype5 + "	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            strSql.Append(" FROM      " + etype2 + "    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + K + "')  AND  (Ptypeid LIKE '" + P + "')  ");
            strSql.Append(" AND EXISTS(SELECT * FROM (  ");
            strSql.Append("	 select typeId KTypeID from  " + etype4 + "typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	 AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + etype5 + "	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            strSql.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            strSql.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            strSql.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            strSql.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            strSql.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            strSql.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            strSql.Append("		  FROM      " + etype7 + "    a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + K + "')  AND  (Ptypeid LIKE '" + P + "')  ");
            strSql.Append("	   AND EXISTS(SELECT * FROM ( ");
            strSql.Append(" select typeId KTypeID from  " + etype4 + " typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + etype5 + "	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            strSql.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            strSql.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
            // Lists the direct children of PTypeID_, or PTypeID_ itself when it is a leaf.
            strSql.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + ordertype);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns the header and summary row of one or more bills. IsBusiness chooses the table
        /// set: Dlyndx for the draft and audit cases, DlyndxOrder for orders. BillTypeID chooses
        /// which totals are computed.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // The bill type is compared inside a quoted literal, so its quotes are doubled.
            BillTypeID = SqlSafe(BillTypeID);
            // The id list goes inside IN(...), so everything except digits, commas and whitespace
            // is removed.
            BillNumberID = SqlIdList(BillNumberID);
            StringBuilder strSql = new StringBuilder();
            string ordertype = "";
            // Values 1 to 4 sort by quantity or total; other values or null leave the rows
            // unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ordertype = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ordertype = " order by abs(g.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ordertype = " order by a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ordertype = " order by a.Total asc  ";
                }
            }
            // An unknown IsBusiness value falls through to default.
            switch (IsBusiness)
            {
                case "Wooldraft"://单据
                    // For these bill types, only the stored bill total is shown. SumQty, FreeTotal
                    // and BillTotal stay '', and ReTotal is the absolute total.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        // Both branches give the same text with eight decimals; for example, 12.5
                        // becomes '12.50000000'.
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  ''  as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        // Takes one jpg, png or jpeg attachment of the bill. It is joined ON 1=1,
                        // so each returned row carries the same image name, or NULL when there is
                        // none. There is no ORDER BY, so which attachment is picked is not fixed
                        // by the query.
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                        strSql.Append("  T_Jxc_AccessoryFile Af   ");
                        strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId   ");
                        strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1   left join Stock d on a.ktypeid=d.typeId , ");
                        // g and h are aggregates with no GROUP BY, so each gives exactly one row,
                        // and the comma join keeps one output row per bill.
                        strSql.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + ordertype);
                    }
                    else
                    {
                        strSql.Append(" select '' STypeID, ");
                        // The payment account is the first line with usedtype '2' and goodsno '0',
                        // excluding account 000040000390000. Both subqueries use the same filter,
                        // so name and id normally come from the same line.
                        strSql.Append(" (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, ");
                        strSql.Append(" (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, ");
                        strSql.Append(" a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                        strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        strSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        // BillTotal is the bill total minus the discount YouHui from h.
                        strSql.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        strSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                        strSql.Append("  T_Jxc_AccessoryFile Af   ");
                        strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId  ");
                        strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId  ");
                        // Converts each line's quantity to its own unit by dividing by that unit's
                        // rate; for example, -24 at rate 12 gives 2. A line with no matching unit
                        // row divides by NULL and is left out of the sum.
                        strSql.Append(" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        // g, h and i are summed per bill and left-joined on Vchcode, so they never
                        // drop the bill. When no lines match, their values are NULL, and FreeTotal,
                        // BillTotal and ReTotal then come back NULL.
                        strSql.Append(" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                        // The amount received is the negated total of usedtype '2' lines.
                        strSql.Append(" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM BakDly  ");
                        strSql.Append(" where  usedtype='2'  AND Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");
                        strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + ordertype);
                    }


                    break;

                // Audit and process share one query set.
                case "Woolaudit"://审核
                case "Woolprocess":
                    // For these types, the row shows the bill total only. g, h and i are
                    // single-row aggregates, so the comma joins do not multiply rows.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")
                    {
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append(" '' as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                        strSql.Append("  T_Jxc_AccessoryFile Af   ");
                        strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId   ");
                        strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                        strSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + ordertype);
                    }
                    else if (BillTypeID == "36")
                    {
                        // Type 36 also returns the payment account. M is comma-joined, so a row
                        // comes back only when the bill has at least one such DlyA line.
                        strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" '' as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append(" '' as FreeTotal , ");
                        strSql.Append(" '' as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName ,m.FullName PayMoneyAccount,m.typeId PayATypeID  ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId ");
                        strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                        strSql.Append("  T_Jxc_AccessoryFile Af   ");
                        strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId   ");
                        strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                        strSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        strSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i, ");
                        strSql.Append("   (select top 1 ac.fullname,ac.typeId  from DlyA c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and   ");
                        strSql.Append("   ac.typeid=c.atypeid and c.atypeid!='000040000390000'     AND usedtype='2') M");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + ordertype);
                    }
                    else
                    {
                        // Chooses the detail table used for the quantity sum: 34 and 6 read
                        // Dlybuy, 11 and 45 read Dlysale, and all others read DlyOther.
                        string TableName = "DlyOther A ";
                        if (BillTypeID == "34" || BillTypeID == "6")
                            TableName = "Dlybuy A";
                        else if (BillTypeID == "11" || BillTypeID == "45")
                            TableName = "Dlysale A";
                        strSql.Append(" select '' STypeID, ");
                        strSql.Append(" (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'    and  c.usedtype='2'   ) as PayMoneyAccount, ");
                        strSql.Append(" (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                        strSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,");
                        strSql.Append(" a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        strSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        strSql.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        strSql.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        strSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        strSql.Append("   LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                        strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                        strSql.Append("  T_Jxc_AccessoryFile Af   ");
                        strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId  ");
                        strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                        // Quantities are converted by the unit rate as in the draft query. A line
                        // with no matching unit row adds nothing.
                        strSql.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + TableName + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                        strSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                        strSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                        strSql.Append(" where  Vchcode in(" + BillNumberID + ")  AND usedtype='2' ) i ");
                        strSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + ordertype);
                    }
                    break;

                case "Woolorder"://订单
                    // The phone's order codes 301 and 300 are turned into the stored order types
                    // 150 and 151 before the query uses them.
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")//这个地方单据类型暂时转换一下
                    {
                        BillTypeID = "151";
                    }

                    // isUsed is 1 when any quantity of the order has already been taken (ToQty
                    // above zero).
                    strSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    strSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                    strSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    strSql.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    strSql.Append("  '' as FreeTotal , ");
                    strSql.Append(" '' as BillTotal ,  ");
                    strSql.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                    strSql.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                    strSql.Append("  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode   ");
                    strSql.Append(" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl,   ");
                    strSql.Append("  T_Jxc_AccessoryFile Af   ");
                    strSql.Append("  WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId   ");
                    strSql.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                    strSql.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1   left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                    strSql.Append(" BakDlyOrder   ");
                    strSql.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                    // Sums quantity in line units and the discounted total per order. An order
                    // with no lines gets NULL sums from the left join.
                    strSql.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                    // The GROUP BY lists every selected non-aggregate column, so a new column in
                    // the SELECT must be added here too.
                    strSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,");
                    strSql.Append(" a.inputno,E2.fullname ,c.typeId ,  a.date, c.usercode,c.fullname");
                    strSql.Append(" ,  b.fullname,a.etypeid,a.ktypeid,a.ProjectID,DE.usercode,DE.fullname , ");
                    // Total sorts are redirected to g.Total, because orders take their total from
                    // the line sums here.
                    strSql.Append(" d.usercode,d.fullname,gg.ToQty,g.qty,g.Total,a.summary ,a.total,img.img       " + ordertype.Replace("a.Total", "g.Total"));
                    break;
                default:
                    // An unknown IsBusiness value sends a blank command text to sql_table.
                    strSql.Append(" ");
                    break;
            }
            DataTable dt = new DataTable();


            // Every case returns the result of sql_table on a new, empty DataTable.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a T-SQL string literal; for
        /// example, a'b becomes a''b. Null stays null.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only digits, commas and whitespace; for example, "7,8;x9" becomes "7,89". Null
        /// stays null.
        /// </summary>
        private static string SqlIdList(string value)
        {
            return value == null ? null : Regex.Replace(value, @"[^0-9,\s]", "");
        }
    }
}
