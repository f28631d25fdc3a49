/*
 * Serves phone-client requests against the accounting database named by DbName. It covers VIP card
 * types and cards, stock per product and warehouse, visit plans and sign-ins, order and draft
 * status checks, product pictures, new product creation and the audit workflow. Each public method
 * builds SQL text or stored-procedure parameters, gets a helper from
 * SQLDBManger.getDbHelper(DbName) and returns the resulting table, flag or string; caller text
 * placed inside quoted SQL literals is passed through EscapeSqlText first. InsertPtype is the
 * longest path: it deserializes a JSON product, inserts it through a stored procedure and looks up
 * the new id. It then saves each supplied image to disk and writes its bytes into two picture
 * tables, using ToDataTable, IsInsideFolder and GenerateId along the way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using DBUtility.DBManager;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Top4.0
    /// </summary>
    public partial class QPTopV40 : BasePhoneInterface
    {

        
        #region 会员
        /// <summary>
        /// Lists every VIP card type with its discount, the price column it applies and its points
        /// setting; strWhere does not reach the query, so all rows of VipType come back.
        /// </summary>
        public override System.Data.DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // VipPriceType codes map to a price column name and a display label, for example '16'
            // gives RetailPrice/零售价 and '2' gives Preprice2/预设售价; any other code yields empty
            // strings for both. Discount is divided by 100 to produce DisType.
            sql = "SELECT CTypeId AS VipTypeID,TypeName AS VipCardName,Discount/100 AS DisType,'折扣值' AS DisName,CASE WHEN VipPriceType='16' THEN 'RetailPrice'  WHEN VipPriceType='17' THEN 'VipPrice' WHEN VipPriceType='1' THEN 'Preprice1' WHEN VipPriceType='2' THEN 'Preprice2'  WHEN VipPriceType='3' THEN 'Preprice3' WHEN VipPriceType='4' THEN 'Preprice4' ELSE '' END AS PriceType,  CASE WHEN VipPriceType='16' THEN '零售价' WHEN VipPriceType='17'Then'会员价'  WHEN VipPriceType='1' THEN '预设售价' WHEN VipPriceType='2' THEN '预设售价'  WHEN VipPriceType= '3' THEN '预设售价' WHEN VipPriceType= '4' THEN '预设售价' ELSE '' END AS PriceName,AutoIntegral AS VipCardJF,  Comment FROM VipType; ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Returns VIP cards that are neither lost nor deleted, joined to their customer for the
        /// customer id and address.
        /// </summary>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // The LEFT JOIN keeps cards whose BRec matches no BType row, and ISNULL turns their
            // BTypeID into ''. A sex value of '0' reads as 男 and any other value as 女.
            sql = "SELECT VS.ID AS VipCardID,CardNo AS VipCardNO,VS.Name AS VipPerson,VS.PYZJM AS NamePy,ISNULL(B.typeId,'') AS BTypeID,CardType AS VipTypeID,  CASE WHEN VS.sex='0' Then'男'Else'女'END AS SexType,Birthday AS VipBirthday,VS.TEL AS VipTel,B.Address AS VipAddress,''AS PostCode,IdentityCard AS VipIDCard,  ''AS Distribute,BulidDate AS CreateDate,ValidityDate AS EndDate,  ''as VipCardName,'' as VipCardName,VS.Comment,updatetag  xiwamaxnumber  FROM VipCard VS LEFT JOIN BType B ON B.Rec=VS.BRec  WHERE VS.LOSE='0' AND VS.deleted='0'  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        #endregion


        #region   库存查询

        /// <summary>
        /// Builds a stock report per product and warehouse, with quantity, average cost price and
        /// value, limited by product and warehouse id prefixes and by the login's rights, and
        /// optionally sorted.
        /// </summary>
        public override System.Data.DataTable GetXNStockAreaReport(string DbName,string SortID, string STypeID_, string KTypeID_, string PTypeID_,string KNum, string PNum, string LoginID)
        {
            // Runs before the query text is built so that PNum and KNum hold the login's right
            // settings when XNStockRightsWhere reads them below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder T = new StringBuilder();
            string wherestring = "";
            // SortID "1"/"2" sorts by Qty descending/ascending, "3"/"4" by Total and "5"/"6" by
            // Price; null or any other value leaves wherestring empty, so the rows come back in no
            // set order.
            if (SortID != null)
            {
                #region 排序
                if (SortID.ToString().Trim() == "1")
                {
                    wherestring = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    wherestring = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    wherestring = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    wherestring = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    wherestring = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    wherestring = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
                
                #endregion
            }

            // The innermost query averages cost per product and warehouse as sum(total)/sum(qty),
            // with 0 when the quantity sums to zero so the division cannot fail; for example total
            // 300 over qty 3 gives price 100. The outer level sets Total = quantity × that price
            // and rounds the three figures to two decimals.
            T.Append(@"  SELECT S.Fullname AS KTypeName, P.FullName AS PTypeName, p.Standard PStandard,p.type PType, C.PTypeid PTypeID_,'' as Unit, 
                                         C.Ktypeid KTypeID_,cast( C.Qty as decimal(18,2)) as Qty,  cast( C.Total as decimal(18,2)) Total, cast(	C.Price as decimal(18,2)) 
                                         Price   FROM   (  SELECT g.PtypeId AS PTypeid, g.KtypeId, SUM(g.Qty) AS Qty, (SUM(g.qty)*g.price) AS Total, g.price AS Price   
                                         FROM     (SELECT PtypeId,KtypeId, case when sum(qty)=0 then 0 else sum(total)/sum(qty) 
                                         end as price,sum(qty) as Qty FROM dbo.GoodsStocks GROUP BY PtypeId,KtypeId)g     Inner Join F_GetManPTypeAll('00001') p1 on (p1.typeid=g.Ptypeid)  
                                         Inner Join (    SELECT k.TypeId FROM F_GetManDetailKTypeSType('00001') k INNER JOIN ( SELECT A.Typeid FROM 
                                         F_GetAllBaseTypeId('00001',11)  AS A  INNER JOIN (SELECT Typeid FROM F_GetManDetailSType('00001')) s  ON A.TypeId=s.Typeid) s ");
            // The ids are matched as prefixes with LIKE, so an empty PTypeID_ or KTypeID_ matches
            // every product or warehouse.
            T.Append("ON k.STypeId=s.TypeId   )sk on (sk.typeid=g.ktypeid)   WHERE g.Ptypeid like '" + EscapeSqlText(PTypeID_) + "%'  and sk.TypeId like '" + EscapeSqlText(KTypeID_) + "%'" + XNStockRightsWhere("g.Ptypeid", "g.KtypeId", LoginID, PNum, KNum));
            // The sort clause goes last because it refers to the Qty, Total and Price aliases of
            // the final select.
            T.Append("  GROUP BY g.PtypeId,g.KtypeId,g.price,g.Qty  ) C INNER JOIN	dbo.PType P ON (C.PTypeid = P.Typeid )  INNER JOIN	dbo.Stock S " +
                "ON (C.KTypeid = S.typeid)   " + wherestring);

            return SQLDBManger.getDbHelper(DbName).Query(T.ToString()).Tables[0]; ;
        }

        #endregion

        /// <summary>
        /// Produces a short hex id for a picture file name from a fresh GUID and the current clock.
        /// </summary>
        public string GenerateId()
        {
            long i = 1;
            // Multiplies (byte + 1) over all 16 GUID bytes into a long; in the default unchecked
            // context the product wraps on overflow rather than throwing.
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {

                i *= ((int)b + 1);
            }
            // Subtracting the current Ticks can make the value negative, in which case {0:x}
            // prints its two's-complement form as 16 hex digits; for a positive result such as
            // 0x10 − 0x5 the text is "b".
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Tells whether path resolves to a location under folder, comparing full paths without
        /// regard to case.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            // Exactly one trailing separator is forced onto the folder so that a sibling such as
            // "...\ptype2\x.jpg" does not pass as being inside "...\ptype".
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }




        #region 走访计划

        /// <summary>
        /// Lists, for one date, the customers an employee had in a visit plan and also signed in at
        /// on that same day, with customer name, area, comment and contact text.
        /// </summary>
        public override System.Data.DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string Sql = "";
            string Sql1 = "";
            string Sql2 = "";
            // A blank ename drops both employee filters, so every employee's matches are returned;
            // ename must not be null because Trim is called on it.
            if (ename.Trim() != "")
            {
                Sql1 = " and a.ETypeid='" + EscapeSqlText(ename) + "'  ";
                Sql2 = " and  EmployeeID ='" + EscapeSqlText(ename) + "' ";
            }
            // Dates are compared as the first 11 characters of BillDate and Time, so edate must be
            // written the same way those columns begin. The GROUP BY keeps one row per employee,
            // customer and plan date however many sign-ins there were.
            Sql = @"      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + EscapeSqlText(edate) + "' " + Sql1 + @") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + EscapeSqlText(edate) + "' " + Sql2 + @"  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(Sql.ToString(), dt);
        }


        #endregion
        #region revamp_e

        /// <summary>
        /// Reports whether an order (bill types 7 and 8) is marked complete, going by the
        /// order-level state flag instead of summing line quantities.
        /// </summary>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSqlSel = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                //20110210取消按明细数量相加判断完成标志， 改为按订单完成标志判断 
                strSqlSel.Append(" SELECT  count(*) count " +
                      " FROM orderindex where orderstate='1' and  billid='" + EscapeSqlText(vchcode) + "'   ");
            }
            bool bEXit = false;

            // The query returns a single count row; a count above zero means an orderindex row for
            // this bill has orderstate '1'.
            DataTable DT1 = SQLDBManger.getDbHelper(DbName).Query(strSqlSel.ToString()).Tables[0];

            if (DT1.Rows.Count > 0 && int.Parse(DT1.Rows[0][0].ToString()) > 0)
            {
                bEXit = true;
            }
            return bEXit;
        }

        /// <summary>
        /// Reports whether any quantity of an order (bill types 7 and 8) has already been received,
        /// from the summed ReachQty of its lines.
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSqlSel = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                // Casting the sum to DECIMAL(10,0) gives integer text that int.TryParse can read;
                // a fractional text such as "2.5" would not parse.
                strSqlSel.Append(" SELECT  CAST(SUM(ReachQty)  AS DECIMAL(10,0)) AS ToQty FROM OrderBill WHERE  billid='" + EscapeSqlText(vchcode) + "' ");
            }
            bool bEXit = false;

            DataTable DT1 = SQLDBManger.getDbHelper(DbName).Query(strSqlSel.ToString()).Tables[0];

            int toQty;
            // With no matching lines SUM returns NULL, whose text is empty, so TryParse fails and
            // the result is false; a total of 0 is also false.
            if (DT1.Rows.Count > 0 && int.TryParse(DT1.Rows[0][0].ToString(), out toQty) && toQty > 0)
            {
                bEXit = true;
            }
            return bEXit;
        }


        /// <summary>
        /// Reports whether a bill still exists as a draft: orders (types 7 and 8) are checked in
        /// orderindex by id alone, every other type in billindex with draft='1'.
        /// </summary>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSqlSel = new StringBuilder();
            // For orders, any orderindex row with this id counts, whatever its state.
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSqlSel.Append("select count(*) count from orderindex ");
                strSqlSel.Append(" where billid='" + EscapeSqlText(vchcode) + "'    ");

            }
            else
            {
                strSqlSel.Append("select count(*) count from billindex");
                strSqlSel.Append(" where billid='" + EscapeSqlText(vchcode) + "' and draft='1'");

            }
            bool bEXit = false;

            DataTable DT1 = SQLDBManger.getDbHelper(DbName).Query(strSqlSel.ToString()).Tables[0];

            if (DT1.Rows.Count > 0 && int.Parse(DT1.Rows[0][0].ToString()) > 0)
            {
                bEXit = true;
            }
            return bEXit;
        }


        #endregion
        
        #region  产品图片
        /// <summary>
        /// Returns the first stored picture of a product as Base64 text, or "-1" when none can be
        /// read.
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string strSQL = "";
            strSQL = "SELECT pic as Graph FROM PType_Picture  WHERE ptypeId = '" + EscapeSqlText(ptypeid) + "'";
            DataTable dt = new DataTable();
            // A failed query is swallowed, leaving dt with no rows, so the caller gets "-1" just
            // as when the product has no picture.
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(strSQL, dt);

            }
            catch (Exception)
            {
            }



            // Only the first row is used when a product has several pictures, and the column is
            // read as raw bytes before encoding.
            if (dt.Rows.Count > 0)
            {
                // ToBase64String 方法可把图片转成字符串  
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            return "-1";
        }

        #endregion



        #region 产品新建
        /// <summary>
        /// Creates a product from the JSON in BelratorValue and stores its pictures; returns the
        /// new product's typeid, or an empty string when it cannot be identified uniquely.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            string id = "";
            Dictionary<string, object> param = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            // The JSON must match the shape of InsertP; its ImageList supplies the pictures
            // handled further down.
            InsertP back = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            #region 产品

            param["dbname"] = "ptype";
            param["ParId"] = back.Parid;
            param["UserCode"] = back.UserCode;
            param["FullName"] = back.FullName;
            param["Pycode"] = back.NamePy;
            param["Name"] = back.FullName;
            param["Standard"] = back.Standard;
            param["Type"] = back.Type;
            param["Area"] = back.Area;
            param["Warranty"] = "0";
            param["WarrantyP"] = "0";
            param["Unit1"] = back.Unit1;
            param["Unit2"] = back.Unit2;
            // The unit rates are read one position up: back.UnitRate2 fills UnitRate1 and
            // back.UnitRate3 fills UnitRate2. Fields the phone does not send are filled with "0",
            // "" or 0.
            param["UnitRate1"] = back.UnitRate2;
            param["UnitRate2"] = back.UnitRate3;
            param["UsefulLifeMonth"] = "0";
            param["UsefulLifeDay"] = "0";
            param["Comment"] = back.Comment;
            param["ColorGroupID"] = "0";
            param["SizeGroupID"] = "0";
            param["EntryCode"] = back.Barcode;
            param["IfSerial"] = "0";
            param["SerialCount"] = "0";
            param["ValidDays"] = "0";
            param["DwgNo"] = "";
            param["PreBuyPrice1"] = back.BuyPrice1;
            param["PreBuyPrice2"] = back.BuyPrice2;
            param["PreBuyPrice3"] = back.BuyPrice3;
            param["PreBuyPrice4"] = back.BuyPrice4;
            param["PreBuyPrice5"] = back.BuyPrice5;
            param["TopBuyPrice"] = back.TopBuyPrice;
            param["PreSalePrice1"] = back.SalePrice1;
            param["PreSalePrice2"] = back.SalePrice2;
            param["PreSalePrice3"] = back.SalePrice3;
            param["PreSalePrice4"] = back.SalePrice4;
            param["PreSalePrice5"] = back.SalePrice5;
            param["PreSalePrice6"] = back.SalePrice6;
            param["PreSalePrice7"] = back.SalePrice7;
            param["PreSalePrice8"] = back.SalePrice8;
            param["PreSalePrice9"] = back.SalePrice9;
            param["PreSalePrice10"] = back.SalePrice10;
            param["RetailPrice"] = back.RetailPrice;
            param["TopSalePrice"] = back.TopSalePrice;
            param["LowSalePrice"] = back.LowSalePrice;
            param["Brand"] = "";
            param["Import"] = "";
            param["GeneralType"] = "";
            param["GeneralDwgNo"] = "";
            param["Property"] = "";
            param["PackageQty"] = "";
            param["Weight"] = "0";
            param["TaxNumber"] = "";
            param["Taxrate"] = "0";
            param["BTypeID"] = "";
            param["FcUnit"] = "";
            param["FcPrice"] = "0";
            param["integral"] = "0";
            param["autotypepycode"] = back.Type;
            param["length"] = 0;
            param["wide"] = 0;
            param["hight"] = 0;
            param["midhight"] = 0;
            param["diagonal"] = 0;
            param["square"] = 0;
            // The whole dictionary goes to stored procedure QP_Gp_InsertP, which does the insert;
            // its result table is copied into dt.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", dt, param).Copy();
            #endregion

            DataTable IDA = new DataTable();
            // The new id is found again by user code and full name, since the insert call returns
            // only a table.
            string IDSql = "select typeid from ptype where usercode='" + EscapeSqlText(back.UserCode) + "' and fullname='" + EscapeSqlText(back.FullName) + "' ";
            IDA = SQLDBManger.getDbHelper(DbName).Query(IDSql).Tables[0];
            // An id is taken only when exactly one product matches; with none or several, id stays
            // empty and the picture rows below are keyed by that empty value.
            if (IDA.Rows.Count == 1)
            {
                id = IDA.Rows[0][0].ToString();
            }

            #region 图片
            DataTable tableGoodImg = new DataTable();
            // ToDataTable turns each image entry into a row whose columns are the entry's property
            // names, so "Image" and "NubCount" must exist as properties.
            tableGoodImg = ToDataTable(back.ImageList);
            //商品图片
            for (int j = 0; j < tableGoodImg.Rows.Count; j++)
            {
                // Entries with a blank Image are skipped, but j still advances, so file numbering
                // follows the entry's place in the list.
                if (!string.IsNullOrEmpty(tableGoodImg.Rows[j]["Image"].ToString().Trim()))
                {

                    System.Drawing.Bitmap image;
                    // The Base64 text must decode to a valid image; if it does not, the exception
                    // escapes this method after the product has already been inserted.
                    image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(tableGoodImg.Rows[j]["Image"].ToString().Trim())));//浏览图片


                    string userpath = HttpRuntime.AppDomainAppPath + "UserData\\" + "ptype";

                    if (!Directory.Exists(userpath))
                    {
                        Directory.CreateDirectory(userpath);
                    }
                    // The file name joins full name, user code and the 1-based position; for
                    // example full name "Tea", code "P01" and the second entry give "TeaP012.jpg".
                    string filePath = HttpRuntime.AppDomainAppPath + "UserData" + "\\" + "ptype" + "\\" + back.FullName + back.UserCode + (j + 1) + ".jpg";//服务器图片路径
                    string FILEPATH = "UserData" + "/" + "ptype" + "/" + back.FullName + back.UserCode + (j + 1) + ".jpg";

                    string savePath = HttpContext.Current.Server.MapPath(FILEPATH);
                    // Both the physical path and the MapPath result must lie inside the ptype
                    // folder; names containing ".." or separators fail the check, the bitmap is
                    // disposed and an ArgumentException ends the method, skipping any remaining
                    // images.
                    if (!IsInsideFolder(filePath, userpath) || !IsInsideFolder(savePath, HttpContext.Current.Server.MapPath("UserData/ptype")))
                    {
                        image.Dispose();
                        throw new ArgumentException("Invalid product image file name.");
                    }

                    // The image is written through the MapPath location and then read back from
                    // filePath, so both paths must resolve to the same file on disk.
                    image.Save(savePath);
                    image.Dispose();
                    // The saved file's bytes become the blob written to both picture tables below.
                    FileStream fs = new FileStream(filePath, FileMode.Open);//转文件流
                    byte[] file = new byte[fs.Length];
                    file = new BinaryReader(fs).ReadBytes((int)fs.Length);
                    fs.Close();

                    #region 轻盘

                    // Errors here are swallowed, so a failed write to one table does not stop the
                    // other table or the next image.
                    try
                    {
                        // The row is keyed by product id and NubCount: an existing row has its
                        // Image replaced, otherwise a new row is added with the current time. The
                        // bytes are handed to Writre along with the statement that refers to
                        // @image.
                        string belratorSql = "select * from Belrator_PtypeImage where ptypeid_='" + id + "'  and NubCount='" + EscapeSqlText(tableGoodImg.Rows[j]["NubCount"].ToString()) + "'  ";
                        if (SQLDBManger.getDbHelper(DbName).Query(belratorSql).Tables[0].Rows.Count > 0)
                        {
                            belratorSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + id + "' and  NubCount='" + EscapeSqlText(tableGoodImg.Rows[j]["NubCount"].ToString()) + "'  ";
                        }
                        else
                        {
                            belratorSql = "insert into  Belrator_PtypeImage values('" + id + "','" + EscapeSqlText(tableGoodImg.Rows[j]["NubCount"].ToString()) + "',@image,'" + DateTime.Now.ToString() + "')";
                        }
                        SQLDBManger.getDbHelper(DbName).Writre(belratorSql, file);
                    }
                    catch
                    {
                    }

                    #endregion

                    #region Ex版图片 取第几张

                    try
                    {

                        // Finds the NubCount-th picture of the product ordered by OrderID; for
                        // example with OrderIDs 5, 9 and 12 and NubCount 2 the result is 9. A
                        // NubCount that is not a number makes int.Parse throw, which the catch
                        // below absorbs.
                        string QuerysqlEx = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM " +
                                    "PType_Picture WHERE PTypeID='" + id + "') AS Tb WHERE rowNum=" + int.Parse(tableGoodImg.Rows[j]["NubCount"].ToString().Trim()) + "";//PTypeID为产品ID  rowNum为图片顺序数

                        DataTable DT1 = SQLDBManger.getDbHelper(DbName).Query(QuerysqlEx).Tables[0];
                        // When that position exists its picture is overwritten; when the product
                        // has fewer pictures a new row is appended instead, so the new one takes
                        // the next position rather than the requested one.
                        if (DT1.Rows.Count > 0)//修改，将二进制文件更新到指定位置
                        {
                            QuerysqlEx = "  update  PType_Picture set pic=@image where Ptypeid='" + id + "' and OrderID='" + DT1.Rows[0]["OrderID"].ToString().Trim() + "' ";

                        }
                        else//增加，将文件插入到指定位置 
                        {
                            // The ImgURL is GenerateId text plus ".jpg". The filename joins full
                            // name and a yyyy-MM-dd HH:mm:ss timestamp whose dashes, colon and
                            // space are all replaced by '0', giving 19 digits.
                            QuerysqlEx = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", id, GenerateId() + ".jpg", file.Length, EscapeSqlText(back.FullName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg"));
                        }
                        //取得文件上传文件    
                        SQLDBManger.getDbHelper(DbName).Writre(QuerysqlEx, file);
                    }
                    catch
                    {
                    }

                    #endregion

                }
            }
            #endregion

            return id;
        }

        /// <summary>
        /// Copies a list of objects into a DataTable with one column per public property of the
        /// first item and one row per item.
        /// </summary>
        public static DataTable ToDataTable(System.Collections.IList list)//IList
        {
            DataTable table = new DataTable();
            // An empty list yields a table with no columns and no rows; the list itself must not
            // be null.
            if (list.Count > 0)
            {
                // Column names and types come from the first item alone, so every item must be of
                // that same type for GetValue to succeed.
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    table.Columns.Add(pi.Name, pi.PropertyType);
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


                    // Values are added in property order to match the columns; passing true
                    // accepts the row at once, so it is Unchanged rather than Added.
                    table.LoadDataRow(array, true);
                }
            }
            return table;
        }
        #endregion

        #region  审核

        /// <summary>
        /// 判断当前操作员是否可进入审核流程
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="ETypeID_">审核人ID</param>
        /// <returns>布尔值</returns>
        public override bool  GetIfAudit(string DbName,string ETypeID_)
        {

            string sql = "";
            // Counts audit-flow steps where this employee is at step '0' on a bill still marked
            // ifaudit '0'; Exists turns that count into the returned flag.
            sql = "select count(*) FROM AuditingFlowDetail a,AuditingBill b WHERE a.ETypeID = '"+EscapeSqlText(ETypeID_)+"' AND a.AuditingID = b.AuditingID AND a.AuditingStep = '0' and b.ifaudit='0'";
            return SQLDBManger.getDbHelper(DbName).Exists(sql.ToString());
        }
        


        /// <summary>
        /// 获取未审核单据列表
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="STypeID_"></param>
        /// <param name="editionname"></param>
        /// <param name="OperatorId">操作员Id</param>
        /// <param name="StartDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="BillCode">操作时间</param>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="Comment">备注</param>
        /// <param name="AudState"></param>
        /// <returns>dba</returns>
        public override System.Data.DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate,string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // Lists bills waiting for audit through stored procedure PR_BelratorQueryDraft;
            // STypeID_ and editionname do not reach the procedure.
            DataTable dba = new DataTable();
            // The phone's bill type codes are translated before the call: 35→158, 8→300, 7→301,
            // 141→201, 145→202, while 66, 34 and any other code pass through unchanged. No
            // translated value matches a later test, so each code changes at most once.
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
            //查询未审核审核单据操作
            IDataParameter[] parameters = new IDataParameter[7];
            // Values go in as SqlParameters, so no escaping is applied to them here.
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@StartDate", StartDate);
            parameters[2] = new SqlParameter("@EndDate", EndDate);
            parameters[3] = new SqlParameter("@BillCode", BillCode);
            parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
            parameters[5] = new SqlParameter("@Comment", Comment);
            parameters[6] = new SqlParameter("@AudState", AudState);
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, dba);
        }

        /// <summary>
        /// 获取已审核单据列表
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId">操作员Id</param>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <param name="billCode">操作时间</param>
        /// <param name="BillTypeID">单据类型ID</param>
        /// <param name="Comment">备注</param>
        /// <param name="IfAudit">单据的审核状态</param>
        /// <returns>dba</returns>
        public override System.Data.DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            // Lists bills already handled by the audit flow through
            // PR_BelratorQueryMeAuditingBill, filtered by IfAudit; the bill type translation is
            // the same one IsNoApproved uses.
            DataTable dba = new DataTable();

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
            //查询已审核单据操作
            IDataParameter[] parameters = new IDataParameter[7];
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@StartDate", StartDate);
            parameters[2] = new SqlParameter("@EndDate", EndDate);
            parameters[3] = new SqlParameter("@BillCode", BillCode);
            parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
            parameters[5] = new SqlParameter("@Comment", Comment);
            parameters[6] = new SqlParameter("@IfAudit", IfAudit);
            dba = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryMeAuditingBill", parameters, dba);
            return dba;
        }

        /// <summary>
        /// 单据审核和弃审核
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="DbName"></param>
        /// <param name="OperatorId">操作员Id</param>
        /// <param name="BillCode">单据编号</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="ifAudit">1审核、0弃审</param>
        /// <returns></returns>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            // Runs PR_BelratorUnCheckBill for the bill and returns the flag IsRunProcedure
            // reports; STypeID_ does not reach the procedure.
            bool intR = true;
            IDataParameter[] parameters = new IDataParameter[3];
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@BillNumberId", BillNumberId);
            parameters[2] = new SqlParameter("@BillType", BillType);
            if (true == SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorUnCheckBill", parameters))
            {
                intR = true;
            }
            else
            {
                intR = false;
            }
            return intR;

        }


        #endregion

        #region 走访员统计
        
        /// <summary>
        /// Lists an employee's completed sign-ins within a date range at customers that appear in
        /// no live visit plan, together with the route (lode) each customer is assigned to for that
        /// employee.
        /// </summary>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            // A sign-in counts only with a customer, a non-blank EndTime and obligate2 other than
            // '1'. Plans marked deleted or stopped do not exclude their customers. Dates are
            // compared as the first 11 characters of Time, so bdate and edate must use that text
            // form; DISTINCT collapses repeated joined rows.
            string sql = @" select distinct  S.EmployeeID,s.Address QiandaoAddress,s.Time QiandaoDate,S.BtypeID,SUBSTRING(s.Time,1,11) datetime,btype.fullname fullname,btype.Area address,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname   " +
                " from Belrator_Signing s  left join btype on btype.typeid =s.BtypeID " +
                "    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID   " +
                "   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid   " +
                "   where  S.BtypeID!=''  and s.EndTime!=''  and  s.obligate2!='1' and btype.deleted!='1' AND S.BtypeID NOT IN " +
                " (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p" +
            " where     l.billid=p.billid and p.deleted!='1' and p.isstop!='1'   ) and s.EmployeeID='" + EscapeSqlText(ename) +
                "' and SUBSTRING(s.Time,1,11)>='" + EscapeSqlText(bdate) + "' and SUBSTRING(s.Time,1,11)<='" + EscapeSqlText(edate) + "'";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists the customers in an employee's visit plans covering the date range that have no
        /// completed sign-in in that range, ordered by their plan sort order.
        /// </summary>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            string sql = "";
            // This first query only decides which form of the main query to run; it looks for any
            // sign-in with a customer by the employee in the range.
            string sql1 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + EscapeSqlText(edate) + "' and SUBSTRING([Time],1,11)>='" + EscapeSqlText(bdate) + "' and  employeeid ='" + EscapeSqlText(ename) + "' and btypeid!='' ";
            DataTable DT = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
            // A plan counts only when it starts on or before bdate and ends on or after edate, so
            // it spans the whole range.
            if (DT.Rows.Count > 0)
            {
                // This branch runs when sign-ins exist; planned customers with a completed sign-in
                // in the range are removed.
                if (DT.Rows[0][0].ToString() != "")
                {
                    // The extra join to Belrator_Signing and its date filter keep rows only when
                    // the employee has a sign-in in the range, and limit the route match to routes
                    // used on those sign-ins.
                    sql = "      select  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + EscapeSqlText(ename) + "' and aa.enddate>='" + EscapeSqlText(edate) + "' and aa.BillDate<='" + EscapeSqlText(bdate) + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + EscapeSqlText(edate) + "' and SUBSTRING([Time],1,11)>='" + EscapeSqlText(bdate) + "' and EndTime!='' and  EmployeeID ='" + EscapeSqlText(ename) + "' and btypeid!='')  group by aa.etypeid,b.Customerid,b.sort) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s on s.EmployeeID=c.ETypeid   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND  s.LodeID=CUSlode.Lodeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     where SUBSTRING(s.[Time],1,11)<='" + EscapeSqlText(edate) + "' and SUBSTRING(s.[Time],1,11)>='" + EscapeSqlText(bdate) + "' group by  c.sort,c.Customerid,c.ETypeid,g.FullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName order by  c.sort ";
                }
                else
                {
                    // Reached when the first sign-in has an empty BtypeID; no customer is
                    // excluded, so every planned customer is listed with its route data.
                    sql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + EscapeSqlText(ename) + "' and aa.enddate>='" + EscapeSqlText(edate) + "' and aa.BillDate<='" + EscapeSqlText(bdate) + "'   group by aa.etypeid,b.Customerid,b.sort) c left join btype g on c.Customerid =g.TypeID   LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid    group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort ";
                }
            }
            else
            {
                // No sign-ins in the range means nothing has been visited, so the full planned
                // customer list is returned in plan order.
                sql = "      select c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(       SELECT aa.etypeid,b.Customerid,b.sort FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + EscapeSqlText(ename) + "' and aa.enddate>='" + EscapeSqlText(edate) + "' and aa.BillDate<='" + EscapeSqlText(bdate) + "'   group by aa.etypeid,b.Customerid,b.sort) c left join btype g on c.Customerid =g.TypeID    LEFT JOIN Belrator_BtypeCusLode CUSlode   ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid    left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE   ON TYPEE.Num=CUSlode.lodeid     group by c.Customerid,c.sort,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName  order by c.sort   ";
            }
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }
        #endregion
    }
}
