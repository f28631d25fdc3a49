/*
 * Updates one product record for the phone client and serves read-only lookups and incremental
 * sync lists, all against the SQL Server database chosen by SQLDBManger.getDbHelper(DbName).
 * UpdatePtypeFZ takes a JSON product, checks that its user code and barcode are unique, writes the
 * changed columns, and runs the FzUpdateP procedure. In a second phase it generates barcodes,
 * stamps a new UpdateTag, rewrites the colour and size links, writes prices and stores an uploaded
 * image. The Get…CYList methods treat strWhere as a numeric watermark compared with updatetag, so
 * the tag stamped by UpdatePtypeFZ is what makes an edited product show up in later sync pulls.
 * Text is placed inside quoted SQL literals through EscapeSqlText, and numeric watermarks are
 * normalised through ToSqlNumber.
 */
using DBUtility.DBManager;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Web;

namespace DBUtility.PhoneInterface
{
    internal partial class FZSIIV80 : FZSIIV30
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in the
        /// concatenated SQL, for example O'Neil becomes O''Neil. Null comes back as null, and
        /// concatenating null with + gives empty text, so a null id ends up as ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, which allows surrounding
        /// whitespace, a leading sign, thousands separators and a decimal point, then writes the
        /// value back as invariant decimal text. For example "1,234.50" becomes "1234.50". Empty,
        /// null or non-numeric input throws, so the query that would use it never runs.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns "商品编号重复!" or "商品条码重复!" when a uniqueness check fails, "FAI" when the first phase
        /// throws, and otherwise "SUC" or "FAI" from the second phase. The result stays "" if the
        /// product row cannot be found exactly once after the update.
        /// </summary>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            string result = "";
            string formatId = "";
            Dictionary<string, object> tagParams = new Dictionary<string, object>();
            DataTable updateTable = new DataTable();
            // Deserialization runs before the first try block, so malformed JSON propagates to the
            // caller instead of producing "FAI".
            UpdatePFZ pfz = (UpdatePFZ)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdatePFZ));
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Stays "0" unless the colour or size normalisation below selects another mode. Both
            // procedures receive it as cspz.
            string specMode = "0";
            try
            {
                // TypeID != excludes the row being edited. Any other product that already has this
                // UserCode stops the method before anything is written.
                string sql = " SELECT COUNT(*) num  FROM ptype WHERE UserCode='" + EscapeSqlText(pfz.UserCode) + "' and TypeID!='" + EscapeSqlText(pfz.PTypeID_) + "' ";
                global::System.Data.DataTable dataTable = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (int.Parse(dataTable.Rows[0][0].ToString()) > 0)
                {
                    return "商品编号重复!";
                }
                // The existing IssueDate is read so FzUpdateP gets the current value back. It
                // stays empty when no row has this TypeID.
                string issueDate = "";
                sql = " SELECT * FROM ptype WHERE TypeID='" + EscapeSqlText(pfz.PTypeID_) + "' ";
                dataTable = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    issueDate = dataTable.Rows[0]["IssueDate"].ToString();
                    dataTable.Rows[0]["StopDate"].ToString();
                }
                // Same check as above for BarCode. An empty Barcode is compared like any other
                // value.
                sql = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + EscapeSqlText(pfz.Barcode) + "' and TypeID!='" + EscapeSqlText(pfz.PTypeID_) + "'  ";
                dataTable = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (int.Parse(dataTable.Rows[0][0].ToString()) > 0)
                {
                    return "商品条码重复!";
                }

                // Each non-empty field gets its own UPDATE before the procedure runs. Nothing in
                // this method groups these statements, so a later exception that returns "FAI"
                // leaves them applied. A null field makes .ToString() throw, and that also ends in
                // "FAI".
                if (pfz.UserCode.ToString() != "")
                {
                    sql = " UPDATE ptype SET UserCode='" + EscapeSqlText(pfz.UserCode) + "'   WHERE TypeID='" + EscapeSqlText(pfz.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                }
                if (pfz.FullName.ToString() != "")
                {
                    sql = " UPDATE ptype SET FullName='" + EscapeSqlText(pfz.FullName) + "'   WHERE TypeID='" + EscapeSqlText(pfz.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                }
                if (pfz.Barcode.ToString() != "")
                {
                    sql = " UPDATE ptype SET BarCode='" + EscapeSqlText(pfz.Barcode) + "'   WHERE TypeID='" + EscapeSqlText(pfz.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql);
                }
                // BarPlan "1", "2" or "3" selects the PlanDetail text to look up. Any other value
                // leaves it empty, and the lookup then searches for ''.
                string planDetail = "";
                if (pfz.BarPlan == "1")
                {
                    planDetail = "商品";
                }
                else if (pfz.BarPlan == "2")
                {
                    planDetail = "商品+颜色+尺码";
                }
                else if (pfz.BarPlan == "3")
                {
                    planDetail = "商品+尺码+颜色";
                }
                // formatId takes the matching PlanId and falls back to "1" when there is no row or
                // the PlanId is empty. For example, BarPlan "2" with a row holding PlanId 5 gives
                // "5", and BarPlan "9" with no matching row gives "1".
                global::System.Data.DataTable planTable = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + planDetail + "'").Tables[0];
                if (planTable.Rows.Count > 0)
                {
                    if (planTable.Rows[0][0].ToString() != "")
                    {
                        formatId = planTable.Rows[0][0].ToString();
                    }
                    else
                    {
                        formatId = "1";
                    }
                }
                else
                {
                    formatId = "1";
                }

                // Blank or whitespace lists become "1" here, before specMode is chosen and before
                // the procedures and link tables use them.
                if (pfz.ColorIdList.ToString().Trim() == "")
                {
                    pfz.ColorIdList = "1";
                }
                if (pfz.SizeIdList.ToString().Trim() == "")
                {
                    pfz.SizeIdList = "1";
                }
                // Colour "1" with size "1" gives mode 3, colour "1" with any other size gives 2,
                // and any other colour with size "1" gives 1. When both are something else the
                // mode stays "0". For example, ColorIdList "3,4" with SizeIdList "1" gives mode
                // "1".
                if (pfz.ColorIdList == "1")
                {
                    if (pfz.SizeIdList == "1")
                    {
                        specMode = "3";
                    }
                    else
                    {
                        specMode = "2";
                    }
                }
                else if (pfz.SizeIdList == "1")
                {
                    specMode = "1";
                }

                // Builds the full argument set for FzUpdateP. Most values are fixed defaults, and
                // only retail and minimum price turn "" into "0"; the four sale prices pass
                // through unchanged.
                parameters["typeId"] = pfz.PTypeID_;
                parameters["dbname"] = "PTYPE";
                parameters["FullName"] = pfz.FullName;
                parameters["Name"] = pfz.NamePy;
                parameters["UserCode"] = pfz.UserCode;
                parameters["Standard"] = pfz.Standard;
                parameters["Type"] = pfz.Type;
                parameters["Area"] = pfz.Area;
                parameters["Unit1"] = pfz.Unit1;
                parameters["Unit2"] = pfz.Unit2;
                parameters["UnitRate1"] = "1";
                parameters["UnitRate2"] = pfz.UnitRate2;
                parameters["preprice1"] = pfz.SalePrice1;
                parameters["preprice2"] = pfz.SalePrice2;
                parameters["preprice3"] = pfz.SalePrice3;
                parameters["preprice4"] = pfz.SalePrice4;
                parameters["retailprice"] = pfz.RetailPrice == "" ? "0" : pfz.RetailPrice;
                parameters["minprice"] = pfz.LowSalePrice == "" ? "0" : pfz.LowSalePrice;
                parameters["LifeMonth"] = "1";
                parameters["LifeDay"] = "1";
                parameters["CostMode"] = "0";
                parameters["Comment"] = pfz.Comment;
                parameters["namepy"] = pfz.NamePy;
                parameters["Barcode"] = pfz.Barcode;
                parameters["sizegroupid"] = pfz.Sizegroupid;
                parameters["colorgroupid"] = "1";
                parameters["breakwarn"] = "0";
                parameters["cspz"] = specMode;
                parameters["material"] = "";
                parameters["season"] = 0;
                parameters["category"] = 0;
                parameters["year"] = 0;
                parameters["FORMATID"] = formatId;
                parameters["trade"] = 0;
                parameters["stop"] = 0;
                parameters["discount"] = 0;
                parameters["discount1"] = 0;
                parameters["discount2"] = 0;
                parameters["discount3"] = 0;
                parameters["changechild"] = 0;
                parameters["StopDate"] = "2050-12-31";
                parameters["ColorIdList"] = pfz.ColorIdList;
                parameters["SizeIdList"] = pfz.SizeIdList;
                parameters["iPa1"] = 0;
                parameters["iPa2"] = 0;
                parameters["iPa3"] = 0;
                parameters["iPa4"] = 0;
                parameters["IssueDate"] = issueDate;
                parameters["Custom1"] = "";
                parameters["Custom2"] = "";
                parameters["Custom3"] = "";
                parameters["Custom4"] = "";
                parameters["Custom5"] = "";
                parameters["btypeid"] = pfz.BTypeID_;
                parameters["changerule"] = 3;
                parameters["singleunit"] = 0;
                parameters["BuyUnit"] = 1;
                parameters["SaleUnit"] = 1;
                parameters["PhUnit"] = 1;
                parameters["GoodsUnit"] = 1;
                parameters["AttributeId1"] = 0;
                parameters["AttributeId2"] = 0;
                parameters["AttributeId3"] = 0;
                parameters["AttributeId4"] = 0;
                parameters["AttributeId5"] = 0;
                parameters["AttributeId6"] = 0;
                parameters["AttributeId7"] = 0;
                parameters["AttributeId8"] = 0;
                parameters["IsDeleteUniq"] = 0;
                parameters["UseDays"] = 0;
                parameters["downWarn"] = 0;
                parameters["DZT"] = 0;
                parameters["defCostPrice"] = 0;
                // The returned table is copied into updateTable.
                updateTable = SQLDBManger.getDbHelper(DbName).sql_table_fzUpdate("FzUpdateP", updateTable, parameters).Copy();
                // btypeid1 is set by a separate statement after the procedure has run.
                string cmdText = "update ptype set btypeid1='" + EscapeSqlText(pfz.BTypeID_) + "' where TypeID='" + EscapeSqlText(pfz.PTypeID_) + "'";
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdText);
            }
            catch
            {
                // Any exception in the checks, updates or procedure call ends the method here,
                // including int.Parse on the count and null fields.
                return "FAI";
            }
            try
            {
                // The second phase runs only when exactly one ptype row has this TypeID. With zero
                // or several rows, result stays "" and is returned as is.
                string sql = "select typeid from ptype where typeid='" + EscapeSqlText(pfz.PTypeID_) + "'  ";
                global::System.Data.DataTable typeTable = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (typeTable.Rows.Count == 1)
                {
                    try
                    {
                        // Asks GeneratePtypeBar to create barcodes from the format and spec mode.
                        // A failure is swallowed, so the tag, link and price steps still run.
                        parameters = new Dictionary<string, object>();
                        parameters["Formatid"] = formatId;
                        parameters["PtypeID"] = typeTable.Rows[0][0].ToString();
                        parameters["cspz"] = specMode;
                        parameters["Barcode"] = pfz.Barcode;
                        parameters["ColorIdList"] = pfz.ColorIdList.ToString() == "" ? "1" : pfz.ColorIdList.ToString();
                        parameters["SizeIdList"] = pfz.SizeIdList == "" ? "1" : pfz.SizeIdList.ToString();
                        parameters["AttributeId1"] = "0";
                        parameters["AttributeId2"] = "0";
                        parameters["AttributeId3"] = "0";
                        parameters["AttributeId4"] = "0";
                        parameters["AttributeId5"] = "0";
                        parameters["AttributeId6"] = "0";
                        parameters["AttributeId7"] = "0";
                        parameters["AttributeId8"] = "0";
                        parameters["Btypeid"] = "";
                        parameters["mode"] = "";
                        parameters["Standard"] = "";
                        parameters["type"] = "";
                        SQLDBManger.getDbHelper(DbName).sql_table_run80U("GeneratePtypeBar", parameters);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The value from XW_GetUpdateTag for Ptype is written into
                        // ptype.UpdateTag. GetPTypeBarCodeCYList and GetPTypeUnitCYList compare
                        // this tag with the client's watermark. An empty result table makes
                        // Rows[0] throw, and the catch at the end of this block turns that into
                        // "FAI".
                        tagParams = new Dictionary<string, object>();
                        tagParams["BaseType"] = "Ptype";
                        tagParams["UpdateTag"] = "";
                        DataTable tagTable = new DataTable();
                        tagTable = SQLDBManger.getDbHelper(DbName).sql_table_updatebtype("XW_GetUpdateTag", tagTable, tagParams).Copy();
                        string updateSql = "   UPDATE ptype SET UpdateTag='" + tagTable.Rows[0][0].ToString() + "' WHERE TypeId='" + EscapeSqlText(pfz.PTypeID_) + "';  ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(updateSql);
                        try
                        {
                            // For each colour id, the existing pair is deleted and then inserted
                            // again, so a rerun does not duplicate it, while ids not in the list
                            // keep their rows. Split does not trim, so "3, 4" stores " 4". Because
                            // one try covers the whole loop, an exception skips the remaining ids,
                            // but the later steps still run.
                            if (pfz.ColorIdList.Trim().Length > 0)
                            {
                                if (pfz.ColorIdList.Contains(","))
                                {
                                    string[] colorIds = pfz.ColorIdList.Split(new char[]
                                    { ','});
                                    for (int i = 0; i < colorIds.Length; i++)
                                    {
                                        SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeColor where PtypeId='" + EscapeSqlText(pfz.PTypeID_) + "' and ColorId='" + EscapeSqlText(colorIds[i]) + "' ;INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + EscapeSqlText(pfz.PTypeID_) + "','" + EscapeSqlText(colorIds[i]) + "' ) ");
                                    }
                                }
                                else
                                {
                                    SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeColor where PtypeId='" + EscapeSqlText(pfz.PTypeID_) + "' and ColorId='" + EscapeSqlText(pfz.ColorIdList) + "' ; INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + EscapeSqlText(pfz.PTypeID_) + "','" + EscapeSqlText(pfz.ColorIdList) + "' ) ");
                                }
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Same delete-then-insert handling as for colours, applied to
                            // PtypeSize with the size list.
                            if (pfz.SizeIdList.Trim().Length > 0)
                            {
                                if (pfz.SizeIdList.Contains(","))
                                {
                                    string[] sizeIds = pfz.SizeIdList.Split(new char[]
                                    { ','});
                                    for (int j = 0; j < sizeIds.Length; j++)
                                    {
                                        SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeSize where PtypeId='" + EscapeSqlText(pfz.PTypeID_) + "' and SizeId='" + EscapeSqlText(sizeIds[j]) + "' ; INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + EscapeSqlText(pfz.PTypeID_) + "','" + EscapeSqlText(sizeIds[j]) + "' ) ");
                                    }
                                }
                                else
                                {
                                    SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeSize where PtypeId='" + EscapeSqlText(pfz.PTypeID_) + "' and SizeId='" + EscapeSqlText(pfz.SizeIdList) + "' ; INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + EscapeSqlText(pfz.PTypeID_) + "','" + EscapeSqlText(pfz.SizeIdList) + "') ");
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Each price that is not "" is written through fzWriteBasePrice under its
                        // own price type code. A null price is not equal to "" and is still sent.
                        // An exception here skips the remaining prices and the image, and the
                        // outer catch turns it into "FAI".
                        if (pfz.RetailPrice != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "LSSJ1";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.RetailPrice;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice1 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ1";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.SalePrice1;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice2 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ2";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.SalePrice2;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice3 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ3";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.SalePrice3;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice4 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ4";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.SalePrice4;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice6 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ6";
                            // Uses the id read back from ptype rather than PTypeID_ as the other
                            // prices do.
                            parameters["Ptypeid"] = typeTable.Rows[0][0].ToString();
                            parameters["price"] = pfz.SalePrice6;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.SalePrice5 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSSJ5";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.SalePrice5;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        if (pfz.BuyPrice1 != "")
                        {
                            parameters = new Dictionary<string, object>();
                            parameters["priceTypeid"] = "YSCGJ1";
                            parameters["Ptypeid"] = pfz.PTypeID_;
                            parameters["price"] = pfz.BuyPrice1;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", parameters);
                        }
                        // The image is handled twice: as a file plus the Belrator_PtypeImage row
                        // in slot NubCount 1, and as raw bytes in PTypeGraph. Each part has its
                        // own swallowed failure.
                        if (pfz.Img != "")
                        {
                            try
                            {
                                // Decoding the base64 text and building the Bitmap both throw on
                                // invalid data, and the outer catch then skips the whole
                                // file-and-table part.
                                global::System.Drawing.Bitmap image = (global::System.Drawing.Bitmap)global::System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(pfz.Img)));
                                string imageDir = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                                if (!Directory.Exists(imageDir))
                                {
                                    Directory.CreateDirectory(imageDir);
                                }
                                // The name comes from SafeFileName(FullName + UserCode). Editing
                                // either field therefore writes a new file rather than replacing
                                // the old one.
                                string fileName = SafeFileName(pfz.FullName + pfz.UserCode) + ".jpg";
                                string path = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + fileName;
                                string serverPath = "UserData/ptype/" + fileName;
                                // The file is written through Server.MapPath and reopened below
                                // through the AppDomainAppPath path. Both must resolve to the same
                                // file for the read-back to succeed.
                                image.Save(HttpContext.Current.Server.MapPath(serverPath));
                                image.Dispose();
                                FileStream input = new FileStream(path, FileMode.Open);
                                byte[] imgValue = new byte[input.Length];
                                // The whole file is read into memory. Convert.ToInt32 limits the
                                // length to int range.
                                imgValue = new BinaryReader(input).ReadBytes(Convert.ToInt32(input.Length));
                                input.Close();
                                try
                                {
                                    sql = string.Concat(new object[]
                                    {
                                    "select * from Belrator_PtypeImage where ptypeid_='",
                                    typeTable.Rows[0][0].ToString(),
                                    "'  and NubCount='",
                                    1,
                                    "'  "
                                    });
                                    // Updates slot 1 when a row for this product already exists,
                                    // and inserts one otherwise.
                                    if (SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
                                    {
                                        sql = string.Concat(new object[]
                                        {
                                        "  update  Belrator_PtypeImage set Image=@image where ptypeid_='",
                                        typeTable.Rows[0][0].ToString(),
                                        "' and  NubCount='",
                                        1,
                                        "'  "
                                        });
                                    }
                                    else
                                    {
                                        // The values are product id, slot 1, the @image
                                        // placeholder, and the current time formatted in the
                                        // server's culture.
                                        sql = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", typeTable.Rows[0][0].ToString(), 1, DateTime.Now.ToString());
                                    }
                                    // Writre is given the SQL with its @image placeholder and the
                                    // bytes read from the saved file.
                                    SQLDBManger.getDbHelper(DbName).Writre(sql, imgValue);
                                }
                                catch
                                {
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // The decoded bytes go into PTypeGraph, which images() reads back
                                // as base64. If the insert throws, the same catch also skips the
                                // update that sets Graph.
                                byte[] buffer = Convert.FromBase64String(pfz.Img);
                                SqlParameter[] parameterValue = new SqlParameter[]
                                {
                                new SqlParameter("@image", buffer)
                                };
                                updateSql = "insert into PTypeGraph (PTypeID)  values ('" + typeTable.Rows[0][0].ToString() + "') ";
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(updateSql);
                                updateSql = " update    PTypeGraph  set PTypeID='" + typeTable.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + typeTable.Rows[0][0].ToString() + "'";
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(updateSql.ToString(), parameterValue);
                            }
                            catch
                            {
                            }
                        }
                        // Reported even when swallowed steps above (barcodes, links, image) have
                        // failed.
                        result = "SUC";
                    }
                    catch
                    {
                        result = "FAI";
                    }
                }
            }
            catch
            {
                result = "FAI";
            }
            return result;
        }

        /// <summary>
        /// Turns a comma list of product ids into an IN list, for example "P1,P2" becomes
        /// 'P1','P2'. Quotes are escaped before the commas are expanded. A null PTypeID throws on
        /// Replace. The left join to units returns one row per unit for each price trace row.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt = new DataTable();
            PTypeID = EscapeSqlText(PTypeID).Replace(",", "','");
            PTypeID = "'" + PTypeID + "'";
            string strSql = "SELECT WPU.UnitID_ ,cast( buydiscount as decimal(18,2)) buydiscount,cast(salediscount  as decimal(18,4)) salediscount, BtypeID AS BTypeID_,PtypeID AS PTypeID_,   Cast(Cast(ISNULL(costprice,'0') as decimal(18,2)) as varchar(20))  as CostPrice,  Cast(Cast(ISNULL(saleprice,'0') as decimal(18,2)) as varchar(20))  AS SalePrice  FROM  PriceTrace  left join Belrator_PTypeUnits WPU on  PriceTrace.PtypeID=WPU.PTypeID_ where  BtypeID='" + EscapeSqlText(BTypeID) + "' and  PtypeID in(" + PTypeID + ") ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns true for every employee id without querying the database.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            return true;
        }
        /// <summary>
        /// Returns the first PTypeGraph image as base64, or "-1" when there is no row or the query
        /// threw. The byte[] cast is outside the try, so a DBNull Graph would throw to the caller.
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string sql = "";
            sql = "SELECT Graph FROM PTypeGraph WHERE ptypeId = '" + EscapeSqlText(ptypeid) + "'";
            global::System.Data.DataTable dataTable = new global::System.Data.DataTable();
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(sql, dataTable);
            }
            catch (Exception)
            {
            }
            if (dataTable.Rows.Count > 0)
            {
                return Convert.ToBase64String((byte[])dataTable.Rows[0]["Graph"]);
            }
            return "-1";
        }
        /// <summary>
        /// Lists dealer logins that are not stopped, not deleted and whose SysType is not 8, joined
        /// to their BType. BTypePriceType is always returned as '', and the login user fields are
        /// renamed to ETypeID_ and EFullName.
        /// </summary>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        /// <summary>
        /// Returns every SizeGroupRelation row, with no watermark filter.
        /// </summary>
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("   select sizegroupid,sizeid,rec  from SizeGroupRelation");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Incremental pull where strWhere is the last seen tag, for example "120" gives
        /// updatetag&gt;120. updatetag is returned as xiwamaxnumber so the client can keep the
        /// highest value for its next call.
        /// </summary>
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("  select sizegroupid,name,remark,  updatetag xiwamaxnumber from sizegroup where updatetag>" + ToSqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Same watermark filter as size groups, applied to Color, with UpdateTag returned as
        /// xiwamaxnumber.
        /// </summary>
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            strSql.Append("  Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,UpdateTag xiwamaxnumber From Color where updatetag>" + ToSqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Same watermark filter as colours, applied to SIZE.
        /// </summary>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("  Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,updatetag xiwamaxnumber  From SIZE where updatetag>" + ToSqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns barcode rows for products that are active, not deleted and changed past the
        /// watermark. The inner joins drop barcodes whose colour, size or unit row is missing, and
        /// repeat each barcode once per unit of its product.
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_,  ");
            strSql.Append(" c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  ");
            strSql.Append(" from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e ");
            strSql.Append(" where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID ");
            strSql.Append(" and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND A.updatetag>" + ToSqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns every unit of each product whose ptype.updatetag is above the watermark.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + ToSqlNumber(strWhere) + ")");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns the detail lines of one voucher, limited to Qty &gt; 0 and Usedtype '3'.
        /// Subquery s totals those same lines, and its SumQty and SumRetailTotal are repeated on
        /// every row.
        /// </summary>
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable returnDt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("   SELECT s.SumQty,s.SumRetailTotal ,a.DlyOrder,a.Vchcode, a.PtypeId PtypeId,p.UserCode pusercode,p.FullName pfullname,b.ColorId ColorID,Color.Name colorname, ");
            strSql.Append(" size.SizeId SizeId,size.Name sizename,b.phrows as orderPhrows,b.dlyorder as orderDlyorder,b.ColorId as orderColorid,b.sizeid as orderSizeid ");
            strSql.Append("  ,a.BillType,a.VchType,a.BranchID,a.AtypeId,a.BtypeId,a.EtypeId,a.KtypeId,a.Dtypeid,   ");
            strSql.Append("   a.CostMode,b.ColorId,a.Discount,a.VipCardID,a.VipDiscount,     ");
            strSql.Append("   a.DiscountPrice  as DiscountPrice, a.TaxPrice  as TaxPrice, a.Price  as Price, b.Qty  as Qty, ");
            strSql.Append("  a.retailprice  as retailprice,   a.JoinCostPrice  as JoinCostPrice,  b.CostTotal,b.Total,b.TaxTotal,b.Tax_Total,b.BargainTotal,b.DiscountTotal,     ");
            strSql.Append("  a.Tax,a.[Date],a.UsedType,a.Period,a.Unit,b.[Convert],   b.JoinCostTotal,a.MarketDiscount, ");
            strSql.Append("   a.MarketDiscount1,b.SaleMoney,convert(int,a.IfSupply) as IfSupply,a.Comment,     ");
            strSql.Append("   a.dlyorder as roworder,a.SaleMode,a.CustValue1,a.CustValue2,a.CustValue3,a.CustValue4,a.CustValue5,a.CustValue6,opid,     ");
            // Pads ids to five digits, for example ColorId 7 gives '00007'.
            strSql.Append("  right('00000'+cast(b.ColorId as varchar),5) as PCTYPEID,  ");
            strSql.Append("   right('00000'+cast(b.SIZEid as varchar),5)  as PSTYPEID,   ");
            strSql.Append("  CAST(' 'AS VARCHAR(50)) as SysBar,   CAST(' 'AS VARCHAR(50)) as MutiBar,  b.SaleMoney as ExactMoney,(a.retailprice*b.Qty) as RetailTotal,' ' as CostType,0.00 as RecPrice,0 as RowColor,     ");
            strSql.Append("    case when '2' = '3' then  CAST(''AS VARCHAR(50)) else  dbo.GetptypeuniquecodeStr(b.dlyorder,b.sizeid) end as Assist1,      ");
            strSql.Append("  pmm.usercode as PackCode,pmm.PMName as PackName,cast(pmm.qty as varchar) AS PackZS,a.packqty,pmm.pmid, pmd.qty as pmqty,packrate, ");
            // hsl is the inverse base unit rate, for example UnitRate1 4 gives 0.25.
            strSql.Append("   round(1/UnitRate1,6)  as hsl,     ");
            // SingleUnit comes from the product only when the voucher type has a displayed self
            // column numbered 13 to 16, and is 0 otherwise.
            strSql.Append("      case when vt.vchtype is null then 0 else p.SingleUnit end as SingleUnit, 1 as UseBaseUnit,   ");
            strSql.Append("    p.unit1  as unit1,        p.unit2  as unit2,p.sizegroupid as psgid,'100.00' as cxzk     ");
            strSql.Append("     ,CAST(' 'AS VARCHAR(50)) as zhsl,0.00 as qty2   FROM dlydatadetail b inner join dlydata a on a.dlyorder = b.dlyorder ");
            strSql.Append("  inner join ptype p on a.ptypeid = p.typeid      ");
            strSql.Append("   left join ( select distinct vchtype from vchcon where display = 1 and self = 1 and columnno = 13 ");
            strSql.Append("   or display = 1  and self = 1 and columnno = 14  or display = 1 and self = 1 and columnno = ");
            strSql.Append("   15 or display = 1 and self = 1 and columnno = 16 ");
            strSql.Append("    ) vt on a.vchtype = vt.vchtype ");
            strSql.Append("  left join pmmain pmm on a.packcode = pmm.pmid     ");
            strSql.Append("    left join pmdetail pmd on pmm.pmid = pmd.pmid and b.sizeid = pmd.pstypeid   ");
            strSql.Append("   left join Color on Color.ColorID=b.ColorID left join size on size.SizeId=b.SizeID   ");
            strSql.Append("  LEFT JOIN (SELECT a.vchcode vchcode,SUM((a.retailprice*b.Qty)) SumRetailTotal,SUM(b.Qty)SumQty  FROM dlydatadetail b inner join dlydata a on a.dlyorder = b.dlyorder  WHERE a.vchcode ='" + EscapeSqlText(Vchcode) + "'   and  b.Qty >0   and a.Usedtype='3' GROUP BY a.vchcode) s ");
            strSql.Append(" ON s.vchcode = a.Vchcode ");
            strSql.Append("  WHERE a.vchcode = '" + EscapeSqlText(Vchcode) + "'  and  b.Qty >0   and a.Usedtype='3'    ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDt);

        }
    }
}
