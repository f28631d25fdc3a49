/*
 * Builds and runs SQL Server text for three phone-interface operations against the database picked
 * by DbName: a per-unit buy and sale price tracking lookup, creation of a product with its units
 * and pictures, and a bill summary report. Every method assembles SQL by string concatenation and
 * runs it through SQLDBManger.getDbHelper(DbName). User-supplied text goes through SqlText, which
 * doubles single quotes, and the report's bill-number list goes through SqlInList. Product
 * creation runs in a fixed order: stored procedure, id lookup, unit records, one batch of unit
 * extension rows, then one upsert into each of two picture tables per image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Web;
using System.Drawing.Imaging;
using System.Data.OleDb;

using System.Data.Common;
using DBUtility.DBManager;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using System.Web.Services;
using Newtonsoft.Json.Converters;
using Model;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides three methods of ERPV3IITop96 and adds two private quoting helpers used only
    /// inside this class.
    /// </summary>
    public class ERPV3IITop97 : ERPV3IITop96
    {
        /// <summary>
        /// Returns one row per product unit that has a tracked buy price or sale price, optionally
        /// narrowed to one or more products and one business unit. Returns rows with the dates,
        /// unit, product id, summed prices and discounts.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            string newwhere = "";  //主要用来传递给进销价的条件
            // Holds the same product filter, rewritten against the ptype alias, for the base
            // product and unit set; the BTypeID filter is never added to it.
            string newwheres = "";


            if (PTypeID.Trim() != "")
            {
                // Quotes are doubled first, and any parentheses are then removed so that the
                // caller's text cannot close or open the in(...) list built below.
                PTypeID = SqlText(PTypeID).Replace("(", "").Replace(")", "");
                try
                {
                    // With one id the filter is an equality; with several, e.g. "12,34", it
                    // becomes " and a.PtypeID in(12,34) ".
                    if (PTypeID.Split(',').Length == 1)
                    {
                        newwhere = " and  a.PtypeID='" + PTypeID + "' ";
                        newwheres = " and  ptype.typeId='" + PTypeID + "' ";
                    }
                    else
                    {
                        newwhere = " and a.PtypeID in(" + PTypeID + ") ";
                        newwheres = " and  ptype.typeId in(" + PTypeID + ") ";
                    }
                    // Turns the unquoted list into a quoted one by wrapping each bracket and
                    // comma: in(12,34) becomes in('12','34'). Items are not trimmed, so "12, 34"
                    // yields '12',' 34'.
                    if ((newwhere).Contains(','))
                    {
                        newwhere = newwhere.Replace("(", "('").Replace(",", "','").Replace(")", "')");
                        newwheres = newwheres.Replace("(", "('").Replace(",", "','").Replace(")", "')");
                    }
                }
                catch
                {
                    // Falls back to a single equality on the whole id text.
                    newwhere = " and  a.PtypeID='" + PTypeID + "' ";
                    newwheres = " and  ptype.typeId='" + PTypeID + "' ";
                }
            }
            // The business unit narrows only the buy and sale tracking subqueries; the base
            // product set stays unfiltered by it.
            if (BTypeID.Trim() != "")
            {
                newwhere += " and a.BtypeID='" + SqlText(BTypeID) + "' ";
            }


            // The requested BTypeID is echoed as a constant BTypeID_ column, not read from the
            // tracking rows, so it is the passed value (possibly empty) on every row.
            sb.Append("  select SaleDate,BuyDate, ptype.UnitID_,'" + SqlText(BTypeID) + "' BTypeID_,"
                + "ptype.ptypeid PTypeID_,SUM(buypricedt.CostPrice) AS CostPrice, ");
            sb.Append(" SUM(salepricedt.SalePrice) AS SalePrice,BuyDiscount,SaleDiscount from ");
            // Base set: each product paired with each of its Belrator_PTypeUnits unit ids,
            // narrowed by newwheres.
            sb.Append(" ( SELECT typeid ptypeid,UnitID_ FROM   Belrator_PTypeUnits, dbo.ptype ");
            sb.Append("  WHERE   ptype.typeId=Belrator_PTypeUnits.PTypeID_    " + newwheres + " ) ");
            // Buy side: PriceTrack_Buy rows mapped to a Belrator unit id through the PType_Units
            // full name, with a missing price read as 0 at four decimals.
            sb.Append("   ptype  left join ( SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,      ");
            sb.Append("  Cast(ISNULL(a.Price,'0') as decimal(18,4))   AS  CostPrice ,  ");
            // A missing or empty TrackTime gives ''; otherwise style 120 cut to varchar(10) keeps
            // the yyyy-mm-dd part.
            sb.Append(" case when  isnull(a.TrackTime,'')='' then ''else CONVERT(VARCHAR( 10) ,isnull(a.TrackTime,''),120) end  ");
            sb.Append("   BuyDate , a.DiscountRate  BuyDiscount  ");
            sb.Append("      FROM PriceTrack_Buy a, Belrator_units b, PType_Price c,PType_Units d  where 1=1    " + newwhere);
            sb.Append("        AND a.PtypeID=c.PTypeID  AND d.UnitsId=a.uid AND b.FullName=d.FullName   ");
            sb.Append("    group by b.UnitID_,BtypeID ,a.PtypeID ,a.Price,a.TrackTime  , a.DiscountRate ) ");
            sb.Append("   buypricedt ON ptype.ptypeid=buypricedt.PTypeID_    AND ptype.UnitID_=buypricedt.UnitID_   ");
            // Sale side repeats the buy subquery against PriceTrack_Sale, producing SalePrice,
            // SaleDate and SaleDiscount.
            sb.Append("   left join (SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,     Cast(ISNULL(a.Price,'0') as decimal(18,4))    as SalePrice  ");
            sb.Append("   ,  case when  isnull(a.TrackTime,'')='' then ''else CONVERT(VARCHAR( 10) ,isnull(a.TrackTime,''),120) end   ");
            sb.Append("   SaleDate ,  a.DiscountRate SaleDiscount   FROM PriceTrack_Sale a, Belrator_units b, PType_Price c,PType_Units d  "
                + "where  1=1    " + newwhere + "        AND a.PtypeID=c.PTypeID "
                + " AND d.UnitsId=a.uid AND b.FullName=d.FullName   group by b.UnitID_,BtypeID , ");
            sb.Append("    a.PtypeID ,a.Price ,a.TrackTime , a.DiscountRate )salepricedt   ON ptype.ptypeid=salepricedt.PTypeID_    AND ptype.UnitID_=salepricedt.UnitID_  ");
            // Units with neither a buy nor a sale match are dropped; the rest are grouped so
            // prices that share dates, unit, product and discounts are summed.
            sb.Append("  WHERE CostPrice IS NOT  NULL OR SalePrice IS NOT null   group by  SaleDate,BuyDate, ptype.UnitID_, ptype.ptypeid, BuyDiscount,SaleDiscount ");
            // Fills a new DataTable with the result through the helper for DbName.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
        /// <summary>
        /// Creates a product from a JSON description and returns its new typeid, or "" when the
        /// lookup after insertion does not find exactly one product with the given user code and
        /// full name.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            string ptypeID = "";
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataTable dt_In = new DataTable();
            // The JSON must deserialize to InsertP; its unit, price, barcode and ImageList fields
            // drive everything below.
            InsertP d = JsonConvert.DeserializeObject<InsertP>(BelratorValue);

            // Builds the argument set handed with the procedure name to sql_table_cm; most fields
            // are fixed defaults and only names, codes, prices, barcode and comment come from the
            // request.
            dic["customitemid"] = "";
            dic["customitemfrom"] = "";
            dic["customitemname"] = "";
            dic["customitemrefid"] = "";
            dic["dbname"] = "Ptype";
            dic["ParId"] = d.Parid;
            dic["UserCode"] = d.UserCode;
            dic["FullName"] = d.FullName;
            dic["Pycode"] = d.NamePy;
            dic["Name"] = d.FullName;
            dic["Standard"] = d.Standard;
            dic["Type"] = d.Type;
            dic["Area"] = d.Area;
            // Fixed defaults: a single-unit type with zero rates, zero shelf life, no serial
            // tracking and no color or size groups.
            dic["UnitsType"] = "1";
            dic["UnitRate1"] = "0";
            dic["UnitRate2"] = "0";
            dic["UsefulLifeMonth"] = "0";
            dic["UsefulLifeDay"] = "0";
            dic["Comment"] = d.Comment;
            dic["ColorGroupID"] = "0";
            dic["SizeGroupID"] = "0";
            dic["EntryCode"] = d.Barcode;
            dic["IfSerial"] = "0";
            dic["SerialCount"] = "0";
            dic["ValidDays"] = "0";
            dic["DwgNo"] = "";
            dic["PreBuyPrice1"] = d.BuyPrice1;
            dic["PreBuyPrice2"] = d.BuyPrice2;
            dic["PreBuyPrice3"] = d.BuyPrice3;
            dic["PreBuyPrice4"] = d.BuyPrice4;
            dic["PreBuyPrice5"] = d.BuyPrice5;
            dic["TopBuyPrice"] = d.TopBuyPrice;
            dic["PreSalePrice1"] = d.SalePrice1;
            dic["PreSalePrice2"] = d.SalePrice2;
            dic["PreSalePrice3"] = d.SalePrice3;
            dic["PreSalePrice4"] = d.SalePrice4;
            dic["PreSalePrice5"] = d.SalePrice5;
            dic["PreSalePrice6"] = d.SalePrice6;
            dic["PreSalePrice7"] = d.SalePrice7;
            dic["PreSalePrice8"] = d.SalePrice8;
            dic["PreSalePrice9"] = d.SalePrice9;
            dic["PreSalePrice10"] = d.SalePrice10;
            dic["RetailPrice"] = d.RetailPrice;
            dic["TopSalePrice"] = d.TopSalePrice;
            dic["LowSalePrice"] = d.LowSalePrice;
            dic["Brand"] = "";
            dic["Import"] = "";
            dic["GeneralType"] = "";
            dic["GeneralDwgNo"] = "";
            dic["Property"] = "";
            dic["PackageQty"] = "";
            dic["Weight"] = "0";
            dic["TaxNumber"] = "";
            dic["Taxrate"] = "0";
            dic["BTypeID"] = "";
            dic["FcUnit"] = "";
            dic["FcPrice"] = "0";
            dic["integral"] = "0";
            // The request's Type value fills both Type and autotypepycode.
            dic["autotypepycode"] = d.Type;
            // All unit ids start as 1; they are replaced below when Unit1 is given.
            dic["baseUnitid"] = "1";
            dic["StockUnitId"] = "1";
            dic["BuyUnitId"] = "1";
            dic["SaleUnitId"] = "1";
            dic["AssistantUnitId"] = "";
            dic["ProduceUnitId"] = "1";
            dic["IfUseEntryCode"] = "0";
            dic["IfUseGoodsNum"] = "0";
            dic["BuyDefaultRate"] = "1";
            dic["SaleDefaultRate"] = "1";
            dic["isservice"] = "0";
            dic["sortid"] = "2";
            dic["Omuse"] = "0";
            dic["omprice"] = "0";
            // Runs the product insertion procedure; the returned table is copied but not read
            // afterwards.
            dt_In = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dt_In, dic).Copy();
            DataTable dt;
            // The new product's id is recovered by matching user code and full name, so the pair
            // has to identify one product.
            string sql = "select typeid from ptype where usercode='" + SqlText(d.UserCode) + "' and fullname='" + SqlText(d.FullName) + "' ";
            dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // Zero or several matches skip all unit and picture work and leave ptypeID as "".
            if (dt.Rows.Count == 1)
            {
                ptypeID = dt.Rows[0][0].ToString();
                // Collects the PType_Units_Ext inserts for all three units so they run as one
                // batch after the unit lookups.
                string unitsql = "";
                // Unit1 becomes the base unit: it is looked up by full name in PType_Units and
                // created when missing.
                if (d.Unit1 != "")
                {
                    string unitsql1 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit1) + "';";
                    DataTable dtt = SQLDBManger.getDbHelper(DbName).Query(unitsql1).Tables[0];
                    // An existing unit's id is written into the product's sale, buy, stock, job
                    // and base unit columns.
                    if (dtt.Rows.Count > 0)
                    {
                        string sql11 = " update ptype set SaleUnitId='" + dtt.Rows[0]["UnitsId"].ToString() + "',"
                        + "BuyUnitId='" + dtt.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtt.Rows[0]["UnitsId"].ToString() + "',"
                        + "JobUnitId='" + dtt.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtt.Rows[0]["UnitsId"].ToString() + "'  "
                        + " where usercode='" + SqlText(d.UserCode) + "' and fullname='" + SqlText(d.FullName) + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql11);
                        // Unit1's extension row carries rate 1 and IsDefaultUnit 1; its UnitsId is
                        // numeric and not quoted.
                        unitsql = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                        + dtt.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                    }
                    else
                    {
                        // The unit is created with its name as both user code and full name, then
                        // read back by full name to get its generated UnitsId.
                        string sql11 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(d.Unit1) + "','" + SqlText(d.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql11);
                        string unitsql13 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit1) + "';";
                        DataTable dtt3 = SQLDBManger.getDbHelper(DbName).Query(unitsql13).Tables[0];
                        if (dtt3.Rows.Count > 0)
                        {
                            unitsql = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                            + dtt3.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                            // In the created-unit path the assistant unit column is set as well as
                            // the five columns set in the existing-unit path.
                            sql11 = " update ptype set SaleUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "',"
                       + "BuyUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "',"
                       + "JobUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dtt3.Rows[0]["UnitsId"].ToString() + "' "
                       + " where usercode='" + SqlText(d.UserCode) + "' and fullname='" + SqlText(d.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql11);
                        }

                    }
                }
                // Unit2 is added as a non-default unit with its own rate, and is found or created
                // the same way as Unit1.
                if (d.Unit2 != "")
                {
                    // An empty rate is stored as "0" instead of an empty string.
                    if (d.UnitRate2 == "")
                    {
                        d.UnitRate2 = "0";
                    }
                    string unitsql1 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit2) + "';";
                    DataTable dtt = SQLDBManger.getDbHelper(DbName).Query(unitsql1).Tables[0];
                    if (dtt.Rows.Count > 0)
                    {
                        // Appended with += so the batch works whether or not Unit1 already
                        // contributed a row.
                        unitsql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                        + dtt.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(d.UnitRate2) + "',0,N''); ";
                    }
                    else
                    {
                        string sql11 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(d.Unit2) + "','" + SqlText(d.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql11);
                        string unitsql13 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit2) + "';";
                        DataTable dtt3 = SQLDBManger.getDbHelper(DbName).Query(unitsql13).Tables[0];
                        if (dtt3.Rows.Count > 0)
                        {
                            unitsql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                            + dtt3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(d.UnitRate2) + "',0,N''); ";
                        }
                    }
                }
                // Unit3 follows the same find-or-create and rate defaulting as Unit2.
                if (d.Unit3 != "")
                {
                    if (d.UnitRate3 == "")
                    {
                        d.UnitRate3 = "0";
                    }
                    string unitsql1 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit3) + "';";
                    DataTable dtt = SQLDBManger.getDbHelper(DbName).Query(unitsql1).Tables[0];
                    if (dtt.Rows.Count > 0)
                    {
                        unitsql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                        + dtt.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(d.UnitRate3) + "',0,N''); ";
                    }
                    else
                    {
                        string sql11 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(d.Unit3) + "','" + SqlText(d.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql11);
                        string unitsql13 = "   select * from PType_Units where FullName ='" + SqlText(d.Unit3) + "';";
                        DataTable dtt3 = SQLDBManger.getDbHelper(DbName).Query(unitsql13).Tables[0];
                        if (dtt3.Rows.Count > 0)
                        {
                            unitsql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "',"
                            + dtt3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(d.UnitRate3) + "',0,N''); ";
                        }
                    }
                }
               
                // Sends every queued extension insert in one call, after all unit rows exist.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(unitsql);
                DataTable imagetate = new DataTable();
                try
                {
                    // Each image row needs Image (base64 text) and NubCount (its slot number); a
                    // failure anywhere in this block is swallowed and stops the rest of the
                    // images.
                    imagetate = ERPV3IITop90.ToDataTable(d.ImageList);
                    for (int i = 0; i < imagetate.Rows.Count; i++)
                    {
                        // Rows with empty image text are skipped, so their slots are left
                        // unchanged.
                        if (!string.IsNullOrEmpty(imagetate.Rows[i]["Image"].ToString().Trim()))
                        {
                            // Decodes the base64 text and builds a Bitmap from it; bytes that are
                            // not a readable image throw and end the loop.
                            byte[] bBytes = Convert.FromBase64String(imagetate.Rows[i]["Image"].ToString().Trim());
                            System.Drawing.Bitmap sImg = (Bitmap)(System.Drawing.Image.FromStream((new System.IO.MemoryStream(bBytes))));

                            // Creates the UserData\ptype folder under the application root on
                            // first use.
                            string point = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";//判断有没有此文件夹
                            if (!System.IO.Directory.Exists(point))
                            {
                                System.IO.Directory.CreateDirectory(point);
                            }
                            // Names the file from full name, user code and the 1-based row
                            // position, e.g. row 0 of product "Bolt" with code "B1" gives
                            // "BoltB11.jpg"; GetFileName drops any directory part carried in the
                            // names.
                            string safeName = System.IO.Path.GetFileName(d.FullName + d.UserCode + (i +
                                1) + ".jpg");
                            string filename = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + safeName;
                            string filename1 = "UserData/ptype/" + safeName;
                            // Saves through the current request's MapPath, so an HttpContext is
                            // required, then disposes the bitmap before the file is reopened.
                            sImg.Save(HttpContext.Current.Server.MapPath(filename1));
                            sImg.Dispose();
                            byte[] btImg;
                            // Reads the file at the application-root path into btImg; these file
                            // bytes, not the decoded base64 bytes, are what both tables receive as
                            // @image.
                            using (var fs = new System.IO.FileStream(filename, System.IO.FileMode.Open))
                            using (var r = new System.IO.BinaryReader(fs))
                            {
                                btImg = r.ReadBytes(Convert.ToInt32(fs.Length));
                            }
                            // Each table write has its own empty catch, so a failure in the first
                            // table does not prevent the second.
                            try
                            {
                                // Belrator_PtypeImage keeps one image per product and NubCount: an
                                // existing row is updated, otherwise a row with the current time
                                // is inserted.
                                string insertimage2 = "select * from Belrator_PtypeImage where ptypeid_='" + ptypeID + "'  and NubCount='" + SqlText(imagetate.Rows[i]["NubCount"].ToString()) + "'  ";

                                if (SQLDBManger.getDbHelper(DbName).Query(insertimage2).Tables[0].Rows.Count > 0)
                                {
                                    insertimage2 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + ptypeID + "' and  NubCount='" + SqlText(imagetate.Rows[i]["NubCount"].ToString()) + "'  ";

                                }
                                else
                                {
                                    insertimage2 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptypeID, SqlText(imagetate.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());

                                }
                                // Writre runs the statement with btImg supplied for the @image
                                // parameter.
                                SQLDBManger.getDbHelper(DbName).Writre(insertimage2, btImg);
                            }
                            catch { }
                            try
                            {
                                // PType_Picture has no slot column, so the slot is the NubCount-th
                                // picture of the product ordered by OrderID; NubCount 2 targets
                                // the second-lowest OrderID.
                                string insertimage3 = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + ptypeID + "') AS Tb WHERE rowNum='" + SqlText(imagetate.Rows[i]["NubCount"].ToString().Trim()) + "'";
                                DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(insertimage3).Tables[0];
                                if (dt2.Rows.Count > 0)
                                {
                                    // Overwrites only the picture data of the matched OrderID.
                                    insertimage3 = "  update  PType_Picture set pic=@image where Ptypeid='" + ptypeID + "' and OrderID='" + dt2.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                }
                                else
                                {
                                    // When the slot does not exist a new picture is appended,
                                    // which may sit at a different position than the requested
                                    // NubCount. The file name is the full name plus a timestamp
                                    // whose '-', ':' and space are each replaced by '0', keeping
                                    // it 19 characters.
                                    insertimage3 = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", ptypeID, GenerateId() + ".jpg", btImg.Length, SqlText(d.FullName) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg");
                                }
                                SQLDBManger.getDbHelper(DbName).Writre(insertimage3, btImg);
                            }
                            catch
                            { }
                        }
                    }
                }
                catch
                {

                }
            }
            // Empty unless exactly one product matched after insertion.
            return ptypeID;
        }
        /// <summary>
        /// Returns summary rows for the given bill numbers of one bill type, choosing source tables
        /// and columns by IsBusiness (orders, unposted or posted bills) and sorting by quantity or
        /// total when SortID is 1 to 4.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // Turns the comma list into quoted SQL items, e.g. "12, 34" becomes '12','34', for
            // every in(...) below.
            BillNumberID = SqlInList(BillNumberID);
            StringBuilder sb = new StringBuilder();
            string sortsql = "";
            // {0} is filled with the quantity expression and {1} with the total expression; 1 and
            // 3 sort descending, 2 and 4 ascending, and any other value or null adds no ORDER BY.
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
            // Source detail table for the quantity subquery; bill types not listed below keep
            // MoveBill.
            string tablename = "MoveBill";
            string first = "";
            string second = "";
            string three = "";
            string four = "";
            // The ORDER BY sorts on the numbers behind SumQty ({0}) and SumTotal ({1}): SQL Server takes a
            // select-list alias there only on its own, and a money bill's SumQty is ''.
            string qtyKey = "abs(g.qty)";
            // Type 11 and type 6 are checked by separate if statements, so the later else-if
            // chain, which matches neither, leaves their table names unchanged.
            if (BillTypeID == "11")
            {
                tablename = "SALEBILL";
            }
            if (BillTypeID == "6")
            {
                tablename = "BuyBackBill";
            }
            if (BillTypeID == "45")
            {
                tablename = "SaleBackBill";
            }
            else if (BillTypeID == "34")
            {
                tablename = "BuyBill";
            }
            else if (BillTypeID == "66")
            {
                tablename = "PayBill";
            }
            else if (BillTypeID == "4")
            {
                tablename = "gatheringBill";
            }
            else if (BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
            {
                tablename = "MoneyBill";
            }
            else if (BillTypeID == "139")
            {
                tablename = "givebill";
            }
            else if (BillTypeID == "305")
            {
                tablename = "retailbill";
            }
            else if (BillTypeID == "201" || BillTypeID == "202")
            {
                tablename = "otherinoutbill";
            }
            else if (BillTypeID == "17")
            {
                tablename = "movebill";
            }
            else if (BillTypeID == "160")
            {
                tablename = "SaleGoodsExchangeBill";
            }

            // Any IsBusiness value other than the four handled cases produces a blank statement.
            switch (IsBusiness)
            {
                // Orders come from OrderIndex with quantities and discounts from OrderBill instead
                // of BillIndex and the bill tables.
                case "Woolorder"://订单
                    
                    sb.Append(" select  a.etypeid eTypeID_,a.btypeid bTypeID_,ac_items.TypeId  PayATypeID, " +
                         "ac_items.fullname PayMoneyAccount,a.ktypeid kTypeID_, a.DtypeId dTypeID_,convert(varchar(10),ReachDate,120)  ToDate,"+
                            "'' STypeID,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed,a.BillNumberId BillID,a.BillType BillType, " +
                          "'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName," +
                           "f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   ");
                //工作单位的typeId是eTypeID_    部门的typeId是dTypeID_

                sb.Append( " d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, " +
                    "a.comment AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");

                // Both CASE branches render the absolute quantity as decimal(22,8) text, so 5
                // becomes "5.00000000".
                sb.Append("  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  "
                    + "ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   ");

                // The discounted total subtracts total times the summed (1 - Discount) of the
                // order lines: total 100 with line discounts 0.9 and 1.0 gives 0.1, so 100 - 10 =
                // 90.
                sb.Append("   CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)"
                    + "  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  "
                    + "ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as SumTotal ,");

                // BillTotal repeats the discounted total, and FreeTotal is a constant '0'.
                sb.Append(" '0' FreeTotal, CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)"
                    + "-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))"
                    + "  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");

                sb.Append("  case WHEN Cast( abs(a.NCustomerTotal) as int)= abs(a.NCustomerTotal) THEN Cast(Cast( abs(a.NCustomerTotal)"
                    + " as decimal(22,8)) as varchar(200))  "
                    + "ELSE Cast(Cast(abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200)) END   as ReTotal  ");
                // isUsed comes from Ob: an order counts as used when any of its lines has a
                // positive ReachQty.
                sb.Append(" from OrderIndex a "
                          + "  left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN Employee E2 ON E2.typeId=A.checke  "
                          + "left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c "
                          + "on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid  " //工作单位，部门和销售部的外键
                          + "left  join (SELECT billNumberID,SUM(ReachQty) AS ReachQty FROM OrderBill "
                          + " GROUP BY billNumberID) Ob on Ob.BillNumberId=a.BillNumberId");
                // Quantity is expressed in base units by dividing by MUnitRate (1 when null), and
                // gift lines are excluded from both quantity and discount.
                sb.Append("  left join (select BillNumberId,SUM(QTY/isnull(MUnitRate,1)) AS qty,sum((1-Discount)) as Discount FROM OrderBill ");
                sb.Append(" where BillNumberId in(" + BillNumberID + ") AND IsGift='0' group by  BillNumberId) g on g.BillNumberId=a.BillNumberId ");

                // Orders are limited to the requested numbers and type and to redword '0', with no
                // draft filter.
                sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalmoney)-abs(a.totalmoney*g.Discount)"));

                break;
                //draft==0是已过账  draft==1未过账
                #region 
            case "Woolaudit"://审核
            // Audit requests share this unposted branch and its draft = '1' filter.
            case "Wooldraft"://草稿
                //未过账
                
                if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
                {
                    // Money bills have no goods lines, so quantity, free and bill totals are empty
                    // strings, no g join is added, and quantity sorting uses a constant.
                    first = " '' as SumQty,";
                    second = "";
                    three = " '' as FreeTotal,";
                    four = " '' as BillTotal,";
                    qtyKey = "(select null)";
                }
                else if (BillTypeID == "160")
                {
                    // Exchange bills keep the sign of the net quantity, unlike the other types,
                    // which use absolute values.
                    first = "  CASE WHEN Cast( g.qty   as int)=  g.qty   THEN Cast(Cast( g.qty    as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( g.qty"
                        +"   as decimal(22,8)) as varchar(020)) END as SumQty,";
                    qtyKey = "g.qty";

                    // Net exchange quantity is outbound minus inbound: 5 out and 3 in gives 2. The
                    // derived table has no BillNumberId column and is joined with a comma, so
                    // every bill receives the same g row.
                    second = " ,(SELECT a.QTY+b.QTY QTY FROM  "
                      + " (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill "
                      + " where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a , "
                     + " (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill " +
                       "where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                    three = " CASE WHEN Cast(  a.preferencemoney  as int)=  a.preferencemoney  "
                        + "THEN Cast(Cast(  a.preferencemoney  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast( a.preferencemoney  as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";

                    four = " CASE WHEN Cast( a.totalmoney - a.preferencemoney  as int)= a.totalmoney - a.preferencemoney  "
                        + " THEN Cast(Cast( a.totalmoney - a.preferencemoney  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast( a.totalmoney - a.preferencemoney   as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                }
                else
                {
                    // Other bill types take the absolute summed quantity from g.
                    first = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,";

                    // g sums MQTY from the table chosen by tablename, one row per requested bill.
                    second = " left join (select BillNumberId,SUM(MQTY) AS qty FROM " + tablename + "  "
                        + " where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";

                    // FreeTotal is the absolute preferential amount.
                    three = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) "
                        +"THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  "
                        +"ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";

                    // BillTotal is the absolute total minus the absolute preferential amount:
                    // total -120 with preference 20 gives 100.
                    four = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  "
                        + "THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                }
                // PayATypeID falls back to ac_items.nTypeId when TypeId is empty.
                sb.Append(" select  BillAttachFiles.data FileName,a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_,"
                           + "a.ktypeid2,a.dTypeID dTypeID_,'' STypeID,a.BillNumberId BillID,CASE WHEN ac_items.TypeId='' THEN ac_items.nTypeId"
                           + " ELSE ac_items.TypeId END  PayATypeID, ac_items.fullname PayMoneyAccount,a.BillType BillType,a.BillType BillTypeid,"
                           + "A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , "
                           + "isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");

                sb.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')"
                           + " AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + first);

                // SumTotal is the absolute bill total, and ReTotal, appended next, is the absolute
                // totalinmoney.
                sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," + three + four);
                sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
               

                // The account comes through BillMulAccount, and only png or jpg attachments are
                // joined, so a bill with several such files or accounts yields several rows.
                sb.Append(" from BillIndex a   left join BillMulAccount on a.BillNumberId=BillMulAccount.BillNumberId "
                           + " left join  ac_items on ac_items.nid=BillMulAccount.ATypeID  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   "
                          + " AND ( FileName LIKE '%png' OR FileName LIKE '%jpg')"
                          +" left join Stock S2 on a.ktypeid2=S2.typeId "
                          + "LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid "
                          + "left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d "
                          + "on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid " + second);

                // Limited to unposted, non-red bills of the requested numbers and type.
                sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='1' and redword='0'  " + string.Format(sortsql, qtyKey, "abs(a.totalmoney)"));
                break;
                #endregion
            //已过账
            #region
            case "Woolprocess"://过账
                // Posted money bills take the account directly from BillIndex.atypeid and leave
                // the stock name empty.
                if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
                {
                    sb.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, "
                    +"ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,"
                    +"A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') "
                    +"AS ETypeName,e.FullName AS DTypeName,   ");
                    sb.Append(" '' AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode,"
                           + " CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, ");
                    sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                    sb.Append(" '' as FreeTotal ,");
                    sb.Append(" '' as BillTotal ,");
                    sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                    // Employees are joined through the WHERE clause, so a bill whose etypeid has
                    // no matching employee row is left out.
                    sb.Append(" from employee b,employee f "
                        + "  ,BillIndex a  left join ac_items on ac_items.nid=a.atypeid   LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   "
                          + "   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId "
                          + "LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid "
                          + "left join btype c on a.DealBTypeID=c.typeId ");
                    sb.Append(" where a.etypeid=b.typeId and f.typeid=a.etypeid   ");
                    // Posted bills use draft = '0'; quantity sorting again uses a constant because
                    // there is no quantity.
                    sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "(select null)", "abs(a.totalmoney)"));
                }
                
                else if (BillTypeID == "17")
                {
                    // Type 17 gets its quantity from g joined through the WHERE clause, so bills
                    // without detail rows are left out.
                    second = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + tablename + "  "
                     + " where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                    sb.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, "
                     + "ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,"
                     + "A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') "
                     + "AS ETypeName,e.FullName AS DTypeName,   ");
                    sb.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')"
                           + " AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, "
                           + " CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  "
                           + "ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, ");
                    // For type 17 both SumTotal and the BillTotal base use totalinmoney instead of
                    // totalmoney.
                    sb.Append(" CASE WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                    sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,");
                    sb.Append(" CASE WHEN Cast(abs(a.totalinmoney)-abs(a.preferencemoney) as int)=abs(a.totalinmoney)-abs(a.preferencemoney)  "
                        + "THEN Cast(Cast( abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast( abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                    sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                    sb.Append(" from employee b,Stock d, employee f  " + second
                        +"  ,BillIndex a left join  ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   "
                          + " AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId "
                          + "LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid "
                          + "left join btype c on a.DealBTypeID=c.typeId  ");
                    // Employee and stock are also matched in the WHERE clause, so bills missing
                    // either are left out.
                    sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid and g.BillNumberId=a.BillNumberId   "); //工作单位，部门和销售部的外键
                    // The total sort key is totalinmoney, matching the SumTotal shown for this
                    // type.
                    sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalinmoney)"));
                }
                else
                {
                    // Posted exchange bills reuse the net inbound and outbound quantity table from
                    // the unposted branch.
                    if (BillTypeID == "160")
                    {
                        second = " ,(SELECT a.QTY+b.QTY QTY FROM  "
                     + " (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill "
                     + " where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a , "
                    + " (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill " +
                      "where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";

                    }
                    else
                    {
                        // Every other posted goods bill sums MQTY per bill from the table chosen
                        // by tablename.
                        second = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + tablename + "  "
                                     + " where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                    }
                    sb.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, "
                    + "ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,"
                    + "A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') "
                    + "AS ETypeName,e.FullName AS DTypeName,   ");
                    sb.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')"
                           + " AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, "
                           + " CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  "
                           + "ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, ");
                    sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                    sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,");
                    sb.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  "
                        + "THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  "
                        + "ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                    sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  "
                     + "ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                    sb.Append(" from employee b,Stock d, employee f  " + second
                        +"  ,BillIndex a left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   "
                          + " AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId "
                          + "LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid "
                          + "left join btype c on a.DealBTypeID=c.typeId  ");
                    // The g.BillNumberId condition is left out for type 160 because its derived
                    // table has no BillNumberId column.
                    sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   " + (BillTypeID == "160" ? "" : " and g.BillNumberId=a.BillNumberId ")); //工作单位，部门和销售部的外键
                    // Sorting uses absolute quantity and absolute totalmoney.
                    sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(sortsql, "abs(g.qty)", "abs(a.totalmoney)"));
                     
                }
                break;
#endregion
            // A blank statement is sent instead of a query.
            default:
                sb.Append(" ");
                break;
            }
             
              
            DataTable dt = new DataTable();
            // Runs the assembled text and returns the filled table.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a SQL string literal: O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the body of an in(...) list with each comma-separated item quoted once.
        /// </summary>
        private static string SqlInList(string value)
        {
            // Null becomes "", which splits into one empty item and yields ''.
            string[] items = (value ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Surrounding spaces and then surrounding quotes are removed before quoting, so "
                // '12' " and "12" both become '12'.
                items[i] = "'" + SqlText(items[i].Trim().Trim('\'')) + "'";
            }
            return string.Join(",", items);
        }
       
    }
}
