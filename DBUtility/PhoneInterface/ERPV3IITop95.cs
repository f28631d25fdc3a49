/*
 * Creates products and customers in the ERP database named by DbName, and returns synchronisation
 * lists and reports as DataTables. Each method gets a helper from SQLDBManger.getDbHelper(DbName)
 * for each call. It then either runs a stored procedure through sql_table_cm or RunProcedure, or
 * builds SQL text and runs it through Query, sql_table, sqltoname, ExecuteSql or Writre. Text
 * values are embedded through SqlText, which doubles single quotes. Numeric values are embedded
 * through SqlNumber, which throws ArgumentException on anything it cannot parse. Both insert
 * methods find the new row's typeid afterwards by usercode plus fullname, so those two values
 * decide whether the follow-up writes for units, images and customer details run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using DBUtility.DBManager;
using System.Data.SqlClient;
using Model;
using System.Web;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Everything not overridden here comes from ERPV3IITop94; the two private static helpers at
    /// the end serve only the SQL built in this class.
    /// </summary>
    public class ERPV3IITop95 : ERPV3IITop94
    {
        /// <summary>
        /// Deserializes the JSON payload into InsertP, creates the product through QP_Gp_InsertP,
        /// then writes its units and pictures keyed by the typeid found afterwards. Returns that
        /// typeid, or "" when the lookup does not find exactly one row.
        /// </summary>
        public override string InsertPtype(string DbName,string BelratorValue)
        {
            // Stays "" unless the lookup below matches exactly one ptype row, so "" is the
            // caller's sign that no follow-up data was written.
            string ptypeid = "";
                
            string insertPtypeSql = "";
            Dictionary<string, object> DwParams = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // aa is read without a null check, so a payload that deserializes to null (the JSON
            // literal null) ends in a NullReferenceException at the first property read below.
            InsertP aa = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
                // Named parameters for QP_Gp_InsertP; fields the payload does not carry get fixed
                // defaults: "0" for counts, rates and flags, "" for text, and "1" for the unit
                // ids.
                Dictionary<string, object> asd = new Dictionary<string, object>();
                asd["customitemid"] = "";
                asd["customitemfrom"] = "";
                asd["customitemname"] = "";
                asd["customitemrefid"] = "";
                asd["dbname"] = "Ptype";
                asd["ParId"] = aa.Parid;
                asd["UserCode"] =aa.UserCode;
                asd["FullName"] = aa.FullName;
                asd["Pycode"] = aa.NamePy;
                asd["Name"] = aa.FullName;
                asd["Standard"] = aa.Standard;
                asd["Type"] = aa.Type;
                asd["Area"] = aa.Area;
                // The unit ids of "1" set in this block are replaced later by Unit1's UnitsId
                // whenever Unit1 is non-empty.
                asd["UnitsType"] = "1";
                asd["UnitRate1"] = "0";
                asd["UnitRate2"] = "0";
                asd["UsefulLifeMonth"] = "0";
                asd["UsefulLifeDay"] = "0";
                asd["Comment"] = aa.Comment;
                asd["ColorGroupID"] = "0";
                asd["SizeGroupID"] = "0";
                asd["EntryCode"] = aa.Barcode;
                asd["IfSerial"] = "0";
                asd["SerialCount"] = "0";
                asd["ValidDays"] = "0";
                asd["DwgNo"] = "";
                asd["PreBuyPrice1"] = aa.BuyPrice1;
                asd["PreBuyPrice2"] = aa.BuyPrice2;
                asd["PreBuyPrice3"] = aa.BuyPrice3;
                asd["PreBuyPrice4"] = aa.BuyPrice4;
                asd["PreBuyPrice5"] = aa.BuyPrice5;
                asd["TopBuyPrice"] = aa.TopBuyPrice;
                asd["PreSalePrice1"] = aa.SalePrice1;
                asd["PreSalePrice2"] = aa.SalePrice2;
                asd["PreSalePrice3"] = aa.SalePrice3;
                asd["PreSalePrice4"] = aa.SalePrice4;
                asd["PreSalePrice5"] = aa.SalePrice5;
                asd["PreSalePrice6"] = aa.SalePrice6;
                asd["PreSalePrice7"] = aa.SalePrice7;
                asd["PreSalePrice8"] = aa.SalePrice8;
                asd["PreSalePrice9"] = aa.SalePrice9;
                asd["PreSalePrice10"] = aa.SalePrice10;
                asd["RetailPrice"] = aa.RetailPrice;
                asd["TopSalePrice"] = aa.TopSalePrice;
                asd["LowSalePrice"] = aa.LowSalePrice;
                asd["Brand"] = "";
                asd["Import"] = "";
                asd["GeneralType"] = "";
                asd["GeneralDwgNo"] = "";
                asd["Property"] = "";
                asd["PackageQty"] = "";
                asd["Weight"] = "0";
                asd["TaxNumber"] = "";
                asd["Taxrate"] = "0";
                asd["BTypeID"] = "";
                asd["FcUnit"] = "";
                asd["FcPrice"] = "0";
                asd["integral"] = "0";
                // autotypepycode receives the same aa.Type value as Type, not a code derived from
                // the name.
                asd["autotypepycode"] = aa.Type;
                asd["baseUnitid"] = "1";
                asd["StockUnitId"] = "1";
                asd["BuyUnitId"] = "1";
                asd["SaleUnitId"] = "1";
                asd["AssistantUnitId"] = "";
                asd["ProduceUnitId"] = "1";
                asd["IfUseEntryCode"] = "0";
                asd["IfUseGoodsNum"] = "0";
                asd["isservice"] = "0";
                asd["sortid"] = "2";
                asd["Omuse"] = "0";
                asd["omprice"] = "0";
            // Creates the product row; the new typeid is not read from this result but queried
            // separately by usercode and fullname just below.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dt, asd).Copy();
                DataTable dtptypeid = new DataTable();
                // SqlText doubles quotes inside the literals, so a name such as O'Neil is sent as
                // O''Neil and still matches the stored O'Neil.
                string ptypeidsql_ = "select typeid from ptype where usercode='" + SqlText(aa.UserCode) + "' and fullname='" + SqlText(aa.FullName) + "' ";
                dtptypeid = SQLDBManger.getDbHelper(DbName).Query(ptypeidsql_).Tables[0];
                // Requires exactly one match: with zero rows, or with duplicates sharing usercode
                // and fullname, no units or pictures are written and "" is returned even though
                // the procedure already ran.
                if (dtptypeid.Rows.Count == 1)
                {
                    ptypeid = dtptypeid.Rows[0][0].ToString();
                    insertPtypeSql = @" insert into PType_Price(PTypeID,PreBuyPrice1,PreBuyPrice2,PreBuyPrice3,PreBuyPrice4,PreBuyPrice5,PreSalePrice1,PreSalePrice2,PreSalePrice3,   PreSalePrice4,PreSalePrice5,PreSalePrice6,PreSalePrice7,RetailPrice,TopSalePrice,TopBuyPrice,LowSalePrice)   values('" + ptypeid + "','" + SqlText(aa.BuyPrice1) + "','" + SqlText(aa.BuyPrice2) + "','" + SqlText(aa.BuyPrice3) + "','" + SqlText(aa.BuyPrice4) + "','" + SqlText(aa.BuyPrice5) + "','" + SqlText(aa.SalePrice1) + "','" + SqlText(aa.SalePrice2) + "','" + SqlText(aa.SalePrice3) + "','" + SqlText(aa.SalePrice4) + "','" + SqlText(aa.SalePrice5) + "','" + SqlText(aa.SalePrice6) + "','" + SqlText(aa.SalePrice7) + "','" + SqlText(aa.RetailPrice) + "','" + SqlText(aa.TopSalePrice) + "','" + SqlText(aa.TopBuyPrice) + "','" + SqlText(aa.LowSalePrice) + "') ";

                    // Collects the PType_Units_Ext inserts for all three units as one text, which
                    // is executed in a single call after the region.
                    string insertPtypeUnitsUpdate = "";
                    #region 单位
                    // Unit1 is the base unit. It is written into the product's unit columns and
                    // gets Rate 1 and IsDefaultUnit 1 in PType_Units_Ext.
                    if (aa.Unit1 != "")
                    {
                        // Units are matched by FullName only; when several PType_Units rows share
                        // the name, the first returned row's UnitsId is used.
                        string unitsIDSql = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit1) + "';";
                        DataTable dtUnitsId = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql).Tables[0];
                        if (dtUnitsId.Rows.Count > 0)
                        {
                            // Existing unit: its UnitsId goes into the sale, buy, stock, job and
                            // base unit columns of the product matched by usercode and fullname.
                            string sql2 = " update ptype set SaleUnitId='" + dtUnitsId.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtUnitsId.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtUnitsId.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtUnitsId.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtUnitsId.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + SqlText(aa.UserCode) + "' and fullname='" + SqlText(aa.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                            insertPtypeUnitsUpdate = @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitsId.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                        }

                        else
                        {
                            // An unknown unit name is created with the name as both UserCode and
                            // FullName, then queried again to get the UnitsId the database
                            // assigned.
                            string sql5 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(aa.Unit1) + "','" + SqlText(aa.Unit1) + "','') ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql5);//执行语句
                            string unitsIDSql1 = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit1) + "';";
                            DataTable dtUnitId1 = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql1).Tables[0];
                            if (dtUnitId1.Rows.Count > 0)
                            {
                                insertPtypeUnitsUpdate = @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitId1.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                                // Unlike the existing-unit branch above, this update also sets
                                // AssistantUnitId to the new unit.
                                string sql7 = " update ptype set SaleUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dtUnitId1.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlText(aa.UserCode) + "' and fullname='" + SqlText(aa.FullName) + "'   ";
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql7);
                            }
                        }
                    }
                    // Unit2 and Unit3 only add PType_Units_Ext rows with their conversion rate and
                    // IsDefaultUnit 0; they never change the product's unit columns.
                    if (aa.Unit2 != "")
                    {
                        // An empty rate becomes "0" so that SqlNumber accepts it. Any other
                        // non-numeric rate makes SqlNumber throw outside any try block, which ends
                        // the method after the product row and Unit1's statements have already
                        // run.
                        if (aa.UnitRate2 == "")
                        {
                            aa.UnitRate2 = "0";
                        }
                        string unitsIDSql = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit2) + "';";
                        DataTable dtUnitsId = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql).Tables[0];
                        if (dtUnitsId.Rows.Count > 0)
                        {
                            // The rate is normalised by SqlNumber before it is embedded; for
                            // example "2.5" stays 2.5 and "1e3" becomes 1000.
                            insertPtypeUnitsUpdate = insertPtypeUnitsUpdate + @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitsId.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(aa.UnitRate2) + ",0,N''); ";
                        }

                        else
                        {
                            string sql5 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(aa.Unit2) + "','" + SqlText(aa.Unit2) + "','') ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql5);//执行语句
                            string unitsIDSql1 = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit2) + "';";
                            DataTable dtUnitId1 = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql1).Tables[0];
                            if (dtUnitId1.Rows.Count > 0)
                            {
                                insertPtypeUnitsUpdate = insertPtypeUnitsUpdate + @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitId1.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(aa.UnitRate2) + ",0,N''); ";
                            }

                        }
                        
                    }
                    // Same rules as Unit2, with UnitRate3 defaulting to "0" when empty.
                    if (aa.Unit3 != "")
                    {
                        if (aa.UnitRate3 == "")
                        {
                            aa.UnitRate3 = "0";
                        }
                        string unitsIDSql = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit3) + "';";
                        DataTable dtUnitsId = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql).Tables[0];
                        if (dtUnitsId.Rows.Count > 0)
                        {
                            insertPtypeUnitsUpdate = insertPtypeUnitsUpdate + @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitsId.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(aa.UnitRate3) + ",0,N''); ";
                        }

                        else
                        {
                            string sql5 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(aa.Unit3) + "','" + SqlText(aa.Unit3) + "','') ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql5);//执行语句
                            string unitsIDSql1 = @"   select * from PType_Units where FullName ='" + SqlText(aa.Unit3) + "';";
                            DataTable dtUnitId1 = SQLDBManger.getDbHelper(DbName).Query(unitsIDSql1).Tables[0];
                            if (dtUnitId1.Rows.Count > 0)
                            {
                                insertPtypeUnitsUpdate = insertPtypeUnitsUpdate + @" INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptypeid.Rows[0][0].ToString() + "'," + dtUnitId1.Rows[0]["UnitsId"].ToString() + ",0," + SqlNumber(aa.UnitRate3) + ",0,N''); ";
                            }

                        }
                        
                    }
                    #endregion
                    // Executes all collected PType_Units_Ext inserts at once; it runs only after
                    // every unit name has been resolved to a UnitsId.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(insertPtypeUnitsUpdate);
                    DataTable dtImage = new DataTable();
                    // Any failure in the outer try, such as bad base64, no current HttpContext or
                    // a file error, silently stops the remaining images while the typeid is still
                    // returned.
                    try
                    {
                        // ToDataTable turns ImageList into rows; each row must have an Image
                        // (base64 text) column and a NubCount column.
                        dtImage = ToDataTable(aa.ImageList);
                        int ie = dtImage.Rows.Count;
                        for (int i = 0; i < dtImage.Rows.Count; i++)
                        {
                            // Rows with blank Image are skipped but still use up their index, so
                            // the file suffix follows the position in the list, not the count of
                            // saved images.
                            if (!string.IsNullOrEmpty(dtImage.Rows[i]["Image"].ToString().Trim()))
                            {
                                // Decodes the base64 text into a Bitmap; text that is not base64
                                // or not an image throws into the outer empty catch.
                                Bitmap bt = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dtImage.Rows[i]["Image"].ToString().Trim())));
                                string savefilePath = HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                                if (!Directory.Exists(savefilePath))
                                {
                                    Directory.CreateDirectory(savefilePath);
                                }
                                // The file name is SafeFileName(FullName + UserCode) plus the
                                // 1-based row index plus ".jpg". path is the physical file read
                                // back below, and dd is the relative form passed to MapPath for
                                // saving; both must resolve to the same file.
                                string path = HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + SafeFileName(aa.FullName + aa.UserCode) + (i + 1).ToString() + ".jpg";
                                string dd = @"UserData/ptype/" + SafeFileName(aa.FullName + aa.UserCode) + (i + 1).ToString() + ".jpg";
                                bt.Save(HttpContext.Current.Server.MapPath(dd));//先将图片保存到文件夹下 与图片同步到数据库没有关系
                                // Disposing the bitmap before reopening the file releases its
                                // handle so the FileStream can open it.
                                bt.Dispose();
                                // Reads the saved file back, so the bytes stored in the database
                                // are those of the saved image file, not the raw payload.
                                FileStream fs = new FileStream(path, FileMode.Open);
                                byte[] imagebyte = new byte[fs.Length];
                                imagebyte = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                                fs.Close();
                                // This write has its own empty catch, so a failure here does not
                                // prevent the PType_Picture write that follows.
                                try
                                {
                                    // Belrator_PtypeImage is keyed by ptypeid_ plus NubCount: an
                                    // existing row gets its Image replaced, otherwise a new row is
                                    // inserted; the bytes are bound as @image by Writre.
                                    string imagesql = "select * from Belrator_PtypeImage where ptypeid_='" + ptypeid + "'  and NubCount='" + SqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                                    DataTable dtBelratorImage = SQLDBManger.getDbHelper(DbName).Query(imagesql).Tables[0];
                                    if (dtBelratorImage.Rows.Count > 0)
                                    {
                                        imagesql = @"  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + ptypeid + "' and  NubCount='" + SqlText(dtImage.Rows[i]["NubCount"].ToString()) + "'  ";
                                    }
                                    else
                                    {
                                        // The insert has no column list, so the four values depend
                                        // on the table's column order: typeid, NubCount, image,
                                        // current time text.
                                        imagesql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptypeid, SqlText(dtImage.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                                    }
                                    SQLDBManger.getDbHelper(DbName).Writre(imagesql, imagebyte);
                                }
                                catch
                                {
                                }
                                //ERP款
                                try
                                {
                                    // Maps NubCount to the n-th picture of this product ordered by
                                    // OrderID; for example NubCount "2" selects the second-lowest
                                    // OrderID. A non-numeric NubCount makes SqlNumber throw into
                                    // the empty catch, so only this write is skipped.
                                    string erpSql = @"  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + ptypeid + "') AS Tb WHERE rowNum=" + SqlNumber(dtImage.Rows[i]["NubCount"].ToString().Trim()) + "";
                                    DataTable dtimageOrderid = SQLDBManger.getDbHelper(DbName).Query(erpSql).Tables[0];
                                    if (dtimageOrderid.Rows.Count > 0)
                                    {
                                        erpSql = @"  update  PType_Picture set pic=@image where Ptypeid='" + ptypeid + "' and OrderID='" + dtimageOrderid.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                    }
                                    else
                                    {
                                        // The new picture's ImgURL comes from GenerateId, length
                                        // is the byte count, and filename is FullName plus the
                                        // yyyy-MM-dd HH:mm:ss stamp with '-', ':' and ' ' each
                                        // replaced by '0', giving 19 digits.
                                        erpSql = string.Format(@"insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", ptypeid, GenerateId() + ".jpg", imagebyte.Length, aa.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg");
                                    }
                                    SQLDBManger.getDbHelper(DbName).Writre(erpSql, imagebyte);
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
                // Returns the typeid found after the insert, or "" when the lookup did not match
                // exactly one row.
                return ptypeid;

            
        }
        /// <summary>
        /// Creates a customer through Gp_InsertB, finds its typeid by usercode and fullname, then
        /// stores its review or update record, coordinates and line assignment. It returns the
        /// typeid; when the procedure returns no rows it returns "" and no follow-up runs.
        /// </summary>
        public override string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid,string GatherBTypeID)
        {
            Dictionary<string, object> DwParams = new Dictionary<string, object>();
            DataTable dt = new DataTable();

            DwParams["Parid"] = Parid;
            DwParams["DbName"] = "Btype";
            DwParams["UserCode"] = UserCode;
            DwParams["FullName"] = FullName;
            // Name keeps the first six characters of FullName; for example an eight-character name
            // is cut to its first six. A null FullName throws here before anything is written.
            DwParams["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;
            DwParams["Area"] = string.Empty;
            DwParams["TelAndAddress"] = TelAndAddress;
            DwParams["PostCode"] = string.Empty;
            DwParams["Person"] = string.Empty;
            DwParams["TaxNumber"] = string.Empty;
            DwParams["bankandacount"] = string.Empty;
            DwParams["Artotal00"] = "0";
            DwParams["Aptotal00"] = "0";
            DwParams["Comment"] = LinkComment1;
            DwParams["Client"] = "1";
            // ARLimit is sent as the four-character text "null", not as a database NULL.
            DwParams["ARLimit"] = "null";
            DwParams["ARLimitTime"] = "9999";
            DwParams["PaymentLTime"] = "9999";
            DwParams["Tel1"] = LinkTel1;
            DwParams["Tel2"] = string.Empty;
            DwParams["Tel3"] = string.Empty;
            DwParams["WWW"] = string.Empty;
            DwParams["Email"] = string.Empty;
            DwParams["Fax"] = string.Empty;
            DwParams["Bank"] = string.Empty;
            DwParams["BankName"] = string.Empty;
            DwParams["LinkMan1"] = LinkMan1;
            DwParams["LinkSex1"] = "1";
            DwParams["LinkBirthDay1"] = string.Empty;
            DwParams["LinkJob1"] = string.Empty;
            DwParams["LinkCall1"] = string.Empty;
            DwParams["LinkTel1"] = string.Empty;
            DwParams["LinkMobile1"] = LinkMobile1;
            DwParams["LinkEMail1"] = string.Empty;
            DwParams["LinkPost1"] = string.Empty;
            DwParams["LinkAddress1"] = string.Empty;
            DwParams["LinkComment1"] = string.Empty;
            DwParams["LinkMan2"] = string.Empty;
            DwParams["LinkSex2"] = "1";
            DwParams["LinkBirthDay2"] = "1980-01-01 00:00:00";
            DwParams["LinkJob2"] = string.Empty;
            DwParams["LinkCall2"] = string.Empty;
            DwParams["LinkTel2"] = string.Empty;
            DwParams["LinkMobile2"] = string.Empty;
            DwParams["LinkEMail2"] = string.Empty;
            DwParams["LinkPost2"] = string.Empty;
            DwParams["LinkAddress2"] = string.Empty;
            DwParams["LinkComment2"] = string.Empty;
            DwParams["CreateDate"] = DateTime.Now.ToString();
            DwParams["SaleZeKou"] = "1";
            DwParams["BuyZeKou"] = "1";
            // The pinyin code is generated from FullName by GetChineseSpell.Convert rather than
            // taken from the caller.
            DwParams["PyCode"] = GetChineseSpell.Convert(FullName);
            DwParams["Price"] = "0";
            DwParams["AreaTypeID"] = "";
            DwParams["ifStype"] = "0";
            DwParams["etypeid"] = ""; //2016-07-11取消业务员相关信息
            DwParams["buyprice"] = "0";
            DwParams["consignee"] = "";
            DwParams["consigneetel"] = "";
            DwParams["consigneeaddress"] = "";
            DwParams["valeditprice"] = "0";
            // The paying unit is GatherBTypeID when the caller supplies one; when it is empty, the
            // code below sets it to the customer's own typeid.
            DwParams["denominatedid"] = GatherBTypeID;  //付款单位
            DwParams["backlimitday"] = "0";
            DwParams["backpercent"] = "0";
            DwParams["cid"] = "1";
            DwParams["pricetrackenable"] = "1";
            // Success of the insert is judged only by whether the procedure returned at least one
            // row.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dt, DwParams).Copy();
            string typeID = "";
            if (dt.Rows.Count > 0)
            {
                // sqltoname returns column 0 of the lookup; the result is compared with "-1"
                // below, which this code treats as the not-found value.
                typeID = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlText(UserCode) + "' and fullname='" + SqlText(FullName) + "' ", 0);
                // This self-referencing update runs before the "-1" check, using whatever typeID
                // the lookup produced.
                if (GatherBTypeID == "")//当收款单位ID没有传过来的时候
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + typeID + "'  where typeid='" + typeID + "' and deleted =0 ");

                }
                // The empty catch swallows failures in every follow-up step, so a customer can be
                // created without its review record, coordinates or line link while the typeid is
                // still returned.
                try
                {
                    if (typeID != "-1")
                    {
                        //编辑原有客户信息
                        BasePhoneInterface bp = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // The edition-specific interface chosen by editionname decides whether a
                        // record for typeID already exists; an existing one is updated, otherwise
                        // the data goes through UpdateCustomerinsertdatashenhe.
                        if (bp.UpdateCustomerifexists(DbName,typeID))
                        {
                            if (bp.UpdateCustomerupdate(DbName,typeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1,pricetype))
                            {
                            }


                        }
                        else//不存在就向提示审核表插入数据
                        {
                            UpdateCustomerinsertdatashenhe(DbName, "", typeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty; Latitude is not
                        // checked. A null Longitude throws here and lands in the empty catch.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName,typeID, Longitude, Latitude);//添加到客户经纬度表
                        }
                        // The customer is linked to a line only when LineID is supplied.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName,typeID, LineID, loginid);
                        }
                    }

                }
                catch
                {

                }
                // Holds the looked-up typeid, which may be "-1" if the lookup failed.
                return typeID;
            }
            else
            {
                return typeID;
            }
            

        }

        #region 业务报表2016-08-16
        /// <summary>
        /// Returns every non-deleted Ac_Items row with TypeName 'B', ordered by TypeId, with
        /// columns renamed to the phone-side list layout.
        /// </summary>
        public override System.Data.DataTable GetFeiYongCYList(string DbName,string strWhere)
        {
            DataTable dtResult = new DataTable();
            string sbSql = "";

            // Rows whose nParId equals '0000400003' are reported with ParID '00000'; all other
            // rows keep their own nParId.
            sbSql = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber       From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )       ORDER BY A.TypeId    ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);

        }
        /// <summary>
        /// Same query as GetFeiYongCYList, with an extra constant column Type = '0'.
        /// </summary>
        public override System.Data.DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dtResult = new DataTable();
            string sbSql = "";

            sbSql = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type       From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )       ORDER BY A.TypeId    ";


            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Returns departments whose IxveRixMaxNumber is greater than strWhere, excluding TypeID
        /// '00000'. A caller passing the largest value it already holds gets only rows with higher
        /// values.
        /// </summary>
        public override System.Data.DataTable GetDepartmentCYList(string DbName,string strWhere)
        {
            DataTable dtResult = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string row = "";
            row = " ,rec ROWINDEX  ";


            // SqlNumber runs before the query, so an empty or non-numeric strWhere throws
            // ArgumentException and no query is sent; for example "120" returns rows above 120.
            sbSql.Append(" Select " + "'00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName," + "PyCode AS NamePy,Comment,IxveRixMaxNumber" + row + "  From Department Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Returns products above the strWhere IxveRixMaxNumber threshold, under the same rules as
        /// GetDepartmentCYList.
        /// </summary>
        public override System.Data.DataTable GetPTypeCYList(string DbName,string strWhere)
        {
            StringBuilder sbSql = new StringBuilder();
            string row = "";
            row = " ,'0' ROWINDEX ";
            DataTable dtResult = new DataTable();

            // Entrycode is trimmed on both sides and returned as BarCode; Preprice4 is returned as
            // RetailPrice and recprice as BuyPrice, while MinSalePrice is always 0.
            sbSql.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            sbSql.Append(" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            sbSql.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment " + row + ",'' IssueDate,IxveRixMaxNumber" + "  From PType  where TypeID<>'00000'  and deleted='0' AND IxveRixMaxNumber> " + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }

        /// <summary>
        /// Returns customers above the strWhere threshold, together with their summed receivable
        /// and payable totals.
        /// </summary>
        public override System.Data.DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dtResult = new DataTable();
            string row = "";
            row = " ,bid ROWINDEX ";

            sbSql.Append(" Select " + "'00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, TelAndAddress as Area,");
            sbSql.Append(" Tel1 as Tel,LinkMan1 as Person,LinkMobile1 as MoPhone,PostCode,TaxNumber,BankAndAcount as BankAccount,BankName,Fax,Email,");
            // ZT comes from the typeid prefix: '00001…' gives '1', '00002…' gives '2', and any
            // other prefix gives NULL; for example 0000200005 gives '2'.
            sbSql.Append(" PyCode as NamePy,Price AS PriceType,Comment,isnull(B.ARTotal,'0') as ARTotal,isnull(B.APTotal,'0') as APTotal,ARLimitTime AS ArApDate,'0' as IsClient,TelAndAddress address,CASE WHEN typeid LIKE '00001%' THEN '1' WHEN typeid LIKE '00002%' THEN '2' END AS ZT,BType.IxveRixMaxNumber,BType.etypeid ETypeID " + row);

            sbSql.Append("  From BType left join ");
            // Totals are summed per BTypeID before the left join, so each customer appears once;
            // customers with no total rows get '0' through isnull.
            sbSql.Append(" (Select BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal From BType_ArApTotal Group by BTypeID) B ");
            sbSql.Append(" on B.BTypeID=BType.TypeID where TypeID<>'00000' and deleted='0' and btype.IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Returns stores above the strWhere threshold, excluding TypeID '00000', with a constant
        /// RowIndex of 0.
        /// </summary>
        public override System.Data.DataTable GetStockCYList(string DbName, string strWhere)
        {
            StringBuilder sbSql = new StringBuilder();
            string row = "";
            DataTable dtResult = new DataTable();
            row = " ,0 RowIndex  ";

            sbSql.Append(" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + row + " From Stock Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Returns employees above the strWhere threshold, excluding TypeID '00000'.
        /// </summary>
        public override System.Data.DataTable GetEmployeeCYList(string DbName,string strWhere)
        {
            DataTable dtResult = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string row = "";
            row = " ,eid RowIndex  ";
            // IsEmployee is '0' only for TypeID '00001' and '1' for every other row.
            sbSql.Append(" Select STypeID as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            sbSql.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,PyCode AS NamePy,Comment,IxveRixMaxNumber" + row + " From Employee");
            sbSql.Append(" where TypeID<>'00000' and deleted='0' AND IxveRixMaxNumber>" + SqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Lists the direct children of ATypeID_ among Ac_Items rows with TypeName 'B', each with
        /// the summed AType_Total of itself and all its descendants, optionally limited to the
        /// user's granted items.
        /// </summary>
        public override System.Data.DataTable GetATypeTotalReport(string DbName,string SortID,string STypeID_,string ATypeID_,string ANum,string UserID)
        {
            DataTable dtResult = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            // Child ids are assumed to be the parent id plus five characters. For example, with
            // ATypeID_ '00001', both '0000100002' and '000010000200003' are cut to '0000100002'
            // and summed under that child.
            int Length = 5;

            if (SortID != null && (SortID.ToString().Trim() == "3" || SortID.ToString().Trim()=="4"))
            {
            }


            //权限
            string strAcitems = "";
            string strAcitemm = "";
            string strAcitemSum = "";
            string strAcitemSum1 = "";
            if (UserID == "00001")
            {
                strAcitems = "  Ac_Items A ";
                strAcitemSum1 = " Ac_Items aa  ";
            }
            // The ANum argument is replaced by the user's RState for right '00000'. "1" limits
            // both the child list and the totals to items joined to that user in Belrator_ARight;
            // any other value, including no row, uses all items.
            string Innum = "Select RState From Belrator_ARight where etypeid='" + SqlText(UserID) + "' and RightId='00000'";
            ANum = SQLDBManger.getDbHelper(DbName).sqltoname(Innum, 0);
            if (ANum == "1")
            {
                strAcitemm = " and  wu.Etypeid='" + SqlText(UserID) + "' ";
                // The GROUP BY over all three columns collapses repeated (Etypeid, RightID,
                // RState) rows, so a duplicated grant does not double an item's totals.
                strAcitems = "  Ac_Items A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wu on a.Ntypeid=wu.RightID  ";
                strAcitemSum1 = " Ac_Items aa left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on aa.Ntypeid=wa.RightID ";
                strAcitemSum = " and  wa.Etypeid='" + SqlText(UserID) + "'  ";
            }
            else
            {
                strAcitemSum1 = " Ac_Items aa  ";
                strAcitems = "  Ac_Items A ";
            }

            // The outer list is the filtered children of ATypeID_; it is left-joined to the
            // grouped totals, so a child with no AType_Total rows still appears, with a NULL
            // Total.
            sbSql.Append("   SELECT  AA.ntypeid ATypeID_ ,jj.Total, aa.nParID As ParID,aa.Sonnum as   ");
            sbSql.Append(" Sonnum,aa.FullName as ATypeName from (select * from " + strAcitemSum1 + " where  aa.nParID='" + SqlText(ATypeID_) + "' AND aa.TypeName='B'  " + strAcitemSum);
            sbSql.Append(" ) aa   ");

            sbSql.Append("  left join (  ");
            // Grouping on the prefix of length len(ATypeID_)+5 is what rolls each descendant's
            // total up into its direct child, matched on aa.ntypeid below.
            sbSql.Append("   select SubString(a.ntypeid,1,len('" + SqlText(ATypeID_) + "')+" + Length + ") ATypeID_,  ");
            // Total is returned as text cast through decimal(18,2); for example a sum of 12.345 is
            // returned as '12.35'.
            sbSql.Append("   CASE WHEN   Cast(sum(ISNULL(AT.Total,0)) as int)=sum(ISNULL(AT.Total,0))  ");
            sbSql.Append("    THEN Cast(Cast(sum(ISNULL(AT.Total,0)) as decimal(18,2)) as    varchar(20)) ELSE Cast(Cast(sum(ISNULL(AT.Total,0))  ");//decimal(18,2)格式化小数点后两位
            sbSql.Append("     as decimal(18,2)) as varchar(20)) END as Total    from AType_Total at, " + strAcitems + "    where  a.TypeName='B'   " + strAcitemm);
            sbSql.Append("    and a.nid=at.ATypeID     ");
            sbSql.Append("    GROUP by SubString(a.ntypeid,1,len('" + SqlText(ATypeID_) + "')+" + Length + ")  )jj  ");

            sbSql.Append("     on aa.ntypeid=jj.ATypeID_  ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dtResult);
        }
        /// <summary>
        /// Translates the phone-side bill type id into the ERP bill type id, then lists draft bills
        /// through PR_Belratorsql_tableDraft using bound parameters.
        /// </summary>
        public override System.Data.DataTable GetNoApproved(string DbName,string STypeID_,string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when GetBillTypeid also returns a blank for it.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
                BillTypeID = "";


            // Only the listed ids are translated, for example "7" becomes "301" and "141" becomes
            // "201"; any other id is passed through unchanged.
            if (BillTypeID == "35")
                BillTypeID = "158";       //报价单ID
            if (BillTypeID == "8")      //出库单
                BillTypeID = "300";       //出库单
            if (BillTypeID == "66")
                BillTypeID = "66";       //成品入库单
            if (BillTypeID == "34")
                BillTypeID = "34";       //销售单
            if (BillTypeID == "7")
                BillTypeID = "301";       //订货单
            if (BillTypeID == "141")
                BillTypeID = "201";       //费用单
            if (BillTypeID == "145")
                BillTypeID = "202";       //费用单
            // These values are bound as SqlParameter objects, so they reach the procedure without
            // being spliced into SQL text.
            IDataParameter[] parameters = new IDataParameter[8]
            {
                new SqlParameter("@OperatorId", OperatorId),
                new SqlParameter("@StartDate", StartDate),
                new SqlParameter("@EndDate", EndDate),
                new SqlParameter("@BillCode", BillCode),
                new SqlParameter("@BillTypeID", BillTypeID),                    
                new SqlParameter("@Comment", Comment),
                new SqlParameter("@AudState", AudState),
                null
            };
            DataTable dtResult = new DataTable();
          return  SQLDBManger.getDbHelper(DbName).RunProcedure("PR_Belratorsql_tableDraft", parameters, dtResult);
        }


        #endregion

        #region 新增订单加入更新价格跟踪数据

        /// <summary>
        /// Returns the recorded sale price and discount for one customer and a list of products,
        /// per unit, with the matching purchase price and discount when a purchase record exists.
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder strSQL = new StringBuilder();
            DataTable dtResult = new DataTable();

            // Quotes are doubled first, then the comma-separated ids become a quoted IN list; for
            // example P1,P2 becomes 'P1','P2'.
            PTypeID_ = SqlText(PTypeID_).Replace(",","','");
            PTypeID_ = "'"+PTypeID_+"'";
            // A missing purchase side gives CostPrice 0 and buydiscount 0 through the outer
            // isnull. A purchase row with a NULL discount gives 1.00 through the inner isnull.
            strSQL.Append(@" select sale.*,isnull(cast(buy.CostPrice as decimal(18,4)),'0.00')  CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ");
            strSQL.Append(@"( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            strSQL.Append(" isnull(cast(SALE.PRICE as decimal(18,4)),'0.00')  SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount    ");
            // PType_Units joined by FullName to Belrator_units translates the tracked uid into the
            // phone-side UnitID_. A product with no PType_Price row is dropped by the inner join.
            strSQL.Append(@"   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            strSQL.Append(@"  where sale.BtypeID='" + SqlText(BTypeID_) + "' and sale.PtypeID in(" + PTypeID_ + ") AND ");
            strSQL.Append(@"  sale.PtypeID=c.PTypeID  AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            // The GROUP BY over every selected column collapses the repeats that the joins produce
            // for the same sale record.
            strSQL.Append(@"  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate ");
            strSQL.Append(@"              )sale ");
            strSQL.Append(@"    left join (   ");
            strSQL.Append(@"  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            strSQL.Append(@"  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount  ");
            strSQL.Append(@"  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            strSQL.Append(@"  where buy.BtypeID='" + SqlText(BTypeID_) + "' and buy.PtypeID in(" + PTypeID_ + ") AND  ");
            strSQL.Append(@"  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            strSQL.Append(@"  group by b.UnitID_,BtypeID ,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate ");
            // Purchase rows are matched to sale rows on unit, product and customer; a sale row
            // with no matching purchase row is kept.
            strSQL.Append(@")buy on sale.UnitID_=buy.UnitID_  ");
            strSQL.Append(@"  and sale.PTypeID_=buy.PTypeID_  ");
            strSQL.Append(@"  and sale.BTypeID_=buy.BTypeID_ ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSQL.ToString(), dtResult);
        }

        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '…' SQL literal; for example
        /// Tom's becomes Tom''s. Null is returned as null, which string concatenation then treats
        /// as empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with NumberStyles.Float and the invariant culture, then writes the decimal back
        /// in invariant form; for example " 2.50 " gives "2.50". Thousands separators and empty
        /// input fail, so "1,5" or "" throws ArgumentException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (!decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Invalid numeric value.", "value");
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
