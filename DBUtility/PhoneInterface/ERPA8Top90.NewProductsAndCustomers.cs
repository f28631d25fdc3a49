/*
 * Creates product and trading-partner records in an ERP database from phone-side input, and
 * answers stock and report queries against it. The database methods each get their connection with
 * SQLDBManger.getDbHelper(DbName) and build SQL text by concatenation, passing the caller-supplied
 * strings they splice in through EscapeSqlText. InsertPtype is the longest path. It deserializes
 * the JSON into InsertP and hands the field dictionary to the insert procedure, then looks the new
 * typeid back up by user code and full name. It then attaches up to three units and writes the
 * images to disk and to two image tables. AddBtype follows the same insert-then-lookup pattern for
 * partners and passes follow-up work to the interface chosen by edition name, while ToDataTable,
 * BuildSqlTextList and GenerateId are helpers used along the way.
 */
using DBUtility.DBManager;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        #region 资料接口

        /// <summary>
        /// 添加货品
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="BelratorValue">后台发送的json参数</param>
        /// <returns>返回新商品Typeid</returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // ptid stays empty and is returned as is when the lookup after the insert finds no
            // row, so that case gives callers an empty string rather than an exception.
            string ptid = "";
            DataTable dtresult = new DataTable();
            InsertP data = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            Dictionary<string, object> dics = new Dictionary<string, object>();
            // Each key/value pair is handed with the procedure name to sql_table_erp; fields the
            // phone does not send get fixed defaults, mostly empty text or "0".
            dics["customitemid"] = "";
            dics["customitemfrom"] = "";
            dics["customitemname"] = "";
            dics["customitemrefid"] = "";
            dics["dbname"] = "Ptype";
            dics["ParId"] = data.Parid;
            dics["UserCode"] = data.UserCode;
            dics["FullName"] = data.FullName;
            dics["Pycode"] = data.NamePy;
            // Name receives the whole full name here, unlike AddBtype, which cuts its short name
            // to six characters.
            dics["Name"] = data.FullName;
            dics["Standard"] = data.Standard;
            dics["Type"] = data.Type;
            dics["Area"] = data.Area;
            dics["UnitsType"] = "1"; //单位类型 1代表单计量 2代表双计量
            dics["UnitRate1"] = "0"; //进货换算率 可做多单位使用
            dics["UnitRate2"] = "0"; //销售换算率
            dics["UsefulLifeMonth"] = "0";
            dics["UsefulLifeDay"] = "0";
            dics["Comment"] = data.Comment;
            dics["ColorGroupID"] = "0";
            dics["SizeGroupID"] = "0";
            dics["EntryCode"] = data.Barcode; //商品国际条码
            dics["IfSerial"] = "0";
            dics["SerialCount"] = "0";
            dics["ValidDays"] = "0";
            dics["DwgNo"] = "";

            dics["PreBuyPrice1"] = data.BuyPrice1;
            dics["PreBuyPrice2"] = data.BuyPrice2;
            dics["PreBuyPrice3"] = data.BuyPrice3;
            dics["PreBuyPrice4"] = data.BuyPrice4;
            dics["PreBuyPrice5"] = data.BuyPrice5;
            dics["TopBuyPrice"] = data.TopBuyPrice;

            dics["PreSalePrice1"] = data.SalePrice1;
            dics["PreSalePrice2"] = data.SalePrice2;
            dics["PreSalePrice3"] = data.SalePrice3;
            dics["PreSalePrice4"] = data.SalePrice4;
            dics["PreSalePrice5"] = data.SalePrice5;
            dics["PreSalePrice6"] = data.SalePrice6;
            dics["PreSalePrice7"] = data.SalePrice7;
            dics["PreSalePrice8"] = data.SalePrice8;
            dics["PreSalePrice9"] = data.SalePrice9;
            dics["PreSalePrice10"] = data.SalePrice10;

            dics["RetailPrice"] = data.RetailPrice;
            dics["TopSalePrice"] = data.TopSalePrice;
            dics["LowSalePrice"] = data.LowSalePrice;
            dics["Brand"] = "";
            dics["Import"] = "";
            dics["GeneralType"] = "";
            dics["GeneralDwgNo"] = "";
            dics["Property"] = "";
            dics["PackageQty"] = "";
            dics["Weight"] = "0";
            dics["TaxNumber"] = "";
            dics["Taxrate"] = "0";
            // A null BTypeID_ becomes empty text, so this key never holds null.
            dics["BTypeID"] = data.BTypeID_ == null ? "" : data.BTypeID_;
            dics["FcUnit"] = "";
            dics["FcPrice"] = "0";
            dics["integral"] = "0";
            dics["autotypepycode"] = data.Type;
            // The unit ids all start at "1"; when Unit1 is given, the update further down replaces
            // them with the id of that unit row.
            dics["baseUnitid"] = "1";
            dics["StockUnitId"] = "1";
            dics["BuyUnitId"] = "1";
            dics["SaleUnitId"] = "1";
            dics["AssistantUnitId"] = "";
            dics["ProduceUnitId"] = "";

            dics["IfUseEntryCode"] = "0";
            dics["IfUseGoodsNum"] = "0";

            // Copy() takes a copy of the returned table, but nothing reads dtresult afterwards;
            // whether the product exists is judged only by the lookup below.
            dtresult = SQLDBManger.getDbHelper(DbName).sql_table_erp("QP_Gp_InsertP", dtresult, dics).Copy();
            DataTable dt;
            // The user code and full name pair is expected to identify one product; if several
            // rows match, row 0 is whichever the database returns first.
            string sqlptypeid = "select typeid from ptype where usercode='" + EscapeSqlText(data.UserCode) + "' and fullname='" + EscapeSqlText(data.FullName) + "' ";
            dt = SQLDBManger.getDbHelper(DbName).Query(sqlptypeid).Tables[0];
            if (dt.Rows.Count > 0)
            {

                ptid = dt.Rows[0][0].ToString();

                // strext collects the PType_Units_Ext inserts for up to three units and runs as
                // one batch once all units are resolved.
                string strext = "";

                // Unit1 becomes the default unit. An existing PType_Units row with that full name
                // is reused; otherwise one is created with the name as both code and full name,
                // then read back to get its UnitsId.
                if (data.Unit1 != "")
                {
                    string sql = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit1) + "';";
                    DataTable dtparentType = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                    if (dtparentType.Rows.Count > 0)
                    {
                        // The sale, buy, stock, job and base unit columns of the product are all
                        // pointed at the found unit.
                        string update = " update ptype set SaleUnitId='" + dtparentType.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtparentType.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtparentType.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtparentType.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtparentType.Rows[0]["UnitsId"].ToString() + "'   where usercode='" + EscapeSqlText(data.UserCode) + "' and fullname='" + EscapeSqlText(data.FullName) + "'   ";

                        SQLDBManger.getDbHelper(DbName).ExecuteSql(update);

                        // Plain assignment starts the batch, and Unit1 gets rate 1 with
                        // IsDefaultUnit 1; the later units append with +=.
                        strext = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        string insert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSqlText(data.Unit1) + "','" + EscapeSqlText(data.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insert);

                        string sql1 = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit1) + "';";
                        DataTable dtparentType1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                        if (dtparentType1.Rows.Count > 0)
                        {
                            // In this newly-created-unit branch the product update also sets
                            // AssistantUnitId, which the reused-unit branch above leaves
                            // unchanged.
                            strext = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType1.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                            string update = " update ptype set SaleUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dtparentType1.Rows[0]["UnitsId"].ToString() + "' where usercode='" + EscapeSqlText(data.UserCode) + "' and fullname='" + EscapeSqlText(data.FullName) + "'   ";

                            SQLDBManger.getDbHelper(DbName).ExecuteSql(update);
                        }

                    }
                }
                // Unit2 and Unit3 follow the same find-or-create pattern. They only add a
                // non-default PType_Units_Ext row carrying their own rate and do not touch the
                // product's unit columns.
                if (data.Unit2 != "")
                {
                    if (data.UnitRate2 == "")
                    {
                        // An empty rate is stored as "0" so the quoted Rate value is never blank.
                        data.UnitRate2 = "0";
                    }
                    string sql = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit2) + "';";
                    DataTable dtparentType = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                    if (dtparentType.Rows.Count > 0)
                    {
                        strext += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSqlText(data.UnitRate2) + "',0,N''); ";
                    }
                    else
                    {
                        string insert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSqlText(data.Unit2) + "','" + EscapeSqlText(data.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insert);
                        string sql1 = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit2) + "';";
                        DataTable dtparentType1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                        if (dtparentType1.Rows.Count > 0)
                        {
                            strext += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType1.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSqlText(data.UnitRate2) + "',0,N''); ";

                        }

                    }
                }

                // Same as Unit2, using UnitRate3. For example, Unit1 "piece", Unit2 "carton" with
                // rate "12" and an empty Unit3 give two Ext rows: piece at rate 1 as default, and
                // carton at rate 12.
                if (data.Unit3 != "")
                {
                    if (data.UnitRate3 == "")
                    {
                        data.UnitRate3 = "0";
                    }
                    string sql = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit3) + "';";
                    DataTable dtparentType = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                    if (dtparentType.Rows.Count > 0)
                    {
                        strext += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSqlText(data.UnitRate3) + "',0,N''); ";
                    }
                    else
                    {
                        string insert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + EscapeSqlText(data.Unit3) + "','" + EscapeSqlText(data.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(insert);

                        string sql1 = "   select * from PType_Units where FullName ='" + EscapeSqlText(data.Unit3) + "';";
                        DataTable dtparentType1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                        if (dtparentType1.Rows.Count > 0)
                        {
                            strext += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dtparentType1.Rows[0]["UnitsId"].ToString() + ",0,'" + EscapeSqlText(data.UnitRate3) + "',0,N''); ";

                        }

                    }
                }
                // The batch runs in one ExecuteSql call after every lookup and PType_Units insert
                // above has already run on its own.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strext);
                DataTable dtdata = new DataTable();
                // ToDataTable turns ImageList into one column per item property; the loop reads
                // the Image and NubCount columns, so the items must expose properties with those
                // names.
                dtdata = ToDataTable(data.ImageList);
                int rowCount = dtdata.Rows.Count;
                for (int i = 0; i < rowCount; i++)
                {
                    // Blank entries are skipped but i still advances, so file suffixes follow list
                    // positions rather than the count of saved images.
                    if (!string.IsNullOrEmpty(dtdata.Rows[i]["Image"].ToString().Trim()))
                    {
                        // The Image column holds base64 text that is decoded into a Bitmap.
                        // Invalid base64 or image data throws here, outside the try blocks below,
                        // after the product and its units are already written.
                        Bitmap urlImage = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(dtdata.Rows[i]["Image"].ToString().Trim())));
                        string strurl = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!System.IO.Directory.Exists(strurl))//不存在该目录
                        {
                            System.IO.Directory.CreateDirectory(strurl);//创建文件目录

                        }

                        // Characters invalid in file names are replaced by underscores. For
                        // example, FullName "A/B" and UserCode "01" give "A_B01", and the first
                        // image is saved as A_B011.jpg.
                        string safeName = string.Join("_", (data.FullName + data.UserCode).Split(Path.GetInvalidFileNameChars()));
                        string urlpaths = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + safeName + (i + 1) + ".jpg";
                        //帐套图片路径（判断用）

                        string strpaths = "UserData/ptype/" + safeName + (i + 1) + ".jpg"; //用于添加数据库路径地址

                        // HttpContext.Current must exist, so this only works within a web request.
                        // The bitmap is saved through Server.MapPath of the relative path but read
                        // back from the AppDomainAppPath path, so both must resolve to the same
                        // file. The stored bytes are the re-saved file, not the original base64
                        // payload.
                        urlImage.Save(HttpContext.Current.Server.MapPath(strpaths));
                        urlImage.Dispose();
                        FileStream imgstr = new FileStream(urlpaths, FileMode.Open);
                        Byte[] imgbuffer = new Byte[imgstr.Length];
                        // The whole file is read into imgbuffer, which both image writes below
                        // pass to Writre alongside SQL text that refers to @image.
                        imgbuffer = new BinaryReader(imgstr).ReadBytes(Convert.ToInt32(imgstr.Length));
                        imgstr.Close();
                        try
                        {
                            // Belrator_PtypeImage is upserted on product id and NubCount. A
                            // matching row gets the new image; otherwise a row is inserted in
                            // table column order: id, NubCount, image, then the current time as
                            // text.
                            string sqlph = "select * from Belrator_PtypeImage where ptypeid_='" + ptid + "'  and NubCount='" + EscapeSqlText(dtdata.Rows[i]["NubCount"].ToString()) + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(sqlph).Tables[0].Rows.Count > 0)
                            {
                                sqlph = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + ptid + "' and  NubCount='" + EscapeSqlText(dtdata.Rows[i]["NubCount"].ToString()) + "'  ";

                            }
                            else
                            {
                                sqlph = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", ptid, EscapeSqlText(dtdata.Rows[i]["NubCount"].ToString()), System.DateTime.Now.ToString());
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(sqlph, imgbuffer);
                        }
                        catch { }
                        // Each table write has its own empty catch, so a failure in the first
                        // still lets the PType_Picture write run, and neither failure reaches the
                        // caller.
                        try
                        {
                            // NubCount is used as a 1-based position among the product's pictures
                            // ordered by OrderID. With OrderIDs 7, 9 and 12, NubCount "2" selects
                            // 9, and that picture is replaced.
                            string sqlpic = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + ptid + "') AS Tb WHERE rowNum='" + EscapeSqlText(dtdata.Rows[i]["NubCount"].ToString().Trim()) + "'";
                            DataTable dtpic = SQLDBManger.getDbHelper(DbName).Query(sqlpic).Tables[0];
                            if (dtpic.Rows.Count > 0)
                            {
                                sqlpic = "  update  PType_Picture set pic=@image where Ptypeid='" + ptid + "' and OrderID='" + dtpic.Rows[0]["OrderID"].ToString().Trim() + "' ";
                            }
                            else
                            {
                                // With no picture at that position, a row is added. ImgURL comes
                                // from GenerateId, length is the byte count, and filename is
                                // FullName plus the yyyy-MM-dd HH:mm:ss stamp with every dash,
                                // colon and space turned into 0, giving 19 digits.
                                sqlpic = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", ptid, GenerateId() + ".jpg", imgbuffer.Length, EscapeSqlText(data.FullName + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(sqlpic, imgbuffer);

                        }
                        catch { }



                    }
                }
            }
            return ptid;
        }

        /// <summary>
        /// Multiplies (byte + 1) over the 16 bytes of a new Guid into a long, subtracts the current
        /// tick count and formats the result as lowercase hex. In the default unchecked context the
        /// product wraps on overflow; bytes 1 and 2 alone would give 2 × 3 = 6. A negative
        /// difference prints as its 16-digit two's-complement hex.
        /// </summary>
        public string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);//不重复的字符与数字组合的计算方法
        }
        /// <summary>
        /// Builds a table whose columns mirror the first item's properties, in GetProperties order,
        /// and loads one row per item with values read in that same order. Every item must be of
        /// the first item's type, since that item's PropertyInfo objects read all of them. An empty
        /// list yields a table with no columns and no rows.
        /// </summary>
        public static DataTable ToDataTable(IList list)
        {
            DataTable result = new DataTable();
            if (list.Count > 0)
            {
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    result.Columns.Add(pi.Name, pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in propertys)
                    {
                        object obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // Passing true accepts each row at once; the table has no primary key, so
                    // every call appends a new row.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }

        /// <summary>
        /// Turns a comma-separated list into SQL IN-list text. Each item is trimmed, one
        /// surrounding pair of single quotes is removed with doubled quotes inside undone, and the
        /// item is re-quoted after EscapeSqlText; for example, 01, '02' becomes '01','02'.
        /// Splitting happens before quotes are examined, so an item cannot carry a comma, and null
        /// is treated as empty text.
        /// </summary>
        private static string BuildSqlTextList(string value)
        {
            string[] items = (value ?? "").Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", items);
        }
        #region

        /// <summary>
        /// 部门利润资费
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // getUserPower fills the shared PNum to ENum values by reference; only ANum is read
            // below, where it decides whether the rights join is added.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql = new StringBuilder();
            string d = "";
            DataTable dtstart = new DataTable();
            string strstart = "";
            string starttime = "";
            string querywhere = "";
            string quertyper = "";
            // Login "00001" and logins whose ANum is "1" get no rights filter. Every other login
            // joins Belrator_ARight on the account type id, and the Etypeid condition in WHERE
            // then keeps only accounts that have a rights row for this login.
            if (loginid == "00001")
            {
                querywhere = "   ";
                quertyper = "";
            }
            else
            {
                if (ANum == "1")
                {
                    querywhere = "    ";
                    quertyper = "";
                }
                else
                {
                    querywhere = " left join Belrator_ARight on RightID=Ac.ntypeid ";
                    quertyper = " and Belrator_ARight.Etypeid='" + EscapeSqlText(loginid) + "'  ";
                }
            }
            if (ATypeID_ == "")
            {
                // An empty account root falls back to "00004", which sets both which children are
                // listed and the length of the grouping key below.
                ATypeID_ = "00004";
            }
            string spefany = "";

            // An empty STypeid gives a like filter with only the trailing %, which matches every
            // non-null stype id; any other value is split on commas below.
            if (STypeid.ToString().Trim() == "" && !STypeid.ToString().Trim().Contains(","))
            {
                spefany = "  And a.typeid like '" + EscapeSqlText(STypeid) + "%'  ";
            }
            else
            {
                string[] sarr = STypeid.Split(',');

                if (sarr.Length == 1)
                {
                    spefany = "  And a.typeid like '" + EscapeSqlText(STypeid) + "%'  ";
                }
                else
                {
                    // Several ids become OR'd prefixes in one parenthesised group; "01,02,03"
                    // gives And (a.typeid like '01%' or a.typeid like '02%' or a.typeid like '03%'
                    // ).
                    for (int i = 0; i < sarr.Length; i++)
                    {
                        if (i == 0)
                        {
                            spefany += "  And (a.typeid like '" + EscapeSqlText(sarr[i]) + "%'  ";
                        }
                        else if (i == sarr.Length - 1)
                        {
                            spefany += "  or a.typeid like '" + EscapeSqlText(sarr[i]) + "%' ) ";

                        }
                        else
                        {
                            spefany += "  or a.typeid like '" + EscapeSqlText(sarr[i]) + "%'  ";

                        }

                    }
                }
            }

            d = "";
            dtstart = new DataTable();
            // The period start comes from the MonthProc row whose MonthNo is 本期. With no such row,
            // starttime stays empty and is spliced into the BYTotal comparison as is.
            strstart = " SELECT [StartDate] FROM [MonthProc] WHERE [MonthNo]='本期'; ";

            dtstart = SQLDBManger.getDbHelper(DbName).Query(strstart).Tables[0];

            if (dtstart.Rows.Count > 0)
            {
                starttime = dtstart.Rows[0][0].ToString();
            }
            if (Etypeid_ == "")
            {
                // d holds an employee subquery. Without Etypeid_ it returns every typeid from
                // F_GetManDetailEType('00001'); with a comma list, left(a.typeid,len(b.a))=b.a
                // keeps those starting with any listed id.
                d = " select typeid from F_GetManDetailEType('00001') ";
            }
            else
            {
                d = "  select a.typeid from F_GetManDetailEType('00001') a, (select * from  dbo.f_split('" + EscapeSqlText(Etypeid_) + "',',')) b where left(a.typeid,len(b.a))=b.a ";

            }

            // The outer query lists the direct children of ATypeID_ and left-joins the summed
            // bills, so children without bills still appear, with zeros from ISNULL.
            strSql.Append("    SELECT a.TypeID ATypeID_,a.SonNum Sonnum,a.UserCode UserCode,a.FullName ATypeName,cast(ISNULL(b.BYTotal,0) as decimal(18,2)) AS BYTotal,cast(ISNULL(b.LJTotal,0) as decimal(18,2)) AS LJTotal,a.nParId ParID_, ");
            strSql.Append(" cast(ISNULL(b.KZTotal,0) as decimal(18,2)) AS Total FROM (SELECT a.ntypeid TypeID,a.nParId,a.nid,a.usercode,a.fullname,a.sonnum FROM AC_Items a ");
            strSql.Append(" ,(select * from F_AllTreeExpenseC('00001')  ");
            strSql.Append(" where nparid='" + EscapeSqlText(ATypeID_) + "' and  ntypeid LIKE '" + EscapeSqlText(ATypeID_) + "%' ) b where a.ntypeid=b.ntypeid) a ");
            strSql.Append(" LEFT JOIN( ");
            // Bills are grouped on the first len(ATypeID_)+5 characters of the account typeid. A
            // five-character root gives a ten-character key, so amounts on account 000040000100002
            // are summed under child 0000400001.
            strSql.Append(" SELECT SUBSTRING(AC.ntypeid,1,len('" + EscapeSqlText(ATypeID_) + "') + 5) AS typeid, ");
            strSql.Append(" SUM( ");
            // BYTotal counts only bills on or after the period start. Because WHERE already limits
            // rows to StartTime through EndTime, LJTotal and the final Total sum the same rows.
            strSql.Append(" CASE  WHEN L.BillDate>='" + starttime + "' THEN L.total ELSE	0 END) AS BYTotal, ");
            // BillDate is compared as convert(varchar(11),…,120) text, the date part plus a
            // trailing space. SQL Server pads the shorter string with spaces when comparing, so
            // yyyy-MM-dd bounds include the whole EndTime day.
            strSql.Append(" SUM(CASE	WHEN  convert(varchar(11),L.BillDate,120)>='" + EscapeSqlText(StartTime) + "'AND  convert(varchar(11),L.BillDate,120)<='" + EscapeSqlText(EndTime) + "' THEN L.total ");
            strSql.Append(" ELSE	0 END) AS LJTotal,SUM(L.total) AS KZTotal  ");
            strSql.Append(" FROM listtable L ");
            // querywhere is inserted right after the AC_Items join because its ON clause refers to
            // the Ac alias defined there.
            strSql.Append("  INNER JOIN  AC_Items AC ON L.AtypeID=AC.nid   " + querywhere);
            strSql.Append("	INNER JOIN (" + d + ") e on (L.etypeid=e.typeid) INNER JOIN ( ");
            strSql.Append("	 select a.ntypeid typeid,a.nid from F_AllTreeExpenseC('00001') a,  ");
            strSql.Append("	 (select * from  dbo.f_split('" + EscapeSqlText(ATypeID_) + "',',')) b where left(a.ntypeid,len(b.a))=b.a ");
            strSql.Append("	 ) a on (AC.ntypeid=a.typeid)  INNER JOIN ( select a.typeid from stype a  ");
            strSql.Append("	 where 1=1 " + spefany + ") st on (L.stypeid=st.typeid) ");
            // Only audited rows count, and quertyper adds the login condition here whenever the
            // rights join was added.
            strSql.Append("	WHERE Audited = 1	" + quertyper + "  and  convert(varchar(11),L.BillDate,120)>='" + EscapeSqlText(StartTime) + "'AND convert(varchar(11),L.BillDate,120)<='" + EscapeSqlText(EndTime) + "' GROUP BY SUBSTRING(AC.ntypeid,1,len('" + EscapeSqlText(ATypeID_) + "') + 5)");
            strSql.Append("	) b  ON a.typeid=b.typeid ORDER BY usercode ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];

        }
        /// <summary>
        /// Returns one row built by cross-joining seven one-row subqueries over BillIndex. Each is
        /// limited to draft='0', RedWord='0', the given stypes and StartTime through EndTime, and
        /// each sums one billtype or pair of billtypes. An aggregate without GROUP BY always yields
        /// one row, so the result has exactly one row even when no bill matches. In that case the
        /// ISNULL-wrapped sums read 0.00 while the plain totalmoney sums are NULL.
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The stype list is built once and reused in every subquery's IN clause.
            string stypeList = BuildSqlTextList(stypeid);

            strSql.Append("       select * from  ");
            strSql.Append(" ( select   Cast(Cast(isnull(SUM(isnull(NTotalInMoney,'0.00')),'0.00') as decimal(18,2)) as varchar(20))   as receiprmoney  from BillIndex where draft='0' and RedWord ='0' and Stypeid in  (" + stypeList + ")  and  ( ");
            strSql.Append("   billtype='4' ) ");
            strSql.Append(" and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "' )a,");
            strSql.Append("  (select Cast(Cast(isnull(SUM(totalqty) ,'0.00') as decimal(18,2)) as varchar(20)) as saleqty,sum(BillIndex.totalmoney) saletotal  from BillIndex where draft='0' and RedWord ='0' and Stypeid  in  (" + stypeList + ") and   ");
            strSql.Append("  billtype='11' and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')b,");
            strSql.Append("  (select Cast(Cast(isnull(SUM(totalqty), '0.00') as decimal(18,2)) as varchar(20)) as saletuiqty,sum(BillIndex.totalmoney) saletuitotal  from BillIndex where draft='0' and RedWord ='0' and Stypeid  in  (" + stypeList + ") and  ");
            strSql.Append("  billtype='45' and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')d, ");
            strSql.Append("  ( select Cast(Cast(isnull(SUM(isnull(totalinmoney,'0.00')),'0.00')as decimal(18,2)) as varchar(20))  paymoney from BillIndex where  ");
            strSql.Append("   draft='0' and RedWord ='0' and Stypeid  in  (" + stypeList + ") and  ( billtype='66' )   ");
            #region 采购入库

                // This date range closes subquery e, whose WHERE began in the previous append; the
                // region markers do not affect the SQL text.
                strSql.Append(" and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')e, ");
                strSql.Append(" ( ");
                strSql.Append(" select Cast(Cast(isnull(SUM(totalqty) ,'0.00')as decimal(18,2)) as varchar(20)) purchaseqty,sum(BillIndex.totalmoney) purchasetotal from BillIndex where draft='0' and      ");
                strSql.Append(" billtype='34' and RedWord ='0' and Stypeid  in  (" + stypeList + ") and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')f, ");
                strSql.Append(" (select Cast(Cast(isnull(SUM(totalqty),'0.00')as decimal(18,2)) as varchar(20)) purtuiqty,sum(BillIndex.totalmoney) purtuitotal  from BillIndex where draft='0' and    ");
                strSql.Append(" billtype='6' and RedWord ='0' and Stypeid  in  (" + stypeList + ") and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')g , ");
            #endregion
                strSql.Append(" (select  Cast(sum(BillIndex.totalmoney) as decimal(18,2)) feiyongtotal   from BillIndex where draft='0' and    ");
                strSql.Append(" (billtype='36' or  billtype='158') and RedWord ='0' and Stypeid  in  (" + stypeList + ") and  BillDate>='" + EscapeSqlText(StartTime) + "' and BillDate<='" + EscapeSqlText(EndTime) + "')gh  ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }





        #endregion
        /// <summary>
        /// Adds a trading partner through the Gp_InsertB procedure, resolves its typeid by user
        /// code and full name, and runs follow-up steps. The existence check and update go through
        /// the interface chosen by editionname, while the insert, location and line steps run on
        /// this instance. Returns that typeid, or empty text when the procedure returns no rows.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1,
            string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason,
            string Image1, string Image2, string Image3 , string Longitude, string Latitude, string Distance, string LineID, string loginid,string GatherBTypeID)
        //往来单位新增或修改主方法
        {

            Dictionary<string, object> dic = new Dictionary<string, object>();

            DataTable dtresult = new DataTable();
            dic["Parid"] = Parid;
            dic["DbName"] = "Btype";
            dic["UserCode"] = UserCode;
            dic["FullName"] = FullName;
            // The short name is cut to six characters; a full name ABCDEFGH stores ABCDEF.
            dic["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;
            dic["Area"] = string.Empty;
            dic["TelAndAddress"] = TelAndAddress;
            dic["PostCode"] = string.Empty;
            dic["Person"] = string.Empty;
            dic["TaxNumber"] = string.Empty;
            dic["bankandacount"] = string.Empty;
            dic["Artotal00"] = "0";
            dic["Aptotal00"] = "0";
            dic["Comment"] = LinkComment1;
            dic["Client"] = "1";
            dic["ARLimit"] = "null";
            dic["ARLimitTime"] = "9999";
            dic["PaymentLTime"] = "9999";
            // The LinkTel1 argument is written to Tel1, while the LinkTel1 key below stays empty.
            dic["Tel1"] = LinkTel1;
            dic["Tel2"] = string.Empty;
            dic["Tel3"] = string.Empty;
            dic["WWW"] = string.Empty;
            dic["Email"] = string.Empty;
            dic["Fax"] = string.Empty;
            dic["Bank"] = string.Empty;
            dic["BankName"] = string.Empty;
            dic["LinkMan1"] = LinkMan1;
            dic["LinkSex1"] = "1";
            dic["LinkBirthDay1"] = string.Empty;
            dic["LinkJob1"] = string.Empty;
            dic["LinkCall1"] = string.Empty;
            dic["LinkTel1"] = string.Empty;
            dic["LinkMobile1"] = LinkMobile1;
            dic["LinkEMail1"] = string.Empty;
            dic["LinkPost1"] = string.Empty;
            dic["LinkAddress1"] = string.Empty;
            dic["LinkComment1"] = string.Empty;
            dic["LinkMan2"] = string.Empty;
            dic["LinkSex2"] = "1";
            dic["LinkBirthDay2"] = "1980-01-01 00:00:00";
            dic["LinkJob2"] = string.Empty;
            dic["LinkCall2"] = string.Empty;
            dic["LinkTel2"] = string.Empty;
            dic["LinkMobile2"] = string.Empty;
            dic["LinkEMail2"] = string.Empty;
            dic["LinkPost2"] = string.Empty;
            dic["LinkAddress2"] = string.Empty;
            dic["LinkComment2"] = string.Empty;
            dic["CreateDate"] = DateTime.Now.ToString();
            dic["SaleZeKou"] = "1";
            dic["BuyZeKou"] = "1";
            dic["PyCode"] = GetChineseSpell.Convert(FullName); //全文大写拼音专用函数
            dic["Price"] = "0";
            dic["AreaTypeID"] = "";
            dic["ifStype"] = "0";
            dic["etypeid"] = "";
            dic["buyprice"] = "0";
            dic["consignee"] = "";
            dic["consigneetel"] = "";
            dic["consigneeaddress"] = string.Empty;
            dic["valeditprice"] = "0";
            // GatherBTypeID goes into denominatedid; when it is empty, the partner is pointed at
            // its own typeid after the insert.
            dic["denominatedid"] = GatherBTypeID;
            dic["backlimitday"] = "0";
            dic["backpercent"] = "0";
            dtresult = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", dtresult, dic).Copy();
            string typeid = "";

            if (dtresult.Rows.Count > 0)
            {

                // Rows from the procedure only serve as a success signal; the id itself is read
                // back by user code and full name from column 0.
                typeid = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + EscapeSqlText(UserCode) + "' and fullname='" + EscapeSqlText(FullName) + "' ", 0);
                if (GatherBTypeID == "")
                {
                    // This runs before the try, so a failure here reaches the caller, unlike the
                    // follow-up steps below.
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + typeid + "'  where typeid='" + typeid + "' and deleted =0 ");
                }
                try
                {
                    // A typeid of "-1" skips every follow-up step but is still returned.
                    if (typeid != "-1")
                    {

                        BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

                        if (phoneInterface.UpdateCustomerifexists(DbName, typeid))
                        {
                            // TelAndAddress fills two address arguments and LinkMobile1 two phone
                            // arguments; the boolean result is not acted upon.
                            if (phoneInterface.UpdateCustomerupdate(DbName, typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            // Without an existing customer record the insert path runs. Unlike the
                            // update, it gets empty text as its second argument, receives loginid
                            // twice and has no pricetype.
                            UpdateCustomerinsertdatashenhe(DbName, "", typeid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);

                        }
                        //开启此功能时操作经纬度
                        if (Longitude.ToString() != "")
                        {
                            //插入或者修改经纬度
                            savedata(DbName, typeid, Longitude, Latitude);

                        }

                        // Line assignment only runs for a non-empty LineID. Any exception from
                        // these steps is swallowed by the empty catch, so typeid is still
                        // returned.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, typeid, LineID, loginid);

                        }

                    }
                }
                catch { }
                return typeid;
            }
            else
            {
                return typeid;
            }
        }

        /// <summary>
        /// 获取商品即时库存
        /// </summary>
        /// <param name="KTypeid">仓库ID</param>
        /// <param name="PTypeid">商品Typeid</param>
        /// <returns></returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            // An empty PTypeid or KTypeid leaves that filter out, so with both empty the query
            // lists stock of every product in every warehouse.
            string strWHere = "";

            StringBuilder strSql = new StringBuilder();


            if (PTypeid.ToString().Trim() != "")
            {
                strWHere += " AND P.typeId = '" + EscapeSqlText(PTypeid) + "'     ";

            }

            if (KTypeid.ToString().Trim() != "")
            {
                strWHere += " AND S.typeId = '" + EscapeSqlText(KTypeid) + "'  ";

            }



            strSql.Append(" SELECT GSQ.KTypeID AS KTypeID_,'' stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,GSQ.PTypeID as PTypeID_, ");
            strSql.Append(" p.UserCode AS PUserCode,p.FullName AS PFullName,Cast(Sum(GSQ.Qty) as decimal(18,2)) as Qty, ");
            strSql.Append("Cast(GS.Price as decimal(16,2)) as CostPrice,GSQ.GoodsNumber,   ");
            strSql.Append(" convert(varchar(100),GSQ.ProduceDate,120) as ProduceDate,  Convert(varchar(100),GSQ.ValidDate,120) as ValidDate,  ");
            strSql.Append(" gs.GoodsOrder   ");

            //过滤库存帐为0的数据
            strSql.Append("  FROM Stock S,ptype p,GOODSSTOCKS_QTY GSQ ");
            // The LEFT JOIN binds to GOODSSTOCKS_QTY, the last table in the comma list, so that
            // table has to come last; Stock and ptype are matched through the WHERE clause.
            strSql.Append(" LEFT JOIN GoodsStocks GS ON GS.PtypeId=GSQ.PTypeID AND GS.KtypeId=GSQ.KTypeID   ");
            // When the costing value in sysdata is anything but "0", GoodsStocks is also matched
            // on batch number, price, produce date and valid date, so each quantity row takes its
            // own batch's cost. With "0" the match is by product and warehouse only.
            if (SQLDBManger.getDbHelper(DbName).sqltoname("SELECT SubValue FROM dbo.sysdata WHERE SubName='costing'", 0) != "0")
            {
                strSql.Append(" AND GS.GoodsNumber=GSQ.GoodsNumber AND GS.Price=GSQ.GoodsCostPrice   AND GSQ.ProduceDate = GS.ProduceDate AND GSQ.ValidDate = GS.ValidDate  ");
            }
            // Rows with zero quantity are dropped before grouping.
            strSql.Append("  WHERE S.typeId=GSQ.KTypeID  AND p.typeId=GSQ.PTypeID and GSQ.Qty<>0");
            strSql.Append("      " + strWHere);

            // Grouping on batch number, dates and cost price gives one row per product, warehouse,
            // batch and price, with Qty summed inside it.
            strSql.Append(" Group by S.STypeID,GSQ.KTypeID,GSQ.PTypeID,S.FullName,GSQ.GoodsNumber,GSQ.ProduceDate,  ");
            strSql.Append(" GSQ.ValidDate,GS.OutFactoryDate,GS.Price,s.UserCode,s.FullName,p.FullName,p.UserCode,gs.GoodsOrder ");
          


            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

        #endregion
    }
}
