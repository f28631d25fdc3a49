/*
 * Serves a phone client's requests against a company accounting database chosen by DbName, through
 * the shared SQLDBManger helper for each query. It builds a stock detail report, saves a product's
 * details, prices, units and photos, answers yes/no checks on a bill's order state, and returns
 * today's and this month's sales figures from stored procedures. Every caller value is put into
 * SQL text as a quoted literal. SqlText and SqlInList prepare those literals, and every query
 * builder in the class uses them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Web;
using DBUtility.DBManager;
using System.Drawing;
using System.IO;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ERP管家10.9支持
    /// </summary>

    public partial class ERPA8Top90 : BasePhoneInterface
    {
        #region 明细账
        /// <summary>
        /// 明细账
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable ds = new DataTable();

            StringBuilder p = new StringBuilder();
            // Stays empty when SortID is null or not 1, 2, 5 or 6, so the query then has no ORDER
            // BY and the database picks the row order.
            string Sortstr = "";
            // SortID is trimmed before the test, so " 1 " sorts the same as "1".
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Sortstr = " order by rqty  desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sortstr = " order by rqty  asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    Sortstr = " order by CostPrice  desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    Sortstr = " order by CostPrice  asc  ";
                }
            }

            // The outer query reads bill headers from BillIndex (alias a) with their SType row. It
            // then joins an inner subquery, also aliased c, that pulls stock movement lines from
            // inoutstocktable with product, partner, store and bill-name details.
            p.Append("  SELECT	c.BillNumberId,CONVERT(varchar(10),c.BillDate,121) AS BillDate,c.billtype,c.BillName, ");
            // The signed quantity is split across two text columns. For bill type 145 the sign of
            // qty is flipped first. A non-negative result goes to rqty as its absolute value with
            // two decimals, and the other column gets an empty string. For example, qty = -3 on
            // another bill type gives rqty '' and cqty '3.00', while on bill type 145 it gives
            // rqty '3.00' and cqty ''.
            p.Append(" ISNULL(CASE WHEN a.billtype=145 AND -ISNULL(c.qty,0)>=0 THEN  ");
            p.Append(" CASE WHEN Cast(abs(-ISNULL(c.qty,0))  as int)= abs(-ISNULL(c.qty,0))  THEN Cast(Cast(abs(-ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20))  ");
            p.Append(" ELSE Cast(Cast(abs(-ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            p.Append(" WHEN a.billtype<>145 AND ISNULL(c.qty,0)>=0 THEN ");
            p.Append(" CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  THEN Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            p.Append(" ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            p.Append(" END,'') as rqty, ");
            // Mirror of rqty: only lines whose adjusted quantity is negative fill cqty, so each
            // line shows a value in exactly one of the two columns.
            p.Append(" ISNULL(CASE WHEN a.billtype=145 AND -ISNULL(c.qty,0)<0 THEN ");
            p.Append(" CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  THEN Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            p.Append("  ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            p.Append(" WHEN a.billtype<>145 AND ISNULL(c.qty,0)<0 THEN ");
            p.Append(" CASE WHEN Cast(abs(ISNULL(c.qty,0))  as int)= abs(ISNULL(c.qty,0))  THEN Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) ");
            p.Append(" ELSE Cast(Cast(abs(ISNULL(c.qty,0))  as decimal(18,2)) as varchar(20)) END ");
            p.Append(" END,'') as cqty, ");
            // A line with no cost price shows 0 rather than NULL.
            p.Append(" ISNULL(c.CostPrice,0) AS CostPrice, ");
            p.Append(" a.BillCode, ");
            p.Append(" c.comment, ");
            p.Append(" c.ptypeid, ");
            p.Append(" c.puserCode, ");
            p.Append(" c.pfullname, ");
            p.Append(" a.stypeid, ");
            p.Append(" ss.UserCode AS susercode,c.Standard PStandard,c.Type PType, ");
            p.Append(" ss.FullName AS sfullname ");
            // The inner join to SType drops any bill whose stypeid has no SType row.
            p.Append(" FROM 	BillIndex a INNER JOIN  dbo.SType ss on a.stypeid=ss.typeid ");
            p.Append(" INNER JOIN	( ");
            p.Append(" SELECT 	 ");
            p.Append(" c.BillNumberId, ");
            p.Append(" c.BillDate, ");
            p.Append(" c.billtype, ");
            p.Append(" bn.BillName, ");
            p.Append(" c.CostPrice, ");
            p.Append(" c.Costtotal, ");
            p.Append(" c.atypeid, ");
            p.Append(" c.ktypeid, ");
            p.Append(" c.ptypeid, ");
            p.Append(" p.userCode AS puserCode, ");
            p.Append(" p.fullname AS pfullname, ");
            p.Append(" c.qty, ");
            p.Append(" c.total, ");
            p.Append(" a.dealbtypeid as btypeid, ");
            p.Append(" bbb.usercode, ");
            p.Append(" bbb.fullname as bfullname, ");
            p.Append(" a.comment,  ");
            p.Append(" c.EtypeId, ");
            p.Append(" c.posttime, ");
            p.Append(" c.iscombined, ");
            p.Append(" c.itemid, ");
            p.Append(" c.munitid, ");
            p.Append(" c.nqty, ");
            p.Append(" c.goodsnumber,c.STypeID,p.Standard,p.Type   ");
            // Inner joins to ptype, stock and BillName mean a line appears only when its product,
            // warehouse and bill type all exist. btype is a left join, so a missing partner leaves
            // usercode and bfullname null.
            p.Append(" FROM	inoutstocktable c  INNER JOIN  dbo.BillIndex a ON c.BillNumberId = a.BillNumberId  ");
            p.Append(" inner join ptype p on c.ptypeid = p.typeid  ");
            p.Append(" left join btype bbb on bbb.typeid=c.btypeid ");
            p.Append(" INNER JOIN stock sk ON sk.typeid = c.ktypeid   ");
            p.Append(" INNER JOIN BillName bn ON c.BillType=bn.Billtype ");
            // The product filter is a prefix match, so PTypeID_ "0001" also picks child codes like
            // "000105". The same filter is applied again in the outer WHERE.
            p.Append(" WHERE c.BillNumBerId<>0  AND c.ktypeid <> '10000'   AND c.ptypeid like '" + SqlText(PTypeID_) + "%'  ");
            p.Append(" ) c on	c.BillNumberId = a.BillNumberId ");
            p.Append(" left JOIN  PType_Units p on p.unitsid = c.munitid ");
            p.Append(" left JOIN  ptype_units_ext pe on pe.unitsid = c.munitid AND pe.ptypeid = c.ptypeid ");
            // Only bills with RedWord '0' and, further down, ifcheck 't' are listed. Both date
            // bounds are inclusive and are compared as the text that the caller passes.
            p.Append(" WHERE	a.RedWord='0' and a.billdate>='" + SqlText(BeginDate) + "'  ");
            // KTypeID_ and STypeID_ are comma-separated lists turned into IN lists by SqlInList.
            // BTypeID_ and ETypeID_ are prefix matches, so an empty string matches every non-null
            // value.
            p.Append(" AND a.billdate<='" + SqlText(EndDate) + "'  AND  c.KtypeId in (" + SqlInList(KTypeID_) + ") AND  c.btypeid LIKE '" + SqlText(BTypeID_) + "%' and c.etypeid like '" + SqlText(ETypeID_) + "%'  ");
            p.Append(" and c.stypeid in (" + SqlInList(STypeID_) + ") and c.ptypeid like '" + SqlText(PTypeID_) + "%' AND a.ifcheck='t'   " + Sortstr);
            // The helper fills the table passed in and returns it. An empty result comes back as a
            // table with no rows.
            ds = SQLDBManger.getDbHelper(DbName).sql_table(p.ToString(), ds);
            return ds;
        }
        #endregion

        #region  修改基础资料信息
        /// <summary>
        /// 修改基础资料信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            try
            {              
                // BelratorValue is the JSON form of UpdateP. Every later step reads its fields,
                // and any exception in the method is rethrown by the outer catch.
                UpdateP up = JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP)) as UpdateP;
                StringBuilder st = new StringBuilder();
                // Writes the product's descriptive fields to the ptype row with the same typeid.
                // NamePy goes to PyCode and Barcode to EntryCode.
                st.Append("  UPDATE  ptype SET Comment='" + SqlText(up.Comment) + "', FullName='" + SqlText(up.FullName) + "',PyCode='" + SqlText(up.NamePy) + "',EntryCode='" + SqlText(up.Barcode) + "',UserCode='" + SqlText(up.UserCode) + "', Standard='" + SqlText(up.Standard) + "',type='" + SqlText(up.Type) + "',Area='" + SqlText(up.Area) + "' WHERE typeid='" + SqlText(up.PtypeID) + "'  ");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(st.ToString());
                st = new StringBuilder();
                // Prices are trimmed and written as quoted text into the PType_Price row of this
                // product, so each price field must be non-null before Trim is called on it.
                st.Append(" UPDATE PType_Price set PreBuyPrice1='" + SqlText(up.BuyPrice1.Trim()) + "',PreBuyPrice2='" + SqlText(up.BuyPrice2.Trim()) + "',PreBuyPrice3='" + SqlText(up.BuyPrice3.Trim()) + "',PreBuyPrice4='" + SqlText(up.BuyPrice4.Trim()) + "',PreBuyPrice5='" + SqlText(up.BuyPrice5.Trim()) + "',");
                st.Append(" PreSalePrice1='" + SqlText(up.SalePrice1.Trim()) + "',PreSalePrice2='" + SqlText(up.SalePrice2.Trim()) + "',PreSalePrice3='" + SqlText(up.SalePrice3.Trim()) + "',PreSalePrice4='" + SqlText(up.SalePrice4.Trim()) + "',PreSalePrice5='" + SqlText(up.SalePrice5.Trim()) + "',PreSalePrice6='" + SqlText(up.SalePrice6.Trim()) + "',");
                st.Append(" PreSalePrice7='" + SqlText(up.SalePrice7.Trim()) + "',PreSalePrice8='" + SqlText(up.SalePrice8.Trim()) + "',PreSalePrice9='" + SqlText(up.SalePrice9.Trim()) + "',PreSalePrice10='" + SqlText(up.SalePrice10.Trim()) + "',RetailPrice='" + SqlText(up.RetailPrice.Trim()) + "',TopSalePrice='" + SqlText(up.TopSalePrice.Trim()) + "',TopBuyPrice='" + SqlText(up.TopBuyPrice.Trim()) + "',LowSalePrice='" + SqlText(up.LowSalePrice.Trim()) + "'");
                st.Append("where PTypeID='" + SqlText(up.PtypeID) + "' ");
                int success = SQLDBManger.getDbHelper(DbName).ExecuteSql(st.ToString());
                string sql = "";
                // Each of the three unit slots runs the same steps: remove this product's existing
                // link to a unit with that name, find the unit by FullName or create it, then link
                // it again. Unit1 is linked with rate 1 as the default unit.
                if (up.Unit1 != "")
                {
                    // The delete joins PType_Units so that only the link for this product and this
                    // unit name goes. The count check below then normally finds 0, and the link is
                    // inserted again with the new settings.
                    sql = "   delete    PType_Units_Ext FROM PType_Units   WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId  AND PtypeID='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit1) + "'";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                    
                    // Units are matched by FullName across all products. When several units share
                    // a name, the first row returned is the one used.
                    string sql3 = " select UnitsId,UserCode,FullName from PType_Units where FullName ='" + SqlText(up.Unit1) + "';  ";
                    DataTable dtunit3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dtunit3.Rows.Count > 0)
                    {
                        sql3 = "  SELECT count(*) ff FROM PType_Units_Ext,PType_Units WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId AND   ptypeId='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit1) + "'  ";
                        int extcount = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0].Rows[0][0].ToString());
                        if (extcount <= 0)
                        {
                            // Unit1's link is fixed to rate 1 and IsDefaultUnit 1, with an empty
                            // entry code.
                            sql = "  INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit3.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }
                    }
                    else
                    {
                        // A unit name not yet in PType_Units is created with the name as both
                        // UserCode and FullName. It is then read back to get its generated
                        // UnitsId.
                        string sqlinsert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(up.Unit1) + "','" + SqlText(up.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlinsert);

                        string sql4 = "   select * from PType_Units where FullName ='" + SqlText(up.Unit1) + "';";
                        DataTable dtunit4 = SQLDBManger.getDbHelper(DbName).Query(sql4).Tables[0];

                        if (dtunit4.Rows.Count > 0)
                        {

                            sql = "  INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit4.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }
                    }
                }
                // Unit2 and Unit3 follow the Unit1 steps, but their links are not default
                // (IsDefaultUnit 0) and take the rate that the caller sends.
                if (up.Unit2 != "")
                {
                    sql = "   delete    PType_Units_Ext FROM PType_Units   WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId  AND PtypeID='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit2) + "'";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());
                    // An empty rate is stored as 0 instead of an empty literal.
                    if (up.UnitRate2 == "")
                    {
                        up.UnitRate2 = "0";
                    }
                    string sql3 = "   select * from PType_Units where FullName ='" + SqlText(up.Unit2) + "';";
                    DataTable dtunit3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dtunit3.Rows.Count > 0)
                    {
                        sql3 = "  SELECT count(*) ff FROM PType_Units_Ext,PType_Units WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId AND   ptypeId='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit2) + "'  ";
                        int extcount = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0].Rows[0][0].ToString());
                        if (extcount <= 0)
                        {
                            // The UnitsId comes from the database row, not from caller input, so
                            // it goes into the statement without quotes.
                            sql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(up.UnitRate2) + "',0,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }
                    }
                    else
                    {
                        string sqlinsert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(up.Unit2) + "','" + SqlText(up.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlinsert);

                        string sql3z = "   select * from PType_Units where FullName ='" + SqlText(up.Unit2) + "';";
                        DataTable dtunit3z = SQLDBManger.getDbHelper(DbName).Query(sql3z).Tables[0];

                        if (dtunit3z.Rows.Count > 0)
                        {

                            sql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit3z.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(up.UnitRate2) + "',0,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }

                    }
                }

                // Same steps as Unit2, using Unit3 and UnitRate3.
                if (up.Unit3 != "")
                {

                    sql = "   delete    PType_Units_Ext FROM PType_Units   WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId  AND PtypeID='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit3) + "'";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sql.ToString());

                    if (up.UnitRate3 == "")
                    {
                        up.UnitRate3 = "0";
                    }
                    // A unit found here is reused, and no new PType_Units row is made.
                    string sql3 = "   select * from PType_Units where FullName ='" + SqlText(up.Unit3) + "';";
                    DataTable dtunit3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];
                    if (dtunit3.Rows.Count > 0)
                    {
                        sql3 = "  SELECT count(*) ff FROM PType_Units_Ext,PType_Units WHERE PType_Units.UnitsId=PType_Units_Ext.UnitsId AND   ptypeId='" + SqlText(up.PtypeID) + "' AND FullName='" + SqlText(up.Unit3) + "'  ";
                        int extcount = int.Parse(SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0].Rows[0][0].ToString());
                        if (extcount <= 0)
                        {
                            sql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit3.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(up.UnitRate3) + "',0,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }
                    }
                    else
                    {

                        string sqlinsert = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(up.Unit3) + "','" + SqlText(up.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlinsert);

                        string sql3z = "   select * from PType_Units where FullName ='" + SqlText(up.Unit3) + "';";
                        DataTable dtunit3z = SQLDBManger.getDbHelper(DbName).Query(sql3z).Tables[0];
                        if (dtunit3z.Rows.Count > 0)
                        {

                            sql += " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + SqlText(up.PtypeID) + "'," + dtunit3z.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(up.UnitRate3) + "',0,N''); ";

                            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql);
                        }
                    }

                }

                // ToDataTable turns ImageList into rows that must have Image (base64 text) and
                // NubCount columns. NubCount is the picture's slot number.
                DataTable dt = new DataTable();
                dt = ToDataTable(up.ImageList);

                int countimagearray = dt.Rows.Count;
                // Rows with a blank Image are skipped, so a slot can be left as it is by sending
                // it empty.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(dt.Rows[i]["Image"].ToString().Trim()))
                    {

                        Bitmap bitmap;
                        // Base64 text that cannot be decoded, or bytes that are not an image,
                        // throw here and end the whole method through the outer catch.
                        byte[] imagebytes = Convert.FromBase64String(dt.Rows[i]["Image"].ToString().Trim());
                        var ms = new MemoryStream(imagebytes);
                        bitmap = (Bitmap)Image.FromStream(ms);//转换成图片;

                        // The folder under the application root is created on first use so that
                        // the save below has somewhere to go.
                        string appDir = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(appDir))
                        {
                            Directory.CreateDirectory(appDir);
                        }
                        // The file name joins FullName, UserCode and NubCount. GetFileName keeps
                        // only the last path segment, so a slash in the product name cannot move
                        // the file out of UserData/ptype.
                        string imagename = Path.GetFileName(up.FullName + up.UserCode + dt.Rows[i]["NubCount"].ToString() + ".jpg");
                        string imagesurl2 = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imagename;
                        string imagesurl3 = "UserData/ptype/" + imagename;
                        // This needs a live web request, because HttpContext.Current is used to
                        // map the relative path. The bitmap is disposed right after the save to
                        // release the decoded image.
                        bitmap.Save(HttpContext.Current.Server.MapPath(imagesurl3));
                        bitmap.Dispose();

                        string imagesurl = imagesurl2;
                        // The saved file is read back, and those bytes, not the uploaded ones, are
                        // what the database receives.
                        FileStream fs = new FileStream(imagesurl, FileMode.Open);
                        byte[] bytes = new byte[fs.Length];
                        bytes = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        fs.Close();

                        //ERP管家PC端
                        try
                        {
                            // The first store is keyed by product id and NubCount: an existing
                            // slot is overwritten, and a new one is inserted with the current
                            // time.
                            string sqlph = "select * from Belrator_PtypeImage where ptypeid_='" + SqlText(up.PtypeID) + "'  and NubCount='" + SqlText(dt.Rows[i]["NubCount"].ToString()) + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(sqlph).Tables[0].Rows.Count > 0)
                            {
                                sqlph = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlText(up.PtypeID) + "' and  NubCount='" + SqlText(dt.Rows[i]["NubCount"].ToString()) + "'  ";
                            }
                            else
                            {
                                sqlph = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", SqlText(up.PtypeID), SqlText(dt.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());

                            }

                            //写入
                            SQLDBManger.getDbHelper(DbName).Writre(sqlph, bytes);
                        }
                        catch
                        {

                        }
                        //C/S端
                        try
                        {
                            // The second store has no slot column. NubCount is taken as a 1-based
                            // position in this product's pictures ordered by OrderID. For example,
                            // NubCount 2 with OrderIDs 7, 9 and 12 updates OrderID 9.
                            string sqlptypephoto = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + SqlText(up.PtypeID) + "') AS Tb WHERE rowNum=" + int.Parse(dt.Rows[i]["NubCount"].ToString().Trim());

                            // A failure in either store is swallowed by its empty catch, so the
                            // other store and the remaining images are still processed.
                            DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sqlptypephoto).Tables[0];
                            if (dt3.Rows.Count > 0)
                            {
                                sqlptypephoto = "  update  PType_Picture set pic=@image where Ptypeid='" + SqlText(up.PtypeID) + "' and OrderID='" + dt3.Rows[0]["OrderID"].ToString().Trim() + "' ";
                            }
                            else
                            {
                                // When no picture exists at that position, a new row is added with
                                // a fixed name and content type.
                                sqlptypephoto = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type) values('{0}','默认图片', @image,'image/pjpeg' )", SqlText(up.PtypeID));
                            }

                            //写入
                            SQLDBManger.getDbHelper(DbName).Writre(sqlptypephoto, bytes);
                        }
                        catch
                        {
                        }
                    }


                }
            }
            catch
            {
                // Any failure from the product, price or unit steps, or from image decoding,
                // reaches the caller. Writes that already ran are not undone here.
                throw;
            }
            // "SUC" is returned only when every step above finished without an exception.
            return "SUC";
        }

        #endregion

        #region 是否超单
        /// <summary>
        /// 是否超单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)//是否超单
        {
            // Returns true when a bill of type 7 or 8 has an orderindex row with orderstate '1'
            // for this vchcode. For every other bill type the query is never built and the result
            // is false.
            StringBuilder sb = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                sb.Append(" SELECT  count(*) count   FROM orderindex where orderstate='1' and  billnumberid='" + SqlText(vchcode) + "'   ");
            }
            // An empty builder means the bill type is not 7 or 8, so no query is run.
            if (sb.Length == 0)
            {
                return false;
            }

            bool i = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            // The row count is checked before parsing, so an empty result reads as false.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                i = true;
            }
            return i;
        }
        #endregion

        #region 撤单
        /// <summary>
        /// 撤单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)//撤单
        {
            StringBuilder sb = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                // Sums ReachQty over the order's lines and casts it to a whole number. ISNULL
                // makes an order with no lines read as 0, which gives false.
                sb.Append(" SELECT  ISNULL(CAST(SUM(ReachQty)  AS DECIMAL(10,0)),0) AS ToQty FROM OrderBill WHERE  billNumberID='" + SqlText(vchcode) + "' ");
            }

            bool i = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            // A positive summed quantity returns true, meaning some of the order has already been
            // reached.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                i = true;
            }
            return i;
        }
        #endregion

        #region 订单转单
        /// <summary>
        /// 订单转单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)//订单转单
        {
            StringBuilder sb = new StringBuilder();
            // Bill types 7 and 8 are looked up in orderindex. Any other type counts only billindex
            // rows marked draft='1'.
            if (billtypeid == "7" || billtypeid == "8")
            {
                sb.Append("select count(*) count from orderindex ");
                sb.Append(" where billnumberid='" + SqlText(vchcode) + "'    ");
            }
            else
            {
                sb.Append("select count(*) count from billindex");
                sb.Append(" where billnumberid='" + SqlText(vchcode) + "' and draft='1'");
            }

            bool i = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
            // True as soon as at least one matching row exists.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                i = true;
            }
            return i;
        }
        #endregion

        #region  销售统计
        /// <summary>
        /// Returns at most two rows: the first row of the "Qty" result, marked MonthmAX "1", then
        /// the first row of the "TOTAL" result, marked "0". Callers tell the two apart by that
        /// flag.
        /// </summary>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder Strsql = new StringBuilder();
            DataTable ptypeDT = new DataTable();
            Dictionary<string, object> paras = new Dictionary<string, object>();
            DataTable BoundMonthQty;
            DataTable BoundMonthTotal;
            DateTime d3 = DateTime.Now;
            string monthdata = d3.ToString("yyyy-MM");
            //销量返回
            BoundMonthQty = new DataTable();
            // Copy detaches the result from the table that ExecProcedure returned, so the column
            // added below changes only this copy.
            BoundMonthQty = ExecProcedure(DbName, StypeId, Cmode, Operatorid, "Qty").Copy();
            BoundMonthQty.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow dataitem in BoundMonthQty.Rows)
            {
                dataitem["MonthmAX"] = "1";
            }
            // The copy is cleared so it keeps the Qty schema without its rows, ready to hold only
            // the selected rows.
            ptypeDT = BoundMonthQty.Copy();
            ptypeDT.Clear();
            if (BoundMonthQty.Rows.Count > 0)
            {
                // Rows.Add with ItemArray maps values by position, so the row is added with the
                // same column order.
                ptypeDT.Rows.Add(BoundMonthQty.Rows[0].ItemArray);
            }
            // 金额返回
            BoundMonthTotal = ExecProcedure(DbName, StypeId, Cmode, Operatorid, "TOTAL").Copy();
            BoundMonthTotal.Columns.Add("MonthmAX", typeof(string));
            foreach (DataRow dataitem in BoundMonthTotal.Rows)
            {
                dataitem["MonthmAX"] = "0";
            }
            if (BoundMonthTotal.Rows.Count > 0)
            {
                ptypeDT.Rows.Add(BoundMonthTotal.Rows[0].ItemArray);
            }


            // When both results are empty, the table has the columns but no rows.
            return ptypeDT;
        }
        /// <summary>
        /// Returns every "Qty" row tied with the first row's Qty (flag ToadymAX "1") plus one
        /// "TOTAL" row (flag "0"). For example, Qty rows 50, 50 and 30 give the two 50 rows and one
        /// total row.
        /// </summary>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder Strsql = new StringBuilder();
            DataTable ptypeDT = new DataTable();
            Dictionary<string, object> paras = new Dictionary<string, object>();
            DataTable BoundTodayTotal;

            DateTime d3 = DateTime.Now;
            string todaydata = d3.ToString("yyyy-MM-dd");
            // 数量返回
            ptypeDT = TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "Qty").Copy();
            ptypeDT.Columns.Add("ToadymAX", typeof(string));
            foreach (DataRow dataitem in ptypeDT.Rows)
            {
                dataitem["ToadymAX"] = "1";

            }
            if (ptypeDT.Rows.Count > 0)
            {
                // The loop runs from the end down to row 1, so row 0, the row compared against, is
                // never deleted. Delete only marks rows, so the indexes stay the same until
                // AcceptChanges removes them.
                for (int i = ptypeDT.Rows.Count - 1; i > 0; i--)
                {
                    if (ptypeDT.Rows[i]["Qty"].ToString() != ptypeDT.Rows[0]["Qty"].ToString())
                    {
                        ptypeDT.Rows[i].Delete();
                    }
                }
                // AcceptChanges removes the marked rows, so the Rows.Count that callers see
                // includes only the tied rows.
                ptypeDT.AcceptChanges();
            }

            //金额 采购量 退货量
            BoundTodayTotal = TodayExecProcedure(DbName, StypeId, Cmode, Operatorid, "TOTAL").Copy();
            BoundTodayTotal.Columns.Add("ToadymAX", typeof(string));
            foreach (DataRow dataitem in BoundTodayTotal.Rows)
            {
                dataitem["ToadymAX"] = "0";

            }
            if (BoundTodayTotal.Rows.Count > 0)
            {
                // Row 0 always equals itself, so it survives. The rows marked here are never added
                // to the result.
                for (int i = 0; i < BoundTodayTotal.Rows.Count; i++)
                {
                    if (BoundTodayTotal.Rows[i]["TOTAL"].ToString() != BoundTodayTotal.Rows[0]["TOTAL"].ToString())
                    {
                        BoundTodayTotal.Rows[i].Delete();
                    }
                }
            }
            // ImportRow copies by column name into the Qty table, so TOTAL columns with no
            // matching name are dropped.
            if (BoundTodayTotal.Rows.Count > 0)
                ptypeDT.ImportRow(BoundTodayTotal.Rows[0]);

            return ptypeDT;
        }
        #region 销售统计执行一客销量
        /// <summary>
        /// 销售统计执行一客销量
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="StrWhere"></param>
        /// <returns></returns>
        public DataTable TodayExecProcedure(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            // Both dates are set to today's date, so pr_TodaySale covers only the current day. The
            // first page of up to 100 rows is asked for.
            DataTable ptypeDT = new DataTable();
            Dictionary<string, object> paras = new Dictionary<string, object>();
            string DateTimeNowTime = "";
            DateTimeNowTime = DateTime.Now.ToString("yyyy-MM-dd");
            // Cmode goes to the procedure as inputType, and Operatorid goes as chvOperatorID.
            paras["inputType"] = Cmode;
            paras["chkDiscountQuery"] = "0";
            paras["startDate"] = DateTimeNowTime;
            paras["endDate"] = DateTimeNowTime;
            paras["parid"] = "";
            paras["ptypeid"] = "";
            paras["btypeid"] = "";
            paras["dealbtypeid"] = "";
            paras["etypeid"] = "";
            paras["ktypeid"] = "";
            paras["userCode"] = "";
            paras["fullName"] = "";
            paras["sortfield"] = "";
            paras["sorttype"] = "";
            paras["intPageNo"] = "1";
            // Only one page of 100 rows is read, so any rows past the first 100 are not seen by
            // the tie check in GetTodaySaleInfo.
            paras["intPageSize"] = "100";
            paras["chvOperatorID"] = Operatorid;
            paras["delView"] = "0";

            paras["chkDx"] = "0";
            paras["chkXs"] = "0";
            paras["chkPf"] = "0";
            paras["chkPe"] = "0";
            paras["chkRed"] = "0";
            // A fixed list of bill types is passed as text. The procedure decides how they are
            // used.
            paras["billType"] = "11,305,45,141,160,215";
            paras["PriceMode"] = "0";
            paras["dtypeid"] = "";
            paras["atypeid"] = "";
            paras["chrFlag"] = "1";
            paras["stypeid"] = StypeId;
            paras["Explain"] = "";
            paras["Comment"] = "";
            paras["unitconvert"] = "0";
            paras["ptypeproperty"] = "0";
            // StrWhere holds "Qty" or "TOTAL" from the callers and selects which figures the
            // procedure returns.
            paras["strwhere"] = StrWhere;
            // The copy detaches the result from the helper's table before the callers add columns
            // to it.
            ptypeDT = SQLDBManger.getDbHelper(DbName).sql_table_erpv("pr_TodaySale", ptypeDT, paras).Copy();
            return ptypeDT;
        }
        #endregion
        #endregion

        /// <summary>
        /// Doubles each single quote so that the value fits inside a '...' literal. For example,
        /// O'Neil becomes O''Neil. Null stays null, and string concatenation then puts nothing
        /// between the quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into a list of quoted literals for an IN clause. For
        /// example, "N'01', 02" becomes "'01','02'".
        /// </summary>
        private static string SqlInList(string value)
        {
            if (value == null)
            {
                return "";
            }
            // Each item is trimmed. A leading N is dropped. Surrounding quotes are removed and any
            // doubled quotes inside are undone. The item is then quoted again through SqlText, so
            // items that arrive already quoted are not quoted twice.
            string[] items = value.Split(',')
                .Select(s => s.Trim())
                .Select(s => s.StartsWith("N'") ? s.Substring(1) : s)
                .Select(s => s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'") ? s.Substring(1, s.Length - 2).Replace("''", "'") : s)
                .Select(s => "'" + SqlText(s) + "'")
                .ToArray();
            // An empty input string gives one empty literal '', and a null input gives an empty
            // string.
            return string.Join(",", items);
        }
    }
}
