/*
 * Adds a customer record through the Gp_InsertB procedure and overrides three list queries for the
 * mobile interface. AddBtype fills every column the procedure expects and then finds the new
 * record's typeid by its code and name. It then uses the edition's BasePhoneInterface to choose
 * between UpdateCustomerupdate and UpdateCustomerinsertdatashenhe, and saves coordinates and the
 * line link after that. The two Ac_Items list methods return the same TypeName 'B' rows in
 * slightly different shapes. GetNoApproved translates incoming bill type codes before running the
 * PR_BelratorQueryDraft procedure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Newtonsoft.Json;
using Model.JsonClass;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    public class ERPA8Top92 : ERPA8Top90
    {
        /// <summary>
        /// Doubles every single quote so a value can sit between quotes in the SQL text below; null
        /// stays null, and concatenation then renders it as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //新增办事处与去年重写方法有出入
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1,
                   string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2,
                   string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Returns the new record's typeid, or an empty string when Gp_InsertB yields no rows;
            // most columns get fixed defaults, and only the caller's name, code, contact, comment
            // and GatherBTypeID values vary.
            DataTable tableSchema = new DataTable();
            Dictionary<string, object> XmlValue = new Dictionary<string, object>();
            XmlValue["Parid"] = Parid;
            XmlValue["DbName"] = "Btype";
            XmlValue["UserCode"] = UserCode;
            XmlValue["FullName"] = FullName;
            // Name is FullName cut to at most six characters: a ten-character FullName keeps its
            // first six, and a four-character one is kept whole. A null FullName throws here
            // before anything is written.
            XmlValue["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;
            XmlValue["Area"] = string.Empty;
            XmlValue["TelAndAddress"] = TelAndAddress;
            XmlValue["PostCode"] = string.Empty;
            XmlValue["Person"] = string.Empty;
            XmlValue["TaxNumber"] = string.Empty;
            XmlValue["bankandacount"] = string.Empty;
            XmlValue["Artotal00"] = "0";
            XmlValue["Aptotal00"] = "0";
            XmlValue["Comment"] = LinkComment1;
            XmlValue["Client"] = "1";
            XmlValue["ARLimit"] = "null";
            XmlValue["ARLimitTime"] = "9999";
            XmlValue["PaymentLTime"] = "9999";
            XmlValue["Tel1"] = LinkTel1;
            XmlValue["Tel2"] = string.Empty;
            XmlValue["Tel3"] = string.Empty;
            XmlValue["WWW"] = string.Empty;
            XmlValue["Email"] = string.Empty;
            XmlValue["Fax"] = string.Empty;
            XmlValue["Bank"] = string.Empty;
            XmlValue["BankName"] = string.Empty;
            XmlValue["LinkMan1"] = LinkMan1;
            XmlValue["LinkSex1"] = "1";
            XmlValue["LinkBirthDay1"] = string.Empty;
            XmlValue["LinkJob1"] = string.Empty;
            XmlValue["LinkCall1"] = string.Empty;
            // The caller's LinkTel1 already went into Tel1 above, so the contact's own LinkTel1
            // column stays empty; LinkComment1 likewise feeds Comment rather than its own column.
            XmlValue["LinkTel1"] = string.Empty;
            XmlValue["LinkMobile1"] = LinkMobile1;
            XmlValue["LinkEMail1"] = string.Empty;
            XmlValue["LinkPost1"] = string.Empty;
            XmlValue["LinkAddress1"] = string.Empty;
            XmlValue["LinkComment1"] = string.Empty;
            XmlValue["LinkMan2"] = string.Empty;
            XmlValue["LinkSex2"] = "1";
            XmlValue["LinkBirthDay2"] = "1980-01-01 00:00:00";
            XmlValue["LinkJob2"] = string.Empty;
            XmlValue["LinkCall2"] = string.Empty;
            XmlValue["LinkTel2"] = string.Empty;
            XmlValue["LinkMobile2"] = string.Empty;
            XmlValue["LinkEMail2"] = string.Empty;
            XmlValue["LinkPost2"] = string.Empty;
            XmlValue["LinkAddress2"] = string.Empty;
            XmlValue["LinkComment2"] = string.Empty;
            XmlValue["CreateDate"] = DateTime.Now.ToString();
            XmlValue["SaleZeKou"] = "1";
            XmlValue["BuyZeKou"] = "1";
            XmlValue["PyCode"] = GetChineseSpell.Convert(FullName);
            XmlValue["Price"] = "0";
            XmlValue["AreaTypeID"] = "";
            XmlValue["ifStype"] = "0";
            XmlValue["etypeid"] = "";
            XmlValue["buyprice"] = "0";
            XmlValue["consignee"] = "";
            XmlValue["consigneetel"] = "";
            XmlValue["consigneeaddress"] = "";
            XmlValue["valeditprice"] = "0";
            // denominatedid takes GatherBTypeID as given; when that is empty, the step after the
            // insert points it at the new record itself.
            XmlValue["denominatedid"] = GatherBTypeID;
            XmlValue["backlimitday"] = "0";
            XmlValue["backpercent"] = "0";
            XmlValue["cid"] = "";
            // The procedure's rows are copied and serve only as a success signal: any row means
            // the follow-up steps run.
            tableSchema = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", tableSchema, XmlValue).Copy();

            string _typeid = "";
            if (tableSchema.Rows.Count > 0)
            {
                // The new typeid is recovered by matching UserCode and FullName rather than read
                // from the procedure's result; when several records share both values, which one
                // comes back depends on sqltoname.
                _typeid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlText(UserCode) + "' and fullname='" + SqlText(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // With no gathering id supplied, the record becomes its own denominatedid,
                    // e.g. typeid 00012 gets denominatedid 00012; deleted rows are not touched.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + _typeid + "'  where typeid='" + _typeid + "' and deleted =0 ");
                }

                // Exceptions in the follow-up steps are swallowed, so the typeid is still returned
                // once the insert has gone ahead, even if a later step stopped midway.
                try
                {
                    // A lookup result of "-1" skips all follow-up work but is still returned to
                    // the caller.
                    if (_typeid != "-1")
                    {
                       
                        // The helper is chosen by editionname, so the existence check and the
                        // update run on that edition's implementation, while the insert branch
                        // uses this class's inherited method.
                        BasePhoneInterface m_phone = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (m_phone.UpdateCustomerifexists(DbName, _typeid))
                        {

                            if (m_phone.UpdateCustomerupdate(DbName, _typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                               
                            }
                        }
                        else
                        {
                            // The insert path passes an empty first id and loginid twice, and
                            // pricetype is not forwarded.
                            UpdateCustomerinsertdatashenhe(DbName, "", _typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }

                        //存储新增办事处记录经纬度
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, _typeid, Longitude, Latitude);
                        }

                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, _typeid, LineID, loginid);
                        }
                    }
                }
                catch { }
                return _typeid;
            }

            // Reached only when Gp_InsertB returned no rows, so _typeid is still the empty string.
            return _typeid;
        }

        /// <summary>
        /// 获得费用项目列表在移动上显示
        /// </summary>

        public override DataTable GetFeiYongCYList(string DbName,string strWhere)
        {
            // Lists non-deleted Ac_Items rows of TypeName 'B' ordered by TypeId. STypeID_ is
            // always an empty string, and a parent of 0000400003 is reported as ParID '00000'
            // while other parents pass through unchanged.
            string strsql = "";
            strsql = "   Select '' STypeID_, A.nTypeId as TypeID_,  " +
            " Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,   " +
            " a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber   "+
            " From Ac_Items A Where a.Deleted='0'       " +
            "   And ( A.TypeName='B'  )      " +
            "  ORDER BY A.TypeId  ";
            DataTable tableSchema = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), tableSchema);
        }
     

        public override DataTable GetATypeCYList(string DbName,string strWhere)
        {
            string strsql = "";
            // Same rows and ordering as GetFeiYongCYList, plus a constant Type column of '0' on
            // every row.
            strsql = "   Select '' STypeID_, A.nTypeId as TypeID_,  " +
            " Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,   " +
            " a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type   " +
            " From Ac_Items A Where a.Deleted='0'       " +
            "   And (  A.TypeName='B'   )      " +
            "  ORDER BY A.TypeId  ";
            DataTable tableSchema = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), tableSchema);
        }
        //草稿箱显示类型判断问题重写父类方法
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when GetBillTypeid also returns blank for it; any
            // other value, including an empty string, goes on to the mapping below as passed.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {//如果BillTypeID是null就为空"";
                BillTypeID = "";
            }
                // Codes are translated before the procedure call: 35→158, 8→300, 7→301, 141→201
                // and 145→202, while 66 and 34 map to themselves and any other value passes
                // unchanged. No result equals a key tested later, so each code is rewritten at
                // most once; for example, "141" arrives as "201".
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
          
            // All eight filters reach PR_BelratorQueryDraft as parameters, with STypeID_ bound to
            // @sTypeId, and null strings are handed to SqlParameter as they are.
            IDataParameter[] paramss = new SqlParameter[8];
            paramss[0] = new SqlParameter("@OperatorId", OperatorId);
            paramss[1] = new SqlParameter("@StartDate", StartDate);
            paramss[2] = new SqlParameter("@EndDate", EndDate);
            paramss[3] = new SqlParameter("@BillCode", BillCode);
            paramss[4] = new SqlParameter("@BillTypeID", BillTypeID);
            paramss[5] = new SqlParameter("@sTypeId", STypeID_);
            paramss[6] = new SqlParameter("@Comment", Comment);
            paramss[7] = new SqlParameter("@AudState", AudState);
            DataTable tableSchema = new DataTable();
            DataTable list = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", paramss, tableSchema);
            return list;
        }


    }
}
