/*
 * Overrides one ERP edition's phone-interface operations on top of ERPA8Top90: creating a product,
 * creating a customer, reading sale and purchase price tracks, listing expense items and querying
 * draft bills. Each method gets a per-database helper from SQLDBManger.getDbHelper(DbName) and
 * runs either a stored procedure fed by a parameter dictionary or SQL text built by concatenating
 * values passed through EscapeSql. InsertPtype and AddBtype share one pattern: a procedure inserts
 * the row, and a follow-up select by usercode and fullname finds the new typeid. That id then
 * drives the later unit, image, audit and route writes. The class has no fields of its own;
 * GetNoApproved reads the inherited EditionName.
 */
using DBUtility;
using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Each public member replaces a base-class method of the same signature, so callers that
    /// resolve this edition through the phone-interface manager reach these versions.
    /// </summary>
    public class ERPA8Top94 : ERPA8Top90
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Neil becomes O''Neil. Null stays null, and C# concatenation then adds nothing between
        /// the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the body of an IN (...) list from a comma-separated string. Each item is trimmed
        /// of spaces, then of surrounding single quotes, then escaped and requoted, so "A1, 'A2'"
        /// becomes 'A1','A2'. An empty string yields one empty literal, ''. A null string throws
        /// from Split.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            return string.Join(",", values.Split(',').Select(v => "'" + EscapeSql(v.Trim().Trim('\'')) + "'").ToArray());
        }

        /// <summary>
        /// Creates a product from a JSON InsertP payload and returns its typeid, or "" when the
        /// post-insert lookup finds no row. After the stored-procedure insert it sets up to three
        /// units, then stores each base64 image on disk and in two picture tables. Failed unit
        /// steps are not caught, but image-table writes are.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            Dictionary<string, object> pari = new Dictionary<string, object> { };
            DataTable dt = new DataTable();
            // A payload of the JSON literal null deserializes to null, and the first list.Parid
            // read then throws.
            var list = JsonConvert.DeserializeObject<InsertP>(BelratorValue);
            Dictionary<string, object> parimetertable = new Dictionary<string, object>();
            //系列规格参数
            parimetertable.Add("customitemid", "");
            parimetertable.Add("customitemfrom", "");
            parimetertable.Add("customitemname", "");
            parimetertable.Add("customitemrefid", "");
            parimetertable.Add("dbname", "Ptype");
            parimetertable.Add("ParId", list.Parid);
            parimetertable.Add("UserCode", list.UserCode);
            parimetertable.Add("FullName", list.FullName);
            parimetertable.Add("Pycode", list.NamePy);
            parimetertable.Add("Name", list.FullName);
            parimetertable.Add("Standard", list.Standard);
            parimetertable.Add("Type", list.Type);
            parimetertable.Add("Area", list.Area);
            parimetertable.Add("UnitsType", "1");
            parimetertable.Add("UnitRate1", "0");
            parimetertable.Add("UnitRate2", "0");
            parimetertable.Add("UsefulLifeMonth", "0");
            parimetertable.Add("UsefulLifeDay", "0");
            parimetertable.Add("Comment", list.Comment);
            parimetertable.Add("ColorGroupID", "0");
            parimetertable.Add("SizeGroupID", "0");
            parimetertable.Add("EntryCode", list.Barcode);
            parimetertable.Add("IfSerial", "0");
            parimetertable.Add("SerialCount", "0");
            parimetertable.Add("ValidDays", "0");
            parimetertable.Add("DwgNo", "");

            parimetertable.Add("PreBuyPrice1", list.BuyPrice1);
            parimetertable.Add("PreBuyPrice2", list.BuyPrice2);
            parimetertable.Add("PreBuyPrice3", list.BuyPrice3);
            parimetertable.Add("PreBuyPrice4", list.BuyPrice4);
            parimetertable.Add("PreBuyPrice5", list.BuyPrice5);
            parimetertable.Add("TopBuyPrice", list.TopBuyPrice);
            parimetertable.Add("PreSalePrice1", list.SalePrice1);
            parimetertable.Add("PreSalePrice2", list.SalePrice2);
            parimetertable.Add("PreSalePrice3", list.SalePrice3);
            parimetertable.Add("PreSalePrice4", list.SalePrice4);
            parimetertable.Add("PreSalePrice5", list.SalePrice5);
            parimetertable.Add("PreSalePrice6", list.SalePrice6);
            parimetertable.Add("PreSalePrice7", list.SalePrice7);
            parimetertable.Add("PreSalePrice8", list.SalePrice8);
            parimetertable.Add("PreSalePrice9", list.SalePrice9);
            parimetertable.Add("PreSalePrice10", list.SalePrice10);
            parimetertable.Add("RetailPrice", list.RetailPrice);
            parimetertable.Add("TopSalePrice", list.TopSalePrice);
            parimetertable.Add("LowSalePrice", list.LowSalePrice);
            parimetertable.Add("Brand", "");
            parimetertable.Add("Import", "");
            parimetertable.Add("GeneralType", "");
            parimetertable.Add("GeneralDwgNo", "");
            parimetertable.Add("Property", "");
            parimetertable.Add("PackageQty", "");
            parimetertable.Add("Weight", "0");
            parimetertable.Add("TaxNumber", "");
            parimetertable.Add("Taxrate", "0");
            // A missing BTypeID_ is sent as an empty string rather than null.
            parimetertable.Add("BTypeID", list.BTypeID_ == null ? "" : list.BTypeID_);
            parimetertable.Add("FcUnit", "");//系列规格参数外币单价串
            parimetertable.Add("FcPrice", "0");
            parimetertable.Add("integral", "0");//系列规格参数 积分
            parimetertable.Add("autotypepycode", list.Type);
            parimetertable.Add("baseUnitid", "1");
            parimetertable.Add("StockUnitId", "1");
            parimetertable.Add("BuyUnitId", "1");
            parimetertable.Add("SaleUnitId", "1");
            parimetertable.Add("AssistantUnitId", "");
            parimetertable.Add("ProduceUnitId", "");
            parimetertable.Add("IfUseEntryCode", "0");
            parimetertable.Add("IfUseGoodsNum", "0");
            parimetertable.Add("isservice", "0");

            string PTypeID = "";
            // The returned table is kept but never inspected; success is judged only by the select
            // that follows.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("QP_Gp_InsertP", dt, parimetertable).Copy();          
            DataTable dt1;
            // The new row is found again by usercode plus fullname. If several products share
            // both, the first row returned is taken as the new product.
            string seletesql = "select typeid from ptype where usercode='" + EscapeSql(list.UserCode) + "' and fullname='" + EscapeSql(list.FullName) + "' ";
            dt1 = SQLDBManger.getDbHelper(DbName).Query(seletesql).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                PTypeID = dt1.Rows[0][0].ToString();
                //保存辅助单位
                string strext = "";
                // Unit1 is the main unit: rate 1 and IsDefaultUnit 1. An existing unit with that
                // FullName is reused. Otherwise one is created and read back to learn its
                // generated UnitsId. In both cases the product's sale, buy, stock, job and base
                // unit ids are all pointed at it.
                if (list.Unit1 != "")
                {
                    string sql3 = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit1) + "';";
                    DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dt3.Rows.Count > 0)
                    {
                        string sql4 = " update ptype set SaleUnitId='" + dt3.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dt3.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dt3.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dt3.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dt3.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + EscapeSql(list.UserCode) + "' and fullname='" + EscapeSql(list.FullName) + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql4);
                        //创建成功主要单位成功
                        strext = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt3.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        // A newly created unit uses the unit name as both UserCode and FullName.
                        // The reread is by FullName because the generated UnitsId is not returned
                        // by the insert.
                        string sql1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(list.Unit1) + "','" + EscapeSql(list.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1);
                        string sql = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit1) + "';";
                        DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                        if (dt2.Rows.Count > 0)
                        {
                            strext = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt2.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                            //更新物料表数据
                            string sql2 = " update ptype set SaleUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dt2.Rows[0]["UnitsId"].ToString() + "' where usercode='" + EscapeSql(list.UserCode) + "' and fullname='" + EscapeSql(list.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                        }
                    }
                }
                // Unit2 and Unit3 add extra unit rows with IsDefaultUnit 0 and the given rate.
                // They never change the product's own unit columns.
                if (list.Unit2 != "")
                {
                    // An empty rate is stored as "0". The rate is written quoted, so a value like
                    // "12" reaches SQL as '12'.
                    if (list.UnitRate2 == "")
                    {
                        list.UnitRate2 = "0";
                    }
                    string sql3 = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit2) + "';";
                    DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dt3.Rows.Count > 0)
                    {
                        strext = strext + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt3.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSql(list.UnitRate2) + "',0,N''); ";
                    }
                    else
                    {
                        string sql1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(list.Unit2) + "','" + EscapeSql(list.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1);
                        string sql = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit2) + "';";
                        DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                        if (dt2.Rows.Count > 0)
                        {
                            strext = strext + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt2.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSql(list.UnitRate2) + "',0,N''); ";
                        }
                    }
                }
                // Same handling as Unit2, using UnitRate3 and appending to the same batch.
                if (list.Unit3 != "")
                {
                    if (list.UnitRate3 == "")
                    {
                        list.UnitRate3 = "0";
                    }
                    string sql3 = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit3) + "';";
                    DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dt3.Rows.Count > 0)
                    {
                        strext = strext + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt3.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSql(list.UnitRate3) + "',0,N''); ";
                    }
                    else
                    {
                        string sql1 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSql(list.Unit3) + "','" + EscapeSql(list.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1);
                        string sql = "   select * from PType_Units where FullName ='" + EscapeSql(list.Unit3) + "';";
                        DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                        if (dt2.Rows.Count > 0)
                        {
                            strext = strext + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt1.Rows[0][0].ToString() + "'," + dt2.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSql(list.UnitRate3) + "',0,N''); ";
                        }
                    }
                }
                // Runs every collected unit-extension insert in a single call.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strext);
                //保存图片
                DataTable dt4 = new DataTable();
                // ToDataTable comes from the base class; the loop below reads each row's "Image"
                // column as base64 JPEG data and its "NubCount" column as the image's position.
                dt4 = ToDataTable(list.ImageList);
                //保存图片
                int rowCount = dt4.Rows.Count;
                // Rows whose Image is blank are skipped, but i still advances, so file names keep
                // the row's position. For example, FullName "Tea", UserCode "001" and the second
                // row give Tea0012.jpg.
                for (var i = 0; i < dt4.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(dt4.Rows[i]["Image"].ToString().Trim()))
                    {
                        // Decoding and saving run outside any try, so bad base64 or unreadable
                        // image data ends the whole method with an exception.
                        Bitmap bitMap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dt4.Rows[i]["Image"].ToString().Trim())));
                        string path = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // Path.GetFileName keeps only the text after the last path separator. A
                        // FullName containing a slash therefore loses everything before it in the
                        // file name.
                        string newpath = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + Path.GetFileName(list.FullName + list.UserCode + (i + 1) + ".jpg");
                        string oldpath = "UserData/ptype/" + Path.GetFileName(list.FullName + list.UserCode + (i + 1) + ".jpg");
                        // The bitmap is written to disk and then read back from newpath. The bytes
                        // stored in the database are therefore the encoded file as saved, not the
                        // raw upload.
                        bitMap.Save(HttpContext.Current.Server.MapPath(oldpath));
                        bitMap.Dispose();
                        FileStream files = new FileStream(newpath, FileMode.Open);
                        byte[] imgBytesIn = new byte[files.Length];
                        //添加字节流数给imgBytesIn字节流数组                 
                        imgBytesIn = new BinaryReader(files).ReadBytes(Convert.ToInt32(files.Length));
                        files.Close();
                        try
                        {
                            // Upsert into Belrator_PtypeImage keyed by product id and NubCount:
                            // update when a row exists, insert otherwise. Writre receives the
                            // bytes for the @image placeholder.
                            string qsql = "select * from Belrator_PtypeImage where ptypeid_='" + PTypeID + "'  and NubCount='" + EscapeSql(dt4.Rows[i]["NubCount"].ToString()) + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(qsql).Tables[0].Rows.Count > 0)
                            {
                                qsql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + PTypeID + "' and  NubCount='" + EscapeSql(dt4.Rows[i]["NubCount"].ToString()) + "'  ";
                            }
                            else
                            {
                                qsql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", PTypeID, EscapeSql(dt4.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(qsql, imgBytesIn);
                        }
                        catch
                        {

                        }
                        //保存原来表的数据
                        try
                        {
                            // NubCount is treated as a 1-based position among this product's
                            // PType_Picture rows ordered by OrderID. For example, NubCount 2
                            // targets the second-lowest OrderID, whose picture is replaced; if no
                            // such position exists a new row is added.
                            string countsql = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + PTypeID + "') AS Tb WHERE rowNum='" + EscapeSql(dt4.Rows[i]["NubCount"].ToString().Trim()) + "'";
                            DataTable dt11 = SQLDBManger.getDbHelper(DbName).Query(countsql).Tables[0];
                            if (dt11.Rows.Count > 0)
                            {
                                countsql = "  update  PType_Picture set pic=@image where Ptypeid='" + PTypeID + "' and OrderID='" + dt11.Rows[0]["OrderID"].ToString().Trim() + "' ";
                            }
                            else
                            {
                                // The stored filename is FullName plus the current time with '-',
                                // ':' and ' ' each turned into '0'; for example, the time part
                                // 12:30:05 becomes 12030005. ImgURL uses GenerateId from the base
                                // class, and length is the byte count.
                                countsql = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", PTypeID, GenerateId() + ".jpg", imgBytesIn.Length, EscapeSql(list.FullName) + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg");
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(countsql, imgBytesIn);
                        }
                        catch
                        {

                        }
                    }
                }
            }
            // Empty when the product could not be found after the insert; in that case no units or
            // images were written.
            return PTypeID;
        }

        /// <summary>
        /// Creates a customer through Gp_InsertB and returns its typeid, or "" when the procedure
        /// returns no rows. Follow-up steps then record an audit entry, a location visit and a
        /// route link; all their errors are swallowed.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> parimetertable = new Dictionary<string, object> { };
            DataTable dt2 = new DataTable();
            //系列规格参数              
            parimetertable.Add("Parid", Parid);
            parimetertable.Add("DbName", "Btype");
            parimetertable.Add("UserCode", UserCode);
            parimetertable.Add("FullName", FullName);
            // The short Name keeps the first six characters of FullName; "ABCDEFGH" becomes
            // "ABCDEF".
            parimetertable.Add("Name", FullName.Length > 6 ? FullName.Substring(0, 6) : FullName);
            parimetertable.Add("Area", string.Empty);
            parimetertable.Add("TelAndAddress", TelAndAddress);
            parimetertable.Add("PostCode", string.Empty);
            parimetertable.Add("Person", string.Empty);
            parimetertable.Add("TaxNumber", string.Empty);
            parimetertable.Add("bankandacount", string.Empty);
            parimetertable.Add("Artotal00", "0");
            parimetertable.Add("Aptotal00", "0");
            // The LinkComment1 argument goes into Comment and LinkTel1 into Tel1, while the
            // procedure's own LinkComment1 and LinkTel1 keys receive empty strings.
            parimetertable.Add("Comment", LinkComment1);
            parimetertable.Add("Client", "1");
            parimetertable.Add("ARLimit", "0");
            parimetertable.Add("ARLimitTime", "9999");
            parimetertable.Add("PaymentLTime", "9999");
            parimetertable.Add("Tel1", LinkTel1);
            parimetertable.Add("Tel2", string.Empty);
            parimetertable.Add("Tel3", string.Empty);
            parimetertable.Add("WWW", string.Empty);
            parimetertable.Add("Email", string.Empty);
            parimetertable.Add("Fax", string.Empty);
            parimetertable.Add("Bank", string.Empty);
            parimetertable.Add("BankName", string.Empty);
            parimetertable.Add("LinkMan1", LinkMan1);
            parimetertable.Add("LinkSex1", "1");
            parimetertable.Add("LinkBirthDay1", string.Empty);
            parimetertable.Add("LinkJob1", string.Empty);
            parimetertable.Add("LinkCall1", string.Empty);
            parimetertable.Add("LinkTel1", string.Empty);
            parimetertable.Add("LinkMobile1", LinkMobile1);
            parimetertable.Add("LinkEMail1", string.Empty);
            parimetertable.Add("LinkPost1", string.Empty);
            parimetertable.Add("LinkAddress1", string.Empty);
            parimetertable.Add("LinkComment1", string.Empty);
            parimetertable.Add("LinkMan2", string.Empty);
            parimetertable.Add("LinkSex2", "1");
            parimetertable.Add("LinkBirthDay2", "1980-01-01 00:00:00");
            parimetertable.Add("LinkJob2", string.Empty);
            parimetertable.Add("LinkCall2", string.Empty);
            parimetertable.Add("LinkTel2", string.Empty);
            parimetertable.Add("LinkMobile2", string.Empty);
            parimetertable.Add("LinkEMail2", string.Empty);
            parimetertable.Add("LinkPost2", string.Empty);
            parimetertable.Add("LinkAddress2", string.Empty);
            parimetertable.Add("LinkComment2", string.Empty);
            parimetertable.Add("CreateDate", DateTime.Now.ToString());
            parimetertable.Add("SaleZeKou", "1");
            parimetertable.Add("BuyZeKou", "1");
            // The pinyin code is computed from FullName here rather than taken from the caller.
            parimetertable.Add("PyCode", GetChineseSpell.Convert(FullName));
            parimetertable.Add("Price", "0");
            parimetertable.Add("AreaTypeID", "");
            parimetertable.Add("ifStype", "0");
            parimetertable.Add("etypeid", "");
            parimetertable.Add("buyprice", "0");
            parimetertable.Add("consignee", "");
            parimetertable.Add("consigneetel", "");
            parimetertable.Add("consigneeaddress", "");
            parimetertable.Add("valeditprice", "0");
            // GatherBTypeID fills denominatedid. When it is empty, the update below points
            // denominatedid at the new customer itself.
            parimetertable.Add("denominatedid", GatherBTypeID);
            parimetertable.Add("backlimitday", "0");
            parimetertable.Add("backpercent", "0");
            parimetertable.Add("cid", "1");
            parimetertable.Add("pricetrackenable", "1");
            // Unlike InsertPtype, success is taken from the procedure's own result rows before the
            // id lookup runs.
            dt2 = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dt2, parimetertable).Copy();
            string Typeid = "";
            if (dt2.Rows.Count > 0)
            {
                // The id is looked up by usercode plus fullname. The check below treats "-1" from
                // this lookup as no id found.
                Typeid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + EscapeSql(UserCode) + "' and fullname='" + EscapeSql(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // Only non-deleted rows are updated, and the id is written into its own
                    // denominatedid.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + Typeid + "'  where typeid='" + Typeid + "' and deleted =0 ");
                }
                try
                {
                    if (Typeid != "-1")
                    {
                        // The implementation for the given edition name decides whether an audit
                        // record exists. If it does, that record is updated and the boolean result
                        // is ignored. If not, the inherited UpdateCustomerinsertdatashenhe inserts
                        // one, with loginid passed in two positions.
                        BasePhoneInterface semail = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (semail.UpdateCustomerifexists(DbName, Typeid))
                        {
                            if (semail.UpdateCustomerupdate(DbName, Typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            UpdateCustomerinsertdatashenhe(DbName, "", Typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        //拜访签到                
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, Typeid, Longitude, Latitude);
                        }
                        // When a route id is given, the new customer is attached to it through the
                        // inherited insertnewbtypeid.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, Typeid, LineID, loginid);
                        }
                    }
                }
                catch
                {

                }
                // Reached even when every follow-up step failed, because the customer row already
                // exists at this point.
                return Typeid;
            }
            else
            {
                return Typeid;
            }

        }

        /// <summary>
        /// Returns sale price-track rows for a salesperson type, joined to matching purchase
        /// price-track rows. PTypeID and BTypeID must be non-null, because Trim is called on them
        /// outside any try.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder sbWhere = new StringBuilder();
            DataTable dt = new DataTable();
            string whereDate = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    // No comma means a single id compared with =. A list such as "A1,A2" becomes
                    // IN ('A1','A2'). If the list build throws, the catch falls back to a single
                    // equality on the whole string.
                    if (PTypeID.Split(',').Length == 1)
                    {
                        whereDate = " and  sale.PtypeID='" + EscapeSql(PTypeID) + "' ";
                    }
                    else
                    {
                        whereDate = " and sale.PtypeID in(" + ToSqlInList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    whereDate = " and  sale.PtypeID='" + EscapeSql(PTypeID) + "' ";
                }
            }
            if (BTypeID.Trim() != "")
            {
                // The customer filter is optional and is ANDed after the product filter.
                whereDate = whereDate + " and sale.BtypeID='" + EscapeSql(BTypeID) + "' ";

            }
            // Same filter again, aliased to Buy, because the purchase subquery uses a different
            // table alias than the sale subquery.
            string wherebuy = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    if (PTypeID.Split(',').Length == 1)
                    {
                        wherebuy = " and  Buy.PtypeID='" + EscapeSql(PTypeID) + "' ";
                    }
                    else
                    {
                        wherebuy = " and Buy.PtypeID in(" + ToSqlInList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    wherebuy = " and  Buy.PtypeID='" + EscapeSql(PTypeID) + "' ";
                }
            }
            if (BTypeID.Trim() != "")
            {
                wherebuy = wherebuy + " and Buy.BtypeID='" + EscapeSql(BTypeID) + "' ";

            }
            // Buy history is left-joined, so a sale row with no matching purchase still appears,
            // with CostPrice '0.00' and buydiscount '0.00'. A null sale discount shows as '1.00'.
            // SaleDate and BuyDate are always empty strings.
            sbWhere.Append(" select sale.*,isnull(cast(buy.CostPrice as decimal(18,2)),'0.00')  CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            sbWhere.Append(" isnull(cast(SALE.PRICE as decimal(18,2)),'0.00')  SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount ,'' SaleDate,''  BuyDate   ");
            // Unit ids from the price tracks are mapped to Belrator_units by matching FullName
            // through PType_Units. The join with PType_Price only requires the product to have a
            // price row.
            sbWhere.Append("   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            sbWhere.Append("  where 1=1 " + whereDate + " AND ");
            // STYPEID narrows only the sale side; purchase rows are filtered by product and
            // customer alone.
            sbWhere.Append("  sale.PtypeID=c.PTypeID  AND SALE.STYPEID='" + EscapeSql(STYPEID) + "' AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            // Grouping collapses the repeated rows the join can produce, for example one per
            // PType_Price row, leaving one row per unit, customer, product, price and discount.
            sbWhere.Append("  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate  ");
            sbWhere.Append("              )sale    left join (   ");
            sbWhere.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            sbWhere.Append("  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount,'' SaleDate,''  BuyDate   ");

            sbWhere.Append("  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            sbWhere.Append("  where 1=1 " + wherebuy + "   AND  ");
            sbWhere.Append("  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            // Sale and buy rows pair up only when unit, product and customer all match.
            sbWhere.Append("  group by b.UnitID_,BtypeID  ,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate )buy on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_    and sale.BTypeID_=buy.BTypeID_ ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sbWhere.ToString(), dt);


        }

        /// <summary>
        /// strWhere is ignored; every non-deleted Ac_Items row with TypeName 'B' is returned,
        /// ordered by TypeId. A parent of '0000400003' is reported as '00000', so that node's
        /// children appear at root level.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)//费用查询
        {
            string sql = "";
            sql = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber       From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )       ORDER BY A.TypeId    ";
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Same query as GetFeiYongCYList, plus a constant Type column of '0'; strWhere is again
        /// ignored.
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)//费用科目查询
        {
            string sql = "";
            sql = @"   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber ,'0' Type      From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )       ORDER BY A.TypeId    ";
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Queries draft bills through PR_BelratorQueryDraft after translating the caller's bill
        /// type code into the id the procedure uses.
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when the lookup for it also returns blank;
            // otherwise null is passed on to the procedure unchanged.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            // Code translations: 35→158, 8→300, 7→301, 141→201 and 145→202. Codes 66 and 34 map to
            // themselves, and any other value is passed through as given.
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
            // Every filter goes to the procedure as a SqlParameter, so no value here is
            // concatenated into SQL text.
            SqlParameter[] parameters = {
                                         new SqlParameter("@OperatorId",OperatorId),
                                         new SqlParameter("@StartDate",StartDate),
                                         new SqlParameter("@EndDate",EndDate),
                                         new SqlParameter("@BillCode",BillCode),
                                         new SqlParameter("@BillTypeID",BillTypeID),
                                         new SqlParameter("@sTypeId",STypeID_),
                                         new SqlParameter("@Comment",Comment),
                                         new SqlParameter("@AudState",AudState),
                                     };


            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, dt);
        }
    }
}
