/*
 * Adds a product record from a JSON request and builds three sales report tables, all through SQL
 * text and named helper calls on the database helper returned by SQLDBManger.getDbHelper(DbName).
 * InsertPtype first checks for duplicates and derives a barcode plan id and a colour/size flag. It
 * then creates the row, reads back its new typeid, and attaches barcodes, colour and size links,
 * prices and an optional image to that id. GetListFZ loads the caller's rights and turns them, the
 * date range and an optional branch list into shared SQL fragments. Those fragments go into three
 * queries, whose results come back through two ref tables and the return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Web;
using Newtonsoft.Json.Linq;
using Model.JsonClass;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'K
        /// becomes O''K; null passes through as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the body of an IN (...) list from a comma-separated string. Example: "01, 'A02'
        /// ,O'K" splits into three items, each is trimmed of spaces and then of surrounding quotes
        /// ("A02"), escaped, and re-quoted, giving '01','A02','O''K'. An empty input yields a
        /// single '' item, and a null input throws on Split.
        /// </summary>
        private static string BuildSqlInList(string values)
        {
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = "'" + EscapeSqlValue(items[i].Trim().Trim('\'')) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Returns "UsercodeRepeat" or "BarCodeRepeat" when the pre-check finds a clash; otherwise
        /// it returns the typeid of the row read back after the insert. All later writes are keyed
        /// on that typeid, so the read-back must find the row just created.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {

            // Parameter bag whose keys are handed unchanged to the helper calls; it is replaced
            // with a new dictionary before each later helper call.
            Dictionary<string, object> sqlPars = new Dictionary<string, object>();
            DataTable dt_ = new DataTable();
            // Every field used below is read from this deserialized model, so a field missing from
            // the JSON shows up as null and makes the string comparisons and ToString calls behave
            // differently.
            InsertP modelp = JsonConvert.DeserializeObject<InsertP>(BelratorValue);
            //查询UserCode条码是否重复
            try
            {
                // Both duplicate checks share one try with an empty catch, so a failing query or a
                // null field ends the checks silently and the insert goes ahead; an exception here
                // also skips the barcode check.
                if (modelp.UserCode.ToString() != "")
                {
                    string sqlr = "  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + EscapeSqlValue(modelp.UserCode.ToString()) + "'  ";
                    // COUNT(*) always yields one row, so Rows[0][0] is safe to read; any count
                    // above zero stops the method before anything is written.
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(sqlr).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "UsercodeRepeat";                    
                    }
                }
                if (modelp.Barcode.ToString() != "")
                {
                    string sqlr = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + EscapeSqlValue(modelp.Barcode) + "'   ";
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(sqlr).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "BarCodeRepeat";                    
                    }
                }
            }
            catch { }
            // Formatid ends up as the PlanId of the barcode plan whose PlanDetail text matches the
            // chosen BarPlan, or "1" when no plan matches or its id is empty.
            string Formatid = "";
            string formatname = "";
            // A BarPlan other than "1", "2" or "3" leaves formatname empty, so the lookup searches
            // for PlanDetail='' and usually falls back to "1".
            if (modelp.BarPlan == "1")
            {
                formatname = "商品";
            }
            else if (modelp.BarPlan == "2")
            {
                formatname = "商品+颜色+尺码";
            }
            else if (modelp.BarPlan == "3")
            {
                formatname = "商品+尺码+颜色";
            }
            DataTable formatiddt = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + formatname + "'").Tables[0];
            // Two fallbacks to "1": no matching row, or a row whose PlanId is empty.
            if (formatiddt.Rows.Count > 0)
            {
                if (formatiddt.Rows[0][0].ToString() != "")
                {
                    Formatid = formatiddt.Rows[0][0].ToString();
                }
                else
                {
                    Formatid = "1";
                }
            }
            else
            {
                Formatid = "1";
            }

            // cspz flag derived from which lists are left at the default "1" after blanks are
            // normalised. Colours "1" and sizes "1" give "3"; colours "1" and sizes "5,6" give
            // "2"; colours "3,4" and sizes "1" give "1"; both lists real keep "0".
            string caisezhuangshi = "0";
            // A blank list is replaced by "1" here, so every later check of these lists sees at
            // least "1", and the colour and size link inserts below therefore always write at
            // least one row.
            if (modelp.ColorIdList.ToString().Trim () =="")
            {
                modelp.ColorIdList = "1";
            }
            if (modelp.SizeIdList.ToString().Trim()=="")
            {
                modelp.SizeIdList="1";
            }
            if (modelp.ColorIdList == "1")
            {
                if (modelp.SizeIdList == "1")
                {
                    caisezhuangshi = "3";
                }
                else
                {
                    caisezhuangshi = "2";
                }
            }
            else
            {
                if (modelp.SizeIdList == "1")
                {
                    caisezhuangshi = "1";
                }
            }

            // This dictionary feeds the FzInsertP call; most entries are fixed defaults, and only
            // the names, codes, units, prices, comment, barcode, size group, partner id and the
            // derived Formatid, cspz and lists come from the request.
            sqlPars["Parid"] = modelp.Parid;
            sqlPars["dbname"] = "PTYPE";
            sqlPars["FullName"] = modelp.FullName;//商品名称
            sqlPars["Name"] = modelp.NamePy;//商品名称拼音
            sqlPars["UserCode"] = modelp.UserCode;
            sqlPars["Standard"] = modelp.Standard;


            sqlPars["Type"] = modelp.Type;
            sqlPars["Area"] = modelp.Area;
            sqlPars["Unit1"] = modelp.Unit1;


            sqlPars["Unit2"] = modelp.Unit2;
            // The first unit rate is fixed at 1, and the second rate takes its value from the
            // model's UnitRate3 field.
            sqlPars["UnitRate1"] = "1";
            sqlPars["UnitRate2"] = modelp.UnitRate3;

            sqlPars["preprice1"] = modelp.SalePrice1;
            sqlPars["preprice2"] = modelp.SalePrice2;
            sqlPars["preprice3"] = modelp.SalePrice3;

            sqlPars["preprice4"] = modelp.SalePrice4;
            // An empty retail price is stored as "0"; the same emptiness test on RetailPrice picks
            // the value written to minprice.
            sqlPars["retailprice"] = modelp.RetailPrice == "" ? "0" : modelp.RetailPrice;
            sqlPars["minprice"] = modelp.RetailPrice == "" ? "0" : modelp.LowSalePrice;



            sqlPars["LifeMonth"] = "1";
            sqlPars["LifeDay"] = "1";
            sqlPars["CostMode"] = "0";

            sqlPars["Comment"] = modelp.Comment;
            sqlPars["namepy"] = modelp.NamePy;
            sqlPars["Barcode"] = modelp.Barcode;


            sqlPars["sizegroupid"] = modelp.Sizegroupid;
            sqlPars["colorgroupid"] = "1";
            sqlPars["breakwarn"] = "0";


            sqlPars["Formatid"] = Formatid;
            sqlPars["cspz"] = caisezhuangshi;
            sqlPars["backRec"] = "";


            sqlPars["material"] = "";     //   面料名称  
            sqlPars["season"] = "";    // 季节名称             
            sqlPars["category"] = "";     //  类型名称  


            sqlPars["year"] = "";  //  年份  
            sqlPars["trade"] = "";    // 行业名称              
            sqlPars["stop"] = "";    // 停用
            sqlPars["discount"] = "1";
            sqlPars["discount1"] = "1";
            sqlPars["discount2"] = "1";
            sqlPars["discount3"] = "1";


            sqlPars["newtypeid"] = "";    // 新品类型

            // Fixed far-future stop date.
            sqlPars["StopDate"] = "2050-12-31";

            sqlPars["ColorIdList"] = modelp.ColorIdList;
            sqlPars["SizeIdList"] = modelp.SizeIdList;


            sqlPars["iPa1"] = "0";
            sqlPars["iPa2"] = "0";
            sqlPars["iPa3"] = "0";
            sqlPars["iPa4"] = "0";
            // Issue date is the server's local date as yyyy-MM-dd.
            sqlPars["Issuedate"] = DateTime.Now.ToString("yyyy-MM-dd");
            sqlPars["btypeid"] = modelp.BTypeID_;
            sqlPars["changerule"] = "3";
            sqlPars["Custom1"] = "";
            sqlPars["Custom2"] = "";
            sqlPars["Custom3"] = "";
            sqlPars["Custom4"] = "";
            sqlPars["Custom5"] = "";
            sqlPars["singleunit"] = "0";
            sqlPars["BuyUnit"] = "1";
            sqlPars["SaleUnit"] = "1";
            sqlPars["PhUnit"] = "1";
            sqlPars["GoodsUnit"] = "1";
            sqlPars["AttributeId1"] = "";
            sqlPars["AttributeId2"] = "";
            sqlPars["AttributeId3"] = "";
            sqlPars["AttributeId4"] = "";
            sqlPars["AttributeId5"] = "";
            sqlPars["AttributeId6"] = "";
            sqlPars["AttributeId7"] = "";
            sqlPars["AttributeId8"] = "";

            // The helper receives an empty table and the parameter bag; the copy of what it
            // returns is kept in dt_, which nothing below reads.
            dt_ = SQLDBManger.getDbHelper(DbName).sql_table_fzpu("FzInsertP", dt_, sqlPars).Copy();

            // Reads back the new product's typeid by matching UserCode and FullName, with both
            // values escaped for the quoted literals.
            string sqleq = "select typeid from ptype where usercode='" + EscapeSqlValue(modelp.UserCode) + "' and fullname='" + EscapeSqlValue(modelp.FullName) + "' ";
            DataTable dteq = SQLDBManger.getDbHelper(DbName).Query(sqleq).Tables[0];

            if (dteq.Rows.Count == 1)
            {
                //查询UserCode条码是否重复
                string sqlr = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + dteq.Rows[0][0].ToString() + "' and TypeID!='" + dteq.Rows[0][0].ToString() + "'  ";
                // Barcode generation runs only when the count query above returns zero.
                if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(sqlr).Tables[0].Rows[0][0].ToString()) <= 0)
                {
                    try
                    {
                        // The bag is rebuilt from scratch because GeneratePtypeBar takes a
                        // different parameter set. cspz is sent as "0" here, not the value
                        // computed earlier, and the lists are defaulted to "1" again if empty.
                        sqlPars = new Dictionary<string, object>();
                        sqlPars["Formatid"] = Formatid;
                        sqlPars["PtypeID"] = dteq.Rows[0][0].ToString();
                        sqlPars["cspz"] = "0";
                        sqlPars["Barcode"] = modelp.Barcode;
                        sqlPars["ColorIdList"] = modelp.ColorIdList.ToString() == "" ? "1" : modelp.ColorIdList.ToString();
                        sqlPars["SizeIdList"] = modelp.SizeIdList == "" ? "1" : modelp.SizeIdList.ToString();
                        sqlPars["AttributeId1"] = "0";
                        sqlPars["AttributeId2"] = "0";
                        sqlPars["AttributeId3"] = "0";
                        sqlPars["AttributeId4"] = "0";
                        sqlPars["AttributeId5"] = "0";
                        sqlPars["AttributeId6"] = "0";
                        sqlPars["AttributeId7"] = "0";
                        sqlPars["AttributeId8"] = "0";
                        sqlPars["AttributeId9"] = "0";
                        sqlPars["AttributeId10"] = "0";
                        sqlPars["AttributeId11"] = "0";
                        sqlPars["AttributeId12"] = "0";
                        sqlPars["AttributeId13"] = "0";
                        sqlPars["AttributeId14"] = "0";
                        sqlPars["AttributeId15"] = "0";
                        sqlPars["AttributeId16"] = "0";
                        sqlPars["Btypeid"] = "";
                        sqlPars["mode"] = "";
                        sqlPars["AttributeFlagId"] = "0";
                        // Any exception from barcode generation is swallowed, so the colour, size,
                        // price and image steps still run.
                        SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", sqlPars);
                    }
                    catch { }

                }

                try
                {
                    // Each comma-separated colour id becomes one PtypeColor row for the new
                    // typeid. Items are escaped but not trimmed here, so "3, 4" stores " 4" with
                    // its space; an exception ends the remaining inserts for this list only.
                    if (modelp.ColorIdList.Trim().Length > 0)
                    {
                        if (modelp.ColorIdList.Contains(","))
                        {
                            string[] cder = modelp.ColorIdList.Split(',');
                            for (int bc = 0; bc < cder.Length; bc++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + dteq.Rows[0][0].ToString() + "','" + EscapeSqlValue(cder[bc]) + "' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + dteq.Rows[0][0].ToString() + "','" + EscapeSqlValue(modelp.ColorIdList) + "' ) ");

                        }
                    }
                }
                catch { }

                try
                {
                    // Same pattern as the colour block, writing PtypeSize rows; it has its own
                    // try, so a colour failure does not stop the sizes.
                    if (modelp.SizeIdList.Trim().Length > 0)
                    {
                        if (modelp.SizeIdList.Contains(","))
                        {
                            string[] cder = modelp.SizeIdList.Split(',');
                            for (int bc = 0; bc < cder.Length; bc++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + dteq.Rows[0][0].ToString() + "','" + EscapeSqlValue(cder[bc]) + "' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + dteq.Rows[0][0].ToString() + "','" + EscapeSqlValue(modelp.SizeIdList) + "' ) ");

                        }
                    }
                }
                catch { }


                // Price rows for this product are cleared first, so the product's prices
                // afterwards are only those written below.
                sqlPars = new Dictionary<string, object>();
                sqlPars["ptypeid"] = dteq.Rows[0][0].ToString();
                SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", sqlPars);
                // Each non-empty price field is written under its own fixed price type code via
                // fzWriteBasePrice; an empty string skips that price. SalePrice5, SalePrice6 and
                // BuyPrice1 are stored only through this path.
                if (modelp.RetailPrice != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "LSSJ1";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.RetailPrice;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice1 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ1";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice2 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ2";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice2;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice3 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ3";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice3;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice4 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ4";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice4;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice5 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ5";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice5;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }
                if (modelp.SalePrice6 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSSJ6";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.SalePrice6;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }


                if (modelp.BuyPrice1 != "")
                {
                    sqlPars = new Dictionary<string, object>();
                    sqlPars["priceTypeid"] = "YSCGJ1";
                    sqlPars["Ptypeid"] = dteq.Rows[0][0].ToString();
                    sqlPars["price"] = modelp.BuyPrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", sqlPars);
                }




                //保存图片
                if (modelp.Img != "")
                {
                    //表 Belrator_PtypeImage（Belrator_PtypeImageID_，ptypeid_，Image，NubCount）  //表数据


                    try
                    {
                        // Img is Base64 image data. Decoding and loading it as a Bitmap throws on
                        // bad input, and the outer empty catch then skips the whole file and
                        // Belrator_PtypeImage step.
                        MemoryStream ms6 = new MemoryStream(Convert.FromBase64String(modelp.Img));
                        System.Drawing.Bitmap bt6 = (Bitmap)System.Drawing.Image.FromStream(ms6);

                        // Creates the UserData\ptype folder under the application root before the
                        // save, because Bitmap.Save throws if the folder does not exist.
                        string p = HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                        if (!Directory.Exists(p))
                        {
                            Directory.CreateDirectory(p);
                        }

                        // Two paths to the same file name are built: imgpath under
                        // AppDomainAppPath for reading it back, and newpath relative for MapPath
                        // when saving. The name comes from SafeFileName over FullName plus
                        // UserCode.
                        string imgpath = HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + SafeFileName(modelp.FullName + modelp.UserCode) + ".jpg";
                        string newpath = "UserData/ptype/" + SafeFileName(modelp.FullName + modelp.UserCode) + ".jpg";

                        // Bitmap.Save with no format argument, then the bitmap is released before
                        // the file is reopened for reading.
                        bt6.Save(HttpContext.Current.Server.MapPath(newpath));
                        bt6.Dispose();
                        // Reads the saved file back in full; these bytes, not the original Base64
                        // bytes, are what Belrator_PtypeImage receives.
                        FileStream fs = new FileStream(imgpath, FileMode.Open);  //将文件读入到FileStream对象中
                        byte[] fileLength = new byte[fs.Length];      //构建二进制数值用来存储用FileStream对象加载的图片的大小长度
                        fileLength = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));  //据已加载的图片转换成二进制
                        try
                        {
                            // Upsert on slot NubCount 1: update the Image column if that product
                            // and slot already have a row, otherwise insert a new row with the
                            // current time as its last value.
                            string sqlcheck = "select * from Belrator_PtypeImage where ptypeid_='" + dteq.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(sqlcheck).Tables[0].Rows.Count > 0)
                            {
                                sqlcheck = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + dteq.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";                               
                            }
                            else
                            {
                                // The positional insert relies on the table's column order
                                // matching the four values, with @image in the third position.
                                sqlcheck = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", dteq.Rows[0][0].ToString(), 1, DateTime.Now.ToString());
                            }
                            // Writre runs the chosen statement with the file bytes; its failure is
                            // swallowed on its own, so the PTypeGraph step still runs.
                            SQLDBManger.getDbHelper(DbName).Writre(sqlcheck, fileLength);
                        }
                        catch { }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // PTypeGraph gets the raw decoded Base64 bytes, bound as the @image
                        // SqlParameter.
                        byte[] imgByte = Convert.FromBase64String(modelp.Img);
                        System.Data.SqlClient.SqlParameter[] sqlpp = new System.Data.SqlClient.SqlParameter[1];
                        sqlpp[0] = new System.Data.SqlClient.SqlParameter("@image", imgByte);
                        //维护ptypegraph表
                        sqleq = "insert into PTypeGraph (PTypeID)  values ('" + dteq.Rows[0][0].ToString() + "') ";
                        // A PTypeGraph row is inserted for the typeid first, and the update that
                        // follows sets its Graph. Both statements share one try, so if the insert
                        // throws, the Graph update does not run.
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqleq);
                        sqleq = " update    PTypeGraph  set PTypeID='" + dteq.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + dteq.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqleq.ToString(), sqlpp);
                    }
                    catch { }
                }
                // Both exits return the typeid read back above; the early string results come only
                // from the duplicate checks.
                return dteq.Rows[0][0].ToString();
            }
            // Reached only when the read-back found two or more rows, since one row takes the
            // branch above and zero rows throws.
            return dteq.Rows[0][0].ToString();
        }

        
        /// <summary>
        /// Returns the per-day store sale and purchase summary. It also fills atypeDt with the
        /// distinct accounts that have payment activity and dts with per-day totals per store and
        /// account. All three queries share the same rights joins, date range and branch filter.
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
         
            // Loads the login's rights flags into inherited fields; PNum and KNum are the only
            // ones read below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            //权限
            string qxselete = "";
            string qxwhere = "";
            string timewhere = "";

            // PNum "1" means no product restriction; any other value inner-joins Belrator_PRight
            // on a.PtypeId, so only products granted to this LoginID remain.
            if (PNum == "1")
            {
                qxselete = "  ";
            }
            else
            {
                qxselete = "   inner join Belrator_PRight wb on wb.RightID=a.PtypeId   ";
                qxwhere = " and wb.Etypeid='" + EscapeSqlValue(LoginID) + "'   ";
            }
            // The same rule for stores, via Belrator_kRight on a.ktypeId. Both joins assume the
            // main table is aliased a in every query.
            if (KNum == "1")
            {

            }
            else
            {
                qxselete += "    inner join Belrator_kRight wk on wk.RightID=a.ktypeId ";
                qxwhere += "  and wk.Etypeid='" + EscapeSqlValue(LoginID) + "'  ";

            }
         

            // Both branches build the same inclusive range on a.Date, so type does not change the
            // result; the dates are compared as escaped strings.
            if (type == "1")
            {
                timewhere = " AND a.Date>='" + EscapeSqlValue(StartTime) + "' AND a.DATE<='" + EscapeSqlValue(EndTime) + "'";
            }

            else
            {
                timewhere = " AND a.Date>='" + EscapeSqlValue(StartTime) + "' AND a.DATE<='" + EscapeSqlValue(EndTime) + "'";
            }
            // An optional branch filter. For example, "2,5" becomes a.branchid in('2','5') through
            // BuildSqlInList.
            if ((stypeid != "") && (stypeid != null))
            {
                timewhere += " and a.branchid in(" + BuildSqlInList(stypeid) + ") ";
            }




            //只查有收银员的数据

            #region  销售查询收银员报表：
            StringBuilder str = new StringBuilder();
            // The inner query p splits each dlya row, joined to dlyndx, into six sale columns and
            // six return columns. The split uses the vchtype groups, the sign of b.total for
            // vchtype 12, the atypeid prefixes, and whether the comment starts with 'zfbpay_' or
            // 'wxpay_'.
            str.Append(" SELECT p.AtypeId,a.FullName FROM  ");
            str.Append(" (select  b.KtypeId  ,a.date,a.AtypeId, a.BranchId, ");
            str.Append(" (case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0)) "); // 销售开单_销售类型= 现金 
            str.Append("  and a.atypeid like '0000100003%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as xjSum, ");

            str.Append("	(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0)) "); // 销售开单+销售类型= 银行卡   
            str.Append("  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as yhSum,   ");

            // A row counts as a sale here whenever it is not in the return group, so this column
            // and czkSum test the negation rather than the sale vchtype list.
            str.Append(" (case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '000040000300006' then a.total else 0 end ) as djqSum, "); // 销售开单+销售类型=代金券 
            str.Append("  -(case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '0000299999' then a.total else 0 end 	) as czkSum,   "); //销售开单折扣
            /******zfbSum/wxSum******/
            str.Append("  (case when   (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  "); // 销售开单+销售类型= 自定义
            str.Append(" and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as zfbSum,   ");
            str.Append(" (case when  (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  "); // 销售开单+销售类型= 微信
            str.Append("  and left(a.comment,6) = 'wxpay_' then a.total else 0 end ) as wxSum  , ");

            /**********************************/
            str.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)_销售类型= 现金 
            str.Append("  and a.atypeid like '0000100003%'and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnxjSum, ");

            str.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)+销售类型= 银行卡  
            str.Append("  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnyhSum, ");

            str.Append(" -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)+销售类型=代金券 
            str.Append(" and a.atypeid = '000040000300006' then a.total else 0 end ) as ReturndjqSum, ");

            str.Append(" 	(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  "); // 销售开单(退)+销售类型= 销售类型=折扣
            str.Append("  and a.atypeid = '0000299999' then a.total else 0 end ) as ReturnczkSum, ");
            /******zfbSum/wxSum******/
            str.Append(" 	-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))  ");// 销售开单(退)+销售类型= 自定义
            str.Append("  and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as ReturnzfbSum, ");
            str.Append(" 	-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))  ");
            str.Append("   and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  and left(a.comment,6) = 'wxpay_'  then a.total else 0 end ) as ReturnwxSum ");
            /**********************************/

            str.Append(" from dlya a   join dlyndx b on a.vchcode =b.vchcode  " + qxselete);
            // iscarriage = 0 and the EXISTS checks keep only rows with a known employee and
            // voucher type; b.KtypeId must be non-empty.
            str.Append("      where  a.iscarriage = 0    " + timewhere + qxwhere);
            str.Append(" and exists(select 1  from dbo.Employee FilterE  where b.EtypeId = FilterE.TypeId)    ");
            str.Append(" AND EXISTS(SELECT 1 FROM dbo.VchType vt WHERE vt.vchtype = a.vchtype) AND b.KtypeId!='' ) p  ");
            // Joins on both BranchId and AtypeId to get the account name for the branch the row
            // belongs to.
            str.Append(" INNER JOIN Atype a ON p.BranchId=a.BranchID AND p.AtypeId=a.TypeID  ");
            // Keeps only rows where at least one of the twelve columns is non-zero. The WHERE is
            // written as a single OR chain.
            str.Append("   WHERE    p.xjSum <> 0  OR p.yhSum<>0   OR p.djqSum<>0  OR p.czkSum<>0 OR p.zfbSum<>0 OR p.wxSum<>0 ");
            str.Append("   OR p.ReturnxjSum <> 0  OR p.ReturnyhSum<>0   OR p.ReturndjqSum<>0  OR p.ReturnczkSum<>0 OR p.ReturnzfbSum<>0 OR p.ReturnwxSum<>0   ");
            // Grouping without aggregates gives one row per account and name: the list of accounts
            // used in the period.
            str.Append(" group by p.AtypeId,a.FullName ");
           
           

            // Fills the caller's atypeDt through the ref parameter; the builder is then cleared
            // and reused for the next query.
            atypeDt = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), atypeDt);

            //时间每天汇总：
 str.Clear();
            // The same p subquery, summed per day, store and account. Total is the sum over all
            // six kinds of sale minus return; for example, xjSum 100 and ReturnxjSum 20 add 80.
            str.Append("	SELECT p.KtypeId,p.Date,p.AtypeId,a.FullName,  SUM(xjSum-ReturnxjSum)     ");
            str.Append("	+ SUM(yhSum-ReturnyhSum)     ");
            str.Append("	+ SUM(djqSum-ReturndjqSum)     ");
            str.Append("	+ SUM(czkSum-ReturnczkSum)     ");
            str.Append("	+ SUM(zfbSum-ReturnzfbSum)    ");
            str.Append("	+ SUM(wxSum-ReturnwxSum)  AS total     ");

            str.Append("	FROM (select  b.KtypeId  ,a.date,a.AtypeId, a.BranchId,    ");
            str.Append("	(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0)) "); // 销售开单_销售类型= 现金 
            str.Append("	  and a.atypeid like '0000100003%' and left(isnull(a.comment,''),7) <> 'zfbpay_'   ");
            str.Append("	  and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as xjSum,    ");

            str.Append("	(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0)) "); // 销售开单+销售类型= 银行卡   
            str.Append("	  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as yhSum,   ");

            str.Append(" (case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '000040000300006' then a.total else 0 end ) as djqSum, "); // 销售开单+销售类型=代金券 
            str.Append("  -(case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '0000299999' then a.total else 0 end 	) as czkSum,   "); //销售开单折扣
            /******zfbSum/wxSum******/
            str.Append("  (case when (a.atypeid like '0000100003%' or a.atypeid like '0000100004%')  "); // 销售开单+销售类型= 自定义
            str.Append(" and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as zfbSum,   ");
            str.Append(" (case when  (a.atypeid like '0000100003%' or a.atypeid like '0000100004%') "); // 销售开单+销售类型= 微信
            str.Append("  and left(a.comment,6) = 'wxpay_' then a.total else 0 end ) as wxSum  , ");

            /**********************************/
            str.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)_销售类型= 现金 
            str.Append("  and a.atypeid like '0000100003%'and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnxjSum, ");
            str.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)+销售类型= 银行卡  
            str.Append("  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnyhSum, ");
            str.Append(" -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) ) "); // 销售开单(退)+销售类型=代金券 
            str.Append(" and a.atypeid = '000040000300006' then a.total else 0 end ) as ReturndjqSum, ");

            str.Append(" 	(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  "); // 销售开单(退)+销售类型= 销售类型=折扣
            str.Append("  and a.atypeid = '0000299999' then a.total else 0 end ) as ReturnczkSum, ");
            /******zfbSum/wxSum******/
            str.Append("  	-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))  ");// 销售开单(退)+销售类型= 自定义
            str.Append("  and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as ReturnzfbSum, ");
            str.Append(" 	-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) ");
            str.Append("   and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%'  )  and left(a.comment,6) = 'wxpay_'  then a.total else 0 end ) as ReturnwxSum ");
            /**********************************/

            str.Append(" from dlya a  join dlyndx b on a.vchcode =b.vchcode  " + qxselete);
            str.Append("      where  a.iscarriage = 0  " + timewhere + qxwhere);
            str.Append(" and exists(select 1  from dbo.Employee FilterE  where b.EtypeId = FilterE.TypeId)    ");
            str.Append(" AND EXISTS(SELECT 1 FROM dbo.VchType vt WHERE vt.vchtype = a.vchtype) AND b.KtypeId!=''  ) p  ");
            str.Append(" INNER JOIN Atype a ON p.BranchId=a.BranchID AND p.AtypeId=a.TypeID  ");
            str.Append("   WHERE    p.xjSum <> 0  OR p.yhSum<>0   OR p.djqSum<>0  OR p.czkSum<>0 OR p.zfbSum<>0 OR p.wxSum<>0 ");
            str.Append("   OR p.ReturnxjSum <> 0  OR p.ReturnyhSum<>0   OR p.ReturndjqSum<>0  OR p.ReturnczkSum<>0 OR p.ReturnzfbSum<>0 OR p.ReturnwxSum<>0   ");
            // Grouping by date, store and account gives one total per combination, returned to the
            // caller through dts.
            str.Append("	group by p.date ,p.KtypeId ,p.AtypeId,a.FullName ");


            dts = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dts);


            #endregion





            #region 商品卖价成本利润

            // Third query: a union of four DlyData aggregates per date and KtypeId. Each branch
            // fills its own two quantity and amount columns and puts '0' in the rest.
            str.Clear();
            // The outer level sums absolute values, so sign differences between voucher types do
            // not cancel out; it is named from stock through a left join, which keeps rows with no
            // stock match.
            str.Append("   SELECT A.Date BillDate,A.KtypeId KtypeID,stock.FullName KtypeName  ,SUM(abs(A.SALEQYT)) saleqty ,SUM(abs(A.SALETOTAL)) saletotal,  ");
            str.Append(" SUM(abs(A.JINQYT)) purchaseqty,SUM(abs(A.JINTOTAL)) purchasetotal,sum(abs(A.saletuiqty)) saletuiqty,sum(abs(a.saletuitotal)) saletuitotal, ");
            str.Append(" sum(abs(A.purtuiqty))  purchasetuiqty,sum(abs(a.purtuitotal))  purchasetuitotal, ");
            // TrueTotal is sales minus sale returns, e.g. saletotal 300 and saletuitotal 40 give
            // 260.
            str.Append(" SUM(abs(A.SALETOTAL))-sum(abs(A.saletuitotal))  TrueTotal ");
            str.Append(" From ");
            str.Append(" ( ");
            // Purchase branch: vchtype 34, or 6 with Usedtype 1, summing Qty and Tax_total.
            // Vchtype 6 rows without Usedtype 1 fall into the last branch.
            str.Append(" SELECT DATE,KtypeId,SUM(Qty) JINQYT,SUM(Tax_total) JINTOTAL,'0' SALEQYT,'0' SALETOTAL,'0' saletuiqty, '0' saletuitotal,'0' purtuiqty, '0' purtuitotal  FROM ");
            // The rights join and filters are added to each branch, so every part of the union
            // respects the same product and store rights.
            str.Append("  DlyData a " + qxselete + "  WHERE  (Vchtype='34'  or (Vchtype='6' and Usedtype='1' ))      " + timewhere + qxwhere);
            str.Append(" GROUP BY  DATE,KtypeId ");
            str.Append(" UNION ");
            str.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL,SUM(Qty) SALEQYT,SUM(BargainTotal) SALETOTAL,'0' saletuiqty, '0' saletuitotal,'0' purtuiqty, '0' purtuitotal ");
            str.Append(" FROM DlyData a " + qxselete + " WHERE (Vchtype='11'      OR (vchtype='24'   and Usedtype='2'  )   or Vchtype='12'     )        " + timewhere + qxwhere);
            str.Append(" GROUP BY  DATE,KtypeId ");
            str.Append(" UNION ");
            str.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL, '0'  SALEQYT,'0' SALETOTAL,SUM(Qty) saletuiqty, SUM(Tax_total) saletuitotal ,'0' purtuiqty, '0' purtuitotal ");
            // The filters are appended in the reverse order here, which gives the same SQL logic
            // since each fragment starts with AND.
            str.Append(" FROM DlyData a " + qxselete + " WHERE ( (Vchtype='24' and Usedtype='1' )    or Vchtype='45'        )        " + qxwhere + timewhere);
            str.Append(" GROUP BY  DATE,KtypeId ");
             str.Append(" UNION ");
            // Takes vchtype 6 rows whose Usedtype is not 1, with null counted as '0', so these
            // rows never overlap the purchase branch.
            str.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL, '0'  SALEQYT,'0' SALETOTAL,'0' saletuiqty,  '0' saletuitotal ,SUM(Qty) purtuiqty, SUM(Tax_total) purtuitotal");
            str.Append(" FROM DlyData a " + qxselete + " WHERE Vchtype='6' and isnull(Usedtype,'0')<>'1'      " + timewhere + qxwhere);
            str.Append(" GROUP BY  DATE,KtypeId ");
            // The outer GROUP BY merges the four branch rows for the same date and store into one
            // result row.
            str.Append(" ) A  left join stock on stock.typeid=A.KtypeId Group BY A.Date,A.KtypeId,stock.FullName ");

            DataTable dt_total = new DataTable();
            // Only this table is returned; atypeDt and dts reach the caller through their ref
            // parameters.
            dt_total = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt_total);
            return dt_total;
            #endregion
        }
       
    }
}
