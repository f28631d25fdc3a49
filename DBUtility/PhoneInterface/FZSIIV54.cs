/*
 * Serves a phone and desktop client by overriding the data methods of the FZSIIV30 base. Most
 * methods build SQL text from their arguments, or fill a name-to-value dictionary for a stored
 * procedure, run it through SQLDBManger.getDbHelper(DbName), and return the resulting DataTable or
 * a string. InsertPtype is the one multi-step write path: duplicate checks, the main insert
 * procedure, a read-back of the new typeid, then bar codes, color and size links, prices and
 * images, all keyed on that typeid. Several reports first call getUserPower, which fills the
 * permission flags by ref; a flag of "1" leaves the query unfiltered, and any other value adds a
 * join to a Belrator_*Right table filtered on the user id. The incremental list methods parse
 * strWhere as a long and return rows whose updatetag is greater, exposing updatetag as
 * xiwamaxnumber.
 */
using DBUtility.DBManager;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Each member overrides a virtual of FZSIIV30, and the class declares no fields of its own.
    /// Values shared between calls reach the queries only through the inherited members that
    /// getUserPower fills by ref.
    /// </summary>
    class FZSIIV54 : FZSIIV30
    {

        /// <summary>
        /// Creates a product from a JSON InsertP payload and returns its new typeid, or
        /// "UsercodeRepeat" / "BarCodeRepeat" when a duplicate is found first. FzInsertP must run
        /// before the typeid read-back, and every later write is keyed on that typeid, so none of
        /// those writes can move ahead of the read-back. Failures in the bar-code, color, size and
        /// image steps are caught and ignored, so a product can be returned with only some of those
        /// extras written.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {

            //fz添加商品
            Dictionary<string, Object> d = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            Model.JsonClass.InsertP IP = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));

            Dictionary<string, Object> stringMap = new Dictionary<string, Object>();
            // Both duplicate checks share one try. An exception in either, for instance a null
            // UserCode whose ToString throws, is swallowed and creation goes on without the
            // remaining check. A blank UserCode or Barcode skips its own check, so several
            // products can share an empty code.
            try
            {
                if (IP.UserCode.ToString() != "")
                {
                    //2021-05-31 增加键码能否重复 
                    string sql = "  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + IP.UserCode.ToString().Replace("'", "''") + "'  ";
                    // COUNT(*) always returns one row, so Rows[0][0] exists. Single quotes are
                    // doubled so the code stays inside its SQL string literal. Any count above
                    // zero ends the call with the repeat marker before anything is written.
                    int i = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());

                    if (i > 0)
                    {
                        return "UsercodeRepeat";
                    }
                }
                // The bar-code check runs only after the user-code check has passed, so a payload
                // that duplicates both codes reports UsercodeRepeat.
                if (IP.Barcode.ToString() != "")
                {
                    //2021-05-31  增加条码能否重复
                    string sql = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + IP.Barcode.ToString().Replace("'", "''") + "'   ";
                    int i = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
                    if (i > 0)
                    {
                        return "BarCodeRepeat";
                    }
                }
            }
            catch
            {
            }


            // BarPlan picks the PlanDetail text of the bar-code plan: "1", "2" and "3" each map to
            // one text. Any other value leaves BarMess empty, and the lookup below then searches
            // for an empty PlanDetail.
            string PT = "";
            string BarMess = "";
            if (IP.BarPlan == "1")
            {
                BarMess = "商品";
            }
            else if (IP.BarPlan == "2")
            {
                BarMess = "商品+颜色+尺码";
            }
            else if (IP.BarPlan == "3")
            {
                BarMess = "商品+尺码+颜色";
            }

            // PT becomes the first PlanId found. It falls back to "1" when no plan row matches or
            // the first PlanId is blank. PT is passed as Formatid to both FzInsertP and
            // GeneratePtypeBar, so both steps use the same plan.
            DataTable barpan = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + BarMess + "'").Tables[0];
            if (barpan.Rows.Count > 0)
            {
                if (barpan.Rows[0][0].ToString() != "")
                {
                    PT = barpan.Rows[0][0].ToString();
                }
                else
                {
                    PT = "1";
                }
            }
            else
            {
                PT = "1";
            }
            // cspz records which of color and size were left at the default "1": both default
            // gives "3", only color default gives "2", only size default gives "1", and neither
            // gives "0". Example: ColorIdList "3,5" with SizeIdList "1" reaches the else-if and
            // yields "1".
            string cspz = "0";
            // Blank color or size lists are rewritten to "1" on IP itself. The cspz test, the
            // FzInsertP map, the bar-code map and the PtypeColor/PtypeSize inserts therefore all
            // see a non-blank list. Neither list may be null here, because ToString on null throws
            // outside any try.
            if (IP.ColorIdList.ToString().Trim() == "")
            {
                IP.ColorIdList = "1";
            }

            if (IP.SizeIdList.ToString().Trim() == "")
            {
                IP.SizeIdList = "1";
            }


            if (IP.ColorIdList == "1")
            {
                if (IP.SizeIdList == "1")
                {
                    cspz = "3";
                }
                else
                {
                    cspz = "2";
                }
            }
            else if (IP.SizeIdList == "1")
            {
                cspz = "1";
            }


            // This map feeds the FzInsertP procedure through sql_table_fzpj. Entries not taken
            // from IP, PT or cspz are fixed values, such as unit rates, discounts, life span,
            // custom fields and attribute ids.
            stringMap["Parid"] = IP.Parid;
            stringMap["dbname"] = "PTYPE";

            stringMap["FullName"] = IP.FullName;
            stringMap["Name"] = IP.NamePy;
            stringMap["UserCode"] = IP.UserCode;
            ///规格
            stringMap["Standard"] = IP.Standard;
            stringMap["Type"] = IP.Type;
            stringMap["Area"] = IP.Area;
            stringMap["Unit1"] = IP.Unit1;
            stringMap["Unit2"] = IP.Unit2;
            stringMap["UnitRate1"] = "1";
            stringMap["UnitRate2"] = IP.UnitRate3;
            stringMap["preprice1"] = IP.SalePrice1;
            stringMap["preprice2"] = IP.SalePrice2;
            stringMap["preprice3"] = IP.SalePrice3;
            stringMap["preprice4"] = IP.SalePrice4;
            // Retail price and lowest price turn a blank string into "0" for the insert. The four
            // preprice entries pass the IP values through as they are, blanks included.
            stringMap["retailprice"] = IP.RetailPrice == "" ? "0" : IP.RetailPrice;
            stringMap["minprice"] = IP.LowSalePrice == "" ? "0" : IP.LowSalePrice;
            stringMap["LifeMonth"] = "1";
            stringMap["LifeDay"] = "1";
            stringMap["CostMode"] = "0";//全月平均法
            stringMap["Comment"] = IP.Comment;
            stringMap["namepy"] = IP.NamePy;
            stringMap["Barcode"] = IP.Barcode;
            stringMap["sizegroupid"] = IP.Sizegroupid;

            stringMap["colorgroupid"] = "1";
            stringMap["breakwarn"] = "0";
            stringMap["Formatid"] = PT;

            stringMap["cspz"] = cspz;
            stringMap["backRec"] = "";
            stringMap["material"] = "";
            stringMap["season"] = "";
            stringMap["category"] = "";
            stringMap["year"] = "";
            stringMap["trade"] = "";
            stringMap["stop"] = "";

            stringMap["discount"] = "1";
            stringMap["discount1"] = "1";
            stringMap["discount2"] = "1";
            stringMap["discount3"] = "1";
            stringMap["newtypeid"] = "";
            stringMap["StopDate"] = "2050-12-31";

            //颜色尺码关系
            stringMap["ColorIdList"] = IP.ColorIdList;
            stringMap["SizeIdList"] = IP.SizeIdList;

            stringMap["iPa1"] = "0";
            stringMap["iPa2"] = "0";
            stringMap["iPa3"] = "0";
            stringMap["iPa4"] = "0";
            // Issuedate is the server's current date in yyyy-MM-dd form, taken when the request
            // runs.
            stringMap["Issuedate"] = System.DateTime.Now.ToString("yyyy-MM-dd");
            stringMap["btypeid"] = IP.BTypeID_;
            stringMap["changerule"] = "3";
            stringMap["Custom1"] = "";
            stringMap["Custom2"] = "";
            stringMap["Custom3"] = "";
            stringMap["Custom4"] = "";
            stringMap["Custom5"] = "";
            stringMap["singleunit"] = "0";
            stringMap["BuyUnit"] = "1";
            stringMap["SaleUnit"] = "1";
            stringMap["PhUnit"] = "1";
            stringMap["GoodsUnit"] = "1";
            stringMap["AttributeId1"] = "";
            stringMap["AttributeId2"] = "";
            stringMap["AttributeId3"] = "";
            stringMap["AttributeId4"] = "";
            stringMap["AttributeId5"] = "";
            stringMap["AttributeId6"] = "";
            stringMap["AttributeId7"] = "";
            stringMap["AttributeId8"] = "";
            stringMap["UseDays"] = "0";
            stringMap["downWarn"] = "0";
            stringMap["DZT"] = "0";

            // Runs FzInsertP with the map and copies the returned table into dt. The new product
            // id is not taken from this result; the query that follows fetches it back.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_fzpj("FzInsertP", dt, stringMap).Copy();

            // The new typeid is found by matching both UserCode and FullName. Null values become
            // empty strings and quotes are doubled. Only an exact single match goes on to the
            // extra writes.
            string selectp = "select typeid from ptype where usercode='" + (IP.UserCode ?? "").Replace("'", "''") + "' and fullname='" + (IP.FullName ?? "").Replace("'", "''") + "' ";
            DataTable tq = SQLDBManger.getDbHelper(DbName).Query(selectp).Tables[0];
            // With exactly one row the extras are written. With two or more rows, the first typeid
            // is returned at the end and none of the extra writes run. With no rows, Rows[0]
            // throws IndexOutOfRangeException out of the method.
            if (tq.Rows.Count == 1)
            {
                // The count compares both BarCode and TypeID with the new typeid. A result of zero
                // lets GeneratePtypeBar run; any positive count skips only that step, and the
                // color, size, price and image steps still run.
                string sql = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + tq.Rows[0][0].ToString() + "' and TypeID!='" + tq.Rows[0][0].ToString() + "'  ";
                int i = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString());
                if (i <= 0)
                {
                    try
                    {

                        // A fresh map is built because GeneratePtypeBar takes its own parameter
                        // set: the new typeid, the same plan PT, cspz forced to "0", and every
                        // attribute id set to "0".
                        stringMap = new Dictionary<string, object>();
                        stringMap["Formatid"] = PT;
                        stringMap["PtypeID"] = tq.Rows[0][0].ToString();
                        stringMap["cspz"] = "0";
                        stringMap["Barcode"] = IP.Barcode;
                        // Both lists are already non-blank at this point, so these expressions
                        // pass the stored lists through unchanged.
                        stringMap["ColorIdList"] = IP.ColorIdList.ToString() == "" ? "1" : IP.ColorIdList.ToString();
                        stringMap["SizeIdList"] = IP.SizeIdList == "" ? "1" : IP.SizeIdList.ToString();
                        stringMap["AttributeId1"] = "0";
                        stringMap["AttributeId2"] = "0";
                        stringMap["AttributeId3"] = "0";
                        stringMap["AttributeId4"] = "0";
                        stringMap["AttributeId5"] = "0";
                        stringMap["AttributeId6"] = "0";
                        stringMap["AttributeId7"] = "0";
                        stringMap["AttributeId8"] = "0";
                        stringMap["AttributeId9"] = "0";
                        stringMap["AttributeId10"] = "0";
                        stringMap["AttributeId11"] = "0";
                        stringMap["AttributeId12"] = "0";
                        stringMap["AttributeId13"] = "0";
                        stringMap["AttributeId14"] = "0";
                        stringMap["AttributeId15"] = "0";
                        stringMap["AttributeId16"] = "0";
                        stringMap["Btypeid"] = "";
                        stringMap["mode"] = "";
                        stringMap["AttributeFlagId"] = "0";

                        // Any exception from the bar-code procedure is swallowed. Creation
                        // continues and the product is returned without generated bar codes.
                        SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", stringMap);
                    }
                    catch
                    {

                    }
                }
                //插入颜色尺码关系     2023-01-28

                try
                {
                    // One PtypeColor row is inserted for each comma-separated value; for example,
                    // "3,5" gives rows (typeid,"3") and (typeid,"5"). A list without commas,
                    // including the default "1", gives one row. Values are not trimmed, so "3, 5"
                    // inserts " 5". If one insert throws, the catch ends the whole loop and the
                    // rows already inserted stay.
                    if (IP.ColorIdList.Trim().Length > 0)
                    {
                        if (IP.ColorIdList.Contains(","))
                        {
                            string[] tqlist = IP.ColorIdList.Split(',');
                            for (int k = 0; k < tqlist.Length; k++)
                            {
                                SqlParameter[] colorParms = new SqlParameter[] { new SqlParameter("@PtypeId", tq.Rows[0][0].ToString()), new SqlParameter("@ColorId", tqlist[k]) };
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( @PtypeId,@ColorId ) ", colorParms);
                            }
                        }
                        else
                        {
                            SqlParameter[] colorParms = new SqlParameter[] { new SqlParameter("@PtypeId", tq.Rows[0][0].ToString()), new SqlParameter("@ColorId", IP.ColorIdList) };
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( @PtypeId,@ColorId ) ", colorParms);
                        }
                    }
                }
                catch
                {

                }


                try
                {
                    // Size links follow the same pattern in PtypeSize, inside their own try, so a
                    // failure in the color inserts does not stop the size inserts.
                    if (IP.SizeIdList.Trim().Length > 0)
                    {
                        if (IP.SizeIdList.Contains(","))
                        {
                            string[] tqlist = IP.SizeIdList.Split(',');
                            for (int k = 0; k < tqlist.Length; k++)
                            {
                                SqlParameter[] sizeParms = new SqlParameter[] { new SqlParameter("@PtypeId", tq.Rows[0][0].ToString()), new SqlParameter("@SizeId", tqlist[k]) };
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( @PtypeId,@SizeId ) ", sizeParms);
                            }
                        }
                        else
                        {
                            SqlParameter[] sizeParms = new SqlParameter[] { new SqlParameter("@PtypeId", tq.Rows[0][0].ToString()), new SqlParameter("@SizeId", IP.SizeIdList) };
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( @PtypeId,@SizeId ) ", sizeParms);
                        }
                    }
                }
                catch
                {

                }
                // DeletePtypePrice is called with the new typeid before any price write. It runs
                // outside any try, so an exception here leaves the method and skips the prices and
                // images.
                stringMap = new Dictionary<string, object>();
                stringMap["ptypeid"] = tq.Rows[0][0].ToString();
                SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", stringMap);

                // Each non-blank price becomes one fzWriteBasePrice call with its own priceTypeid
                // code, in this order: retail, six sale prices, then one buy price. A blank price
                // skips its call. A null price is not equal to "", so its call still runs with a
                // null value.
                if (IP.RetailPrice != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "LSSJ1";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.RetailPrice;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.SalePrice1 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ1";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.SalePrice2 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ2";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice2;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.SalePrice3 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ3";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice3;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.SalePrice4 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ4";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice4;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }

                if (IP.SalePrice5 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ5";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice5;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.SalePrice6 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSSJ6";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.SalePrice6;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }
                if (IP.BuyPrice1 != "")
                {
                    stringMap = new Dictionary<string, Object>();
                    stringMap["priceTypeid"] = "YSCGJ1";
                    stringMap["Ptypeid"] = tq.Rows[0][0].ToString();
                    stringMap["price"] = IP.BuyPrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", stringMap);
                }

                // Image handling starts only when Img is not empty. The first block decodes the
                // base64 into a Bitmap, saves it to disk, reads the file back and stores the bytes
                // in Belrator_PtypeImage. The second block writes the raw decoded bytes to
                // PTypeGraph. The blocks have separate catches, so a failed disk save still lets
                // the PTypeGraph write happen. A null Img passes the test and fails inside both
                // catches, writing nothing.
                if (IP.Img != "")
                {
                    try
                    {
                        Bitmap ManageImage = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(IP.Img)));

                        // The folder under the application root is created on first use;
                        // CreateDirectory also creates any parent folders that do not exist yet.
                        string serverpath = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(serverpath))
                        {
                            Directory.CreateDirectory(serverpath);
                        }

                        // The file name joins FullName and UserCode, passes them through
                        // SafeFileName and adds ".jpg". A later product with the same pair writes
                        // over the same file.
                        string imageName = SafeFileName(IP.FullName + IP.UserCode) + ".jpg";
                        string path = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imageName;
                        string relativePath = "UserData/ptype/" + imageName;
                        // The image is saved through Server.MapPath of the relative path but read
                        // back below through the AppDomainAppPath-based path. Both must resolve to
                        // the same file for the read to find it.
                        ManageImage.Save(HttpContext.Current.Server.MapPath(relativePath));
                        ManageImage.Dispose();


                        byte[] buffer;
                        // The whole file is read into buffer; ReadBytes replaces the array
                        // allocated on the line before. FileMode.Open throws if the save produced
                        // no file, and the outer catch absorbs that.
                        using (FileStream fs = new FileStream(path, FileMode.Open))
                        {
                            buffer = new byte[fs.Length];//把数据写进buffer  
                            buffer = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        }




                        try
                        {
                            // Belrator_PtypeImage is treated as one row per product and NubCount,
                            // which is always 1 here. An existing row gets its Image replaced;
                            // otherwise a row is inserted positionally with typeid, 1, the bytes
                            // and the current time, so the table's column order must match. Writre
                            // supplies buffer for the @image placeholder in either statement.
                            string sql1 = "select * from Belrator_PtypeImage where ptypeid_='" + tq.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            DataSet ds1 = SQLDBManger.getDbHelper(DbName).Query(sql1);
                            if (ds1.Tables[0].Rows.Count > 0)
                            {
                                sql1 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + tq.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";
                            }
                            else
                            {
                                sql1 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", tq.Rows[0][0].ToString(), 1, System.DateTime.Now.ToString());

                            }
                            SQLDBManger.getDbHelper(DbName).Writre(sql1, buffer);

                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex)
                    {

                    }


                    try
                    {
                        // PTypeGraph gets the decoded bytes directly, not the re-saved file. A row
                        // is inserted first and then updated to carry Graph. Both statements share
                        // one try, so an exception from the insert skips the update.
                        byte[] buffer = Convert.FromBase64String(IP.Img);
                        SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@image",buffer)};


                        sql = "insert into PTypeGraph (PTypeID)  values ('" + tq.Rows[0][0].ToString() + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                        sql = " update    PTypeGraph  set PTypeID='" + tq.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + tq.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString(), parms);
                    }
                    catch (Exception ex)
                    {
                    }


                }
                // The new typeid is returned after all extras have run, whatever the outcome of
                // each one.
                return tq.Rows[0][0].ToString();

            }
            // Reached only when the read-back found two or more rows, as described at the count
            // test above.
            return tq.Rows[0][0].ToString();
        }


        /// <summary>
        /// 手机接口商品历史价格查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="STYPEID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt = new DataTable();

            // PTypeID arrives as a comma list and becomes a quoted IN list. Quotes are doubled
            // first, each comma then becomes ',', and the whole is wrapped in quotes, so "A,B"
            // turns into 'A','B'. An empty string gives '' and matches only an empty PtypeID.
            PTypeID = PTypeID.Replace("'", "''").Replace(",", "','");
            PTypeID = "'" + PTypeID + "'";
            // Returns price history rows for one BTypeID and the listed products, left-joined to
            // every unit row of each product. A product with three units therefore yields three
            // copies of each history row. A null cost or sale price shows as "0.00"; buydiscount
            // is rounded to 2 places and salediscount to 4.
            string sqlStr = " SELECT WPU.UnitID_ ,cast( buydiscount as decimal(18,2)) buydiscount,cast(salediscount  as decimal(18,4)) salediscount, " +
                            " BtypeID AS BTypeID_,PtypeID AS PTypeID_,   Cast(Cast(ISNULL(costprice,'0') as decimal(18,2)) as varchar(20))" +
                            "    as CostPrice,  Cast(Cast(ISNULL(saleprice,'0') as decimal(18,2)) as varchar(20))  AS SalePrice  " +
                            " FROM  PriceTrace left join Belrator_PTypeUnits WPU on  PriceTrace.PtypeID=WPU.PTypeID_ where " +
                            " BtypeID='" + BTypeID.Replace("'", "''") + "' and  PtypeID in(" + PTypeID + ") ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sqlStr.ToString(), dt);
        }

        /// <summary>
        /// 是否开启审核功能
        /// </summary>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Always reports audit as enabled; DbName and ETypeID_ play no part in the result.
            return true;
        }


        #region 手机接口商品前置图 预留方法

        /// <summary>
        /// Convert 手机接口商品前置图 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns>查询到的图片 Base64 如果没有图片 返回 -1</returns>
        public override string images(string DbName, string ptypeid)
        {
            string sqlStr = "";

            // The first Graph row for ptypeid is returned as base64, and no row yields "-1". A
            // failing query is swallowed and leaves GraphDT empty, so it also yields "-1". A row
            // whose Graph is DBNull makes the byte[] cast throw.
            sqlStr = "SELECT Graph FROM PTypeGraph WHERE ptypeId = '" + ptypeid + "'";
            DataTable GraphDT = new DataTable();
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(sqlStr, GraphDT);
            }
            catch (Exception ee)
            {

            }
            if (GraphDT.Rows.Count > 0)
            {
                return Convert.ToBase64String((byte[])GraphDT.Rows[0]["Graph"]);
            }
            else
            {
                return "-1";
            }
        }
        #endregion
        #region 手机接口 尺码组关系 预留方法

        /// <summary>
        /// Convert 手机接口 尺码组关系 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // Returns every size-group/size pair in SizeGroupRelation with its rec column. Unlike
            // the neighbouring list methods, it applies no updatetag filter.
            stringBuilder.Append("   select sizegroupid,sizeid,rec  from SizeGroupRelation");
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region 手机接口 尺码组 预留方法

        /// <summary>
        /// Convert 手机接口 尺码组 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();

            // strWhere is the last updatetag the client has seen. long.Parse throws
            // FormatException on blank or non-numeric text and ArgumentNullException on null,
            // before any query runs. Example: "1200" returns groups with updatetag greater than
            // 1200 and exposes each updatetag as xiwamaxnumber for the next call.
            stringBuilder.Append("  select sizegroupid,name,remark,  updatetag xiwamaxnumber from sizegroup where updatetag>" + long.Parse(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }

        #endregion
        #region 手机接口 颜色 预留方法

        /// <summary>
        /// Convert 手机接口 颜色 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();

            // Colors follow the same incremental rule, with Name renamed to ColorName and Remark
            // to Comment.
            stringBuilder.Append("  Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,UpdateTag xiwamaxnumber From Color where updatetag>" + long.Parse(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }

        #endregion
        #region 手机接口 往来 预留方法

        /// <summary>
        /// Convert 手机接口 往来 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sqlStr = "";
            // Returns active dealer logins (IsStop and deleted both '0', SysType other than 8)
            // with their BType name through a left join. A login with no matching BType still
            // appears, with null names. BTypePriceType is always an empty column.
            sqlStr = @" Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType
,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";
            return SQLDBManger.getDbHelper(DbName).sql_table(sqlStr.ToString(), dt); ;
        }

        #endregion
        #region 手机接口 尺码 预留方法

        /// <summary>
        /// Convert 手机接口 尺码 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();

            // Sizes follow the same incremental updatetag rule as colors, with Name renamed to
            // SizeName.
            stringBuilder.Append("  Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,updatetag xiwamaxnumber  From SIZE where updatetag>" + long.Parse(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region 手机接口 商品条码 预留方法

        /// <summary>
        /// Convert 手机接口 商品条码 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();

            // Bar-code rows come from PtypeBar joined to color, size, the product and
            // Belrator_PTypeUnits. Only products that are not stopped, not deleted and have
            // updatetag above the parsed value are included. Units join on product only, so each
            // bar-code row repeats once per unit of its product, and a product with no unit row
            // returns no bar codes.
            stringBuilder.Append(" select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_,  ");
            stringBuilder.Append(" c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  ");
            stringBuilder.Append(" from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e ");
            stringBuilder.Append(" where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID ");
            stringBuilder.Append(" and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND A.updatetag>" + long.Parse(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region 手机接口 商品单位 预留方法

        /// <summary>
        /// Convert 手机接口 商品单位 预留方法
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();

            // Returns every unit row of products whose updatetag is above the parsed value. The
            // correlated IN subquery ties each unit to its own product row.
            stringBuilder.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + long.Parse(strWhere) + ")");
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }

        #endregion
        #region fz客户端单据查看预留方法

        /// <summary>
        /// Convert fz客户端单据明细查看
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Vchcode"></param>
        /// <returns></returns>
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            // Lists the detail lines of one voucher Vchcode under header lines whose Usedtype is
            // '3', with product, color, size, unit and pack data. Only detail lines with Qty above
            // zero are returned.
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("   SELECT a.DlyOrder,a.Vchcode, a.PtypeId PtypeId,p.UserCode pusercode,p.FullName pfullname,b.ColorId ColorID,Color.Name colorname, ");
            stringBuilder.Append(" size.SizeId SizeId,size.Name sizename,b.phrows as orderPhrows,b.dlyorder as orderDlyorder,b.ColorId as orderColorid,b.sizeid as orderSizeid ");
            stringBuilder.Append("  ,a.BillType,a.VchType,a.BranchID,a.AtypeId,a.BtypeId,a.EtypeId,a.KtypeId,a.Dtypeid,   ");
            stringBuilder.Append("   a.CostMode,b.ColorId,a.Discount,a.VipCardID,a.VipDiscount,     ");
            stringBuilder.Append("   a.DiscountPrice  as DiscountPrice, a.TaxPrice  as TaxPrice, a.Price  as Price, b.Qty  as Qty, ");
            stringBuilder.Append("  a.retailprice  as retailprice,   a.JoinCostPrice  as JoinCostPrice,  b.CostTotal,b.Total,b.TaxTotal,b.Tax_Total,b.BargainTotal,b.DiscountTotal,     ");
            stringBuilder.Append("  a.Tax,a.[Date],a.UsedType,a.Period,a.Unit,b.[Convert],   b.JoinCostTotal,a.MarketDiscount, ");
            stringBuilder.Append("   a.MarketDiscount1,b.SaleMoney,convert(int,a.IfSupply) as IfSupply,a.Comment,     ");
            stringBuilder.Append("   a.dlyorder as roworder,a.SaleMode,a.CustValue1,a.CustValue2,a.CustValue3,a.CustValue4,a.CustValue5,a.CustValue6,opid,     ");
            // Color and size ids are left-padded to five characters: ColorId 7 becomes "00007" and
            // 12345 stays "12345". right() keeps the last five characters, so a longer id loses
            // its leading digits.
            stringBuilder.Append("  right('00000'+cast(b.ColorId as varchar),5) as PCTYPEID,  ");
            stringBuilder.Append("   right('00000'+cast(b.SIZEid as varchar),5)  as PSTYPEID,   ");
            stringBuilder.Append("  CAST(' 'AS VARCHAR(50)) as SysBar,   CAST(' 'AS VARCHAR(50)) as MutiBar,  b.SaleMoney as ExactMoney,(a.retailprice*b.Qty) as RetailTotal,' ' as CostType,0.00 as RecPrice,0 as RowColor,     ");
            // The CASE compares two different literals, so Assist1 always comes from
            // dbo.GetptypeuniquecodeStr for the detail's dlyorder and sizeid.
            stringBuilder.Append("    case when '2' = '3' then  CAST(''AS VARCHAR(50)) else  dbo.GetptypeuniquecodeStr(b.dlyorder,b.sizeid) end as Assist1,      ");
            stringBuilder.Append("  pmm.usercode as PackCode,pmm.PMName as PackName,cast(pmm.qty as varchar) AS PackZS,a.packqty,pmm.pmid, pmd.qty as pmqty,packrate, ");
            stringBuilder.Append("   round(1/UnitRate1,6)  as hsl,     ");
            // SingleUnit is taken from the product only when the voucher type appears in vt;
            // otherwise it is 0. vt holds the distinct vchtypes with display=1 and self=1 on any
            // of columnno 13 to 16, which are the four OR groups below. hsl above is the inverse
            // of UnitRate1 to six places; for example, UnitRate1 4 gives 0.25.
            stringBuilder.Append("      case when vt.vchtype is null then 0 else p.SingleUnit end as SingleUnit, 1 as UseBaseUnit,   ");
            stringBuilder.Append("    p.unit1  as unit1,        p.unit2  as unit2,p.sizegroupid as psgid,'100.00' as cxzk     ");
            stringBuilder.Append("     ,CAST(' 'AS VARCHAR(50)) as zhsl,0.00 as qty2   FROM dlydatadetail b inner join dlydata a on a.dlyorder = b.dlyorder ");
            stringBuilder.Append("  inner join ptype p on a.ptypeid = p.typeid      ");
            stringBuilder.Append("   left join ( select distinct vchtype from vchcon where display = 1 and self = 1 and columnno = 13 ");
            stringBuilder.Append("   or display = 1  and self = 1 and columnno = 14  or display = 1 and self = 1 and columnno = ");
            stringBuilder.Append("   15 or display = 1 and self = 1 and columnno = 16 ");
            stringBuilder.Append("    ) vt on a.vchtype = vt.vchtype ");
            stringBuilder.Append("  left join pmmain pmm on a.packcode = pmm.pmid     ");
            stringBuilder.Append("    left join pmdetail pmd on pmm.pmid = pmd.pmid and b.sizeid = pmd.pstypeid   ");
            stringBuilder.Append("   left join Color on Color.ColorID=b.ColorID left join size on size.SizeId=b.SizeID   ");
            stringBuilder.Append("  WHERE a.vchcode = '" + Vchcode + "'  and  b.Qty >0   and a.Usedtype='3'    ");

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region fz客户端单据查看预留方法

        /// <summary>
        /// Convert fz客户端单据查看
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="State"></param>
        /// <param name="EtypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="KtypeID_"></param>
        /// <returns></returns>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            // Fills the parameter map of pr_belratorFZGetBillCourse_CS and returns its result.
            // Date range, branch, warehouse, state, product, employee, bill number and save-date
            // range come from the caller; every other entry is fixed.
            DataTable dt = new DataTable();
            Dictionary<string, object> d = new Dictionary<string, object>(); //主查询  
            d["BillCenterType"] = "3";
            d["vchtype"] = "0";
            d["begindate"] = BeginDate;
            d["enddate"] = EndDate;
            d["BranchId"] = StypeID_;
            d["Ktypeid"] = KtypeID_;
            d["Btypeid"] = "";
            d["BillState"] = State;
            d["Ptypeid"] = PtypeID_;
            d["Etypeid"] = EtypeID_;
            d["InputNo"] = "";
            d["Atypeid"] = "";
            d["number"] = BillCode;
            d["summary"] = "";
            d["Comment"] = "";
            d["CustField"] = "";
            d["InputNo2"] = "";
            d["InputNo3"] = "";
            d["InputNo4"] = "";
            d["InputNo5"] = "";
            d["PHID"] = "0";
            d["ExpandId"] = "-1";
            d["CurrOperatorID"] = "00000";
            d["AuditStatus"] = "100";
            d["dlyndxcomment"] = "";
            d["savebegindate"] = SaveBeginDate;
            // A blank SaveEnddate is replaced by a fixed far-off date, so the save-date range has
            // no practical upper end. A null SaveEnddate throws on Trim.
            d["saveenddate"] = SaveEnddate.Trim().Length != 0 ? SaveEnddate : "9999-12-12";
            d["accounttime"] = "";
            return SQLDBManger.getDbHelper(DbName).sql_table_erpfzyaohuo("pr_belratorFZGetBillCourse_CS", dt, d);
        }

        #endregion

        #region 销售报表明细表
        /// <summary>
        /// Convert 销售报表明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <returns></returns>
        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // getUserPower may replace PNum, BNum and ENum, as well as the class members KNum,
            // ANum and SNum, from the user's stored rights. The values the caller passed can
            // therefore differ from the ones tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // Rows are grouped per bill, date, customer, product, unit, color and size, and
            // ordered by color id alone. Order within one color follows no set key.
            string sql = " order by d.colorid ";
            string pright = "";
            string bright = "";
            string fg = "";
            string uf = "";
            string dline = string.Empty;
            // PNum "1" leaves products unfiltered. Otherwise Belrator_PRight is left-joined on
            // product and fg keeps only rows whose right belongs to UserId, which makes the left
            // join act as an inner one.
            if (PNum == "1")
            {
                pright = " ";
                fg = " ";

            }
            else
            {
                pright = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                fg = " and w.Etypeid='" + UserId + "'  ";

            }

            // BNum works the same way for customers, through Belrator_BRight joined on the BType
            // id and filtered by uf.
            if (BNum == "1")
            {
                bright = " ";
                uf = "";
            }
            else
            {
                bright = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";

                uf = " and wb.Etypeid='" + UserId + "'";

            }

            // Branch filter: a blank STypeID_ yields like '%', which matches every non-null
            // BranchID. A single id is matched as a prefix. A comma list ORs one prefix test per
            // id inside parentheses; for example, "001,002,003" gives And (a.BranchID like '001%'
            // or a.BranchID like '002%' or a.BranchID like '003%').
            string branchstr = "";
            if (STypeID_.ToString().Trim() == "")
            {
                branchstr = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] link = STypeID_.Split(',');

                if (link.Length == 1)
                {
                    branchstr = "  And a.BranchID like '" + STypeID_ + "%'  ";

                }
                else
                {
                    for (int i = 0; i < link.Length; i++)
                    {
                        if (i == 0)
                        {
                            branchstr = branchstr + "  And (a.BranchID like '" + link[i] + "%'  ";
                        }
                        else if (i == link.Length - 1)
                        {
                            branchstr = branchstr + "  or a.BranchID like '" + link[i] + "%' ) ";
                        }
                        else
                        {
                            branchstr = branchstr + "  or a.BranchID like '" + link[i] + "%'  ";
                        }
                    }
                }
            }

            // Qty, Price and Total are negated sums formatted as text: a whole value gets two
            // decimals and any other value is rounded to one, so 12 becomes "12.00" and 12.25
            // becomes "12.3". Price is negated SaleMoney over negated quantity per group, or "0"
            // when the quantity sum is zero. Only vouchers of the six listed vchtypes with Redold
            // 'F' and Draft '2' inside the inclusive date range count, and the product, customer,
            // warehouse and employee filters are prefix matches.
            stringBuilder.Append(
   " Select  a.number BillCode,p.unit1,bt.usercode busercode,bt.fullname bfullname,a.date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,e.sizeid SizeID,e.name Size, d.colorid ColorID,d.name ColorName," + "\r\n" +
                    "   '' Type," + "\r\n" +
                    " CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))" + "\r\n" +
                    " ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty," + "\r\n" +
                    " case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20)) " + "\r\n" +
                    " ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price," + "\r\n" +
                    " CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney) " + "\r\n" +
                    " THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20)) " + "\r\n" +
                    " ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total " + "\r\n" +
                    "From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + pright + " ,BType BT  " + bright + "\r\n" +
                    "Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'" + "\r\n" +
                    "and  B.PTypeID=P.TypeID    AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder  " + "\r\n" + fg + uf + dline + "\r\n" +
                    "AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + "\r\n" +
                    "and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' " + branchstr + "\r\n" +
                    "and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + "\r\n" +
                    "And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%' " + "\r\n" +
                    "GROUP BY  P.TypeID,P.UserCode,P.FullName,a.number ,e.sizeid,p.unit1,d.colorid,e.name,a.date,d.name,bt.usercode,bt.fullname " + "\r\n" +
                    " " + sql
                );

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion

        #region 销售报表汇总（按商品）
        /// <summary>
        /// Convert 销售报表按商品汇总
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Summary by product. It uses the same vchtype, date, prefix and rights logic as
            // GetFZSaleDetailReport but applies no branch filter. Qty is summed per product, and
            // every other column is an empty string, so the column set matches the detail
            // report's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string sql = "";
            ENum = "1";
            string pright, bright, fg, uf;
            string dline = "";
            if (PNum == "1")
            {
                pright = "   ";
                fg = " ";
            }
            else
            {
                pright = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                fg = " and w.Etypeid='" + UserId + "'  ";
            }

            if (BNum == "1")
            {
                bright = "   ";
                uf = "";
            }
            else
            {
                bright = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                uf = " and wb.Etypeid='" + UserId + "'";
            }

            stringBuilder.Append(
   " Select '' BillCode,'' unit1,'' busercode,'' bfullname,'' date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,'' SizeID,'' Size, '' ColorID,'' ColorName," + "\r\n" +
                    "   '' Type," + "\r\n" +
                    " CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))" + "\r\n" +
                    " ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty, '' Price ,'' Total " + "\r\n" +
                    "From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + pright + " ,BType BT  " + bright + "\r\n" +
                    "Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'" + "\r\n" +
                    "and  B.PTypeID=P.TypeID    AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder  " + "\r\n" + fg + uf + dline + "\r\n" +
                    "AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + "\r\n" +
                    "and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' " + "\r\n" +
                    "and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + "\r\n" +
                    "And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%' " + "\r\n" +
                    "GROUP BY  P.TypeID,P.UserCode,P.FullName " + "\r\n" +
                    " " + sql
                );

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }

        /// <summary>
        /// Convert 销售报表按往来单位、商品、颜色尺码汇总
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Summary per customer, product, color and size, largest quantity first. With PNum
            // other than "1", the FROM starts at Belrator_PRight with the user test inside the
            // join. Right rows of other users leave P null and fail B.PTypeID=P.TypeID, and pwhere
            // ties B.PTypeID to a right id, so only the user's products remain.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string ptable, btable, pwhere;
            if (PNum == "1")
            {
                ptable = " PType p ";
                pwhere = " ";
            }
            else
            {
                ptable = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                pwhere = "AND B.PTypeID=w.rightid";
            }
            string bwhere;
            // BNum restricts customers the same way: Belrator_BRight leads the join with the user
            // test in its ON clause, and bwhere ties A.BTypeID to a right id.
            if (BNum == "1")
            {
                btable = "  ,BType BT";
                bwhere = "";
            }
            else
            {
                btable = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                bwhere = " and A.BTypeID=wb.RightID ";
            }

            stringBuilder.Append(
   " Select '' BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName," + "\r\n" +
                    "   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size," + "\r\n" +
                    " CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))" + "\r\n" +
                    " ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty," + "\r\n" +
                    " case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20)) " + "\r\n" +
                    " ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price," + "\r\n" +
                    " CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney) " + "\r\n" +
                    " THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20)) " + "\r\n" +
                    " ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total " + "\r\n" +
                    "From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E," + ptable + btable + "\r\n" +
                    "Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'" + "\r\n" +
                    "and  B.PTypeID=P.TypeID " + pwhere + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder  " + "\r\n" +
                    "AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + bwhere + "\r\n" +
                    "and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' " + "\r\n" +
                    "and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + "\r\n" +
                    "And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%' " + "\r\n" +
                    "GROUP BY  P.TypeID,P.UserCode,P.FullName, " + "\r\n" +
                    "P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,  BT.TypeId,BT.UserCode,BT.FullName order by SUM(-c.Qty) desc "
                );

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion


        /// <summary>
        /// Convert 仓库销售汇总表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <returns></returns>
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // Sales per warehouse for the children of KTypeID_. The kk subquery sums DlyData rows
            // per warehouse-id prefix and is left-joined onto the stock rows, so warehouses
            // without sales still appear with null figures unless NotZreo is 1. PNum here is the
            // inherited member filled by getUserPower, not the Num parameter.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string userleft = "";
            string uf = "";
            string bf = "";
            string fg = "";

            // For the root id "00000", j is forced to 0, so grouping uses only the first five
            // characters.
            if (KTypeID_ == "00000")
            {
                j = 0;
            }


            string K1 = "";
            string KT = "";
            // User "00000" gets no rights joins at all. For any other user, PNum, BNum and KNum
            // each decide on their own whether to join the matching right table and add its UserId
            // filter.
            if (UserId == "00000")
            {
                userleft = "   ";
                uf = "  ";
            }
            else
            {

                if (PNum == "1")
                {
                    userleft += "  ";

                }
                else
                {
                    userleft += " left join  Belrator_PRight W   on W.RightID=s.PtypeId ";
                    uf = uf + "  and w.Etypeid='" + UserId + "'";

                }

                if (BNum == "1")
                {
                    userleft += "   ";
                }
                else
                {
                    userleft += "  left join Belrator_BRight wb on wb.RightID=s.BtypeId    ";
                    uf = uf + "  and wb.Etypeid='" + UserId + "'";

                }


                // KNum adds two separate warehouse-right joins: WK on the outer stock list,
                // filtered by bf, and WKk on the sales rows, filtered by fg. Both the listed
                // warehouses and the summed sales are therefore restricted.
                if (KNum == "1")
                {
                    K1 += "   ";
                    KT = "      ";
                }
                else
                {
                    K1 += " left join Belrator_KRight WK    on WK.RightID=stock.typeId  ";

                    bf = bf + " and WK.Etypeid='" + UserId + "' ";

                    KT = "  left join  Belrator_KRight WKk   on WKk.RightID=s.ktypeId  ";
                    fg = " and WKk.Etypeid='" + UserId + "' ";

                }
            }

            // The branch filter is built exactly as in GetFZSaleDetailReport. It applies to the
            // Branch table a, which is left-joined on s.BranchID.
            string branchstr = "";
            if (STypeID_.ToString().Trim() == "")
            {
                branchstr = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] link = STypeID_.Split(',');

                if (link.Length == 1)
                {
                    branchstr = "  And a.BranchID like '" + STypeID_ + "%'  ";

                }
                else
                {
                    for (int i = 0; i < link.Length; i++)
                    {
                        if (i == 0)
                        {
                            branchstr = branchstr + "  And (a.BranchID like '" + link[i] + "%'  ";
                        }
                        else if (i == link.Length - 1)
                        {
                            branchstr = branchstr + "  or a.BranchID like '" + link[i] + "%' ) ";
                        }
                        else
                        {
                            branchstr = branchstr + "  or a.BranchID like '" + link[i] + "%'  ";
                        }
                    }
                }
            }

            string Not = "";

            // NotZreo 1 drops warehouses whose summed quantity is zero or null. A null comes from
            // a warehouse with no sales, because kk is left-joined.
            if (NotZreo == 1)
            {
                Not = " and kk.Qty<>'0'  ";
            }




            // kk groups sales by the first len(KTypeID_)+j characters of the warehouse id, and
            // that prefix must equal a child's TypeID to join. Example: KTypeID_ "00001" with j 5
            // sums everything under each 10-character child. MlRate is margin over sales times
            // 100, so Total 200 with CostTotal 150 gives 25.00, and NULLIF turns a zero Total into
            // NULL instead of a division error. Warehouses under '00004' and '99999' are excluded,
            // and vchtypes 222 and 224 count only with usedtype '1'.
            stringBuilder.Append(
            "  SELECT stock.FullName kTypeName,STOCK.UserCode KTypeCode, stock.SonNum Sonnum,stock.ParID ParID, kk.KtypeID KTypeID_,kk.price Price," + "\r\n" +
            " CAST(kk.Qty AS DECIMAL(18,2)) Qty,CAST(kk.Total  AS  DECIMAL(18,2) ) Total,CAST(kk.Total-kk.CostTotal AS DECIMAL(18,2) ) MTotal,cast((kk.Total-kk.CostTotal)/NULLIF(kk.Total,0)*100 as dec(18,2))   AS MlRate FROM  stock " + K1 + " LEFT JOIN (" + "\r\n" +
            " SELECT  SubString(S.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")   AS KtypeID,SUM(-S.[Qty]) AS [Qty] ,CASE WHEN SUM(-S.[Qty])='0' THEN '0' ELSE CAST(SUM(-S.[Tax_Total])/SUM(-S.[Qty]) AS DECIMAL(18,2)) END price, SUM(-S.[Tax_Total]) AS [Total],SUM(-S.total) AS ZQTotal ," + "\r\n" +
            " SUM(-S.[Tax_Total]) AS [Tax_Total] , SUM(-S.[TaxTotal]) AS [TaxTotal] ,SUM(-S.[CostTotal]) AS [CostTotal] , SUM(-s.Total) AS [BeginDiscountTotal]  " +
            " FROM    DlyData S   " + KT + "\r\n" +
            " INNER JOIN dbo.Ptype FilterP ON s.PtypeId = FilterP.TypeId\r\n" +
            " INNER JOIN dbo.Btype FilterB ON s.BtypeId = FilterB.TypeId\r\n" +
            " INNER JOIN dbo.Employee FilterE ON s.EtypeId = FilterE.TypeId\r\n" +
            " INNER JOIN dbo.Stock FilterK ON s.ktypeId = Filterk.typeId\r\n" +
            "  INNER JOIN dbo.VchType FilterV ON s.vchtype = FilterV.vchtype\r\n " +
            "  LEFT JOIN dbo.Branch a ON a.BranchID=s.BranchID " + userleft + "\r\n" +

            "    WHERE   s.[date] >='" + BeginDate + "' AND s.[date] <=   '" + EndDate + "'  " + uf + fg + "\r\n" +
            "     AND s.BtypeId LIKE '" + BTypeID_ + "%' AND s.PtypeId LIKE '" + PTypeID_ + "%' AND s.EtypeId LIKE '" + ETypeID + "%'   " + branchstr + "\r\n" +

            "    AND s.Redold = 'F' AND FilterK.TypeID NOT LIKE '00004%' AND s.vchtype IN (11,12,24,45,100,222,224)" + "\r\n" +
            " AND (  s.Vchtype NOT IN (222, 224)   OR usedtype = '1' )    " + "\r\n" +

            " GROUP BY SubString(S.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")  )kk ON kk.KtypeID=stock.TypeID  " + "\r\n" +
            " WHERE  ((stock.typeid = '" + KTypeID_ + "' AND   stock.sonnum = 0 ) OR stock.parid = '" + KTypeID_ + "')  " + bf + " " + "\r\n" +
            " AND     (stock.typeid NOT LIKE '00004%')  AND (stock.typeid  NOT LIKE '99999%') " + Not + "" + "\r\n" +
            "");

            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }


        /// <summary>
        /// 往来欠款查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="BNum"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // Net receivable and payable per leaf customer. branchbtype totals are summed per
            // customer, with branches under '00004' excluded, and then netted: the larger side
            // keeps the difference and the other becomes 0, so ArTotal 500 and ApTotal 200 give
            // ARTotal 300 and APTotal 0. A customer without totals shows "0.00", because a null
            // value fails the CASE test and falls to the ISNULL branch.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string userleft = "";
            string uf = "";

            if (BTypeID_ == "00000")
            {
                j = 0;
            }

            if (UserId == "00001")
            {
                userleft = " BType B ";
                uf = " where ";
            }


            // BNum sets both the outer FROM and the head of the inner WHERE. uf ends in " where "
            // or in "and " because the EXISTS clause that follows it is appended directly.
            if (BNum == "1")
            {
                userleft = " BType B ";
                uf = " where ";
            }
            else
            {
                // With rights on, the outer FROM starts at Belrator_BRight with the user test in
                // the join, and the inner sum keeps only customers that right rows list for
                // UserId.
                userleft = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                uf = " ,Belrator_BRight w where  w.RightID=a.btypeid and w.Etypeid='" + UserId + "' and  ";
            }

            // An id longer than five characters narrows the output to that single customer.
            // Shorter ids, such as the root, list every non-deleted leaf customer.
            string kq = "";
            if (BTypeID_.Length > 5)
            {
                kq = " AND b.TypeID='" + BTypeID_ + "' ";
            }


            // Customers '00006' and '00007' are left out of the totals. Leaf BType rows are
            // left-joined to the netted sums and ordered by TypeID.
            stringBuilder.Append(

                     "    Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    " + "\r\n" +
                     " ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,  " + "\r\n" +
                     " CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   " + "\r\n" +
                     " ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal  " + "\r\n" +
                     " From  " + userleft + " left join ( " + "\r\n" +
                     " SELECT  br.btypeid,ArTotal,ApTotal " + "\r\n" +
                     "	FROM  	( 	SELECT a.TypeID btypeid ," + "\r\n" +
                     " SUM(ISNULL(ArTotal, 0)) ArTotal, " + "\r\n" +
                     " SUM(ISNULL(ApTotal, 0)) ApTotal " + "\r\n" +
                     " FROM    (SELECT typeid  FROM dbo.FN_GetPowerRangeBTree('00000', '" + BTypeID_ + "', '1,2,3,4,5,6,7')  ) a " +
                     " LEFT JOIN  (	SELECT btypeid, " + "\r\n" +
                     " 	CASE WHEN ArTotal >= ApTotal THEN ArTotal - ApTotal ELSE 0 END AS ARTotal, " + "\r\n" +
                     "  CASE WHEN ArTotal < ApTotal THEN APTotal - ARTotal ELSE 0 END AS APTotal  " + "\r\n" +
                     " FROM  (		select sum(ArTotal) as ArTotal ,sum(ApTotal) as Aptotal,btypeid from branchbtype a " + uf + "\r\n" +
                     "  EXISTS(SELECT 1 FROM (SELECT typeid FROM dbo.FN_GetPowerRangeBList('00000', '" + BTypeID_ + "', '1,2,3,4,5,6,7')) b WHERE a.btypeid = b.typeid) " + "\r\n" +
                     " AND a.branchid NOT LIKE '00004%' " + "\r\n" +
                     " group by btypeid " + "\r\n" +
                     "  ) a  ) b  	ON a.TypeID =  b.BTypeID  " + "\r\n" +
                    "WHERE   a.typeid NOT IN ( '00006', '00007' ) " + "\r\n" +
                     "	GROUP BY a.TypeID  " + "\r\n" +
                     " ) br where 1=1 " + "\r\n" +

                     " )bb on BB.btypeid=B.TypeID    " + "\r\n" +
                     " where B.Deleted='0'and B.sonnum='0'  " + kq +
                     "  ORDER BY b.TypeID ");
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }


        #region TechnicalReports 应收账款汇总账
        /// <summary>
        /// Convert 应收账款汇总账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Receivable ledger. FZGetCurrentTotal runs first and fills dtTotal with balances as
            // of starttime, because its Enddate receives starttime. FZMXZBGetAllList_CS then
            // returns the rows from starttime to endtime for the fixed account id. dtTotal is
            // replaced by a copy of the procedure result rather than appended to.
            DataTable dt = new DataTable();
            Dictionary<string, object> d = new Dictionary<string, object>(); //主查询  
            d["szSelect"] = "Btype";      //   往来单位（往来单位为Btypeid非空）  -------
            d["szAtypeid"] = "0000100005";// 科目ID
            d["szPtypeid"] = "";
            d["szBtypeid"] = BTypeID_;    //  往来单位为0的时候添空值   ------
            d["szEtypeid"] = "";
            d["szKtypeid"] = "";
            d["Enddate"] = starttime;
            d["dQty"] = "";
            d["dTotal"] = "";
            d["BranchId"] = STypeID_;
            d["OperatorId"] = "00000";  // 操作员编号
            d["IsStop"] = 0; //是否包含停用往来单位的1 是   ------
            d["includeYS"] = 0; //是否包含销售往来账的往来过滤 0 是 1 否  ------
            d["includeYF"] = 0;// 是否包含采购往来账的往来过滤 0 是 1 否 -------
            d["ViewAllStock"] = 0;
            //本位币期末余额

            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, d).Copy();

            #region old
            Dictionary<string, object> d1 = new Dictionary<string, object>(); //主查询  
            d1["cMode"] = "BK";
            d1["szAtypeId"] = "0000100005";  //     科目ID，
            d1["szPtypeId"] = "";  //  过滤商品
            d1["szBtypeId"] = BTypeID_;  //往来单位为0的时候添空值
            d1["szEtypeId"] = "";
            d1["szKtypeId"] = "";
            d1["szPeriod"] = "";
            d1["szBeginData"] = starttime;//      开始时间（会计日期）
            d1["szEndData"] = endtime;
            d1["ifjs"] = "0";
            d1["ifstop"] = "";
            d1["ifdraft"] = "";
            d1["ifpost"] = "";
            d1["SaleTraitname"] = "";
            d1["deptid"] = "";
            d1["CustType"] = "";
            d1["Branchid"] = STypeID_; //操作的分公司
            d1["OperatorId"] = "00000";//操作员编号
            d1["IncludeYSYF"] = "1";//是否包含销售往来账，采购往来账的往来过滤
            d1["attrib"] = "-1";
            d1["attribTypeid"] = "-1";
            d1["showDetail"] = "0";
            d1["IncludeOAP"] = "";
            d1["AtypeIDRecList"] = "";
            d1["ViewAllStock"] = "7276192";
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", dt, d1);
            // A first cell of "B" makes the method return a new, empty DataTable with no columns
            // instead of the procedure's rows.
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "B")
            {
                dt = new DataTable();
            }
            #endregion
            return dt;
        }
        #endregion
        #region TechnicalReports 应付账款汇总账
        /// <summary>
        /// Convert 应付账款汇总账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Uses the same two-call flow as GetReceivableListfz; the only difference is the fixed
            // account id passed to both procedures.
            DataTable dt = new DataTable();
            Dictionary<string, object> d = new Dictionary<string, object>(); //主查询  
            d["szSelect"] = "Btype";      //   往来单位（往来单位为Btypeid非空）  -------
            d["szAtypeid"] = "0000200001";// 科目ID
            d["szPtypeid"] = "";
            d["szBtypeid"] = BTypeID_;    //  往来单位为0的时候添空值   ------
            d["szEtypeid"] = "";
            d["szKtypeid"] = "";
            d["Enddate"] = starttime;
            d["dQty"] = "";
            d["dTotal"] = "";
            d["BranchId"] = STypeID_;
            d["OperatorId"] = "00000";  // 操作员编号
            d["IsStop"] = 0; //是否包含停用往来单位的1 是   ------
            d["includeYS"] = 0; //是否包含销售往来账的往来过滤 0 是 1 否  ------
            d["includeYF"] = 0;// 是否包含采购往来账的往来过滤 0 是 1 否 -------
            d["ViewAllStock"] = 0;
            //本位币期末余额

            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, d).Copy();

            #region old
            Dictionary<string, object> d1 = new Dictionary<string, object>(); //主查询  
            d1["cMode"] = "BK";
            d1["szAtypeId"] = "0000200001";  //     科目ID，
            d1["szPtypeId"] = "";  //  过滤商品
            d1["szBtypeId"] = BTypeID_;  //往来单位为0的时候添空值
            d1["szEtypeId"] = "";
            d1["szKtypeId"] = "";
            d1["szPeriod"] = "";
            d1["szBeginData"] = starttime;//      开始时间（会计日期）
            d1["szEndData"] = endtime;
            d1["ifjs"] = "0";
            d1["ifstop"] = "";
            d1["ifdraft"] = "";
            d1["ifpost"] = "";
            d1["SaleTraitname"] = "";
            d1["deptid"] = "";
            d1["CustType"] = "";
            d1["Branchid"] = STypeID_; //操作的分公司
            d1["OperatorId"] = "00000";//操作员编号
            d1["IncludeYSYF"] = "1";//是否包含销售往来账，采购往来账的往来过滤
            d1["attrib"] = "-1";
            d1["attribTypeid"] = "-1";
            d1["showDetail"] = "0";
            d1["IncludeOAP"] = "";
            d1["AtypeIDRecList"] = "";
            d1["ViewAllStock"] = "7276192";
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", dt, d1);
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "B")
            {
                dt = new DataTable();
            }
            #endregion
            return dt;

        }
        #endregion

        #region TechnicalReports 户户拍照提醒
        /// <summary>
        /// Convert 计划拜访且已签到的客户
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            // Customers a salesperson planned to visit on edate and also signed in at that day.
            // edate is compared with the first 11 characters of BillDate and of the signing Time,
            // so it must be given in exactly that leading form. A blank ename lists every
            // employee; otherwise both subqueries are limited to that employee id.
            DataTable dt = new DataTable();
            StringBuilder strSqlBuilder = new StringBuilder();
            string eename = "";
            string etname = "";
            if (ename.Trim() != "")
            {
                eename = " and a.ETypeid='" + ename + "'  ";
                etname = " and  EmployeeID ='" + ename + "' ";
            }

            // Plans and signings join on employee, customer and day. Grouping collapses repeated
            // plan lines to one row each, and BType then adds the name, area as address, comment
            // and contact fields.
            strSqlBuilder.Append(
                     "      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( " +
            " SELECT a.etypeid,b.BtypeID,a.BillDate " +
            " FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a, " +
            "  Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + edate + "' " + eename + ") a, " +
            " (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + edate + "' " + etname + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b " +
            "   WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join   " +
            "    btype on btype.typeid =ff.BtypeID  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlBuilder.ToString(), dt);
        }
        #endregion


        #region TechnicalReports 户户拍照提醒 未访
        /// <summary>
        /// Convert 计划拜访但未签到的客户
        /// </summary>
        /// <param name="ename"></param>
        /// <param name="edate"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            // Planned customers that were not signed for edate. A preliminary query looks for any
            // signing that day with a customer id, and its result picks one of three SQL shapes.
            DataTable dt = new DataTable();
            StringBuilder strSqlBuilder = new StringBuilder();
            string eename = "";
            string etname = "";
            string block2 = "";
            if (ename.Trim() != "")
            {
                eename = " and aa.ETypeid ='" + ename + "' ";
                block2 = " and EmployeeID ='" + ename + "' ";
                etname = " and  EmployeeID ='" + ename + "' ";
            }

            string sqlview = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + block2 + "  and btypeid!='' ";

            DataTable ndt = new DataTable();
            ndt = SQLDBManger.getDbHelper(DbName).sql_table(sqlview, ndt);
            // When signings exist and the first has a non-empty BtypeID, planned customers that
            // were signed are removed with NOT IN. The extra left join on Belrator_Signing has a
            // WHERE on its Time, which makes it act as an inner join, so only employees who signed
            // in somewhere that day appear. Here the plan date must equal edate exactly, unlike
            // the substring match used for signings.
            if (ndt.Rows.Count > 0)
            {
                if (ndt.Rows[0][0].ToString() != "")
                {
                    strSqlBuilder.Append(

"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       " +
"SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + eename + "  and aa.BillDate='" + edate + "'   " +
"   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + etname + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join" +
"    btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + edate + "'  group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ");
                }
                else
                {
                    // With no usable signing, every planned customer of the day is listed, and the
                    // employee is not required to have signed in anywhere.
                    strSqlBuilder.Append(

"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       " +
"SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + eename + " and aa.BillDate='" + edate + "'   group by aa.etypeid,b.Customerid) c left join" +
"    btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ");
                }
            }
            else
            {

                strSqlBuilder.Append(

"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       " +
"SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + eename + " and aa.BillDate='" + edate + "'   group by aa.etypeid,b.Customerid) c left join" +
"    btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ");

            }

            return SQLDBManger.getDbHelper(DbName).sql_table(strSqlBuilder.ToString(), dt);
        }
        #endregion
        #region TechnicalReports 费用汇总表
        /// <summary>
        /// Convert 费用汇总表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // Expense totals per leaf account under the two fixed account prefixes, with ttl00
            // plus total summed per account. SortID "3" sorts by that sum descending and "4"
            // ascending; any other value, null included, leaves the order to the database.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder stringBuilder = new StringBuilder();
            string sql = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    sql = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sql = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string at1 = "";
            string aw = "";
            // User "00000" skips rights. Other users with ANum other than "1" join Belrator_ARight
            // grouped by Etypeid, RightID and RState. The grouping drops exact duplicate right
            // rows, so they do not repeat an account row and multiply its sum.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    at1 = "    ";
                }
                else
                {
                    at1 = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    aw = " and wa.Etypeid='" + UserID + "'  ";
                }
            }
            // Both CASE branches format to two decimals, so whole and fractional totals look
            // alike; for example, 40 gives "40.00".
            stringBuilder.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  " + "\r\n" +
            "CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  " + "\r\n" +
            "THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) " + "\r\n" +
            "ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) " + "\r\n" +
            "END as Total From Atype A  " + at1 + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " + aw + "\r\n" +
            "Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + sql);

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region TechnicalReports 费用汇总表明细查询
        /// <summary>
        /// Convert 费用汇总表明细查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="UserID"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // Voucher lines for accounts whose id starts with ATypeID_, between BeginDate and
            // EndDate inclusive, limited to branches starting with STypeID_ and not under '00004'.
            // Each amount is split into Increase (a positive total) and Reduce (the absolute value
            // of a negative total), so 50 gives 50/0 and -30 gives 0/30.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder stringBuilder = new StringBuilder();
            string from = "";

            string dy = "";
            if (UserID == "00000")
            {
                from = " DlyA    ";
            }

            // With ANum other than "1", DlyA rows are limited to accounts whose right row names
            // UserID.
            if (ANum == "1")
            {
                from = " DlyA    ";
            }
            else
            {
                from = " DlyA   left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on DlyA.atypeid=wa.RightID   ";
                dy = "  and wa.Etypeid='" + UserID + "'  ";
            }

            // The FROM mixes comma joins with a LEFT JOIN on VchType. a, da and dn are tied
            // together in the WHERE by vchcode, account id and branch.
            stringBuilder.Append(" SELECT dn.BtypeId BtypeID,btype.FullName BfullName, dn.EtypeId EtypeID,Employee.FullName EfullName,   a.TypeID AtypeID, dn.Date,  a.[fullname] AfullName,  da.[vchcode],  da.[vchtype] BillTypeID,VchType.Name BillTypeName, ISNULL(da.[total], 0) AS Total,  CASE WHEN da.total > 0 THEN ISNULL(da.total, 0)  " + "\r\n" +
            "   ELSE 0   END AS Increase,  CASE WHEN da.total < 0 THEN ABS(ISNULL(da.total, 0))  ELSE 0 END AS Reduce,  da.[date], ISNULL(dn.[number], '') AS number,  " + "\r\n" +
            "  ISNULL(dn.[summary], '') AS comment,  dn.redold,   da.redword   " + "\r\n" +
            "  FROM    ( SELECT    *   FROM      atype    WHERE     [deleted] <> 1   ) a,   ( SELECT * FROM          " + from + "\r\n" +
            "  WHERE      Date<= '" + EndDate + "'   AND Date >= '" + BeginDate + "'  " + dy + ") da LEFT JOIN dbo.VchType ON da.VchType=VchType.VchType," + "\r\n" +
            " ( SELECT * FROM      DlyNdx    WHERE     Date <= '" + EndDate + "'   AND Date >= '" + BeginDate + "' ) dn " + "\r\n" +
            " LEFT JOIN dbo.Employee ON Employee.TypeID=dn.EtypeId  LEFT JOIN dbo.Btype ON btype.TypeId=dn.BtypeId  " + "\r\n" +
            " WHERE   LEFT(da.[atypeId], LEN('" + ATypeID_ + "')) LIKE '" + ATypeID_ + "'   " + "\r\n" +
            " AND da.[vchcode] = dn.[vchcode]    AND a.[typeid] = da.[atypeid]   AND a.BranchID = da.BranchId  " + "\r\n" +
            " AND a.BranchID LIKE    '" + STypeID_ + "%'   " + "\r\n" +
            "        AND a.BranchID NOT LIKE '00004%'  ");

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);
        }
        #endregion
        #region TechnicalReports  业务员外出拍照报表
        /// <summary>
        /// Convert 查询业务员拍照
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="imagetype"></param>
        /// <param name="userid"></param>
        /// <param name="btypeid"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string qlje = "";
            string wide = "";
            // The date filter uses substring(billdate,0,11); in SQL Server a start of 0 with
            // length 11 returns the first 10 characters. Two dates give an inclusive BETWEEN, one
            // date gives a single bound, and none gives no date filter.
            if (bdate.Trim() != "" && edate.Trim() != "")
            {
                wide = " and substring(u.billdate,0,11) between '" + bdate + "' and  '" + edate + "' ";
            }
            else if (bdate.Trim() != "")
            {
                wide = " and substring(u.billdate,0,11) >= '" + bdate + "' ";
            }
            else if (edate.Trim() != "")
            {
                wide = " and substring(u.billdate,0,11) <= '" + edate + "' ";
            }
            // Customer, employee and image-type filters are appended only when their argument is
            // not blank.
            if (btypeid.Trim() != "")
            {
                wide = wide + " and u.Btypeid='" + btypeid + "' ";
            }
            if (userid.Trim() != "")
            {
                wide = wide + " and u.etypeid ='" + userid + "' ";
            }
            if (imagetype.Trim() != "")
            {
                qlje = " and l.ImageTypeID='" + imagetype + "' ";
            }
            // Returns one row per upload bill and image type, with its image count l.num and the
            // output of dbo.FN_UpLoadImageGroup, joined to the customer, the image type name and
            // the active user matching etypeid, ordered by billdate. The imagetype filter sits on
            // the left-joined l, so it drops bills that have no list row of that type.
            sql = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn," +
               "Belrator_ImageType.Typename, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname,l.num    from Belrator_UpLoadImage u  left join" +
               "  (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId" +
               "  left join btype on btype.typeid=u.Btypeid  left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1'" +
               " where 1=1 " + qlje + wide + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num  order by u.billdate  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
        }
        #endregion

        #region cs_插入会员卡

        /// <summary>
        /// Convert 新增会员卡
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="back"></param>
        /// <returns></returns>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            // Creates a VIP card through FN_FZSetVipCard and returns the new CardID. It returns a
            // fixed message when no id can be found, and "-1" on any other exception.
            try
            {
                Dictionary<string, Object> stringMap = new Dictionary<string, Object>();

                DataTable dt = new DataTable();
                stringMap["CardId"] = "0";
                stringMap["HolderName"] = back.Person;
                stringMap["HolderTel"] = back.Mobile;
                stringMap["Birthday"] = back.Birthday;
                stringMap["HolderID"] = back.IDCard;
                stringMap["HandOutDate"] = System.DateTime.Now.ToString("yyyy-MM-dd");
                stringMap["Email"] = back.Email;
                stringMap["sex"] = back.SexType;
                stringMap["HolderAdd"] = back.Address;
                stringMap["Holderwork"] = back.Company;
                stringMap["Comment"] = back.Comment;
                stringMap["AllConsume"] = "0";
                stringMap["AllIntegral"] = "0";
                stringMap["LJXFJFJE"] = "0";
                stringMap["isover"] = "0";
                // The password goes through FZSIIV30.SysPassWord with mode 1 before storage.
                // HolderPY below is produced from the holder name by GetChineseSpell.Convert.
                stringMap["PassWord"] = FZSIIV30.SysPassWord(back.PWD, 1);
                stringMap["Custom1"] = "";
                stringMap["Custom2"] = "";
                stringMap["Custom3"] = "";
                stringMap["Custom4"] = "";
                stringMap["Custom5"] = "";

                stringMap["BranchID"] = back.STypeID;
                stringMap["CardNo"] = back.CardNO;
                stringMap["Typeid"] = back.CardTypeID;
                stringMap["makeDate"] = System.DateTime.Now.ToString("yyyy-MM-dd");
                stringMap["State"] = "1";
                stringMap["validDate"] = "2099-12-31";

                stringMap["HolderPY"] = GetChineseSpell.Convert(back.Person);

                stringMap["UndoIntegral"] = "0";
                stringMap["BirthType"] = "0";

                stringMap["etypeid"] = "";
                stringMap["momname"] = "";
                stringMap["expectbornday"] = "";
                stringMap["babyname"] = "";
                stringMap["babybirthday"] = "";
                stringMap["babyBirthType"] = "2";
                stringMap["babysex"] = back.SexType;
                stringMap["paperdiaper"] = "";
                stringMap["Milkpowder1"] = "";
                stringMap["Milkpowder2"] = "";
                stringMap["Milkpowder3"] = "";
                stringMap["Milkpowder4"] = "";

                // A failing procedure call is swallowed and leaves dt empty, which sends the code
                // to the lookup by CardNo and HolderName below.
                try
                {
                    dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, stringMap).Copy();
                }
                catch
                {
                }
                string VipCardID = "";
                // The id is the first cell of the procedure result. Without rows, it is looked up
                // in VipCards by card number plus holder name, with quotes doubled.
                if (dt.Rows.Count > 0)
                {
                    VipCardID = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    string sql = "  select CardID from VipCards where CardNo='" + back.CardNO.Replace("'", "''") + "' and HolderName='" + back.Person.Replace("'", "''") + "' ";
                    DataTable CardID = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                    if (CardID.Rows.Count > 0)
                    {
                        VipCardID = CardID.Rows[0][0].ToString();
                    }
                    else
                    {
                        VipCardID = "";
                    }

                }

                // An id that is still blank after both attempts returns the message string as the
                // result, so callers must tell it apart from a card id.
                if (VipCardID.Trim() == "")
                {
                    return "卡号已存在！";
                }

                // A non-empty Graph is base64-decoded and stored in VIPGraph under the card id;
                // copying through the MemoryStream and BinaryReader yields the same bytes. A
                // base64 error here falls to the outer catch and returns "-1", even though the
                // card was already created.
                if (!string.IsNullOrEmpty(back.Graph))
                {
                    byte[] buffer = Convert.FromBase64String(back.Graph);
                    MemoryStream ms = new MemoryStream(buffer);
                    buffer = new BinaryReader(ms).ReadBytes(Convert.ToInt32(ms.Length));
                    string sql2 = "  insert into VIPGraph(CardID,Graph) values('" + VipCardID + "',@image ) ";
                    SQLDBManger.getDbHelper(DbName).Writre(sql2, buffer);
                }

                dt.Dispose();
                return VipCardID;
            }
            catch
            {
                return "-1";
            }
        }
        #endregion


        #region 查询经销店业务信息报表
        /// <summary>
        /// 客户端使用
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="ETypeID2_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="JHBeginDate"></param>
        /// <param name="JHEndDate"></param>
        /// <param name="ZT"></param>
        /// <param name="DJTQ"></param>
        /// <param name="UserID"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Business report for the dealer client. After getUserPower, BNum, KNum and ENum are
            // forced to "1", so customer, warehouse and employee rights never restrict this
            // report.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BNum = "1";
            KNum = "1";
            ENum = "1";
            StringBuilder stringBuilder = new StringBuilder();
            string sql = "";
            // SortID "3" and "4" sort by Total as decimal(10,2), descending and ascending, and "5"
            // sorts by BillDate descending. Any other value adds no ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    sql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    sql = " order by BillDate   desc  ";
                }
            }

            string w = "";
            string j = "";
            // IsBusiness "Woolorder" reads order headers from DlyNdxOrder, with totals summed from
            // BakDlyOrder discounttotal per voucher. In this path w, j, bf and fg add only blanks
            // to the SQL.
            if (IsBusiness == "Woolorder")
            {
                string bf = "";
                string fg = "";
                if (BNum == "1")
                {
                    bf = "  ";
                }
                stringBuilder.Append(" SELECT * FROM( ");

                // The inner comma join requires a matching Vchtype and an employee row for
                // InputNo, so orders lacking either are left out; customer, warehouse, employee
                // and department are left-joined. The bill number matches anywhere in Number, the
                // comment only as a prefix of summary.
                stringBuilder.Append("    select a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate "
                   + "\r\n" 
                   + "  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  "
                   + "\r\n" 
                   + "   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(d.usercode,'') as KTypeCode,   "
                   + "\r\n" 
                   + "   isnull(d.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, "
                   + "\r\n" 
                   + "   a.comment as Summary,  "
                   + "\r\n" 
                   + "  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total "
                   + "\r\n" 
                   + "  as decimal(18,2)) as varchar(20)) END as Total  "
                   + "\r\n" 
                   + "  from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  "
                   + "\r\n" 
                   + " group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a " + w + " left join  btype c on  a.btypeid=c.typeId  left join Stock d on  d.typeid=a.ktypeId " + bf + " left join employee f on  f.typeid=a.etypeid left join Department DE "
                   + "\r\n" 
                   + "    on a.Dtypeid=DE.TypeId  "
                   + "\r\n" 
                   + "   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  "
                   + "\r\n" 
                   + "  like '" + BTypeID_ + "%'   " + j + fg
                   + "\r\n" 
                   + "  and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%'   "
                   + "\r\n" 
                   + "  and a.Number like '%" + BillCode + "%'   and a.summary like  '" + Comment + "%'   ");
                // Date bounds are added only when given, with quotes doubled. With both empty,
                // every date is included.
                if (!string.IsNullOrEmpty(BeginDate))
                    stringBuilder.Append(" and a.date>='" + BeginDate.Replace("'", "''") + "' ");
                if (!string.IsNullOrEmpty(EndDate))
                    stringBuilder.Append(" and a.date<='" + EndDate.Replace("'", "''") + "' ");
                stringBuilder.Append(" )AA  " + sql);

            }
            else
            {

                // The draft value compared below comes from IsBusiness: "Woolprocess" gives '2',
                // "Wooldraft" gives '1', and any other text gives a literal that the query
                // compares as is.
                string U = "asaa";
                string branch = "";
                string type = "";
                string pc = "";
                string wc = "";
                string fc = "";
                string de = "";
                // A non-blank BillType restricts every part of the union to that single vchtype.
                if (BillType != "")
                {
                    type = " and a.vchtype = '" + BillType + "'";
                }
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    U = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    U = "1";
                }
                else
                {
                    U = "xxwwqqttyy";
                }
                // DJTQ "0" keeps only vouchers whose InputNo equals ETypeID2_; any other value
                // applies no input-person filter.
                if (DJTQ == "0")
                {
                    branch = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                // BNum and KNum are always "1" here, so pc and wc always add the customer and
                // warehouse left joins, and fc and de stay empty.
                if (BNum == "1")
                {
                    pc = " left join  btype c on a.btypeid=c.typeId";
                    fc = "";
                }
                if (KNum == "1")
                {
                    wc = " left join Stock d on a.ktypeid=d.typeId ";
                    de = "";
                }

                // Three SELECTs are united and then sorted. The first covers vchtypes 4, 45, 34,
                // 6, 12 and 24, with customer data and BakDly account lines of UsedType '3'. The
                // second covers 17, 222, 223, 218 and 234, with blank customer columns and the
                // inputting employee f as ETypeCode/ETypeName. The third covers vchtype 11, with
                // account lines of UsedType '2'. The account subquery kk is left-joined, so a
                // voucher with several account lines yields several rows.
                stringBuilder.Append(" SELECT * FROM( " + "\r\n" +
                " select kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,  a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  " + "\r\n" +
                " c.usercode BTypeCode,c.fullname BTypeName,B.usercode ETypeCode,B.fullname ETypeName,d.usercode KTypeCode,  DE.usercode DTypeCode,DE.fullname DTypeName, " + "\r\n" +
                " d.fullname KTypeName,b.fullname UserName,a.Comment,  " + "\r\n" +
                " CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   " + "\r\n" +
                "  from Dlyndx a " + wc + " left join employee f on f.typeid=a.InputNo  " + "\r\n" +
                " left join  " + "\r\n" +
                " employee b on a.etypeid=b.typeId  " + w + "  LEFT join VchType v on a.VchType=v.Vchtype    left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BakDly where  UsedType='3')gg left join Atype  " + "\r\n" +
                " on  Atype.TypeID=AtypeId  " + "\r\n" +
                   " and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk " + "\r\n" +
                     " on kk.Vchcode=a.Vchcode   left join Department DE on a.Dtypeid=DE.typeId  " + pc + "\r\n" +
                   " where draft='" + U + "'  and a.btypeid like '" + BTypeID_ + "%'   " + fc + de + j + "\r\n" +
                   " and a.etypeid like '" + ETypeID_ + "%' " + branch + " and a.ktypeid like '" + KTypeID_ + "%'   " + "\r\n" +
                   " and a.vchcode like '%" + BillCode + "%' " + type + " and a.Comment like '%" + Comment + "%' " + "\r\n" +
                   " and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' and ( a.VchType='4' or a.VchType='45' or a.VchType='34' or a.VchType='6' or a.VchType='12' or a.VchType='24' ) union all" + "\r\n" +
                 " select kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,  a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  " + "\r\n" +
                " '' BTypeCode,'' BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,DE.usercode DTypeCode,DE.fullname DTypeName,  " + "\r\n" +
                " d.fullname KTypeName,b.fullname UserName,a.Comment,  " + "\r\n" +
                " CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   " + "\r\n" +
                "  from Dlyndx a " + wc + " left join employee f on f.typeid=a.InputNo  " + "\r\n" +
                " left join  " + "\r\n" +
                " employee b on a.etypeid=b.typeId   " + w + "  LEFT join VchType v on a.VchType=v.Vchtype left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BakDly where  UsedType='3')gg left join Atype  " + "\r\n" +
                "   on  Atype.TypeID=AtypeId  " + "\r\n" +
                "   and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk " + "\r\n" +
                "     on kk.Vchcode=a.Vchcode   " + "\r\n" +
                " where draft='" + U + "'  and a.btypeid like '" + BTypeID_ + "%'   " + de + j + "\r\n" +
                 " and a.etypeid like '" + ETypeID_ + "%' " + branch + " and a.ktypeid like '" + KTypeID_ + "%'   " + "\r\n" +
                 " and a.vchcode like '%" + BillCode + "%' " + type + " and a.Comment like '%" + Comment + "%' " + "\r\n" +
                 " and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' and ( a.VchType='17'   " +
                 " or a.VchType='222' " +
                 "or a.VchType='223'" +
                 " or a.VchType='218' " +
                 "or a.VchType='234') " + "\r\n" +
                " union all select kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal,  a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  " + "\r\n" +
                " c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  DE.usercode DTypeCode,DE.fullname DTypeName, " + "\r\n" +
                " d.fullname KTypeName,b.fullname UserName,a.Comment,  " + "\r\n" +
                " CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   " + "\r\n" +
                "  from Dlyndx a " + wc + " left join employee f on f.typeid=a.InputNo  " + "\r\n" +
                " left join  " + "\r\n" +
                " employee b on a.etypeid=b.typeId  " + w + "  LEFT join VchType v on a.VchType=v.Vchtype    left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BakDly where  UsedType='2')gg left join Atype  " + "\r\n" +
                " on  Atype.TypeID=AtypeId  " + "\r\n" +
                "   and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk " + "\r\n" +
                "     on kk.Vchcode=a.Vchcode   left join Department DE on a.Dtypeid=DE.typeId  " + pc + "\r\n" +
                "   where draft='" + U + "'  and a.btypeid like '" + BTypeID_ + "%'   " + fc + de + j + "\r\n" +
                "   and a.etypeid like '" + ETypeID_ + "%' " + branch + " and a.ktypeid like '" + KTypeID_ + "%'   " + "\r\n" +
                "   and a.vchcode like '%" + BillCode + "%' " + type + " and a.Comment like '%" + Comment + "%' " + "\r\n" +
                "   and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' and (a.VchType='11' ) " + "\r\n" +
                " )AA  " + sql + "  ");
            }
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(stringBuilder.ToString(), dt);


        }
        #endregion

    }
}
