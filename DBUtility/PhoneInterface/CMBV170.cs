/*
 * Serves a phone-facing interface over an inventory database by overriding operations of CMBV165:
 * adding a product from JSON together with its unit and image rows, adding a customer and
 * recording its follow-up data, listing a product's serial numbers in stock and a serial number's
 * history across bills, and reporting bills for approval. Every method gets its database helper
 * from SQLDBManger.getDbHelper(DbName) and builds SQL text by string concatenation. Text values
 * pass through SqlValue and comma-separated bill ids pass through SqlIdList before they are put
 * into that text. Writes happen in a fixed order: the main record is created by a stored procedure
 * first, and dependent rows are written only after its new typeId has been obtained.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Reflection.Emit;
using DBUtility.DBManager;
using System.Drawing;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.IO.Compression;
using System.Globalization;

namespace DBUtility.PhoneInterface
{
   /// <summary>
   /// Overrides five members of CMBV165 and adds two private static helpers that shape values for
   /// SQL text; everything else comes from the base class.
   /// </summary>
   internal class CMBV170 : CMBV165
   {
       #region 新增产品
       /// <summary>
       /// Returns the new product's typeId as text, or an empty string when the product cannot be
       /// confirmed. The stored procedure runs first. Unit rows and images follow only when a
       /// typeId was obtained, and errors in those later steps are swallowed, so a non-empty result
       /// means the product row exists, not that every unit or image was written.
       /// </summary>
       public override string InsertPtype(string DbName, string BelratorValue)
       {
           Dictionary<string, object> d = new Dictionary<string, object>();
           DataTable dtString = new DataTable();
           //解析输入的json串
           Model.JsonClass.InsertP Ptype = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
           // Each key and value is passed to sql_table_hhc165 together with the procedure name.
           // Values not taken from the request are fixed defaults written as text, such as "0"
           // flags, empty custom fields and a fixed InputNo.
           Dictionary<string, object> logstr = new Dictionary<string, object>();
           logstr["Parid"] = Ptype.Parid;
           logstr["dbname"] = "Ptype";
           logstr["FullName"] = Ptype.FullName;
           logstr["Btypeid"] = Ptype.BTypeID_;
           logstr["Ktypeid"] = "";
           logstr["SafeDaycount"] = "0";
           logstr["GoodsProp"] = "00001";
           logstr["Name"] = Ptype.FullName;
           logstr["UserCode"] = Ptype.UserCode;
           logstr["Standard"] = Ptype.Standard;
           logstr["Type"] = Ptype.Type;
           logstr["Area"] = Ptype.Area;
           logstr["Unit1"] = Ptype.Unit1;
           logstr["Unit2"] = Ptype.Unit2;
           logstr["Unit3"] = Ptype.Unit3;
           logstr["UnitFz"] = "";
           // The procedure's rate slots are filled from the request's UnitRate2 and UnitRate3, and
           // an empty rate becomes "1". For example, UnitRate2 "12" with UnitRate3 "" gives
           // UnitRate1 "12" and UnitRate2 "1".
           logstr["UnitRate1"] = (Ptype.UnitRate2.ToString() == "") ? "1" : Ptype.UnitRate2;
           logstr["UnitRate2"] = (Ptype.UnitRate3.ToString() == "") ? "1" : Ptype.UnitRate3;
           logstr["LifeMonth"] = "0";
           logstr["LifeDay"] = "0";
           logstr["CostMode"] = "0";
           logstr["Comment"] = Ptype.Comment;
           logstr["namepy"] = Ptype.NamePy;
           // Only SalePrice1 to SalePrice6 reach the procedure. SalePrice7 to SalePrice10 are
           // written only into the unit rows further down.
           logstr["preprice1"] = Ptype.SalePrice1;
           logstr["preprice2"] = Ptype.SalePrice2;
           logstr["preprice3"] = Ptype.SalePrice3;
           logstr["preprice4"] = Ptype.SalePrice4;
           logstr["preprice5"] = Ptype.SalePrice5;
           logstr["preprice6"] = Ptype.SalePrice6;
           // The retail price goes into the price9 slot, and the request's LowSalePrice becomes
           // MinSalePrice.
           logstr["price9"] = Ptype.RetailPrice;
           logstr["MinSalePrice"] = Ptype.LowSalePrice;
           logstr["QuotePrice"] = "0";
           logstr["uselistcode"] = "0";
           logstr["Assist"] = "0";
           logstr["Serial"] = "0";
           logstr["classp2"] = "0";
           logstr["BrandType"] = "";
           logstr["deleted"] = "0";
           logstr["CostPrice"] = "0";
           logstr["IsTaxPrice"] = "0";
           logstr["SafeQty"] = "0";
           logstr["bPurchase"] = "0";
           logstr["bProduce"] = "0";
           logstr["bConsign"] = "0";
           logstr["BeforeDate"] = "0";
           logstr["Custom1"] = "";
           logstr["Custom2"] = "";
           logstr["Custom3"] = "";
           logstr["Custom4"] = "";
           logstr["Custom5"] = "";
           logstr["Workshop"] = "";
           logstr["UnitOther"] = "";
           logstr["PTypeID"] = "";
           logstr["WorkPlanVchCode"] = "0";
           logstr["bBlockNo"] = "0";
           logstr["bCustom1"] = "0";
           logstr["bCustom2"] = "0";
           logstr["bCustom3"] = "0";
           logstr["bCustom4"] = "0";
           logstr["RefPrice"] = "0";
           logstr["ManSerialNum"] = "0";
           logstr["DefInUnit"] = "0";
           logstr["DefOutUnit"] = "0";
           logstr["Comment1"] = "";
           logstr["Comment2"] = "";
           logstr["Comment3"] = "";
           logstr["Comment4"] = "";
           logstr["Comment5"] = "";
           logstr["Comment6"] = "";
           logstr["Comment7"] = "";
           logstr["Comment8"] = "";
           logstr["BarCode"] = "";

           logstr["BarCode1"] = "";
           logstr["BarCode2"] = "";
           logstr["ShelfLife"] = "";
           logstr["TakeOut"] = "";
           logstr["Tax"] = "1";
           logstr["InputNo"] = "会计主管";
           logstr["ProduceBeforeDay"] = "1";
           logstr["ConsignBeforeDay"] = "1";
           logstr["DefPandianUnit"] = "1";
           // Copy() detaches the result from the helper's table. The first cell of its first row
           // is read later as the new typeId.
           dtString = SQLDBManger.getDbHelper(DbName).sql_table_hhc165("P_BAS_InsertP", dtString, logstr).Copy();

           string retStr = "";//新增商品后的Typeid
           // UserCode is quote-doubled and looked up in ptype, and the procedure's first result
           // cell is accepted only when exactly one product carries that code. When no product or
           // more than one product matches, retStr stays empty and nothing else is written.
           string s1 = " select typeId from ptype where UserCode='" + SqlValue(Ptype.UserCode) + "' ";
           if (SQLDBManger.getDbHelper(DbName).Query(s1).Tables[0].Rows.Count == 1)
           {
               retStr = dtString.Rows[0][0].ToString();
           }
           // An empty retStr skips every unit and image write, and the empty string is returned.
           if (retStr.Trim() != "")//如果商品成功新增后才能往商品明细、图片插入数据
           {
               // Any exception below that is not caught by an inner try ends the rest of the unit
               // and image work without notice, and retStr is still returned. This includes bad
               // price text, a failed first unit insert, or a bad image.
               try
               {
                   double saleprice1 = 0;
                   double saleprice2 = 0;
                   double saleprice3 = 0;
                   double saleprice4 = 0;
                   double saleprice5 = 0;
                   double saleprice6 = 0;
                   double saleprice7 = 0;
                   double saleprice8 = 0;
                   double saleprice9 = 0;
                   double saleprice10 = 0;
                   double retailprice = 0;
                   // An empty price text becomes "0" before parsing. double.Parse uses the current
                   // culture, so text it cannot read throws into the outer catch.
                   saleprice1 = double.Parse((Ptype.SalePrice1.ToString() == "") ? "0" : Ptype.SalePrice1.ToString());
                   saleprice2 = double.Parse((Ptype.SalePrice2.ToString() == "") ? "0" : Ptype.SalePrice2.ToString());
                   saleprice3 = double.Parse((Ptype.SalePrice3.ToString() == "") ? "0" : Ptype.SalePrice3.ToString());
                   saleprice4 = double.Parse((Ptype.SalePrice4.ToString() == "") ? "0" : Ptype.SalePrice4.ToString());
                   saleprice5 = double.Parse((Ptype.SalePrice5.ToString() == "") ? "0" : Ptype.SalePrice5.ToString());
                   saleprice6 = double.Parse((Ptype.SalePrice6.ToString() == "") ? "0" : Ptype.SalePrice6.ToString());
                   saleprice7 = double.Parse((Ptype.SalePrice7.ToString() == "") ? "0" : Ptype.SalePrice7.ToString());
                   saleprice8 = double.Parse((Ptype.SalePrice8.ToString() == "") ? "0" : Ptype.SalePrice8.ToString());
                   saleprice9 = double.Parse((Ptype.SalePrice9.ToString() == "") ? "0" : Ptype.SalePrice9.ToString());
                   saleprice10 = double.Parse((Ptype.SalePrice10.ToString() == "") ? "0" : Ptype.SalePrice10.ToString());
                   retailprice = double.Parse((Ptype.RetailPrice.ToString() == "") ? "0" : Ptype.RetailPrice.ToString());

                   string str1 = "";
                   // The base unit (nUnit 1) is written with UnitRate 1, the unparsed base prices
                   // and the request's barcode. It is the only unit row that gets a barcode.
                   if (Ptype.Unit1.Trim() != "")
                   {

                       // The ten trade prices and the retail price are written as double text in
                       // the current culture, inside quotes, and the column types convert them.
                       str1 = " insert into T_Jxc_PtypeUnit( BarCode,  PtypeId,nUnit,UnitName,UnitRate,RetailPrice,TradePrice1,TradePrice2,TradePrice3,TradePrice4," +
                      " TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) " +
               " values('" + SqlValue(Ptype.Barcode) + "','" + (retStr) + "','1','" + SqlValue(Ptype.Unit1.Trim()) + "','1','" + retailprice + "','" + saleprice1.ToString() + "','" + saleprice2.ToString() +
               "','" + saleprice3.ToString() + "','" + saleprice4.ToString() + "','" + saleprice5.ToString() + "','" + saleprice6.ToString() + "','" + saleprice7.ToString() +
               "','" + saleprice8.ToString() + "','" + saleprice9.ToString() + "','" + saleprice10.ToString() + "') ";
                       SQLDBManger.getDbHelper(DbName).ExecuteSql(str1.ToString());
                   }

                   // The second unit's prices are the base prices multiplied by UnitRate2, and an
                   // empty rate counts as 1. For example, SalePrice1 "5" with UnitRate2 "12"
                   // stores TradePrice1 60 and nUnit 2.
                   if (Ptype.Unit2.Trim() != "")
                   {
                       // A failure here, such as a non-numeric rate or a rejected insert, is
                       // ignored, and the third unit is still attempted.
                       try
                       {
                           saleprice1 = double.Parse((Ptype.SalePrice1.ToString() == "") ? "0" : Ptype.SalePrice1.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice2 = double.Parse((Ptype.SalePrice2.ToString() == "") ? "0" : Ptype.SalePrice2.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice3 = double.Parse((Ptype.SalePrice3.ToString() == "") ? "0" : Ptype.SalePrice3.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice4 = double.Parse((Ptype.SalePrice4.ToString() == "") ? "0" : Ptype.SalePrice4.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice5 = double.Parse((Ptype.SalePrice5.ToString() == "") ? "0" : Ptype.SalePrice5.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice6 = double.Parse((Ptype.SalePrice6.ToString() == "") ? "0" : Ptype.SalePrice6.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice7 = double.Parse((Ptype.SalePrice7.ToString() == "") ? "0" : Ptype.SalePrice7.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice8 = double.Parse((Ptype.SalePrice8.ToString() == "") ? "0" : Ptype.SalePrice8.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice9 = double.Parse((Ptype.SalePrice9.ToString() == "") ? "0" : Ptype.SalePrice9.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           saleprice10 = double.Parse((Ptype.SalePrice10.ToString() == "") ? "0" : Ptype.SalePrice10.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));
                           retailprice = double.Parse((Ptype.RetailPrice.ToString() == "") ? "0" : Ptype.RetailPrice.ToString()) * double.Parse((Ptype.UnitRate2.ToString() == "" ? "1" : Ptype.UnitRate2.ToString()));

                           StringBuilder str2 = new StringBuilder();
                           str2.Append(" insert into T_Jxc_PtypeUnit(PtypeId,nUnit,RetailPrice,UnitName,UnitRate,TradePrice1,TradePrice2,TradePrice3,TradePrice4, ");

                           // The UnitRate column receives the request's UnitRate2 text as given,
                           // or "1" when it is empty. It is the same factor that scaled the prices
                           // above.
                           str2.Append(" TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9, tradeprice10) " +
                               " values('" + (retStr) + "','2','" + retailprice + "','" + SqlValue(Ptype.Unit2.ToString().Trim()) + "','" + (Ptype.UnitRate2 == "" ? "1" : Ptype.UnitRate2) + "','" + saleprice1.ToString() +
                              "','" + saleprice2.ToString() + "','" + saleprice3.ToString() + "','" + saleprice4.ToString() + "','" + saleprice5.ToString() + "','" + saleprice6.ToString() +
                              "','" + saleprice7.ToString() + "','" + saleprice8.ToString() + "','" + saleprice9.ToString() + "','" + saleprice10.ToString() + "') ");
                           SQLDBManger.getDbHelper(DbName).ExecuteSql(str2.ToString());
                       }
                       catch
                       {
                       }
                   }
                   // The third unit multiplies the base prices by UnitRate3, not by the second
                   // unit's prices. So UnitRate3 is taken relative to the base unit: SalePrice1
                   // "5" with UnitRate3 "120" stores 600.
                   if (Ptype.Unit3.Trim() != "")
                   {
                       try
                       {
                           saleprice1 = double.Parse((Ptype.SalePrice1.ToString() == "") ? "0" : Ptype.SalePrice1.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice2 = double.Parse((Ptype.SalePrice2.ToString() == "") ? "0" : Ptype.SalePrice2.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice3 = double.Parse((Ptype.SalePrice3.ToString() == "") ? "0" : Ptype.SalePrice3.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice4 = double.Parse((Ptype.SalePrice4.ToString() == "") ? "0" : Ptype.SalePrice4.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice5 = double.Parse((Ptype.SalePrice5.ToString() == "") ? "0" : Ptype.SalePrice5.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice6 = double.Parse((Ptype.SalePrice6.ToString() == "") ? "0" : Ptype.SalePrice6.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice7 = double.Parse((Ptype.SalePrice7.ToString() == "") ? "0" : Ptype.SalePrice7.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice8 = double.Parse((Ptype.SalePrice8.ToString() == "") ? "0" : Ptype.SalePrice8.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice9 = double.Parse((Ptype.SalePrice9.ToString() == "") ? "0" : Ptype.SalePrice9.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           saleprice10 = double.Parse((Ptype.SalePrice10.ToString() == "") ? "0" : Ptype.SalePrice10.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));
                           retailprice = double.Parse((Ptype.RetailPrice.ToString() == "") ? "0" : Ptype.RetailPrice.ToString()) * double.Parse((Ptype.UnitRate3.ToString() == "" ? "1" : Ptype.UnitRate3.ToString()));

                           string str3 = " insert into T_Jxc_PtypeUnit(PtypeId,nUnit,UnitName,UnitRate,RetailPrice,TradePrice1,TradePrice2,TradePrice3,TradePrice4,TradePrice5,tradeprice6,TradePrice7,tradeprice8,TradePrice9,  tradeprice10) " +
               " values('" + (retStr) + "','3','" + SqlValue(Ptype.Unit3.Trim()) + "','" + (Ptype.UnitRate3 == "" ? "1" : Ptype.UnitRate3) + "','" + retailprice + "','" + saleprice1.ToString() + "','" + saleprice2.ToString() +
               "','" + saleprice3.ToString() + "','" + saleprice4.ToString() + "','" + saleprice5.ToString() + "','" + saleprice6.ToString() + "','" + saleprice7.ToString() +
               "','" + saleprice8.ToString() + "','" + saleprice9.ToString() + "','" + saleprice10.ToString() + "') ";
                           SQLDBManger.getDbHelper(DbName).ExecuteSql(str3.ToString());
                       }
                       catch
                       {
                       }
                   }

                   // CMBV13.ToDataTable turns ImageList into rows. The loop reads each row's Image
                   // column as base64 text and its NubCount column as the image slot.
                   DataTable dtimage = new DataTable();
                   dtimage = CMBV13.ToDataTable(Ptype.ImageList);
                   int icount = dtimage.Rows.Count;
                   for (int i = 0; i < dtimage.Rows.Count; i++)
                   {
                       // Blank image entries are skipped, but i still advances, so file names and
                       // inserted positions keep each image's position in the list.
                       if (string.IsNullOrEmpty(dtimage.Rows[i]["Image"].ToString().Trim())) { continue; }

                       // Convert.FromBase64String throws FormatException on text that is not valid
                       // base64, and Image.FromStream throws ArgumentException on bytes that are
                       // not an image. Neither is caught inside the loop, so either one ends all
                       // remaining images through the outer catch.
                       System.Drawing.Bitmap bit = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(dtimage.Rows[i]["Image"].ToString().Trim())));
                       string path;
                       // Files are kept under UserData\ptype in the application's root folder, and
                       // that folder is created on first use.
                       path = HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                       if (!Directory.Exists(path))
                       {
                           Directory.CreateDirectory(path);
                       }
                       // The file name joins FullName, UserCode and the 1-based position, with
                       // every character invalid in a file name replaced by "_". For example,
                       // FullName "A/B", UserCode "01" and i 0 give "A_B011".
                       string fileName = string.Join("_", (Ptype.FullName + Ptype.UserCode + (i + 1)).Split(Path.GetInvalidFileNameChars()));
                       // url is the physical path used to read the file back, and sql_ is the
                       // relative path handed to Server.MapPath for saving. Saving goes through
                       // HttpContext.Current, so this code needs an active request.
                       string url = HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + fileName + ".jpg";
                       string sql_ = @"UserData/ptype/" + fileName + ".jpg";
                       //将流保持到服务器里
                       bit.Save(HttpContext.Current.Server.MapPath(sql_));
                       // The bitmap is released before the saved file is opened again for reading.
                       bit.Dispose();
                       // The bytes stored in the database are read back from the saved file, so
                       // they are the re-encoded output of Bitmap.Save and not the uploaded base64
                       // bytes.
                       FileStream fs1 = new FileStream(url, FileMode.Open);
                       byte[] filebit = new byte[fs1.Length];
                       filebit = new BinaryReader(fs1).ReadBytes(System.Convert.ToInt32(fs1.Length));
                       fs1.Close();
                       // A failure writing Belrator_PtypeImage is ignored, and the xw_image and
                       // PTypeGraph step below still runs for the same image.
                       try
                       {
                           // The existing row is looked up by product id and the request's
                           // NubCount. A new row is instead inserted with the 1-based list
                           // position i+1, so a later upload finds it again only when NubCount
                           // equals that position.
                           string imageSql = "select * from Belrator_PtypeImage where ptypeid_='"+ (retStr) + "'  and NubCount='"+ SqlValue(dtimage.Rows[i]["NubCount"].ToString())+"'  ";
                           if (SQLDBManger.getDbHelper(DbName).Query(imageSql).Tables[0].Rows.Count > 0)
                           {
                               imageSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + (retStr) + "' and  NubCount='" + SqlValue(dtimage.Rows[i]["NubCount"].ToString())+"'  ";

                           }
                           else {
                               // The insert lists no columns, so its values (product id, position,
                               // image, current time as text) must follow the table's column
                               // order.
                               imageSql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')",retStr,(i+1),DateTime.Now.ToString());
                           }
                           // Writre binds filebit to the @image parameter of the statement.
                           SQLDBManger.getDbHelper(DbName).Writre(imageSql, filebit);

                       }
                       catch
                       {
                       }
                       // A separate try keeps a failure in this second image store from stopping
                       // the loop, so the next image is still processed.
                       try
                       {
                           // PTypeGraph numbers images from zero, so GraphOrder is NubCount minus
                           // one: NubCount "1" looks up GraphOrder 0. A NubCount that is not an
                           // integer makes int.Parse throw, and the catch below ignores it.
                           string xwImageSql = "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + (retStr) + "' AND GraphOrder='"+(int.Parse(dtimage.Rows[i]["NubCount"].ToString().Trim())-1)+"'  ";
                           DataTable dt = SQLDBManger.getDbHelper(DbName).Query(xwImageSql).Tables[0];
                          
                           // When the product already has a graph row in this slot, only the
                           // linked xw_image row's Img is replaced, and no new link is made.
                           if (dt.Rows.Count>0)
                           {
                               xwImageSql = "  update  xw_image set Img=@image where   ord='" + (dt.Rows[0]["xwImageOrder"].ToString().Trim()) + "' ";
                               SQLDBManger.getDbHelper(DbName).Writre(xwImageSql, filebit);
                           }
                           else
                           {
                               // A new xw_image row is inserted first, and its ord is read back
                               // afterwards to build the PTypeGraph link.
                               xwImageSql = string.Format("insert into  xw_image(Img ) values( @image  )", retStr);
                               SQLDBManger.getDbHelper(DbName).Writre(xwImageSql, filebit);
                               int IMageOrder = 0;
                               // The highest ord is taken as the id of the row just inserted.
                               // ISNULL turns an empty table's MAX into 0.
                               string strss1 = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                               DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strss1).Tables[0];
                               if (dt2.Rows.Count > 0)
                               {
                                   IMageOrder = int.Parse(dt2.Rows[0][0].ToString());
                               }
                               else
                               {
                                   IMageOrder++;
                               }
                               // The link row ties the product and its zero-based slot to the
                               // xw_image ord found above.
                               xwImageSql = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('" + (retStr) + "','"+ (int.Parse(dtimage.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','"+IMageOrder+"') ";
                               SQLDBManger.getDbHelper(DbName).Writre(xwImageSql, filebit);
                           }
                         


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
           // An empty string means the product was not confirmed. Any other value is the new
           // typeId, whatever happened to the units and images.
           return retStr;

       }
       #endregion


        #region 新增客户
        /// <summary>
        /// 新增客户 
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="editionname">版本名称</param>
        /// <param name="Parid">父id</param>
        /// <param name="UserCode">商家代码</param>
        /// <param name="FullName">商家名称</param>
        /// <param name="TelAndAddress">商店地址</param>
        /// <param name="LinkMan1">联系人</param>
        /// <param name="LinkMobile1">手机号</param>
        /// <param name="LinkTel1">固定电话</param>
        /// <param name="LinkComment1">备注</param>
        /// <param name="pricetype">价格类型</param>
        /// <param name="UpdateReason">更新原因</param>
        /// <param name="GatherBTypeID">结算客户ID</param>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude,
string   Distance, string LineID,string loginid,string GatherBTypeID)
        {
            // Builds the parameters for P_BAS_InsertB and sends them through sql_table_cm. Some
            // request fields land in differently named slots: LinkTel1 goes to Area, LinkMan1 to
            // Person, LinkMobile1 to Mobile, GatherBTypeID to SettleId, and FullName fills both
            // FullName and Name.
            Dictionary<string, object> d = new Dictionary<string, object>();
            DataTable dtString = new DataTable();
            d["Parid"] = Parid;
            d["dbname"] = "Btype";
            d["FullName"] =FullName;
            d["Name"] = FullName;
            d["UserCode"] = UserCode;
            d["Area"] = LinkTel1;
            d["TelAndAddress"] =TelAndAddress;
            d["PostCode"] = string.Empty;
            d["Person"] =LinkMan1;
            d["TaxNumber"] = string.Empty;
            d["Account"] = string.Empty;
            d["Artotal00"] = "0";
            d["Aptotal00"] = "0";
            d["Comment"] = LinkComment1;
            d["namepy"] = string.Empty;
            d["isclient"] = "1";
            d["SettleId"] = GatherBTypeID;
            d["AreatypeId"] = string.Empty;
            d["fax"] = string.Empty;
            // The request's price type code picks the customer's preprice level. "00001" to
            // "00005" map to "2" to "6", "88881" maps to "19" and "88888" maps to "7"; for
            // example, "00003" gives "4". Any other code, including null, leaves preprice as an
            // empty string.
            string pricetype1 ="";
          
            if (pricetype =="00001")
            {
                pricetype1 = "2";
            }
                else       if (pricetype == "00002")
            {
                pricetype1 = "3";
            }
                else          if (pricetype == "00003")
            {
                pricetype1 = "4";
            }

                else            if (pricetype == "00004")
            {
                pricetype1 = "5";
            }

                else          if (pricetype == "00005")
            {
                pricetype1 = "6";
            }
                else          if (pricetype == "88881")
            {
                pricetype1 = "19";
            }
            else if (pricetype == "88888")
            {
                pricetype1 = "7";
            }
            d["preprice"] =pricetype1;
            d["upperlimit"] = "0";
            d["aplimit"] = "0";
            d["Rdate"] = "0";
            d["deleted"] = "0";
            d["BankAcount"] = string.Empty;
            d["Email"] = string.Empty;
            d["ETypeID"] = ETypeID;
            d["isWeiWai"] = "0";
            d["AttnID"] = string.Empty;
            d["TaxRegNum"] = string.Empty;
            d["Mobile"] = LinkMobile1;
            d["SettleMode"] = "0";
            d["Comment1"] = string.Empty;
            d["Comment2"] = string.Empty;
            d["Comment3"] = string.Empty;
            d["Comment4"] = string.Empty;
            d["Comment5"] = string.Empty;
            d["Comment6"] = string.Empty;
            d["Comment7"] = string.Empty;
            d["Comment8"] = string.Empty;
            d["bQuality"] = "0";
            d["NewTypeID"] = "";
            d["InputNo"] = "会计主管";
            // A non-empty result table from the procedure is the only sign of success that is
            // checked. An empty table skips all follow-up work, and the empty retStr is returned.
            dtString = SQLDBManger.getDbHelper(DbName).sql_table_cm("P_BAS_InsertB", dtString, d).Copy();
           
            string retStr = "";//新增客户后的Typeid
            if (dtString.Rows.Count > 0)
            {
                if (dtString.Rows.Count > 0)
                {
                    // The new typeid is looked up by UserCode and FullName together, both
                    // quote-doubled. sqltoname reads column 0 of the result.
                    retStr = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlValue(UserCode) + "' and fullname='" + SqlValue(FullName) + "' ", 0);
                }
                // Failures in the follow-up steps are swallowed. The customer row already exists
                // at this point and its id is still returned.
                try
                {
                    // A retStr of "-1" is treated as no id found. It skips every follow-up step
                    // but is still returned to the caller.
                    if (retStr != "-1")
                    {
                        // The existence check and the update go through the implementation chosen
                        // for editionname. The insert branch below calls this class's own
                        // inherited UpdateCustomerinsertdatashenhe.
                        BasePhoneInterface BPI = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        // When an update record already exists for this customer it is updated,
                        // and the update's result is ignored. TelAndAddress and LinkMobile1 are
                        // each passed in two argument positions.
                        if (BPI.UpdateCustomerifexists(DbName, retStr))
                        {
                            if (BPI.UpdateCustomerupdate(DbName, retStr, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            // When no record exists, a new one is inserted, with loginid passed in
                            // two positions and an empty string as the second argument.
                            UpdateCustomerinsertdatashenhe(DbName, "", retStr, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-empty. A null Longitude
                        // throws here and is caught, which skips the LineID step as well.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, retStr, Longitude, Latitude);
                        }
                        //插入新的客户基础资料信息新添加字段保存专用表    
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            // Runs after the update or insert above and the coordinate save, using
                            // the same retStr and loginid.
                            insertnewbtypeid(DbName, retStr, LineID, loginid);

                        }
                 
                    }


                }
                catch
                {


                }

             
                return retStr;
            }
            return retStr;
        }
        #endregion
       #region 获取库存序列号
       /// <summary>
       /// Lists each serial number held in GoodsStocksSN for one product, with product code,
       /// product name and warehouse name. The State text is fixed and the customer and time
       /// columns are blank. Rows are kept only when a joined DlySN line has draft=2. An empty
       /// STypeID_ or KtypeId adds no condition.
       /// </summary>
       public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
       {
           DataTable dt = new DataTable();

           string strSerach = "";

           if (STypeID_ != "")
           {
               strSerach = strSerach + " and g.STypeID='" + SqlValue(STypeID_) + "'";
           }

           if (KtypeId != "")
           {
               strSerach = " and ds.KtypeId='" + SqlValue(KtypeId) + "'";
           }
           StringBuilder sbr = new StringBuilder();
           // PtypeId and the optional conditions are placed into the fixed query by string.Format,
           // and the product id is quote-doubled before it is inserted.
           sbr.Append(string.Format(@"
                                select  ds.SN Serial,p.UserCode PUserCode,p.FullName PFullName,'库存中' as State,s.fullname SFullName,'' BFullName,   
                                '' InKtypeTime,ds.Comment Comment, ds.PtypeId,ds.KtypeId,	ds.Custom1 as FTypeId,ds.Custom2 as STypeId,ds.BlockNo,ds.ProDate  
                                from GoodsStocksSN ds   
                                left join dbo.ptype p on ds.ptypeid = p.typeid 
                                LEFT join stock s on s.typeId=ds.KtypeId   
                                 LEFT JOIN  DlySN dn ON ds.SN=dn.SN
                                 LEFT JOIN Dlyndx ndx on  ndx.Vchcode=dn.VchCode and ndx.VchType=dn.VchType
                                where    dn.draft=2    AND   p.typeId='{0}' {1}", SqlValue(PtypeId), strSerach));
           // sql_table fills dt with the rows and returns it.
           return SQLDBManger.getDbHelper(DbName).sql_table(sbr.ToString(), dt);
       }
       #endregion

       #region 商品在线查询，获取商品序列号流水
       /// <summary>
       /// Returns every posted bill line that carries the given serial number, with bill date, bill
       /// type name, customer name, warehouse and product, ordered by date. Only lines with Redword
       /// 'F' on bills with draft 2 are included, and a bill without a customer shows an empty
       /// BFullName.
       /// </summary>
       public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
       {
           DataTable dt = new DataTable();

           string wheresql = "";
           StringBuilder sbSql = new StringBuilder();
           // PType, VchType, Stock, DlySN and Dlyndx are joined in the WHERE clause, so a line
           // whose bill type, warehouse or product is missing from those tables is dropped. BType
           // and Employee are outer joins and drop nothing.
           sbSql.Append(@"Select Dn.Date as BillDate,N.Name as BillName,ISNULL(B.FullName,'') as BFullName,
                                         SE.KTypeID AS KTypeId ,   
	                                     S.FullName as SFullName,P.FullName as PFullName
                                         ,Se.Sn From PType P,VchType N, Stock S,DlySN Se,Dlyndx Dn LEFT JOIN BType B On B.TypeID=Dn.BTypeID 
                                                LEFT JOIN Employee E on E.TypeID=Dn.ETypeID 
                                         Where SE.VchType= N.VchType and S.TypeID=Se.KtypeID 
                                         AND Dn.Vchcode=Se.VchCode AND Redword='F' AND Dn.draft='2' " + wheresql + @"
                                         and Se.PTypeID=P.TypeID  AND Se.Sn='" + SqlValue(PTypeSerial) + @"'
                                         Order By Dn.Date,Se.Sn ");

           return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
       }
       #endregion


       #region 审批的单据查询
       /// <summary>
       /// 审批的单据查询
       /// </summary>
       /// <param name="DbName">数据库名称</param>
       /// <param name="SortID">orderby</param>
       /// <param name="IsBusiness">单据状态</param>
       /// <param name="BillTypeID">单据类型</param>
       /// <param name="BillNumberID">单据id</param>
       /// <returns></returns>
       public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
       {
           string billName = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
           // BillTypeID is quote-doubled and BillNumberID is rebuilt by SqlIdList, so every IN
           // list below holds only integers. A bad id throws before any SQL runs. An empty list
           // produces IN (), which SQL Server rejects.
           BillTypeID = SqlValue(BillTypeID);
           BillNumberID = SqlIdList(BillNumberID);
           StringBuilder sbSql = new StringBuilder();
           // SortID "1" and "2" order by the absolute g.qty, descending and ascending, and "3" and
           // "4" order by a.Total, descending and ascending. Null or any other value adds no ORDER
           // BY.
           string Sort = "";
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   Sort = " order by abs(g.qty) desc ";

               }
               else if (SortID.ToString().Trim() == "2")
               {
                   Sort = " order by abs(g.qty) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   Sort = " order by a.Total desc  ";

               }
               else if (SortID.ToString().Trim() == "4")
               {
                   Sort = " order by a.Total asc  ";

               }
           }


           // IsBusiness picks the data source. "Wooldraft" reads drafts through BakDly,
           // "Woolaudit" and "Woolprocess" read posted bills through the detail tables and DLYA,
           // and "Woolorder" reads orders from DlyndxOrder. Any other value appends only a space
           // as the query text.
           if (IsBusiness == "Wooldraft")
           {
               //草稿
               if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")//盘点入库单、其他入库单、采购入库单
               {

                   // Draft bills of types 66, 4 and 35 report only money from the header. SumQty,
                   // FreeTotal and BillTotal are blank. SumTotal is a.Total and ReTotal its
                   // absolute value, both as decimal(22,8) text, so 12.5 comes back as
                   // 12.50000000.
                   sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");

                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" '' as SumQty , ");
                   sbSql.Append(@"  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   sbSql.Append(@"  ''  as FreeTotal , ");
                   sbSql.Append(@" '' as BillTotal ,  ");
                   sbSql.Append(@" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
                   // The image subquery takes the first jpg, png or jpeg accessory attached to any
                   // of the listed bills. It is joined ON 1=1, so every returned row carries the
                   // same FileName, or null when there is none.
                   sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                   sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                   sbSql.Append(@" T_Jxc_AccessoryFile Af ");
                   sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                   sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   sbSql.Append(@"  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   left join Stock d on a.ktypeid=d.typeId , ");

                   // g and h have no GROUP BY, so each is one row of totals over all listed bills
                   // and is cross-joined onto every bill. g.qty is used only by sort options 1 and
                   // 2.
                   sbSql.Append(@" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                   sbSql.Append(@" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");

                   sbSql.Append(@" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               }

               else if (BillTypeID == "36")//采购退货单
               {
                   // For draft bills of type 36, quantities and totals are grouped per bill. The w
                   // subquery supplies a payment account from the first BakDly line with usedtype
                   // 2, and BillImage is blank instead of an attachment.
                   sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");

                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" '' as SumQty , ");
                   sbSql.Append(@"  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(20)) END as SumTotal, ");
                   sbSql.Append(@"  ''  as FreeTotal , ");
                   sbSql.Append(@" '' as BillTotal ,  ");
                   sbSql.Append(@" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,w.PayATypeID, w.PayMoneyAccount ,'' BillImage ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId   ");
                   sbSql.Append(@"  LEFT JOIN  (select Vchcode,SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode  ");
                   sbSql.Append(@"  LEFT JOIN  (select Vchcode,SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode  ");
                   sbSql.Append(@"   LEFT JOIN  ( select TOP 1 b.Vchcode,a.FullName PayMoneyAccount,b.atypeid PayATypeID FROM BakDly b LEFT JOIN atypecw a ON a.typeId=b.atypeid where Vchcode in(" + BillNumberID + ") AND usedtype='2')w  ON w.Vchcode=a.Vchcode ");

                   sbSql.Append(@" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               }
               else if (BillTypeID == "21")//领料单
               {
                   // For type 21 the two warehouse columns are reversed compared with the other
                   // branches. kTypeID_ and KTypeName come from ktypeid2, while kTypeID2_ and
                   // KTypeName2 come from ktypeid.
                   sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID_ ,A.ktypeid kTypeID2_,S2.FullName KTypeName, ISNULL(d.FullName,'')as  KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName,    ");

                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" '' as SumQty , ");
                   sbSql.Append(@"  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(20)) END as SumTotal, ");
                   sbSql.Append(@"  ''  as FreeTotal , ");
                   sbSql.Append(@" '' as BillTotal ,  ");
                   sbSql.Append(@" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,w.PayATypeID, w.PayMoneyAccount ,'' BillImage ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId   ");
                   sbSql.Append(@"  LEFT JOIN  (select Vchcode,SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode  ");
                   sbSql.Append(@"  LEFT JOIN  (select Vchcode,SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode  ");
                   sbSql.Append(@"   LEFT JOIN  ( select TOP 1 b.Vchcode,a.FullName PayMoneyAccount,b.atypeid PayATypeID FROM BakDly b LEFT JOIN atypecw a ON a.typeId=b.atypeid where Vchcode in(" + BillNumberID + ") AND usedtype='2')w  ON w.Vchcode=a.Vchcode ");

                   sbSql.Append(@" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);

               }
               else
               {

                   
                   // For other draft types, PayMoneyAccount and PayATypeID are two scalar
                   // subqueries over the first matching BakDly line: usedtype 2, goodsno 0, and
                   // not the one excluded account id.
                   sbSql.Append(@" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + @"' and  ");
                   sbSql.Append(@" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + @"' and  ");
                   sbSql.Append(@" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");

                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                   sbSql.Append(@" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                   sbSql.Append(@"  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   // YouHui is the negated sum of usedtype 6 debit totals. FreeTotal is its
                   // absolute value and BillTotal is a.Total minus YouHui: a debit sum of -5 on a
                   // 100 total gives FreeTotal 5 and BillTotal 95. A bill without usedtype 6 rows
                   // gets null in both.
                   sbSql.Append(@"  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                   sbSql.Append(@" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(020))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                   // ReTotal is the absolute value of the negated sum of usedtype 2 line totals in
                   // BakDly, grouped per bill.
                   sbSql.Append(@" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
                   sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                   sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                   sbSql.Append(@" T_Jxc_AccessoryFile Af ");
                   sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                   sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   sbSql.Append(@"  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1    left join Stock d on a.ktypeid=d.typeId  ");
                   // Quantities are converted into each line's unit by dividing by that unit's
                   // rate: 24 base units recorded against a unit with rate 12 count as 2. Lines
                   // without a matching T_Jxc_PtypeUnit row divide by null and drop out of the
                   // SUM.
                   sbSql.Append(@" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                   sbSql.Append(@" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                 
                   sbSql.Append(@" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM BakDly ");
                   sbSql.Append(@" where  usedtype='2'  AND Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");

                   sbSql.Append(@" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               
               }
           }
           else if (IsBusiness == "Woolaudit" || IsBusiness == "Woolprocess")
           {
               //仓库确定、变更中的单据
               if (BillTypeID == "66"|| BillTypeID == "4" || BillTypeID == "35")//盘点入库单、其他入库单、采购入库单
               {
                   // Posted inbound bills of types 66, 4 and 35 show header money only, as in the
                   // draft case. g is summed over Dlybuy for all listed bills together and only
                   // affects sort options 1 and 2.
                   sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" '' as SumQty , ");
                   sbSql.Append(@" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   sbSql.Append(@" '' as FreeTotal , ");

                   sbSql.Append(@" '' as BillTotal ,  ");
                   sbSql.Append(@"  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName  ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId ");
                   sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                   sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                   sbSql.Append(@" T_Jxc_AccessoryFile Af ");
                   sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                   sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   sbSql.Append(@"  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1  , ");
                   sbSql.Append(@" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                   sbSql.Append(@" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                   sbSql.Append(@" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                   sbSql.Append(@" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");

                sbSql.Append(@"  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               }
               else if (BillTypeID == "36")//采购退货单
               {
                   // Posted bills of type 36 also cross-join M, the first DlyA usedtype 2 line
                   // with its account name and id. That gives every row the same payment account.
                   sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" '' as SumQty , ");
                   sbSql.Append(@" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   sbSql.Append(@" '' as FreeTotal , ");

                   sbSql.Append(@" '' as BillTotal ,  ");
                   sbSql.Append(@"  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName,m.FullName PayMoneyAccount,m.typeId PayATypeID   ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId ");
                   sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                   sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                   sbSql.Append(@" T_Jxc_AccessoryFile Af ");
                   sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                   sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   sbSql.Append(@"  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1  , ");
                   sbSql.Append(@" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                   sbSql.Append(@" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                   sbSql.Append(@" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                   sbSql.Append(@" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i, ");
                   sbSql.Append(@"   (select top 1 ac.fullname,ac.typeId  from DlyA c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + @"' and   ");
                   sbSql.Append(@"   ac.typeid=c.atypeid and c.atypeid!='000040000390000'     AND usedtype='2') M");
                   sbSql.Append(@"  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               }

               else
               {
                   // The detail table behind g depends on the bill type: Dlybuy for 34 and 6,
                   // Dlysale for 11 and 45, and DlyOther otherwise. For example, BillTypeID "11"
                   // sums Dlysale. The alias A inside that subquery names the detail table, not
                   // the header.
                   string seachstr = "DlyOther A ";
             

                   if (BillTypeID == "34" || BillTypeID == "6")//其他入库 采购入库
                   {
                       seachstr = "Dlybuy A";
                   }
                   else if (BillTypeID == "11" || BillTypeID == "45")//bill基本单出库单
                   {
                       seachstr = "Dlysale A";
                   }
                   // Unlike the draft branch, the payment account here comes from the posted dlya
                   // lines, not BakDly, and there is no goodsno condition.
                   sbSql.Append(@" select '' STypeID,  (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + @"' and  ");
                   sbSql.Append(@" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + @"' and  ");
                   sbSql.Append(@" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");

                   sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                   sbSql.Append(@" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                   sbSql.Append(@" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   sbSql.Append(@"  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                   sbSql.Append(@"  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                   sbSql.Append(@"  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                   sbSql.Append(@" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c  on a.btypeid=c.typeId  ");
                   sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
                   sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
                   sbSql.Append(@" T_Jxc_AccessoryFile Af ");
                   sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
                   sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   sbSql.Append(@"  AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   left join Stock d on a.ktypeid=d.typeId , ");
                   // g, h and i here have no GROUP BY, so each is a single total over all listed
                   // bills, cross-joined onto every returned bill.
                   sbSql.Append(@" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM "+ seachstr + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                   sbSql.Append(@" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                   sbSql.Append(@" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                   sbSql.Append(@" where  Vchcode in(" + BillNumberID + ")  AND usedtype='2') i ");

                   sbSql.Append(@"  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + Sort);
               }
           }
           else if (IsBusiness == "Woolorder")
           {

               // Order type codes are rewritten before they reach the vchtype filter: 301 becomes
               // 150 and 300 becomes 151.
               if (BillTypeID == "301")
               {
                   BillTypeID = "150";
               }
               if (BillTypeID == "300")
               {
                   BillTypeID = "151";
               }
               // isUsed is 1 when the order's lines have any positive total toqty, and 0
               // otherwise, including when gg finds no lines.
               sbSql.Append(@" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");

               sbSql.Append(@" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
               sbSql.Append(@" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
               // SumTotal is the sum of line discounttotal rather than the header total, and
               // ReTotal is always '0'.
               sbSql.Append(@"  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
               sbSql.Append(@"  '' as FreeTotal , ");
               sbSql.Append(@" '' as BillTotal ,  ");
               sbSql.Append(@"  '0' as ReTotal,img.img FileName  ");
               sbSql.Append(@" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId  ");
               sbSql.Append(@"  LEFT JOIN (SELECT TOP 1 Af.Accessory img,ndx.VchCode ");
               sbSql.Append(@" FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl, ");
               sbSql.Append(@" T_Jxc_AccessoryFile Af ");
               sbSql.Append(@" WHERE ndx.Id=Dl.ParId AND Af.Id=Dl.AccessoryFileId ");
               sbSql.Append(@" AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
               sbSql.Append(@" AND VchCode IN (" + BillNumberID + ") ) img ON 1=1   ");
               sbSql.Append(@"  left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
               sbSql.Append(@" BakDlyOrder   ");
               sbSql.Append(@" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
               sbSql.Append(@" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
               // The GROUP BY lists every selected non-aggregate column so the outer joins stay
               // one row per order. Sort is rewritten so that options 3 and 4 use g.Total, which
               // turns SortID "3" into order by g.Total desc.
               sbSql.Append(@" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype, c.typeId ,  a.date, c.usercode,c.fullname ,     ");
               sbSql.Append(@"  DE.usercode,DE.fullname ,  d.usercode,d.fullname,a.summary ,a.total,gg.ToQty ,a.inputno ,   ");
               sbSql.Append(@" E2.FullName ,b.FullName ,a.etypeid,a.ktypeid ,a.ProjectID,g.qty,g.Total,img.img    " + Sort.Replace("a.Total", "g.Total"));
           }
           else
           {
               sbSql.Append(@" ");
           }

           DataTable dt = new DataTable();

           // The same helper runs whichever query text was built and returns the filled table.
           return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
       }
       #endregion

       /// <summary>
       /// Doubles every single quote so the value stays inside a quoted SQL literal, turning
       /// O'Brien into O''Brien. Null is returned as null, and concatenation then contributes
       /// nothing.
       /// </summary>
       private static string SqlValue(string value)
       {
           return value == null ? null : value.Replace("'", "''");
       }

       /// <summary>
       /// Splits on commas, trims spaces and single quotes from each part, skips empty parts, and
       /// re-emits each part as a long in invariant format. For example, " '12', 7 ,," gives
       /// "12,7". Text that is not an integer throws FormatException, a value beyond long throws
       /// OverflowException, and input with no parts gives an empty string.
       /// </summary>
       private static string SqlIdList(string value)
       {
           if (value == null) return null;
           List<string> ids = new List<string>();
           foreach (string part in value.Split(','))
           {
               string p = part.Trim().Trim('\'').Trim();
               if (p == "") continue;
               ids.Add(long.Parse(p, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
           }
           return string.Join(",", ids.ToArray());
       }
    }

    
}
