/*
 * Handles product upkeep and document queries for the PhoneInterface layer over a SQL Server
 * database that SQLDBManger.getDbHelper picks by DbName. FZNetII90 overrides members of FZNetII66.
 * InsertPtype and UpdatePtypeFZ take a JSON request, check that the user code and barcode are
 * unique, and call the product stored procedures. They then look the product's id up by user code
 * and full name and use it to link colors, sizes, prices and images. The report methods build SQL
 * text from their filter arguments and return the first result table. GetBusinessInReport first
 * calls getUserPower, which fills the inherited PNum, BNum and KNum flags that decide which right
 * tables get joined, and IsBusiness picks which document tables each query reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using DBUtility.DBManager;
using System.Web;
using System.Drawing;
using System.Web.UI;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 小万掌柜9.0
    /// </summary>
    class FZNetII90 : DBUtility.PhoneInterface.FZNetII66
    {
        #region 添加商品
        /// <summary>
        /// 添加商品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {

            // Name/value pairs passed to the helper's procedure-call methods. Each later call
            // builds a new dictionary before filling it, so keys meant for FzInsertP, such as
            // dbname or the pricing fields, never reach GeneratePtypeBar, xw_GetBasicData or
            // fzWriteBasePrice.
            Dictionary<string, object> htin = new Dictionary<string, object>();
            DataTable tokTab = new DataTable();



            // Deserialization sits outside every try block, so malformed JSON throws to the
            // caller. A null result also throws, as does a null string field that is later read
            // with ToString, Trim or Contains outside a try; none of these produce a sentinel
            // string.
            InsertP ip = ((InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP)));


            //用户ID判断卡是否重复
            try
            {
                // Both uniqueness checks run before anything is written. Each returns a sentinel
                // string instead of an id: "UsercodeRepeat" when a Ptype row already has this user
                // code, "BarCodeRepeat" when a row has this barcode. An empty value skips its
                // check, so many products may share an empty code. Any exception inside this try,
                // including a null field or a failed query, is discarded and the insert goes on.
                if (ip.UserCode.ToString() != "")
                {
                    // Single quotes are doubled so a code such as AB'1 stays inside the SQL
                    // literal. COUNT(*) always returns exactly one row, so Rows[0][0] always
                    // exists.
                    string sql = @"  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + ip.UserCode.ToString().Replace("'", "''") + "'  ";

                    if (Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "UsercodeRepeat";
                    }
                }

                if (ip.Barcode.ToString() != "")
                {

                    string sql2 = @" SELECT COUNT(*) num FROM ptype WHERE BarCode='" + ip.Barcode + "'   ";

                    if (Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "BarCodeRepeat";
                    }
                }
            }
            catch
            {


            }



            string FormatId = "";




            string OptionForm = "";
            // Maps the request's BarPlan code to the PlanDetail text stored in BarCodePlan: "1"
            // gives 商品, "2" gives 商品+颜色+尺码, "3" gives 商品+尺码+颜色. Any other value, null included,
            // leaves OptionForm empty, and the lookup below then searches for an empty PlanDetail.
            if (ip.BarPlan == "1")
            {
                OptionForm = "商品";
            }
            else if (ip.BarPlan == "2")
            {
                OptionForm = "商品+颜色+尺码";
            }
            else if (ip.BarPlan == "3")
            {
                OptionForm = "商品+尺码+颜色";
            }

            // FormatId is the PlanId of the first matching plan. It falls back to "1" when no plan
            // matches or its PlanId is empty; for example BarPlan "9" finds no row and yields "1".
            // The same FormatId later goes to both the insert procedure and GeneratePtypeBar.
            DataTable tokFormatId = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + OptionForm + "'").Tables[0];

            if (tokFormatId.Rows.Count > 0)
            {
                if (tokFormatId.Rows[0][0].ToString() != "")
                {
                    FormatId = tokFormatId.Rows[0][0].ToString();
                }
                else
                {
                    FormatId = "1";
                }
            }
            else
            {
                FormatId = "1";
            }

            string cspz = "0";

            // Empty or blank color and size lists become "1" before cspz is worked out and before
            // they are stored, so "1" is the id every later step sees when nothing was chosen.
            // Trace: colors "1" and sizes "1" give cspz "3"; colors "1" and sizes "2,4" give "2";
            // colors "2,5" and sizes "1" give "1"; colors "2,5" and sizes "3" keep the default
            // "0". A list such as "1,2" is not equal to "1", so it counts as a real choice.
            if (ip.ColorIdList.ToString().Trim() == "")
            {
                ip.ColorIdList = "1";
            }

            if (ip.SizeIdList.ToString().Trim() == "")
            {
                ip.SizeIdList = "1";
            }

            if (ip.ColorIdList == "1")
            {
                if (ip.SizeIdList == "1")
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
                if (ip.SizeIdList == "1")
                {
                    cspz = "1";
                }
            }

            // Fills every input FzInsertP receives. Request values pass as strings without
            // conversion. The literal values below are fixed defaults sent on every insert, so the
            // request cannot set unit rates, shelf life, discounts, attribute ids or the
            // accounting course. Name and namepy both receive the request's NamePy.
            htin["Parid"] = ip.Parid;
            htin["dbname"] = "PTYPE";
            htin["FullName"] = ip.FullName;//商品全称
            htin["Name"] = ip.NamePy;//商品拼音简称
            htin["UserCode"] = ip.UserCode;
            htin["Standard"] = ip.Standard;
            htin["Type"] = ip.Type;
            htin["Area"] = ip.Area;//产地
            htin["Unit1"] = ip.Unit1;//主计量单位 
            htin["Unit2"] = ip.Unit2;//辅计量单位
            htin["UnitRate1"] = "1";//换算率
            htin["UnitRate2"] = ip.UnitRate3;
            htin["preprice1"] = ip.SalePrice1;
            htin["preprice2"] = ip.SalePrice2;
            htin["preprice3"] = ip.SalePrice3;
            htin["preprice4"] = ip.SalePrice4;
            // Retail and minimum price fall back to "0" when empty. The four preset prices pass
            // through unchanged, even when empty.
            htin["retailprice"] = ip.RetailPrice == "" ? "0" : ip.RetailPrice;
            htin["minprice"] = ip.LowSalePrice == "" ? "0" : ip.LowSalePrice;
            htin["LifeMonth"] = "1";//保质期月 
            htin["LifeDay"] = "1";//保质期天
            htin["CostMode"] = "0";//价格模式 
            htin["Comment"] = ip.Comment; //备注 
            htin["namepy"] = ip.NamePy;
            htin["Barcode"] = ip.Barcode;//商品条码
            htin["sizegroupid"] = ip.Sizegroupid;
            htin["colorgroupid"] = "1";//颜色组
            htin["breakwarn"] = "0";
            htin["Formatid"] = FormatId;
            htin["cspz"] = cspz;//尺码方式  0 单一商品 1 多尺码 2 多颜色 3 颜色+ 尺码
            htin["backRec"] = "";
            htin["material"] = "";
            htin["season"] = "";
            htin["category"] = "";
            htin["year"] = "";
            htin["trade"] = "";
            htin["stop"] = "";
            htin["discount"] = "1";
            htin["discount1"] = "1";
            htin["discount2"] = "1";
            htin["discount3"] = "1";
            htin["newtypeid"] = "";
            // StopDate is ninety days after the server clock's current time and Issuedate is
            // today, both as yyyy-MM-dd text; neither comes from the request.
            htin["StopDate"] = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd");
            htin["ColorIdList"] = ip.ColorIdList;
            htin["SizeIdList"] = ip.SizeIdList;
            htin["iPa1"] = "0";
            htin["iPa2"] = "0";
            htin["iPa3"] = "0";
            htin["iPa4"] = "0";
            htin["Issuedate"] = DateTime.Now.ToString("yyyy-MM-dd");
            htin["btypeid"] = ip.BTypeID_;
            htin["changerule"] = "3";
            htin["Custom1"] = "";
            htin["Custom2"] = "";
            htin["Custom3"] = "";
            htin["Custom4"] = "";
            htin["Custom5"] = "";
            htin["singleunit"] = "0";
            htin["BuyUnit"] = "1";
            htin["SaleUnit"] = "1";
            htin["PhUnit"] = "1";
            htin["GoodsUnit"] = "1";
            htin["AttributeId1"] = "0";
            htin["AttributeId2"] = "0";
            htin["AttributeId3"] = "0";
            htin["AttributeId4"] = "0";
            htin["AttributeId5"] = "0";
            htin["AttributeId6"] = "0";
            htin["AttributeId7"] = "0";
            htin["AttributeId8"] = "0";
            htin["AttributeId9"] = "0";
            htin["AttributeId10"] = "0";
            htin["AttributeId11"] = "0";
            htin["AttributeId12"] = "0";
            htin["AttributeId13"] = "0";
            htin["AttributeId14"] = "0";
            htin["AttributeId15"] = "0";
            htin["AttributeId16"] = "0";
            htin["UseGoodNumber"] = "0";
            htin["UseGoodValidDate"] = "0";
            htin["AutoGoodNumber"] = "0";
            htin["ValidDay"] = "0";
            htin["OrderLength"] = "4";
            htin["GoodsNumberRuleID"] = "0";
            htin["DUUnit"] = "";
            htin["StockType"] = "0";
            htin["AccountingCourses"] = "0000100001";

            // Editions FZNetII93 and FZNetII95 add eleven keys and use sql_table_fznet93. Every
            // other EditionName, null included, uses sql_table_fznet with the common keys. Both
            // calls run outside a try, so a failing insert procedure throws to the caller before
            // any color, size, price or image step runs.
            if (ip.EditionName == "FZNetII93" || ip.EditionName == "FZNetII95")
            {

                htin["operatorid"] = "";
                htin["brandid"] = "";
                htin["lengths"] = "";
                htin["widths"] = "";
                htin["heights"] = "";
                htin["roughweight"] = "";
                htin["netweight"] = "";
                htin["volume"] = "";
                htin["buyday"] = "0";
                htin["computation"] = "0";
                htin["integral2"] = "0";

                tokTab = SQLDBManger.getDbHelper(DbName).sql_table_fznet93("FzInsertP", tokTab, htin).Copy();

            }
            else
            {


                tokTab = SQLDBManger.getDbHelper(DbName).sql_table_fznet("FzInsertP", tokTab, htin).Copy();

            }



            // The new row's id is not read from the procedure's result but looked up by user code
            // and full name. Only exactly one match runs the follow-up steps and returns from
            // inside the block. With two or more matches those steps are skipped and the first
            // row's typeid is returned at the end. With no match, reading Rows[0] at the end
            // throws.
            string sal = "select typeid from ptype where usercode='" + ip.UserCode + "' and fullname='" + ip.FullName + "' ";

            DataTable tok = SQLDBManger.getDbHelper(DbName).Query(sal).Tables[0];
            if (tok.Rows.Count == 1)
            {
                string sql = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + tok.Rows[0][0].ToString() + "' and TypeID!='" + tok.Rows[0][0].ToString() + "'  ";
                // GeneratePtypeBar runs only when this count is zero. A positive count skips
                // barcode generation but not the color, size, price and image steps that follow.
                if (Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString()) <= 0)
                {

                    try
                    {
                        // Fresh parameters for GeneratePtypeBar. cspz is always "0" here, whatever
                        // value was computed above, and all sixteen attribute ids are "0". A
                        // failure of this procedure is ignored so the remaining steps still run.
                        htin = new Dictionary<string, object>();
                        htin["Formatid"] = FormatId;
                        htin["PtypeID"] = tok.Rows[0][0].ToString();
                        htin["cspz"] = "0";

                        htin["Barcode"] = ip.Barcode;
                        htin["ColorIdList"] = ip.ColorIdList.ToString() == "" ? "1" : ip.ColorIdList.ToString();

                        htin["SizeIdList"] = ip.SizeIdList == "" ? "1" : ip.SizeIdList.ToString();

                        htin["AttributeId1"] = "0";
                        htin["AttributeId2"] = "0";
                        htin["AttributeId3"] = "0";
                        htin["AttributeId4"] = "0";
                        htin["AttributeId5"] = "0";
                        htin["AttributeId6"] = "0";
                        htin["AttributeId7"] = "0";
                        htin["AttributeId8"] = "0";
                        htin["AttributeId9"] = "0";
                        htin["AttributeId10"] = "0";
                        htin["AttributeId11"] = "0";
                        htin["AttributeId12"] = "0";
                        htin["AttributeId13"] = "0";
                        htin["AttributeId14"] = "0";
                        htin["AttributeId15"] = "0";
                        htin["AttributeId16"] = "0";
                        htin["Btypeid"] = "";
                        htin["mode"] = "";
                        htin["AttributeFlagId"] = "0";
                        SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", htin);
                    }
                    catch
                    {

                    }

                }
                // Writes one PtypeColor row per id in the list, linking it to the new product with
                // TransferFlag '0'. "2,5" yields two rows with ColorId 2 and 5; a list without a
                // comma, including the default "1", yields one row. Pieces are not trimmed, so "
                // 5" is sent with its space and "2,,5" sends an empty id. The first failing insert
                // ends the loop, earlier rows stay, and the error is discarded.
                try
                {
                    if (ip.ColorIdList.Trim().Length > 0)
                    {
                        if (ip.ColorIdList.Contains(","))
                        {
                            String[] seStockGroupsSplit = ip.ColorIdList.Split(',');
                            for (int i = 0; i < seStockGroupsSplit.Length; i++)
                            {

                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( @PtypeId,@ColorId, '0' ) ", new SqlParameter[] { new SqlParameter("@PtypeId", tok.Rows[0][0].ToString()), new SqlParameter("@ColorId", seStockGroupsSplit[i]) });
                                continue;

                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( @PtypeId,@ColorId, '0' ) ", new SqlParameter[] { new SqlParameter("@PtypeId", tok.Rows[0][0].ToString()), new SqlParameter("@ColorId", ip.ColorIdList) });

                        }
                    }
                }
                catch
                {

                }

                // Sizes follow the same scheme in PtypeSize: one row per comma-separated id, a
                // single row for a list without commas. A failure stops the remaining inserts
                // without undoing those already made.
                try
                {
                    if (ip.SizeIdList.Trim().Length > 0)
                    {
                        if (ip.SizeIdList.Contains(","))
                        {
                            String[] seStockGroupsSplit = ip.SizeIdList.Split(',');
                            for (int i = 0; i < seStockGroupsSplit.Length; i++)
                            {



                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( @PtypeId,@SizeId, '0' ) ", new SqlParameter[] { new SqlParameter("@PtypeId", tok.Rows[0][0].ToString()), new SqlParameter("@SizeId", seStockGroupsSplit[i]) });
                                continue;
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( @PtypeId,@SizeId, '0' ) ", new SqlParameter[] { new SqlParameter("@PtypeId", tok.Rows[0][0].ToString()), new SqlParameter("@SizeId", ip.SizeIdList) });

                        }
                    }
                }
                catch
                {

                }

                // Reads the highest UpdateTag in Ptype and passes it with cMode "P" to
                // xw_GetBasicData. The tag is read after the new row exists. MAX over an empty
                // table still returns one row holding NULL, which becomes an empty string here.
                // Any error is ignored.
                try
                {
                    string sCheckSql = @"  SELECT  MAX(UpdateTag) UpdateTag FROM Ptype  ";
                    DataTable TabMax = SQLDBManger.getDbHelper(DbName).Query(sCheckSql).Tables[0];
                    if (TabMax.Rows.Count > 0)
                    {
                        htin = new Dictionary<string, object>();
                        htin["cMode"] = "P";
                        htin["nUpdateTag"] = TabMax.Rows[0]["UpdateTag"].ToString();

                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("xw_GetBasicData", htin);

                    }

                }
                catch
                {

                }

                    // Prices are replaced rather than merged: DeletePtypePrice clears the
                    // product's stored prices first, then each non-empty request price is written
                    // under its own price-type code. For example, RetailPrice "25" and SalePrice2
                    // "20" with the others empty lead to two fzWriteBasePrice calls, LSSJ1 at 25
                    // and YSSJ2 at 20. These calls sit outside any try, so a failure here throws
                    // to the caller and the image step does not run.
                    htin = new Dictionary<string, object>();
                    htin["ptypeid"] = tok.Rows[0][0].ToString();
                    SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", htin);
                    if (ip.RetailPrice != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "LSSJ1";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.RetailPrice;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }

                    if (ip.SalePrice1 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ1";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice1;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice2 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ2";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice2;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice3 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ3";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice3;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice4 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ4";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice4;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice5 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ5";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice5;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice6 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ6";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.SalePrice6;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.BuyPrice1 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSCGJ1";
                        htin["Ptypeid"] = tok.Rows[0][0].ToString();
                        htin["price"] = ip.BuyPrice1;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }



                // Runs only when the request carries an image as a Base64 string. The image is
                // stored twice. The first copy is written as a file under the application's
                // UserData/ptype folder, then read back into Belrator_PtypeImage. The second copy
                // is the raw decoded bytes, stored in PTypeGraph. Each part has its own try, so a
                // failure in the first does not stop the second.
                if (ip.Img != "")
                {
                    #region 商品图片

                    try
                    {
                        // FromBase64String throws on text that is not Base64, and FromStream
                        // throws on bytes that are not an image. Either one ends this part through
                        // the outer catch.
                        Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(ip.Img)));
                        // The folder is created first because Bitmap.Save does not create missing
                        // directories.
                        string UserData = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(UserData))
                        {
                            Directory.CreateDirectory(UserData);
                        }

                        // FileName and FilePath name the same file. One is built from the
                        // application root; the other is resolved through Server.MapPath, which
                        // needs a current HttpContext. SafeFileName of full name plus user code
                        // forms the base name, so two products with the same combined text share
                        // one file and a later save overwrites it.
                        string FileName = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + SafeFileName(ip.FullName + ip.UserCode) + ".jpg";//文件名
                        string FilePath = "UserData/ptype/" + SafeFileName(ip.FullName + ip.UserCode) + ".jpg";


                        // Save with a path and no format writes in the image's own format where an
                        // encoder exists, so the .jpg extension does not guarantee JPEG content.
                        // The bitmap is disposed before the saved file is read back below.
                        bitmap.Save(System.Web.HttpContext.Current.Server.MapPath(FilePath));
                        bitmap.Dispose();



                        // The saved file is read back whole, so the database receives the
                        // re-encoded file bytes rather than the request's bytes. Converting the
                        // length to int limits the file to Int32.MaxValue bytes.
                        FileStream fs = new FileStream(@FileName, FileMode.Open);
                        byte[] datas = new byte[fs.Length];
                        datas = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        fs.Close();
                        try
                        {
                            // Each product has one image slot, NubCount 1. An existing slot is
                            // overwritten with UPDATE; otherwise a row is inserted. The INSERT
                            // fills columns by position: product id, slot 1, the image, and
                            // DateTime.Now as text in the server's culture format.
                            string photoSql = "select * from Belrator_PtypeImage where ptypeid_='" + tok.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(photoSql).Tables[0].Rows.Count > 0)
                            {
                                photoSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + tok.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";
                            }
                            else
                            {
                                photoSql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", tok.Rows[0][0].ToString(), 1, DateTime.Now.ToString());
                            }
                            // Writre receives the chosen statement together with the file bytes,
                            // which the statement refers to as @image. A failure here is
                            // discarded.
                            SQLDBManger.getDbHelper(DbName).Writre(photoSql, datas);
                        }
                        catch
                        {
                        }

                    }
                    catch (Exception ex)
                    {

                    }





                    #endregion

                    #region 移动端商品图片


                    // The second copy stores the request's decoded bytes unchanged. A PTypeGraph
                    // row holding only the id is inserted first, then the UPDATE sets Graph
                    // through the @image parameter. If the INSERT throws, the UPDATE is skipped
                    // and the error is discarded.
                    try
                    {


                        byte[] reader = Convert.FromBase64String(ip.Img);
                        SqlParameter[] parameters ={ 
                                                       new SqlParameter("@image",reader)  //图片二进制
                                                   };
                        sql = "insert into PTypeGraph (PTypeID)  values ('" + tok.Rows[0][0].ToString() + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                        sql = " update    PTypeGraph  set PTypeID='" + tok.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + tok.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString(), parameters);








                    }
                    catch
                    {

                    }






                    #endregion
                }

                // On the normal path the result is the new product's typeid. Otherwise it is one
                // of the two sentinel strings returned by the uniqueness checks.
                return tok.Rows[0][0].ToString();



            }
            // Reached when the id lookup found zero or several rows. With several, the first row's
            // typeid is returned without the follow-up steps.
            return tok.Rows[0][0].ToString();

        }
        #endregion

        #region 修改商品
        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            // Returns "SUC" on completion. Returns "FAI" when an exception escapes the main body
            // or the update procedure fails. Returns one of the two duplicate messages when
            // another product already holds the code or barcode. Deserialization runs before the
            // outer try, so bad JSON throws to the caller instead of returning "FAI".
            Dictionary<string, object> htin = new Dictionary<string, object>();
            DataTable tokTab = new DataTable();
            UpdatePFZ ip = ((UpdatePFZ)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdatePFZ)));


            //用户ID判断卡是否重复
            try
            {
                // ("" + value) turns a null code or id into an empty string before quoting. Rows
                // for the product itself are excluded through TypeID!=, so resubmitting a
                // product's own code passes.
                string sql5 = @" SELECT * FROM ptype WHERE UserCode='" + ("" + ip.UserCode).Replace("'", "''") + "' and TypeID!='" + ("" + ip.PTypeID_).Replace("'", "''") + "' ";

                DataTable tok = SQLDBManger.getDbHelper(DbName).Query(sql5).Tables[0];
                if (tok.Rows.Count > 0)
                {
                    return "商品编号重复!";
                }


                string IssueDate = "";
                string StopDate = "";

                // The stored IssueDate and StopDate are read so FzUpdateP receives the existing
                // dates rather than new ones. When no row has this TypeID, both stay empty
                // strings. The dates go through DataRow ToString, so their text follows the server
                // culture.
                sql5 = @" SELECT * FROM ptype WHERE TypeID='" + ip.PTypeID_ + "' ";
                tok = SQLDBManger.getDbHelper(DbName).Query(sql5).Tables[0];

                if (tok.Rows.Count > 0)
                {
                    IssueDate = tok.Rows[0]["IssueDate"].ToString();
                    StopDate = tok.Rows[0]["StopDate"].ToString();

                }


                // The barcode count only matters when the request's barcode is non-empty, so
                // clearing a barcode never reports a duplicate. Replace is called on Barcode
                // before that check, so a null barcode throws and the method returns "FAI".
                string sql = @" SELECT COUNT(*) num FROM ptype WHERE BarCode='" + ip.Barcode.Replace("'", "''") + "' and TypeID!='" + ("" + ip.PTypeID_).Replace("'", "''") + "'  ";
                tok = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (ip.Barcode != "" && Int32.Parse(tok.Rows[0][0].ToString()) > 0)
                {
                    return "商品条码重复!";
                }
            // These parameterized updates write the code, full name and barcode directly, each
            // only when the request value is non-empty, before the update procedure runs. A null
            // PTypeID_ is sent as an empty string.
            if (ip.UserCode.ToString() != "")
            {
                sql = @" UPDATE ptype SET UserCode=@UserCode   WHERE TypeID=@TypeID ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, new SqlParameter[] { new SqlParameter("@UserCode", ip.UserCode), new SqlParameter("@TypeID", (object)ip.PTypeID_ ?? "") });
            }

            if (ip.FullName.ToString() != "")
            {
                sql = @" UPDATE ptype SET FullName=@FullName   WHERE TypeID=@TypeID ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, new SqlParameter[] { new SqlParameter("@FullName", ip.FullName), new SqlParameter("@TypeID", (object)ip.PTypeID_ ?? "") });
            }

            if (ip.Barcode.ToString() != "")
            {
                sql = @" UPDATE ptype SET BarCode=@BarCode   WHERE TypeID=@TypeID ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, new SqlParameter[] { new SqlParameter("@BarCode", ip.Barcode), new SqlParameter("@TypeID", (object)ip.PTypeID_ ?? "") });
            }

            // XW_GetUpdateTag is asked for a tag for BaseType "Ptype", and the first cell of its
            // result is stamped onto this product's UpdateTag. If the procedure returns no rows,
            // Rows[0] throws and the catch leaves the tag unchanged.
            try
            {
                htin = new Dictionary<string, object>();
                htin["BaseType"] = "Ptype";
                htin["UpdateTag"] = "";
                DataTable TabUpdateTag = new DataTable();
                TabUpdateTag = SQLDBManger.getDbHelper(DbName).sql_table_updatebtype("XW_GetUpdateTag", TabUpdateTag, htin).Copy();
                sql = @"   UPDATE ptype SET UpdateTag='" + TabUpdateTag.Rows[0][0].ToString() + @"' WHERE TypeId='" + ip.PTypeID_ + "';  ";
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
            }
            catch
            {

            }




            // Same BarPlan-to-FormatId lookup as InsertPtype, with "1" as the fallback.
            string FormatId = "";




            string OptionForm = "";
            if (ip.BarPlan == "1")
            {
                OptionForm = "商品";
            }
            else if (ip.BarPlan == "2")
            {
                OptionForm = "商品+颜色+尺码";
            }
            else if (ip.BarPlan == "3")
            {
                OptionForm = "商品+尺码+颜色";
            }

            DataTable tokFormatId = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + OptionForm + "'").Tables[0];

            if (tokFormatId.Rows.Count > 0)
            {
                if (tokFormatId.Rows[0][0].ToString() != "")
                {
                    FormatId = tokFormatId.Rows[0][0].ToString();
                }
                else
                {
                    FormatId = "1";
                }
            }
            else
            {
                FormatId = "1";
            }




            // Every branch assigns "1", so the colorgroupid sent to FzUpdateP is "1" for any
            // combination of lists. Length is read before the lists are normalized, so a null list
            // throws here and the method returns "FAI".
            string sizegroupid = "1";
            if (ip.ColorIdList.Length == 0)
            {
                if (ip.SizeIdList.Length == 0)
                {
                    sizegroupid = "1";
                }
                else
                {
                    sizegroupid = "1";
                }
            }
            else
            {
                if (ip.SizeIdList.Length == 0)
                {
                    sizegroupid = "1";
                }
                else
                {
                    sizegroupid = "1";
                }
            }


            // cspz follows the same rule as in InsertPtype, after empty lists are replaced with
            // "1". For example, colors "3" and sizes "1" give cspz "1".
            string cspz = "0";

            if (ip.ColorIdList.ToString().Trim() == "")
            {
                ip.ColorIdList = "1";
            }

            if (ip.SizeIdList.ToString().Trim() == "")
            {
                ip.SizeIdList = "1";
            }

            if (ip.ColorIdList == "1")
            {
                if (ip.SizeIdList == "1")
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
                if (ip.SizeIdList == "1")
                {
                    cspz = "1";
                }
            }
            try
            {
                // Parameters for FzUpdateP. Unlike the insert, most fixed values here are ints
                // rather than strings, and the issue and stop dates come from the stored row.
                // IsChangeColor and IsChangeSize are 1 while the other IsChange flags are 0.
                // UnitRate2 comes from the request's UnitRate2 field.
                htin = new Dictionary<string, object>();
                htin["typeId"] = ip.PTypeID_;
                htin["dbname"] = "PTYPE";
                htin["FullName"] = ip.FullName;//商品全称
                htin["Name"] = ip.NamePy;//商品拼音简称
                htin["UserCode"] = ip.UserCode;
                htin["Standard"] = ip.Standard;
                htin["Type"] = ip.Type;
                htin["Area"] = ip.Area;//产地
                htin["Unit1"] = ip.Unit1;//主计量单位 
                htin["Unit2"] = ip.Unit2;//辅计量单位
                htin["UnitRate1"] = "1";//换算率
                htin["UnitRate2"] = ip.UnitRate2;
                htin["preprice1"] = ip.SalePrice1;
                htin["preprice2"] = ip.SalePrice2;
                htin["preprice3"] = ip.SalePrice3;
                htin["preprice4"] = ip.SalePrice4;
                htin["retailprice"] = ip.RetailPrice == "" ? "0" : ip.RetailPrice;
                htin["minprice"] = ip.LowSalePrice == "" ? "0" : ip.LowSalePrice;
                htin["LifeMonth"] = 1;//保质期月 
                htin["LifeDay"] = 1;//保质期天
                htin["CostMode"] = 0;//价格模式 
                htin["Comment"] = ip.Comment; //备注 
                htin["namepy"] = ip.NamePy;
                htin["Barcode"] = ip.Barcode;//商品条码
                htin["sizegroupid"] = ip.Sizegroupid;
                htin["colorgroupid"] = sizegroupid;//颜色组
                htin["breakwarn"] = 0;
                htin["cspz"] = cspz;//尺码方式  0 单一商品 1 多尺码 2 多颜色 3 颜色+ 尺码
                htin["material"] = 0;
                htin["season"] = 0;
                htin["category"] = 0;
                htin["year"] = 0;
                htin["FORMATID"] = FormatId;
                htin["trade"] = 1;
                htin["stop"] = 0;
                htin["discount"] = 0;
                htin["discount1"] = 0;
                htin["discount2"] = 0;
                htin["discount3"] = 0;
                htin["changechild"] = 0;
                htin["StopDate"] = StopDate;
                htin["ColorIdList"] = ip.ColorIdList;
                htin["SizeIdList"] = ip.SizeIdList;
                htin["iPa1"] = 0;
                htin["iPa2"] = 0;
                htin["iPa3"] = 0;
                htin["iPa4"] = 0;
                htin["IssueDate"] = IssueDate;
                htin["Custom1"] = "";
                htin["Custom2"] = "";
                htin["Custom3"] = "";
                htin["Custom4"] = "";
                htin["Custom5"] = "";
                htin["btypeid"] = ip.BTypeID_;
                htin["changerule"] = 3;
                htin["singleunit"] = 0;
                htin["BuyUnit"] = 1;
                htin["SaleUnit"] = 1;
                htin["PhUnit"] = 1;
                htin["GoodsUnit"] = 1;
                htin["AttributeId1"] = 0;
                htin["AttributeId2"] = 0;
                htin["AttributeId3"] = 0;
                htin["AttributeId4"] = 0;
                htin["AttributeId5"] = 0;
                htin["AttributeId6"] = 0;
                htin["AttributeId7"] = 0;
                htin["AttributeId8"] = 0;
                htin["AttributeId9"] = 0;
                htin["AttributeId10"] = 0;
                htin["AttributeId11"] = 0;
                htin["AttributeId12"] = 0;
                htin["AttributeId13"] = 0;
                htin["AttributeId14"] = 0;
                htin["AttributeId15"] = 0;
                htin["AttributeId16"] = 0;
                htin["IsDeleteUniq"] = 0;
                htin["UseGoodNumber"] = 0;
                htin["UseGoodValidDate"] = 0;
                htin["AutoGoodNumber"] = 0;
                htin["ValidDay"] = 0;
                htin["OrderLength"] = 4;
                htin["GoodsNumberRuleID"] = 0;
                htin["IsChangeAttribute"] = 0;
                htin["ChangeAttributeIdList"] = 0;
                htin["IsChangeBar"] = 0;
                htin["IsChangeBtype"] = 0;
                htin["IsChangeBarcode"] = 0;
                htin["IsChangeColor"] = 1;
                htin["IsChangeSize"] = 1;
                htin["IsChangePrice"] = 0;
                htin["IsChangeCSPZ"] = 0;
                htin["DUUnit"] = "";
                htin["StockType"] = 0;
                htin["AccountingCourses"] = "0000100001";
                htin["operatorid"] = 0;
                htin["brandid"] = 0;
                htin["lengths"] = "";
                htin["widths"] = "";
                htin["heights"] = "";
                htin["roughweight"] = "";
                htin["netweight"] = "";
                htin["volume"] = "";
                htin["buyday"] = 0;
                htin["computation"] = 1;
                htin["integral2"] = 0;

                // Runs the update procedure, then sets btypeid1 to the request's BTypeID_. If
                // either fails, the method returns "FAI" at once. The three direct column updates
                // and the UpdateTag stamp above have already been applied by then.
                tokTab = SQLDBManger.getDbHelper(DbName).sql_table_fznetUpdate("FzUpdateP", tokTab, htin).Copy();


                string u = "update ptype set btypeid1='" + ip.BTypeID_ + "' where TypeID='" + ip.PTypeID_ + "'";
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(u);
            }
            catch
            {
                return "FAI";
            }

            // The product is looked up again by the new code and full name. Only a single match
            // runs the barcode, color, size, price and image steps; zero or several matches skip
            // them all, and the method still returns "SUC".
            string sal = "select typeid from ptype where usercode='" + ip.UserCode + "' and fullname='" + ip.FullName + "' ";
            DataTable tok1 = SQLDBManger.getDbHelper(DbName).Query(sal).Tables[0];

            if (tok1.Rows.Count == 1)
            {
                // GeneratePtypeBar runs when the barcode is empty or no other product holds it.
                // Other products are identified by comparing against the request's PTypeID_.
                sql = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + ip.Barcode.Replace("'", "''") + "' and TypeID!='" + ip.PTypeID_ + "'  ";
                if (ip.Barcode == "" || Int32.Parse(SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString()) <= 0)
                {

                    try
                    {
                        htin = new Dictionary<string, object>();
                        htin["Formatid"] = FormatId;
                        htin["PtypeID"] = tok1.Rows[0][0].ToString();
                        htin["cspz"] = "0";

                        htin["Barcode"] = ip.Barcode;
                        htin["ColorIdList"] = ip.ColorIdList.ToString() == "" ? "1" : ip.ColorIdList.ToString();

                        htin["SizeIdList"] = ip.SizeIdList == "" ? "1" : ip.SizeIdList.ToString();

                        htin["AttributeId1"] = "0";
                        htin["AttributeId2"] = "0";
                        htin["AttributeId3"] = "0";
                        htin["AttributeId4"] = "0";
                        htin["AttributeId5"] = "0";
                        htin["AttributeId6"] = "0";
                        htin["AttributeId7"] = "0";
                        htin["AttributeId8"] = "0";
                        htin["AttributeId9"] = "0";
                        htin["AttributeId10"] = "0";
                        htin["AttributeId11"] = "0";
                        htin["AttributeId12"] = "0";
                        htin["AttributeId13"] = "0";
                        htin["AttributeId14"] = "0";
                        htin["AttributeId15"] = "0";
                        htin["AttributeId16"] = "0";
                        htin["Btypeid"] = "";
                        htin["mode"] = "";
                        htin["AttributeFlagId"] = "0";
                        SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", htin);
                    }
                    catch
                    {

                    }

                }

                // For each color id, an existing PtypeColor pair for the request's PTypeID_ is
                // deleted, then re-inserted under the looked-up id, so resubmitting the same list
                // does not duplicate pairs. Colors linked before but missing from the new list
                // stay linked. Example: list "2,5" deletes and reinserts the pairs for 2 and 5 and
                // leaves an older pair for 7 in place.
                try
                {
                    if (ip.ColorIdList.Trim().Length > 0)
                    {
                        if (ip.ColorIdList.Contains(","))
                        {
                            String[] seStockGroupsSplit = ip.ColorIdList.Split(',');
                            for (int i = 0; i < seStockGroupsSplit.Length; i++)
                            {

                                SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeColor where PtypeId=@OldPtypeId and ColorId=@ColorId ;INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( @PtypeId,@ColorId, '0' ) ", new SqlParameter[] { new SqlParameter("@OldPtypeId", (object)ip.PTypeID_ ?? ""), new SqlParameter("@ColorId", seStockGroupsSplit[i]), new SqlParameter("@PtypeId", tok1.Rows[0][0].ToString()) });
                                continue;

                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeColor where PtypeId=@OldPtypeId and ColorId=@ColorId ;INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( @PtypeId,@ColorId, '0' ) ", new SqlParameter[] { new SqlParameter("@OldPtypeId", (object)ip.PTypeID_ ?? ""), new SqlParameter("@ColorId", ip.ColorIdList), new SqlParameter("@PtypeId", tok1.Rows[0][0].ToString()) });

                        }
                    }
                }
                catch
                {

                }

                // Sizes follow the same delete-then-insert pattern in PtypeSize, one statement
                // batch per id. The first failure stops the loop and is ignored.
                try
                {
                    if (ip.SizeIdList.Trim().Length > 0)
                    {
                        if (ip.SizeIdList.Contains(","))
                        {
                            String[] seStockGroupsSplit = ip.SizeIdList.Split(',');
                            for (int i = 0; i < seStockGroupsSplit.Length; i++)
                            {



                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeSize where PtypeId=@OldPtypeId and SizeId=@SizeId ;INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( @PtypeId,@SizeId, '0' ) ", new SqlParameter[] { new SqlParameter("@OldPtypeId", (object)ip.PTypeID_ ?? ""), new SqlParameter("@SizeId", seStockGroupsSplit[i]), new SqlParameter("@PtypeId", tok1.Rows[0][0].ToString()) });
                                continue;
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeSize where PtypeId=@OldPtypeId and SizeId=@SizeId ;INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( @PtypeId,@SizeId, '0' ) ", new SqlParameter[] { new SqlParameter("@OldPtypeId", (object)ip.PTypeID_ ?? ""), new SqlParameter("@SizeId", ip.SizeIdList), new SqlParameter("@PtypeId", tok1.Rows[0][0].ToString()) });

                        }
                    }
                }
                catch
                {

                }

                // Same UpdateTag step as InsertPtype: the current highest tag goes with cMode "P"
                // to xw_GetBasicData.
                try
                {

                    string sCheckSql = @"  SELECT  MAX(UpdateTag) UpdateTag FROM Ptype  ";
                    DataTable TabMax = SQLDBManger.getDbHelper(DbName).Query(sCheckSql).Tables[0];
                    if (TabMax.Rows.Count > 0)
                    {
                        htin = new Dictionary<string, object>();
                        htin["cMode"] = "P";
                        htin["nUpdateTag"] = TabMax.Rows[0]["UpdateTag"].ToString();

                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("xw_GetBasicData", htin);

                    }


                }
                catch
                {

                }
                // Unlike InsertPtype, there is no DeletePtypePrice call, so a price left empty in
                // the request keeps any value the product already had for that price type. Prices
                // are written against the request's PTypeID_, while colors, sizes and images use
                // the looked-up id. Any failure silently ends the remaining price writes.
                try
                {

                    if (ip.RetailPrice != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "LSSJ1";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.RetailPrice;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }

                    if (ip.SalePrice1 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ1";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice1;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice2 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ2";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice2;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice3 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ3";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice3;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice4 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ4";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice4;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice5 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ5";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice5;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.SalePrice6 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSSJ6";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.SalePrice6;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                    if (ip.BuyPrice1 != "")
                    {
                        htin = new Dictionary<string, object>();
                        htin["priceTypeid"] = "YSCGJ1";
                        htin["Ptypeid"] = ip.PTypeID_;
                        htin["price"] = ip.BuyPrice1;
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", htin);
                    }
                }
                catch
                {
                }

                // Image handling matches InsertPtype: the Base64 image is saved as a file under
                // UserData/ptype, read back into Belrator_PtypeImage slot 1, and separately stored
                // raw in PTypeGraph. The file is named from the updated full name and user code,
                // so a rename produces a new file and leaves the old one in place.
                if (ip.Img != "")
                {

                    #region 商品图片

                    try
                    {
                        Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(ip.Img)));
                        string UserData = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(UserData))
                        {
                            Directory.CreateDirectory(UserData);
                        }

                        string FileName = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + SafeFileName(ip.FullName + ip.UserCode) + ".jpg";//文件名
                        string FilePath = "UserData/ptype/" + SafeFileName(ip.FullName + ip.UserCode) + ".jpg";


                        bitmap.Save(System.Web.HttpContext.Current.Server.MapPath(FilePath));
                        bitmap.Dispose();
                        // The saved file is read back in full and its bytes go to slot NubCount 1,
                        // updating an existing slot or inserting one.
                        FileStream fs = new FileStream(@FileName, FileMode.Open);
                        byte[] datas = new byte[fs.Length];
                        datas = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        try
                        {
                            string photoSql = "select * from Belrator_PtypeImage where ptypeid_='" + tok1.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(photoSql).Tables[0].Rows.Count > 0)
                            {
                                photoSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + tok1.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";
                            }
                            else
                            {
                                photoSql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", tok1.Rows[0][0].ToString(), 1, DateTime.Now.ToString());
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(photoSql, datas);
                        }
                        catch
                        {



                        }

                    }
                    catch (Exception ex)
                    {

                    }





                    #endregion

                    #region 移动端商品图片
                    // The PTypeGraph INSERT is tried before the UPDATE. If the INSERT throws, the
                    // UPDATE with the new bytes is skipped and the error is ignored.
                    try
                    {


                        byte[] reader = Convert.FromBase64String(ip.Img);
                        SqlParameter[] parameters ={ 
                                                       new SqlParameter("@image",reader)  //图片二进制
                                                   };
                        sql = "insert into PTypeGraph (PTypeID)  values ('" + tok1.Rows[0][0].ToString() + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                        sql = " update    PTypeGraph  set PTypeID='" + tok1.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + tok1.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString(), parameters);


                    }
                    catch
                    {

                    }




                    #endregion
                }
            }
            }
            catch
            {
                // Any exception not caught by an inner try, such as a failed duplicate query or a
                // null field read, ends the update with "FAI". Earlier writes are not undone.
                return "FAI";
            }
            // Returned after the full sequence, and also when the post-update lookup did not find
            // exactly one product.
            return "SUC";
        }
        #endregion

        /// <summary>
        /// 业务单据明细
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillType"></param>
        /// <param name="Comment"></param>
        /// <param name="ETypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, String BillType, string Comment,
            string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills the inherited right flags for UserID by reference. In this method
            // a flag of "1" means no right-table join for that kind of record. Any other value
            // adds an inner join to the matching Belrator_*Right table, filtered by @UserID, which
            // drops records not granted to the user.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sql = new StringBuilder();

            string selectSql = "";
            string WhereSql = "";
            // ENum is forced to "1" after the rights lookup, overriding whatever getUserPower set.
            this.ENum = "1";
            String where = "";
            // Collects parameters for both branches. The numbered branch ids are added while the
            // filter text is built, and the common parameters are appended at the end.
            List<SqlParameter> parameters = new List<SqlParameter>();

            // IsBusiness "Woolorder" lists order documents from DlyNdxOrder, with totals from
            // BakDlyOrder. Every other value lists documents from dlyndx, with the draft state
            // chosen from IsBusiness.
            if (IsBusiness == "Woolorder")
            {
                string whereBill = "";
                // An empty BillType means no document-type filter; otherwise vchtype must equal
                // @BillType exactly.
                if (!string.IsNullOrEmpty(BillType))
                {
                    whereBill = " and  a.vchtype=@BillType ";
                }
                string ztsql = "";

                // ZT filters on IsOver when given. The todate range applies only when both
                // JHBeginDate and JHEndDate are non-empty.
                if (!string.IsNullOrEmpty(ZT))
                {
                    ztsql = " and a.IsOver=@ZT ";
                }
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    ztsql += " and a.todate>=@JHBeginDate and a.todate<=@JHEndDate";

                }
                // Branch filter. An empty STypeID_ gives BranchID LIKE '' + '%', which every
                // non-null BranchID matches. A value without commas is matched as a prefix. A
                // comma list builds an OR group of prefix tests with numbered parameters:
                // "01,02,03" gives (BranchID like @STypeID0 + '%' or … @STypeID1 … or … @STypeID2
                // + '%'), and the last piece closes the parenthesis. A trailing comma adds an
                // empty piece, which matches every branch.
                if (STypeID_.ToString().Trim() == "")
                {
                    where = "  And a.BranchID like @STypeID + '%'  ";
                }
                else
                {
                    string[] strSplit = STypeID_.Split(',');
                    if (strSplit.Length == 1)
                    {
                        where = "  And a.BranchID like @STypeID + '%'  ";
                    }
                    else
                    {
                        for (int i = 0; i < strSplit.Length; i++)
                        {
                            if (i == 0)
                            {
                                where = where + "  And (a.BranchID like @STypeID" + i + " + '%'  ";
                            }
                            else if (i == strSplit.Length - 1)
                            {
                                where = where + "  or a.BranchID like @STypeID" + i + " + '%' ) ";
                            }
                            else
                            {
                                where = where + "  or a.BranchID like @STypeID" + i + " + '%'  ";
                            }
                            parameters.Add(new SqlParameter("@STypeID" + i, strSplit[i]));
                        }
                    }

                }

                String bsql = "";
                String bsql1 = "";
                // If BNum is not "1", bsql adds the Belrator_BRight join. It always joins Stock as
                // d, and adds the Belrator_KRight inner join on top when KNum is not "1". The
                // inner joins drop orders whose business unit or stock is not granted to @UserID.
                if (this.BNum == "1")
                {
                    bsql = "  ";
                }
                else
                {
                    bsql = bsql + "   inner join Belrator_BRight wb on c.typeid=wb.RightID  and wb.Etypeid=@UserID ";
                }
                if (this.KNum == "1")
                {
                    bsql = bsql + " left join Stock d on a.ktypeid=d.typeId ";
                }
                else
                {
                    bsql = bsql + "  left join Stock d on a.ktypeid=d.typeId   inner join Belrator_KRight k on d.typeid=k.RightID   and k.Etypeid=@UserID ";
                }
                string aaa = "";
                string bbb = "";
                string ccc = "";
                string ddd = "";

                // With a product filter, ddd keeps only vchcodes that have at least one
                // BakDlyOrder line whose PtypeId starts with @PTypeID. The same person,
                // department, stock, code, comment and date filters apply, limited to vchtype 7 or
                // 8. For UserID "00000" the subquery adds no right joins; otherwise aaa and bbb
                // add business unit, stock and product right joins according to the flags.
                if (!string.IsNullOrEmpty(PTypeID_))
                {
                    if (UserID == "00000")
                    {
                        aaa = "  ";
                        bbb = "   ";
                    }
                    else
                    {
                        if (this.BNum == "1")
                        {
                            aaa = "  ";
                        }
                        else
                        {
                            aaa = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid=@UserID ";

                            if (this.KNum != "1")
                            {
                                aaa = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  inner join Belrator_KRight k on a.ktypeid=k.RightID   and wb.Etypeid=@UserID   and k.Etypeid=@UserID  ";
                            }
                        }
                        if (this.PNum == "1")
                        {
                            bbb = "  ";

                        }
                        else
                        {
                            bbb = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID    and kk.Etypeid=@UserID ";
                        }

                    }
                    ddd = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + bbb + ",DlyNdxOrder a   " + bsql1 + aaa + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.Dtypeid like @DTypeID + '%'  and  (a.VchType='8'  or  a.VchType='7' )  and a.Number like '%' + @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + whereBill + " and a.comment like @Comment + '%'  and a.Date>=@BeginDate " + WhereSql + "  and a.Date<=@EndDate  " + ccc + "   group by a.Vchcode) ";
                }

                sql.Append("    select   a.todate, a.IsOver,a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) billdate ");
                sql.Append("  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  ");
                sql.Append("   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(d.usercode,'') as KTypeCode,   ");
                sql.Append("   isnull(d.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, ");
                sql.Append("   a.comment as Summary,  ");
                sql.Append("  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( b.Total ");
                sql.Append("  as decimal(20,8)) as varchar(2000)) END as Total  ");
                sql.Append("  from (select b.Vchcode,SUM(b.DiscountPrice*b.Qty)as Total  FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  ");
                // Business unit c and both stock aliases are left joins, so orders without those
                // records still appear unless the inner right joins from bsql remove them.
                // Employee g must match InputNo.
                sql.Append(" group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a  " + bsql1 + " left join  btype c on  a.btypeid=c.typeId  left join Stock dd on  dd.typeid=a.ktypeId  " + bsql + " left join employee f on  f.typeid=a.etypeid left join Department DE ");
                sql.Append("    on a.Dtypeid=DE.TypeId  ");
                sql.Append("   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  ");
                sql.Append("  like @BTypeID + '%'   " + whereBill + WhereSql + selectSql + where);

                // Every id filter uses LIKE with @value + '%', so an empty argument matches all.
                // The bill code matches anywhere in Number through a leading '%'.
                sql.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate    and a.ktypeid like @KTypeID + '%'  and a.etypeid like @ETypeID + '%'  AND a.Dtypeid like @DTypeID + '%'   " + ddd);

                sql.Append("  and a.Number like '%' + @BillCode + '%'   and a.comment like  @Comment + '%'   " + ztsql);

            }
            else
            {
                string whereType = "";
                string whereDraft = "";
                // draftInfo sets the draft value compared in the final WHERE: "Woolprocess" gives
                // 2 and "Wooldraft" gives 1. Any other IsBusiness compares draft against the
                // literal xxwwqqttyy.
                string draftInfo = "asaa";
                // Same branch filter as the order branch, except that each piece may match either
                // BranchID or BranchID2.
                if (STypeID_.ToString().Trim() == "")
                {
                    where = "  And ( a.BranchID like @STypeID + '%' or a.BranchID2 like @STypeID + '%' ) ";
                }
                else
                {
                    string[] strSplit = STypeID_.Split(',');
                    if (strSplit.Length == 1)
                    {
                        where = "  And ( a.BranchID like @STypeID + '%' or a.BranchID2 like @STypeID + '%' )  ";
                    }
                    else
                    {
                        for (int i = 0; i < strSplit.Length; i++)
                        {
                            if (i == 0)
                            {
                                where = where + "  And ( (a.BranchID like @STypeID" + i + " + '%' or a.BranchID2 like @STypeID" + i + " + '%' )  ";
                            }
                            else if (i == strSplit.Length - 1)
                            {
                                where = where + "  or ( a.BranchID like @STypeID" + i + " + '%'or a.BranchID2 like @STypeID" + i + " + '%')  ) ";
                            }
                            else
                            {
                                where = where + "  or ( a.BranchID like @STypeID" + i + " + '%' or a.BranchID2 like @STypeID" + i + " + '%' )  ";
                            }
                            parameters.Add(new SqlParameter("@STypeID" + i, strSplit[i]));
                        }
                    }

                }



                if (IsBusiness.Trim() == "Woolprocess")
                {
                    draftInfo = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    draftInfo = "1";
                }
                else
                {
                    draftInfo = "xxwwqqttyy";
                }

                // whereType and whereDraft are spliced after the Btype and Stock joins. Without a
                // product filter, a BNum other than "1" joins Belrator_BRight on the Btype alias.
                // With a product filter and a UserID other than "00000", the unit join moves to
                // a.btypeid and adds Belrator_KRight when KNum is not "1". In that case whereDraft
                // also adds Belrator_pRight on the line's PtypeId when PNum is not "1".
                if (this.BNum == "1")
                {
                    whereType = " ";
                    whereDraft = "";
                }
                else
                {
                    whereType = "  inner join Belrator_BRight wb on b.typeid=wb.RightID   and wb.Etypeid=@UserID ";
                }
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        whereDraft = "   ";
                    }
                    else
                    {
                        if (this.BNum != "1")
                        {
                            whereType = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  and wb.Etypeid=@UserID  ";
                            if (this.KNum != "1")
                            {
                                whereType = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  inner join Belrator_KRight k on a.ktypeid=k.RightID    and wb.Etypeid=@UserID and k.Etypeid=@UserID  ";
                            }

                        }
                        if (this.PNum == "1")
                        {
                            whereDraft = "  ";

                        }
                        else
                        {
                            whereDraft = " inner join Belrator_pRight kk on bb.PtypeId=kk.RightID  and kk.Etypeid=@UserID ";
                        }

                    }

                }

                sql = new StringBuilder();
                // Documents are joined to their dlydataall lines only so the product filter can
                // apply, and DISTINCT folds the repeated header rows back to one per document. The
                // outer select adds empty KTypeName2 and KTypeCode2 columns and sorts by
                // accounttime. Qty and Total keep their sign for the listed vchtypes and are
                // absolute otherwise; vchtype 125 always shows Total 0.
                sql.AppendLine(" select '' KTypeName2,'' KTypeCode2,* from ( select distinct case when isnull(retypeid,'')='' then null else rdate end rdate,f.retypeid,bfc.ifmust,a.dlyvchcode,a.vchtype BillTypeID, ");
                sql.AppendLine("case a.vchtype when 254 then '受托代销结算清单' else v.name end as BillType,a.vchcode BillNumberID,a.draft,a.date BillDate,a.number BillCode, ");
                sql.AppendLine("a.InputNo, b.usercode BTypeCode,b.fullname BTypeName,a.redword,a.AcceptState,b.fullname UserName, ");
                sql.AppendLine("ISNULL((select checkandaccept from dlyndx where vchcode=a.dlyvchcode and draft=2 and redold='F'),0) checkandaccept, ");
                sql.AppendLine(" d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName,   d.fullName KTypeName, ");
                sql.AppendLine(" a.ktypeid,isnull(k2.fullname,'') as KType2Name,a.etypeid ,e.usercode ETypeCode,e.fullname ETypeName, a.xw_vsf1 as etypeid2,a.redold, ");
                sql.AppendLine(" isnull(vc.cardno,'') as vctypeid,isnull(vc.HolderName,'') as HolderName, ");
                sql.AppendLine(" vc.holderTel,vc.holderAdd, ");
                sql.AppendLine(" CASE WHEN a.vchtype in (12,100,213,230,254) THEN a.Qty ELSE ABS(a.Qty) END AS Qty, ");
                // For vchtypes 225, 235, 226, 236, 222 and 234, BranchID reports BranchId2 instead
                // of BranchId.
                sql.AppendLine(" CASE WHEN a.vchtype in (225,235,226,236,222,234) THEN a.BranchId2 ELSE a.BranchId END as BranchID,a.BtypeId,a.summary comment,a.comment summary, ");
                sql.AppendLine("case WHEN a.vchtype in (12,100,213,57,230,4,66,254) THEN a.Total ");
                sql.AppendLine("when a.vchtype=125 then 0 ");
                sql.AppendLine("else ABS(a.Total)  ");
                sql.AppendLine("end as Total,a.PrintNum,AccountTime,e.fullname as inputname , e1.fullname as inputname1,a.linktel,a.linkman,a.address,  ");
                sql.AppendLine(" a.vipcardid,a.ifcheck, '' AS auditFlag ,0 yftotal,0.00 alltotal ,f.petypeid from dlyndx a   ");
                sql.AppendLine(" LEFT JOIN dlydataall bb on a.vchcode=bb.vchcode   ");
                sql.AppendLine(" LEFT JOIN  Btype b ON a.BtypeId=b.TypeId " + whereType);
                sql.AppendLine(" LEFT JOIN Stock d on a.ktypeid=d.typeId  " + whereDraft);
                sql.AppendLine(" LEFT JOIN Department DE on a.Dtypeid=DE.typeId  ");
                sql.AppendLine("LEFT JOIN vchtype v on a.vchtype=v.vchtype   ");
                sql.AppendLine(" LEFT JOIN vipcards vc on a.vipcardid=vc.cardid   left join Stock k2 on a.KTypeId2=k2.TypeId   left join employee e on a.inputno=e.TypeId  ");
                sql.AppendLine(" LEFT JOIN employee e1 on a.inputno1=e1.TypeId   left join dbo.DlyNdxB f ON a.Vchcode = f.Vchcode    ");
                // BillFlowConfig is matched on a branch key. The key is the document's BranchId
                // for vchtypes 224, 232, 235 and 236; otherwise it is BranchId2, unless that is
                // empty or null. Keys whose first five characters are 00001 collapse to '00001'.
                // Example: vchtype 11, empty BranchId2 and BranchId 0000100002 give key
                // 0000100002; its prefix is 00001, so the join uses '00001'.
                sql.AppendLine("LEFT JOIN BillFlowConfig bfc ON bfc.Vchtype=a.VchType AND bfc.ifmust=1 AND bfc.Branchid ");
                sql.AppendLine("=(CASE WHEN LEFT( ");
                sql.AppendLine("(CASE WHEN a.vchtype in (224,232,235,236) THEN a.BranchId ELSE  ");
                sql.AppendLine("(CASE WHEN BranchId2='' OR ISNULL(BranchId2,'')='' THEN a.BranchId ELSE a.BranchId2 END)  END),5)='00001' THEN '00001' ELSE  ");
                sql.AppendLine("(CASE WHEN a.vchtype in (224,232,235,236) THEN a.BranchId ELSE  ");
                sql.AppendLine("(CASE WHEN BranchId2='' OR ISNULL(BranchId2,'')='' THEN a.BranchId ELSE a.BranchId2 END)  END) ");
                sql.AppendLine(" END) ");
                sql.AppendLine("where 1=1  and a.date BETWEEN @BeginDate AND @EndDate  ");

                if (!string.IsNullOrEmpty(PTypeID_))
                {

                    sql.AppendLine(" and bb.ptypeid like @PTypeID + '%'  ");
                }
                if (!string.IsNullOrEmpty(BillType))
                {
                    sql.AppendLine("  and  a.vchtype=@BillType");
                }
                sql.AppendLine("and a.number like '%' + @BillCode + '%' and a.Comment like '%' + @Comment + '%' ");
                sql.AppendLine("  and a.btypeid like @BTypeID + '%'  and a.etypeid like @ETypeID + '%' and a.ktypeid like @KTypeID + '%'   " + where);
                // vchtypes 222, 232 and 234 are always excluded. draftInfo is inlined as a
                // literal, not a parameter.
                sql.AppendLine(" and a.vchtype <> 222 and a.vchtype <> 232 and a.vchtype <> 234  and a.draft='" + draftInfo + "' ) temp ");
                sql.AppendLine(" ORDER BY temp.accounttime ");

            }
            // Every named parameter is sent whether or not the chosen SQL uses it. Null arguments
            // become empty strings, which the LIKE filters treat as match-all. Dates are passed as
            // text and compared by the server.
            parameters.AddRange(new SqlParameter[] { new SqlParameter("@STypeID", STypeID_ ?? ""), new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""),
                new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BillCode", BillCode ?? ""),
                new SqlParameter("@BillType", BillType ?? ""), new SqlParameter("@Comment", Comment ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""),
                new SqlParameter("@JHBeginDate", JHBeginDate ?? ""), new SqlParameter("@JHEndDate", JHEndDate ?? ""), new SqlParameter("@ZT", ZT ?? ""), new SqlParameter("@UserID", UserID ?? "") });
            // Only the first table of the result set is returned.
            return SQLDBManger.getDbHelper(DbName).Query(sql.ToString(), parameters.ToArray()).Tables[0];

        }


        /// <summary>
        /// 查询单据主表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder sql = new StringBuilder();
            string orderSql = "";
            // SortID "1" to "4" orders by absolute quantity or by Preferential+Total, descending
            // then ascending. Null or any other value leaves the rows unordered. The Woolorder
            // query later rewrites these column names to its own aliases.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    orderSql = " order by abs(a.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    orderSql = " order by abs(a.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    orderSql = " order by a.Preferential+a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderSql = " order by a.Preferential+a.Total asc  ";
                }
            }

            // Maps BillTypeID to the account-line table read by Sql1 and by the draft query's
            // payment subquery. Several ids share a table, such as 11 and 8. An id not listed
            // leaves orderinfo empty.
            string orderinfo = string.Empty;
            if (BillTypeID == "11") { orderinfo = "SalebillA"; }
            else if (BillTypeID == "12") { orderinfo = "RetailBillA"; }
            else if (BillTypeID == "7") { orderinfo = "BuyBillA"; }
            else if (BillTypeID == "8") { orderinfo = "SalebillA"; }
            else if (BillTypeID == "34") { orderinfo = "BuyBillA"; }
            else if (BillTypeID == "6") { orderinfo = "BuyBillA"; }
            else if (BillTypeID == "45") { orderinfo = "SaleBillA"; }
            else if (BillTypeID == "222") { orderinfo = "SendBillA"; }
            else if (BillTypeID == "24") { orderinfo = "SaleBillA"; }
            else if (BillTypeID == "17") { orderinfo = "StockBillA"; }
            else if (BillTypeID == "4") { orderinfo = "MoneyBillA"; }
            else if (BillTypeID == "226") { orderinfo = "SendBillData"; }
            // Collects the document's account lines with a non-zero total, skips six fixed account
            // ids, and makes totals non-negative through ABS. Here BillNumberID is placed into
            // vchcode='…' as one value.
            string Sql1 = string.Format("select DISTINCT a.AtypeId,ABS(Cast(a.Total as decimal(20,8))) Total,b.fullname from {0} a,atype b where a.atypeid=b.typeid and vchcode='{1}'  AND AtypeId<>'0000100001' AND a.Total<>'0'  AND AtypeId<>'0000300001' AND AtypeId<>'0000100005' AND AtypeId<>'0000400001' and AtypeId<>'0000200001'  AND AtypeId<>'000030000200004'  ", orderinfo, BillNumberID);
            DataTable SqlDA1 = new DataTable();
            SqlDA1 = SQLDBManger.getDbHelper(DbName).sql_table(Sql1, SqlDA1);

            string AtypeID = string.Empty;
            string AtypeTotal = string.Empty;
            string AtypeFullName = string.Empty;
            // Builds three parallel comma-terminated strings, one entry per account row. Every
            // query below echoes them as the constant columns PayMoneyAccount, atyeptotal and
            // FullName. Two rows with totals 10 and 5 give AtypeTotal "10.00000000,5.00000000,";
            // no rows leave all three empty.
            if (SqlDA1.Rows.Count > 0)
            {
                for (int i = 0; i < SqlDA1.Rows.Count; i++)
                {
                    AtypeID += SqlDA1.Rows[i]["AtypeId"].ToString() + ",";
                    AtypeTotal += SqlDA1.Rows[i]["Total"].ToString() + ",";
                    AtypeFullName += SqlDA1.Rows[i]["fullname"].ToString() + ",";
                }
            }



            switch (IsBusiness)
            {
                case "Wooldraft":
                    // Draft documents: draft '1', RedWord 'F', of the requested vchtype. For
                    // vchtypes 17 and 24 the stock aliases are swapped relative to the other
                    // types, so kTypeID_ and KTypeName come from ktypeid2 and kTypeID2_ from
                    // ktypeid.
                    if (BillTypeID == "17" || BillTypeID == "24")
                    {
                        sql.Append(" select  '" + BillNumberID + "' BillID,a.VchType BillTypeID,d2.TypeID kTypeID2_,d2.FullName KTypeName2, '" + AtypeID + "' PayMoneyAccount,'" + AtypeTotal + "' atyeptotal,'" + AtypeFullName + "' FullName,a.VipCardID ,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.FullName STypeName ,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet,a.etypeid AS eTypeID_,  ");
                        sql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        // Amount columns are returned as text: both CASE branches cast the value
                        // through decimal(20,8) to varchar, so 12 appears as 12.00000000. SumTotal
                        // adds Preferential back to Total, FreeTotal is Preferential alone, and
                        // ReTotal is AtypeTotal.
                        sql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sql.Append(" from Dlyndx a  LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sql.Append(" left join Stock d2 on a.ktypeid=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid2=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  " + orderinfo + " where  ");
                        sql.Append("  UsedType='2')gg  ");
                        sql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sql.Append("  on kk.Vchcode=a.Vchcode ");
                        // Here BillNumberID may list several vchcodes: "5,6" becomes in ('5','6')
                        // after quotes are doubled and commas turn into quoted separators. The
                        // other draft types insert BillNumberID into IN (…) as given.
                        sql.Append(" where a.vchcode in ('" + BillNumberID.Replace("'", "''").Replace(",", "','") + "')   and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + orderSql);
                    }
                    else
                    {
                        sql.Append(" select   '" + BillNumberID + "' BillID,a.VchType BillTypeID,d2.TypeID kTypeID2_,d2.FullName KTypeName2, '" + AtypeID + "' PayMoneyAccount,'" + AtypeTotal + "' atyeptotal,'" + AtypeFullName + "' FullName,a.VipCardID ,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.FullName STypeName ,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet,a.etypeid AS eTypeID_,  ");
                        sql.Append(" ISNULL(a.summary,'') AS Explain, ISNULL(a.number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sql.Append(" from Dlyndx a  LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sql.Append(" left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sql.Append("  left join  (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  " + orderinfo + " where  ");
                        sql.Append("  UsedType='2')gg  ");
                        sql.Append(" left join Atype      on  Atype.TypeID=AtypeId     and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk     ");
                        sql.Append("  on kk.Vchcode=a.Vchcode ");
                        sql.Append(" where a.vchcode in (" + BillNumberID + ")  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + orderSql);
                    }
                    break;
                case "Woolprocess":
                    // Processed documents use draft '2' and match one vchcode exactly. For 17 and
                    // 24, d2 reads ktypeid2 and is reported as kTypeID_, with d as kTypeID2_.
                    // Other types report d2 as kTypeID2_ and d as kTypeID_.
                    if (BillTypeID == "17" || BillTypeID == "24")
                    {
                        sql.Append(" select  '" + BillNumberID + "' BillID,a.VchType BillTypeID,d2.TypeID kTypeID_,d2.FullName KTypeName ,'" + AtypeID + "' PayMoneyAccount,'" + AtypeTotal + "' atyeptotal,'" + AtypeFullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.FullName STypeName ,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID2_,isnull(d.fullname,'') AS KTypeName2, ISNULL(a.Comment,'') AS  Commnet,a.etypeid AS eTypeID_,  ");
                        sql.Append(" ISNULL(a.summary ,'') AS Explain, ISNULL(a.number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sql.Append(" from Dlyndx a LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sql.Append(" left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + orderSql);
                    }
                    else
                    {
                        sql.Append(" select  '" + BillNumberID + "' BillID,a.VchType BillTypeID,d2.TypeID kTypeID2_, '" + AtypeID + "' PayMoneyAccount,'" + AtypeTotal + "' atyeptotal,'" + AtypeFullName + "' FullName,a.VipCardID,VipCards.CardNo, a.Preferential, a.BranchId STypeID,branch.FullName STypeName ,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Commnet,a.etypeid AS eTypeID_,  ");
                        sql.Append(" ISNULL(a.summary ,'') AS Explain, ISNULL(a.number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                        sql.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                        sql.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                        sql.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                        sql.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                        sql.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                        sql.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                        sql.Append(" from Dlyndx a LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                        sql.Append(" left join Stock d2 on a.ktypeid2=d2.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                        sql.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + orderSql);
                    }
                    break;
                case "Woolorder":
                    // Orders read DlyNdxOrder and take totals from BakDlyOrder. g sums Qty and
                    // Total per order; h sums -qty*(1-Discount) as YouHui over lines with one
                    // fixed account id. BillTotal is |Total| − |YouHui|, so Total 100 and YouHui
                    // 10 give 90. When no line qualifies for h, FreeTotal and BillTotal are NULL.
                    // For vchtype 211 the two stock columns trade places.
                    sql.Append("    select  a.VchType BillTypeID,'" + AtypeID + "' PayMoneyAccount,'" + AtypeTotal + "' atyeptotal,'" + AtypeFullName + "' FullName,a.todate, a.BranchId STypeID,branch.FullName STypeName,a.Vchcode BillID,a.VchType BillType,a.inputno CheckID,e2.fullname CheckName, c.typeid bTypeID_,f.typeid eTypeID_, e.typeid dTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,  isnull(e.fullname,'') AS DTypeName,  ");
                    sql.Append("  case when a.VchType='211' then a.KtypeId2 else   d.typeid end AS  kTypeID_,");
                    sql.Append("  case when a.VchType='211' then s2.fullname else  isnull(d.fullname,'') end AS KTypeName,");
                    sql.Append(" case when a.VchType='211' then a.KtypeId  else a.ktypeid2 end kTypeID2_,");
                    sql.Append(" case when a.VchType='211' then isnull(d.fullname,'') else  s2.fullname end KTypeName2, ");
                    // PayMoneyAccount1 is the name of one BakDly account line with UsedType '2'
                    // for the requested ids and vchtype, chosen by TOP 1 without ordering.
                    sql.Append(" (select top 1 ac.fullname  from BakDly c,atype ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.typeid and c.usedtype='2' ) as PayMoneyAccount1, ISNULL(a.comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,     ");
                    sql.Append("  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,    ");
                    sql.Append("  CASE WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as SumTotal,    ");
                    sql.Append("  CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(h.YouHui) as decimal(20,8)) as varchar(2000)) END  as FreeTotal ,  ");
                    sql.Append("  CASE WHEN Cast(abs(g.Total)-abs(h.YouHui) as int)=abs(g.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000)) END as BillTotal ,    ");
                    sql.Append("  case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as ReTotal     ");
                    sql.Append("  from DlyNdxOrder a   left join Branch on Branch.BranchID=a.BranchId  ");
                    sql.Append("  left join Department e on a.Dtypeid=e.typeid     ");
                    sql.Append("  left join employee b on a.etypeid=b.typeId    left join Stock s2  on a.ktypeid2=s2.typeId left join  employee e2 on  e2.typeid=a.InputNo  ");
                    sql.Append("   left join Stock d2  on a.ktypeid2=d2.typeId left join  employee f2 on  f2.typeid=a.InputNo   ");
                    sql.Append("   left join  employee f on  f.typeid=a.etypeid left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join  ");
                    sql.Append("   (select Vchcode,SUM(Qty) AS qty, SUM(Total) AS Total FROM     ");
                    sql.Append("  BakDlyOrder     ");
                    sql.Append("   where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode LEFT JOIN    ");
                    sql.Append("  (select Vchcode,-SUM(qty*(1-Discount)) AS YouHui FROM BakDlyOrder where ATypeid='0000100001' and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON  h.Vchcode=a.Vchcode  ");
                    sql.Append("  left join (select Vchcode,SUM(TOTAL) AS SKTOTAL FROM BakDlyOrder    ");
                    sql.Append("   where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%' ) and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode ) i  ON i.Vchcode=a.Vchcode   ");
                    sql.Append("  where       ");
                    // orderSql is rewritten to the derived-table columns, so sorting uses g.qty
                    // and g.Total instead of the header columns.
                    sql.Append("  a.vchcode in(" + BillNumberID + ")  and vchtype='" + BillTypeID + "'   " + orderSql.Replace("abs(a.qty)", "abs(g.qty)").Replace("a.Preferential+a.Total", "abs(g.Total)"));
                    break;
                default:
                    // An unrecognized IsBusiness leaves a single space as the statement text
                    // passed to sql_table.
                    sql.Append(@" ");
                    break;
            }
            DataTable tok = new DataTable();
            tok = SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), tok);
            return tok;
        }


        /// <summary>
        /// 查询单据明细表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder sql = new StringBuilder();
            DataTable tok = new DataTable();
            // billNumberIn is spliced into the IN (…) lists. @BillTypeID, and @BillNumberID for
            // single-document queries, come from BillParameters at the end.
            string billNumberIn = BillNumberInList(BillNumberID);
            string OrderBy = "  ";
            // SortID "1" to "6" orders by absolute detail quantity, absolute detail total or
            // absolute price, each descending then ascending. Other values leave the rows
            // unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    OrderBy = " order by abs(e.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    OrderBy = " order by abs(e.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    OrderBy = " order by abs(e.total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderBy = " order by abs(e.total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    OrderBy = " order by abs(a.Price) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    OrderBy = " order by abs(a.Price) asc  ";
                }
            }
            switch (IsBusiness)
            {
                case "Wooldraft":

                    if (BillTypeID == "218")
                    {
                        // Detail lines join line table a to detail table e for color and size, so
                        // one row appears per color/size cell. DlyOrder is shortened by dropping
                        // its first character before casting: 31234 becomes 1234.
                        sql.Append("  select CAST(SUBSTRING(CAST(a.DlyOrder AS VARCHAR(20)),2,LEN(a.DlyOrder))AS INT) DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.UsedType, b.TypeID PTypeId, b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        // Discount is stored as a percentage and divided by 100. Price 50 with
                        // Discount 80 gives Discount 0.8 and DiscountPrice 40; with 3 pieces,
                        // DiscountTotal is 120.
                        sql.Append("  Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(a.Price*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,     '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" BakDly   ");
                        // The unit row is chosen by UnitNum = SingleUnit + 1. Unit shows Unit1 for
                        // unit '0' and Unit2 for '1', and is NULL otherwise.
                        sql.Append(" a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" bakdlydetail e,size c,color d,  ");
                        // The condition s.TypeID<>'99999' also drops rows with no matching stock
                        // from the left join, because a NULL TypeID fails the comparison.
                        sql.Append(" ptype b   where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'  ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder   and a.Vchcode=e.Vchcode     ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   " + OrderBy);
                    }
                    if (BillTypeID == "24")
                    {
                        // vchtype 24 reads stock from the document header l. Lines with UsedType
                        // '1' report the header's ktypeid stock; others report its KtypeId2 stock.
                        sql.Append("  select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        sql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append("  Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*e.Qty) as int)= abs(abs(a.Price)*(a.Discount/100)*e.Qty) THEN Cast(Cast( abs(abs(a.Price)*(a.Discount/100)*e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price*(a.Discount/100)*e.Qty) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" SaleBillData a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        sql.Append(" SaleBillDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b  ,dlyndx l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    and a.Vchcode=e.Vchcode    ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID  and a.Vchcode=l.Vchcode " + OrderBy);
                    }
                    else if (BillTypeID == "4")
                    {
                        // vchtype 4 lists account lines from MoneyBillA in the same column layout.
                        // The account fills the product columns, every goods column is an empty
                        // string, and GROUP BY merges identical lines.
                        sql.Append("    select a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId  PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,     ");
                        sql.Append("  '' UnitQty,       ");
                        sql.Append("  '' Price,     CASE WHEN Cast( abs(a.total)    ");
                        sql.Append("  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(a.total)    ");
                        sql.Append("  as decimal(20,8)) as varchar(2000)) END as Total,        ");
                        sql.Append("  ''  Discount,      ");
                        sql.Append("   '' DiscountPrice,        ");
                        sql.Append("  '' DiscountTotal,      ");
                        sql.Append("   '' Retailprice,      '0' Remark, a.comment,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      MoneyBillA    a left join   ");
                        sql.Append("     Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID    ");
                        sql.Append("where a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   GROUP by a.DlyOrder,a.vchcode,a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,   s.fullname,a.Total,a.Comment,UsedType        ");
                    }
                    else if (BillTypeID == "34" || BillTypeID == "6")
                    {
                        // vchtypes 34 and 6 read BuyBillData and BuyBillDataDetail, with the same
                        // price, discount and total formulas.
                        sql.Append(" select a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(20,8)) as varchar(2000))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,      '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" BuyBillData   ");
                        sql.Append(" a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" BuyBillDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder     ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   " + OrderBy);
                    }
                    else if (BillTypeID == "11")
                    {
                        sql.Append(" select  a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs( a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,   '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" SaleBilldata   ");
                        sql.Append(" a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" SaleBillDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    and a.Vchcode=e.Vchcode   ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   " + OrderBy);
                    }
                    else if (BillTypeID == "12")
                    {
                        sql.Append(" select  CAST(SUBSTRING(CAST(a.DlyOrder AS VARCHAR(20)),2,LEN(a.DlyOrder))AS INT) DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs( a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        // For vchtype 12, UsedType comes from the sign of the detail total:
                        // positive gives 1, zero or negative gives 2.
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,     '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size,case when e.total>0 then 1 else 2 end as UsedType  from     ");
                        sql.Append(" BakDly   ");
                        sql.Append(" a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" bakdlydetail e,size c,color d,  ");
                        sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    and a.Vchcode=e.Vchcode   ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   " + OrderBy);
                    }
                    else
                    {
                        // The fallback drops the first two characters of DlyOrder, so 31234
                        // becomes 234, returned as both OrderID and DlyOrder.
                        sql.Append(" select CAST(SUBSTRING(CAST(a.DlyOrder AS VARCHAR(20)),3,LEN(a.DlyOrder))AS INT) OrderID,CAST(SUBSTRING(CAST(a.DlyOrder AS VARCHAR(20)),3,LEN(a.DlyOrder))AS INT) DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,    '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" BakDly   ");
                        sql.Append(" a LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" bakdlydetail e,size c,color d,  ");
                        sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder   and a.Vchcode=e.Vchcode    ");
                        sql.Append("and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID   " + OrderBy);
                    }

                    break;
                case "Woolprocess":

                    // Processed documents read DlyData and DlyDataDetail. For vchtypes 218, 24, 4
                    // and 12 one document is matched through @BillNumberID; the fallback uses the
                    // IN list.
                    if (BillTypeID == "218")
                    {
                        sql.Append(" select   a.DlyOrder DlyOrder,a.vchcode vchcode, a.UsedType,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,e.ColorID ColorID,d.Name Color,e.SizeID SizeID,c.Name Size,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,  wpu.unitid_ as unitID_, ");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,     ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(2000)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,     '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" DlyData  ");
                        sql.Append(" a   LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" DlyDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID  and s.TypeID<>'99999'     ");
                        sql.Append(" and  e.SizeID=c.SizeID and a.DlyOrder=e.DlyOrder  and a.Vchcode=e.Vchcode   ");
                        sql.Append("and a.vchcode=@BillNumberID and a.vchtype=@BillTypeID   " + OrderBy);
                    }
                    else if (BillTypeID == "24")
                    {
                        // As in the draft branch, vchtype 24 takes stock from the header by
                        // UsedType, here from SaleBill.
                        sql.Append("  select  a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,a.UsedType,case when a.UsedType='1' THEN s.usercode  else    stock.usercode   end KTypeCode,  ");
                        sql.Append("   case when a.UsedType='1' THEN s.fullname  else    stock.fullname   end KTypeName, b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit,wpu.unitid_ as unitID_,  ");
                        sql.Append("   CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append("  Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,    ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price*(a.Discount/100)*abs(e.Qty)) as int)= abs(a.Price*(a.Discount/100)*abs(e.Qty)) THEN Cast(Cast( abs(a.Price*(a.Discount/100)*abs(e.Qty))  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(abs(a.Price)*(a.Discount/100)*abs(e.Qty)) as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append("  CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,     '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" SaleBillData a  LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1) ,  ");
                        sql.Append(" SaleBillDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b   ,SaleBill l left join Stock  s on s.typeid =l.ktypeid left join stock on stock.TypeID=l.KtypeId2  where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID  and a.DlyOrder=e.DlyOrder    and a.Vchcode=e.Vchcode    ");
                        sql.Append("and a.vchcode=@BillNumberID and a.vchtype=@BillTypeID  and a.Vchcode=l.Vchcode " + OrderBy);
                    }
                    else if (BillTypeID == "4")
                    {
                        // Account lines of vchtype 4 come from DlyA; lines with an empty UsedType
                        // are excluded.
                        sql.Append("    select  a.DlyOrder DlyOrder,a.vchcode vchcode,a.AtypeId PTypeId,atype.UserCode PTypeCode,Atype.FullName AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, '' Unit,'' unitID_,    ");
                        sql.Append("   '' UnitQty,      ");
                        sql.Append("   '' Price,     CASE WHEN Cast( abs(a.total)      as int)=  abs(a.total)  ");
                        sql.Append("     THEN Cast(Cast(  abs(a.total)  as decimal(18,10)) as varchar(20))  ELSE Cast(Cast(  abs(a.total)  ");
                        sql.Append("       as decimal(20,8)) as varchar(2000)) END as Total, ");
                        sql.Append("         ''    Discount,    ''       DiscountPrice,      ");
                        sql.Append("         '' DiscountTotal, ");
                        sql.Append("                  '' Retailprice,   '0' AS Remark,'' BarCode, '' ColorID,'' Color,'' SizeID,'' Size  from      DlyA    a ");
                        sql.Append("   left join        Stock  s on s.typeid =a.ktypeid    left join Atype on a.AtypeId=Atype.TypeID  ");
                        sql.Append("   where a.vchcode=@BillNumberID and a.vchtype=@BillTypeID  and a.UsedType<>''    GROUP by a.AtypeId,atype.UserCode,Atype.FullName,s.usercode,  ");
                        sql.Append("      s.fullname,a.Total,a.Comment ,UsedType    ");
                    }
                    else if (BillTypeID == "12")
                    {
                        sql.Append(" select  a.DlyOrder DlyOrder,a.vchcode vchcode,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,  ");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,     ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,  '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size,case when e.total>0 then 1 else 2 end as UsedType  from     ");
                        sql.Append(" DlyData  ");
                        sql.Append(" a  LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" DlyDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID and a.DlyOrder=e.DlyOrder  and a.Vchcode=e.Vchcode  ");
                        sql.Append(" and a.vchcode=@BillNumberID and a.vchtype=@BillTypeID " + OrderBy);
                    }
                    else
                    {
                        string whereSql = "";

                        // vchtype 17 keeps only lines with an empty Usedtype.
                        if (BillTypeID == "17")
                        {
                            whereSql = " and a.Usedtype='' ";

                        }

                        sql.Append(" select  a.DlyOrder DlyOrder,a.vchcode vchcode,a.UsedType,abs(a.BargainTotal) BargainTotal,abs(a.[Convert]) Preferential,b.TypeID PTypeId,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, case a.unit when '0' then b.Unit1 when '1' then b.Unit2 end Unit, wpu.unitid_ as unitID_,  ");
                        sql.Append(" CASE WHEN Cast( abs(e.Qty) as int)= abs(e.Qty) THEN Cast(Cast(abs(e.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(e.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,     ");
                        sql.Append(" CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price,    ");
                        sql.Append(" CASE WHEN Cast( abs(e.total)  as int)=  abs(e.total)  THEN Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(e.total)  as decimal(20,8)) as varchar(2000)) END as Total,    ");
                        sql.Append(" Cast(Cast( (a.Discount/100)  as decimal(18,10)) as varchar(20))  as  Discount,     ");
                        sql.Append(" CASE WHEN Cast(a.Price*(a.Discount/100)  as int)= a.Price*(a.Discount/100) THEN Cast(Cast(a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20))   ELSE Cast(Cast( a.Price*(a.Discount/100)  as decimal(20,8)) as varchar(20)) END AS DiscountPrice,     ");
                        sql.Append(" CASE WHEN Cast(abs(a.Price)*(a.Discount/100)*abs(e.Qty) as int)= abs(a.Price)*(a.Discount/100)*abs(e.Qty) THEN Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000))   ELSE Cast(Cast( abs(a.Price)*(a.Discount/100)*abs(e.Qty)  as decimal(20,8)) as varchar(2000)) END AS DiscountTotal,   ");
                        sql.Append(" CASE WHEN Cast( abs(b.retailprice)  as int)=abs(b.retailprice)  THEN Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(b.retailprice)   as decimal(20,8)) as varchar(2000)) END AS Retailprice,    '0' AS Remark,b.Type AS BarCode, d.colorid ColorID,d.name Color,c.sizeid SizeID,c.name Size  from     ");
                        sql.Append(" DlyData  ");
                        sql.Append(" a  LEFT JOIN Belrator_PTypeUnits wpu ON  wpu.ptypeid_=a.ptypeid and wpu.UnitNum=(a.SingleUnit+1)  left join Stock  s on s.typeid =a.ktypeid,  ");
                        sql.Append(" DlyDataDetail e,size c,color d,  ");
                        sql.Append(" ptype b where a.ptypeid=b.typeId    AND e.ColorID=d.ColorID   ");
                        sql.Append(" and  e.SizeID=c.SizeID and a.DlyOrder=e.DlyOrder  and a.Vchcode=e.Vchcode  ");
                        sql.Append(" and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID " + whereSql + "  " + OrderBy);
                    }

                    break;
                case "Woolorder":
                    // Order details produce one row per BakDlyOrderDetail cell, grouped to fold
                    // duplicates from the joins. Remark shows the delivered quantity in the line's
                    // unit: unit 1, UnitRate 12 and toqty 24 give 2, while unit 0 or a missing
                    // rate shows toqty as is. BarCode holds the detail quantity still open, qty
                    // minus ToQty, and PassQty holds the delivered part.
                    sql.Append("    select '1', a.DlyOrder DlyOrder, abs(a.BargainTotal) BargainTotal, abs(a.[Convert]) Preferential,a.ColorId ColorID,color.Name Color,bdtil.SizeID SizeID,size.Name Size, a.Vchcode,a.comment ,wu.UnitID_ unitID_, '1' UnitRate, a.DlyOrder OrderID ,a.DlyOrder,a.ptypeid AS PTypeId,'0.00' as distotal,isnull((select ac.fullname  from BakDly c,atype ac where c.vchcode in(" + billNumberIn + ") and c.vchtype=@BillTypeID and ac.typeid=c.atypeid and c.usedtype='2' and c.atypeid!='000040000390000' ),'') as PayMoneyAccount,a.Vchcode AS OrderID, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode, s.fullname AS KTypeName, b.unit1 AS Unit,  ");
                    sql.Append(" CASE WHEN Cast( abs(bdtil.Qty) as int)= abs(bdtil.Qty) THEN Cast(Cast(abs(bdtil.Qty) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(bdtil.Qty) as decimal(20,8)) as varchar(2000)) END as UnitQty,  ");
                    sql.Append("  CASE WHEN Cast( abs(a.Price)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(a.Price)   as decimal(20,8)) as varchar(2000)) END AS Price, ");
                    sql.Append("  CASE WHEN Cast( abs(bdtil.total)  as int)=  abs(bdtil.total)  THEN Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(  abs(bdtil.total)  as decimal(20,8)) as varchar(2000)) END as Total, ");
                    sql.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( abs(a.Discount)  as decimal(18,10)) as varchar(20)) END AS Discount, ");
                    sql.Append("  CASE WHEN Cast(abs(a.DiscountPrice)  as int)= abs(a.DiscountPrice) THEN Cast(Cast(abs(a.DiscountPrice)  as decimal(20,8)) as varchar(20))  ELSE Cast(Cast( abs(a.DiscountPrice)  as decimal(20,8)) as varchar(20)) END AS DiscountPrice,");
                    // DiscountTotal is |DiscountPrice × detail qty| as decimal(20,8), not text
                    // like the other amounts.
                    sql.Append("  Cast( abs(a.DiscountPrice*bdtil.Qty)  as decimal(20,8)) DiscountTotal,  ");
                    sql.Append("  '' AS Retailprice, ");
                    sql.Append("  CASE WHEN Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') )  as int)=abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0  then a.toqty / a.UnitRate else a.toqty end),'0') )  ");
                    sql.Append("  THEN Cast(Cast( abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(isnull((case when a.unit >= 1 and isnull(a.UnitRate,0) > 0 then a.toqty / a.UnitRate else a.toqty end),'0') ) as decimal(20,8)) as varchar(2000)) END AS Remark,bdtil.qty-bdtil.ToQty BarCode,bdtil.ToQty PassQty  ");
                    sql.Append(" from BakDlyOrder a  left join BakDlyOrderDetail  bdtil on bdtil.DlyOrder= a.DlyOrder   left join Color on color.ColorID=a.ColorId left join size on size.SizeId=bdtil.SizeID   left join Stock  s on s.typeid =a.ktypeid ,  ");
                    sql.Append("  ptype b   left join Belrator_Units wu on wu.FullName=b.unit1  ");
                    sql.Append("  where a.ptypeid=b.typeId    ");
                    sql.Append("  and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID  ");
                    sql.Append("    group by    a.BargainTotal ,  a.[Convert] , ");
                    sql.Append("   a.ptypeid,a.discounttotal,a.Vchcode,b.typeid,b.Standard,b.Type,b.usercode,b.fullname,s.usercode  ");
                    sql.Append(" ,s.fullname,bdtil.Qty,a.ToQty,a.Price,a.DiscountPrice, bdtil.total ");
                    // OrderBy is rewritten from e. to bdtil. so quantity and total sorting use the
                    // detail columns; price sorting keeps a.Price.
                    sql.Append("  ,a.discount, a.toqty,wu.UnitID_ ,b.Unit1  ,a.DlyOrder,a.UnitRate,a.unit,a.comment  ,a.ColorId  ,color.Name  ,bdtil.SizeID  ,size.Name,bdtil.ToQty    " + OrderBy.Replace("(e.", "(bdtil."));
                    break;
                default:
                    sql.Append(" ");
                    break;
            }
            // Every branch runs through this one sql_table call, with the parameters from
            // BillParameters.
            tok = SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), tok, BillParameters(BillNumberID, BillTypeID));
            return tok;
        }


        /// <summary>
        /// Lists VIP-card documents from three sources joined with UNION ALL: dlyndx documents of
        /// vchtype 11, dlyndx documents of vchtype 12, and POS history bills. The same where5 text
        /// is appended to each part, so every filter applies to all three. Empty filters are
        /// skipped. Code, name and phone match anywhere in the value, card type must match exactly,
        /// and the date range needs both ends.
        /// </summary>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, String CardType, string VipCardName, string VipCardPhone)
        {
            DataTable tok = new DataTable();
            String sql = "";
            string where5 = "";

            if (!string.IsNullOrEmpty(VipCardCode))
            {

                where5 = where5 + " and d.cardno like '%" + VipCardCode + "%' ";

            }
            if (!string.IsNullOrEmpty(VipCardName))
            {

                where5 = where5 + " and d.HolderName like '%" + VipCardName + "%'  ";
            }
            if (!string.IsNullOrEmpty(VipCardPhone))
            {

                where5 = where5 + " and d.HolderTel like '%" + VipCardPhone + "%'  ";
            }
            if (!string.IsNullOrEmpty(CardType))
            {
                where5 = where5 + " and d.CardTypeID='" + CardType + "'  ";

            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {

                // Dates compare as text: CONVERT style 20 cut to ten characters yields yyyy-mm-dd,
                // so the arguments must use that form, and BETWEEN includes both end days.
                where5 = where5 + " and CONVERT(varchar(10), b.Date, 20)  between '" + StratDate.ToString() + "' and '" + EndDate.ToString() + "' ";

            }


            // Quantity and total come from dlydata summed per vchcode, using Tax_total as the
            // amount, and are shown as absolute values; the inner join drops documents without
            // lines. SaveMoney and AllConsume are read from the card row, so they repeat on each
            // document of a card. The POS part reports BillTypeID 0 and a fixed bill name, and
            // takes the card from detail lines grouped by card and vchcode, so a bill with two
            // cards appears twice.
            sql = @"  select  b.Vchcode BillID,b.VchType BillTypeID,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid left join VipCardTypes bb on d.CardTypeID=bb.OrderID  join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  join vchtype bn on b.vchtype=bn.vchtype  where  b.vchtype='11' and  b.vipCardID>0 " + where5 + @"
 
  UNION ALL   select b.Vchcode BillID,b.VchType BillTypeID ,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName,  b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid  left join VipCardTypes bb on d.CardTypeID=bb.OrderID  join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  join vchtype bn on b.vchtype=bn.vchtype  where  b.vchtype='12' and  b.vipCardID>0 " + where5 + @" 
 
  UNION ALL   select b.Vchcode BillID,0 BillTypeID ,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName,  f.VipCardid as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  'POS零售' as BillName,b.Number as billcode,CAST(b.Qty as numeric(12,2)) as qty,   CAST(b.Total as numeric(12,2)) as total,''as comment    from RetailPOSBillHis b    join (select  VipCardid ,vchcode from  RetailPOSBillDetailHis group by VipCardid,Vchcode) f on b.vchcode=f.vchcode    left join VipCards d on f.VipCardid=d.cardid  left join VipCardTypes bb on d.CardTypeID=bb.OrderID    where 1=1  and  f.vipCardID>0 " + where5;

            // No ORDER BY is applied, so row order across the three parts is whatever the server
            // returns.
            tok = SQLDBManger.getDbHelper(DbName).sql_table(sql, tok);

            return tok;

        }



        /// <summary>
        /// Lists documents of vchtypes 224, 230, 232, 235 and 236 in one of two states. Each filter
        /// is added only when its trimmed argument is non-empty. Only PtypeID_ gets a null check
        /// before Trim, so any other null argument throws. Any State other than "1" or "2" leaves
        /// the statement empty, and that empty text is sent to sql_table.
        /// </summary>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State,
            string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate,
            string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string sqlwhere = "";
            // Document dates compare directly. Save dates compare on accounttime converted with
            // style 120 to ten characters, yyyy-mm-dd, so those arguments need that form.
            if (BeginDate.Trim().Length != 0)
            {
                sqlwhere += "  and  a.date >= '" + BeginDate + "' ";

            }
            if (EndDate.Trim().Length != 0)
            {
                sqlwhere += "  and  a.date <= '" + EndDate + "' ";
            }
            if (SaveBeginDate.Trim().Length != 0)
            {
                sqlwhere += "  and  convert(char(10),a.accounttime,120) >= '" + SaveBeginDate + "'";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                sqlwhere += "   and  convert(char(10),a.accounttime,120) <= '" + SaveEnddate + "'";
            }
            // Person and stock ids match as prefixes; the bill code matches anywhere in the
            // number.
            if (EtypeID_.Trim().Length != 0)
            {
                sqlwhere += "  and  a.EtypeId like '" + EtypeID_ + "%' ";
            }
            if (BillCode.Trim().Length != 0)
            {
                sqlwhere += "  and  a.number like '%" + BillCode + "%' ";
            }
            if (KtypeID_.Trim().Length != 0)
            {
                sqlwhere += "  and  a.KtypeId like '" + KtypeID_ + "%' ";
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                sqlwhere += "  and  a.KtypeId2 like '" + KtypeID2_ + "%' ";
            }
            // The product filter refers to alias b, the union of dlydata and bakdly lines joined
            // in both queries.
            if (!string.IsNullOrEmpty(PtypeID_) && PtypeID_.Trim().Length != 0)
            {
                sqlwhere += "  and  b.ptypeid like '" + PtypeID_ + "%' ";
            }
            if (State == "1")
            {

                // For State "1", DISTINCT folds the one row per joined line back to one per
                // document. The stock condition keeps documents whose ktypeid or ktypeid2 appears
                // in FN_GetStockListOfBranchIni('00000','',''), or whose KtypeId is empty. Draft
                // must be 4, or 1 for vchtypes 230, 232 and 224.
                sbSql.Append(" select distinct a.VerifyFlow,a.vchcode,a.vchtype VCHTYPE,a.draft,'配货' phname,a.date,a.number,a.inputno,a.redold,a.redword,a.acceptstate,a.checkandaccept, ");
                sbSql.Append(" a.accounttime,a.branchid as bctypeid,a.branchid2 as bctypeid2,a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck, a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4, ");
                sbSql.Append(" a.qty,a.total,(select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname, ");
                sbSql.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName, ");
                sbSql.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname, ");
                sbSql.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1, ");
                // inputname2 looks up inputno2 or inputno3 for vchtypes other than 230, and
                // inputno for 230.
                sbSql.Append(" (select fullname from employee where (a.vchtype<>230 and (typeid=a.inputno2 or typeid=a.inputno3)) or (a.vchtype=230 and typeid=a.inputno))  ");
                sbSql.Append(" as inputname2,(select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,Branch.Name stypename  from dlyndx a left join Branch on Branch.BranchID=a.BranchId  inner join  ");
                sbSql.Append(" (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from dlydata   ");
                sbSql.Append(" union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from bakdly) b   ");
                sbSql.Append(" on a.vchcode=b.vchcode Where 1=1  and a.vchtype in (235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l  ");
                sbSql.Append(" where l.ktypeid=a.ktypeid OR l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + sqlwhere + " ");
                sbSql.Append("  and (a.draft =4 or (a.vchtype in (230,232,224) and a.draft=1)) ");

            }
            else if (State == "2")
            {
                // For State "2", VerifyFlow comes from the branch's checkandaccept. ifaudit comes
                // from the AuditingBill row of BillIndexType '1' whose AuditingID has a flow set.
                // inputname2 uses inputno2 when checkandaccept is 1 and inputno3 when it is 2.
                sbSql.Append("  select distinct (select checkandaccept from branch where branchid=a.branchid) VerifyFlow,a.vchcode,a.vchtype VCHTYPE,VchType.Name vchname,  ");
                sbSql.Append(" a.draft,a.date,a.number,'配货' phname,a.inputno,a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4,a.redold,a.redword,a.acceptstate,a.checkandaccept,a.accounttime,a.branchid as   ");
                sbSql.Append(" bctypeid,Branch.Name stypename, a.branchid2 as bctypeid2,hh.Name stypename2, a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck,abs(a.qty) qty,a.total,  ");
                sbSql.Append(" (select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname,  ");
                sbSql.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName,  ");
                sbSql.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname,  ");
                sbSql.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1,  ");
                sbSql.Append(" (select fullname from employee where (a.vchtype<>230 and ((typeid=a.inputno2 and a.checkandaccept=1)    ");
                sbSql.Append(" or (typeid=a.inputno3 and a.checkandaccept=2 ))) or (a.vchtype=230 and typeid=a.inputno)) as inputname2,   ");
                sbSql.Append(" (select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,a.dlyvchcode ,(SELECT IfAudit FROM AuditingBill AB   ");
                sbSql.Append("  WHERE exists(select 1 from AuditingFlowSet AF where AB.AuditingID=AF.AuditingID ) AND AB.VchCode=a.vchcode AND BillIndexType= '1')    ");
                sbSql.Append("  ifaudit   from dlyndx a  inner join (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6   ");
                sbSql.Append("      from dlydata  union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6  ");
                sbSql.Append("      from bakdly) b  on a.vchcode=b.vchcode left join Branch on Branch.BranchID=a.BranchId left join Branch hh on hh.BranchID=a.BranchId2     ");
                sbSql.Append(" left join VchType on a.VchType=VchType.VchType Where 1=1  and a.vchtype in (  ");
                sbSql.Append("         235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l where l.ktypeid=a.ktypeid OR    ");
                // Documents must have checkandaccept 0 or 1, draft 2 and redold 'F', on top of the
                // filters from sqlwhere and the same stock condition as State "1".
                sbSql.Append("         l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + sqlwhere + " and ((a.checkandaccept=1     ");
                sbSql.Append("       ) or a.checkandaccept=0) and (a.draft =2 and a.CheckAndAccept<>2    ");
                sbSql.Append("       and redold='F' or (a.draft =2 and a.CheckAndAccept=2 and redold='F' and a.vchtype = 230))   ");
            }


            // Returns the table sql_table fills for the built statement.
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }
    }
}
