/*
 * Overrides data-access methods inherited from ERPA8Top95. Each request names a database, and the
 * work runs as SQL text or a stored procedure through the helper that SQLDBManger.getDbHelper
 * returns for that name. The reads cover price tracking, lists of departments, products, partners,
 * stocks, employees and charge items filtered by IxveRixMaxNumber, a per-bill summary report and a
 * draft list. The writes create a product with its prices, units and images, and a business
 * partner with its follow-up records. The private helpers EscapeSql, SqlLiteral and SqlLiteralList
 * at the end turn caller strings into pieces of SQL text. The class declares no fields, so every
 * call depends only on its parameters and the database.
 */
using DBUtility.DBManager;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Every method resolves its database helper through SQLDBManger.getDbHelper(DbName) each time
    /// it issues a statement rather than holding one. A method that runs several statements
    /// therefore issues them one after another, in the order written.
    /// </summary>
    public class ERPA8Top96 : ERPA8Top95
    {

        /// <summary>
        /// 在线调价单数据（按往来单位、客户查询价格跟踪信息）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="STYPEID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // Builds one query that lists sale-side price tracks per unit, product and partner.
            // The matching buy-side cost and discount are attached by a left join. STYPEID filters
            // only the sale side.
            StringBuilder stringBuilder = new StringBuilder();
            DataTable dataTable = new DataTable();

            // text holds the extra WHERE conditions for the sale alias and text2 the same
            // conditions for the Buy alias. Both come from the same inputs because each subquery
            // needs its own table prefix.
            string text = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    // A comma in PTypeID switches to an IN list built by SqlLiteralList: "P1, P2"
                    // becomes in('P1','P2') and "12,13" stays in(12,13). A single id is compared
                    // with = after its quotes are doubled.
                    if (PTypeID.Split(new char[] { ',' }).Length == 1)
                    {
                        text = " and  sale.PtypeID='" + EscapeSql(PTypeID) + "' ";
                    }
                    else
                    {
                        text = " and sale.PtypeID in(" + SqlLiteralList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    // Fallback to a single equality filter on the whole PTypeID text if building
                    // the list throws.
                    text = " and  sale.PtypeID='" + EscapeSql(PTypeID) + "' ";
                }
            }
            // An empty BTypeID adds no partner condition, so tracks for every partner of the
            // matching products are returned.
            if (BTypeID.Trim() != "")
            {
                text = text + " and sale.BtypeID='" + EscapeSql(BTypeID) + "' ";
            }
            string text2 = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    if (PTypeID.Split(new char[] { ',' }).Length == 1)
                    {
                        text2 = " and  Buy.PtypeID='" + EscapeSql(PTypeID) + "' ";
                    }
                    else
                    {
                        text2 = " and Buy.PtypeID in(" + SqlLiteralList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    text2 = " and  Buy.PtypeID='" + EscapeSql(PTypeID) + "' ";
                }
            }
            if (BTypeID.Trim() != "")
            {
                text2 = text2 + " and Buy.BtypeID='" + EscapeSql(BTypeID) + "' ";
            }


            // The sale rows drive the result. CostPrice and buydiscount come from the buy subquery
            // and fall back to 0.00 when no buy track has the same UnitID_, PTypeID_ and BTypeID_,
            // so a sale row is kept even without purchase history. Inside the buy subquery a null
            // DiscountRate reads as 1.00, so 0.00 here means no match at all.
            stringBuilder.Append(" select sale.*,isnull(cast(buy.CostPrice as decimal(18,2)),'0.00')  " + "CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            // SalePrice is cast to 2 decimals and salediscount to 4, and a null discount reads as
            // 1.00. CONVERT style 120 into varchar(10) keeps only the yyyy-mm-dd part of
            // TrackTime. BuyDate is an empty column here, so both subqueries expose the same set
            // of columns.
            stringBuilder.Append(" isnull(cast(SALE.PRICE as decimal(18,2)),'0.00') " + " SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount ,CONVERT(VARCHAR( 10) ,sale.TrackTime,120) SaleDate,''  " + " " + "BuyDate   ");
            // Units are matched by name: the track's uid finds a PType_Units row, and that row's
            // FullName finds the Belrator_units row supplying UnitID_. PType_Price is joined only
            // by product, and any repeated rows that join produces are collapsed by the GROUP BY
            // below.
            stringBuilder.Append("   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            // where 1=1 lets text, which begins with " and", be appended whether or not any filter
            // was built.
            stringBuilder.Append("  where 1=1 " + text + " AND ");
            stringBuilder.Append("  sale.PtypeID=c.PTypeID  AND SALE.STYPEID='" + EscapeSql(STYPEID) + "' AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            stringBuilder.Append("  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate,sale.TrackTime ");
            stringBuilder.Append("              )sale    left join (   ");
            stringBuilder.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            stringBuilder.Append("  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount,'' SaleDate,CONVERT(VARCHAR( 10) ,Buy.TrackTime,120)  BuyDate   ");
            stringBuilder.Append("  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            // The buy subquery repeats the same unit mapping against PriceTrack_Buy and is
            // filtered by text2 but not by STYPEID.
            stringBuilder.Append("  where 1=1 " + text2 + "   AND  ");
            stringBuilder.Append("  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            // The join keys leave out TrackTime. A sale row therefore repeats once for each
            // distinct buy track (time, price, discount) of the same unit, product and partner,
            // and appears once with zero cost when there is none.
            stringBuilder.Append("  group by b.UnitID_,BtypeID ,Buy.TrackTime,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate )buy on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_    and sale.BTypeID_=buy.BTypeID_ ");


            // The assembled text runs through sql_table with the empty dataTable.
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dataTable);
        }

        /// <summary>
        /// 新增商品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Creates a product from a JSON payload. The QP_Gp_InsertP procedure inserts the base
            // row, and the new TypeID is then looked up by UserCode and FullName. That TypeID keys
            // the price row, the unit rows and the images. The method returns the TypeID, or an
            // empty string when the lookup finds nothing.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // BelratorValue must deserialize into InsertP. Its Unit1 to Unit3, UnitRate2,
            // UnitRate3 and ImageList fields drive the steps after the base insert.
            InsertP tablesc = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            // The keys are the procedure's parameter names. Fields the payload does not carry are
            // sent as fixed defaults such as "0", "1" or empty strings.
            dictionary2["customitemid"] = "";
            dictionary2["customitemfrom"] = "";
            dictionary2["customitemname"] = "";
            dictionary2["customitemrefid"] = "";
            dictionary2["dbname"] = "Ptype";
            dictionary2["ParId"] = tablesc.Parid;
            dictionary2["UserCode"] = tablesc.UserCode;
            dictionary2["FullName"] = tablesc.FullName;
            dictionary2["Pycode"] = tablesc.NamePy;
            // Name takes FullName as well, and autotypepycode further down repeats Type.
            dictionary2["Name"] = tablesc.FullName;
            dictionary2["Standard"] = tablesc.Standard;
            dictionary2["Type"] = tablesc.Type;
            dictionary2["Area"] = tablesc.Area;
            dictionary2["UnitsType"] = "1";
            dictionary2["UnitRate1"] = "0";
            dictionary2["UnitRate2"] = "0";
            dictionary2["UsefulLifeMonth"] = "0";
            dictionary2["UsefulLifeDay"] = "0";
            dictionary2["Comment"] = tablesc.Comment;
            dictionary2["ColorGroupID"] = "0";
            dictionary2["SizeGroupID"] = "0";
            dictionary2["EntryCode"] = tablesc.Barcode;
            dictionary2["IfSerial"] = "0";
            dictionary2["SerialCount"] = "0";
            dictionary2["ValidDays"] = "0";
            dictionary2["DwgNo"] = "";
            dictionary2["PreBuyPrice1"] = tablesc.BuyPrice1; ;
            dictionary2["PreBuyPrice2"] = tablesc.BuyPrice2;
            dictionary2["PreBuyPrice3"] = tablesc.BuyPrice3;
            dictionary2["PreBuyPrice4"] = tablesc.BuyPrice4;
            dictionary2["PreBuyPrice5"] = tablesc.BuyPrice5;
            dictionary2["TopBuyPrice"] = tablesc.TopBuyPrice;
            dictionary2["PreSalePrice1"] = tablesc.SalePrice1;
            dictionary2["PreSalePrice2"] = tablesc.SalePrice2;
            dictionary2["PreSalePrice3"] = tablesc.SalePrice3;
            dictionary2["PreSalePrice4"] = tablesc.SalePrice4;
            dictionary2["PreSalePrice5"] = tablesc.SalePrice5;
            dictionary2["PreSalePrice6"] = tablesc.SalePrice6;
            dictionary2["PreSalePrice7"] = tablesc.SalePrice7;
            dictionary2["PreSalePrice8"] = tablesc.SalePrice8;
            dictionary2["PreSalePrice9"] = tablesc.SalePrice9;
            dictionary2["PreSalePrice10"] = tablesc.SalePrice10;
            dictionary2["RetailPrice"] = tablesc.RetailPrice;
            dictionary2["TopSalePrice"] = tablesc.TopSalePrice;
            dictionary2["LowSalePrice"] = tablesc.LowSalePrice;
            dictionary2["Brand"] = "";
            dictionary2["Import"] = "";
            dictionary2["GeneralType"] = "";
            dictionary2["GeneralDwgNo"] = "";
            dictionary2["Property"] = "";
            dictionary2["PackageQty"] = "";
            dictionary2["Weight"] = "0";
            dictionary2["TaxNumber"] = "";
            dictionary2["Taxrate"] = "0";
            // A missing BTypeID_ is sent as an empty string rather than null.
            dictionary2["BTypeID"] = tablesc.BTypeID_ == null ? "" : tablesc.BTypeID_;
            dictionary2["FcUnit"] = "";
            dictionary2["FcPrice"] = "0";
            dictionary2["integral"] = "0";
            dictionary2["autotypepycode"] = tablesc.Type;
            // All four unit ids start at "1". When Unit1 is given, they are overwritten after the
            // insert with that unit's UnitsId.
            dictionary2["baseUnitid"] = "1";
            dictionary2["StockUnitId"] = "1";
            dictionary2["BuyUnitId"] = "1";
            dictionary2["SaleUnitId"] = "1";
            dictionary2["AssistantUnitId"] = "";
            dictionary2["ProduceUnitId"] = "";
            dictionary2["IfUseEntryCode"] = "0";
            dictionary2["IfUseGoodsNum"] = "0";
            dictionary2["BuyDefaultRate"] = "1";
            dictionary2["SaleDefaultRate"] = "1";
            dictionary2["isservice"] = "0";
            dictionary2["sortid"] = "2";
            dictionary2["Omuse"] = "0";
            dictionary2["omprice"] = "0";
            string result = "";
            // The procedure's result table is copied but not inspected. Whether the later steps
            // run depends only on the TypeID lookup that follows.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dt, dictionary2).Copy();
            DataTable dataTable;
            // The new product is found again by the UserCode and FullName pair. If another product
            // shares both values, whichever row the query returns first is used.
            string sqltxet = "select typeid from ptype where usercode='" + EscapeSql(tablesc.UserCode) + "' and fullname='" + EscapeSql(tablesc.FullName) + "' ";
            dataTable = SQLDBManger.getDbHelper(DbName).Query(sqltxet).Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                result = dataTable.Rows[0][0].ToString();
                // Only PreSalePrice1 to PreSalePrice7 reach PType_Price here; SalePrice8 to
                // SalePrice10 were sent only to the procedure. The prices are inserted as quoted
                // text, exactly as the payload holds them.
                string sql = " insert into PType_Price(PTypeID,PreBuyPrice1,PreBuyPrice2,PreBuyPrice3,PreBuyPrice4,PreBuyPrice5,PreSalePrice1,PreSalePrice2,PreSalePrice3,   PreSalePrice4,PreSalePrice5,PreSalePrice6,PreSalePrice7,RetailPrice,TopSalePrice,TopBuyPrice,LowSalePrice)   values('" + dataTable.Rows[0][0].ToString() + "','" + tablesc.BuyPrice1 + "','" + tablesc.BuyPrice2 + "','" + tablesc.BuyPrice3 + "','" + tablesc.BuyPrice4 + "','" + tablesc.BuyPrice5 + "','" + tablesc.SalePrice1 + "','" + tablesc.SalePrice2 + "','" + tablesc.SalePrice3 + "','" + tablesc.SalePrice4 + "','" + tablesc.SalePrice5 + "','" + tablesc.SalePrice6 + "','" + tablesc.SalePrice7 + "','" + tablesc.RetailPrice + "','" + tablesc.TopSalePrice + "','" + tablesc.TopBuyPrice + "','" + tablesc.LowSalePrice + "') ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                // newsql collects the PType_Units_Ext inserts for all three units so they run
                // together after the unit lookups.
                string newsql = "";
                // Unit1 becomes the base unit. Its PType_Units_Ext row has rate 1 and
                // IsDefaultUnit 1, and the product's sale, buy, stock, job and base unit columns
                // are pointed at it.
                if (tablesc.Unit1 != "")
                {
                    // Units are matched by FullName only, and the first matching row is used.
                    string sqltxt = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit1) + "';";
                    DataTable dataTable2 = SQLDBManger.getDbHelper(DbName).Query(sqltxt).Tables[0];
                    if (dataTable2.Rows.Count > 0)
                    {
                        // This path leaves AssistantUnitId as the procedure set it.
                        string newpriceparan = " update ptype set SaleUnitId='" + dataTable2.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dataTable2.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dataTable2.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dataTable2.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dataTable2.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + EscapeSql(tablesc.UserCode) + "' and fullname='" + EscapeSql(tablesc.FullName) + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(newpriceparan);
                        newsql = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable2.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        // An unknown unit name is created with UserCode and FullName both set to
                        // it. It is then read back to obtain the generated UnitsId.
                        string insertpriceType = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(tablesc.Unit1) + "','" + EscapeSql(tablesc.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insertpriceType);
                        string sqltx = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit1) + "';";
                        DataTable dataTable4 = SQLDBManger.getDbHelper(DbName).Query(sqltx).Tables[0];
                        if (dataTable4.Rows.Count > 0)
                        {
                            newsql = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable4.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                            // When the unit had to be created, AssistantUnitId is also set to it,
                            // alongside the other unit columns.
                            string newpriceparan2 = " update ptype set SaleUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dataTable4.Rows[0]["UnitsId"].ToString() + "' where usercode='" + EscapeSql(tablesc.UserCode) + "' and fullname='" + EscapeSql(tablesc.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(newpriceparan2);
                        }
                    }
                }
                // Unit2 and Unit3 are secondary units, stored with IsDefaultUnit 0 and the rate
                // from the payload.
                if (tablesc.Unit2 != "")
                {
                    // An empty rate becomes 0. SqlLiteral then leaves numbers bare and quotes
                    // anything else, so "12" goes in as 12 and "12 pcs" as '12 pcs'.
                    if (tablesc.UnitRate2 == "")
                    {
                        tablesc.UnitRate2 = "0";
                    }
                    tablesc.UnitRate2 = SqlLiteral(tablesc.UnitRate2);
                    string sqltxt2 = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit2) + "';";
                    DataTable dataTable6 = SQLDBManger.getDbHelper(DbName).Query(sqltxt2).Tables[0];
                    if (dataTable6.Rows.Count > 0)
                    {
                        // Appended after any Unit1 statement; each queued insert ends with a
                        // semicolon so the batch stays separable.
                        newsql = newsql + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable6.Rows[0]["UnitsId"].ToString() + ",0," + tablesc.UnitRate2 + ",0,N''); ";
                    }
                    else
                    {
                        string insertpriceType2 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(tablesc.Unit2) + "','" + EscapeSql(tablesc.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insertpriceType2);
                        string sqltx2 = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit2) + "';";
                        DataTable dataTable8 = SQLDBManger.getDbHelper(DbName).Query(sqltx2).Tables[0];
                        if (dataTable8.Rows.Count > 0)
                        {
                            newsql = newsql + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable8.Rows[0]["UnitsId"].ToString() + ",0," + tablesc.UnitRate2 + ",0,N''); ";
                        }
                    }
                }
                if (tablesc.Unit3 != "")
                {
                    if (tablesc.UnitRate3 == "")
                    {
                        tablesc.UnitRate3 = "0";
                    }
                    tablesc.UnitRate3 = SqlLiteral(tablesc.UnitRate3);
                    string sqltxt3 = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit3) + "';";
                    DataTable dataTable10 = SQLDBManger.getDbHelper(DbName).Query(sqltxt3).Tables[0];
                    if (dataTable10.Rows.Count > 0)
                    {
                        newsql = newsql + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable10.Rows[0]["UnitsId"].ToString() + ",0," + tablesc.UnitRate3 + ",0,N''); ";
                    }
                    else
                    {
                        string insertpriceType3 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(tablesc.Unit3) + "','" + EscapeSql(tablesc.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insertpriceType3);
                        string sqltx3 = "   select * from PType_Units where FullName ='" + EscapeSql(tablesc.Unit3) + "';";
                        DataTable dataTable12 = SQLDBManger.getDbHelper(DbName).Query(sqltx3).Tables[0];
                        if (dataTable12.Rows.Count > 0)
                        {
                            newsql = newsql + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dataTable.Rows[0][0].ToString() + "'," + dataTable12.Rows[0]["UnitsId"].ToString() + ",0," + tablesc.UnitRate3 + ",0,N''); ";
                        }
                    }
                }
                // Runs all queued unit extension inserts at once. newsql is still empty here when
                // Unit1, Unit2 and Unit3 are all empty strings.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(newsql);
                DataTable newtable = new DataTable();
                // Image handling sits inside this try. Any failure in it, such as bad base64 or a
                // file error, ends image processing while the TypeID is still returned.
                try
                {
                    // The table built from ImageList is read for an Image column holding base64
                    // data and a NubCount column naming the image slot.
                    newtable = ERPA8Top90.ToDataTable(tablesc.ImageList);
                    int Count = newtable.Rows.Count;

                    for (int i = 0; i < newtable.Rows.Count; i++)
                    {
                        // Rows with a blank Image are skipped, leaving that slot's stored pictures
                        // unchanged.
                        if (!string.IsNullOrEmpty(newtable.Rows[i]["Image"].ToString().Trim()))
                        {
                            // Convert.FromBase64String throws FormatException on text that is not
                            // valid base64. That exception reaches the outer catch and stops the
                            // remaining rows as well.
                            Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(newtable.Rows[i]["Image"].ToString().Trim())));
                            // The UserData\ptype folder under the application root is created on
                            // first use.
                            string appBasePath = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                            if (!Directory.Exists(appBasePath))
                            {
                                Directory.CreateDirectory(appBasePath);
                            }

                            // The name is FullName + UserCode + the 1-based row position + ".jpg",
                            // so FullName "Tea" with UserCode "T01" on the first row gives
                            // "TeaT011.jpg". Path.GetFileName keeps only the part after any path
                            // separator in that text.
                            string imgFileName = Path.GetFileName(tablesc.FullName + tablesc.UserCode + (i + 1) + ".jpg");
                            string serverpath = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imgFileName;

                            string filevalpath = "UserData/ptype/" + imgFileName;
                            // The bitmap is written through Server.MapPath on the relative path.
                            // It is then read back from serverpath, built on the same folder, so
                            // the stored bytes are those saved on disk.
                            bitmap.Save(HttpContext.Current.Server.MapPath(filevalpath));
                            bitmap.Dispose();
                            // buffer ends up holding the full file contents, and both table writes
                            // below store those bytes.
                            FileStream fileStream = new FileStream(serverpath, FileMode.Open);
                            byte[] buffer = new byte[fileStream.Length];
                            buffer = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                            fileStream.Close();

                            // Each table write has its own empty catch, so a failure on
                            // Belrator_PtypeImage does not stop the PType_Picture write.
                            try
                            {
                                // Belrator_PtypeImage is keyed by product and NubCount. An
                                // existing slot is updated; otherwise a row is inserted with the
                                // current time formatted as text.
                                string sqllook = "select * from Belrator_PtypeImage where ptypeid_='" + result + "'  and NubCount='" + EscapeSql(newtable.Rows[i]["NubCount"].ToString()) + "'  ";
                                DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sqllook).Tables[0];
                                if (dt2.Rows.Count > 0)
                                {

                                    sqllook = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + result + "' and  NubCount='" + EscapeSql(newtable.Rows[i]["NubCount"].ToString()) + "'  ";
                                }
                                else
                                {
                                    sqllook = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", result, EscapeSql(newtable.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                                }
                                // Writre receives the SQL together with the file bytes that fill
                                // its @image parameter.
                                SQLDBManger.getDbHelper(DbName).Writre(sqllook, buffer);
                            }
                            catch
                            {
                            }


                            try
                            {
                                // NubCount is read as a position: ROW_NUMBER over OrderID picks
                                // the n-th picture of this product. With NubCount 2 and pictures
                                // at OrderIDs 7, 9 and 15, OrderID 9 is updated. With only one
                                // picture no row matches, and a new picture is inserted.
                                string sqllook = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + result + "') AS Tb WHERE rowNum=" + SqlLiteral(newtable.Rows[i]["NubCount"].ToString().Trim());
                                DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sqllook).Tables[0];
                                if (dt2.Rows.Count > 0)
                                {

                                    sqllook = "  update  PType_Picture set pic=@image where Ptypeid='" + result + "' and OrderID='" + dt2.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                }
                                else
                                {
                                    // A new picture gets an ImgURL from GenerateId, the byte
                                    // length of buffer, and a filename made of FullName followed
                                    // by the 19-character timestamp. In that timestamp the '-',
                                    // ':' and space separators are each replaced by '0'.
                                    sqllook = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", result, GenerateId() + ".jpg", buffer.Length, EscapeSql(tablesc.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));
                                }
                                SQLDBManger.getDbHelper(DbName).Writre(sqllook, buffer);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }

            }
            // Empty string when the product could not be found after the procedure ran.
            return result;
        }

        /// <summary>
        /// 保存往来单位
        /// </summary>
        /// <returns></returns>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress,
            string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID,
            string UpdateReason, string Image1, string Image2, string Image3,
            string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Creates a business partner through the Gp_InsertB procedure and then resolves its
            // TypeID. Unless that TypeID is "-1", it records follow-up data: a customer update or
            // an UpdateCustomerinsertdatashenhe call, coordinates, and a line assignment.
            // Exceptions in the follow-up steps are swallowed and the TypeID is returned
            // regardless.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            dictionary["Parid"] = Parid;
            dictionary["DbName"] = "Btype";
            dictionary["UserCode"] = UserCode;
            dictionary["FullName"] = FullName;
            // Name is FullName cut to its first 6 characters, so "ABCDEFGH" gives "ABCDEF";
            // shorter names are kept whole.
            dictionary["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;
            dictionary["Area"] = string.Empty;
            dictionary["TelAndAddress"] = TelAndAddress;
            dictionary["PostCode"] = string.Empty;
            dictionary["Person"] = string.Empty;
            dictionary["TaxNumber"] = string.Empty;
            dictionary["bankandacount"] = string.Empty;
            dictionary["Artotal00"] = "0";
            dictionary["Aptotal00"] = "0";
            // LinkComment1 is stored as the partner Comment and LinkTel1 as Tel1. The procedure's
            // own LinkComment1 and LinkTel1 parameters are sent empty.
            dictionary["Comment"] = LinkComment1;
            dictionary["Client"] = "1";
            // ARLimit is sent as the text "null", and both ARLimitTime and PaymentLTime as 9999.
            dictionary["ARLimit"] = "null";
            dictionary["ARLimitTime"] = "9999";
            dictionary["PaymentLTime"] = "9999";
            dictionary["Tel1"] = LinkTel1;
            dictionary["Tel2"] = string.Empty;
            dictionary["Tel3"] = string.Empty;
            dictionary["WWW"] = string.Empty;
            dictionary["Email"] = string.Empty;
            dictionary["Fax"] = string.Empty;
            dictionary["Bank"] = string.Empty;
            dictionary["BankName"] = string.Empty;
            dictionary["LinkMan1"] = LinkMan1;
            dictionary["LinkSex1"] = "1";
            dictionary["LinkBirthDay1"] = string.Empty;
            dictionary["LinkJob1"] = string.Empty;
            dictionary["LinkCall1"] = string.Empty;
            dictionary["LinkTel1"] = string.Empty;
            dictionary["LinkMobile1"] = LinkMobile1;
            dictionary["LinkEMail1"] = string.Empty;
            dictionary["LinkPost1"] = string.Empty;
            dictionary["LinkAddress1"] = string.Empty;
            dictionary["LinkComment1"] = string.Empty;
            dictionary["LinkMan2"] = string.Empty;
            dictionary["LinkSex2"] = "1";
            dictionary["LinkBirthDay2"] = "1980-01-01 00:00:00";
            dictionary["LinkJob2"] = string.Empty;
            dictionary["LinkCall2"] = string.Empty;
            dictionary["LinkTel2"] = string.Empty;
            dictionary["LinkMobile2"] = string.Empty;
            dictionary["LinkEMail2"] = string.Empty;
            dictionary["LinkPost2"] = string.Empty;
            dictionary["LinkAddress2"] = string.Empty;
            dictionary["LinkComment2"] = string.Empty;
            dictionary["CreateDate"] = DateTime.Now.ToString();
            dictionary["SaleZeKou"] = "1";
            dictionary["BuyZeKou"] = "1";
            // PyCode is derived from FullName by GetChineseSpell.Convert.
            dictionary["PyCode"] = GetChineseSpell.Convert(FullName);
            dictionary["Price"] = "0";
            dictionary["AreaTypeID"] = "";
            dictionary["ifStype"] = "0";
            dictionary["etypeid"] = "";
            dictionary["buyprice"] = "0";
            dictionary["consignee"] = "";
            dictionary["consigneetel"] = "";
            dictionary["consigneeaddress"] = "";
            dictionary["valeditprice"] = "0";
            // denominatedid takes GatherBTypeID. An empty value is replaced after the insert by
            // the new partner's own TypeID.
            dictionary["denominatedid"] = GatherBTypeID;
            dictionary["backlimitday"] = "0";
            dictionary["backpercent"] = "0";
            dictionary["cid"] = "1";
            dictionary["pricetrackenable"] = "1";
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dt, dictionary).Copy();
            string result = "";
            // A procedure result with no rows skips every follow-up step and returns an empty
            // string.
            if (dt.Rows.Count > 0)
            {
                // The new partner is found by UserCode and FullName. A value of "-1" here skips
                // the follow-up calls below, but the denominatedid update still runs first.
                result = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + EscapeSql(UserCode) + "' and fullname='" + EscapeSql(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // Only the non-deleted row with that TypeID is updated.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + result + "'  where typeid='" + result + "' and deleted =0 ");
                }
                try
                {
                    if (!(result == "-1"))
                    {
                        // The edition name selects which BasePhoneInterface implementation checks
                        // and updates the customer record.
                        BasePhoneInterface phoneInterfaceVersion = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // An existing customer record is updated, with TelAndAddress passed for
                        // both address arguments, and the boolean result is not acted on.
                        // Otherwise UpdateCustomerinsertdatashenhe on this class inserts one, with
                        // loginid passed twice.
                        if (phoneInterfaceVersion.UpdateCustomerifexists(DbName, result))
                        {
                            if (phoneInterfaceVersion.UpdateCustomerupdate(DbName, result, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {

                            UpdateCustomerinsertdatashenhe(DbName, "", result, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty; Latitude is not
                        // checked on its own.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, result, Longitude, Latitude);
                        }
                        // insertnewbtypeid links the partner to LineID only when one is given.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, result, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 常用收费项目列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            // Lists the non-deleted Ac_Items rows whose TypeName is 'B', ordered by TypeId, with
            // nTypeId exposed as TypeID_. Rows whose nParId equals the literal in the CASE are
            // reported with ParID '00000'; all others keep their own nParId.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            sb = new StringBuilder();
            sb.Append("   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' ");
            sb.Append(" Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber  ");
            sb.Append("       From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )       ORDER BY A.TypeId    ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 借出收费、收款类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb = new StringBuilder();
            // Same rows, order and columns as GetFeiYongCYList, plus a constant Type column of
            // '0'.
            sb.Append("   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' ");
            sb.Append(" Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber ,'0' Type  ");
            sb.Append("      From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'   )       ORDER BY A.TypeId    ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 常用部门列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string rec = "";
            rec = " ,rec ROWINDEX  ";
            // Returns non-deleted departments other than TypeID '00000' whose IxveRixMaxNumber is
            // greater than strWhere, with rec exposed as ROWINDEX and STypeID_ fixed at '00001'.
            // strWhere passes through SqlLiteral, so "350" gives IxveRixMaxNumber>350 and
            // non-numeric text is compared as a quoted literal.
            sb.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + rec + "  From Department Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlLiteral(strWhere) + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 常用商品列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string SortID = "";
            SortID = " ,SortID ROWINDEX ";
            // Products are filtered the same way on IxveRixMaxNumber and TypeID, with SortID
            // exposed as ROWINDEX and the entry code trimmed into BarCode.
            sb.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            // UseLifeDay reads 0 when UseFulLifeDay is null. The permit, colour and size columns
            // are empty placeholders, so every row has the same columns.
            sb.Append(" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            // Preprice4 is reported as RetailPrice and recprice as BuyPrice, MinSalePrice is
            // always 0, and IssueDate is an empty placeholder.
            sb.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment " + SortID + ",'' IssueDate,IxveRixMaxNumber  From PType  where TypeID<>'00000'  and deleted='0' AND IxveRixMaxNumber> " + SqlLiteral(strWhere) + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 常用往来单位列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string back = "";
            back = " ,bid ROWINDEX ";
            // Partners are filtered on IxveRixMaxNumber and TypeID like the other lists, with bid
            // exposed as ROWINDEX and STypeID_ fixed at '00001'.
            sb.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, TelAndAddress as Area,");
            sb.Append(" Tel1 as Tel,LinkMan1 as Person,LinkMobile1 as MoPhone,PostCode,TaxNumber,BankAndAcount as BankAccount,BankName,Fax,Email,");
            // ZT is '1' for TypeIDs starting 00001, '2' for those starting 00002, and NULL
            // otherwise. IsClient is emitted twice, both times as '0'.
            sb.Append(" PyCode as NamePy,Price AS PriceType,Comment,isnull(B.ARTotal,'0') as ARTotal,isnull(B.APTotal,'0') as APTotal,ARLimitTime AS ArApDate,'0' as IsClient,TelAndAddress address,CASE WHEN typeid LIKE '00001%' THEN '1' WHEN typeid LIKE '00002%' THEN '2' END AS ZT,BType.IxveRixMaxNumber,BType.etypeid ETypeID " + back);
            sb.Append("  From BType left join ");
            // Receivable and payable totals are summed per BTypeID before the left join. Each
            // partner therefore appears once, and a partner with no totals shows '0'.
            sb.Append(" (Select BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal From BType_ArApTotal Group by BTypeID) B ");
            sb.Append(" on B.BTypeID=BType.TypeID where TypeID<>'00000' and deleted='0' and BType.IxveRixMaxNumber>" + SqlLiteral(strWhere) + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 常用仓库列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string kid = "";
            kid = " ,kid RowIndex  ";
            // Stocks are filtered on IxveRixMaxNumber and TypeID like the other lists, with kid
            // exposed as RowIndex and the row's own STypeID passed through.
            sb.Append(" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + kid + " From Stock Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlLiteral(strWhere) + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 常用经手人列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string eid = "";
            eid = " ,eid RowIndex  ";
            // IsEmployee is '0' for TypeID '00001' and '1' for every other row; address is
            // reported as Area and eid as RowIndex.
            sb.Append(" Select STypeID as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            sb.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,PyCode AS NamePy,Comment,IxveRixMaxNumber" + eid + " From Employee");
            sb.Append(" where TypeID<>'00000' and deleted='0' AND IxveRixMaxNumber>" + SqlLiteral(strWhere) + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 事务单据明细报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "")
            {
            }

            // Builds one summary row per bill in BillNumberID for one bill type, with the SQL
            // chosen by IsBusiness. "Woolaudit" and "Wooldraft" read BillIndex rows with
            // draft='1'. "Woolprocess" reads rows with draft='0' along with their image
            // attachments, and "Woolorder" reads OrderIndex. Any other IsBusiness value leaves the
            // text blank.
            StringBuilder sb = new StringBuilder();
            string sortsql = "";
            // BillNumberID is converted once into a comma-separated literal list and reused in
            // every IN clause: "101,102" stays 101,102 and "A1" becomes 'A1'.
            BillNumberID = SqlLiteralList(BillNumberID);

            // SortID picks the ORDER BY template: 1 is quantity descending, 2 quantity ascending,
            // 3 total descending, 4 total ascending. {0} and {1} are filled per branch with that
            // branch's quantity and total expressions. Any other or null SortID leaves sortsql
            // empty, so no ORDER BY is added.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sortsql = " order by {0} desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sortsql = " order by {0} asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sortsql = " order by {1} desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sortsql = " order by {1} asc  ";
                }
            }

            // BillB names the detail table whose MQTY is summed into g.qty and defaults to
            // MoveBill. BillTypeID "11" selects SALEBILL and keeps it, because the chain below
            // starts testing at "45" and none of its values match "11".
            string BillB = "MoveBill";

            if (BillTypeID == "11")
            {
                BillB = "SALEBILL";
            }
            if (BillTypeID == "6")
            {
                BillB = "BuyBackBill";
            }
            if (BillTypeID == "45")
            {
                BillB = "SaleBackBill";
            }
            else if (BillTypeID == "34")
            {
                BillB = "BuyBill";
            }
            else if (BillTypeID == "66")
            {
                BillB = "PayBill";
            }
            else if (BillTypeID == "4")
            {
                BillB = "gatheringBill";
            }
            else if (BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
            {
                BillB = "MoneyBill";
            }
            else if (BillTypeID == "139")
            {
                BillB = "givebill";
            }
            else if (BillTypeID == "201" || BillTypeID == "202")
            {
                BillB = "otherinoutbill";
            }
            else if (BillTypeID == "305")
            {
                BillB = "retailbill";
            }
            else if (BillTypeID == "17")
            {
                BillB = "movebill";
            }
            else if (BillTypeID == "160")
            {
                BillB = "SaleGoodsExchangeBill";
            }

            // updeta3, updeta4 and updeta5 hold the SumQty, FreeTotal and BillTotal select items,
            // and qtynum holds the join that supplies g.qty; each branch below fills them.
            string qtynum = "";
            string updeta3 = "";
            string updeta4 = "";
            string updeta5 = "";
            // The ORDER BY sorts on the numbers behind SumQty ({0}) and SumTotal ({1}): SQL Server takes a
            // select-list alias there only on its own, and a money bill's SumQty is ''.
            string qtyKey = "abs(g.qty)";
            switch (IsBusiness)
            {
                case "Woolaudit":
                case "Wooldraft":
                    // For bill types 4, 66, 158 and 36, SumQty, FreeTotal and BillTotal are blank
                    // and no g join is added.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        updeta3 = " '' as SumQty,";
                        qtynum = "";
                        updeta4 = " '' as FreeTotal,";
                        updeta5 = " '' as BillTotal,";
                        qtyKey = "(select null)";
                    }
                    else if (BillTypeID == "160")
                    {
                        // For bill type 160, g adds the negated sum of InOrOut='I' lines to the
                        // sum of InOrOut='O' lines, so 5 in and 8 out give qty 3. Because g.qty
                        // keeps its sign here, the sort key is g.qty rather than its absolute
                        // value.
                        updeta3 = "  CASE WHEN Cast( g.qty   as int)=  g.qty   THEN Cast(Cast( g.qty    as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( g.qty   as decimal(22,8)) as varchar(200)) END as SumQty,";
                        qtyKey = "g.qty";
                        qtynum = " ,(SELECT a.QTY+b.QTY QTY FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I'  GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                        updeta4 = " CASE WHEN Cast(  a.preferencemoney  as int)=  a.preferencemoney  THEN Cast(Cast(  a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.preferencemoney  as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                        updeta5 = " CASE WHEN Cast( a.totalmoney - a.preferencemoney  as int)= a.totalmoney - a.preferencemoney   THEN Cast(Cast( a.totalmoney - a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.totalmoney - a.preferencemoney   as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                    }
                    else
                    {
                        // Other bill types sum MQTY from BillB per bill and show its absolute
                        // value. FreeTotal is abs(preferencemoney) and BillTotal is
                        // abs(totalmoney) minus that, so totalmoney -200 with preferencemoney 15
                        // gives 185.
                        updeta3 = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,";
                        qtynum = " left join (select BillNumberId,SUM(MQTY) AS qty FROM " + BillB + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                        updeta4 = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                        updeta5 = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                    }
                    // BillIndex is left-joined to its lookup tables, so a bill without a matching
                    // employee, stock or partner still appears, with ISNULL giving blank names.
                    // PayATypeID falls back to ac_items.nTypeId when TypeId is blank. Commnet is
                    // filled from a.explain and Explain from a.Comment.
                    sb.Append(" select  a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.DTypeId dTypeID_,A.Stypeid STypeID,SType.FullName STypeName,CASE WHEN ac_items.TypeId='' THEN ac_items.nTypeId ELSE ac_items.TypeId END  PayATypeID, ac_items.fullname PayMoneyAccount, a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                    sb.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + updeta3);
                    // SumTotal and ReTotal are cast to 2 decimals in this branch, unlike the 8
                    // used elsewhere.
                    sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal," + updeta4 + updeta5);
                    sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                    sb.Append(" from BillIndex a  left join SType on SType.TypeId=A.Stypeid   left join ac_items on ac_items.nid=a.atypeid     left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid " + qtynum);
                    // Only rows of the given bill type with draft='1' and redword='0' are
                    // returned, and sorting by total uses abs(a.totalmoney).
                    sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + EscapeSql(BillTypeID) + "' and draft ='1' and redword='0'  " + string.Format(sortsql, qtyKey, "abs(a.totalmoney)"));
                    break;
                case "Woolprocess":
                    #region
                    // In this branch employees b and f are inner-joined through the WHERE, so a
                    // bill whose etypeid matches no employee is dropped. Each png or jpg
                    // attachment in BillAttachFiles adds a row carrying its data as FileName.
                    // These bill types have no quantity join.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        sb.Append(" select BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount, A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" '' AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                        sb.Append(" '' as FreeTotal ,");
                        sb.Append(" '' as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                        sb.Append(" from employee b,employee f ");
                        sb.Append("  ,BillIndex a  left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg')  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        sb.Append(" where a.etypeid=b.typeId and f.typeid=a.etypeid   ");
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + EscapeSql(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "(select null)", "abs(a.totalmoney)"));

                    }
                    else if (BillTypeID == "17")
                    {
                        if (BillTypeID == "160")
                        {
                            qtynum = " ,(SELECT a.QTY+b.QTY QTY FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                        }
                        else
                        {
                            // g sums MQTY per bill from BillB, which is movebill for type 17, and
                            // is tied to each bill by g.BillNumberId in the WHERE.
                            qtynum = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + BillB + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                        }

                        // Bill type 17 takes SumTotal and the sort total from totalinmoney rather
                        // than totalmoney. Its stock and employees must match through the inner
                        // joins in the WHERE.
                        sb.Append(" select  BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" isnull(d.fullname,'') AS KTypeName, a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                        sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,");
                        sb.Append(" CASE WHEN Cast(abs(a.totalinmoney)-abs(a.preferencemoney) as int)=abs(a.totalinmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                        sb.Append(" from employee b,Stock d, employee f   " + qtynum + "");
                        sb.Append("  ,BillIndex a   left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid and g.BillNumberId=a.BillNumberId   ");
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and  a.billtype='" + EscapeSql(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalinmoney)"));

                    }
                    else
                    {
                        if (BillTypeID == "160")
                        {
                            // For bill type 160, g exposes only QTY and no BillNumberId, so the
                            // WHERE below omits the g.BillNumberId condition for that type.
                            qtynum = " ,(SELECT a.QTY+b.QTY QTY FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                        }
                        else
                        {
                            qtynum = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + BillB + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                        }

                        sb.Append(" select  BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" isnull(d.fullname,'') AS KTypeName, a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                        sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,");
                        sb.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                        sb.Append(" from employee b,Stock d, employee f   " + qtynum + "");
                        sb.Append("  ,BillIndex a  left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        // The stock and employee matches are inner conditions here too, so a bill
                        // without a matching stock is left out.
                        sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   " + (BillTypeID == "160" ? "" : " and g.BillNumberId=a.BillNumberId "));
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and  a.billtype='" + EscapeSql(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalmoney)"));
                    }
                    #endregion
                    break;
                case "Woolorder":
                    // Woolorder reads OrderIndex instead of BillIndex and applies no draft filter.
                    // isUsed is 1 when the summed ReachQty of the order's lines is above 0.
                    sb.Append(" select  a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.DtypeId dTypeID_,ReachDate ToDate,A.Stypeid STypeID,SType.FullName STypeName,'' PayATypeID ,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed, ''"
  + " "
  + " "
 + " PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   ");
                    sb.Append(" d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName,a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");
                    sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   ");
                    // SumTotal and BillTotal are totalmoney less totalmoney times (1 - Discount).
                    // With totalmoney 200 and Discount 0.9, g.Discount is 0.1 and the total is
                    // 180. FreeTotal is fixed at '0' and ReTotal comes from NCustomerTotal.
                    sb.Append("   CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as SumTotal ,");
                    sb.Append("  '0' FreeTotal, CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                    sb.Append("   case WHEN Cast( abs(a.NCustomerTotal) as int)= abs(a.NCustomerTotal) THEN Cast(Cast( abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200)) END   as ReTotal ");
                    sb.Append(" from OrderIndex a   left join SType on SType.TypeId=A.Stypeid    LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid  ");
                    sb.Append(" left  join (SELECT billNumberID,SUM(ReachQty) AS ReachQty FROM OrderBill ");
                    // g sums QTY divided by MUnitRate, a null rate counting as 1, over non-gift
                    // lines. It also groups by Discount, so an order whose lines use two discount
                    // values yields two rows.
                    sb.Append("  GROUP BY billNumberID) Ob on Ob.BillNumberId=a.BillNumberId  left join (select BillNumberId, SUM(QTY/isnull(MUnitRate,1)) AS qty,(1-Discount) as Discount FROM OrderBill ");
                    sb.Append(" where BillNumberId in(" + BillNumberID + ") AND IsGift='0' group by Discount,BillNumberId) g on g.BillNumberId=a.BillNumberId ");
                    sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + EscapeSql(BillTypeID) + "' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalmoney)-abs(a.totalmoney*g.Discount)"));

                    break;

                default:
                    // Any other IsBusiness value leaves the query text blank.
                    sb.Append("  ");
                    break;
            }



            DataTable newtb = new DataTable();

            // The text built above runs through sql_table into a new table.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), newtb);
        }

        /// <summary>
        /// 订单未审核表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="AudState"></param>
        /// <returns></returns>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate,
             string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // Filtering is delegated to the PR_Belratorsql_tableDraft procedure. A null BillTypeID
            // becomes an empty string only when Billtype.GetBillTypeid also returns blank for it.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            // Some client bill type ids are translated before the call: 35 to 158, 8 to 300, 7 to
            // 301, 141 to 201 and 145 to 202. 66, 34 and any other value pass unchanged.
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
            // Every filter travels as a SqlParameter rather than being spliced into SQL text, and
            // STypeID_ is sent as @sTypeId.
            SqlParameter[] parameters = new SqlParameter[]
			{
                new SqlParameter("@OperatorId",OperatorId),                
				new SqlParameter("@StartDate", StartDate),
				new SqlParameter("@EndDate", EndDate),
                new SqlParameter("@BillCode",BillCode),
                new SqlParameter("@BillTypeID",BillTypeID),
                new SqlParameter("@sTypeId",STypeID_),
                new SqlParameter("@Comment",Comment),
               new SqlParameter("@AudState",AudState),
			};
            DataTable dt = new DataTable();
            string sqlStr = "PR_Belratorsql_tableDraft";
            return SQLDBManger.getDbHelper(DbName).RunProcedure(sqlStr, parameters, dt);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, turning it's
        /// into it''s. Null stays null, and concatenating null into a string adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns one value into a SQL literal, and null gives an empty string rather than a
        /// literal. Trimmed text that parses as a plain decimal or matches a 0x hex literal is
        /// returned bare, so " -12.50 " gives -12.50. Anything else is quoted with inner quotes
        /// doubled, after one pair of surrounding quotes is removed. Both 'abc' and abc give 'abc',
        /// and an empty string gives ''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            if (value == null)
            {
                return "";
            }
            string item = value.Trim();
            decimal number;
            // Only a leading sign and a decimal point are allowed, with the invariant culture;
            // thousands separators and exponents are not, so "1e3" is quoted as '1e3'.
            if (decimal.TryParse(item, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number)
                || Regex.IsMatch(item, "^0[xX][0-9A-Fa-f]+$"))
            {
                return item;
            }
            if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
            {
                item = item.Substring(1, item.Length - 2);
            }
            return "'" + item.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Splits on commas and converts each item with SqlLiteral, keeping empty items, so "1, a,"
        /// gives 1,'a',''. Null gives an empty string.
        /// </summary>
        private static string SqlLiteralList(string values)
        {
            if (values == null)
            {
                return "";
            }
            return string.Join(",", values.Split(new char[] { ',' }).Select(v => SqlLiteral(v)).ToArray());
        }
    }
}
