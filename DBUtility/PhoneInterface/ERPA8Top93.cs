/*
 * Adds a customer record through the Gp_InsertB procedure and then runs follow-up steps on it, and
 * reads price history, expense item lists and unapproved bills for the phone app. Each method gets
 * a database helper for DbName from SQLDBManger.getDbHelper, then either runs a stored procedure
 * or builds SQL text. Caller strings placed in SQL text pass through SqlEscape, or through
 * SqlInList for comma lists. AddBtype works in a fixed order: it inserts the customer and looks up
 * the new typeid by usercode and fullname. It then defaults denominatedid and updates or inserts
 * through the edition's phone interface. Last, it saves coordinates and links a line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    public class ERPA8Top93 : ERPA8Top90
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma list into quoted, escaped literals for an IN clause. Each item is trimmed
        /// and loses one enclosing pair of quotes if it has one, so "a, 'b',c'd" becomes
        /// 'a','b','c''d'. A null or empty input yields the single literal ''.
        /// </summary>
        private static string SqlInList(string values)
        {
            string[] items = (values ?? string.Empty).Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length check keeps a lone quote character from reaching Substring(1, -1),
                // which would throw; such an item is escaped to '''' instead.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                items[i] = "'" + SqlEscape(item) + "'";
            }
            return string.Join(",", items);
        }

        #region 往来单位添加CostumerAction

        /// <summary>
        /// Creates a customer record with Client set to 1 and returns its typeid, or an empty
        /// string when Gp_InsertB returns no rows. FullName must be non-null, because its length is
        /// read to build Name.
        /// </summary>
        public override string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1,
            string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> diclist = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            diclist.Add("Parid", Parid); diclist.Add("DbName", "Btype"); diclist.Add("UserCode", UserCode); diclist.Add("FullName", FullName);
            // Name keeps at most the first six characters of FullName, so a ten-character name is
            // cut to its first six.
            diclist.Add("Name", FullName.Length>6?FullName.Substring(0,6):FullName); diclist.Add("Area", string.Empty); diclist.Add("TelAndAddress", TelAndAddress);
            diclist.Add("PostCode", string.Empty);
            diclist.Add("Person", string.Empty); diclist.Add("TaxNumber", string.Empty); diclist.Add("bankandacount", string.Empty);
            diclist.Add("Artotal00", "0"); diclist.Add("Aptotal00", "0");

            diclist.Add("Comment", LinkComment1); diclist.Add("Client", "1");
            diclist.Add("ARLimit", ("null")); diclist.Add("ARLimitTime", "9999"); diclist.Add("PaymentLTime", "9999");
            diclist.Add("Tel1", (LinkTel1)); diclist.Add("Tel2", string.Empty); diclist.Add("Tel3", string.Empty);
            diclist.Add("WWW", string.Empty); diclist.Add("Email", string.Empty); diclist.Add("Fax", string.Empty);
            diclist.Add("Bank", string.Empty); diclist.Add("BankName", string.Empty); diclist.Add("LinkMan1", (LinkMan1));
            diclist.Add("LinkSex1", "1");
            diclist.Add("LinkBirthDay1", string.Empty); diclist.Add("LinkJob1", string.Empty); diclist.Add("LinkCall1", string.Empty);
            diclist.Add("LinkTel1", string.Empty); diclist.Add("LinkMobile1", (LinkMobile1)); diclist.Add("LinkEMail1", string.Empty);
            diclist.Add("LinkPost1", string.Empty); diclist.Add("LinkAddress1", string.Empty); diclist.Add("LinkComment1", string.Empty);
            diclist.Add("LinkMan2", string.Empty); diclist.Add("LinkSex2", "1"); diclist.Add("LinkBirthDay2", "1980-01-01 00:00:00");
            diclist.Add("LinkJob2", string.Empty); diclist.Add("LinkCall2", string.Empty); diclist.Add("LinkTel2", string.Empty);
            diclist.Add("LinkMobile2", (string.Empty)); diclist.Add("LinkEMail2", (string.Empty)); diclist.Add("LinkPost2", (string.Empty));
            diclist.Add("LinkAddress2", (string.Empty)); diclist.Add("LinkComment2", (string.Empty));
            diclist.Add("CreateDate", System.DateTime.Now.ToString()); diclist.Add("SaleZeKou", "1");
            diclist.Add("BuyZeKou", "1");
            diclist.Add("PyCode", GetChineseSpell.Convert(FullName));
            diclist.Add("Price", "0");
            diclist.Add("AreaTypeID", "");
            diclist.Add("ifStype", "0");
            diclist.Add("etypeid", "");
            diclist.Add("buyprice", "0");

            diclist.Add("consignee", "");
            diclist.Add("consigneetel", "");
            diclist.Add("consigneeaddress", "");
            diclist.Add("valeditprice", "0");
            // denominatedid starts as GatherBTypeID; when that is empty, the new record is pointed
            // at its own typeid after the insert below.
            diclist.Add("denominatedid", GatherBTypeID);
            diclist.Add("backlimitday", "0");
            diclist.Add("backpercent","0");
            diclist.Add("cid", "");

            // The dictionary is passed to Gp_InsertB through sql_table_cm, and a result with any
            // rows is taken as success. Copy gives this method its own DataTable.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dt, diclist).Copy();
            string BtypeId = "";
            if (dt.Rows.Count > 0)
            {
                // The id is not read from the procedure's result; it is looked up again by the
                // usercode and fullname just inserted.
                BtypeId = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlEscape(UserCode) + "' and fullname='" + SqlEscape(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // With no gather customer given, only a non-deleted row with this typeid gets
                    // denominatedid set to its own typeid.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + BtypeId + "'  where typeid='" + BtypeId + "' and deleted =0 ");
                }
                // The follow-up steps run only when the lookup did not give "-1". An exception in
                // any of them is caught, and the typeid is still returned.
                try
                { if (!(BtypeId == "-1")) {
                     
                        // If UpdateCustomerifexists reports an entry for this typeid,
                        // UpdateCustomerupdate changes it; otherwise
                        // UpdateCustomerinsertdatashenhe inserts one. TelAndAddress fills both
                        // address arguments, and the insert gets loginid twice.
                        BasePhoneInterface phoneinterface =PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                         //判断是否存在
                        if (phoneinterface.UpdateCustomerifexists(DbName, BtypeId))
                        {
                            //修改
                            if (phoneinterface.UpdateCustomerupdate(DbName, BtypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            UpdateCustomerinsertdatashenhe(DbName, "", BtypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty; Latitude is not
                        // checked on its own.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, BtypeId, Longitude, Latitude);
                        }
                         // The customer is linked to a line only when LineID is given.
                         if (!String.IsNullOrEmpty(LineID))
                            {
                                insertnewbtypeid(DbName, BtypeId, LineID, loginid);
                            }

                    }
                }
                catch
                { }
                return BtypeId;
            }
            else {
                return BtypeId;
            }
        }

        #endregion 往来单位添加END

        #region 最新价格GetPriceTrack

        /// <summary>
        /// Returns one row per unit, customer, product, sale price and sale discount from
        /// PriceTrack_sale for store STYPEID, with the matching purchase price and discount
        /// attached. PTypeID and BTypeID must be non-null, since both are trimmed; an empty value
        /// means no filter on that column.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID,string STYPEID)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            string wheresale = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    // One id gives an equality test and a comma list gives an IN list, e.g.
                    // "P1,P2" yields " and sale.PtypeID in('P1','P2') ".
                    if (PTypeID.Split(',').Length == 1)
                    {
                        wheresale = " and  sale.PtypeID='" + SqlEscape(PTypeID) + "' ";
                    }
                    else
                    {
                        wheresale = " and sale.PtypeID in(" + SqlInList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    wheresale = " and  sale.PtypeID='" + SqlEscape(PTypeID) + "' ";
                }

            }
            if (BTypeID.Trim() != "")
            {
                wheresale = wheresale + " and sale.BtypeID='" + SqlEscape(BTypeID) + "' ";
            }
            string wherebuy = "";
            // The same product and customer filters are built again for the purchase side under
            // the Buy alias.
            if (PTypeID.Trim() != "")
            {
                try
                {
                    if (PTypeID.Split(',').Length == 1)
                    {
                        wherebuy = " and  Buy.PtypeID='" + SqlEscape(PTypeID) + "' ";
                    }
                    else
                    {
                        wherebuy = " and Buy.PtypeID in(" + SqlInList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    wherebuy = " and  Buy.PtypeID='" + SqlEscape(PTypeID) + "' ";
                }
            }
            if (BTypeID.Trim() != "")
            {
                wherebuy = wherebuy + " and Buy.BtypeID='" + SqlEscape(BTypeID) + "' ";
            }
            // The outer select casts cost prices to two decimals and purchase discounts to four. A
            // missing purchase value becomes '0.00'.
            strSql.Append(" select sale.*,isnull(cast(buy.CostPrice as decimal(18,2)),'0.00')  CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            // Sale prices are cast to two decimals and sale discounts to four; a null sale
            // discount becomes '1.00' and a null price '0.00'.
            strSql.Append(" isnull(cast(SALE.PRICE as decimal(18,2)),'0.00')  SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount    ");
            strSql.Append("   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            strSql.Append("  where  1=1  " + wheresale);
            // The store filter is always applied. Units are matched by name from PType_Units to
            // Belrator_units.
            strSql.Append(" AND sale.PtypeID=c.PTypeID  AND SALE.STYPEID='" + SqlEscape(STYPEID) + "' AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            // Grouping on every selected column collapses repeated rows that the joins can produce
            // for the same unit, customer, product, price and discount.
            strSql.Append("  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate ");
            strSql.Append("              )sale    left join (   ");
            strSql.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            strSql.Append("  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount  ");
            strSql.Append("  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            // The purchase side has no store filter. When products are given, it also adds the IN
            // list on top of wherebuy, so a single id is tested both ways.
            strSql.Append("  where  1=1 " + wherebuy + (PTypeID.Trim() != "" ? "  and buy.PtypeID in(" + SqlInList(PTypeID) + ")" : "") + " AND  ");
            strSql.Append("  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            // The left join keeps sale rows with no purchase match on unit, product and customer;
            // for those rows, CostPrice and buydiscount fall back to '0.00' in the outer select.
            strSql.Append("  group by b.UnitID_,BtypeID ,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate )buy on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_    and sale.BTypeID_=buy.BTypeID_ ");

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        #endregion

       #region 费用编辑App 分类信息

       /// <summary>
       /// Lists non-deleted Ac_Items rows with TypeName 'B', ordered by TypeId. A parent of
       /// '0000400003' is reported as '00000', so those items appear at the top level; STypeID_ is
       /// always blank.
       /// </summary>
       public override DataTable GetFeiYongCYList(string DbName, string strWhere)
       {
           string sql = "";

           sql = " Select '' STypeID_, A.nTypeId as TypeID_,  "
                     + " Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,   "
                     + " a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber "
                      + " From Ac_Items A Where a.Deleted='0' "
                     + "   And ( A.TypeName='B'  ) "
                 + "  ORDER BY A.TypeId   ";
           DataTable dt = new DataTable();
           return SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);

       }

       #endregion

       #region 采用APP申请修改

       /// <summary>
       /// Runs the same query as GetFeiYongCYList, with one more constant column, Type, set to '0'.
       /// </summary>
       public override DataTable GetATypeCYList(string DbName, string strWhere)
       {

           string sql = "";

           sql = " Select '' STypeID_, A.nTypeId as TypeID_,  "
                     + " Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,   "
                     + " a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber ,'0' Type "
                    + "  From Ac_Items A Where a.Deleted='0' "
                    + "  And (  A.TypeName='B'   ) "
                + "  ORDER BY A.TypeId ";
           DataTable dt = new DataTable();
           return SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
       }

       #endregion
       
       #region 判断是否有单据未审核
       /// <summary>
       /// Maps the app's bill type codes to the codes PR_BelratorQueryDraft expects, e.g. 35 is
       /// sent as 158 and 141 as 201. Codes not listed, and 66 and 34, pass through unchanged.
       /// </summary>
       public override DataTable GetNoApproved(string DbName,string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
       {
           // BillTypeID becomes the empty string only when it is null and the Billtype lookup for
           // it also gives blank. Any other value goes on to the mapping below.
           if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
           {
               BillTypeID = "";
           }
           if (BillTypeID == "35")//销售单
           {
               BillTypeID = "158";
           }
           else if (BillTypeID == "8")//进货退货单
           {
               BillTypeID = "300";
           }
           else if (BillTypeID == "66")//费用单
           {
               BillTypeID = "66";
           }
           else if (BillTypeID == "34")//销售退货单
           {
               BillTypeID = "34";
           }
           else if (BillTypeID == "7")//进货单
           {
               BillTypeID = "301";
           }
           else if (BillTypeID == "141")//客户订单
           {
               BillTypeID = "201";
           }
           else if (BillTypeID == "145")//供应商订单
           {
               BillTypeID = "202";
           }
           // All eight values go to PR_BelratorQueryDraft as strings, so dates and AudState arrive
           // in whatever form the caller gave them.
           IDataParameter[] parameters = new IDataParameter[8];
           parameters[0] = new SqlParameter("@OperatorId", OperatorId);
           parameters[1] = new SqlParameter("@StartDate", StartDate);
           parameters[2] = new SqlParameter("@EndDate", EndDate);
           parameters[3] = new SqlParameter("@BillCode", BillCode);
           parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
           parameters[5] = new SqlParameter("@sTypeId", STypeID_);
           parameters[6] = new SqlParameter("@Comment", Comment);
           parameters[7] = new SqlParameter("@AudState", AudState);
           DataTable dt = new DataTable();
           return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, dt);
       }

       #endregion

    }
}
