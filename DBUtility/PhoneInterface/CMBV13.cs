/*
 * Serves phone-client requests against the account-set database that DbName selects, each through
 * the helper returned by SQLDBManger.getDbHelper(DbName). The requests cover stock, sales and cost
 * reports, order status checks, product creation and editing, and customer creation. Most methods
 * either fill a parameter dictionary for a stored procedure or build SQL text whose quoted values
 * pass through SqlSafe. Product pictures arrive as base64 strings in an ImageList. ToDataTable
 * turns that list into rows, IsPtypeImageFileName checks each picture's file name, and each
 * picture is written under UserData/ptype, read back as bytes and stored in Belrator_PtypeImage
 * and in xw_image linked through PTypeGraph. GetCostReport is the only method that depends on
 * instance state: it first has getUserPower fill the PNum to ENum fields by reference, then reads
 * ANum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
using System.Collections;
using System.Web;
using System.IO;
using System.Drawing;
using System.Reflection;
using Model.JsonClass;


namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {

        #region 自动获取流水记录、成本变动
        /// <summary>
        /// Runs the stored procedure PR_Belrator_StockDetail through sql_table_cm and returns a
        /// copy of the table it fills. Only the product id, warehouse id and the two dates come
        /// from the caller; every other parameter is fixed.
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate,
            string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dt = new DataTable();

            //参数
            Dictionary<string, object> inParam = new Dictionary<string, object>();
            // The report mode is fixed at 3 for this call.
            inParam["cMode"] = 3;
            // The product id goes through untrimmed, while the warehouse id on the next line is
            // trimmed and replaced by "%" when nothing is left. For example, "  " becomes "%" and
            // " 001 " becomes "001".
            inParam["szPtypeID"] = PTypeID_;
            //仓库  
            inParam["szKtypeID"] = (KTypeID_.Trim().Length == 0 ? "%" : KTypeID_.Trim());

            inParam["szBeginDate"] = BeginDate;
            inParam["szEndDate"] = EndDate;
            // Unaudited documents are excluded, and the operator is always "00001" whatever UserId
            // holds.
            inParam["IncludeNotAudit"] = 0;
            inParam["OperatorID"] = "00001";


            // Paging is switched off, but the page size, index and total keys are still supplied
            // with fixed values.
            inParam["IsPaging"] = 0;
            inParam["PageSize"] = 50;
            inParam["PageIndex"] = 0;
            inParam["PageTotal"] = 0;
            // Copy() hands the caller a table that is separate from the one passed to the helper.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("PR_Belrator_StockDetail", dt, inParam).Copy();
            return dt;
        }
        #endregion

        #region 修改商品
        /// <summary>
        /// Applies the JSON changes to the product's base fields, then stores each picture three
        /// ways: as a file under UserData/ptype, in Belrator_PtypeImage keyed by product and
        /// NubCount, and in xw_image linked through PTypeGraph. Failures in the per-picture
        /// database steps are caught; any other exception is passed on to the caller, and "SUC"
        /// is returned only when the method completes.
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {

            try
            {
              
                // JSON text of "null" gives a null model, and the property reads below then throw.
                // Malformed JSON throws here. In both cases the exception reaches the caller
                // through the rethrow at the end, and no database change has been made yet.
                UpdateP model = (UpdateP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
                StringBuilder strSql = new StringBuilder();
                //保存修改保存修改商品基本 信息
                strSql.Append("  UPDATE  ptype SET  ");
                // SqlSafe doubles single quotes, so "O'Neil" is written into the statement as
                // 'O''Neil'. A null property stays null, concatenates as empty text, and sets that
                // column to ''.
                strSql.Append(" FullName='" + SqlSafe(model.FullName) + "', Comment='" + SqlSafe(model.Comment) + "', Namepy='" + SqlSafe(model.NamePy) + "',UserCode='" + SqlSafe(model.UserCode) + "',");
                // Only the product whose typeid equals model.PtypeID is changed. If no row
                // matches, the statement affects nothing and the picture step still runs.
                strSql.Append(" Standard='" + SqlSafe(model.Standard) + "',type='" + SqlSafe(model.Type) + "',Area='" + SqlSafe(model.Area) + "' WHERE typeid='" + SqlSafe(model.PtypeID) + "'  ");

                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());

                if (model.Unit1.Trim() != "")
                {

                }


                #region 保存商品图片
                // The escaped id is computed once and reused in every picture statement below.
                string PtypeID = SqlSafe(model.PtypeID);
                DataTable dtImg = new DataTable();
                // The base update above has already run by this point. An empty ImageList gives a
                // table with no rows, and the loop is skipped. A null list throws here, and the
                // exception is passed on to the caller.
                dtImg = ToDataTable(model.ImageList);
                // Each row comes from one ImageList item. The columns are that item's property
                // names, so the list's element type must have Image and NubCount properties, or
                // the reads below throw.
                for (int i = 0; i < dtImg.Rows.Count; i++)
                {
                    // Items with an empty or whitespace-only Image are skipped without touching
                    // disk or database.
                    if (!string.IsNullOrEmpty(dtImg.Rows[i]["Image"].ToString().Trim()))
                    {
                        // The file name is FullName + UserCode + NubCount + ".jpg". For example,
                        // "Tea", "A01" and "2" give "TeaA012.jpg". A name that fails the check
                        // skips only this picture.
                        if (!IsPtypeImageFileName(model.FullName + model.UserCode + dtImg.Rows[i]["NubCount"].ToString() + ".jpg"))
                        {
                            continue;
                        }
                        // Text that is not valid base64, or bytes that are not an image, throw
                        // here outside the inner try blocks. The exception then ends the whole
                        // loop, so later pictures are not saved either.
                        MemoryStream ms = new MemoryStream(Convert.FromBase64String(dtImg.Rows[i]["Image"].ToString().Trim()));
                        // The decoded bytes must form an image that System.Drawing can read;
                        // otherwise FromStream throws.
                        Bitmap btim = (Bitmap)System.Drawing.Image.FromStream(ms);
                        // The folder is created before Save, because saving into a missing folder
                        // fails.
                        string path = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // path1 is the absolute name that the read-back below opens, and path2 is
                        // the relative name passed to MapPath for the save. FileMode.Open throws
                        // if no file exists at path1.
                        string path1 = HttpRuntime.AppDomainAppPath
                                       + "UserData//ptype//" + model.FullName + model.UserCode + dtImg.Rows[i]["NubCount"].ToString() + ".jpg";
                        string path2 = "UserData/ptype/"
                                       + model.FullName + model.UserCode + dtImg.Rows[i]["NubCount"].ToString() + ".jpg";
                        // The image is saved to disk, then disposed before the file is reopened
                        // for reading.
                        btim.Save(HttpContext.Current.Server.MapPath(path2));
                        btim.Dispose();
                        FileStream file = new FileStream(path1, FileMode.Open);
                        // The whole file is read into memory. Its length is converted to int, so a
                        // file of 2 GB or more overflows Convert.ToInt32.
                        byte[] picture = new byte[file.Length];
                        picture = new BinaryReader(file).ReadBytes(Convert.ToInt32(file.Length));
                        file.Close();
                        //保存


                        try
                        {
                            // A row keyed by product id and NubCount is updated if it exists and
                            // inserted otherwise. Any failure in this step is swallowed, so the
                            // xw_image step below still runs for the same picture.
                            string addSql = "select * from Belrator_PtypeImage where ptypeid_='" + PtypeID + "'  and NubCount='" + SqlSafe(dtImg.Rows[i]["NubCount"].ToString()) + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(addSql).Tables[0].Rows.Count > 0)
                            {
                                addSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='"
                                         + PtypeID + "' and  NubCount='"
                                         + SqlSafe(dtImg.Rows[i]["NubCount"].ToString()) + "'  ";

                            }
                            else
                            {
                                // The insert has no column list and so depends on the table's
                                // column order: product id, NubCount, the image, and the current
                                // time as text.
                                addSql = String.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", PtypeID,
                                    SqlSafe(dtImg.Rows[i]["NubCount"].ToString()), DateTime.Now.ToString());
                            }
                            // The picture bytes are passed alongside SQL text that refers to
                            // @image.
                            SQLDBManger.getDbHelper(DbName).Writre(addSql, picture);
                        }
                        catch
                        { }

                        //存贮图片
                        try
                        {
                            // The PTypeGraph slot is NubCount minus one, so NubCount "1" maps to
                            // GraphOrder 0. A NubCount that is not an integer makes int.Parse
                            // throw, and the outer empty catch then skips only this picture's
                            // xw_image work.
                            string getgraphOrder =
                            "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + PtypeID +
                            "' AND GraphOrder='" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'  ";
                            DataTable getgraphOrderdt = SQLDBManger.getDbHelper(DbName).Query(getgraphOrder).Tables[0];
                            // There are three outcomes. If a link exists and its xw_image row
                            // exists, the image is overwritten. If a link exists but points at a
                            // missing row, the link is replaced. If there is no link, a new image
                            // and link are created.
                            if (getgraphOrderdt.Rows.Count > 0)
                            {
                                getgraphOrder =
                                    " SELECT ord FROM xw_image WHERE ord='" +
                                    getgraphOrderdt.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";

                                if (SQLDBManger.getDbHelper(DbName).Query(getgraphOrder).Tables[0].Rows.Count > 0)
                                {
                                    // This overwrites the image that the existing link points to,
                                    // leaving PTypeGraph unchanged.
                                    getgraphOrder = "  update  xw_image set Img=@image where   ord='" + getgraphOrderdt.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                                    SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                }
                                else
                                {
                                    // This removes the link to a missing xw_image row so that a
                                    // fresh link for the same slot can be inserted below.
                                    getgraphOrder = " delete from PTypeGraph where  Ptypeid='" + PtypeID +
                                                   "' AND  GraphOrder='" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'    ";
                                    SQLDBManger.getDbHelper(DbName).ExecuteSql(getgraphOrder);
                                    // This adds a new xw_image row that sets only Img; ord is not
                                    // supplied here.
                                    getgraphOrder = String.Format("insert into  xw_image(Img ) values( @image  )", PtypeID);
                                    SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                    int GraphOrder = 0;
                                    // The highest ord is read right after the insert and is taken
                                    // as the new row's ord. For example, a previous maximum of 41
                                    // becomes 42, and the link then stores 42. ISNULL gives 0 when
                                    // the table is empty.
                                    string getgraphOrderfirst = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                    DataTable getgraphOrderfirstdt = SQLDBManger.getDbHelper(DbName).Query(getgraphOrderfirst).Tables[0];
                                    if (getgraphOrderfirstdt.Rows.Count > 0)
                                    {
                                        GraphOrder = int.Parse(getgraphOrderfirstdt.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        GraphOrder = GraphOrder + 1;
                                    }
                                    // This links the product's slot (NubCount − 1) to the ord just
                                    // read.
                                    getgraphOrder = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('"
                                                + PtypeID + "','" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + GraphOrder + "') ";
                                    SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                }
                            }
                            else
                            {
                                // This is the no-link case. It runs the same insert-image,
                                // read-max-ord and insert-link sequence, inside its own try so
                                // that a failure is swallowed here.
                                try
                                {
                                    getgraphOrder = String.Format("insert into  xw_image(Img ) values( @image  )", PtypeID);
                                    SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                    int GraphOrder = 0;
                                    string getgraphOrderfirst = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                    DataTable getgraphOrderfirstdt = SQLDBManger.getDbHelper(DbName).Query(getgraphOrderfirst).Tables[0];
                                    if (getgraphOrderfirstdt.Rows.Count > 0)
                                    {
                                        GraphOrder = int.Parse(getgraphOrderfirstdt.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        GraphOrder = GraphOrder + 1;
                                    }
                                    getgraphOrder = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('"
                                                + PtypeID + "','" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + GraphOrder + "') ";
                                    SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                }
                                catch
                                { }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                #endregion

            }
            catch
            {
                // A bare throw keeps the original stack trace, so any error outside the
                // per-picture catches reaches the caller unchanged.
                throw;
            }
            // "SUC" means every step ran without an uncaught error. It does not mean that every
            // picture was stored.
            return "SUC";
        }


        #endregion

        #region 修改订单的时候判断单据是否已经审核
        /// <summary>
        ///  审核返回true   未审核返回false
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="billtypeid">单据类型id</param>
        /// <param name="vchcode">单号id</param>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            // Returns true when a sales or purchase order (billtypeid "7" or "8") is marked
            // finished by either orderover or userover.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7"||billtypeid=="8")//订单
            {
                // The count covers rows for this vchcode where either flag is '1'. For example,
                // one row with userover '1' gives a count of 1 and a result of true.
                strSql.Append(" SELECT  count(*) count   FROM dlyndxOrder WHERE vchcode='" + SqlSafe(vchcode) + "' and (    (orderover='1')  or (userover='1') )  ");
            }
            bool boo = false;
            // For any billtypeid other than "7" or "8", strSql stays empty, and that empty text is
            // what reaches Query.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            // The result is true only when a row comes back and its first value parses to a
            // positive integer; a count of 0 gives false.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                boo = true;
            }
            return boo;
        }
        #endregion
        #region 修改订单的时候判断单据是否已经转单据
        /// <summary>
        ///  转单返回true   为转单返回false
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="billtypeid">单据类型id</param>
        /// <param name="vchcode">单号id</param>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            // Returns true when some quantity of the order has been carried forward into other
            // documents, judged by the sum of toqty in BakDlyOrder.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")//订单
            {
                // The sum is cast to DECIMAL(10,0) so that int.Parse below receives whole-number
                // text. The cast rounds, so 3.6 becomes 4 and gives true, while 0.4 becomes 0 and
                // gives false. No rows give ISNULL's 0.
                strSql.Append(" SELECT  CAST(ISNULL(SUM(toqty),0) AS DECIMAL(10,0)) AS ToQty FROM BakDlyOrder WHERE  vchcode='" + SqlSafe(vchcode) + "' ");

            }

            bool boo = false;

            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            // A negative sum also gives false, because only a value greater than zero sets the
            // flag.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                boo = true;
            }

            return boo;
        }


        #endregion
        #region 修改订单的时候判断单据是否暂存
        /// <summary>
        ///  暂存true   非暂存false
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="billtypeid">单据类型id</param>
        /// <param name="vchcode">单号id</param>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            // Decides whether a document counts as held. The test differs by type: orders only
            // need to exist, while other documents need draft = '1'.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")//订单
            {
                // For order types 7 and 8, any dlyndxorder row with this vchcode counts, whatever
                // its state.
                strSql.Append("select count(*) count from dlyndxorder ");
                strSql.Append(" where vchcode='" + SqlSafe(vchcode) + "'   ");
            }
            else
            {
                // All other types look in dlyndx and require draft = '1'.
                strSql.Append("select count(*) count from dlyndx");
                strSql.Append(" where vchcode='" + SqlSafe(vchcode) + "' and draft='1' ");
            }
            bool boo = false;


            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            // The result is true when the count parses to a value above zero.
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                boo = true;
            }

            return boo;
        }
        #endregion




        #region 月度统计:根据当前时间段 业务员 客户 商品  仓库类型 
        /// <summary>
        /// 月度统计:根据当前时间段 业务员 客户 商品  仓库类型 
        /// </summary>
        /// <param name="DbName">账套名称</param>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable dt = new DataTable();
            Dictionary<string, object> inParam = new Dictionary<string, object>();
            string monthd = "";
            // The month comes from the server's local clock in "yyyy-MM" form and is used as both
            // bounds, so the procedure receives a single calendar month.
            monthd = DateTime.Now.ToString("yyyy-MM");

            inParam["CMODE"] = Cmode;
            inParam["begindate"] = monthd;

            inParam["enddate"] = monthd;
            // Only Cmode and the month bounds go to pr_MonthSaleInfo, which is run through
            // sql_table_erp; a copy of the filled table is returned.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_MonthSaleInfo", dt, inParam).Copy();
            return dt;
        }
        #endregion

        #region 今日统计:根据当前时间段日期统计 业务员 客户 商品  仓库类型 
        /// <summary>
        /// 今日统计:根据当前时间段日期统计 业务员 客户 商品  仓库类型 
        /// </summary>
        /// <param name="DbName">账套名称</param>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable dt = new DataTable();
            Dictionary<string, object> inParam = new Dictionary<string, object>();
            string monthd = "";
            // Today's date in "yyyy-MM-dd" form, taken from the server's local clock, becomes both
            // the begin and end bound.
            monthd = DateTime.Now.ToString("yyyy-MM-dd");
            inParam["CMODE"] = Cmode;
            inParam["begindate"] = monthd;
            inParam["enddate"] = monthd;


            // The same pattern as the monthly report, but calling pr_TodaySaleInfo.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_TodaySaleInfo", dt, inParam).Copy();
            return dt;
        }
        #endregion

        #region 保存新增商品
        /// <summary>
        /// 保存新增商品
        /// </summary>
        /// <param name="DbName">账套名称</param>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable dt = new DataTable();
            #region 新增商品

            // A JSON body that yields a null model or a missing ImageList throws an exception that
            // reaches the caller, because nothing in this method catches it.
            InsertP model =
                (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));

            Dictionary<string, object> inParam1 = new Dictionary<string, object>();
            inParam1["Parid"] = model.Parid;

            // This tells P_BAS_InsertP which base table the record is meant for.
            inParam1["dbname"] = "Ptype";
            inParam1["FullName"] = model.FullName;
            inParam1["Btypeid"] = "";
            inParam1["Ktypeid"] = "";
            inParam1["SafeDaycount"] = "0";
            inParam1["GoodsProp"] = "00001";

            inParam1["Name"] = model.FullName;
            inParam1["UserCode"] = model.UserCode;
            inParam1["Standard"] = model.Standard;
            inParam1["Type"] = model.Type;
            inParam1["Area"] = "";
            inParam1["Unit1"] = model.Unit1;
            inParam1["Unit2"] = model.Unit2;
            inParam1["Unit3"] = model.Unit3;
            inParam1["UnitFz"] = "";
            // The rate pair is shifted by one: UnitRate1 takes model.UnitRate2 and UnitRate2 takes
            // model.UnitRate3. An empty value becomes "1", so "" and "12" are sent as "1" and
            // "12". A null value throws on ToString.
            inParam1["UnitRate1"] = (model.UnitRate2.ToString() == "" ? "1" : model.UnitRate2);
            inParam1["UnitRate2"] = (model.UnitRate3.ToString() == "" ? "1" : model.UnitRate3);

            inParam1["LifeMonth"] = "0";
            inParam1["LifeDay"] = "0";
            inParam1["CostMode"] = "0";
            inParam1["Comment"] = model.Comment;
            inParam1["namepy"] = model.NamePy;

            // The six sale price levels map to preprice1 to preprice6. The retail price goes to
            // price9, and the low sale price to MinSalePrice.
            inParam1["preprice1"] = model.SalePrice1;
            inParam1["preprice2"] = model.SalePrice2;
            inParam1["preprice3"] = model.SalePrice3;
            inParam1["preprice4"] = model.SalePrice4;
            inParam1["preprice5"] = model.SalePrice5;
            inParam1["preprice6"] = model.SalePrice6;
            inParam1["price9"] = model.RetailPrice;
            inParam1["MinSalePrice"] = model.LowSalePrice;

            inParam1["QuotePrice"] = "0";
            inParam1["uselistcode"] = "0";
            inParam1["Assist"] = "0";
            inParam1["Serial"] = "0";
            inParam1["classp2"] = "0";
            inParam1["BrandType"] = "";

            inParam1["deleted"] = "0";
            inParam1["CostPrice"] = "0";
            inParam1["IsTaxPrice"] = "0";
            inParam1["SafeQty"] = "0";
            inParam1["bPurchase"] = "0";
            inParam1["bProduce"] = "0";
            inParam1["bConsign"] = "0";
            inParam1["BeforeDate"] = "0";
            inParam1["Custom1"] = "";
            inParam1["Custom2"] = "";
            inParam1["Custom3"] = "";
            inParam1["Custom4"] = "";
            inParam1["Custom5"] = "";
            inParam1["Workshop"] = "";
            inParam1["UnitOther"] = "";
            // An empty PTypeID is passed, and the procedure's first result cell is read below as
            // the new product's id.
            inParam1["PTypeID"] = "";
            inParam1["WorkPlanVchCode"] = "0";
            inParam1["bBlockNo"] = "0";
            inParam1["bCustom1"] = "0";
            inParam1["bCustom2"] = "0";
            inParam1["bCustom3"] = "0";
            inParam1["bCustom4"] = "0";
            inParam1["RefPrice"] = "0";
            inParam1["ManSerialNum"] = "0";
            inParam1["DefInUnit"] = "0";
            inParam1["DefOutUnit"] = "0";
            inParam1["Comment1"] = "";
            inParam1["Comment2"] = "";
            inParam1["Comment3"] = "";
            inParam1["Comment4"] = "";
            inParam1["Comment5"] = "";
            inParam1["Comment6"] = "";
            inParam1["Comment7"] = "";
            inParam1["Comment8"] = "";

            inParam1["BarCode"] = "";
            inParam1["BarCode1"] = "";
            inParam1["BarCode2"] = "";


            string PtypeID = "";
            // The procedure runs through sql_table_hhc, and a copy of its result table is kept in
            // dt.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_hhc("P_BAS_InsertP", dt, inParam1).Copy();

            // The picture step runs only when exactly one product carries this UserCode. With zero
            // or several matches, the method returns an empty string, whatever the procedure did.
            string check_all =
              " select typeId from ptype where UserCode='" + SqlSafe(model.UserCode) + "' ";
            DataTable check_alli = SQLDBManger.getDbHelper(DbName).Query(check_all).Tables[0];
            if (check_alli.Rows.Count == 1)
            {
                // The id comes from the first cell of the procedure's result, not from the
                // UserCode lookup. A result with no rows throws here, and the exception reaches
                // the caller.
                PtypeID = dt.Rows[0][0].ToString();

                #region 保存商品图片
                DataTable dtImg = new DataTable();
                dtImg = ToDataTable(model.ImageList);
                for (int i = 0; i < dtImg.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(dtImg.Rows[i]["Image"].ToString().Trim()))
                    {
                        // New products name picture files by list position rather than NubCount,
                        // so the third item becomes FullName + UserCode + "3.jpg".
                        if (!IsPtypeImageFileName(model.FullName + model.UserCode + (i + 1) + ".jpg"))
                        {
                            continue;
                        }
                        // As in UpdatePtype, bad base64 or non-image bytes throw outside the inner
                        // try blocks, and the exception then ends the method.
                        MemoryStream ms = new MemoryStream(Convert.FromBase64String(dtImg.Rows[i]["Image"].ToString().Trim()));
                        Bitmap btim = (Bitmap)System.Drawing.Image.FromStream(ms);
                        string path = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // path1 is read back with FileMode.Open after the save through
                        // MapPath(path2); a missing file at path1 throws.
                        string path1 = HttpRuntime.AppDomainAppPath
                                 + "UserData//ptype//" + model.FullName + model.UserCode
                                      + (i + 1) + ".jpg";
                        string path2 = "UserData/ptype/"
                                      + model.FullName + model.UserCode
                                       + (i + 1) + ".jpg";
                        btim.Save(HttpContext.Current.Server.MapPath(path2));

                        btim.Dispose();
                        FileStream file = new FileStream(path1, FileMode.Open);
                        byte[] picture = new byte[file.Length];
                        picture = new BinaryReader(file).ReadBytes(Convert.ToInt32(file.Length));
                        file.Close();
                        //保存
                        try
                        {
                            // The lookup uses the item's NubCount, but a new row gets i + 1 as its
                            // NubCount. The two agree only when the NubCount values run 1, 2, 3 in
                            // list order. Failures here are swallowed.
                            string addSql = "select * from Belrator_PtypeImage where ptypeid_='" + PtypeID + "'  and NubCount='" + SqlSafe(dtImg.Rows[i]["NubCount"].ToString()) + "'  ";
                            if (SQLDBManger.getDbHelper(DbName).Query(addSql).Tables[0].Rows.Count > 0)
                            {
                                addSql = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='"
                                         + PtypeID + "' and  NubCount='"
                                         + SqlSafe(dtImg.Rows[i]["NubCount"].ToString()) + "'  ";

                            }
                            else
                            {
                                addSql = String.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", PtypeID, (i + 1), DateTime.Now.ToString());
                            }
                            SQLDBManger.getDbHelper(DbName).Writre(addSql, picture);

                        }
                        catch
                        {
                        }
                        //存贮图片
                        try
                        {

                            // The slot is again NubCount minus one, so NubCount "2" gives
                            // GraphOrder 1. A non-integer NubCount is caught by the empty catch
                            // below.
                            string getgraphOrder =
                            "  SELECT xwImageOrder  FROM PTypeGraph WHERE Ptypeid='" + PtypeID +
                            "' AND GraphOrder='" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "'  ";
                            DataTable getgraphOrderdt = SQLDBManger.getDbHelper(DbName).Query(getgraphOrder).Tables[0];
                            // Unlike the edit path, an existing link is used without checking that
                            // its xw_image row still exists.
                            if (getgraphOrderdt.Rows.Count > 0)
                            {
                                getgraphOrder =
                                    "  update  xw_image set Img=@image where   ord='" + getgraphOrderdt.Rows[0]["xwImageOrder"].ToString().Trim() + "' ";
                                SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                            }
                            else
                            {
                                // With no link, the image is inserted, the highest ord is taken as
                                // its ord, and the slot is linked to it.
                                getgraphOrder = String.Format("insert into  xw_image(Img ) values( @image  )", PtypeID);
                                SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                                int GraphOrder = 0;
                                // ISNULL makes an empty xw_image table give 0. Otherwise the
                                // maximum after the insert, for example 42, is stored in the link.
                                string getgraphOrderfirst = "SELECT ISNULL(MAx(ord),'0')   FROM dbo.xw_image      ";
                                DataTable getgraphOrderfirstdt = SQLDBManger.getDbHelper(DbName).Query(getgraphOrderfirst).Tables[0];
                                if (getgraphOrderfirstdt.Rows.Count > 0)
                                {
                                    GraphOrder = int.Parse(getgraphOrderfirstdt.Rows[0][0].ToString());
                                }
                                else
                                {
                                    GraphOrder = GraphOrder + 1;
                                }
                                getgraphOrder = " INSERT INTO  PTypeGraph(Ptypeid,GraphOrder,xwImageOrder ) values('"
                                            + PtypeID + "','" + (int.Parse(dtImg.Rows[i]["NubCount"].ToString().Trim()) - 1) + "','" + GraphOrder + "') ";
                                SQLDBManger.getDbHelper(DbName).Writre(getgraphOrder, picture);
                            }
                        }
                        catch
                        {
                        }
                    }
                }



                #endregion
            }
            #endregion


            // Returns the new product's id, or "" when the UserCode check did not find exactly one
            // product.
            return PtypeID;
        }
        #endregion
        #region List<T>转换成DataTable
        ///<summary>   
        ///List<T>转换成DataTable   
        ///</summary>   
        public static DataTable ToDataTable(IList list)
        {
            // A list with no items gives a table with no columns and no rows. A null list throws
            // at list.Count.
            DataTable result = new DataTable();
            if (list.Count > 0)
            {
                // The columns come from the runtime type of the first item. Every later item is
                // read through those same PropertyInfo objects, so an item of another type makes
                // GetValue throw. A Nullable<T> property cannot become a DataColumn and throws on
                // Add.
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
                        // Values are taken in the same property order as the columns, so each
                        // array lines up with the table's columns.
                        object obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // With no primary key defined, LoadDataRow adds every array as a new row.
                    // Passing true marks these rows as unchanged.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }
        #endregion
        #region SQL字符串转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Each single quote becomes two, so "Tom's" becomes "Tom''s" inside a quoted SQL
            // literal. Null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
        #region 商品图片文件名检查
        /// <summary>
        /// 检查商品图片文件名是否位于UserData\ptype目录内
        /// </summary>
        private static bool IsPtypeImageFileName(string fileName)
        {
            // Null or empty names are rejected, as are names containing any character the platform
            // forbids in file names, which includes the directory separators.
            if (string.IsNullOrEmpty(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return false;
            }
            // GetFullPath normalises the base folder so that the comparison below works on
            // resolved paths.
            string baseDir = Path.GetFullPath(HttpRuntime.AppDomainAppPath + "UserData\\ptype");
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            // The name is accepted only when the resolved file sits directly in the base folder,
            // compared without regard to case. "TeaA012.jpg" passes, while ".." resolves to the
            // parent folder and fails.
            return string.Equals(Path.GetDirectoryName(fullPath), baseDir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }
        #endregion
        #region 业务员查询成本
        /// <summary>
        /// 业务员查询成本
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // getUserPower fills the six fields by reference from the login; only ANum is read in
            // this method.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql = new StringBuilder();
            string rtab = "";
            string rwhere = "";

            // Operator "00001", or a user whose ANum is "1", sees every account. Anyone else sees
            // only accounts listed for them in Belrator_ARight.
            if (loginid == "00001") { rtab = "   "; rwhere = ""; }
            else if (ANum == "1") { rtab = "    "; rwhere = ""; }
            else { rtab = " left join Belrator_ARight on RightID=A.typeId "; rwhere = " and Belrator_ARight.Etypeid='" + SqlSafe(loginid) + "'  "; }

            // An empty account id defaults to "00004", the root of the listing below.
            if (ATypeID_ == "") { ATypeID_ = "00004"; }

            strSql.Append("  Select A.typeId AS ATypeID_,a.UserCode,A.ParID ParID_,A.Sonnum as Sonnum,A.FullName as ATypeName,   ");
            // Total is DebitTTL rounded to two decimals and returned as text, so 12.5 becomes
            // "12.50".
            strSql.Append(" CASE WHEN Cast(A.DebitTTL as int)=A.DebitTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total  ");
            // The LIKE prefix restricts rows to ATypeID_ and the accounts whose ids start with it.
            // Deleted accounts are excluded, and the login filter from rwhere is appended.
            strSql.Append(" From ATypecw a " + rtab + "     where A.Deleted='0' and (A.TypeID like '" + SqlSafe(ATypeID_) + "%'  ) " + rwhere);
            // This keeps the direct children of ATypeID_, plus ATypeID_ itself when it has no
            // children. For "00004" with children, only rows whose ParID is "00004" are returned.
            strSql.Append(" and (A.ParID ='" + SqlSafe(ATypeID_) + "' Or (A.TypeID='" + SqlSafe(ATypeID_) + "' and A.sonnum='0'));");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
        #endregion
        #region  今日统计
        /// <summary>
        /// 今日统计
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            // Builds one row of totals from six aggregate subqueries joined without conditions.
            // Because each subquery returns exactly one row, the cross join also yields exactly
            // one row.
            StringBuilder str = new StringBuilder();
            // The bounds are escaped before being placed inside quotes, and both bounds are
            // inclusive.
            StartTime = SqlSafe(StartTime);
            EndTime = SqlSafe(EndTime);

            // Every subquery counts only documents with draft = '2' and RedOld = 'F'.
            str.Append("  select * from (   ");
            // receiprmoney sums absolute DlyA debit totals of VchType '4' documents, leaving out
            // usedtype '2'. The inner ISNULL makes it 0 rather than NULL when nothing matches.
            str.Append(" select cast(SUM(c.xiaotuitotal) as decimal(18,2)) as receiprmoney from    ");
            str.Append(" (select  isnull(SUM( abs(da.debittotal)),'0.00') as xiaotuitotal  from Dlyndx dx,DlyA da where da.vchcode=dx.Vchcode    ");
            str.Append(" and dx.draft='2' and dA.usedtype!='2'    and dx.RedOld='F' and dx.date>='" + StartTime + "' and dx.date<='" + EndTime + "' and dx.VchType='4')c)g,   ");
            // paymoney is built the same way from VchType '66' documents, but without the usedtype
            // filter.
            str.Append(" (select cast(SUM(f.xiaotuitotal) as decimal(18,2)) as paymoney from   ");

            str.Append("  (select  cast(isnull(sum(abs(da.debittotal)),'0.00') as decimal(18,2)) as xiaotuitotal  from Dlyndx dx,DlyA da where da.vchcode=dx.Vchcode  ");
            str.Append("  and dx.RedOld='F'  and dx.draft='2'   and dx.date>='" + StartTime + "' and dx.date<='" + EndTime + "' ");
            str.Append(" and dx.VchType='66') f)m,   ");

            // The sale quantity and tax total come from Dlysale lines of VchType '11'. With no
            // lines, both SUMs are NULL, because no ISNULL wraps them.
            str.Append(" (select cast( sum(ABS(Qty)) as decimal(18,2)) as saleqty ,sum(abs(db.tax_total)) saletotal from Dlysale db,Dlyndx dx where dx.Vchcode=db.Vchcode and db.VchType='11' and dx.draft='2' ");
            str.Append("   and dx.RedOld='F'  and db.date>='" + StartTime + "' and db.date<='" + EndTime + "')i, ");

            // The purchase quantity and total come from Dlybuy lines of VchType '34'. This total,
            // like saletuitotal below, keeps its sign, while saletotal and purtuitotal use
            // absolute values.
            str.Append(" (select cast(sum(ABS(Qty)) as decimal(18,2)) as purchaseqty,sum(db.tax_total) purchasetotal from Dlybuy db,Dlyndx dx where dx.Vchcode=db.Vchcode and db.VchType='34' ");
            str.Append("  and dx.draft='2'    and dx.RedOld='F'  and db.date>='" + StartTime + "' and db.date<='" + EndTime + "')h, ");

            // Sale returns come from Dlysale lines of VchType '45'.
            str.Append(" (select cast(sum(ABS(Qty)) as decimal(18,2)) as saletuiqty,sum(db.tax_total) saletuitotal from Dlysale db,Dlyndx dx where dx.Vchcode=db.Vchcode and db.VchType='45'");
            str.Append(" and dx.draft='2'    and dx.RedOld='F'  and db.date>='" + StartTime + "' and db.date<='" + EndTime + "')s, ");

            // Purchase returns come from Dlybuy lines of VchType '6'.
            str.Append("  (select cast( sum(ABS(Qty)) as decimal(18,2)) as purtuiqty,sum(abs(db.tax_total)) purtuitotal from Dlybuy db,Dlyndx dx where dx.Vchcode=db.Vchcode and db.Vchtype='6' ");
            str.Append("  and dx.draft='2'   and dx.RedOld='F' and db.date>='" + StartTime + "' and db.date<='" + EndTime + "')k ");
            return SQLDBManger.getDbHelper(DbName).Query(str.ToString()).Tables[0];
        }
        #endregion

        #region 客户信息T+
        #region 保存添加的客户信息
        /// <summary>
        /// 保存添加的客户信息
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="Parid">父级id</param>
        /// <param name="UserCode">T+代码</param>
        /// <param name="FullName">客户名称</param>
        /// <param name="TelAndAddress">地址</param>
        /// <param name="LinkMan1">联系人</param>
        /// <param name="LinkMobile1">联系人电话</param>
        /// <param name="LinkTel1">联系人座机</param>
        /// <param name="ETypeID">业务员id</param>
        /// <param name="pricetype">价格类型</param>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode,
            string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1,
            string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3,string Longitude,string Latitude, string Distance, string LineID, string loginid,string GatherBTypeID)
        {

            // Fills the parameters for P_BAS_InsertB. Most columns receive fixed empty or zero
            // values, and isclient is always "1".
            Dictionary<string, object> inParam = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            inParam["Parid"] = Parid; //父id

            inParam["dbname"] = "Btype";
            inParam["FullName"] = FullName;
          
            inParam["Name"] = FullName;
            inParam["UserCode"] = UserCode;
            // The Area parameter carries LinkTel1, the contact's landline value.
            inParam["Area"] = LinkTel1; 
            inParam["TelAndAddress"] = TelAndAddress; //地址
            inParam["PostCode"] = string.Empty;
            inParam["Person"] = LinkMan1;//联系人

            inParam["TaxNumber"] = string.Empty;
            inParam["Account"] = string.Empty;
            inParam["Artotal00"] = "0";
            inParam["Aptotal00"] = "0";
            inParam["Comment"] = LinkComment1;
            inParam["namepy"] = string.Empty;
            inParam["isclient"] = "1";
            // SettleId takes GatherBTypeID as the customer's default settlement unit.
            inParam["SettleId"] = GatherBTypeID;//默认收款单位
            inParam["AreatypeId"] = string.Empty; 
            inParam["fax"] = string.Empty; //传真
            // The price type code selects a price level: "00001" to "00005" map to "2" to "6",
            // "88881" to "19", and "88888" to "7". Any other code leaves preprice empty.
            string preprice = "";
            if (pricetype == "00001")
            {
                preprice = "2";
            }
            else if (pricetype == "00002")
            {
                preprice = "3";
            }
            else if (pricetype == "00003")
            {
                preprice = "4";
            }
            else if (pricetype == "00004")
            {
                preprice = "5";
            }
            else if (pricetype == "00005")
            {
                preprice = "6";
            }
            else if (pricetype == "88881")
            {
                preprice = "19";
            }
            else if (pricetype == "88888")
            {
                preprice = "7";
            }
            inParam["preprice"] = preprice;

            inParam["upperlimit"] = "0";//最高额度
            inParam["aplimit"] = "0";//最高应收
            inParam["Rdate"] = "0";
            inParam["deleted"] = "0";
            inParam["BankAcount"] = string.Empty;
            inParam["Email"] = string.Empty;  //邮箱
            inParam["ETypeID"] = ETypeID; //业务员

            inParam["isWeiWai"] = "0";
            inParam["AttnID"] = string.Empty;
            inParam["TaxRegNum"] = string.Empty;
            inParam["Mobile"] = LinkMobile1; //联系电话
            inParam["Comment1"] = string.Empty;
            inParam["Comment2"] = string.Empty;
            inParam["Comment3"] = string.Empty;
            inParam["Comment4"] = string.Empty;
            inParam["Comment5"] = string.Empty;
            inParam["Comment6"] = string.Empty;
            inParam["Comment7"] = string.Empty;
            inParam["Comment8"] = string.Empty;
             inParam["NewTypeID"] = ""; 
          
            // The insert procedure runs through sql_table_cm. Any returned row is taken as
            // success, and no rows make the method return "".
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cm("P_BAS_InsertB", dt, inParam).Copy();
            string id = "";
            if (dt.Rows.Count>0)
            {
                //获取id
                if (dt.Rows.Count > 0)
                {
                    // The new customer's id is found again by matching both UserCode and FullName.
                    id = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlSafe(UserCode) + "' and fullname='" + SqlSafe(FullName) + "' ", 0);
                }
                //保存采集到的数据
                try
                {
                    // Follow-up work is skipped when the looked-up id is "-1", and the id is then
                    // returned as it is.
                    if (id != "-1")
                    {
                        // The interface version is chosen by editionname, so the existence check
                        // and the update run in that version's code, not necessarily in this
                        // class.
                        BasePhoneInterface interfaceVersion = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (interfaceVersion.UpdateCustomerifexists(DbName, id))
                        {
                            // When collected data already exists for the customer, it is updated;
                            // the result of the update is not used.
                            if (interfaceVersion.UpdateCustomerupdate(DbName, id, loginid, TelAndAddress,
                                                                     TelAndAddress, UpdateReason, LinkMan1,
                                                                     LinkMobile1, Image1,
                                                                     Image2, Image3, Longitude,
                                                                     Latitude, Distance, LineID,FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            // Otherwise a new collected-data record is written through this
                            // class's own method. loginid is passed in two positions.
                            UpdateCustomerinsertdatashenhe(DbName, "", id, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // The location is saved only when Longitude is non-empty. A null Longitude
                        // throws here, and the empty catch below swallows that error.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, id, Longitude, Latitude);
                        }

                        // The customer is added to the given route only when LineID has a value.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, id, LineID, loginid);
                        }
                    }
                }
                catch { }
              
                // The id is returned even if a follow-up step failed, because the empty catch
                // above hides those errors.
                return id;
            }
           
            else
            {
                return id;
            }
        }


        #endregion
        #endregion
    }
}
