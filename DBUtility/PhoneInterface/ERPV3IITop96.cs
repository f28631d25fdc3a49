/*
 * Creates a product record in an ERP database from a JSON request, then attaches units of measure
 * and pictures to it. InsertPtype fills a parameter set for the QP_Gp_InsertP stored procedure. It
 * then looks up the new row's typeid by user code and full name, and uses that id for every later
 * write. Up to three unit names are matched against PType_Units, added there when missing, and
 * linked through one batched PType_Units_Ext statement. Base64 images are written as .jpg files
 * under UserData/ptype, read back as bytes and stored in Belrator_PtypeImage and PType_Picture.
 * Request text goes through SqlText, and rates through SqlNumber, before being spliced into SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model;
using Newtonsoft.Json;
using Model.JsonClass;
using DBUtility.DBManager;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Drawing;
using System.Web;
using System.Globalization;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds to ERPV3IITop95 by overriding InsertPtype and keeping its quoting and file-name helpers
    /// private to this class.
    /// </summary>
    public class ERPV3IITop96 : ERPV3IITop95
    {
        /// <summary>
        /// Returns the new product's typeid as text, or "" when the lookup after the insert does
        /// not find exactly one row. DbName picks the database helper for every query made here,
        /// and BelratorValue is the JSON form of InsertP.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Stays "" unless the typeid lookup succeeds, so callers can tell a failed insert by
            // an empty result.
            string result = "";
            DataTable dataTable2 = new DataTable();
            // Unit names, unit rates and ImageList are read from this object after the stored
            // procedure runs; UnitRate2 and UnitRate3 are overwritten with "0" when empty.
            InsertP insertP = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            Dictionary<string, object> dictionary3 = new Dictionary<string, object>();
            // The keys below are the parameter names passed to QP_Gp_InsertP. Fields the request
            // does not carry are sent as fixed defaults, mostly "" or "0".
            dictionary3["customitemid"] = "";
            dictionary3["customitemfrom"] = "";
            dictionary3["customitemname"] = "";
            dictionary3["customitemrefid"] = "";
            // Names the target table for the procedure; the request's Parid places the new row
            // under its parent.
            dictionary3["dbname"] = "Ptype";
            dictionary3["ParId"] = insertP.Parid;
            dictionary3["UserCode"] = insertP.UserCode;
            dictionary3["FullName"] = insertP.FullName;
            dictionary3["Pycode"] = insertP.NamePy;
            // Name repeats FullName, so the short name and the full name start out equal.
            dictionary3["Name"] = insertP.FullName;
            dictionary3["Standard"] = insertP.Standard;
            dictionary3["Type"] = insertP.Type;
            dictionary3["Area"] = insertP.Area;
            // Units start at id 1 with zero rates. When Unit1 is given, the update further down
            // replaces the unit ids.
            dictionary3["UnitsType"] = "1";
            dictionary3["UnitRate1"] = "0";
            dictionary3["UnitRate2"] = "0";
            dictionary3["UsefulLifeMonth"] = "0";
            dictionary3["UsefulLifeDay"] = "0";
            dictionary3["Comment"] = insertP.Comment;
            dictionary3["ColorGroupID"] = "0";
            dictionary3["SizeGroupID"] = "0";
            dictionary3["EntryCode"] = insertP.Barcode;
            dictionary3["IfSerial"] = "0";
            dictionary3["SerialCount"] = "0";
            dictionary3["ValidDays"] = "0";
            dictionary3["DwgNo"] = "";
            dictionary3["PreBuyPrice1"] = insertP.BuyPrice1;
            dictionary3["PreBuyPrice2"] = insertP.BuyPrice2;
            dictionary3["PreBuyPrice3"] = insertP.BuyPrice3;
            dictionary3["PreBuyPrice4"] = insertP.BuyPrice4;
            dictionary3["PreBuyPrice5"] = insertP.BuyPrice5;
            dictionary3["TopBuyPrice"] = insertP.TopBuyPrice;
            dictionary3["PreSalePrice1"] = insertP.SalePrice1;
            dictionary3["PreSalePrice2"] = insertP.SalePrice2;
            dictionary3["PreSalePrice3"] = insertP.SalePrice3;
            dictionary3["PreSalePrice4"] = insertP.SalePrice4;
            dictionary3["PreSalePrice5"] = insertP.SalePrice5;
            dictionary3["PreSalePrice6"] = insertP.SalePrice6;
            dictionary3["PreSalePrice7"] = insertP.SalePrice7;
            dictionary3["PreSalePrice8"] = insertP.SalePrice8;
            dictionary3["PreSalePrice9"] = insertP.SalePrice9;
            dictionary3["PreSalePrice10"] = insertP.SalePrice10;
            dictionary3["RetailPrice"] = insertP.RetailPrice;
            dictionary3["TopSalePrice"] = insertP.TopSalePrice;
            dictionary3["LowSalePrice"] = insertP.LowSalePrice;
            dictionary3["Brand"] = "";
            dictionary3["Import"] = "";
            dictionary3["GeneralType"] = "";
            dictionary3["GeneralDwgNo"] = "";
            dictionary3["Property"] = "";
            dictionary3["PackageQty"] = "";
            dictionary3["Weight"] = "0";
            dictionary3["TaxNumber"] = "";
            dictionary3["Taxrate"] = "0";
            dictionary3["BTypeID"] = "";
            dictionary3["FcUnit"] = "";
            dictionary3["FcPrice"] = "0";
            dictionary3["integral"] = "0";
             // The request's Type value is sent both as Type and as autotypepycode.
             dictionary3["autotypepycode"] =insertP.Type;
            dictionary3["baseUnitid"] = "1";
            dictionary3["StockUnitId"] = "1";
            dictionary3["BuyUnitId"] = "1";
            dictionary3["SaleUnitId"] = "1";
            dictionary3["AssistantUnitId"] = "";
            dictionary3["ProduceUnitId"] = "1";
            dictionary3["IfUseEntryCode"] = "0";
            dictionary3["IfUseGoodsNum"] = "0"; 
            dictionary3["BuyDefaultRate"] = "1";
            dictionary3["SaleDefaultRate"] = "1";
            dictionary3["isservice"] = "0";
            dictionary3["sortid"] = "2";
            dictionary3["Omuse"] = "0";
            dictionary3["omprice"] ="0";
           
            // The procedure's result table is copied into dataTable2. The new row's id is not read
            // from it but found by the separate query that follows.
            dataTable2 = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dataTable2, dictionary3).Copy();
            DataTable dataTable3;
            // Finds the row just inserted by its user code and full name. Single quotes in both
            // are doubled by SqlText so the values stay inside the quoted literals.
            string sql = "select typeid from ptype where usercode='" + SqlText(insertP.UserCode) + "' and fullname='" + SqlText(insertP.FullName) + "' ";
            dataTable3 = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // With zero matches, or with duplicates sharing code and name, all unit and image work
            // is skipped and "" is returned.
            if (dataTable3.Rows.Count == 1)
            {
                result = dataTable3.Rows[0][0].ToString();
                string sql2 = "";
                // Unit1 becomes the base unit: its link row gets rate 1 and IsDefaultUnit 1. Unit2
                // and Unit3 are added as non-default units with their own rates.
                if (insertP.Unit1 != "")
                {
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit1) + "';";
                    DataTable table = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    // An existing unit is reused by matching FullName only; if several match, the
                    // first row returned wins.
                    if (table.Rows.Count > 0)
                    {
                        // Points the sale, buy, stock, job and base unit columns of the new
                        // product at the matched unit id.
                        string strSql = " update ptype set SaleUnitId='" + table.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + table.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + table.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" +table.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + table.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlText(insertP.UserCode) + "' and fullname='" + SqlText(insertP.FullName) + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql);
                        // The link insert is only queued in sql2 here. It runs together with the
                        // Unit2 and Unit3 inserts at the single ExecuteSql further down.
                        sql2 = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + table.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        // An unknown unit is created with its name as both UserCode and FullName,
                        // then read back to learn the UnitsId the database assigned.
                        string ss = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(insertP.Unit1) + "','" + SqlText(insertP.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(ss);
                        string sqlunits1 = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit1) + "';";
                        DataTable tableS = SQLDBManger.getDbHelper(DbName).Query(sqlunits1).Tables[0];
                        if (tableS.Rows.Count > 0)
                        {
                            sql2 = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + tableS.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                            // Unlike the branch for an existing unit, this update also sets
                            // AssistantUnitId to the new unit.
                            string strSql = " update ptype set SaleUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + tableS.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlText(insertP.UserCode) + "' and fullname='" + SqlText(insertP.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql);
                        }
                    }
                }
                // Each extra unit appends its insert to sql2 instead of replacing it, so one batch
                // carries the links for all the units given.
                if (insertP.Unit2 != "")
                {
                    // An empty rate becomes "0". Any text SqlNumber cannot parse also ends up as 0
                    // in the statement.
                    if (insertP.UnitRate2 == "")
                    {
                        insertP.UnitRate2 = "0";
                    }
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit2) + "';";
                    DataTable table = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                        // Rate is spliced unquoted as a number. For example, UnitRate2 " 12 " is
                        // trimmed by SqlNumber and written as 12, with IsDefaultUnit 0.
                        sql2 = sql2 + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + table.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(insertP.UnitRate2) + ",0,N''); ";
                    }
                    else
                    {
                        string ss = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(insertP.Unit2) + "','" + SqlText(insertP.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(ss);
                        string sqlunits1 = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit2) + "';";
                        DataTable tableS = SQLDBManger.getDbHelper(DbName).Query(sqlunits1).Tables[0];
                        if (tableS.Rows.Count > 0)
                        {
                            sql2 = sql2 + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + tableS.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(insertP.UnitRate2) + ",0,N''); ";

                        }
                    }


                }
                // Same steps as Unit2, using UnitRate3 for the rate.
                if (insertP.Unit3 != "")
                {
                    if (insertP.UnitRate3 == "")
                    {
                        insertP.UnitRate3 = "0";
                    }
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit3) + "';";
                    DataTable table = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                        sql2 = sql2 + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + table.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(insertP.UnitRate3) + ",0,N''); ";
                    }
                    else
                    {
                        string ss = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(insertP.Unit3) + "','" + SqlText(insertP.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(ss);
                        string sqlunits1 = "   select * from PType_Units where FullName ='" + SqlText(insertP.Unit3) + "';";
                        DataTable tableS = SQLDBManger.getDbHelper(DbName).Query(sqlunits1).Tables[0];
                        if (tableS.Rows.Count > 0)
                        {
                            sql2 = sql2 + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(dataTable3.Rows[0][0].ToString()) + "'," + tableS.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(insertP.UnitRate3) + ",0,N''); ";

                        }
                    }
                }
                // Runs every queued PType_Units_Ext insert in one call. If no unit name was given,
                // sql2 is still "" at this point.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                DataTable dtImg = new DataTable();
                // Any exception in image handling ends the loop silently. Images after the failing
                // one are not processed, and the typeid is still returned.
                try
                {
                                    // Each row is read for an Image column holding base64 text and
                                    // a NubCount column naming the picture's slot.
                                    dtImg = ERPV3IITop90.ToDataTable(insertP.ImageList);
                                    for (int js = 0; js < dtImg.Rows.Count; js++)
                                    {
                                        // Rows with a blank Image are skipped, but js still
                                        // advances, so file numbering follows the row position.
                                        if (!string.IsNullOrEmpty(dtImg.Rows[js]["Image"].ToString().Trim()))
                                        {
                                            #region 图片
                                            // Invalid base64 or data that is not an image throws
                                            // here and abandons the remaining rows through the
                                            // outer catch.
                                            Bitmap mybitmap = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(dtImg.Rows[js]["Image"].ToString().Trim())));


                                            // The folder is created on first use so the save below
                                            // does not fail for a missing directory.
                                            string fumodspath2 = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                                            if (!Directory.Exists(fumodspath2))
                                            {
                                                Directory.CreateDirectory(fumodspath2);
                                            }

                                            // The file name joins full name, user code and a
                                            // 1-based position. For example, FullName "Pen",
                                            // UserCode "A01" and the first row give "PenA011.jpg";
                                            // a later upload with the same values overwrites that
                                            // file.
                                            string imageFileName = insertP.FullName + insertP.UserCode + (js + 1) + ".jpg";
                                            // Names holding path separators or other invalid
                                            // file-name characters are skipped rather than saved,
                                            // and the bitmap is released first.
                                            if (!IsPlainFileName(imageFileName))
                                            {
                                                mybitmap.Dispose();
                                                continue;
                                            }
                                            // The file is saved through MapPath on the virtual
                                            // path and read back through this physical path; both
                                            // point into the same UserData/ptype folder under the
                                            // application root.
                                            string path = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imageFileName;
                                            string savePath = "UserData/ptype/" + imageFileName;
                                            mybitmap.Save(HttpContext.Current.Server.MapPath(savePath));
                                            mybitmap.Dispose();

                                            // The saved file's bytes, not the decoded upload, are
                                            // what get stored in both tables. The stream is closed
                                            // before the database writes.
                                            FileStream fs = new FileStream(path, FileMode.Open);
                                            byte[] ImageData = new byte[fs.Length];
                                            ImageData = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                                            fs.Close();
                                            try
                                            {
                                                // Belrator_PtypeImage keeps one row per product and
                                                // NubCount. A row already there has its image
                                                // replaced; otherwise a new row is inserted.
                                                string ss = "select * from Belrator_PtypeImage where ptypeid_='" + SqlText(result) + "'  and NubCount='" + SqlText(dtImg.Rows[js]["NubCount"].ToString()) + "'  ";
                                                if (SQLDBManger.getDbHelper(DbName).Query(ss).Tables[0].Rows.Count > 0)
                                                {
                                                    ss = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlText(result) + "' and  NubCount='" + SqlText(dtImg.Rows[js]["NubCount"].ToString()) + "'  ";
                                                }
                                                else
                                                {
                                                    // This positional insert depends on the table's
                                                    // column order. The slot stored is the NubCount sent,
                                                    // and the timestamp text follows the current culture.
                                                    ss = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", SqlText(result), SqlText(dtImg.Rows[js]["NubCount"].ToString()), DateTime.Now);
                                                }
                                                // The bytes travel with the statement and are
                                                // referenced as @image. A failure here is swallowed
                                                // so the PType_Picture write is still tried.
                                                SQLDBManger.getDbHelper(DbName).Writre(ss, ImageData);
                                            }
                                            catch { }
                                            try
                                            {
                                                // Treats NubCount as a 1-based position among the
                                                // product's pictures ordered by OrderID. For
                                                // example, NubCount 2 picks the second-lowest
                                                // OrderID; a non-numeric NubCount becomes 0, which
                                                // matches no row.
                                                string ss = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + SqlText(result) + "') AS Tb WHERE rowNum=" + SqlNumber(dtImg.Rows[js]["NubCount"].ToString().Trim());
                                                DataTable dtP = SQLDBManger.getDbHelper(DbName).Query(ss).Tables[0];
                                                if (dtP.Rows.Count > 0)
                                                {
                                                    // When a picture exists at that position, only its
                                                    // image bytes are replaced and its other columns
                                                    // keep their values.
                                                    ss = "  update  PType_Picture set pic=@image where Ptypeid='" + SqlText(result) + "' and OrderID='" + SqlText(dtP.Rows[0]["OrderID"].ToString().Trim()) + "' ";
                                                }
                                                else
                                                {
                                                    // A new picture row gets a generated .jpg name as
                                                    // ImgURL and the byte count as length. Its filename
                                                    // is FullName followed by the yyyy-MM-dd HH:mm:ss
                                                    // time with each '-', ':' and space changed to '0',
                                                    // giving 19 digits.
                                                    ss = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", SqlText(result), GenerateId() + ".jpg", ImageData.Length, SqlText(insertP.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));

                                                }


                                                // Errors are swallowed here as well, so a failed
                                                // picture write does not stop the next image.
                                                SQLDBManger.getDbHelper(DbName).Writre(ss, ImageData);
                                            }
                                            catch
                                            {
                                            }
                                            #endregion 
                                        }
                                    }
                }catch { }

            }
            // Holds the typeid whenever the lookup matched one row, even if unit or image writes
            // failed.
            return result;
        }

        /// <summary>
        /// Rejects null or empty names, names with any character Path.GetInvalidFileNameChars lists
        /// (including directory separators), and the names "." and "..".
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "." && name != "..";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. For example,
        /// O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the trimmed text when it is a plain decimal, and "0" otherwise, so the value can
        /// be spliced unquoted as a SQL number.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Only an optional leading sign and a '.' decimal point are allowed, read with the
            // invariant culture. "-1.5" passes, while "1,000", "1e3" and "" all fail.
            if (value != null && decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return value.Trim();
            }
            // Also the result for null input.
            return "0";
        }
    }
}
