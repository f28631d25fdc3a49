/*
 * Extends ERPV3IITop91 with an expense report, customer creation and repeats of the expense-item
 * and draft queries. GetCostReport builds one T-SQL statement from the login's rights, the chosen
 * employees, the expense item and the date range, then totals audited bills per child item.
 * AddBtype fills the field map for the Gp_InsertB procedure and looks up the new customer's typeid
 * by usercode and full name. It then passes that id to the edition's phone interface and to
 * helpers that store location and route. Caller strings placed into SQL text pass through
 * EscapeSql, which doubles single quotes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERP接口V2版
    /// </summary>
    public class ERPV3IITop92 : ERPV3IITop91
    {

        /// <summary>
        /// Returns one row per direct child of ATypeID_ (default '00004') with three decimal(18,2)
        /// totals; children with no matching bills show 0 through ISNULL on the left join.
        /// </summary>
        public override DataTable GetCostReport(String DbName, String STypeid, String StartTime, String EndTime, String Etypeid_, String  ATypeID_, string loginid,string ANum)
        {
          
            StringBuilder strSqlText = new StringBuilder();
            // ANum goes in by ref, so the right test below uses whatever getUserPower leaves in
            // it, not necessarily the caller's value.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            //费用科目查看权限的关联
            string rightJoin = "";
            //费用科目查看权限的条件
            string rightWhere = "";
            //查看人员的范围
            string etypeFilter="";
            if (loginid == "00000")
            {
                rightJoin = "   ";
                rightWhere = "";
              
            }

            // With ANum "1" every expense item is visible. Otherwise the where test on
            // Belrator_ARight.Etypeid keeps only items granted to this login, which removes
            // ungranted items despite the left join.
            if (ANum == "1")
            {
                rightJoin = "    ";
                rightWhere = "";
            }
            else
            {
                rightJoin = " left join Belrator_ARight on RightID=Ac.ntypeid ";
                rightWhere = " and Belrator_ARight.Etypeid='" + EscapeSql(loginid) + "'  ";
            
            }
            // An empty ATypeID_ falls back to '00004', the root used for every later prefix and
            // parent test.
            if (ATypeID_ == "")
            {
                ATypeID_ = "00004";
            }
            etypeFilter = "";
            //以本期子查询
            string sqlStr0 = "";
            string start = "";
            DataTable dttbaoquan =new DataTable();
            // Reads the start date of the MonthProc row named '本期', which bounds the BYTotal sum.
            // If no row exists, start stays empty.
            sqlStr0 = " SELECT [StartDate] FROM [MonthProc] WHERE [MonthNo]='本期'; ";
            dttbaoquan = SQLDBManger.getDbHelper(DbName).Query(sqlStr0).Tables[0];
            if (dttbaoquan.Rows.Count > 0)
            {
                start = dttbaoquan.Rows[0][0].ToString();
            }
            // Without Etypeid_, every detail employee under '00001' qualifies. Otherwise Etypeid_
            // is split on commas and an employee qualifies when its typeid begins with any listed
            // id: for '00001002,00003', the ids 000010020001 and 00003005 both pass.
            if (Etypeid_ == "")
            {
                etypeFilter = " select typeid from F_GetManDetailEType('00001') ";
            }
            else
            {
                etypeFilter = "  select a.typeid from F_GetManDetailEType('00001') a, (select * from  dbo.f_split('" + EscapeSql(Etypeid_) + "',',')) b where left(a.typeid,len(b.a))=b.a ";
            }
         
            // The outer set a holds AC_Items rows whose tree node has ATypeID_ both as parent and
            // as id prefix, that is, its direct children; these rows appear even when they have no
            // bills.
            strSqlText.Append("    SELECT a.TypeID ATypeID_,a.SonNum Sonnum,a.UserCode UserCode,a.FullName ATypeName,cast(ISNULL(b.BYTotal,0) as decimal(18,2))" +
                "" + " AS BYTotal,cast(ISNULL(b.LJTotal,0) as decimal(18,2)) AS LJTotal,a.nParId ParID_, ");
            strSqlText.Append(" cast(ISNULL(b.KZTotal,0) as decimal(18,2)) AS Total FROM (SELECT a.ntypeid TypeID,a.nParId,a.nid,a.usercode,a.fullname,a.sonnum FROM AC_Items a ");
            strSqlText.Append(" ,(select * from F_AllTreeExpenseC('00001')  ");
            strSqlText.Append(" where nparid='" + EscapeSql(ATypeID_) + "' and  ntypeid LIKE '" + EscapeSql(ATypeID_) + "%' ) b where a.ntypeid=b.ntypeid) a ");
            strSqlText.Append(" LEFT JOIN( ");
            // Bills are grouped on the first len(ATypeID_)+5 characters of their item id, which
            // rolls every descendant up to its child-level ancestor. With '00004' the key has 10
            // characters, so item 000040000200001 counts under 0000400002 and joins to that child
            // in a.
            strSqlText.Append(" SELECT SUBSTRING(AC.ntypeid,1,len('" + EscapeSql(ATypeID_) + "') + 5) AS typeid, ");
            strSqlText.Append(" SUM( ");

             /**本月*/
            strSqlText.Append(" CASE  WHEN L.BillDate>='" + EscapeSql(start) + "' THEN L.total ELSE\t0 END");
        
            strSqlText.Append(")  AS BYTotal, ");
            /**时间范围*/
            strSqlText.Append("SUM(CASE	WHEN  convert(varchar(11),L.BillDate,120)>='" + EscapeSql(StartTime) + "'" +
            " AND  convert(varchar(11),L.BillDate,120)<='" + EscapeSql(EndTime) + "' THEN L.total ");
            // KZTotal, returned as Total, sums all bills that pass the WHERE clause below.
            strSqlText.Append(" ELSE	0 END) AS LJTotal,SUM(L.total) AS KZTotal  ");
            strSqlText.Append(" FROM listtable L ");
            // listtable rows reach their expense item through L.AtypeID = AC.nid; rightJoin, when
            // set, adds Belrator_ARight matched on RightID.
            strSqlText.Append(" " +
        "  INNER JOIN AC_Items AC ON L.AtypeID=AC.nid "+rightJoin);
           
          //左侧
            strSqlText.Append("\tINNER JOIN (" + etypeFilter+") e on (L.etypeid=e.typeid) INNER JOIN ( ");
            
          //计算右侧
             strSqlText.Append("\t select a.ntypeid typeid,a.nid from F_AllTreeExpenseC('00001') a,  ");
             // The item filter accepts any id beginning with one of the comma-separated values of
             // ATypeID_, using the same prefix test as the employee filter.
             strSqlText.Append("\t (select * from  dbo.f_split('" + EscapeSql(ATypeID_) + "',',')) b where left(a.ntypeid,len(b.a))=b.a ");
             // Store filter: only stores from F_GetManDetailSType('00001') whose typeid begins
             // with '00001' pass.
             strSqlText.Append("\t ) a on (AC.ntypeid=a.typeid)  INNER JOIN ( select a.typeid from F_GetManDetailSType('00001') a, (select * from  dbo.f_split('00001',',')) ");
             strSqlText.Append("\t  b where left(a.typeid,len(b.a))=b.a) st on (L.stypeid=st.typeid) ");
            
            
            // Only audited bills count; rightWhere restricts items to those granted to loginid
            // unless ANum is "1".
            strSqlText.Append("\tWHERE Audited = 1  " + rightWhere + "    and convert(varchar(11),L.BillDate,120)>='" + EscapeSql(StartTime) + "'" +
            "AND  " +
            "convert(varchar(11),L.BillDate,120)<='" + EscapeSql(EndTime) + "'\tGROUP BY SUBSTRING(AC.ntypeid,1,len('" + EscapeSql(ATypeID_) + "') + 5)");
            strSqlText.Append("\t) b  ON a.typeid=b.typeid ORDER BY usercode ");
           
           DataTable dt2  =new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlText.ToString(), dt2);
         
        }
        
        /// <summary>
        /// Returns the new customer's typeid, or an empty string when Gp_InsertB returns no rows.
        /// </summary>
        public override String AddBtype(String DbName, String editionname, String Parid, String UserCode, String FullName, String TelAndAddress, String LinkMan1, String LinkMobile1, String LinkTel1, String LinkComment1, String pricetype, String ETypeID, String UpdateReason, String Image1, String Image2, String Image3, String Longitude, String Latitude, String Distance, String LineID, String loginid, String GatherBTypeID)
        {

            Dictionary<String, Object> _pVal = new Dictionary<String, Object>();
            
              
            DataTable _objUsed = new DataTable();
            _pVal["Parid"] = Parid;
            _pVal["DbName"] = "Btype";
            _pVal["UserCode"] = UserCode;
            _pVal["FullName"] = FullName;
            // Name is the first six characters of FullName; FullName must not be null, since its
            // Length is read here.
            _pVal["Name"] = FullName.Length > 6 ? FullName.Substring(0,6) : FullName;
            _pVal["Area"] = string.Empty;
            _pVal["TelAndAddress"] = TelAndAddress;
            _pVal["PostCode"] = string.Empty;
            _pVal["Person"] = string.Empty;
            _pVal["TaxNumber"] = string.Empty;
            _pVal["bankandacount"] = string.Empty;
            _pVal["Artotal00"] = "0";
            _pVal["Aptotal00"] = "0";
            _pVal["Comment"] = LinkComment1;
            _pVal["Client"] = "1";
            // ARLimit is set to the text "null", not to a null reference.
            _pVal["ARLimit"] = "null";
            _pVal["ARLimitTime"] = "9999";
            _pVal["PaymentLTime"] = "9999";
            _pVal["Tel1"] = LinkTel1;
            _pVal["Tel2"] = string.Empty;
            _pVal["Tel3"] = string.Empty;
            _pVal["WWW"] = string.Empty;
            _pVal["Email"] = string.Empty;
            _pVal["Fax"] = string.Empty;
            _pVal["Bank"] = string.Empty;
            _pVal["BankName"] = string.Empty;
            _pVal["LinkMan1"] = LinkMan1;
            _pVal["LinkSex1"] = "1";
            _pVal["LinkBirthDay1"] = string.Empty;
            _pVal["LinkJob1"] = string.Empty;
            _pVal["LinkCall1"] = string.Empty;
            _pVal["LinkTel1"] = string.Empty;
            _pVal["LinkMobile1"] = LinkMobile1;
            _pVal["LinkEMail1"] = string.Empty;
            _pVal["LinkPost1"] = string.Empty;
            _pVal["LinkAddress1"] = string.Empty;
            _pVal["LinkComment1"] = string.Empty;
            _pVal["LinkMan2"] = string.Empty;
            _pVal["LinkSex2"] = "1";
            _pVal["LinkBirthDay2"] = "1980-01-01 00:00:00";
            _pVal["LinkJob2"] = string.Empty;
            _pVal["LinkCall2"] = string.Empty;
            _pVal["LinkTel2"] = string.Empty;
            _pVal["LinkMobile2"] = string.Empty;
            _pVal["LinkEMail2"] = string.Empty;
            _pVal["LinkPost2"] = string.Empty;
            _pVal["LinkAddress2"] = string.Empty;
            _pVal["LinkComment2"] = string.Empty;
            _pVal["CreateDate"] = DateTime.Now.ToString();
            _pVal["SaleZeKou"] = "1";
            _pVal["BuyZeKou"] = "1";
            // PyCode is derived from FullName by GetChineseSpell.Convert rather than taken from
            // the caller.
            _pVal["PyCode"] = GetChineseSpell.Convert(FullName);
            _pVal["Price"] = "0";
            _pVal["AreaTypeID"] = "";
            _pVal["ifStype"] = "0";
            _pVal["etypeid"] = "";
            _pVal["buyprice"] ="0";
            _pVal["consignee"] = "";
            _pVal["consigneetel"] ="";
            _pVal["consigneeaddress"] ="";
            _pVal["valeditprice"] = "0";
            // GatherBTypeID is stored as denominatedid; when it is empty, the customer is later
            // pointed at itself.
            _pVal["denominatedid"] = GatherBTypeID;
            _pVal["backlimitday"] = "0";
            _pVal["backpercent"] = "0";
            _pVal["cid"] = "";
            // The procedure's result table is copied, so the later checks read a table separate
            // from the helper's.
            _objUsed = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", _objUsed, _pVal).Copy();
            String strBtypeId = "";
            if (_objUsed.Rows.Count > 0)
            {
                // The new id is found by matching both usercode and fullname. This lookup and the
                // denominatedid update run outside the try block, so their failures reach the
                // caller.
                strBtypeId = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + EscapeSql(UserCode) + "' and fullname='" + EscapeSql(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // With no gathering customer given, denominatedid is set to the customer's own
                    // typeid, e.g. a new customer 00123 gets denominatedid 00123.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + strBtypeId + "'  where typeid='" + strBtypeId + "' and deleted =0 ");
                }

                try
                {
                    // A lookup result of "-1" skips all follow-up steps; the id is still returned.
                    if (!(strBtypeId == "-1"))
                    {

                        // The phone interface for editionname chooses the path. When
                        // UpdateCustomerifexists reports true for the new id, UpdateCustomerupdate
                        // runs; otherwise UpdateCustomerinsertdatashenhe writes a record.
                        // TelAndAddress fills both address arguments.
                        BasePhoneInterface sel = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (sel.UpdateCustomerifexists(DbName, strBtypeId))//修改
                        {
                            if (sel.UpdateCustomerupdate(DbName, strBtypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else//修改维护提交信息
                        {
                            UpdateCustomerinsertdatashenhe(DbName, "", strBtypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);

                        }
                        // A location is saved only when Longitude is non-empty; Latitude is not
                        // tested.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, strBtypeId, Longitude, Latitude);
                        }

                        //添加常去路线
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            // A non-empty LineID adds the new customer to that route for loginid.
                            insertnewbtypeid(DbName, strBtypeId, LineID, loginid);
                        }
                    }
                }
                catch { };

                // The empty catch discards any exception from these follow-up steps, so the
                // customer stays created and its id is returned even if they fail.
                return strBtypeId;
            }
            else
            {
                return strBtypeId;
            }
        }

        #region 版本差异方法
        /// <summary>
        /// 获取费用查询
        /// </summary>
        public override DataTable GetFeiYongCYList(String DbName, String strWhere)
        {
            // Same query and result shape as the ERPV3IITop91 override.
            DataTable _tableUsed = new DataTable();

            String strSqlText = "";
            strSqlText = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   
            A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, 
            A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber  
            From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )    
            ORDER BY A.TypeId    ";

            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlText.ToString(), _tableUsed);
        }
        /// <summary>
        /// 获取费用科目列表
        /// </summary>
        public override DataTable GetATypeCYList(String DbName, String strWhere)
        {
            // Same as GetFeiYongCYList, plus a constant Type column of '0'.
            DataTable _tableUsed = new DataTable();


            String strSqlText = "";
            strSqlText = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   
            A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, 
            A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type  
            From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )    
            ORDER BY A.TypeId    ";

            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlText.ToString(), _tableUsed);
        }
        /// <summary>
        /// 查询未提交单
        /// </summary>
        public override DataTable GetNoApproved(String DbName, String STypeID_, String OperatorId, String StartDate, String EndDate, String BillCode, String BillTypeID, String Comment, String AudState)
        {
            // Bill type translation and procedure call match ERPV3IITop91.GetNoApproved: 35→158,
            // 8→300, 7→301, 141→201, 145→202, then PR_BelratorQueryDraft.
            if (Billtype.GetBillTypeid(BillTypeID, this.EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }
            SqlParameter[] prams = new SqlParameter[] {
            new SqlParameter("@OperatorId", OperatorId), 
            new SqlParameter("@StartDate", StartDate), 
            new SqlParameter("@EndDate", EndDate), 
            new SqlParameter("@BillCode", BillCode), 
            new SqlParameter("@BillTypeID", BillTypeID), 
            new SqlParameter("@Comment", Comment),
               new SqlParameter("@AudState", AudState),
               null };
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", prams, dt);

          
        }

        #endregion

        /// <summary>
        /// Doubles single quotes so a value stays one SQL string literal, e.g. 0001'x becomes
        /// 0001''x; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
