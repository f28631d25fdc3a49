/*
 * Creates a product from a JSON payload and fills its related price, unit and picture tables.
 * InsertPtype deserializes the payload into InsertP and passes a full column dictionary to the
 * QP_Gp_InsertP procedure. It then finds the new typeid by code and name and uses it as the key
 * for every later write. Units are resolved by name in PType_Units and created when missing, and
 * their extension rows are batched into one statement. Pictures arrive as base64 text, are written
 * to disk under the application's UserData folder, read back as bytes and stored in two picture
 * tables.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using DBUtility.DBManager;
using System.Web;
using Newtonsoft.Json;
using Model.JsonClass;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace DBUtility.PhoneInterface
{
    public class ERPA8Top98 : ERPA8Top97
    {
        /// <summary>
        /// Doubles single quotes for values placed inside quoted SQL literals; a null input stays
        /// null and concatenates as nothing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Returns the new typeid, or an empty string when the lookup after the insert finds no
            // product; malformed JSON makes DeserializeObject throw before any write.
            Dictionary<string, object> XmlValue = new Dictionary<string, object>();
            DataTable tableSchema = new DataTable();
            InsertP pag = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            XmlValue["customitemid"] = "";
            XmlValue["customitemfrom"] = "";
            XmlValue["customitemname"] = "";
            XmlValue["customitemrefid"] = "";
            XmlValue["dbname"] = "Ptype";
            XmlValue["ParId"] = pag.Parid;
            XmlValue["UserCode"] = pag.UserCode;
            XmlValue["FullName"] = pag.FullName;
            XmlValue["Pycode"] = pag.NamePy;
            // Name repeats FullName uncut, and autotypepycode below reuses Type rather than
            // NamePy.
            XmlValue["Name"] = pag.FullName;
            XmlValue["Standard"] = pag.Standard;
            XmlValue["Type"] = pag.Type;
            XmlValue["Area"] = pag.Area;
            XmlValue["UnitsType"] = "1";
            XmlValue["UnitRate1"] = "0";
            XmlValue["UnitRate2"] = "0";
            XmlValue["UsefulLifeMonth"] = "0";
            XmlValue["UsefulLifeDay"] = "0";
            XmlValue["Comment"] = pag.Comment;
            XmlValue["ColorGroupID"] = "0";
            XmlValue["SizeGroupID"] = "0";
            XmlValue["EntryCode"] = pag.Barcode;
            XmlValue["IfSerial"] = "0";
            XmlValue["SerialCount"] = "0";
            XmlValue["ValidDays"] = "0";
            XmlValue["DwgNo"] = "";
            XmlValue["PreBuyPrice1"] = pag.BuyPrice1;
            XmlValue["PreBuyPrice2"] = pag.BuyPrice2;
            XmlValue["PreBuyPrice3"] = pag.BuyPrice3;
            XmlValue["PreBuyPrice4"] = pag.BuyPrice4;
            XmlValue["PreBuyPrice5"] = pag.BuyPrice5;
            XmlValue["TopBuyPrice"] = pag.TopBuyPrice;
            XmlValue["PreSalePrice1"] = pag.SalePrice1;
            XmlValue["PreSalePrice2"] = pag.SalePrice2;
            XmlValue["PreSalePrice3"] = pag.SalePrice3;
            XmlValue["PreSalePrice4"] = pag.SalePrice4;
            XmlValue["PreSalePrice5"] = pag.SalePrice5;
            XmlValue["PreSalePrice6"] = pag.SalePrice6;
            XmlValue["PreSalePrice7"] = pag.SalePrice7;
            XmlValue["PreSalePrice8"] = pag.SalePrice8;
            XmlValue["PreSalePrice9"] = pag.SalePrice9;
            XmlValue["PreSalePrice10"] = pag.SalePrice10;
            XmlValue["RetailPrice"] = pag.RetailPrice;
            XmlValue["TopSalePrice"] = pag.TopSalePrice;
            XmlValue["LowSalePrice"] = pag.LowSalePrice;
            XmlValue["Brand"] = "";
            XmlValue["Import"] = "";
            XmlValue["GeneralType"] = "";
            XmlValue["GeneralDwgNo"] = "";
            XmlValue["Property"] = "";
            XmlValue["PackageQty"] = "";
            XmlValue["Weight"] = "0";
            XmlValue["TaxNumber"] = "";
            XmlValue["Taxrate"] = "0";
            // A null BTypeID_ becomes an empty string; the other payload fields go in as received,
            // null included.
            XmlValue["BTypeID"] = pag.BTypeID_ == null ? "" : pag.BTypeID_;
            XmlValue["FcUnit"] = "";
            XmlValue["FcPrice"] = "0";
            XmlValue["integral"] = "0";
            XmlValue["autotypepycode"] = pag.Type;
            XmlValue["baseUnitid"] = "1";
            XmlValue["StockUnitId"] = "1";
            XmlValue["BuyUnitId"] = "1";
            XmlValue["SaleUnitId"] = "1";
            XmlValue["AssistantUnitId"] = "";
            XmlValue["ProduceUnitId"] = "";
            XmlValue["IfUseEntryCode"] = "0";
            XmlValue["IfUseGoodsNum"] = "0";
            XmlValue["BuyDefaultRate"] = "1";
            XmlValue["SaleDefaultRate"] = "1";

            XmlValue["isservice"] = "0";
            XmlValue["sortid"] = "2";
            XmlValue["Omuse"] = "0";
            XmlValue["omprice"] = "0";
            // BuyDefaultRate and SaleDefaultRate were set above; assigning them again through the
            // indexer replaces each entry with the same value, so the dictionary still holds one
            // key each.
            XmlValue["BuyDefaultRate"] = "1";
            XmlValue["SaleDefaultRate"] = "1";
            XmlValue["PtypeCategoryID"] = "1";
            XmlValue["InventoryTypeID"] = "1";
            XmlValue["iscombinationproduct"] = "0";
            XmlValue["IsScaleWeight"] = "0";
            XmlValue["ScaleWeightType"] = "0";
            XmlValue["Pweight"] = "0";
            XmlValue["volume"] = "0";
            string _typeid = "";
            // The procedure's result is copied but not inspected; whether the insert took effect
            // is judged by the typeid lookup that follows.
            tableSchema = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", tableSchema, XmlValue).Copy();
            // The new product is found by UserCode and FullName with quotes doubled; if several
            // products share both, the first row returned is used.
            string sqlptypeid = "select typeid from ptype where usercode='" + SqlText(pag.UserCode) + "' and fullname='" + SqlText(pag.FullName) + "' ";
            DataTable _td;
            _td = SQLDBManger.getDbHelper(DbName).Query(sqlptypeid).Tables[0];
            if (_td.Rows.Count > 0)
            {
                _typeid = _td.Rows[0][0].ToString();
                // One PType_Price row carries buy prices 1–5, sale prices 1–7 and the retail, top
                // and low limits; sale prices 8–10 reach only the procedure above.
                string sql_ptype_price = " insert into PType_Price(PTypeID,PreBuyPrice1,PreBuyPrice2,PreBuyPrice3,PreBuyPrice4,PreBuyPrice5,PreSalePrice1,PreSalePrice2,PreSalePrice3,   PreSalePrice4,PreSalePrice5,PreSalePrice6,PreSalePrice7,RetailPrice,TopSalePrice,TopBuyPrice,LowSalePrice)   values('" + SqlText(_td.Rows[0][0].ToString()) + "','" + SqlText(pag.BuyPrice1) + "','" + SqlText(pag.BuyPrice2) + "','" + SqlText(pag.BuyPrice3) + "','" + SqlText(pag.BuyPrice4) + "','" + SqlText(pag.BuyPrice5) + "','" + SqlText(pag.SalePrice1) + "','" + SqlText(pag.SalePrice2) + "','" + SqlText(pag.SalePrice3) + "','" + SqlText(pag.SalePrice4) + "','" + SqlText(pag.SalePrice5) + "','" + SqlText(pag.SalePrice6) + "','" + SqlText(pag.SalePrice7) + "','" + SqlText(pag.RetailPrice) + "','" + SqlText(pag.TopSalePrice) + "','" + SqlText(pag.TopBuyPrice) + "','" + SqlText(pag.LowSalePrice) + "') ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_ptype_price);
                // Collects the PType_Units_Ext inserts for all three units so they run as one
                // batch later; Unit1 sets it with =, and the later units append with +=.
                string sql_unit_price = "";
              

                // Unit1 becomes the base unit: its UnitsId goes into every unit column of the
                // product, and it gets an extension row with rate 1 marked as default. An unknown
                // unit name is first inserted into PType_Units with the name as both code and full
                // name, then read back for its UnitsId.
                if (pag.Unit1 != "")
                {
                    string szsql = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit1) + "';";
                    DataTable _tdbb = SQLDBManger.getDbHelper(DbName).Query(szsql).Tables[0];
                    if (_tdbb.Rows.Count > 0)
                    {
                        // When the unit already exists, AssistantUnitId keeps its procedure value;
                        // the branch for a newly created unit also sets AssistantUnitId.
                        string sql_unit = " update ptype set SaleUnitId='" + _tdbb.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + _tdbb.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + _tdbb.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + _tdbb.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + _tdbb.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + SqlText(pag.UserCode) + "' and fullname='" + SqlText(pag.FullName) + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit);
                        sql_unit_price = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _tdbb.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        string sql_unit1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(pag.Unit1) + "','" + SqlText(pag.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit1);
                        string szsql1 = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit1) + "';";
                        DataTable _dtbf = SQLDBManger.getDbHelper(DbName).Query(szsql1).Tables[0];
                        if (_dtbf.Rows.Count > 0)
                        {
                            sql_unit_price = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _dtbf.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                            string sql_unit = " update ptype set SaleUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + _dtbf.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlText(pag.UserCode) + "' and fullname='" + SqlText(pag.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit);
                        }
                    }
                }
                // Unit2 and Unit3 become non-default extension rows carrying their own rate, and
                // an empty rate is stored as 0; for example, Unit2 "box" with UnitRate2 "" gives a
                // row with Rate '0'. Neither changes the product's unit columns.
                if (pag.Unit2 != "")
                {
                    if (pag.UnitRate2 == "")
                    {
                        pag.UnitRate2 = "0";


                    }
                    string szsql2 = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit2) + "';";
                    DataTable _temp_dt2 = SQLDBManger.getDbHelper(DbName).Query(szsql2).Tables[0];
                    if (_temp_dt2.Rows.Count > 0)
                    {
                        sql_unit_price += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _temp_dt2.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(pag.UnitRate2) + "',0,N''); ";

                    }
                    else
                    {
                        string sql_unit3 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(pag.Unit2) + "','" + SqlText(pag.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit3);

                        string szsql3 = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit2) + "';";
                        DataTable _temp_dt3 = SQLDBManger.getDbHelper(DbName).Query(szsql3).Tables[0];
                        if (_temp_dt3.Rows.Count > 0)
                        {
                            sql_unit_price += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _temp_dt3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(pag.UnitRate2) + "',0,N''); ";

                        }
                    }


                }
                // Handled the same way as Unit2, with UnitRate3 as the rate.
                if (pag.Unit3 != "")
                {
                    if (pag.UnitRate3 == "")
                    {
                        pag.UnitRate3 = "0";
                    }
                    string szsql2 = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit3) + "';";
                    DataTable _temp_dt2 = SQLDBManger.getDbHelper(DbName).Query(szsql2).Tables[0];
                    if (_temp_dt2.Rows.Count > 0)
                    {
                        sql_unit_price += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _temp_dt2.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(pag.UnitRate3) + "',0,N''); ";

                    }
                    else
                    {
                        string sql_unit3 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(pag.Unit3) + "','" + SqlText(pag.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit3);
                        string szsql3 = "   select * from PType_Units where FullName ='" + SqlText(pag.Unit3) + "';";
                        DataTable _temp_dt3 = SQLDBManger.getDbHelper(DbName).Query(szsql3).Tables[0];
                        if (_temp_dt3.Rows.Count > 0)
                        {
                            sql_unit_price += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + _td.Rows[0][0].ToString() + "'," + _temp_dt3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(pag.UnitRate3) + "',0,N''); ";

                        }
                    }

                }
                // All collected extension inserts run here in one call. When Unit1 is empty the
                // batch begins with the Unit2 insert, and with no units at all the string is
                // empty.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql_unit_price);


                DataTable TD_Picture = new DataTable();
                // Image errors outside the two inner database blocks, such as text that is not
                // valid base64, land in the outer catch and stop the remaining images; the
                // product, prices and units stay written.
                try
                {
                    // ImageList is turned into rows with Image and NubCount columns, and rows
                    // whose Image is blank are skipped.
                    TD_Picture = ERPA8Top90.ToDataTable(pag.ImageList);
                    for (int i = 0; i < TD_Picture.Rows.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(TD_Picture.Rows[i]["Image"].ToString().Trim()))
                        {
                            // The base64 text is decoded into a Bitmap, which is saved to disk and
                            // disposed before the file is reopened for its bytes.
                            Bitmap newPic = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(TD_Picture.Rows[i]["Image"].ToString().Trim())));


                            string DirPath = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                            if (!Directory.Exists(DirPath))
                            {
                                Directory.CreateDirectory(DirPath);
                            }
                            // The file name joins FullName, UserCode and the 1-based row position
                            // before SafeFileName is applied; for example, "Tea", "T01" and the
                            // first row give "TeaT011.jpg". A later call for the same product and
                            // position writes to the same name.
                            string FileName = SafeFileName(pag.FullName + pag.UserCode + (i + 1) + ".jpg");
                            string ImagePath = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + FileName;
                            string Image1 = "UserData/ptype/" + FileName;
                            // The image is saved through Server.MapPath of the relative path and
                            // read back from the AppDomainAppPath form of the same location, so
                            // both must resolve to one file; this needs a current HttpContext.
                            newPic.Save(HttpContext.Current.Server.MapPath(Image1));
                            newPic.Dispose();
                            FileStream fs = new FileStream(ImagePath,
                            FileMode.Open);
                            // The first array is replaced by the one ReadBytes returns, which
                            // holds the whole file.
                            byte[] Picture = new byte[fs.Length];
                            Picture = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            fs.Close();
                            // Belrator_PtypeImage keeps one image per product and NubCount: an
                            // existing row has its Image replaced, and otherwise a row stamped
                            // with the current time is inserted. Errors here are swallowed so the
                            // PType_Picture step still runs.
                            try
                            {
                                string sqlstring = "select * from Belrator_PtypeImage where ptypeid_='" + _typeid + "'  and NubCount='" + SqlText(TD_Picture.Rows[i]["NubCount"].ToString()) + "'  ";
                                if (SQLDBManger.getDbHelper(DbName).Query(sqlstring).Tables[0].Rows.Count > 0)
                                {
                                    sqlstring = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + _typeid + "' and  NubCount='" + SqlText(TD_Picture.Rows[i]["NubCount"].ToString()) + "'  ";
                                }
                                else
                                {
                                    sqlstring = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", _typeid, SqlText(TD_Picture.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                                }

                                // Writre is given the file bytes together with SQL that refers to
                                // @image.
                                SQLDBManger.getDbHelper(DbName).Writre(sqlstring, Picture);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // NubCount is read as a 1-based position among the product's
                                // PType_Picture rows ordered by OrderID; for example, NubCount 2
                                // selects the second-lowest OrderID, and that row's pic is
                                // replaced.
                                string sqlstring1 = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + _typeid + "') AS Tb WHERE rowNum='" + SqlText(TD_Picture.Rows[i]["NubCount"].ToString().Trim()) + "'";
                                DataTable _tbr = SQLDBManger.getDbHelper(DbName).Query(sqlstring1).Tables[0];
                                if (_tbr.Rows.Count > 0)
                                {
                                    sqlstring1 = "  update  PType_Picture set pic=@image where Ptypeid='" + _typeid + "' and OrderID='" + _tbr.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                }
                                else
                                {
                                    // With no picture at that position a new row is added. Its
                                    // ImgURL comes from GenerateId(), and its file name is
                                    // FullName plus a timestamp in which each '-', ':' and space
                                    // is turned into '0', leaving only digits after the name.
                                    sqlstring1 = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", _typeid, SqlText(GenerateId() + ".jpg"), Picture.Length, SqlText(pag.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));
                                }
                                SQLDBManger.getDbHelper(DbName).Writre(sqlstring1, Picture);

                            }
                            catch
                            {
                            }
                        }

                    }
                }
                catch
                { }
            }
            // Holds the empty string when the lookup found no product, and in that case no prices,
            // units or pictures were written.
            return _typeid;
        }

    }
}
