/*
 * Creates one product record from a JSON request and fills in its related rows in the database
 * that DbName selects. InsertPtype first rejects a duplicate UserCode or Barcode, then derives a
 * format id and a color/size mode, then passes a parameter dictionary to the FzInsertP procedure.
 * It finds the new TypeID by querying on UserCode and FullName. Only when exactly one row matches
 * does it go on to generate barcodes, link colors and sizes, rewrite prices and store an uploaded
 * image. The barcode, color, size and image steps sit in empty catch blocks, so their failures are
 * swallowed and later steps still run, but the price steps are not wrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data;
using DBUtility.DBManager;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80 : DBUtility.PhoneInterface.FZSIIV30
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null yields an empty string rather than throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resolves both paths with GetFullPath, so ".." segments collapse before the comparison.
        /// It appends one separator to the folder so that a sibling such as ...\ptype2\x.jpg does
        /// not pass as inside ...\ptype. The prefix test ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string baseDir = System.IO.Path.GetFullPath(folder).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            return System.IO.Path.GetFullPath(file).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inserts a product from the InsertP JSON in BelratorValue into the database chosen by
        /// DbName. Returns the new TypeID or a duplicate message.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
           
            // Named parameters for the FzInsertP procedure; each key below is filled from the
            // request or with a fixed default.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            //返回结果值
            DataTable dt = new DataTable();

            // Fields later read with ToString or Trim throw on null, and only the calls inside a
            // try have that exception caught.
            Model.JsonClass.InsertP itemModel = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            // Reused for each stored-procedure call after the insert and replaced with a new
            // dictionary before every call, so keys from an earlier call do not carry over.
            Dictionary<string, object> p = new Dictionary<string, object>();

            #region 判断商品编号及条码时候重复信息

            // Any exception here, including a null UserCode or Barcode, is swallowed and the
            // remaining duplicate checks are skipped, so the insert goes ahead.
            try
            {
                string sql_Namepy = "";
                if (itemModel.UserCode.ToString() != "")
                {
                    // Counts existing products with the same UserCode; an empty UserCode skips
                    // this check.
                    sql_Namepy = "  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + SqlText(itemModel.UserCode.ToString()) + "'  ";

                    // The count is the first cell of the first table. Any positive count ends the
                    // method with a duplicate-code message before anything is written.
                    object obj = SQLDBManger.getDbHelper(DbName).Query(sql_Namepy).Tables[0].Rows[0][0];
                    if (int.Parse(obj.ToString()) > 0)
                    {
                        return "商品编号重复!";
                    }
                }
                if (itemModel.Barcode.ToString() != "")
                {
                    string sql_SkuNameNum = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + SqlText(itemModel.Barcode) + "'   ";
                    // This check returns the fixed token "BarCodeRepeat" rather than a message, so
                    // a caller sees three kinds of result: a message, this token or a TypeID.
                    object objsku = SQLDBManger.getDbHelper(DbName).Query(sql_SkuNameNum).Tables[0].Rows[0][0];
                    if (int.Parse(objsku.ToString()) > 0)
                    {
                        return "BarCodeRepeat";
                    }
                }
            }
            catch
            { }
            #endregion
            string formatId = "";
            string barPlan = "";
            #region MyRegion
            // Maps BarPlan 1, 2 or 3 to a plan description that is matched against
            // BarCodePlan.PlanDetail; any other value leaves barPlan empty.
            if (itemModel.BarPlan == "1")
            {
                barPlan = "商品";
            }
            else if (itemModel.BarPlan == "2")
            {
                barPlan = "商品+颜色+尺码";
            }
            else if (itemModel.BarPlan == "3")
            {
                barPlan = "商品+尺码+颜色";
            }
            DataTable tp_formatdt = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='"+barPlan+"'").Tables[0];
            // formatId falls back to "1" when no plan row matches or its PlanId is empty, so
            // FzInsertP and GeneratePtypeBar always get a value.
            if (tp_formatdt.Rows.Count > 0)
            {
                if (tp_formatdt.Rows[0][0].ToString() != "")
                {
                    formatId = tp_formatdt.Rows[0][0].ToString();
                }
                else
                {
                    formatId = "1";
                }
            }
            else
            {
                formatId = "1";
            }
            #endregion
            // cspz depends on which lists hold the default "1". Both default gives "3", only
            // colors default gives "2", only sizes default gives "1", and real lists on both leave
            // "0". Example: ColorIdList "" becomes "1" and SizeIdList "3,4" stays, so cspz is "2".
            string cspz = "0";
            // Empty lists are replaced with "1" here, so every later use, including the PtypeColor
            // and PtypeSize inserts, sees at least "1".
            if (itemModel.ColorIdList.ToString().Trim() == "")
            {
                itemModel.ColorIdList = "1";
            }
            if (itemModel.SizeIdList.ToString().Trim() == "")
            {
                itemModel.SizeIdList = "1";
            }
            if (itemModel.ColorIdList == "1")
            { 
                if (itemModel.SizeIdList == "1")
                {
                    cspz = "3";
                }
                else
                {
                    cspz = "2";
                }
            }
            else 
            { 
               if (itemModel.SizeIdList == "1")
                {
                    cspz = "1";
                }
            }
            dic["Parid"] = itemModel.Parid;
            dic["dbname"] = "PTYPE";   //DBName
            dic["FullName"] = itemModel.FullName;
            // Name is filled from NamePy, the same value written to namepy below, not from
            // FullName.
            dic["Name"] = itemModel.NamePy;
            dic["UserCode"] = itemModel.UserCode;
            dic["Standard"] = itemModel.Standard;
            dic["Type"] = itemModel.Type;
            dic["Area"] = itemModel.Area;
            dic["Unit1"] = itemModel.Unit1;
            dic["Unit2"] = itemModel.Unit2;
            dic["UnitRate1"] = "1";
            dic["UnitRate2"] = itemModel.UnitRate3;
            dic["preprice1"] = itemModel.SalePrice1;
            dic["preprice2"] = itemModel.SalePrice2;
            dic["preprice3"] = itemModel.SalePrice3;
            dic["preprice4"] = itemModel.SalePrice4;
            // An empty retail or lowest price is sent as "0"; the four sale prices above are
            // passed unchanged.
            dic["retailprice"] = itemModel.RetailPrice == "" ? "0" : itemModel.RetailPrice;
            dic["minprice"] = itemModel.LowSalePrice == "" ? "0" : itemModel.LowSalePrice;//最低售价
            dic["LifeMonth"] = "1";
            dic["LifeDay"] = "1";
            dic["CostMode"] = "0";
            dic["Comment"] = itemModel.Comment;
            dic["namepy"] = itemModel.NamePy;
            dic["Barcode"] = itemModel.Barcode;

            dic["sizegroupid"] = itemModel.Sizegroupid;
            // Only the size group comes from the request; the color group is fixed to "1".
            dic["colorgroupid"] = "1";

            dic["breakwarn"] = "0";
            dic["Formatid"] = formatId;
            dic["cspz"] = cspz;
            dic["backRec"] = "";

            dic["material"] = "";
            dic["season"] = "";
            dic["category"] = "";
            dic["year"] = "";
            dic["trade"] = "";
            dic["stop"] = "";

            dic["discount"] = "1";
            dic["discount1"] = "1";
            dic["discount2"] = "1";
            dic["discount3"] = "1";
            dic["newtypeid"] = "";

            dic["StopDate"] = "2050-12-31";

            dic["ColorIdList"] = itemModel.ColorIdList;
            dic["SizeIdList"] = itemModel.SizeIdList;

            dic["iPa1"] = "0";
            dic["iPa2"] = "0";
            dic["iPa3"] = "0";
            dic["iPa4"] = "0";
            // The issue date is today's date in yyyy-MM-dd form.
            dic["Issuedate"] = DateTime.Now.ToString("yyyy-MM-dd");

            dic["btypeid"] = itemModel.BTypeID_;
            dic["changerule"] = "3";


            dic["Custom1"] = "";
            dic["Custom2"] = "";
            dic["Custom3"] = "";
            dic["Custom4"] = "";
            dic["Custom5"] = "";
            dic["singleunit"] = "0";


            dic["BuyUnit"] = "1";
            dic["SaleUnit"] = "1";
            dic["PhUnit"] = "1";
            dic["GoodsUnit"] = "1";

            dic["AttributeId1"] = "";
            dic["AttributeId2"] = "";
            dic["AttributeId3"] = "";
            dic["AttributeId4"] = "";
            dic["AttributeId5"] = "";
            dic["AttributeId6"] = "";
            dic["AttributeId7"] = "";
            dic["AttributeId8"] = "";
            
            dic["UseDays"] = "0";
            dic["downWarn"] = "0";
            // Runs FzInsertP with every key in dic. The new TypeID is not taken from this call but
            // looked up by the next query.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_fzban("FzInsertP", dt, dic).Copy();
            

            //写入基本进价
            string p1 = "select typeid from ptype where usercode='" + SqlText(itemModel.UserCode) + "' and fullname='" + SqlText(itemModel.FullName) + "' ";
            // Finds the inserted row by UserCode plus FullName. Exactly one match is needed for
            // all follow-up steps. With several matches, the else branch returns the first TypeID
            // and skips them.
            DataTable table1 = SQLDBManger.getDbHelper(DbName).Query(p1).Tables[0];
            if (table1.Rows.Count == 1)
            {
                #region
                //生成SKU
                string sql_Namepy = "";
                // Counts rows other than the new product whose BarCode equals the new TypeID;
                // GeneratePtypeBar runs only when that count is zero.
                sql_Namepy = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + table1.Rows[0][0].ToString() + "' and TypeID!='" + table1.Rows[0][0].ToString() + "'  ";
                object objsku = SQLDBManger.getDbHelper(DbName).Query(sql_Namepy).Tables[0].Rows[0][0];
                if (int.Parse(objsku.ToString()) <= 0)
                {
                    try
                    {
                        // GeneratePtypeBar gets the same formatId and cspz as the insert, with all
                        // eight attribute ids set to "0"; a failure inside is swallowed.
                        p = new Dictionary<string, object>();
                        p["Formatid"] = formatId;
                        p["PtypeID"] = table1.Rows[0][0].ToString();
                        p["cspz"] = cspz;
                        p["Barcode"] = itemModel.Barcode;
                        p["ColorIdList"] = itemModel.ColorIdList.ToString() == "" ? "1" : itemModel.ColorIdList.ToString();
                        p["SizeIdList"] = itemModel.SizeIdList == "" ? "1" : itemModel.SizeIdList.ToString();
                        p["AttributeId1"] = "0";
                        p["AttributeId2"] = "0";
                        p["AttributeId3"] = "0";
                        p["AttributeId4"] = "0";
                        p["AttributeId5"] = "0";
                        p["AttributeId6"] = "0";
                        p["AttributeId7"] = "0";
                        p["AttributeId8"] = "0";
                        p["Btypeid"] = "";
                        p["mode"] = "";
                        p["Standard"] = "";
                        p["type"] = "";
                        SQLDBManger.getDbHelper(DbName).sql_table_run80U("GeneratePtypeBar", p);
                    }
                    catch
                    { }
                   
                }
                try
                {
                    // The btypeid1 update and the color rows share one try, so if the update
                    // throws, no PtypeColor rows are added. The size block below has its own try
                    // and still runs.
                    string updatesql = "update ptype set btypeid1='" + SqlText(itemModel.BTypeID_) + "' where TypeID='" + table1.Rows[0][0].ToString() + "'";
                    SQLDBManger.getDbHelper(DbName).ExcueNoQuery(updatesql);

                    if (itemModel.ColorIdList.Trim().Length > 0)
                    {
                        if (itemModel.ColorIdList.Contains(","))
                        {
                            // A comma list inserts one PtypeColor row per item, e.g. "2,5" gives
                            // rows for 2 and 5. Items are passed as split, without trimming, and a
                            // failing insert stops the remaining items.
                            string[] colorsizes = itemModel.ColorIdList.Split(',');
                            for (int i = 0; i < colorsizes.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor "
                            + " ( PtypeId, ColorId ) "
                            + " VALUES  ( '" + table1.Rows[0][0].ToString() + "'," // PtypeId - int
                            + "'" + SqlText(colorsizes[i]) + "' " // ColorId - int
                            + " ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor "
                            + " ( PtypeId, ColorId ) "
                            + " VALUES  ( '" + table1.Rows[0][0].ToString() + "'," // PtypeId - int
                            + "'" + SqlText(itemModel.ColorIdList) + "' " // ColorId - int
                            + " ) ");
                        }
                    }
                }
                catch
                { }
                try
                {
                    if (itemModel.SizeIdList.Trim().Length > 0)
                    {
                        if (itemModel.SizeIdList.Contains(","))
                        {
                            // Same pattern for sizes: one PtypeSize row per comma-separated item,
                            // or one row for a single id such as the default "1".
                            string[] sizes = itemModel.SizeIdList.Split(',');
                            for (int i = 0; i < sizes.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize "
                            + " ( PtypeId, SizeId ) "
                            + " VALUES  ( '" + table1.Rows[0][0].ToString() + "'," // PtypeId - int
                            + "'" + SqlText(sizes[i]) + "') ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize "
                            + " ( PtypeId, SizeId ) "
                            + " VALUES  ( '" + table1.Rows[0][0].ToString() + "'," // PtypeId - int
                            + "'" + SqlText(itemModel.SizeIdList) + "' " // SizeId - int
                            + " ) ");
                        }
                    }
                }
                catch
                { }
                // Existing prices for the product are deleted first, so the writes below replace
                // them rather than add to them. These calls are not wrapped, so an exception here
                // leaves the method.
                p = new Dictionary<string, object>();
                p["ptypeid"] = table1.Rows[0][0].ToString();
                SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", p);//删除价格体系

                // Each non-empty price is written by its own fzWriteBasePrice call with a fixed
                // price type id; empty prices are skipped and so stay deleted.
                if (itemModel.RetailPrice != "")//零售价
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "LSSJ1";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();                    
                    p["price"] = itemModel.RetailPrice;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice1 != "")//优惠价1
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ1";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice2 != "")//优惠价2
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ2";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice2;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice3 != "")//优惠价3
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ3";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice3;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice4 != "")//优惠价4
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ4";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice4;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice5 != "")//优惠价5
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ5";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice5;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                if (itemModel.SalePrice6 != "")//批发价
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSSJ6";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.SalePrice6;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }

                // BuyPrice1 is written under its own price type id in the same way as the sale
                // prices.
                if (itemModel.BuyPrice1 != "")//进价1
                {
                    p = new Dictionary<string, object>();
                    p["priceTypeid"] = "YSCGJ1";
                    p["Ptypeid"] = table1.Rows[0][0].ToString();
                    p["price"] = itemModel.BuyPrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", p);
                }
                // A non-empty Img is treated as base64 image data. A null Img also enters here,
                // and Convert.FromBase64String then throws into both catch blocks below.
                if (itemModel.Img != "")
                {
                    try
                    {
                        // Decoding into a Bitmap first means data that is not a valid image
                        // throws. That skips the file and the Belrator_PtypeImage write.
                        System.Drawing.Bitmap bp = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(itemModel.Img)));

                        // Folder that holds product images, created on first use.
                        string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\ptype"; //获取默认路径
                        if (!System.IO.Directory.Exists(path))
                        {
                            System.IO.Directory.CreateDirectory(path); //不存在文件夹重新创建一个
                        }
                        // The file name is FullName followed by UserCode. imageName is the path
                        // read back below and savePath is the path written, so both must resolve
                        // to the same file for the read to find it.
                        string imageName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + itemModel.FullName + itemModel.UserCode + @".jpg";

                        string serverPath = "UserData/ptype/" + itemModel.FullName + itemModel.UserCode + ".jpg";
                        string savePath = System.Web.HttpContext.Current.Server.MapPath(serverPath);
                        // A name that leaves the folder throws. The outer catch then skips the
                        // file and the Belrator_PtypeImage write, but the PTypeGraph block below
                        // still runs.
                        if (!IsInsideFolder(path, imageName)
                            || !IsInsideFolder(System.Web.HttpContext.Current.Server.MapPath("UserData/ptype"), savePath))
                        {
                            bp.Dispose();
                            throw new ArgumentException("FullName, UserCode");
                        }
                        // Saves the bitmap, then reopens the file by imageName to get the bytes
                        // stored in Belrator_PtypeImage. A file longer than int.MaxValue bytes
                        // makes Convert.ToInt32 throw into the outer catch.
                        bp.Save(savePath);
                        bp.Dispose();

                        byte[] imgBytesIn;
                        using (System.IO.FileStream fs = new System.IO.FileStream(imageName, System.IO.FileMode.Open))
                        using (System.IO.BinaryReader br = new System.IO.BinaryReader(fs))
                        {
                            imgBytesIn = br.ReadBytes(Convert.ToInt32(fs.Length));
                        }
                        // Only the slot with NubCount 1 is used. An existing row for the product
                        // has its Image replaced; otherwise a row is inserted with the TypeID, 1,
                        // the image and the current time. Writre gets the chosen statement and the
                        // bytes read from disk for @image, and any error here is swallowed without
                        // affecting the outer block.
                        try
                        {
                            sql_Namepy = "select * from Belrator_PtypeImage where ptypeid_='" + table1.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            DataTable img_dt = SQLDBManger.getDbHelper(DbName).Query(sql_Namepy).Tables[0];
                            if (img_dt.Rows.Count > 0)
                            {
                                sql_Namepy = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + table1.Rows[0][0].ToString() + "'"
                                            + " and  NubCount='" + 1 + "'  ";
                            }
                            else
                            {
                                sql_Namepy = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", table1.Rows[0][0].ToString()
                                    , 1, DateTime.Now.ToString());
                            }

                            //保存商品图片
                            SQLDBManger.getDbHelper(DbName).Writre(sql_Namepy, imgBytesIn);
                        }
                        catch
                        { 
                            
                        }

                    }
                    catch (System.Exception)
                    {
                    }

                    // Runs even when the file step failed. It stores the raw base64-decoded bytes,
                    // not the re-saved file, in PTypeGraph.Graph. The row is inserted first and
                    // then updated by TypeID; both share one try, so if the insert throws, the
                    // Graph update is skipped.
                    try
                    {
                        byte[] resault_ = Convert.FromBase64String(itemModel.Img);
                        SqlParameter[] param = { 
                        new SqlParameter("@image", resault_),
                    };
                        sql_Namepy = "insert into PTypeGraph (PTypeID)  values ('" + table1.Rows[0][0].ToString() + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_Namepy);
                        sql_Namepy = " update    PTypeGraph  set PTypeID='" + table1.Rows[0][0].ToString()
                            + "',Graph=@image  where PTypeID ='" + table1.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_Namepy.ToString(), param);
                    }
                    catch 
                    { 
                    
                    }
                }
                #endregion
                // Returns the new TypeID as a string, in the same channel as the duplicate message
                // and token above.
                return table1.Rows[0][0].ToString();
            }
            else { return table1.Rows[0][0].ToString(); }
        }
    }
}
