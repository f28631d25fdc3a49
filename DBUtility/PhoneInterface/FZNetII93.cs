/*
 * Handles phone-side requests against a database chosen by name through
 * SQLDBManger.getDbHelper(DbName). It creates a product with its colors, sizes, prices, barcode
 * and picture; lists bills from dlyndx by state; totals sales per category; and registers a
 * membership card. Each public method builds SQL text or a parameter dictionary from its
 * arguments, sends it through that helper, and returns either a DataTable or a string result. User
 * values placed inside quoted SQL literals go through SqlEscape first. Many secondary steps sit in
 * empty catch blocks, so a failure there is silent and the method carries on with its next step.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Newtonsoft.Json;
using DBUtility;
using DBUtility.DBManager;
using System.Text;
#endregion 命名空间

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Derives from FZNetII92 and overrides four of its members. It keeps no state of its own and
    /// fetches a database helper by DbName again for each statement it runs.
    /// </summary>
    class FZNetII93 : FZNetII92
    {
        /// <summary>
        /// Doubles every apostrophe so the value stays inside a single-quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string. It only affects text the caller places
        /// between quotes, and it leaves LIKE wildcards such as % and _ untouched.
        /// </summary>
        private static string SqlEscape(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region   INSERT CREATED [修改] 2015-07-06 09:20
        /// <summary>
        ///INSERT CREATED [修改] 2015-07-06 09:20
        /// </summary>
        /// <returns></returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Creates one product from the JSON in BelratorValue. It returns the new typeid, or
            // "UsercodeRepeat" or "BarCodeRepeat" when a duplicate is found first. The order
            // matters. The uniqueness checks run before any write. FzInsertP then creates the row,
            // and the typeid is read back by usercode and fullname. Only after that are barcode,
            // color, size, price and image rows attached to that id.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // BelratorValue must deserialize to Model.JsonClass.InsertP. If para is null, the
            // duplicate checks are swallowed by the catch below, but the BarPlan test after them
            // throws to the caller.
            Model.JsonClass.InsertP para = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            Dictionary<string, object> dict1 = new Dictionary<string, object>();
            try
            {
                // Both duplicate checks share one try. A null UserCode or Barcode, or a failed
                // count query, jumps to the empty catch, skips any check not yet run, and creation
                // goes ahead. An empty value skips its own check, so several products may share an
                // empty code or barcode.
                if (para.UserCode.ToString() != "")
                {
                    string GetData1 = "  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + SqlEscape(para.UserCode.ToString()) + "'  ";
                    // COUNT(*) always returns exactly one row, so Rows[0][0] is the number of
                    // existing products with this code. Any count above zero ends the method
                    // before anything is written.
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(GetData1).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "UsercodeRepeat";
                    }
                }
                if (para.Barcode.ToString() != "")
                {
                    string GetData2 = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + SqlEscape(para.Barcode) + "'   ";
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(GetData2).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "BarCodeRepeat";
                    }
                }
            }
            catch
            {

            }

            string Gformatid = "";
            string plan = "";
            // Maps BarPlan "1", "2" or "3" to a fixed PlanDetail label. Any other value leaves
            // plan empty, so the lookup searches for PlanDetail=''.
            if (para.BarPlan == "1")
            {
                plan = "商品";
            }
            else if (para.BarPlan == "2")
            {
                plan = "商品+颜色+尺码";
            }
            else if (para.BarPlan == "3")
            {
                plan = "商品+尺码+颜色";
            }
            DataTable dtplan = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + plan + "'").Tables[0];
            // Formatid falls back to "1" when no BarCodePlan row matches or the matching PlanId is
            // empty. When several rows match, the first one returned is used.
            if (dtplan.Rows.Count > 0)
            {
                if (dtplan.Rows[0][0].ToString() != "")
                {
                    Gformatid = dtplan.Rows[0][0].ToString();
                }
                else
                {
                    Gformatid = "1";
                }
            }
            else
            {
                Gformatid = "1";
            }
            string cspz = "0";
            // Blank or whitespace-only color and size lists are replaced with "1", the value the
            // cspz choice below tests for. A null list throws here, outside any try, and the
            // exception reaches the caller.
            if (para.ColorIdList.ToString().Trim() == "")
            {
                para.ColorIdList = "1";
            }
            if (para.SizeIdList.ToString().Trim() == "")
            {
                para.SizeIdList = "1";
            }
            // cspz records which lists equal exactly "1": both gives "3", color only gives "2",
            // size only gives "1", neither gives "0". Example: ColorIdList "5,7" with SizeIdList
            // "1" gives "1". The comparison is exact, so " 1 " or "1,2" count as specific lists.
            if (para.ColorIdList == "1")
            {
                if (para.SizeIdList == "1")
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
                if (para.SizeIdList == "1")
                {
                    cspz = "1";
                }
            }
            // Name and namepy both receive NamePy. UnitRate2 takes UnitRate3, while UnitRate1 is
            // fixed at "1". An empty retail or lowest price becomes "0". The remaining keys are
            // fixed defaults sent to FzInsertP along with the caller's values.
            dict["Parid"] = para.Parid;
            dict["dbname"] = "PTYPE";
            dict["FullName"] = para.FullName;
            dict["Name"] = para.NamePy;
            dict["UserCode"] = para.UserCode;
            dict["Standard"] = para.Standard;
            dict["Type"] = para.Type;
            dict["Area"] = para.Area;
            dict["Unit1"] = para.Unit1;
            dict["Unit2"] = para.Unit2;
            dict["UnitRate1"] = "1";
            dict["UnitRate2"] = para.UnitRate3;
            dict["preprice1"] = para.SalePrice1;
            dict["preprice2"] = para.SalePrice2;
            dict["preprice3"] = para.SalePrice3;
            dict["preprice4"] = para.SalePrice4;
            dict["retailprice"] = para.RetailPrice == "" ? "0" : para.RetailPrice;
            dict["minprice"] = para.LowSalePrice == "" ? "0" : para.LowSalePrice;
            dict["LifeMonth"] = "1";
            dict["LifeDay"] = "1";
            dict["CostMode"] = "0";
            dict["Comment"] = para.Comment;
            dict["namepy"] = para.NamePy;
            dict["Barcode"] = para.Barcode;
            dict["sizegroupid"] = para.Sizegroupid;
            dict["colorgroupid"] = "1";
            dict["breakwarn"] = "0";
            dict["Formatid"] = Gformatid;
            dict["cspz"] = cspz;
            dict["backRec"] = "";
            dict["material"] = "";
            dict["season"] = "";
            dict["category"] = "";
            dict["year"] = "";
            dict["trade"] = "";
            dict["stop"] = "";
            // StopDate is the server's current date plus 90 days, and Issuedate is the current
            // date, both formatted as yyyy-MM-dd.
            dict["StopDate"] = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd");
            dict["discount"] = "1";
            dict["discount1"] = "1";
            dict["discount2"] = "1";
            dict["discount3"] = "1";
            dict["newtypeid"] = "";
            dict["ColorIdList"] = para.ColorIdList;
            dict["SizeIdList"] = para.SizeIdList;
            dict["iPa1"] = "0";
            dict["iPa2"] = "0";
            dict["iPa3"] = "0";
            dict["iPa4"] = "0";
            dict["Issuedate"] = DateTime.Now.ToString("yyyy-MM-dd");
            dict["btypeid"] = para.BTypeID_;
            dict["changerule"] = "3";
            dict["Custom1"] = "";
            dict["Custom2"] = "";
            dict["Custom3"] = "";
            dict["Custom4"] = "";
            dict["Custom5"] = "";
            dict["singleunit"] = "0";
            dict["BuyUnit"] = "1";
            dict["SaleUnit"] = "1";
            dict["PhUnit"] = "1";
            dict["GoodsUnit"] = "1";
            dict["AttributeId1"] = "0";
            dict["AttributeId2"] = "0";
            dict["AttributeId3"] = "0";
            dict["AttributeId4"] = "0";
            dict["AttributeId5"] = "0";
            dict["AttributeId6"] = "0";
            dict["AttributeId7"] = "0";
            dict["AttributeId8"] = "0";
            dict["AttributeId9"] = "0";
            dict["AttributeId10"] = "0";
            dict["AttributeId11"] = "0";
            dict["AttributeId12"] = "0";
            dict["AttributeId13"] = "0";
            dict["AttributeId14"] = "0";
            dict["AttributeId15"] = "0";
            dict["AttributeId16"] = "0";
            dict["UseGoodNumber"] = "0";
            dict["UseGoodValidDate"] = "0";
            dict["AutoGoodNumber"] = "0";
            dict["ValidDay"] = "0";
            dict["OrderLength"] = "4";
            dict["GoodsNumberRuleID"] = "0";
            dict["DUUnit"] = "";
            dict["StockType"] = "0";
            dict["AccountingCourses"] = "0000100001";
            dict["operatorid"] = "";
            dict["brandid"] = "";
            dict["lengths"] = "";
            dict["widths"] = "";
            dict["heights"] = "";
            dict["roughweight"] = "";
            dict["netweight"] = "";
            dict["volume"] = "";
            dict["buyday"] = "0";
            dict["computation"] = "0";
            dict["integral2"] = "0";
            // FzInsertP runs with the whole dictionary and its returned table is copied into dt.
            // The new product's id is not read from that table; it is looked up by the next query.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_fznet93("FzInsertP", dt, dict).Copy();
            // The new typeid is found by usercode and fullname together. Exactly one match
            // continues with the follow-up steps. With several matches the first typeid is
            // returned without them. With no match, the Rows[0] in the else branch throws
            // IndexOutOfRangeException to the caller.
            string sql1 = "select typeid from ptype where usercode='" + SqlEscape(para.UserCode) + "' and fullname='" + SqlEscape(para.FullName) + "' ";
            DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
            if (dt1.Rows.Count == 1)
            {
                // Counts other products whose BarCode equals this new typeid. GeneratePtypeBar
                // runs only when that count is zero, and any exception it raises is ignored.
                string CascadeAdd = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + dt1.Rows[0][0].ToString() + "' and TypeID!='" + dt1.Rows[0][0].ToString() + "'  ";

                if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(CascadeAdd).Tables[0].Rows[0][0].ToString()) <= 0)
                {
                    try
                    {
                        // A fresh dictionary, so only the keys set below reach GeneratePtypeBar.
                        // cspz is sent as "0" here, whatever value was computed above.
                        dict = new Dictionary<string, object>();
                        dict["Formatid"] = Gformatid;
                        dict["PtypeID"] = dt1.Rows[0][0].ToString();
                        dict["cspz"] = "0";
                        dict["Barcode"] = para.Barcode;
                        // Neither list can be empty at this point because blanks were replaced
                        // with "1", so these fallbacks always keep the current value.
                        dict["ColorIdList"] = para.ColorIdList.ToString() == "" ? "1" : para.ColorIdList.ToString();
                        dict["SizeIdList"] = para.SizeIdList == "" ? "1" : para.SizeIdList.ToString();
                        dict["AttributeId1"] = "0";
                        dict["AttributeId2"] = "0";
                        dict["AttributeId3"] = "0";
                        dict["AttributeId4"] = "0";
                        dict["AttributeId5"] = "0";
                        dict["AttributeId6"] = "0";
                        dict["AttributeId7"] = "0";
                        dict["AttributeId8"] = "0";
                        dict["AttributeId9"] = "0";
                        dict["AttributeId10"] = "0";
                        dict["AttributeId11"] = "0";
                        dict["AttributeId12"] = "0";
                        dict["AttributeId13"] = "0";
                        dict["AttributeId14"] = "0";
                        dict["AttributeId15"] = "0";
                        dict["AttributeId16"] = "0";
                        dict["Btypeid"] = "";
                        dict["mode"] = "";
                        dict["AttributeFlagId"] = "0";
                        SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", dict);
                    }
                    catch { }
                }

                try
                {
                    // The length test always passes, because blank lists were replaced with "1". A
                    // comma list inserts one PtypeColor row per element, e.g. "5,7" gives rows for
                    // 5 and 7. Because the whole loop is in one try, the first failing insert
                    // skips the remaining colors. An empty element, such as one from a trailing
                    // comma, is inserted as an empty ColorId.
                    if (para.ColorIdList.Trim().Length > 0)
                    {
                        /* 商品对应颜色开始 */
                        if (para.ColorIdList.Contains(","))
                        {
                            string[] ColorIdList = para.ColorIdList.Split(',');
                            for (int i = 0; i < ColorIdList.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( '" + dt1.Rows[0][0].ToString() + "','" + SqlEscape(ColorIdList[i]) + "', '0' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( '" + dt1.Rows[0][0].ToString() + "','" + SqlEscape(para.ColorIdList) + "', '0' ) ");
                        }
                    }
                }
                catch { }
                try
                {
                    /* 商品对应颜色结束 */
                    /* 商品对应尺码开始 */
                    if (para.SizeIdList.Trim().Length > 0)
                    {
                        // Uses the same scheme for sizes in PtypeSize. It has its own try, so a
                        // failure among the colors does not stop the sizes from being written.
                        if (para.SizeIdList.Contains(","))
                        {
                            string[] SizeIdList = para.SizeIdList.Split(',');
                            for (int i = 0; i < SizeIdList.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( '" + dt1.Rows[0][0].ToString() + "','" + SqlEscape(SizeIdList[i]) + "', '0' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( '" + dt1.Rows[0][0].ToString() + "','" + SqlEscape(para.SizeIdList) + "', '0' ) ");
                        }
                    }
                }
                catch { }
                /* 商品对应尺码结束 */
                string sql2 = "  SELECT  MAX(UpdateTag) UpdateTag FROM Ptype  ";
                // MAX without GROUP BY always returns one row, with NULL on an empty table, so
                // this branch always runs. A NULL tag reaches xw_GetBasicData as an empty string
                // through DBNull.ToString.
                DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0];
                if (dt2.Rows.Count > 0)
                {
                    try
                    {
                        /* 更新ptypebarcode开始 */
                        dict = new Dictionary<string, object>();
                        // Passes cMode "P" and the highest UpdateTag in Ptype to xw_GetBasicData.
                        // Any exception from it is ignored.
                        dict["cMode"] = "P";
                        dict["nUpdateTag"] = dt2.Rows[0]["UpdateTag"].ToString();
                        SQLDBManger.getDbHelper(DbName).sql_table_runfzzbar("xw_GetBasicData", dict);
                        /* 更新ptypebarcode结束 */
                    }
                    catch { }

                }
                /* 删除价格 */
                dict = new Dictionary<string, object>();
                dict["ptypeid"] = dt1.Rows[0][0].ToString();
                // DeletePtypePrice is outside any try. A failure here reaches the caller even
                // though the product, colors and sizes already exist. It clears this product's
                // prices before the nonempty ones are written back below.
                SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", dict);
                /* 新增价格 */
                if (para.RetailPrice != "")
                {
                    // Each nonempty price goes through fzWriteBasePrice under its own price type
                    // id, in a fresh three-key dictionary. None of these calls is in a try, so the
                    // first failure stops the rest and reaches the caller. A null price is not
                    // equal to "" and is passed on as null.
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "LSSJ1";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.RetailPrice;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.SalePrice1 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ1";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.SalePrice2 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ2";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice2;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.SalePrice3 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ3";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice3;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.SalePrice4 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ4";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice4;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                // SalePrice5, SalePrice6 and BuyPrice1 appear only in these price writes, not in
                // the dictionary sent to FzInsertP.
                if (para.SalePrice5 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ5";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice5;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.SalePrice6 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSSJ6";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.SalePrice6;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                if (para.BuyPrice1 != "")
                {
                    dict = new Dictionary<string, object>();
                    dict["priceTypeid"] = "YSCGJ1";
                    dict["Ptypeid"] = dt1.Rows[0][0].ToString();
                    dict["price"] = para.BuyPrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", dict);
                }
                /* 图片上传开始 */
                if (para.Img != "")
                {
                    // The image is handled in two independent tries. The first saves a file and
                    // writes the Belrator_PtypeImage row. The second stores the decoded bytes in
                    // PTypeGraph. A failure in the first, such as bad base64 or data Bitmap cannot
                    // read, does not stop the second.
                    try
                    {
                        // The file name is FullName followed by UserCode and ".jpg". A name with
                        // invalid characters or any path part throws here, so no file and no
                        // Belrator_PtypeImage row are written. The PTypeGraph step below still
                        // runs.
                        string fileName = para.FullName + para.UserCode + ".jpg";
                        // Rejects the name if it contains characters invalid in file names, or if
                        // Path.GetFileName would strip a directory part from it.
                        if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName != Path.GetFileName(fileName))
                        {
                            throw new ArgumentException("Invalid image file name.");
                        }
                        string name = para.Img;
                        // The image arrives as base64 text. FromStream throws unless the decoded
                        // bytes form an image format GDI+ can read.
                        byte[] arr = Convert.FromBase64String(name);
                        Bitmap bmp = (Bitmap)Bitmap.FromStream(new MemoryStream(arr));
                        string path = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // This is the same file that MapPath writes to below. It is read back so
                        // Belrator_PtypeImage stores the bytes as saved on disk.
                        path = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + fileName;
                        string pathUrl = "UserData/ptype/" + fileName;
                        // The bitmap is written through MapPath on the current HttpContext, so
                        // this step needs a live request. Without one, HttpContext.Current is null
                        // and the outer catch ends the first image step.
                        bmp.Save(HttpContext.Current.Server.MapPath(pathUrl));
                        bmp.Dispose();
                        /* UserData2 和 belrator 图片存储开始 */
                        FileStream fs = new FileStream(path, FileMode.Open);
                        byte[] byData = new byte[fs.Length];
                        byData = new BinaryReader(fs).ReadBytes((int)fs.Length);
                        fs.Close();
                        try
                        {
                            // Only image slot NubCount 1 is used. An existing row in that slot
                            // gets its Image replaced. Otherwise a row is inserted with the
                            // typeid, 1, the bytes as @image, and the current time as text. Writre
                            // receives the statement together with byData.
                            string sql = "select * from Belrator_PtypeImage where ptypeid_='" + dt1.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
                            {
                                sql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + dt1.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";

                            }
                            else
                            {
                                sql = @"insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')";
                                // The insert lists no columns, so it relies on Belrator_PtypeImage
                                // having exactly these four columns in this order.
                                // DateTime.Now.ToString() follows the server's current culture
                                // format.
                                sql = string.Format(sql, dt1.Rows[0][0].ToString(), 1, DateTime.Now.ToString());
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(sql, byData);
                        }
                        catch { }

                    }
                    catch (Exception)
                    {

                    }
                    /* UserData2 和 belrator 图片存储结束 */
                    try
                    {
                        // Decodes para.Img again, independently of the file above, so PTypeGraph
                        // receives the bytes as the client sent them, not the saved file.
                        byte[] byData = Convert.FromBase64String(para.Img);
                        SqlParameter[] parameter = {
                                        new SqlParameter("@image",byData),
                                    };
                        // Inserts a PTypeGraph row holding only the typeid, then fills Graph
                        // through the update with the @image parameter. If the insert throws, the
                        // update is skipped as well, because both are in the same try.
                        CascadeAdd = "insert into PTypeGraph (PTypeID)  values ('" + dt1.Rows[0][0].ToString() + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(CascadeAdd);

                        //插入修改图片
                        CascadeAdd = " update    PTypeGraph  set PTypeID='" + dt1.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + dt1.Rows[0][0].ToString() + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(CascadeAdd.ToString(), parameter);
                    }
                    catch
                    {

                    }
                }
                // The typeid is returned whether or not the image steps succeeded.
                return dt1.Rows[0][0].ToString();
                /* 图片上传结束 */
            }
            else
            {
                // Reached when the usercode and fullname lookup returns several rows. The first
                // typeid is returned, and no barcode, color, size, price or image step runs.
                return dt1.Rows[0][0].ToString();
            }
        }
        #endregion

        #region   自动审批单据查询 CREATED 2015-07-10
        /// <summary>
        /// Returns bills from dlyndx for the vchtype codes listed in the query, narrowed by the
        /// optional filters. State "1" and "2" choose different columns and draft conditions. Any
        /// other State leaves the query text empty. The filter text wh is built once and spliced
        /// into whichever query is chosen.
        /// </summary>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            DataTable dt = new DataTable();
            StringBuilder SqlStr = new StringBuilder();
            string wh = "";
            // Each nonempty argument adds an AND clause to wh. a.date is compared with the given
            // text directly. The saved-date bounds compare the first ten characters of accounttime
            // in yyyy-mm-dd form (style 120), so both bounds are inclusive of whole days. Every
            // argument except PtypeID_ must be non-null, since Trim on null throws.
            if (BeginDate.Trim().Length != 0)
            {
                wh += "  and  a.date >= '" + SqlEscape(BeginDate) + "' "; ;
            }
            if (EndDate.Trim().Length != 0)
            {
                wh += "  and  a.date <= '" + SqlEscape(EndDate) + "' "; ;
            }
            if (SaveBeginDate.Trim().Length != 0)
            {
                wh += "  and  convert(char(10),a.accounttime,120) >= '" + SqlEscape(SaveBeginDate) + "'";
            }
            if (SaveEnddate.Trim().Length != 0)
            {
                wh += "   and  convert(char(10),a.accounttime,120) <= '" + SqlEscape(SaveEnddate) + "'";
            }

            // The id filters are prefix matches, so "01" also matches "0101". BillCode matches
            // anywhere inside the bill number. A % or _ in a value still acts as a LIKE wildcard.
            if (EtypeID_.Trim().Length != 0)
            {
                wh += "  and  a.EtypeId like '" + SqlEscape(EtypeID_) + "%' ";
            }
            if (BillCode.Trim().Length != 0)
            {
                wh += "  and  a.number like '%" + SqlEscape(BillCode) + "%' ";
            }
            if (KtypeID_.Trim().Length != 0)
            {
                wh += "  and  a.KtypeId like '" + SqlEscape(KtypeID_) + "%' ";
            }
            if (KtypeID2_.Trim().Length != 0)
            {
                wh += "  and  a.KtypeId2 like '" + SqlEscape(KtypeID2_) + "%' ";
            }
            if (!string.IsNullOrEmpty(PtypeID_) && PtypeID_.Trim().Length != 0)
            {
                wh += "  and  b.ptypeid like '" + SqlEscape(PtypeID_) + "%' ";
            }
            if (State == "1")
            {
                // Bills are joined to their lines from both dlydata and bakdly through UNION ALL,
                // which gives one row per line. DISTINCT folds these back to one row per bill,
                // since no line column is selected.
                SqlStr.Append(" select distinct a.VerifyFlow,a.vchcode,a.vchtype VCHTYPE,a.draft,'配货' phname,a.date,a.number,a.inputno,a.redold,a.redword,a.acceptstate,a.checkandaccept, ");
                SqlStr.Append(" a.accounttime,a.branchid as bctypeid,a.branchid2 as bctypeid2,a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck, a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4, ");
                SqlStr.Append(" a.qty,a.total,(select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname, ");
                SqlStr.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName, ");
                SqlStr.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname, ");
                SqlStr.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1, ");
                SqlStr.Append(" (select fullname from employee where (a.vchtype<>230 and (typeid=a.inputno2 or typeid=a.inputno3)) or (a.vchtype=230 and typeid=a.inputno))  ");
                SqlStr.Append(" as inputname2,(select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,Branch.Name stypename  from dlyndx a left join Branch on Branch.BranchID=a.BranchId  inner join  ");
                SqlStr.Append(" (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from dlydata   ");
                SqlStr.Append(" union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6 from bakdly) b   ");
                // The stock condition keeps bills whose ktypeid or ktypeid2 appears in
                // FN_GetStockListOfBranchIni('00000','',''), and bills whose KtypeId is empty.
                SqlStr.Append(" on a.vchcode=b.vchcode Where 1=1  and a.vchtype in (235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l  ");
                SqlStr.Append(" where l.ktypeid=a.ktypeid OR l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + wh + " ");
                // State "1" keeps bills with draft 4, plus bills with draft 1 whose vchtype is
                // 230, 232 or 224.
                SqlStr.Append("  and (a.draft =4 or (a.vchtype in (230,232,224) and a.draft=1)) ");
            }
            else if (State == "2")
            {
                // In State "2", VerifyFlow comes from the branch's checkandaccept rather than the
                // bill's. qty is returned as an absolute value, and branch names come from left
                // joins, so bills without a matching branch still appear.
                SqlStr.Append("  select distinct (select checkandaccept from branch where branchid=a.branchid) VerifyFlow,a.vchcode,a.vchtype VCHTYPE,VchType.Name vchname,  ");
                SqlStr.Append(" a.draft,a.date,a.number,'配货' phname,a.inputno,a.InputNO1,a.InputNO2,a.InputNO3,a.InputNO4,a.redold,a.redword,a.acceptstate,a.checkandaccept,a.accounttime,a.branchid as   ");
                SqlStr.Append(" bctypeid,Branch.Name stypename, a.branchid2 as bctypeid2,hh.Name stypename2, a.ktypeid,a.ktypeid2,a.btypeId,a.summary,a.comment,a.vipcardid,a.ifcheck,abs(a.qty) qty,a.total,  ");
                SqlStr.Append(" (select name from vchtype where vchtype=a.vchtype) as vchname,(select fullname from branch where branchid=a.branchid) as bcfullname,  ");
                SqlStr.Append(" (select fullname from branch where branchid=a.branchid2) as bcfullname2,(select fullname from stock where typeid=a.ktypeid) as KTypeName,  ");
                SqlStr.Append(" (select fullname from stock where typeid=a.ktypeid2) as KType2Name,(select fullname from employee where typeid=a.etypeid) as efullname,  ");
                SqlStr.Append(" (select fullname from employee where typeid=a.inputno) as inputname,(select fullname from employee where typeid=a.inputno1) as inputname1,  ");
                SqlStr.Append(" (select fullname from employee where (a.vchtype<>230 and ((typeid=a.inputno2 and a.checkandaccept=1)    ");
                SqlStr.Append(" or (typeid=a.inputno3 and a.checkandaccept=2 ))) or (a.vchtype=230 and typeid=a.inputno)) as inputname2,   ");
                SqlStr.Append(" (select fullname from employee where typeid=a.inputno4) as inputname4,'' as billstate,a.dlyvchcode ,(SELECT IfAudit FROM AuditingBill AB   ");
                // ifaudit is a scalar subquery. If more than one AuditingBill row with
                // BillIndexType '1' matches a bill, SQL Server raises an error for the whole query
                // rather than picking one row.
                SqlStr.Append("  WHERE exists(select 1 from AuditingFlowSet AF where AB.AuditingID=AF.AuditingID ) AND AB.VchCode=a.vchcode AND BillIndexType= '1')    ");
                SqlStr.Append("  ifaudit   from dlyndx a  inner join (select atypeid,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6   ");
                SqlStr.Append("      from dlydata  union all select atypeId,vchcode,ptypeid,comment,custvalue1,custvalue2,custvalue3,custvalue4,custvalue5,custvalue6  ");
                SqlStr.Append("      from bakdly) b  on a.vchcode=b.vchcode left join Branch on Branch.BranchID=a.BranchId left join Branch hh on hh.BranchID=a.BranchId2     ");
                SqlStr.Append(" left join VchType on a.VchType=VchType.VchType Where 1=1  and a.vchtype in (  ");
                SqlStr.Append("         235,236,230,232,224)  and (exists(select 1 from FN_GetStockListOfBranchIni('00000','','') l where l.ktypeid=a.ktypeid OR    ");
                // State "2" keeps bills with checkandaccept 0 or 1, draft 2 and redold 'F'. The wh
                // filters come just before this clause, joined by AND.
                SqlStr.Append("         l.ktypeid=a.ktypeid2) OR a.KtypeId = '' ) " + wh + " and ((a.checkandaccept=1     ");
                SqlStr.Append("       ) or a.checkandaccept=0) and (a.draft =2 and a.CheckAndAccept<>2    ");
                SqlStr.Append("       and redold='F' or (a.draft =2 and a.CheckAndAccept=2 and redold='F' and a.vchtype = 230))   ");
            }
            // Hands the assembled text and an empty table to sql_table and returns its result.
            return SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), dt);
        }
        #endregion

        #region   统计日销售日报提供WS接口方法 CREATED [2015-07-17]
        /// <summary>
        ///  统计日销售日报提供WS方接口方法
        ///  CREATED [2015-07-17]
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">Key 销售额字段排序：3是金额从高到低 4是金额从低到高</param>
        /// <param name="STypeID_">门店ID</param>
        /// <param name="ATypeID_">大类ID</param>
        /// <returns>返回大类统计</returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_,string ANum,string UserID)
        {
            // ANum is passed by reference, so the ANum tested below is the value getUserPower
            // leaves in it, not necessarily the caller's argument. PNum, BNum, KNum, SNum and ENum
            // are filled by the same call.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder cmdText = new StringBuilder();
            string OrderStr = "";
            // SortID "3" sorts by total from high to low and "4" from low to high, after trimming.
            // A null or any other value adds no ORDER BY, and the row order is whatever the server
            // returns.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    OrderStr = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderStr = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string table_ANum = "";
            string where_ANum = "";
            // User "00000" and users whose ANum is "1" see every category. Everyone else gets a
            // join on Belrator_ARight, grouped to drop duplicate rights rows. The WHERE on
            // wa.Etypeid then keeps only categories that have a rights row for this user.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    table_ANum = "    ";
                }
                else
                {
                    table_ANum = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    where_ANum = " and wa.Etypeid='" + SqlEscape(UserID) + "'  ";
                }
            }
            string where_STypeID_ = "";
            // An empty STypeID_ yields BranchId like '%', which matches every row with a non-null
            // BranchId. A single value becomes a prefix match.
            if (STypeID_.ToString().Trim() == "")
            {
                where_STypeID_ = "  And BranchId like '" + SqlEscape(STypeID_) + "%'  ";
            }
            else
            {
                // Several comma-separated values become one parenthesised OR group of prefix
                // matches. Example: "01,02,03" gives And (BranchId like '01%' or BranchId like
                // '02%' or BranchId like '03%' ). An empty element, e.g. from "01,", adds like '%'
                // and so matches every branch.
                string[] st= STypeID_.Split(',');
                if (st.Length == 1)
                {
                    where_STypeID_ = "  And BranchId like '" + SqlEscape(STypeID_) + "%'  ";
                }
                else
                {
                    for (int i = 0; i < st.Length; i++)
                    {
                        if(i==0)
                        {
                             where_STypeID_ = where_STypeID_+ "  And (BranchId like '" + SqlEscape(st[i]) + "%'  ";
                        }else if(i == st.Length-1)
                        {
                             where_STypeID_ = where_STypeID_ + "  or BranchId like '" + SqlEscape(st[i]) + "%' ) ";
                        }else
                        {
                             where_STypeID_ = where_STypeID_ + "  or BranchId like '" + SqlEscape(st[i]) + "%'  ";
                        }
                    }
                }
            }
            // Groups only leaf categories, those with sonnum '0', under two fixed typeid prefixes.
            // Total is the sum of ttl00+total over the matched rows. A row where either column is
            // NULL adds nothing, and a category with no sum shows 0. The total is returned as text
            // with two decimals, e.g. 1234.5 becomes "1234.50".
            cmdText.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            cmdText.Append("CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            cmdText.Append("THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            cmdText.Append("ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            cmdText.Append("END as Total From Atype A  " + table_ANum + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " + where_ANum + where_STypeID_);
            cmdText.Append("Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + OrderStr);
            DataTable dtb = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(cmdText.ToString(), dtb);
        }
        #endregion

        #region 会员卡管理接口方法 CREATED [备份]
        /// <summary>
        /// Registers one membership card through FN_FZSetVipCard and returns its CardID. It returns
        /// a fixed message string when no id can be found, or "-1" when an exception escapes. For
        /// example, a null back fails on back.Person and yields "-1".
        /// </summary>
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                Dictionary<string, object> dict1 = new Dictionary<string, object>();
                DataTable dt = new DataTable();
                // CardId "0" is sent with a new card. The card starts with State "1", a fixed
                // validDate of 2099-12-31, zero totals, and today's date as HandOutDate and
                // makeDate.
                dict["CardId"] = "0";
                dict["HolderName"] = back.Person;
                dict["HolderTel"] = back.Mobile;
                dict["Birthday"] = back.Birthday;
                dict["HolderID"] = back.IDCard;
                dict["HandOutDate"] = DateTime.Now.ToString("yyyy-MM-dd"); ;
                dict["Email"] = back.Email;
                dict["sex"] = back.SexType;
                dict["HolderAdd"] = back.Address;
                dict["Holderwork"] = back.Company;
                dict["Comment"] = back.Comment;
                dict["AllConsume"] = "0";
                dict["AllIntegral"] = "0";
                dict["LJXFJFJE"] = "0";
                dict["isover"] = "0";
                // The stored password is back.PWD passed through FZNetII66.SysPassWord with mode
                // 1, not the plain value.
                dict["PassWord"] = FZNetII66.SysPassWord(back.PWD, 1);
                dict["Custom1"] = "";
                dict["Custom2"] = "";
                dict["Custom3"] = "";
                dict["Custom4"] = "";
                dict["Custom5"] = "";
                dict["BranchID"] = back.STypeID;
                dict["CardNo"] = back.CardNO;
                dict["Typeid"] = back.CardTypeID;
                dict["makeDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                dict["State"] = "1";
                dict["validDate"] = "2099-12-31";
                dict["HolderPY"] = GetChineseSpell.Convert(back.Person);
                dict["UndoIntegral"] = "0";
                dict["BirthType"] = "0";
                dict["VipRefID"] = "0";
                dict["ifstopvipref"] = "1";
                dict["etypeid"] = "";
                dict["shopid"] = "0";
                dict["Handoutdatetime"] = "";
                dict["bbbirthday"] = "";
                dict["bbsex"] = "0";
                dict["bbfullname"] = "";
                dict["name"] = "";
                dict["shengxiao"] = "0";
                dict["height"] = "0";
                dict["weight"] = "0";
                dict["milk"] = "";
                dict["diapers"] = "";
                dict["Commonbrand"] = "";
                dict["lovecolor"] = "";
                dict["mmname"] = "";
                dict["mmheight"] = "0";
                dict["mmweight"] = "0";
                dict["bodytype"] = "";
                dict["BuyType"] = "";
                dict["saletype"] = "0";
                dict["edd"] = "";
                dict["guoming"] = "";
                dict["mycomment"] = "";
                dict["ptypeids"] = "";
                dict["days"] = "";
                dict["memos"] = "";
                dict["YearIniMoney"] = "0";
                try
                {
                    // Any exception from FN_FZSetVipCard is ignored. dt then stays empty, and the
                    // lookup below decides the result.
                    dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, dict).Copy();
                }
                catch { }
                string PtypeID1 = "";
                if (dt.Rows.Count > 0)
                {
                    // The first column of the first returned row, trimmed, is taken as the card
                    // id.
                    PtypeID1 = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    // Falls back to finding the card by CardNo and HolderName together. This
                    // covers the case where the function returned no rows but the card does exist.
                    string sqlVip = "  select CardID from VipCards where CardNo='" + SqlEscape(back.CardNO) + "' and HolderName='" + SqlEscape(back.Person) + "' ";
                    DataTable dtVip = SQLDBManger.getDbHelper(DbName).Query(sqlVip).Tables[0];
                    if (dtVip.Rows.Count > 0)
                    {
                        PtypeID1 = dtVip.Rows[0][0].ToString();
                    }
                    else
                    {
                        PtypeID1 = "";
                    }
                }
                // An empty id from both paths gives the fixed message string instead of an id.
                if (PtypeID1.Trim() == "")
                {
                    return "卡号已存在！";

                }
                dt.Dispose();
                return PtypeID1;
            }
            catch { }
            // Reached only when an exception escapes the outer try, for example a null back or a
            // failing fallback query.
            return "-1";
        }
        #endregion
    }
}
