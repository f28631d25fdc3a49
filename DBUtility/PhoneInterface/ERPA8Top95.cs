/*
 * Implements one ERP edition's phone-interface operations against a database chosen per call by
 * name through SQLDBManger.getDbHelper. InsertPtype and AddBtype are the write paths: each runs a
 * stored procedure to create the record, then looks the new type id up again by UserCode and
 * FullName and writes related rows (prices, units and images for products; review, location and
 * line records for business units). The Get…CYList methods return archive lists, most of them
 * limited to rows whose IxveRixMaxNumber is above the number passed in strWhere. GetNoApproved
 * rewrites a bill type code before calling a query procedure. Text and numbers embedded in SQL
 * strings pass through SqlQuote and SqlNumber.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using Model;
using DBUtility;
using DBUtility.DBManager;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Derives from ERPA8Top94 and overrides some of its members; it declares no fields, and every
    /// database step opens a helper afresh from DbName.
    /// </summary>
    public class ERPA8Top95 : ERPA8Top94
    {
            /// <summary>
            /// 新增产品
            /// </summary>
            /// <param name="DbName"></param>
            /// <param name="BelratorValue"></param>
            /// <returns></returns>
            public override string InsertPtype(string DbName,string BelratorValue)
            {
                Dictionary<string, object> dicHeader = new Dictionary<string, object>();
                DataTable dt = new DataTable();

                // BelratorValue must be JSON for an InsertP object; deserialization runs outside
                // any try, so malformed JSON makes the whole method throw before anything is
                // written.
                Model.JsonClass.InsertP obj_header = (Model.JsonClass.InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
                // dc carries the named values handed to sql_table_cm with the procedure name;
                // fields the request does not supply get fixed defaults such as "0" or an empty
                // string.
                Dictionary<string, object> dc = new Dictionary<string, object>();

                dc["customitemid"] = "";
                dc["customitemfrom"] = "";
                dc["customitemname"] = "";
                dc["customitemrefid"] = "";
                dc["dbname"] = "Ptype";
                dc["ParId"] = obj_header.Parid;
                dc["UserCode"] = obj_header.UserCode;
                dc["FullName"] = obj_header.FullName;
                // The phonetic code comes straight from the request's NamePy, while AddBtype
                // computes its own from the full name.
                dc["Pycode"] = obj_header.NamePy;
                // Name gets the same text as FullName.
                dc["Name"] = obj_header.FullName;

                
                dc["Standard"] = obj_header.Standard;

                dc["Type"] = obj_header.Type;
                dc["Area"] = obj_header.Area;


                // The unit rates and life values are fixed at "0" here; unit rates from the
                // request are only used later, for the PType_Units_Ext rows.
                dc["UnitsType"] = "1";
                dc["UnitRate1"] = "0";
                dc["UnitRate2"] = "0";
                dc["UsefulLifeMonth"] = "0";                         
                dc["UsefulLifeDay"] = "0";
                
                dc["Comment"] = obj_header.Comment;
                dc["ColorGroupID"] = "0";
                dc["SizeGroupID"] = "0";
                dc["EntryCode"] = obj_header.Barcode;
                dc["IfSerial"] = "0";
                dc["SerialCount"] = "0";
                dc["ValidDays"] = "0";
                dc["DwgNo"] = "";
                dc["PreBuyPrice1"] = obj_header.BuyPrice1;
                dc["PreBuyPrice2"] = obj_header.BuyPrice2;
                dc["PreBuyPrice3"] = obj_header.BuyPrice3;
                dc["PreBuyPrice4"] = obj_header.BuyPrice4;
                dc["PreBuyPrice5"] = obj_header.BuyPrice5;
                dc["TopBuyPrice"] = obj_header.TopBuyPrice;
                dc["PreSalePrice1"] = obj_header.SalePrice1;
                dc["PreSalePrice2"] = obj_header.SalePrice2;
                dc["PreSalePrice3"] = obj_header.SalePrice3;
                dc["PreSalePrice4"] = obj_header.SalePrice4;
                dc["PreSalePrice5"] = obj_header.SalePrice5;
                dc["PreSalePrice6"] = obj_header.SalePrice6;
                dc["PreSalePrice7"] = obj_header.SalePrice7;
                dc["PreSalePrice8"] = obj_header.SalePrice8;
                dc["PreSalePrice9"] = obj_header.SalePrice9;
                dc["PreSalePrice10"] = obj_header.SalePrice10;
                dc["RetailPrice"] = obj_header.RetailPrice;
                dc["TopSalePrice"] = obj_header.TopSalePrice;
                dc["LowSalePrice"] = obj_header.LowSalePrice;
                dc["Brand"] = "";
                dc["Import"] = "";
                dc["GeneralType"] = "";
                dc["GeneralDwgNo"] = "";
                dc["Property"] = "";
                dc["PackageQty"] = "";
                dc["Weight"] = "0";
                dc["TaxNumber"] = "";
                dc["Taxrate"] = "0";
                // A null BTypeID_ is sent as an empty string; other null request fields are passed
                // on unchanged.
                dc["BTypeID"] = obj_header.BTypeID_ == null ? "" : obj_header.BTypeID_ ;
                dc["FcUnit"] = "";
                dc["FcPrice"] = "0";
                dc["integral"] = "0";
                // The same Type value from the request also fills autotypepycode.
                dc["autotypepycode"] = obj_header.Type;
               
                // All unit ids start at "1"; when Unit1 is given, the updates at 134 or 152 point
                // these columns at the real unit.
                dc["baseUnitid"] = "1";
                dc["StockUnitId"] = "1";
                dc["BuyUnitId"] = "1";
                dc["SaleUnitId"] = "1";
                dc["AssistantUnitId"] = "";
                dc["ProduceUnitId"] = "";
                dc["IfUseEntryCode"] = "0";
                dc["IfUseGoodsNum"] = "0";
                dc["isservice"] = "0";
                dc["sortid"] = "2";
                dc["Omuse"] = "0";
                dc["omprice"] = "0";

                // ptyoid stays empty when the lookup below finds no row; the method then returns
                // "" and writes no prices, units or images.
                string ptyoid = "";
                // Creates the product through the procedure; the new id is not read from this
                // result but queried by UserCode and FullName on the next lines.
                dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dt, dc).Copy();
                DataTable dtptype;

                // When several rows share the same UserCode and FullName, only the first row
                // returned is used as the new product's id.
                string strsql = "select typeid from ptype where usercode='" + SqlQuote(obj_header.UserCode) + "' and fullname='" + SqlQuote(obj_header.FullName) + "' ";
                dtptype = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
                if (dtptype.Rows.Count > 0)
                {
                    ptyoid = dtptype.Rows[0][0].ToString();
                    // Writes one PType_Price row with the five buy prices, seven sale prices,
                    // retail, top and low prices; SalePrice8 to SalePrice10 reach only the
                    // procedure call above.
                    string sqla = " insert into PType_Price(PTypeID,PreBuyPrice1,PreBuyPrice2,PreBuyPrice3,PreBuyPrice4,PreBuyPrice5,PreSalePrice1,PreSalePrice2,PreSalePrice3,   PreSalePrice4,PreSalePrice5,PreSalePrice6,PreSalePrice7,RetailPrice,TopSalePrice,TopBuyPrice,LowSalePrice)   values('" + SqlQuote(dtptype.Rows[0][0].ToString()) + "','" + SqlQuote(obj_header.BuyPrice1) + "','" + SqlQuote(obj_header.BuyPrice2) + "','" + SqlQuote(obj_header.BuyPrice3) + "','" + SqlQuote(obj_header.BuyPrice4) + "','" + SqlQuote(obj_header.BuyPrice5) + "','" + SqlQuote(obj_header.SalePrice1) + "','" + SqlQuote(obj_header.SalePrice2) + "','" + SqlQuote(obj_header.SalePrice3) + "','" + SqlQuote(obj_header.SalePrice4) + "','" + SqlQuote(obj_header.SalePrice5) + "','" + SqlQuote(obj_header.SalePrice6) + "','" + SqlQuote(obj_header.SalePrice7) + "','" + SqlQuote(obj_header.RetailPrice) + "','" + SqlQuote(obj_header.TopSalePrice) + "','" + SqlQuote(obj_header.TopBuyPrice) + "','" + SqlQuote(obj_header.LowSalePrice) + "') ";
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqla);

                    // Collects the PType_Units_Ext inserts for up to three units so they all run
                    // in one batch at 213, after the ptype unit columns have been updated.
                    string sqluint = "";

                    // Unit1 is treated as the base unit: its extension row has rate 1 and
                    // IsDefaultUnit 1.
                    if (obj_header.Unit1 != "")
                    {
                        string strsql2 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit1) + "';";
                        DataTable dtu2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql2).Tables[0];

                        if (dtu2.Rows.Count > 0)
                        {
                            // An existing unit with this full name becomes the product's sale,
                            // buy, stock, job and base unit.
                            string sql7 = " update ptype set SaleUnitId='" + dtu2.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtu2.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtu2.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtu2.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtu2.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + SqlQuote(obj_header.UserCode) + "' and fullname='" + SqlQuote(obj_header.FullName) + "'   ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql7);
                            sqluint = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu2.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                        }
                        else
                        {
                            // An unknown unit name is created with the same text as code and full
                            // name, then read back on the next lines to obtain its UnitsId.
                            string s1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlQuote(obj_header.Unit1) + "','" + SqlQuote(obj_header.Unit1) + "','') ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(s1);

                           

                            string strsql21 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit1) + "';";
                            DataTable dtu21 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql21).Tables[0];

                            if (dtu21.Rows.Count > 0)
                            {
                                sqluint = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu21.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                                // In this branch AssistantUnitId is set as well, which the branch
                                // at 134 leaves alone.
                                string sql8 = " update ptype set SaleUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dtu21.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlQuote(obj_header.UserCode) + "' and fullname='" + SqlQuote(obj_header.FullName) + "'   ";
                                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql8);
                            }
                        }
                    }
                    // Unit2 is added as a non-default unit; a blank UnitRate2 becomes "0" before
                    // it is quoted into the insert.
                    if (obj_header.Unit2 != "")
                    {
                        if (obj_header.UnitRate2 == "")
                        {
                            obj_header.UnitRate2 = "0";
                        }
                        string strsql3 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit2) + "';";
                        DataTable dtu3 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql3).Tables[0];

                        if (dtu3.Rows.Count > 0)
                        {
                            // Appends to sqluint, so Unit1's row and this one run together;
                            // RateType is 0 and IsDefaultUnit is 0.
                            sqluint += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlQuote(obj_header.UnitRate2) + "',0,N''); ";
                        }
                        else
                        {
                            string s1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlQuote(obj_header.Unit2) + "','" + SqlQuote(obj_header.Unit2) + "','') ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(s1);

                            string strsql32 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit2) + "';";
                            DataTable dtu32 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql32).Tables[0];

                            if (dtu32.Rows.Count > 0)
                            {
                                sqluint += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu32.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlQuote(obj_header.UnitRate2) + "',0,N''); ";
                            }
                        }
                    }

                    // Unit3 follows the same pattern as Unit2 with UnitRate3, creating the unit
                    // first when the name is not found.
                    if (obj_header.Unit3 != "")
                    {
                        if (obj_header.UnitRate3 == "")
                        {
                            obj_header.UnitRate3 = "0";
                        }
                        string strsql4 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit3) + "';";
                        DataTable dtu4 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql4).Tables[0];

                        if (dtu4.Rows.Count > 0)
                        {
                            sqluint += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu4.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlQuote(obj_header.UnitRate3) + "',0,N''); ";
                        }
                        else
                        {
                            string s1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlQuote(obj_header.Unit3) + "','" + SqlQuote(obj_header.Unit3) + "','') ";
                            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(s1);

                            string strsql42 = "   select * from PType_Units where FullName ='" + SqlQuote(obj_header.Unit3) + "';";
                            DataTable dtu42 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql42).Tables[0];

                            if (dtu42.Rows.Count > 0)
                            {
                                sqluint += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dtptype.Rows[0][0].ToString() + "'," + dtu42.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlQuote(obj_header.UnitRate3) + "',0,N''); ";
                            }
                        }
                    }

                    // Runs every collected PType_Units_Ext insert in a single ExecuteSql call.
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sqluint);


                    DataTable dtimg = new DataTable();

                    // Any failure in the image block, such as bad base64 or an unreadable file, is
                    // caught by the empty catch below; this leaves the images after the failing
                    // one unprocessed but still returns the product id.
                    try
                    {
                        // ToDataTable turns the request's ImageList into rows; the loop reads each
                        // row's Image column as base64 text and its NubCount column as the
                        // picture's position.
                        dtimg = ToDataTable(obj_header.ImageList);
                        int countimgnumber = dtimg.Rows.Count;

                        for (int i = 0; i < dtimg.Rows.Count; i++)
                        {
                            // Rows with a blank Image are skipped, and their index is still
                            // consumed in the file name numbering.
                            if (!string.IsNullOrEmpty(dtimg.Rows[i]["Image"].ToString().Trim()))
                            {
                                Bitmap myimg1 = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(dtimg.Rows[i]["Image"].ToString().Trim())));

                                // Images are stored under UserData\ptype below the application
                                // root, and the folder is created on first use.
                                string fdirname = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";

                                if (!Directory.Exists(fdirname))
                                {
                                    Directory.CreateDirectory(fdirname);
                               }


                                // The file name is FullName + UserCode + the 1-based row index,
                                // for example "Cup" + "P01" + 1 gives "CupP011.jpg";
                                // Path.GetFileName drops any directory part that the names might
                                // contain.
                                string imgFileName = Path.GetFileName(obj_header.FullName + obj_header.UserCode + (i + 1) + ".jpg");
                                string currentMapPath = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imgFileName;
                                string currentMapPath1 = "UserData/ptype/" + imgFileName;
                               
                                // The bitmap is saved through MapPath of the relative path, then
                                // read back from the physical path at 246, so both paths must
                                // refer to the same file.
                                myimg1.Save(System.Web.HttpContext.Current.Server.MapPath(currentMapPath1));

                                myimg1.Dispose();


                                // The saved file is read back whole into bytes, and both database
                                // writes below store these same bytes.
                                FileStream fs = new FileStream(currentMapPath, System.IO.FileMode.Open);
                                byte[] bytes = new byte[fs.Length];
                                bytes = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            

                                try
                                {
                                   
                                    // Belrator_PtypeImage holds one row per product and NubCount:
                                    // an existing row has its image replaced, otherwise a new row
                                    // is inserted.
                                    string sql11 = "select * from Belrator_PtypeImage where ptypeid_='" + SqlQuote(ptyoid) + "'  and NubCount='" + SqlQuote(dtimg.Rows[i]["NubCount"].ToString())+"'  ";
                                    if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql11).Tables[0].Rows.Count > 0)
                                    {
                                        sql11 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlQuote(ptyoid) + "' and  NubCount='" + SqlQuote(dtimg.Rows[i]["NubCount"].ToString()) + "'  ";

                                    }
                                    else
                                    {
                                        // The insert lists its values by position: product id,
                                        // NubCount, image data and the current time as text.
                                        sql11 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptyoid,SqlQuote(dtimg.Rows[i]["NubCount"].ToString()),DateTime.Now.ToString());
                                    }

                                    // Writre gets the statement and the bytes; the bytes are what
                                    // the statement refers to as @image.
                                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Writre(sql11, bytes);
                                }
                                catch { }

                                // A separate try means a failure writing Belrator_PtypeImage does
                                // not stop the PType_Picture write or the next image.
                                try
                                {

                                    // Picks the product's NubCount-th existing picture by
                                    // ascending OrderID; for example NubCount "2" selects the
                                    // second OrderID. A non-numeric NubCount makes SqlNumber
                                    // throw, and the catch below absorbs it.
                                    string sql12 = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + SqlQuote(ptyoid) + "') AS Tb WHERE rowNum=" + SqlNumber(dtimg.Rows[i]["NubCount"].ToString().Trim());
                                    DataTable dtnumberimg = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql12).Tables[0];
                                    if (dtnumberimg.Rows.Count > 0)
                                    {
                                        // When that position exists, the picture's data is
                                        // replaced in place.
                                        sql12 = "  update  PType_Picture set pic=@image where Ptypeid='" + ptyoid + "' and OrderID='" + dtnumberimg.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                    }
                                    else
                                    {
                                        // Otherwise a new picture is added, named '默认图片', with
                                        // type image/pjpeg, a generated id plus ".jpg" as ImgURL,
                                        // the byte length, and a file name made of FullName plus
                                        // the time formatted "yyyy-MM-dd HH:mm:ss" with every '-',
                                        // ':' and space turned into '0', which gives 19 digits.
                                        sql12 = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", SqlQuote(ptyoid), (GenerateId()  + ".jpg"), bytes.Length, SqlQuote(obj_header.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));

                                    }

                                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Writre(sql12, bytes);
                                }
                                catch { }


                            }
                        }

                    }
                    catch
                    {

                    }
                }
                // Returns the new product's type id, or "" when the lookup at 117 found nothing.
                return ptyoid;
            }
        /// <summary>
            /// 新增往来单位
            /// </summary>
            /// <param name="DbName"></param>
            /// <param name="editionname"></param>
            /// <returns></returns>
            public override string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
            {

                #region 新增往来单位
                // Receives the rows returned by Gp_InsertB; follow-up work runs only when it
                // returns at least one row.
                DataTable dt = new DataTable();

                Dictionary<string, object> dc = new Dictionary<string, object>();

                dc["Parid"] = Parid;
                dc["DbName"] = "Btype";
                dc["UserCode"] = UserCode;
                dc["FullName"] = FullName;
                // Name keeps at most the first 6 characters of FullName, so "ABCDEFGH" becomes
                // "ABCDEF"; a null FullName throws here.
                dc["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;

                dc["Area"] = String.Empty; 
                dc["TelAndAddress"] = TelAndAddress;
                dc["PostCode"] = String.Empty;  
                dc["Person"] = String.Empty;       
                dc["TaxNumber"] = String.Empty;
                dc["bankandacount"] = String.Empty; 
                dc["Artotal00"] = "0"; 
                dc["Aptotal00"] = "0"; 
                // The LinkComment1 argument goes into Comment, while the LinkComment1 column is
                // sent empty at 351.
                dc["Comment"] = LinkComment1; 
                dc["Client"] = "1"; 
                dc["ARLimit"] = "null";
                dc["ARLimitTime"] = "9999";
                dc["PaymentLTime"] = "9999"; 
                // The LinkTel1 argument fills Tel1, and the LinkTel1 column is sent empty at 346.
                dc["Tel1"] = LinkTel1; 
                dc["Tel2"] = String.Empty;
                dc["Tel3"] = String.Empty;  
                dc["WWW"] = String.Empty;      
                dc["Email"] = String.Empty; 
                dc["Fax"] = String.Empty; 
                dc["Bank"] = String.Empty; 
                dc["BankName"] = String.Empty; 
                dc["LinkMan1"] = LinkMan1; 
                dc["LinkSex1"] = "1";
                dc["LinkBirthDay1"] = String.Empty;
                dc["LinkJob1"] = String.Empty;  
                dc["LinkCall1"] = String.Empty;       
                dc["LinkTel1"] = String.Empty;
                dc["LinkMobile1"] = LinkMobile1;
                dc["LinkEMail1"] = String.Empty; 
                dc["LinkPost1"] = String.Empty; 
                dc["LinkAddress1"] = String.Empty; 
                dc["LinkComment1"] = String.Empty; 
                dc["LinkMan2"] = String.Empty;
                dc["LinkSex2"] = "1";
                dc["LinkBirthDay2"] = "1980-01-01 00:00:00";
                dc["LinkJob2"] = String.Empty;
                dc["LinkCall2"] = String.Empty;
                dc["LinkTel2"] = String.Empty;
                dc["LinkMobile2"] = String.Empty;
                dc["LinkEMail2"] = String.Empty;
                dc["LinkPost2"] = String.Empty;
                dc["LinkAddress2"] = String.Empty;
                dc["LinkComment2"] = String.Empty;
                dc["CreateDate"] = DateTime.Now.ToString();
                dc["SaleZeKou"] = "1";
                dc["BuyZeKou"] = "1";
                // Unlike InsertPtype, the phonetic code is computed from FullName with
                // GetChineseSpell.Convert.
                dc["PyCode"] = GetChineseSpell.Convert(FullName);
               
                dc["Price"] = "0";
                dc["AreaTypeID"] = "";
                dc["ifStype"] = "0";
                dc["etypeid"] ="";
                dc["buyprice"] = "0";
                dc["consignee"] ="";
                dc["consigneetel"] = "";
                dc["consigneeaddress"] = "";
                dc["valeditprice"] = "0";
           
                // denominatedid takes GatherBTypeID; when that is empty, the update at 394 points
                // it at the new unit's own type id.
                dc["denominatedid"] = GatherBTypeID;
                dc["backlimitday"] = "0";
                dc["backpercent"] = "0";
                dc["cid"] = "1";
                dc["pricetrackenable"] = "1";


                // Runs the insert procedure; when it returns no rows, strid stays "" and is
                // returned at 431.
                dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dt, dc).Copy();
                string strid = "";
                if (dt.Rows.Count > 0)
                {
                     // Reads column 0 of the first matching btype row as the new type id, using
                     // the same UserCode and FullName lookup as InsertPtype.
                     strid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlQuote(UserCode) + "' and fullname='" + SqlQuote(FullName) + "' ", 0);


                     if (GatherBTypeID == "")
                     {
                         // Only a row that is not deleted gets its own id as denominatedid.
                         SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + SqlQuote(strid) + "'  where typeid='" + SqlQuote(strid) + "' and deleted =0 ");
                     }

                     try
                     {

                         // All follow-up steps are skipped when strid is "-1".
                         if (!(strid == "-1"))
                         {
                             // Loads the interface object for editionname; if it reports a
                             // customer record for this id, that record is updated, otherwise a
                             // review record is inserted through UpdateCustomerinsertdatashenhe.
                             BasePhoneInterface b = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                             if (b.UpdateCustomerifexists(DbName, strid))
                             {
                                 // TelAndAddress is passed for two consecutive arguments, and
                                 // LinkMobile1 is passed twice; the call's result does not change
                                 // what follows.
                                 if (b.UpdateCustomerupdate(DbName, strid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                                 {
                                 }
                             }
                             else
                             {
                                 UpdateCustomerinsertdatashenhe(DbName, "", strid,loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                             }

                             // Coordinates are saved only when a longitude is given.
                             if (Longitude.ToString() != "")
                             {
                                 savedata(DbName, strid, Longitude, Latitude);
                             }
                             
                             // The unit is added to a line only when LineID is not null or empty.
                             if (!String.IsNullOrEmpty(LineID))
                             { 
                             insertnewbtypeid(DbName, strid, LineID,loginid);

                             }
                         }
                     }
                     catch
                     {
                     }
                     return strid;
                }
                return strid;
            
                #endregion
        }

         /// <summary>
        /// 费用项目档案(A类--负债)
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>费用项目档案(A类--负债)数据集</returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            #region 费用项目档案(A类--负债)

            // Returns Ac_Items rows that are not deleted and have TypeName 'B', ordered by TypeId;
            // the query does not use strWhere.
            string strCmd = "";

            // Rows whose nParId equals the fixed code are reported with ParID '00000'; STypeID_ is
            // always an empty string.
            strCmd = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,
    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber
       From Ac_Items A Where a.Deleted='0'
        And ( A.TypeName='B'  )
       ORDER BY A.TypeId    ";

            DataTable dt = new DataTable();

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 收付款分类设置档案(不限)
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>收付款分类设置档案(不限)数据集</returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            #region 收付款分类设置档案(不限)

            string strCmd = "";


          
            // Same rows and ordering as GetFeiYongCYList, with a constant Type column of '0'
            // added.
            strCmd = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,
    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type
       From Ac_Items A Where a.Deleted='0'
        And (  A.TypeName='B'   )
       ORDER BY A.TypeId    ";


        

            DataTable dt = new DataTable();

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 部门档案
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>部门档案数据集</returns>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            #region 部门档案

            StringBuilder strCmd = new StringBuilder();

            string strrow = "";

          
            // The rec column is returned under the name ROWINDEX.
            strrow = " ,rec ROWINDEX  ";

            // SqlNumber validates strWhere, so a null or non-numeric value throws
            // ArgumentException before any query runs; the '00000' root row and deleted rows are
            // left out.
            strCmd.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + strrow + "  From Department Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));


          

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 产品档案(启用)
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>产品档案(启用)数据集</returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            #region 产品档案(启用)

            DataTable dt = new DataTable();

            StringBuilder strCmd = new StringBuilder();

            string strrow = "";
           
            // SortID is returned as ROWINDEX for products.
            strrow = " ,SortID ROWINDEX ";

            // BarCode is Entrycode with spaces trimmed on both sides.
            strCmd.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            strCmd.Append(" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            // Preprice4 is reported as RetailPrice and recprice as BuyPrice; MinSalePrice,
            // PerMitNo, IssueDate and the color and size lists are constant placeholders.
            strCmd.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment " + strrow + ",'' IssueDate,IxveRixMaxNumber  From PType  where TypeID<>'00000'  and deleted='0' AND IxveRixMaxNumber> " + SqlNumber(strWhere));

           

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 往来单位档案
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>往来单位档案数据集</returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            #region 往来单位档案

            DataTable dt = new DataTable();

            StringBuilder strCmd = new StringBuilder();

            string strrow = "";

          
            // bid is returned as ROWINDEX for business units.
            strrow = " ,bid ROWINDEX ";

            strCmd.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, TelAndAddress as Area,");
            strCmd.Append(" Tel1 as Tel,LinkMan1 as Person,LinkMobile1 as MoPhone,PostCode,TaxNumber,BankAndAcount as BankAccount,BankName,Fax,Email,");
            // ZT is '1' for type ids starting 00001 and '2' for ids starting 00002; any other
            // prefix gives NULL because the CASE has no ELSE. IsClient appears twice, both times
            // as '0'.
            strCmd.Append(" PyCode as NamePy,Price AS PriceType,Comment,isnull(B.ARTotal,'0') as ARTotal,isnull(B.APTotal,'0') as APTotal,ARLimitTime AS ArApDate,'0' as IsClient,TelAndAddress address,CASE WHEN typeid LIKE '00001%' THEN '1' WHEN typeid LIKE '00002%' THEN '2' END AS ZT,BType.IxveRixMaxNumber,BType.etypeid ETypeID " + strrow );
            strCmd.Append("  From BType left join ");
            // Totals are summed per BTypeID before the left join, so each unit yields one row;
            // units with no totals get '0' through isnull.
            strCmd.Append(" (Select BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal From BType_ArApTotal Group by BTypeID) B ");
            strCmd.Append(" on B.BTypeID=BType.TypeID where TypeID<>'00000' and deleted='0' and btype.IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 人员档案
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>人员档案数据集</returns>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            #region 人员档案

            StringBuilder strCmd = new StringBuilder();

            string strrow = "";
           
            // eid is returned as RowIndex for employees.
            strrow = " ,eid RowIndex  ";

            DataTable dt = new DataTable();

            // IsEmployee is '0' for the row whose TypeID is exactly '00001' and '1' for all other
            // rows.
            strCmd.Append(" Select STypeID as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            strCmd.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,PyCode AS NamePy,Comment,IxveRixMaxNumber" + strrow + " From Employee");
            strCmd.Append(" where TypeID<>'00000' and deleted='0' AND IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);

            #endregion
        }

        /// <summary>
        /// 快存档案
        /// </summary>
        /// <param name="strWhere">时间戳</param>
        /// <returns>快存档案数据集</returns>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            #region 快存档案

            DataTable dt = new DataTable();

            StringBuilder strCmd = new StringBuilder();

            string strrow = "";

            
            // kid is returned as RowIndex for stock rows.
            strrow = " ,kid RowIndex  ";

            // Same filter as the other lists: the '00000' root row and deleted rows are excluded,
            // and only rows with IxveRixMaxNumber above strWhere are returned.
            strCmd.Append(" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + strrow + " From Stock Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(strCmd.ToString(), dt);
            #endregion
        }

        /// <summary>
        /// 未审核单据
        /// </summary>
        /// <param name="STypeID_">帐套ID</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="BillCode">单据号</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="Comment">备注</param>
        /// <param name="AudState">审核状态</param>
        /// <returns>返回未审核,可修改单据</returns>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
           
                // A null BillTypeID is replaced with "" only when GetBillTypeid also gives a blank
                // id for it; otherwise null is passed on.
                if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
                {
                    BillTypeID = "";
                }

                // The following ifs rewrite client bill codes into the codes the procedure uses;
                // no rewritten value matches a later test, so each code changes at most once. For
                // example "141" becomes "201", and "66" and "34" stay as they are.
                if (BillTypeID == "35")//预收款单
                {
                    BillTypeID = "158";//预收占款实际
                }

                if (BillTypeID == "8")//预付款单
                {
                    BillTypeID = "300";//预付占款实际
                }

                if (BillTypeID == "66")//样板生产
                {
                    BillTypeID = "66";
                }

                if (BillTypeID == "34")//样板领料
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

            // All filters go in as SqlParameters, so no quoting is done on them.
            SqlParameter[] parameters = {
									new SqlParameter("@OperatorId", OperatorId),
									new SqlParameter("@StartDate", StartDate),
									new SqlParameter("@EndDate", EndDate), 
									new SqlParameter("@BillCode", BillCode),
									new SqlParameter("@BillTypeID",BillTypeID),
                                    new SqlParameter("@sTypeId",STypeID_),
                                    new SqlParameter("@Comment",Comment),
                                    new SqlParameter("@AudState",AudState)};

            DataTable dt = new DataTable();

            // Fills dt from the PR_BelratorQueryDraft procedure and returns it.
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '…' SQL literal, for example
        /// O'Neil becomes O''Neil; null is returned as null, which string concatenation renders as
        /// empty text.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the trimmed value as a decimal with invariant culture and returns its invariant
        /// text, so " 12.5 " gives "12.5" and "1e3" gives "1000". Null, non-numeric input or a
        /// value out of decimal range throws ArgumentException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("value");
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

    }
}
