/*
 * Runs product maintenance and report queries against the SQL Server database chosen by DbName,
 * through the helper that SQLDBManger.getDbHelper returns, overriding members of CMBV145J.
 * InsertPtype and UpdatePtype read a JSON request and write the ptype row and up to three
 * T_Jxc_PtypeUnit price rows. They also handle any base64 images: these are saved under
 * UserData/ptype, read back, and stored in Belrator_PtypeImage and in xw_image, with PTypeGraph
 * links. The report methods call getUserPower first and build their SQL from the rights flags it
 * sets. The fill method rebuilds price types and units, then passes a fixed sequence of queries to
 * SQLiteFill.SQLiteDataFill.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Web;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility;
using System.Security.Cryptography;
using DBUtility.DBManager;
using Newtonsoft.Json;
using Model;
using System.Web.Configuration;
using System.Drawing;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides report, product and fill members of CMBV145J. getUserPower, ToDataTable,
    /// SafeFileName, XNStockRightsWhere and the PNum, BNum, KNum, ANum, SNum and ENum fields used
    /// below are not declared in this class, so they come from its base types; only EscapeSqlText
    /// is added here.
    /// </summary>
    class CMBV151 : CMBV145J
    {
        /// <summary>
        /// Returns stock detail rows for one product between two dates by calling the stored
        /// procedure PR_Belrator_StockDetail. PTypeID_, KTypeID_, BeginDate and EndDate are passed
        /// through, and every other slot of the procedure gets a fixed value or the '%' wildcard
        /// below.
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dtResult = new DataTable();
            Dictionary<string, object> param1 = new Dictionary<string, object>();
            // The dictionary keys must match the procedure's parameter names. IncludeNotAudit 0,
            // OperatorID '00001' and IsPaging 0 are fixed, and PageSize 50, PageIndex 0 and
            // PageTotal 0 are sent alongside IsPaging 0.
            param1["cMode"] = 3;
            param1["szPtypeID"] = PTypeID_;
            // An empty or all-space KTypeID_ becomes '%' so the warehouse filter matches
            // everything. A non-empty value is passed trimmed, so ' 00002 ' arrives as '00002'.
            // KTypeID_ must not be null, because Trim is called on it.
            param1["szKtypeID"] = KTypeID_.Trim().Length == 0 ? "%" : KTypeID_.Trim();
            param1["szBeginDate"] = BeginDate;
            param1["szEndDate"] = EndDate;
            param1["IncludeNotAudit"] = 0;
            param1["OperatorID"] = "00001";
            param1["IsPaging"] = 0;
            param1["PageSize"] = 50;
            param1["PageIndex"] = 0;
            param1["PageTotal"] = 0;
            // The remaining filter slots, ZFTypeID through overdate, all get the '%' wildcard.
            param1["ZFTypeID"] = "%";
            param1["ZSTypeID"] = "%";
            param1["brandid"] = "%";
            param1["guige"] = "%";
            param1["xinhao"] = "%";
            param1["blockno"] = "%";
            param1["overdate"] = "%";
            // Copy gives the caller a separate DataTable with the same columns and rows as the one
            // the helper returned.
            dtResult = SQLDBManger.getDbHelper(DbName).sql_table_cm("PR_Belrator_StockDetail", dtResult, param1).Copy();

            return dtResult;
        }
        /// <summary>
        /// Creates a product from the JSON in BelratorValue and returns its new type id, or an
        /// empty string when the id can't be resolved. The steps run in a fixed order: the insert
        /// procedure, the id lookup, unit 1, unit 2, unit 3 and then the images. Every later step
        /// keys its rows by the id that the first two steps produce.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable dtResult = new DataTable();
            //创建json对象（控制这对象的转换传值）
            Model.JsonClass.InsertP obj = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));//转换为对应类名的对象



            // Only the name, codes, specification fields, unit names, rates, sale prices, retail
            // price and minimum price come from the request. Every other column the procedure
            // takes gets a fixed default here, mostly '0' or an empty string, and Name repeats
            // FullName.
            Dictionary<string, object> dbParam = new Dictionary<string, object>();
            dbParam["Parid"] = obj.Parid;
            dbParam["dbname"] = "Ptype";
            dbParam["FullName"] = obj.FullName;
            dbParam["Btypeid"] = obj.BTypeID_;
            dbParam["Ktypeid"] = "";
            dbParam["SafeDaycount"] = "0";
            dbParam["GoodsProp"] = "00001";
            dbParam["Name"] = obj.FullName;
            dbParam["UserCode"] = obj.UserCode;
            dbParam["Standard"] = obj.Standard;
            dbParam["Type"] = obj.Type;
            dbParam["Area"] = obj.Area;
            dbParam["Unit1"] = obj.Unit1;
            dbParam["Unit2"] = obj.Unit2;
            dbParam["Unit3"] = obj.Unit3;
            dbParam["UnitFz"] = "";
            // The procedure's UnitRate1 slot takes the request's UnitRate2, and its UnitRate2 slot
            // takes UnitRate3. Each defaults to "1" when its text is empty; these are the same
            // factors that scale the unit 2 and unit 3 prices below. A null rate throws at
            // ToString.
            dbParam["UnitRate1"] = (obj.UnitRate2.ToString() == "") ? "1" : obj.UnitRate2;
            dbParam["UnitRate2"] = (obj.UnitRate3.ToString() == "") ? "1" : obj.UnitRate3;
            dbParam["LifeMonth"] = "0";
            dbParam["LifeDay"] = "0";
            dbParam["CostMode"] = "0";
            dbParam["Comment"] = obj.Comment;
            dbParam["namepy"] = obj.NamePy;
            dbParam["preprice1"] = obj.SalePrice1;
            dbParam["preprice2"] = obj.SalePrice2;
            dbParam["preprice3"] = obj.SalePrice3;
            dbParam["preprice4"] = obj.SalePrice4;
            dbParam["preprice5"] = obj.SalePrice5;
            dbParam["preprice6"] = obj.SalePrice6;
            dbParam["price9"] = obj.RetailPrice;
            dbParam["MinSalePrice"] = obj.LowSalePrice;
            dbParam["QuotePrice"] = "0";
            dbParam["uselistcode"] = "0";
            dbParam["Assist"] = "0";
            dbParam["Serial"] = "0";
            dbParam["classp2"] = "0";
            dbParam["BrandType"] = "";
            dbParam["deleted"] = "0";
            dbParam["CostPrice"] = "0";
            dbParam["IsTaxPrice"] = "0";
            dbParam["SafeQty"] = "0";
            dbParam["bPurchase"] = "0";
            dbParam["bProduce"] = "0";
            dbParam["bConsign"] = "0";
            dbParam["BeforeDate"] = "0";
            dbParam["Custom1"] = "";
            dbParam["Custom2"] = "";
            dbParam["Custom3"] = "";
            dbParam["Custom4"] = "";
            dbParam["Custom5"] = "";
            dbParam["Workshop"] = "";
            dbParam["UnitOther"] = "";
            dbParam["PTypeID"] = "";
            dbParam["WorkPlanVchCode"] = "0";
            dbParam["bBlockNo"] = "0";
            dbParam["bCustom1"] = "0";
            dbParam["bCustom2"] = "0";
            dbParam["bCustom3"] = "0";
            dbParam["bCustom4"] = "0";
            dbParam["RefPrice"] = "0";
            dbParam["ManSerialNum"] = "0";
            dbParam["DefInUnit"] = "0";
            dbParam["DefOutUnit"] = "0";
            dbParam["Comment1"] = "";
            dbParam["Comment2"] = "";
            dbParam["Comment3"] = "";
            dbParam["Comment4"] = "";
            dbParam["Comment5"] = "";
            dbParam["Comment6"] = "";
            dbParam["Comment7"] = "";
            dbParam["Comment8"] = "";
            dbParam["BarCode"] = "";
            dbParam["BarCode1"] = "";
            dbParam["BarCode2"] = "";
            dbParam["ShelfLife"] = ""; //保质期
            dbParam["TakeOut"] = ""; //提前出库天数
            dbParam["Tax"] = "1"; //税率

            // sql_table_hhc158 runs P_BAS_InsertP with these parameters. The first cell of its
            // result is read below as the new type id, so the procedure's result must carry that
            // id in row 0, column 0.
            dtResult = SQLDBManger.getDbHelper(DbName).sql_table_hhc158("P_BAS_InsertP", dtResult, dbParam).Copy();
            string ptypeid = "";
            // The UserCode, with its quotes doubled by EscapeSqlText, is looked up in ptype after
            // the insert to check that the code now identifies a single product.
            string bsql = (" select typeId from ptype where UserCode='" + EscapeSqlText(obj.UserCode) + "' ");
            // Exactly one matching row is required. With no match, or with duplicate codes,
            // ptypeid stays empty, nothing further is written, and the method returns an empty
            // string even though the procedure has already run. When there is a match, dtResult
            // must hold at least one row, or the read throws out of the method.
            if (SQLDBManger.getDbHelper(DbName).Query(bsql).Tables[0].Rows.Count == 1)
            {
                ptypeid = dtResult.Rows[0][0].ToString();
            }
            if (ptypeid.Trim() != "")
            {
                // Everything from here on sits in one catch-all block. A failure in the unit 1
                // price parsing or insert, or in image decoding or file handling, silently ends
                // the remaining steps, and ptypeid is still returned.
                try
                {
                    double TradePrice1 = 0;
                    double TradePrice2 = 0;
                    double TradePrice3 = 0;
                    double TradePrice4 = 0;
                    double TradePrice5 = 0;
                    double TradePrice6 = 0;
                    double TradePrice7 = 0;
                    double TradePrice8 = 0;
                    double TradePrice9 = 0;
                    double TradePrice10 = 0;


                    // Each empty price string becomes "0" before parsing. A non-numeric one makes
                    // double.Parse throw, which jumps to the outer catch and skips all unit and
                    // image rows.
                    TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString());
                    TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString());
                    TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString());
                    TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString());
                    TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString());
                    TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString());
                    TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString());
                    TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString());
                    TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString());
                    TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString());
                    double RetailPrice = 0;
                    RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString());
                    string sql = "";

                    // Unit 1 gets nUnit '1', UnitRate '1', the request's Barcode and the prices
                    // exactly as parsed. A blank Unit1 skips the row. Unit1 must not be null,
                    // because Trim is called on it.
                    if (obj.Unit1.Trim() != "")
                    {

                        // The parsed doubles are written back through ToString, so an input of
                        // '12.50' is stored as '12.5'; text fields go through EscapeSqlText.
                        sql = " insert into T_Jxc_PtypeUnit(RetailPrice, BarCode,  PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(obj.Barcode) + "','" + EscapeSqlText(ptypeid) + "','1','" + EscapeSqlText(obj.Unit1.Trim()) + "','1','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ";

                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                    }

                    // Unit 2 prices are the base prices multiplied by UnitRate2, with an empty
                    // rate treated as 1. For example, SalePrice1 '2.5' with UnitRate2 '12' gives
                    // TradePrice1 30, and an empty SalePrice1 gives 0 whatever the rate. The row
                    // carries nUnit '2' and the rate text itself, but no barcode.
                    if (obj.Unit2.Trim() != "")

                    {
                        // This inner catch keeps a bad rate or a failed insert for unit 2 from
                        // stopping the unit 3 row and the images. All eleven price variables are
                        // reassigned before the insert, so values left over from unit 1 never
                        // reach it.
                        try
                        {
                            TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                            RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());



                            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
                            strsql.Append(" insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9, tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(ptypeid) + "','2','" + EscapeSqlText(obj.Unit2.ToString().Trim()) + "','" + EscapeSqlText(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString()) + "','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ");
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql.ToString());
                        }
                        catch { }
                    }

                    // Unit 3 repeats the unit 2 steps with UnitRate3 and nUnit '3'. With UnitRate3
                    // '24' and RetailPrice '1.5', the row's RetailPrice is 36. Its own catch lets
                    // the image step run even if this row fails.
                    if (obj.Unit3.Trim() != "")
                    {
                        try
                        {
                            TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                            RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());





                            string vartt3 = " insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(ptypeid) + "','3','" + EscapeSqlText(obj.Unit3.Trim()) + "','" + EscapeSqlText(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString()) + "','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(vartt3.ToString());
                        }
                        catch { }
                    }

                    // Images come from obj.ImageList through ToDataTable. Each row is read by its
                    // Image column (base64 text) and its NubCount column; a missing column throws
                    // into the outer catch and ends the image loop.
                    DataTable dtImage = new DataTable();//创建图片类型表
                    dtImage = ToDataTable(obj.ImageList);
                    for (int i = 0; i < dtImage.Rows.Count; i++)
                    {
                        // Rows with an empty or blank Image are skipped, so a list entry can carry
                        // a NubCount without replacing anything.
                        if (!string.IsNullOrEmpty(dtImage.Rows[i]["Image"].ToString().Trim()))
                        {
                            // Invalid base64, or bytes that aren't a readable image, throw here,
                            // outside the per-image try blocks. That ends the loop for this image
                            // and every later one.
                            Byte[] imgByte = Convert.FromBase64String(dtImage.Rows[i]["Image"].ToString().Trim());
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(imgByte);
                            Bitmap bitmap = (Bitmap)Image.FromStream(stream);
                            // The UserData\ptype folder under the application root is created on
                            // first use; CreateDirectory is called only when the folder is
                            // missing.
                            string dirname = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                            if (!System.IO.Directory.Exists(dirname))
                            {
                                System.IO.Directory.CreateDirectory(dirname);
                            }
                            //图片全名称
                            string filefullname = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + SafeFileName(obj.FullName + obj.UserCode) + (i + 1) + ".jpg";
                            // The file name is SafeFileName of FullName plus UserCode, followed by
                            // the 1-based position i + 1 and '.jpg'. So the second image of a
                            // product gets a name ending in '2.jpg', and inserting the same
                            // product again reuses the same names.
                            string filename = @"UserData/ptype/" + SafeFileName(obj.FullName + obj.UserCode) + (i + 1) + ".jpg";
                            // The bitmap is written through Server.MapPath, which needs a current
                            // HttpContext. It is disposed before the file is opened again below.
                            bitmap.Save(HttpContext.Current.Server.MapPath(filename));
                            bitmap.Dispose();
                            // The saved file is read back whole into bytearr, so the database
                            // receives the bytes written by the save rather than the decoded
                            // upload.
                            System.IO.FileStream fs = new System.IO.FileStream(filefullname, FileMode.Open);
                            byte[] bytearr = new byte[fs.Length];
                            bytearr = ((new System.IO.BinaryReader(fs)).ReadBytes(Convert.ToInt32(fs.Length)));
                            fs.Close();
                            try
                            {
                                // Belrator_PtypeImage is upserted by product and NubCount: an
                                // existing row has its Image replaced, otherwise a new row is
                                // added. The bytes go to Writre together with statement text that
                                // refers to @image.
                                string sql3 = "select * from Belrator_PtypeImage where ptypeid_='" + EscapeSqlText(ptypeid) + "'  and NubCount='" + EscapeSqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                                if (SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0].Rows.Count > 0)
                                {
                                    sql3 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + EscapeSqlText(ptypeid) + "' and  NubCount='" + EscapeSqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                                }
                                else
                                {
                                    // A new row stores i + 1, the 1-based index in ImageList, as
                                    // its count, along with DateTime.Now as text in the last
                                    // column.
                                    sql3 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptypeid, (i + 1), DateTime.Now.ToString());
                                }

                                SQLDBManger.getDbHelper(DbName).Writre(sql3, bytearr);

                            }
                            catch { }

                            try
                            {

                                // PTypeGraph links a product image slot to an xw_image row. The
                                // slot is NubCount minus 1, so NubCount '1' maps to GraphOrder 0.
                                // A non-numeric NubCount makes int.Parse throw; this try swallows
                                // it, leaving only the Belrator_PtypeImage copy.
                                string xwsql = "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + ptypeid + "' AND GraphOrder='" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'  ";
                                DataTable dtimg = SQLDBManger.getDbHelper(DbName).Query(xwsql).Tables[0];
                                if (dtimg.Rows.Count > 0)
                                {//如果是修改 
                                    // With an existing link, the xw_image row whose ord equals the
                                    // stored xwImageOrder gets the new bytes in place, and the
                                    // link itself is left unchanged.
                                    xwsql = "  update  xw_image set Img=@image where   ord='" + dtimg.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                                    SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                                }
                                else
                                {//如果是新增
                                    // Without a link, a new xw_image row is inserted first. The
                                    // insert doesn't hand back the new ord, so it is looked up
                                    // right afterwards.
                                    xwsql = string.Format("insert into  xw_image(Img ) values( @image  )", ptypeid);
                                    SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                                    int maxnub = 0;
                                    // The new row's ord is taken as MAX(ord) read straight after
                                    // the insert, with ISNULL giving 0 for an empty table. If the
                                    // new row holds the highest ord, say 42, maxnub becomes 42 and
                                    // the link below points at it.
                                    string xwmaxsql = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                    DataTable dtxwmax = SQLDBManger.getDbHelper(DbName).Query(xwmaxsql).Tables[0];
                                    if (dtxwmax.Rows.Count > 0)
                                    {
                                        maxnub = int.Parse(dtxwmax.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        maxnub = maxnub + 1;
                                    }
                                    // The link row ties the product and GraphOrder to maxnub, so a
                                    // later save of the same slot takes the update branch above.
                                    xwsql = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + ptypeid + "','" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + maxnub + "') ";
                                    SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);


                                }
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



            // ptypeid is empty when the UserCode check failed; otherwise it is the procedure's id,
            // however many of the unit or image steps succeeded.
            return ptypeid;
        }
        /// <summary>
        /// Updates an existing product, identified by PtypeID in the JSON, together with its unit
        /// rows and images, and returns "SUC" when the body runs to the end. Unlike InsertPtype, it
        /// upserts each unit row and names image files by NubCount.
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            //创建json对象（控制这对象的转换传值）


            try
            {
                // Deserialization and everything after it run inside a try whose catch only
                // rethrows. So invalid JSON, or a null obj, surfaces to the caller instead of
                // being swallowed.
                Model.JsonClass.UpdateP obj = (Model.JsonClass.UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdateP));//转换为对应类名的对象
            // Only FullName, Comment, Namepy, UserCode, Standard, type and Area of ptype are
            // rewritten, each with its quotes doubled. Unit names, rates and prices live in
            // T_Jxc_PtypeUnit and are handled below. An unknown PtypeID updates no row, and the
            // method still continues.
            string upsql = "  UPDATE  ptype SET  FullName='" + EscapeSqlText(obj.FullName) + "', Comment='" + EscapeSqlText(obj.Comment) + "', Namepy='" + EscapeSqlText(obj.NamePy) + "'" +
                ",UserCode='" + EscapeSqlText(obj.UserCode) + "', Standard='" + EscapeSqlText(obj.Standard) + "',type='" + EscapeSqlText(obj.Type) + "',Area='" + EscapeSqlText(obj.Area) + "'" +
                   " WHERE typeid='" + EscapeSqlText(obj.PtypeID) + "'  ";
            SQLDBManger.getDbHelper(DbName).ExecuteSql(upsql);






            string ptypeid = "";
            #region    
            // Unit 1 has no try around its price parsing, so a non-numeric price here propagates
            // out through the rethrow and skips units 2 and 3 and all images. Only the database
            // statements below are wrapped.
            if (obj.Unit1.Trim() != "")
            {
                double TradePrice1 = 0;
                double TradePrice2 = 0;
                double TradePrice3 = 0;
                double TradePrice4 = 0;
                double TradePrice5 = 0;
                double TradePrice6 = 0;
                double TradePrice7 = 0;
                double TradePrice8 = 0;
                double TradePrice9 = 0;
                double TradePrice10 = 0;


                TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString());
                TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString());
                TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString());
                TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString());
                TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString());
                TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString());
                TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString());
                TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString());
                TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString());
                TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString());
                double RetailPrice = 0;
                RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString());
                string sql = "";
                // The existence check on nUnit '1' chooses between update and insert, so the same
                // request works for a product with or without a base unit row.
                string bytt = " SELECT * FROM T_Jxc_PtypeUnit  WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='1' ";
                if (SQLDBManger.getDbHelper(DbName).Query(bytt).Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        // The update rewrites RetailPrice, BarCode, UnitName and the ten trade
                        // prices, and leaves UnitRate as stored.
                        sql = "" +
                        "   UPDATE  T_Jxc_PtypeUnit SET RetailPrice='" + RetailPrice + "', BarCode='" + EscapeSqlText(obj.Barcode) + "',  UnitName='" + EscapeSqlText(obj.Unit1) + "', TradePrice1='" + TradePrice1 + "',TradePrice2='" + TradePrice2 + "',TradePrice3='" + TradePrice3 + "',TradePrice4='" + TradePrice4 + "',TradePrice5='" + TradePrice5 + "',tradeprice6='" + TradePrice6 + "',TradePrice7='" + TradePrice7 + "',tradeprice8='" + TradePrice8 + "',TradePrice9='" + TradePrice9 + "',tradeprice10='" + TradePrice10 + "'" +
                        "   WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='1' ";

                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                    }
                    catch
                    { }
                }
                else
                {
                    try
                    {


                        if (obj.Unit1.Trim() != "")
                        {

                            // An insert gives the base unit UnitRate '1' and the barcode, as
                            // InsertPtype does, keyed by the request's PtypeID.
                            sql = " insert into T_Jxc_PtypeUnit(RetailPrice, BarCode,  PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(obj.Barcode) + "','" + EscapeSqlText(obj.PtypeID) + "','1','" + EscapeSqlText(obj.Unit1.Trim()) + "','1','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                        }

                    }
                    catch
                    { }
                }
            }



            // Unit 2 follows the same upsert with prices scaled by UnitRate2, an empty rate
            // counting as 1; SalePrice3 '4' with UnitRate2 '6' stores TradePrice3 24. The try
            // around this block stops a parse failure from reaching the rethrow, so unit 3 and the
            // images still run.
            if (obj.Unit2.Trim() != "")
            {
                try
                {
                    double TradePrice1 = 0;
                    double TradePrice2 = 0;
                    double TradePrice3 = 0;
                    double TradePrice4 = 0;
                    double TradePrice5 = 0;
                    double TradePrice6 = 0;
                    double TradePrice7 = 0;
                    double TradePrice8 = 0;
                    double TradePrice9 = 0;
                    double TradePrice10 = 0;
                    double RetailPrice = 0;
                    TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());
                    RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString()) * double.Parse(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString());

                    string bytt = " SELECT * FROM T_Jxc_PtypeUnit  WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='2' ";
                    if (SQLDBManger.getDbHelper(DbName).Query(bytt).Tables[0].Rows.Count > 0)
                    {
                        try
                        {
                            // An update of unit 2 changes the name and the scaled prices, but
                            // neither UnitRate nor BarCode. A changed UnitRate2 therefore only
                            // affects the prices of an existing row, while a newly inserted row
                            // stores the rate as well.
                            string sql = "" +
                            "   UPDATE  T_Jxc_PtypeUnit SET RetailPrice='" + RetailPrice + "',   UnitName='" + EscapeSqlText(obj.Unit2) + "', TradePrice1='" + TradePrice1 + "',TradePrice2='" + TradePrice2 + "',TradePrice3='" + TradePrice3 + "',TradePrice4='" + TradePrice4 + "',TradePrice5='" + TradePrice5 + "',tradeprice6='" + TradePrice6 + "',TradePrice7='" + TradePrice7 + "',tradeprice8='" + TradePrice8 + "',TradePrice9='" + TradePrice9 + "',tradeprice10='" + TradePrice10 + "'" +
                            "   WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='2' ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {


                            System.Text.StringBuilder strsql = new System.Text.StringBuilder();
                            strsql.Append(" insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9, tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(obj.PtypeID) + "','2','" + EscapeSqlText(obj.Unit2.ToString().Trim()) + "','" + EscapeSqlText(obj.UnitRate2.ToString() == "" ? "1" : obj.UnitRate2.ToString()) + "','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ");
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(strsql.ToString());
                        }
                        catch { }
                    }
                }
                catch { }


            }
            // Unit 3 is the same upsert with UnitRate3 and nUnit '3'. With UnitRate3 empty and
            // RetailPrice '9.9', the stored RetailPrice is 9.9, because the rate defaults to 1.
            if (obj.Unit3.Trim() != "")
            {
                try
                {
                    double TradePrice1 = 0;
                    double TradePrice2 = 0;
                    double TradePrice3 = 0;
                    double TradePrice4 = 0;
                    double TradePrice5 = 0;
                    double TradePrice6 = 0;
                    double TradePrice7 = 0;
                    double TradePrice8 = 0;
                    double TradePrice9 = 0;
                    double TradePrice10 = 0;
                    double RetailPrice = 0;
                    TradePrice1 = double.Parse(obj.SalePrice1.ToString() == "" ? "0" : obj.SalePrice1.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice2 = double.Parse(obj.SalePrice2.ToString() == "" ? "0" : obj.SalePrice2.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice3 = double.Parse(obj.SalePrice3.ToString() == "" ? "0" : obj.SalePrice3.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice4 = double.Parse(obj.SalePrice4.ToString() == "" ? "0" : obj.SalePrice4.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice5 = double.Parse(obj.SalePrice5.ToString() == "" ? "0" : obj.SalePrice5.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice6 = double.Parse(obj.SalePrice6.ToString() == "" ? "0" : obj.SalePrice6.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice7 = double.Parse(obj.SalePrice7.ToString() == "" ? "0" : obj.SalePrice7.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice8 = double.Parse(obj.SalePrice8.ToString() == "" ? "0" : obj.SalePrice8.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice9 = double.Parse(obj.SalePrice9.ToString() == "" ? "0" : obj.SalePrice9.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    TradePrice10 = double.Parse(obj.SalePrice10.ToString() == "" ? "0" : obj.SalePrice10.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());
                    RetailPrice = double.Parse(obj.RetailPrice.ToString() == "" ? "0" : obj.RetailPrice.ToString()) * double.Parse(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString());


                    string bytt = " SELECT * FROM T_Jxc_PtypeUnit  WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='3' ";
                    if (SQLDBManger.getDbHelper(DbName).Query(bytt).Tables[0].Rows.Count > 0)
                    {
                        try
                        {
                            string sql = "" +
                            "   UPDATE  T_Jxc_PtypeUnit SET RetailPrice='" + RetailPrice + "',   UnitName='" + EscapeSqlText(obj.Unit3) + "', TradePrice1='" + TradePrice1 + "',TradePrice2='" + TradePrice2 + "',TradePrice3='" + TradePrice3 + "',TradePrice4='" + TradePrice4 + "',TradePrice5='" + TradePrice5 + "',tradeprice6='" + TradePrice6 + "',TradePrice7='" + TradePrice7 + "',tradeprice8='" + TradePrice8 + "',TradePrice9='" + TradePrice9 + "',tradeprice10='" + TradePrice10 + "'" +
                            "   WHERE PtypeId='" + EscapeSqlText(obj.PtypeID) + "' AND nUnit='3' ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            string vartt3 = " insert into T_Jxc_PtypeUnit(RetailPrice,PtypeId,nUnit,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) values('" + RetailPrice + "','" + EscapeSqlText(obj.PtypeID) + "','3','" + EscapeSqlText(obj.Unit3.Trim()) + "','" + EscapeSqlText(obj.UnitRate3.ToString() == "" ? "1" : obj.UnitRate3.ToString()) + "','" + TradePrice1.ToString() + "','" + TradePrice2.ToString() + "','" + TradePrice3.ToString() + "','" + TradePrice4.ToString() + "','" + TradePrice5.ToString() + "','" + TradePrice6.ToString() + "','" + TradePrice7.ToString() + "','" + TradePrice8.ToString() + "','" + TradePrice9.ToString() + "','" + TradePrice10.ToString() + "') ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(vartt3.ToString());
                        }
                        catch { }
                    }
                }
                catch { }
            }
            // The id is escaped once here and then concatenated directly into the image statements
            // below, so it must not be escaped again there.
            ptypeid = EscapeSqlText(obj.PtypeID);

            #endregion
            #region      //图片部分
            DataTable dtImage = new DataTable();//创建图片类型表
            // Image decode and file errors are not caught per image. Through the rethrow, they
            // propagate to the caller, after any earlier images in the list have already been
            // stored.
            dtImage = ToDataTable(obj.ImageList);
            for (int i = 0; i < dtImage.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(dtImage.Rows[i]["Image"].ToString().Trim()))
                {
                    Byte[] imgByte = Convert.FromBase64String(dtImage.Rows[i]["Image"].ToString().Trim());
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(imgByte);
                    Bitmap bitmap = (Bitmap)Image.FromStream(stream);
                    string dirname = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                    if (!System.IO.Directory.Exists(dirname))
                    {
                        System.IO.Directory.CreateDirectory(dirname);
                    }
                    //图片全名称
                    string filefullname = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + SafeFileName(obj.FullName + obj.UserCode + dtImage.Rows[i]["NubCount"].ToString()) + ".jpg";
                    // Here the file name ends in the row's NubCount instead of the list position,
                    // so NubCount '3' of a product writes the same file wherever it sits in
                    // ImageList.
                    string filename = @"UserData/ptype/" + SafeFileName(obj.FullName + obj.UserCode + dtImage.Rows[i]["NubCount"].ToString()) + ".jpg";
                    bitmap.Save(HttpContext.Current.Server.MapPath(filename));
                    bitmap.Dispose();
                    System.IO.FileStream fs = new System.IO.FileStream(filefullname, FileMode.Open);
                    byte[] bytearr = new byte[fs.Length];
                    bytearr = ((new System.IO.BinaryReader(fs)).ReadBytes(Convert.ToInt32(fs.Length)));
                    fs.Close();
                    try
                    {
                        // The Belrator_PtypeImage upsert is keyed by product and NubCount, and a
                        // new row stores NubCount itself, so the lookup and the insert use the
                        // same value.
                        string sql3 = "select * from Belrator_PtypeImage where ptypeid_='" + ptypeid + "'  and NubCount='" + EscapeSqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                        if (SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0].Rows.Count > 0)
                        {
                            sql3 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + ptypeid + "' and  NubCount='" + EscapeSqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                        }
                        else
                        {
                            sql3 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptypeid, EscapeSqlText(dtImage.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                        }
                        SQLDBManger.getDbHelper(DbName).Writre(sql3, bytearr);
                    }
                    catch { }

                    try
                    {
                        // GraphOrder is NubCount minus 1, as in InsertPtype. A non-numeric
                        // NubCount is swallowed by the catch around this block.
                        string xwsql = "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + ptypeid + "' AND GraphOrder='" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'  ";
                        DataTable dtimg = SQLDBManger.getDbHelper(DbName).Query(xwsql).Tables[0];
                        if (dtimg.Rows.Count > 0)
                        {//如果是修改 
                            // An existing link is used only if its xw_image row is still there; in
                            // that case the bytes replace Img in place.
                            xwsql = " SELECT ord FROM xw_image WHERE ord='" + dtimg.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                            if (SQLDBManger.getDbHelper(DbName).Query(xwsql).Tables[0].Rows.Count > 0)
                            {
                                xwsql = "  update  xw_image set Img=@image where   ord='" + dtimg.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                                SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                            }
                            else
                            {
                                // When the linked xw_image row is gone, the PTypeGraph row for
                                // this slot is deleted first, so the slot has a single link after
                                // the insert below. A new image row is then inserted and linked
                                // through MAX(ord), as in the new-image branch.
                                xwsql = " delete from PTypeGraph where  Ptypeid='" + ptypeid + "' AND  GraphOrder='" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'    ";
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(xwsql);
                                xwsql = string.Format("insert into  xw_image(Img ) values( @image  )", ptypeid);
                                SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                                int maxnub = 0;
                                string xwmaxsql = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                DataTable dtxwmax = SQLDBManger.getDbHelper(DbName).Query(xwmaxsql).Tables[0];
                                if (dtxwmax.Rows.Count > 0)
                                {
                                    maxnub = int.Parse(dtxwmax.Rows[0][0].ToString());
                                }
                                else
                                {
                                    maxnub = maxnub + 1;
                                }
                                xwsql = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + ptypeid + "','" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + maxnub + "') ";
                                SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);

                            }
                        }
                        else
                        {
                            //如果是新增
                            try
                            {
                                // A slot with no link gets a fresh xw_image row and a PTypeGraph
                                // row pointing at the highest ord found after the insert.
                                xwsql = string.Format("insert into  xw_image(Img ) values( @image  )", ptypeid);
                                SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                                int maxnub = 0;
                                string xwmaxsql = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                DataTable dtxwmax = SQLDBManger.getDbHelper(DbName).Query(xwmaxsql).Tables[0];
                                if (dtxwmax.Rows.Count > 0)
                                {
                                    maxnub = int.Parse(dtxwmax.Rows[0][0].ToString());
                                }
                                else
                                {
                                    maxnub = maxnub + 1;
                                }
                                xwsql = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + ptypeid + "','" + (int.Parse(dtImage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + maxnub + "') ";
                                SQLDBManger.getDbHelper(DbName).Writre(xwsql, bytearr);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {

                    }


                }
            }
            #endregion
            }
            catch
            {
                // Rethrowing with a bare throw keeps the original stack trace. Only failures
                // outside the inner catch blocks reach this point, and "SUC" is then not returned.
                throw;
            }
            // "SUC" means the body ran to the end. It doesn't show whether the unit or image
            // statements whose errors were swallowed actually succeeded.
            return "SUC";
        }
        /// <summary>
        /// Rebuilds Belrator_PriceType, the price limits of login '00001' and Belrator_Units in the
        /// DbName database, runs pr_Belrator_Updateunitsprice, then passes a series of queries with
        /// connectstr to SQLiteFill.SQLiteDataFill. It returns false at the first failed step and
        /// leaves the earlier steps in place.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool flag = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Each run starts from an empty Belrator_PriceType, so the list is regenerated rather
            // than merged.
            sb.Append(" Delete From Belrator_PriceType;");
            // The four editions listed here take their price types from the visible rows of
            // T_JXC_PtypePriceColumn. Any other EditionName gets a fixed list of five trade prices
            // plus retail and minimum price.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                sb.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                sb.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                // Ids are derived from DataField: RetailPrice becomes '88888' and MinSalePrice
                // '88881'. TradePriceN gets N padded to five characters, so TradePrice3 gives
                // '00003' and TradePrice12 gives '00012'. Rows are sorted by that derived id.
                sb.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                sb.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else {
                // The fixed ids are '00001' to '00005' for TradePrice1 to TradePrice5, '88888' for
                // RetailPrice and '88881' for MinSalePrice, matching the ids derived above.
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '00001','TradePrice1','Sale','批发价1';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '00002','TradePrice2','Sale','批发价2';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '00003','TradePrice3','Sale','批发价3';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '00004','TradePrice4','Sale','批发价4';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '00005','TradePrice5','Sale','批发价5';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '88888','RetailPrice','Sale','参考零售价';");
                sb.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }
            // ExecuteSql's result counts as failure only when it is negative; zero affected rows
            // still counts as success.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
            {
                return flag;
            }
            sb.Length = 0;
            // PriceTypeID is copied from PriceType on every row, and the user price limit rows
            // below are ordered by it.
            sb.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
            {
                return flag;
            }


            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                sb.Length = 0;
                // For the same editions, FullName is reset per row to ShowName, or to FieldName
                // when ShowName is null or empty, joining on DataField equal to pricename.
                sb.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
                {
                    return flag;
                }
            }
            sb = new System.Text.StringBuilder();
            // Login '00001' gets a price limit row for every price type just created. The result
            // of this batch isn't checked, so a failure here doesn't stop the method.
            sb.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            sb.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            sb.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());
            sb = new System.Text.StringBuilder();
            sb.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            // Only trimmed unit names not yet in Belrator_Units are added, one row per distinct
            // name. Each gets a new id from NewID, an empty UserCode, and the current time as text
            // in xiwamaxtime. Existing units keep their ids, and the barcode query below joins on
            // these names.
            sb.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            sb.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            sb.Append(" (Select Distinct FullName From Belrator_Units) ");
            sb.Append(" Group By LTrim(RTrim(UnitName)) ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
            {
                return flag;
            }

            // sql_table_run reports the procedure's outcome as a bool; false ends the method
            // before any fill.
            flag = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (flag == false)
            {
                return flag;
            }

            string Pstrsql = "";
            string fsql = "";
            // The SetMeeting value in Belrator_Sysdata decides which account ranges go to AType
            // (Pstrsql) and FeiYong (fsql). Five values are recognized; any other value, or no
            // SetMeeting row at all, uses the default pair at the end.
            string bsql11 = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable dtpsql11 = SQLDBManger.getDbHelper(DbName).Query(bsql11).Tables[0];
            if (dtpsql11.Rows.Count > 0)
            {
                if (dtpsql11.Rows[0][0].ToString() == "会计准则")
                {
                    // In every branch STypeID_ is the constant '00001' and updatetag is exposed as
                    // IxveRixMaxNumber. ParID is replaced through a CASE for the listed ids, so
                    // those rows attach to a different parent. Type is '1' or '2' for two specific
                    // ids and '0' otherwise.
                    Pstrsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    fsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

                }
                else if (dtpsql11.Rows[0][0].ToString() == "商品流通企业")
                {
                    Pstrsql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    fsql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";

                }
                else if (dtpsql11.Rows[0][0].ToString() == "07会计准则")
                {
                    Pstrsql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  (( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')   and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    fsql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  (typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%')   and Deleted='0' and sonnum='0' ";

                }
                else if (dtpsql11.Rows[0][0].ToString() == "2012会计准则")
                {
                    Pstrsql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    fsql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";

                }
                else if (dtpsql11.Rows[0][0].ToString() == "工业企业")
                {
                    Pstrsql = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    fsql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    Pstrsql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    fsql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";

                }
            }
            else
            {
                // The default pair selects, for both AType and FeiYong, the rows under 0000100001,
                // 0000100002 and 0000100003 that are not deleted and have sonnum '0'.
                Pstrsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                fsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

            }




            // Each fill gets the same helper, a query, the target name and connectstr. A false
            // return stops the sequence, so the tables after the failed one are not filled in this
            // run.
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Pstrsql, "AType", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }

            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), fsql, "FeiYong", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Income takes the rows whose TypeID starts with 00005, whatever the SetMeeting value
            // is; the row '00005' itself is given ParID '00000'.
            Pstrsql = "    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Pstrsql, "Income", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Products are sent with Preprice4 as RetailPrice, recprice as BuyPrice and rec as
            // ROWINDEX. The left join to Belrator_PtypeStockStandards keeps products that have no
            // standards row. The root '00000' and deleted products are left out.
            string PTstrsql = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PTstrsql, "PType", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            string PTUstrsql = "";
            // Unit rows are read from Belrator_PTypeUnits after pr_Belrator_Updateunitsprice has
            // run above.
            PTUstrsql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PTUstrsql, "PTypeUnit", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Barcodes are matched to Belrator_Units by unit name. A unit row's barcode is sent
            // only when its UnitName equals a FullName there and the barcode isn't empty, which is
            // why the units were added before this point.
            string PBCstrsql = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PBCstrsql, "PTypeBarCode", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // A customer's PriceType comes from PrePrice. '7' gives '88888'. Otherwise, with n =
            // PrePrice: if n - 3 is 10 or more, the id is '000' + (n - 3); if n - 1 is above 6, it
            // is '0000' + (n - 3); if n - 1 is exactly 6, it is '0000' + (n - 2); anything lower
            // gives '0000' + (n - 1). So 2 maps to '00001', 9 to '00006' and 13 to '00010'.
            // Telandaddress is sent as Area and Area as Tel.
            string BTstrsql = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile  as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), BTstrsql, "BType", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Employees are sent with IsEmployee '1' and address as Area, leaving out deleted rows
            // and the root.
            string ETstrsql = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), ETstrsql, "Employee", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            string KTstrsql = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), KTstrsql, "Stock", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            string DTstrsql = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), DTstrsql, "Department", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // PriceTrack copies every Price row with fixed Ucode '1', CostPrice '0' and
            // BuyDiscount '1', plus empty buy and sale dates.
            string PTTstrsql = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), PTTstrsql, "PriceTrack", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Stock is sent per warehouse, product, quantity, BlockNo and ProDate, with Price and
            // Total fixed at '0'. ProDate goes through ISNULL and CONVERT style 120 before being
            // sent as ValidDate.
            string Gcstrsql = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Gcstrsql, "GoodsStocks", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // Entries of T_CW_Abstract become Belrator_Comment. A parid of '0' becomes '00000',
            // and Sonnum is the number of rows whose parent is this id, or '0' when there are
            // none.
            string tPTstrsql = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            flag = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), tPTstrsql, "Belrator_Comment", connectstr, EditionName);
            if (!flag)
            {
                return false;
            }
            // True is reached only after all thirteen fills and the steps before them have
            // succeeded.
            return true;
        }
        /// <summary>
        /// Returns, for BTypeID_'s direct children, the receivable and payable totals and the
        /// preartotal and preaptotal sums, each summed over the child's whole subtree. When
        /// BTypeID_ has no children, its own row is returned instead. Rows are limited by the
        /// user's customer rights unless BNum is '1'. j is how many characters a child id adds to
        /// BTypeID_.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // getUserPower receives BNum and the other rights fields by ref, so the BNum the
            // caller passed can be replaced before it is tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BTypeID_ = EscapeSqlText(BTypeID_);
            DataTable dtResult = new DataTable();

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            string BTable = "";
            string BWhere = "";
            if (UserId == "00000")
            {
                BTable = " BType B ";
                BWhere = " where ";
            }
            // BNum '1' reads BType directly. Any other value joins Belrator_BRight on the user's
            // Etypeid, both in the outer list and in the inner sums.
            if (BNum == "1")
            {
                BTable = " BType B ";
                BWhere = " where ";
            }
            else
            {
                BTable = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                BWhere = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both branches of each CASE cast to decimal(18,2), so every total comes back with two
            // decimals: 1234.5 is returned as 1234.50.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            strSql.Append("  From " + BTable + " Left Join (  ");
            // Totals roll up by id prefix. With BTypeID_ '00001' and j 5, every typeId is cut to
            // its first 10 characters, so '000010000300002' adds into '0000100003'. An id shorter
            // than the prefix stays whole, which lets a leaf BTypeID_ match its own row.
            strSql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + BWhere + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Rows are the direct children of BTypeID_, or BTypeID_ itself when it has sonnum '0'.
            // A node that has children doesn't list itself.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            dtResult = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtResult);
            return dtResult;
        }
        /// <summary>
        /// Returns sales per customer for the direct children of BTypeID_, rolled up by id prefix
        /// as in GetBTypeAPTotalReport. Only vouchers of type 11 or 45 with Draft 2 and RedOld 'F',
        /// dated between BeginDate and EndDate, are counted. Product, warehouse, project and
        /// employee ids act as prefix filters, and rights narrow the rows unless the user is
        /// '00000'.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // Rights are loaded first. Each filter is then quote-doubled, because all of them end
            // up inside quoted SQL literals.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            DataTable dtResult = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string BTable = "";
            string PTable = "";

            string Order = "";

            // SortID '1' to '6' sorts by quantity, total or price, descending then ascending. Any
            // other value, or null, appends no ORDER BY. The casts turn the varchar columns built
            // below back into numbers, so '10.00' sorts after '9.00'.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            string LeftEtypr = "";
            string WhereWE = "";
            string WhereBR = "";


            // User '00000' sees all customers and products; everyone else gets the joins chosen by
            // BNum, PNum and ENum.
            if (UserId == "00000")
            {
                BTable = " BType BT ";
                PTable = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    BTable = " BType BT ";
                }
                else
                {
                    // Without full customer rights, Belrator_BRight is left-joined, and WhereBR
                    // limits the outer customer list to rows the user holds.
                    BTable = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    WhereBR = "  and w.Etypeid='" + UserId + "' ";

                }

                // PNum '1' reads PType without a rights join. Otherwise product rights come from
                // Belrator_PRight, and when customer rights are limited too, the sale line's
                // bTypeID must also appear in the user's Belrator_BRight. Each variant ends in
                // 'where' or 'and', so the fixed conditions below can follow directly.
                if (PNum == "1")
                {
                    PTable = " PType P Where";
                }
                else if (BNum == "1")
                {
                    PTable = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    PTable = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }


                //ETypeID
                if (ENum == "1")
                {
                    LeftEtypr = "  ";
                }
                else
                {
                    // Limited employee rights join Belrator_ERight on the voucher's EtypeId and
                    // require the user's rows; with ENum '1', both fragments stay empty.
                    LeftEtypr = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    WhereWE = " and WE.Etypeid='" + UserId + "' ";
                }


            }
            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // Quantity, price, total and margin are returned as text with two decimals. A customer
            // with no sales gets '0.00' through the IsNull defaults.
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");//毛利            
            strSql.Append("   From " + BTable + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Qty, Total and MTotal are negated sums: a line with Qty -3, DiscountTotal -30 and
            // CostTotal -18 gives Qty 3, Total 30 and MTotal 12. Price divides the summed Total,
            // not DiscountTotal, by the summed Qty, and is 0 when the quantities add to 0.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            strSql.Append("  From DlyNdx A  " + LeftEtypr + ",DlySale B," + PTable + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + WhereWE);
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            // The grouping and the join both use SubString(bTypeID, 1, len(BTypeID_) + j), so each
            // child row receives the sales of its whole subtree. Lines with Qty 0 are excluded.
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // The child-or-leaf rule and WhereBR filter the outer customer list, and the chosen
            // ORDER BY is appended last.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + WhereBR + Order);

            dtResult = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtResult);


            return dtResult;

        }
        /// <summary>
        /// Returns one row per product and warehouse. Its quantity combines current stock, open
        /// order quantities and draft document quantities. Rows can be limited to a product prefix,
        /// to a warehouse prefix, and by the rights condition that XNStockRightsWhere returns.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            DataTable dtResult = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            string Order = "";
            // SortID '1' and '2' sort by Qty, and '3' to '6' by Total or Price. Other values, or
            // null, leave the row order to the database.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Order = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Order = " order by Total asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Order = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Order = " order by Price asc  ";
                }
            }
            string Where = "";
            string Pcondition = "";
            string Kcondition = "";
            // '00000' stands for every product; any other id becomes a prefix pattern, so '00002'
            // matches '00002' and all ids below it. The warehouse id is handled the same way, and
            // the extra '%' the query appends matches nothing further.
            if (PTypeID_.Trim() == "00000")
            {
                Pcondition = "%";
            }
            else
            {
                Pcondition = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Kcondition = "%";
            }
            else
            {
                Kcondition = KTypeID_ + "%";
            }
            //是否条件查询
            if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "00000")
            {
                // The prefixes are applied again to the combined rows, but only when a specific id
                // was given; a blank id or '00000' adds no condition.
                Where = Where + " and mm.ptypeid like '" + PTypeID_ + "%'";
            }
            if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "00000")
            {
                Where = Where + " and mm.ktypeid like '" + KTypeID_ + "%'";
            }
            // XNStockRightsWhere receives the column names, LoginID, and PNum and KNum as set by
            // getUserPower. Its text is appended after the prefix conditions, inside the outer
            // 'where 1=1'.
            Where = Where + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);

            strSql.Length = 0;
            // Total is reported as an absolute value. Price is abs(total) divided by abs(qty), or
            // the raw total when the quantity is 0, so total -50 with qty -10 gives Total 50 and
            // Price 5.
            strSql.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // Because waitoutordrqty is both added and subtracted, the combined quantity nets out
            // to Qty + InOrderQty - OutOrderQty + waitinordrqty + inqty - outqty. For example, Qty
            // 10, InOrderQty 4, OutOrderQty 3, waitinordrqty 2, inqty 5, outqty 6 and
            // waitoutordrqty 1 give 12.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, \tSUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, \tSUM(scQty) AS scQty, ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");

            //商品库存
            strSql.Append("  FROM ( ");
            // The first branch is stock on hand from GoodsStocks, contributing only Qty and a zero
            // total. Its warehouse and product must exist in Stock and ptype under ids other than
            // '00000'.
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            strSql.Append(" where   (g.ptypeid LIKE '" + Pcondition + "%') AND ( g.Ktypeid LIKE '" + Kcondition + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  \t) t WHERE g.KtypeId = t.KtypeID ) \tAND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where \t typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // Orders with Draft 2 and userover 0 add their open quantity, Qty - ToQty - iniToQty:
            // VchType 150 goes to InOrderQty and 151 to OutOrderQty. An order line of 10 with
            // ToQty 4 and iniToQty 1 adds 5. Fully covered lines are skipped by Qty > toqty +
            // iniToQty.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  \tSum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, \tSum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty \t, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Pcondition + "%') and  ( b.Ktypeid LIKE '" + Kcondition + "%')  ");
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty\tAND EXISTS(SELECT * FROM (  \tselect typeId KTypeID ");
            strSql.Append(" from   Stock where \t  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) \tAND EXISTS(SELECT * FROM ( \t ");
            strSql.Append("  select typeid PTypeID from    ptype where \t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");


            strSql.Append("  UNION ALL  ");
            // Orders with Draft 4 are counted the same way, but into waitinordrqty and
            // waitoutordrqty.
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , \tSum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, \tSum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            strSql.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            strSql.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            strSql.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + Pcondition + "%') and  ( b.Ktypeid LIKE '" + Kcondition + "%') and o.userover = 0 \t");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( \tselect typeId KTypeID from   Stock where \t  ");
            strSql.Append("   typeid!='00000'\t\t) t WHERE b.ktypeid = t.KtypeID ) \tAND EXISTS(SELECT * FROM ( \t");
            strSql.Append("   select typeid PTypeID from    ptype where \t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");

            strSql.Append("UNION ALL   ");
            strSql.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append(" Inorderqty, 0 as OutOrderQty\t,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            strSql.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append("\t\t  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            // Draft 4 purchase lines with pdetail 0, other than Vchtype 38, count as inqty.
            strSql.Append("\t0 AS OutQTY ,sum(total) total FROM      DlyBuy where \t   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            strSql.Append("\t  ( ktypeid LIKE '" + Kcondition + "%')  \t  AND  (Ptypeid LIKE '" + Pcondition + "%')         AND EXISTS(SELECT * FROM ( \t\t ");
            strSql.Append(" select typeId KTypeID from  Stock where \t typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )\t ");
            strSql.Append("\t\tAND EXISTS(SELECT * FROM (\t \tselect typeid PTypeID from    ptype where \t  typeId!='00000') ");
            strSql.Append("\tt WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("   UNION ALL  ");
            strSql.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            // Draft 4 sale lines with pdetail 0 count as outqty with their QTY negated, so a line
            // with QTY -7 adds 7 to outqty.
            strSql.Append("\tInQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            strSql.Append("\t AND ( ktypeid LIKE '" + Kcondition + "%')  AND  (Ptypeid LIKE '" + Pcondition + "%')   AND EXISTS(SELECT * FROM (  \t  ");
            strSql.Append("\tselect typeId KTypeID from   Stock where \ttypeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("\tAND EXISTS(SELECT * FROM ( \tselect typeid PTypeID from   ptype where \t  typeId!='00000') t ");
            strSql.Append("\t WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("\t UNION ALL  ");
            strSql.Append("\t  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            strSql.Append("\t AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");

            strSql.Append("\t SELECT    PtypeId,a.ktypeid, Vchtype, \t\t\t\t ");
            // Other documents are split by vchtype. Types 14, 140, 174, 184 and 214 count as
            // InQty; 16 or 21 count as InQty when qty is positive with redword 'F', or negative
            // with redword 'T'. Every other row except vchtype 57 counts as OutQty with qty
            // negated. So a type 16 row with qty -2 and redword 'F' adds 2 to OutQty, and a 57 row
            // adds to neither.
            strSql.Append("\t CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            strSql.Append("\t  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    \t   THEN  (ISNULL(a.[qty],0)) ");
            strSql.Append("\t  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            strSql.Append("\t (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            strSql.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total\t  FROM     ");
            strSql.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Kcondition + "%')  AND  ");
            strSql.Append("\t  (Ptypeid LIKE '" + Pcondition + "%')  \t   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            strSql.Append("\t   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            strSql.Append("\t  ( \tselect typeid PTypeID from   ptype where \t typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("\t\t) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            strSql.Append("\t");
            strSql.Append("\t\t) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("\t\t ) s GROUP BY ptypeid ,s.KtypeId ");
            // The per-product, per-warehouse sums are filtered by Where, then left-joined to ptype
            // and Stock for the names; an id with no match there gets a null name.
            strSql.Append(" )mm where 1=1  " + Where + "\tgroup by mm.KtypeId,mm.ptypeid\t) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + Order + "");

            dtResult = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtResult);
            return dtResult;

        }
        /// <summary>
        /// Returns product rows for the direct children of PTypeID_, or for PTypeID_ itself if it
        /// is a leaf. Each row carries the combined quantity used in GetXNStockAreaReport, summed
        /// over the warehouses matching KTypeID_ and over the product's subtree. j is the full
        /// length of a child id, because ids are cut with LEFT(ptypeid, j).
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            DataTable dtResult = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            string Order = "";
            // A SortID outside '1' to '4' orders the rows by PTypeCode; a null SortID appends no
            // ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    Order = " order by  PTypeCode ";
                }
            }
            string GSTable = "";
            string KTable = "";
            string PTable = "";
            string PWTable = "";
            string BuyTable = "";
            string SaleTable = "";
            string OTable = "";
            string Pcondition = "";
            string Kcondition = "";
            if (PTypeID_.Trim() == "00000")
            {
                Pcondition = "%";
            }
            else
            {
                Pcondition = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Kcondition = "%";
            }
            else
            {
                Kcondition = KTypeID_ + "%";
            }
            // User '00001' reads every source without a rights join; for other users, PNum and
            // KNum decide which rights tables are joined into each source. Each fragment ends in
            // 'where' or 'and', so the shared conditions can be appended to it.
            if (UserId == "00001")
            {
                PTable = " PType P ";
                GSTable = " GoodsStocks g where ";
                KTable = " Stock where ";
                PWTable = "  ptype where ";
                BuyTable = " DlyBuy where ";
                SaleTable = "  DlySale where ";
                OTable = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    PTable = " PType P ";
                    PWTable = " ptype where ";
                }
                else
                {
                    // Limited product rights filter both the outer product list PTable and the
                    // existence checks in PWTable by the user's Belrator_PRight rows.
                    PWTable = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    PTable = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
                }

                if (KNum == "1")
                {
                    OTable = " DlyOther a where ";
                    BuyTable = " DlyBuy where  ";
                    SaleTable = " DlySale where ";
                    GSTable = " GoodsStocks g where ";
                    KTable = " Stock where ";
                }
                else if (PNum == "1")
                {
                    // With full product rights but limited warehouse rights, only Belrator_KRight
                    // is joined. When both are limited, the branch below also requires each
                    // source's PtypeId to appear in Belrator_PRight.
                    OTable = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                    BuyTable = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                    SaleTable = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                    KTable = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    GSTable = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    OTable = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    SaleTable = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    BuyTable = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    KTable = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    GSTable = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
            }
            strSql.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // Qty1 shows the quantity in two units when Unit2 is set and UnitRate1 isn't 0. It is
            // the integer part of Qty * (1 / UnitRate1) followed by Unit2, then the remainder Qty
            // % UnitRate1 followed by Unit1; with Qty 27 and UnitRate1 12, the part shown with
            // Unit1 is 3. Otherwise Qty1 is empty.
            strSql.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            strSql.Append(" AS INT)=0 THEN '' ELSE   ");
            strSql.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            strSql.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            strSql.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            strSql.Append(" end as Qty1   ");
            strSql.Append(" FROM   " + PTable);
            strSql.Append(" LEFT JOIN ( ");
            strSql.Append("     \tselect mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // Source rows are summed per LEFT(ptypeid, j). With j 10, '000020000100003' and
            // '000020000100007' both add into '0000200001'. Ids shorter than j stay whole, so a
            // leaf PTypeID_ still matches itself.
            strSql.Append(" \tSELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            strSql.Append("\tSUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            strSql.Append("\tSUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            strSql.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            strSql.Append(" FROM  " + GSTable);
            // Pcondition and Kcondition are used here without an extra '%': '00002%' matches the
            // prefix, and '%' matches every id.
            strSql.Append("  (g.ptypeid LIKE '" + Pcondition + "') AND ( g.Ktypeid LIKE '" + Kcondition + "') ");
            strSql.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + KTable + " ");
            strSql.Append("  typeid!='00000' ");
            strSql.Append(" \t) t WHERE g.KtypeId = t.KtypeID ) ");
            strSql.Append("\tAND EXISTS(SELECT * FROM (select typeid PTypeID from " + PWTable);
            strSql.Append("\t typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, ");
            strSql.Append(" \tSum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            strSql.Append("\tSum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            strSql.Append("\t, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Pcondition + "') and  ( b.Ktypeid LIKE '" + Kcondition + "') ");
            strSql.Append(" and o.userover = 0 AND Qty > toqty + iniToQty\tAND EXISTS(SELECT * FROM ( ");
            strSql.Append(" \tselect typeId KTypeID from  " + KTable);
            strSql.Append("\t  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("\tAND EXISTS(SELECT * FROM ( ");
            strSql.Append("\tselect typeid PTypeID from  " + PWTable);
            strSql.Append("\t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID\t ");
            strSql.Append(" UNION ALL  ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            strSql.Append("\tSum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            strSql.Append("\tSum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            strSql.Append(" FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            strSql.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + Pcondition + "') and  ( b.Ktypeid LIKE '" + Kcondition + "') and o.userover = 0");
            strSql.Append(" \tAND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            strSql.Append("\tselect typeId KTypeID from  " + KTable);
            strSql.Append("\t  typeid!='00000'\t");
            strSql.Append("\t) t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("\tAND EXISTS(SELECT * FROM ( ");
            strSql.Append("\tselect typeid PTypeID from  " + PWTable);
            strSql.Append("\t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            strSql.Append(" UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty\t,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            strSql.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            strSql.Append(" FROM     " + BuyTable);
            strSql.Append("\t   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + Kcondition + "')  ");
            strSql.Append("\t  AND  (Ptypeid LIKE '" + Pcondition + "')         AND EXISTS(SELECT * FROM ( ");
            strSql.Append("\t\tselect typeId KTypeID from " + KTable);
            strSql.Append("\t typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            strSql.Append("\t\tAND EXISTS(SELECT * FROM (\t ");
            strSql.Append("\tselect typeid PTypeID from  " + PWTable);
            strSql.Append("\t  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            strSql.Append(" FROM      " + SaleTable);
            strSql.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + Kcondition + "')  AND  (Ptypeid LIKE '" + Pcondition + "')  ");
            strSql.Append(" AND EXISTS(SELECT * FROM (  ");
            strSql.Append("\t select typeId KTypeID from  " + KTable);
            strSql.Append("\ttypeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("\t AND EXISTS(SELECT * FROM ( ");
            strSql.Append("\tselect typeid PTypeID from " + PWTable);
            strSql.Append("\t  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            strSql.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            strSql.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            strSql.Append("\t\t\t\t\tCASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            strSql.Append("\t   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            strSql.Append("\t\t\t\t\tCASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            strSql.Append("\t   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            strSql.Append("\t\t  FROM      " + OTable);
            strSql.Append("\t\t     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Kcondition + "')  AND  (Ptypeid LIKE '" + Pcondition + "')  ");
            strSql.Append("\t   AND EXISTS(SELECT * FROM ( ");
            strSql.Append("  select typeId KTypeID from  " + KTable);
            strSql.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            strSql.Append("\tselect typeid PTypeID from " + PWTable);
            strSql.Append("\t typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)\t) a ");
            strSql.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            strSql.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm\t ) g ON p.TypeID = g.PTypeID ");
            // Only the direct children of PTypeID_ are listed, or PTypeID_ itself when it has
            // sonnum '0'. Products with no stock or movements keep null quantities from the left
            // join.
            strSql.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + Order);
            dtResult = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtResult);
            return dtResult;
        }

        /// <summary>
        /// Turns any value into text with Convert.ToString, so a null object becomes an empty
        /// string. It then doubles each single quote so the text can sit inside a quoted SQL
        /// literal: a'b becomes a''b.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    }
}
