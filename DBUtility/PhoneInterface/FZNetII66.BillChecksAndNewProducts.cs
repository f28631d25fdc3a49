/*
 * Answers yes/no questions about bills and creates new products, with every query run on the
 * helper that SQLDBManger.getDbHelper returns for DbName. The bill checks turn a BillNumberID into
 * the newest Vchcode or BillCode in Belrator_BillIndex, or take a vchcode directly, and then test
 * for matching rows in the bill data, detail, index or order tables. The methods keep no state
 * between calls, so they can be called in any order. InsertPtype reads a JSON product, rejects a
 * duplicate user code or barcode, inserts the product through stored procedures, then adds
 * barcode, colour, size, price and optional picture rows, and returns the new TypeID.
 * Caller-supplied values placed in quoted SQL literals go through SqlTextOrEmpty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Web;
using System.IO;
using System.Drawing;
namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Returns true when the bill has at least one line without detail rows, or when there is
        /// nothing to check. It returns false only when every line with a non-zero PHRows has at
        /// least one detail row with the same PHRows and DlyOrder. The BillTypeID picks the table
        /// pair: 34 is BuyBillData, 11 or 45 is SaleBillData, 17 is StockBillData, and any other
        /// value is RetailBillData.
        /// </summary>
        public override bool ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            bool result = false;
            // An empty code means the newest index row has an empty or NULL Vchcode, because
            // DBNull.ToString() gives "". That case counts as true with no table read.
            string billcode = GetBillcode(DbName,billnumberid);
            if (billcode == "")
            {
                result = true;
                return result;
            }
            string sql = "";
            string sql1 = "";
            if (BillTypeID == "34")
            {
                // Rows with PHRows '0' are left out, so they never need detail rows.
                sql = " SELECT PHRows,DlyOrder FROM dbo.BuyBillData where Vchcode=" + billcode + " and  PHRows!='0' ";
                DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // Returns at the first line whose detail query comes back empty. For example,
                    // with lines (PHRows 5, DlyOrder 1) and (PHRows 7, DlyOrder 2), where only the
                    // first has a detail row, the second pass returns true.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sql1 = " SELECT CostTotal,PHRows,* FROM dbo.BuyBillDatadetail where PHRows='" + dt.Rows[i]["PHRows"].ToString() + "' and DlyOrder='" + dt.Rows[i]["DlyOrder"].ToString() + "'; ";
                        if (SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0].Rows.Count <= 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                else
                {
                    // A bill with no qualifying lines is reported as true, just like a line that
                    // lacks detail.
                    result = true;
                    return result;
                }

            }
            else if (BillTypeID == "11" || BillTypeID == "45")
            {
                // Sale bills serve both type 11 and type 45. The steps are the same as in the
                // purchase branch.
                sql = " SELECT PHRows,DlyOrder FROM dbo.SaleBillData where Vchcode=" + billcode + " and  PHRows!='0' ";
                DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sql1 = " SELECT CostTotal,PHRows,* FROM dbo.SaleBillDataDetail where PHRows='" + dt.Rows[i]["PHRows"].ToString() + "' and DlyOrder='" + dt.Rows[i]["DlyOrder"].ToString() + "'; ";
                        if (SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0].Rows.Count <= 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                else
                {
                    result = true;
                    return result;
                }
            }
            else if (BillTypeID == "17")
            {
                sql = " SELECT PHRows,DlyOrder FROM dbo.StockBillData where Vchcode=" + billcode + " and  PHRows!='0' ";
                DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only the number of rows matters, so selecting fewer columns here than in
                        // the other branches does not change the result.
                        sql1 = " SELECT CostTotal,PHRows FROM dbo.StockBillDataDetail where PHRows='" + dt.Rows[i]["PHRows"].ToString() + "' and DlyOrder='" + dt.Rows[i]["DlyOrder"].ToString() + "'; ";
                        if (SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0].Rows.Count <= 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                else
                {
                    result = true;
                    return result;
                }
            }
            else
            {
                // Any BillTypeID not matched above, including an empty one, is checked against the
                // retail tables.
                sql = " SELECT PHRows,DlyOrder FROM dbo.RetailBillData where Vchcode=" + billcode + " and  PHRows!='0' ";
                DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sql1 = " SELECT CostTotal,PHRows,* FROM dbo.RetailBillDataDetail where PHRows='" + dt.Rows[i]["PHRows"].ToString() + "' and DlyOrder='" + dt.Rows[i]["DlyOrder"].ToString() + "'; ";
                        if (SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0].Rows.Count <= 0)
                        {
                            result = true;
                            return result;
                        }
                    }
                }
                else
                {
                    result = true;
                    return result;
                }
            }

            // Reached only when every line passed its detail check, so the result is still false.
            return result;
        }

        /// <summary>
        /// Returns the Vchcode of the newest Belrator_BillIndex row for the BillNumberID. Both
        /// ifDataTrue and callers that need the voucher code use it.
        /// </summary>
        public string GetBillcode(string DbName,string billnumberid)
        { 
            string sql = "";
            // Several index rows can share a BillNumberID. Ordering by num descending makes "top
            // 1" pick the one with the highest num.
            sql = " select top 1 Vchcode from Belrator_BillIndex  where BillNumberID='" + SqlTextOrEmpty(billnumberid) + "'  order by num desc ";
            // When no index row matches, Rows[0] throws instead of returning "". A NULL Vchcode
            // comes back as "".
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows[0][0].ToString();
            
        }
        /// <summary>
        /// Returns true when the newest BillCode recorded for the BillNumberID belongs to a dlyndx
        /// row whose draft is '2'. The billtypeid argument is not read.
        /// </summary>
        public override bool IfEXistsBillcode(string DbName, string billnumberid, string billtypeid)
        {
            bool result = false;
            string sql2 = "";
            string ndxsql = "";
            // This reads BillCode, not Vchcode, and compares it to dlyndx.Number below.
            sql2 = " select top 1 BillCode from Belrator_BillIndex  where BillNumberID='" + SqlTextOrEmpty(billnumberid) + "'  order by num desc ";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // ndxsql is built only when an index row exists. With no row it stays "", and the
                // result is false without a second query.
                ndxsql = " select top 1 * from dlyndx where Number='" + SqlTextOrEmpty(dt.Rows[0][0].ToString()) + "' AND draft='2' ";
            }
            if (ndxsql != "" && SQLDBManger.getDbHelper(DbName).Query(ndxsql).Tables[0].Rows.Count > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// For bill types 7 and 8, returns true when the ToQty values in DlyNdxOrder for the
        /// voucher add up to more than zero.
        /// </summary>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql1 = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                // ISNULL turns the sum over no rows into 0, and the cast to DECIMAL(10,0) drops
                // the fraction. For example, rows with ToQty 2 and 3 give "5", which makes the
                // result true. A voucher with no order rows gives "0", which makes it false.
                strSql1.Append(" SELECT  CAST(ISNULL(SUM(ToQty),0)  AS DECIMAL(10,0)) AS ToQty FROM DlyNdxOrder WHERE  vchcode='" + SqlTextOrEmpty(vchcode) + "' ");

            }

            bool result = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql1.ToString()).Tables[0];
            // int.Parse can read the value because the cast leaves no decimal point in the text. A
            // sum above the Int32 range would make the parse throw.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Builds and tests the same query as ifoverExists, so for the same arguments the two
        /// methods return the same value.
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql1 = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSql1.Append(" SELECT  CAST(ISNULL(SUM(ToQty),0)  AS DECIMAL(10,0)) AS ToQty FROM DlyNdxOrder WHERE  vchcode='" + SqlTextOrEmpty(vchcode) + "' ");

            }

            bool result = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql1.ToString()).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns true when at least one row for the voucher exists. Types 7 and 8 are looked up
        /// in dlyndxorder, and every other type in DlyNdx.
        /// </summary>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql1 = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSql1.Append("select count(*) count from dlyndxorder ");
                strSql1.Append(" where vchcode='" + SqlTextOrEmpty(vchcode) + "'   ");
            }
            else
            {
                strSql1.Append("select count(*) count from DlyNdx");
                strSql1.Append(" where vchcode='" + SqlTextOrEmpty(vchcode) + "' ");
            }

            bool result = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql1.ToString()).Tables[0];
            // COUNT(*) always returns one row, so the count alone decides the result: 1 or more
            // gives true.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Creates a product from the JSON in BelratorValue and returns its TypeID. It returns
        /// "UsercodeRepeat" or "BarCodeRepeat" when the user code or barcode is already in Ptype.
        /// The steps run in order: duplicate checks, the FzInsertP insert, the TypeID lookup, then
        /// the follow-up rows. Each follow-up step needs the TypeID found by that lookup.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            Dictionary<string, object> di = new Dictionary<string, object>();
            DataTable ds = new DataTable();

            Model.JsonClass.InsertP LM = JsonConvert.DeserializeObject<Model.JsonClass.InsertP>(BelratorValue);

            di = new Dictionary<string, object>();
            // Any exception in the duplicate checks is swallowed. This includes a null UserCode or
            // a failed query, and in that case insertion goes ahead without the checks.
            try
            {
                // The duplicate checks run only when a UserCode is given. The barcode is checked
                // only in that case too.
                if (LM.UserCode.ToString() != "")
                {
                    string selectnum = "  SELECT COUNT(*) num FROM dbo.Ptype WHERE UserCode='" + SqlTextOrEmpty(LM.UserCode.ToString()) + "'  ";
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(selectnum).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "UsercodeRepeat";
                    }
                    selectnum = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + SqlTextOrEmpty(LM.Barcode) + "'   ";
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(selectnum).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return "BarCodeRepeat";
                    }
                }
            }
            catch { }
            string fomatid = "";
            string formatrule = "";
            // BarPlan 1, 2 and 3 select a plan by its stored PlanDetail text. Any other value
            // leaves formatrule empty.
            if (LM.BarPlan == "1")
            {
                formatrule = "商品";
            }
            else if (LM.BarPlan == "2")
            {
                formatrule = "商品+颜色+尺码";
            }
            else if (LM.BarPlan == "3")
            {
                formatrule = "商品+尺码+颜色";
            }
            DataTable dtmb = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + formatrule + "'").Tables[0];
            // If no plan row is found, or the found PlanId is blank, barcode format 1 is used.
            if (dtmb.Rows.Count > 0)
            {
                if (dtmb.Rows[0][0].ToString() != "")
                {
                    fomatid = dtmb.Rows[0][0].ToString();
                }
                else
                {
                    fomatid = "1";
                }
            }
            else
            {
                fomatid = "1";
            }

            // Every branch below assigns "1". That value is later sent as colorgroupid.
            string sizegroupid = "1";
            if (LM.ColorIdList.Length == 0)
            {

                if (LM.SizeIdList.Length == 0)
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
                if (LM.SizeIdList.Length == 0)
                {
                    sizegroupid = "1";
                }
                else
                {
                    sizegroupid = "1";
                }
            }

            // cspz encodes which lists hold real ids, with "1" standing for an empty list. Colour
            // "1" and size "1" give 3. Colour "1" and size "2,4" give 2. Colour "3" and size "1"
            // give 1. Colour "3" and size "2,4" leave the value at 0.
            string cspz = "0";
            // An empty or blank list is replaced with "1" in the model itself. Every later step,
            // including the PtypeColor and PtypeSize inserts, therefore sees "1" rather than an
            // empty string.
            if (LM.ColorIdList.ToString().Trim() == "")
            {
                LM.ColorIdList = "1";
            }
            if (LM.SizeIdList.ToString().Trim() == "")
            {
                LM.SizeIdList = "1";
            }
            if (LM.ColorIdList == "1")
            {
                if (LM.SizeIdList == "1")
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
                if (LM.SizeIdList == "1")
                {
                    cspz = "1";
                }
            }
            // Holds the parameters for the FzInsertP procedure. Client fields are passed through,
            // and the remaining settings are given fixed defaults.
            di["Parid"] = LM.Parid;
            di["dbname"] = "PTYPE";
            di["FullName"] = LM.FullName;
            di["Name"] = LM.NamePy;
            di["UserCode"] = LM.UserCode;
            di["Standard"] = LM.Standard;//规格  
            di["Type"] = LM.Type;
            di["Area"] = LM.Area;
            di["Unit1"] = LM.Unit1;
            di["Unit2"] = LM.Unit2;
            // UnitRate1 is fixed at 1, and UnitRate2 takes the client's UnitRate3 field.
            di["UnitRate1"] = "1";
            di["UnitRate2"] = LM.UnitRate3;
            di["preprice1"] = LM.SalePrice1;
            di["preprice2"] = LM.SalePrice2;
            di["preprice3"] = LM.SalePrice3;
            di["preprice4"] = LM.SalePrice4;
            // An empty retail or minimum price is sent as "0". The other sale prices are sent as
            // given.
            di["retailprice"] = LM.RetailPrice == "" ? "0" : LM.RetailPrice;
            di["minprice"] = LM.LowSalePrice == "" ? "0" : LM.LowSalePrice;//最低售价
            di["LifeMonth"] = "1";
            di["LifeDay"] = "1";
            di["CostMode"] = "0";//库存计价方式
            di["Comment"] = LM.Comment;
            di["namepy"] = LM.NamePy;
            di["Barcode"] = LM.Barcode;
            // The size group comes from the client, while the colour group uses the local value
            // computed above.
            di["sizegroupid"] = LM.Sizegroupid;//尺码组 

            di["colorgroupid"] = sizegroupid;//颜色组
            di["breakwarn"] = "0";
            di["Formatid"] = fomatid;//条码格式
            di["cspz"] = cspz; //颜色尺寸配码
            di["backRec"] = "";//备注
            di["material"] = "";//材质
            di["season"] = ""; //季节
            di["category"] = "";//配送种类
            di["year"] = "";   //年份
            di["trade"] = "";   //行业ID
            di["stop"] = ""; //禁用
            di["discount"] = "1";//折扣
            di["discount1"] = "1";
            di["discount2"] = "1";
            di["discount3"] = "1";
            di["newtypeid"] = "";

            // The stop date is set 90 days after the issue date written below. Both dates are
            // formatted as yyyy-MM-dd from the server clock.
            di["StopDate"] = DateTime.Now.AddDays(90).ToString("yyyy-MM-dd");
            di["ColorIdList"] = LM.ColorIdList;//配色
            di["SizeIdList"] = LM.SizeIdList;//配码
            di["iPa1"] = "0";
            di["iPa2"] = "0";
            di["iPa3"] = "0";
            di["iPa4"] = "0";
            di["Issuedate"] = DateTime.Now.ToString("yyyy-MM-dd");
            di["btypeid"] = LM.BTypeID_;
            di["changerule"] = "3";
            di["Custom1"] = "";
            di["Custom2"] = "";
            di["Custom3"] = "";
            di["Custom4"] = "";
            di["Custom5"] = "";
            di["singleunit"] = "0";
            di["BuyUnit"] = "1";
            di["SaleUnit"] = "1";
            di["PhUnit"] = "1";
            di["GoodsUnit"] = "1";
            di["AttributeId1"] = "0";
            di["AttributeId2"] = "0";
            di["AttributeId3"] = "0";
            di["AttributeId4"] = "0";
            di["AttributeId5"] = "0";
            di["AttributeId6"] = "0";
            di["AttributeId7"] = "0";
            di["AttributeId8"] = "0";

            // Runs FzInsertP with the parameters. The copied table it returns is not read
            // afterwards.
            ds = SQLDBManger.getDbHelper(DbName).sql_table_fznet92("FzInsertP", ds, di).Copy();
            // The new row is found again by its UserCode and FullName. The follow-up steps run
            // only if exactly one row matches.
            string select = "select typeid from ptype where usercode='" + SqlTextOrEmpty(LM.UserCode) + "' and fullname='" + SqlTextOrEmpty(LM.FullName) + "' ";
            DataTable dtt = SQLDBManger.getDbHelper(DbName).Query(select).Tables[0];
            if (dtt.Rows.Count == 1)
            {
                // Counts other products whose BarCode equals the new TypeID. GeneratePtypeBar runs
                // only when that count is zero.
                string selectnum = " SELECT COUNT(*) num FROM ptype WHERE BarCode='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "' and TypeID!='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "'  "; 
                if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(selectnum).Tables[0].Rows[0][0].ToString()) <= 0)
                {
                    try
                    {
                        // A fresh parameter set for GeneratePtypeBar. Unlike the insert, it passes
                        // cspz "0" and sixteen attribute ids. Any failure is swallowed.
                        di = new Dictionary<string, object>();
                        di["Formatid"] = fomatid;
                        di["PtypeID"] = dtt.Rows[0][0].ToString();
                        di["cspz"] = "0";
                        di["Barcode"] = LM.Barcode;
                        di["ColorIdList"] = LM.ColorIdList.ToString() == "" ? "1" : LM.ColorIdList.ToString();
                        di["SizeIdList"] = LM.SizeIdList == "" ? "1" : LM.SizeIdList.ToString();
                        di["AttributeId1"] = "0";
                        di["AttributeId2"] = "0";
                        di["AttributeId3"] = "0";
                        di["AttributeId4"] = "0";
                        di["AttributeId5"] = "0";
                        di["AttributeId6"] = "0";
                        di["AttributeId7"] = "0";
                        di["AttributeId8"] = "0";
                        di["AttributeId9"] = "0";
                        di["AttributeId10"] = "0";
                        di["AttributeId11"] = "0";
                        di["AttributeId12"] = "0";
                        di["AttributeId13"] = "0";
                        di["AttributeId14"] = "0";
                        di["AttributeId15"] = "0";
                        di["AttributeId16"] = "0";
                        di["Btypeid"] = "";
                        di["mode"] = "";
                        di["AttributeFlagId"] = "0";
                         SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", di);
                    }
                    catch
                    { }
                }
                try
                {
                    // Writes one PtypeColor row per comma-separated id. For example, "3,5" gives
                    // rows with ColorId 3 and 5. Because an empty list became "1" earlier, a
                    // product without colours still gets ColorId 1.
                    if (LM.ColorIdList.Trim().Length > 0)
                    {
                        if (LM.ColorIdList.Contains(","))
                        {
                            // Split keeps empty pieces. For example, "3,,5" also inserts a row
                            // with an empty ColorId.
                            string[] colorids = LM.ColorIdList.Split(',');
                            for (int i = 0; i < colorids.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( '" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "','" + SqlTextOrEmpty(colorids[i]) + "', '0' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeColor ( PtypeId, ColorId, TransferFlag ) VALUES  ( '" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "','" + SqlTextOrEmpty(LM.ColorIdList) + "', '0' ) ");
                        }
                    }
                }
                catch { }
                try
                {
                    // Handles PtypeSize the same way as the colour rows, with one row per size id
                    // and "1" when none was given.
                    if (LM.SizeIdList.Trim().Length > 0)
                    {
                        if (LM.SizeIdList.Contains(","))
                        {
                            string[] sizeids = LM.SizeIdList.Split(',');
                            for (int i = 0; i < sizeids.Length; i++)
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( '" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "','" + SqlTextOrEmpty(sizeids[i]) + "', '0' ) ");
                            }
                        }
                        else
                        {
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(" INSERT INTO dbo.PtypeSize ( PtypeId, SizeId, TransferFlag ) VALUES  ( '" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "','" + SqlTextOrEmpty(LM.SizeIdList) + "', '0' ) ");
                        }

                    }
                }
                catch { }
                try
                {
                    // Passes the highest UpdateTag in Ptype to xw_GetBasicData with mode "P".
                    // Errors are ignored.
                    string select1 = "  SELECT  MAX(UpdateTag) UpdateTag FROM Ptype  ";
                    DataTable dt = SQLDBManger.getDbHelper(DbName).Query(select1).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        di = new Dictionary<string, object>();
                        di["cMode"] = "P";
                        di["nUpdateTag"] = dt.Rows[0]["UpdateTag"].ToString();
                         SQLDBManger.getDbHelper(DbName).sql_table_runfzz("xw_GetBasicData", di);
                    }
                }
                catch
                { }
                // Clears the product's prices before they are written again. This call is outside
                // any try, so a failure here escapes the method.
                di = new Dictionary<string, object>();
                di["ptypeid"] = dtt.Rows[0][0].ToString();
                SQLDBManger.getDbHelper(DbName).sql_table_runfz("DeletePtypePrice", di);

                // Each non-empty price is written through fzWriteBasePrice under its own price
                // type code. Retail is LSSJ1, the sale prices are YSSJ1 to YSSJ5, and the purchase
                // price is YSCGJ1.
                if (LM.RetailPrice != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "LSSJ1";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.RetailPrice;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.SalePrice1 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSSJ1";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.SalePrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.SalePrice2 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSSJ2";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.SalePrice2;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.SalePrice3 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSSJ3";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.SalePrice3;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.SalePrice4 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSSJ4";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.SalePrice4;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.SalePrice5 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSSJ5";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.SalePrice5;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }
                if (LM.BuyPrice1 != "")
                {
                    di = new Dictionary<string, object>();
                    di["priceTypeid"] = "YSCGJ1";
                    di["Ptypeid"] = dtt.Rows[0][0].ToString();
                    di["price"] = LM.BuyPrice1;
                    SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", di);
                }

                // The picture is stored in three places. It is saved as a file under
                // UserData/ptype, read back from that file into Belrator_PtypeImage, and written
                // from the original base64 bytes into PTypeGraph. Each store sits in its own try,
                // so one failing does not stop the others.
                if (LM.Img != "")
                {
                    //存入本地
                    try
                    {
                        // For example, FullName "Shirt" with UserCode "A01" gives "ShirtA01.jpg".
                        string imgFileName = LM.FullName + LM.UserCode + ".jpg";
                        // The file name is built from client text. An invalid character skips the
                        // file and Belrator_PtypeImage, but PTypeGraph is still written below.
                        if (imgFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            throw new ArgumentException("Invalid image file name.");
                        }
                        // Decodes the base64 text into a bitmap. Text that is not valid base64, or
                        // that is not an image, throws and skips the file and Belrator_PtypeImage
                        // steps.
                        Bitmap map = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(LM.Img)));
                        // Makes sure the ptype folder under the application root exists before the
                        // save.
                        string rootPath5 = HttpRuntime.AppDomainAppPath + @"UserData\ptype";
                        if (!System.IO.Directory.Exists(rootPath5))
                        {
                            // 创建ptype目录
                            System.IO.Directory.CreateDirectory(rootPath5);
                        }
                        // strPath is the physical path, used to read the file back. strPath1 is
                        // the application-relative path that MapPath resolves for the save.
                        string strPath = HttpRuntime.AppDomainAppPath + @"UserData//ptype//" + imgFileName;//路径跟名字
                        string strPath1 = @"UserData/ptype/" + imgFileName;//路径跟名字
                        map.Save(HttpContext.Current.Server.MapPath(strPath1));
                        map.Dispose();
                        //读到数据库
                        System.IO.FileStream fs = new System.IO.FileStream(strPath, System.IO.FileMode.Open);
                        // The whole saved file is read into fileByte, so the stored bytes are the
                        // re-encoded picture, not the client's original bytes.
                        byte[] fileByte = new byte[fs.Length];
                        fileByte = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        try
                        {
                            // Each product keeps its picture at NubCount 1. The row is updated if
                            // it exists and inserted otherwise.
                            string strSql3 = "select * from Belrator_PtypeImage where ptypeid_='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "'  and NubCount='" + 1 + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(strSql3).Tables[0].Rows.Count > 0)
                            {
                                strSql3 = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "' and  NubCount='" + 1 + "'  ";
                            }
                            else
                            {
                                strSql3 = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", SqlTextOrEmpty(dtt.Rows[0][0].ToString()), 1, DateTime.Now.ToString());
                            }
                            // Both statement forms use the @image placeholder, and fileByte is
                            // passed with the statement to Writre.
                            SQLDBManger.getDbHelper(DbName).Writre(strSql3, fileByte);
                        }
                        catch
                        { }

                    }
                    catch (Exception ex)
                    {

                    }
                    try
                    {
                        // This store uses the decoded client bytes directly, so it still runs when
                        // the file step above failed.
                        byte[] imgbyte = Convert.FromBase64String(LM.Img);//传入的值图片base64
                        SqlParameter[] sp = new SqlParameter[1];
                        sp[0] = new SqlParameter("@image", imgbyte);
                        // The insert and the parameterised update share one try. If the insert
                        // fails, the update is skipped too.
                        selectnum = "insert into PTypeGraph (PTypeID)  values ('" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(selectnum);
                        selectnum = " update    PTypeGraph  set PTypeID='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "',Graph=@image  where PTypeID ='" + SqlTextOrEmpty(dtt.Rows[0][0].ToString()) + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(selectnum.ToString(), sp);
                    }
                    catch
                    { }
                }
                // After all follow-up steps, the TypeID of the single matching row is returned.
                return dtt.Rows[0][0].ToString();
            }
            else
            {
                // With several matches, the first TypeID is returned and none of the follow-up
                // steps run. With no match, Rows[0] throws.
                return dtt.Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal. Null becomes "" and each quote is
        /// doubled, so a'b becomes a''b.
        /// </summary>
        private static string SqlTextOrEmpty(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
