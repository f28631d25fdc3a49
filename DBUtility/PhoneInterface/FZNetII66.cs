/*
 * Handles phone-interface requests against a SQL database chosen by DbName through
 * SQLDBManger.getDbHelper: it fetches a bill code from a stored procedure, lists sign-in records
 * joined to btype, and runs two product-edit flows. Both edit flows deserialize a JSON payload and
 * reject a user code or barcode that another ptype row already uses. They then update the changed
 * ptype columns, stamp a new UpdateTag and, when an image is supplied, save it under
 * UserData/ptype and into Belrator_PtypeImage. UpdatePtypeFZ also calls FzUpdateP, generates
 * barcodes, relinks colors and sizes, refreshes basic data and writes price types, in that order.
 * Results come back as "SUC", "FAI", "" or a Chinese duplicate message, and SqlText quotes every
 * user value before it is spliced into SQL text.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

//如果用数据库来查询，就必须引用 System.Data.OleDb 命名空间。
using System.Data.OleDb;
using System.Drawing;
using Model.JsonClass;
using Newtonsoft.Json;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Converts a value into text for use inside a single-quoted SQL literal: null becomes ""
        /// and each ' is doubled, so a code like O'Neil becomes O''Neil and cannot close the
        /// literal early.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        #region 拣货单
        /// <summary>
        /// Asks the stored procedure PR_Belrator_GetGraspBillCode for a bill code, sending BillCode
        /// as "" with the caller's work, type, date and old code. The helper fills the DataTable
        /// passed in, and that result is returned.
        /// </summary>
        public override DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            DataTable dt = new DataTable();
            Dictionary<string, Object> paramsDic = new Dictionary<string, Object>();
            paramsDic["nWork"] = nWork;
            paramsDic["BillType"] = BillType;
            paramsDic["BillDate"] = BillDate;//默认现在的系统时间，如果 不是2010开头为期初单，否则为要入库的哪天   
            paramsDic["oldBillCode"] = oldBillCode;
            paramsDic["BillCode"] = "";//是单据编号 确定单号是FB201501250001，如果 不为"",表示单据编号已经确定。是期初单，一单一号，所以会收到单据编号				
            try
            {
                // Copy() returns a new DataTable with the same schema and rows, so the caller gets
                // its own table rather than the one the helper filled. Any exception is swallowed,
                // and the method then returns the empty table created above, so callers must treat
                // a table with no rows as a failure.
                dt = SQLDBManger.getDbHelper(DbName).sql_table_GetBillCode("PR_Belrator_GetGraspBillCode", dt, paramsDic).Copy();
            }
            catch (Exception)
            {
            }
            return dt;
        }
        #endregion

        #region 签到列表
        /// <summary>
        /// Builds the sign-in list query. SignType "0" keeps rows with QianType '1', "1" keeps rows
        /// with QianType '0', and any other value applies no QianType filter. strWhere is appended
        /// after "where 1=1", so it must start with a connector, for example " and
        /// s.EmployeeID='5'".
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string strWhereQian = "";
            if (SignType == "0")
            {
                //区分上 班  下 班
                strWhereQian = " and s.QianType='1' ";
            }
            else if (SignType == "1")
            {
                //区分 上 班 下班
                strWhereQian = " and s.QianType='0' ";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.FullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
            sb.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
            sb.Append("  on c.typeid  =s .BtypeID  where 1=1  " + strWhereQian);
            // strWhere is trimmed before the test, so a null strWhere throws here rather than
            // being treated as empty; callers pass "" for no extra filter.
            if (strWhere.Trim() != "")
            {
                sb.Append("   " + strWhere);

            }
            // The GROUP BY repeats every selected column, which merges rows that are identical in
            // all of them. The ORDER BY returns each employee's records in time order.
            sb.Append("  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid ,c.FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
            sb.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
            // The query runs through the helper chosen by DbName, and the rows come back in the
            // DataSet it returns.
            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString());

        }
        #endregion

        #region 商品资料修改
        /// <summary>
        /// Edits a product's user code, name and barcode from a JSON UpdateP payload, then stamps a
        /// new UpdateTag and optionally stores an image. It returns a duplicate message if a check
        /// fails and "SUC" when every step succeeds. It returns "" if a step after the field
        /// updates fails, and "FAI" if an earlier step throws.
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            string res = "";
            Dictionary<string, Object> paramsDic = new Dictionary<string, object>();
            DataTable dtp = new DataTable();
            // Deserialization sits outside the try, so malformed JSON throws to the caller instead
            // of returning "FAI".
            UpdateP p = (UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
            Dictionary<string, object> params1 = new Dictionary<string, object>();
            try
            {
                //商品编号是否存在
                const string sql = " SELECT COUNT(*) num  FROM ptype WHERE UserCode='{0}' and TypeID!='{1}' ";
                // The count excludes the product's own TypeID, so saving a product with its
                // current code passes. Any other row with that code makes the count at least 1,
                // and the method returns before anything is written.
                if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(string.Format(sql, SqlText(p.UserCode), SqlText(p.PtypeID))).Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return "商品编号重复!";
                }
                //条码是否存在
                const string sql2 = " SELECT COUNT(*) num FROM ptype WHERE BarCode='{0}' and TypeID!='{1}'  ";
                // The && short-circuits, so an empty barcode skips the duplicate query entirely,
                // and an empty barcode is never treated as a clash.
                if (p.Barcode.ToString() != "" && int.Parse(SQLDBManger.getDbHelper(DbName).Query(string.Format(sql2, SqlText(p.Barcode), SqlText(p.PtypeID))).Tables[0].Rows[0][0].ToString()) > 0)
                {
                    return "商品条码重复!";
                }
                //修改项目
                #region 修改项目
                if (p.UserCode.ToString() != "")
                {
                    // Each non-empty field gets its own UPDATE. An empty field leaves its column
                    // as it was, so a payload with only a new FullName changes only FullName.
                    string sqlupt = " UPDATE ptype SET UserCode='" + SqlText(p.UserCode) + "'   WHERE TypeID='" + SqlText(p.PtypeID) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                if (p.FullName.ToString() != "")
                {
                    string sqlupt = " UPDATE ptype SET FullName='" + SqlText(p.FullName) + "'   WHERE TypeID='" + SqlText(p.PtypeID) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                if (p.Barcode.ToString() != "")
                {
                    string sqlupt = " UPDATE ptype SET BarCode='" + SqlText(p.Barcode) + "'   WHERE TypeID='" + SqlText(p.PtypeID) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                #endregion
                // This inner try has a catch that swallows the error, so a failure while tagging
                // or saving the image leaves res as "". The field UPDATEs above have already been
                // executed by then.
                try
                {
                    params1 = new Dictionary<string, object>();
                    params1["BaseType"] = "Ptype";
                    params1["UpdateTag"] = "";
                    DataTable dt1 = new DataTable();
                    // XW_GetUpdateTag is called with BaseType "Ptype", and the first cell of its
                    // result becomes this product's UpdateTag. If the table comes back empty,
                    // Rows[0] throws and the inner catch returns "".
                    dt1 = SQLDBManger.getDbHelper(DbName).sql_table_updatebtype("XW_GetUpdateTag", dt1, params1).Copy();
                    string sqlupt = "   UPDATE ptype SET UpdateTag='" + dt1.Rows[0][0].ToString() + "' WHERE TypeId='" + SqlText(p.PtypeID) + "';  ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                    if (!string.IsNullOrEmpty(p.Img))
                    {
                        // The image arrives as base64. Invalid base64 or bytes that are not an
                        // image throw here, and the inner catch returns "".
                        Byte[] imgs = Convert.FromBase64String(p.Img);
                        MemoryStream ms = new MemoryStream(imgs);
                        Bitmap bmp = (Bitmap)Image.FromStream(ms);

                        // Creates the UserData\ptype folder under the application root on first
                        // use, so the Save below has a directory to write into.
                        string imgpaths = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                        if (!Directory.Exists(imgpaths))
                        {
                            Directory.CreateDirectory(imgpaths);
                        }
                        // The file name joins FullName and UserCode and passes the result through
                        // SafeFileName. For example, "Shirt" and "A01" give "ShirtA01.jpg", so two
                        // products with the same name and code share one file.
                        string imgname = SafeFileName(p.FullName + p.UserCode);
                        string imgpath = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imgname + ".jpg";
                        string newfileUrl = "UserData/ptype/" + imgname + ".jpg";
                        // The bitmap is saved through MapPath of the relative URL and then read
                        // back from imgpath built from AppDomainAppPath. Both must resolve to the
                        // same file for the read to get the new image.
                        bmp.Save(System.Web.HttpContext.Current.Server.MapPath(newfileUrl)); //定义图片存储的地址     
                        bmp.Dispose();

                        // The file is reopened read-only with FileShare.Read, and all of its bytes
                        // are read into bytee before the stream is closed.
                        FileStream fs1 = new FileStream(imgpath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        byte[] bytee = new byte[fs1.Length];
                        bytee = new BinaryReader(fs1).ReadBytes(Convert.ToInt32(fs1.Length));
                        fs1.Close();

                        //压缩
                        Byte[] data = CompressHelper.CompressBytes(bytee);
                        // Checks whether the product already has an image row. If it does, only
                        // Image is replaced. If not, a row is inserted with four positional
                        // values: product id, 1, the image parameter and the current time as text.
                        string sqll = "select * from Belrator_PtypeImage where ptypeid_='" + SqlText(p.PtypeID) + "'";
                        if (SQLDBManger.getDbHelper(DbName).Query(sqll).Tables[0].Rows.Count > 0)
                        {
                            sqll = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + SqlText(p.PtypeID) + "' ";
                        }
                        else
                        {
                            sqll = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", SqlText(p.PtypeID), 1, System.DateTime.Now.ToString());
                        }
                        // Writre binds data, the compressed file bytes, to @image in whichever
                        // statement was chosen above.
                        SQLDBManger.getDbHelper(DbName).Writre(sqll, data);
                    }
                    res = "SUC";
                }
                catch
                {
                }
                return res;
            }
            catch
            {
                return "FAI";
            }
        }
        /// <summary>
        /// Full product edit for the FZ flow. It runs duplicate checks and field updates, calls
        /// FzUpdateP with a large parameter set, then generates barcodes, color and size links,
        /// basic data, price types and images. Most later steps swallow their own errors, so "SUC"
        /// means the core update ran, not that every optional step did.
        /// </summary>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            Dictionary<string, Object> paramsDic = new Dictionary<string, object>();
            DataTable dtp = new DataTable();
            // As in UpdatePtype, deserialization is outside the try, so bad JSON propagates to the
            // caller.
            UpdatePFZ p = (UpdatePFZ)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdatePFZ));
            Dictionary<string, object> params1 = new Dictionary<string, object>();
            try
            {
                //商品编号是否存在
                const string sql = " SELECT * FROM ptype WHERE UserCode='{0}' and TypeID!='{1}' ";
                // Any row returned means another product already uses this UserCode, and the
                // method returns before any write.
                DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(string.Format(sql, SqlText(p.UserCode), SqlText(p.PTypeID_))).Tables[0];
                if (dt1.Rows.Count > 0)
                {
                    return "商品编号重复!";
                }
                //是否为新增      //发行时间为新增时间  否则为不修改发行时间
                string IssueDate = "";  //新增入库日期
                string StopDate = "";   //停用日期
                // Reads the existing IssueDate and StopDate so they can be passed back unchanged
                // to FzUpdateP. When no row matches PTypeID_, both stay "".
                string sqlIssue = " SELECT * FROM ptype WHERE TypeID='{0}' ";
                DataTable dtIssue = SQLDBManger.getDbHelper(DbName).Query(string.Format(sqlIssue, SqlText(p.PTypeID_))).Tables[0];
                if (dtIssue.Rows.Count > 0)
                {
                    IssueDate = dtIssue.Rows[0]["IssueDate"].ToString();
                    StopDate = dtIssue.Rows[0]["StopDate"].ToString();
                }
                //条码是否存在
                const string sql2 = " SELECT COUNT(*) num FROM ptype WHERE BarCode='{0}' and TypeID!='{1}'  ";
                // Unlike UpdatePtype, this count query runs even for an empty barcode. The result
                // is only used when Barcode is non-empty.
                DataTable dt12 = SQLDBManger.getDbHelper(DbName).Query(string.Format(sql2, SqlText(p.Barcode), SqlText(p.PTypeID_))).Tables[0];
                if (p.Barcode.ToString() != "" && int.Parse(dt12.Rows[0][0].ToString()) > 0)
                {
                    return "商品条码重复!";
                }
                #region 修改项目
                // Each non-empty field is written directly before FzUpdateP runs; empty fields
                // keep their stored values.
                if (p.UserCode.ToString() != "")
                {
                    string sqlupt = " UPDATE ptype SET UserCode='" + SqlText(p.UserCode) + "'   WHERE TypeID='" + SqlText(p.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                if (p.FullName.ToString() != "")
                {
                    string sqlupt = " UPDATE ptype SET FullName='" + SqlText(p.FullName) + "'   WHERE TypeID='" + SqlText(p.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                if (p.Barcode.ToString() != "")
                {
                    string sqlupt = " UPDATE ptype SET BarCode='" + SqlText(p.Barcode) + "'   WHERE TypeID='" + SqlText(p.PTypeID_) + "' ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt);
                }
                #endregion
                #region 更改新增新增记录日期及停用日期到最新
                //更改新增新增记录日期及停用日期到最新
                try
                {
                    // Fetches and stamps a new UpdateTag. Its own catch swallows failures, so the
                    // flow continues without the tag.
                    params1 = new Dictionary<string, object>();
                    params1["BaseType"] = "Ptype";
                    params1["UpdateTag"] = "";
                    DataTable dt11 = new DataTable();
                    dt11 = SQLDBManger.getDbHelper(DbName).sql_table_updatebtype("XW_GetUpdateTag", dt11, params1).Copy();
                    string sqlupt0 = "   UPDATE ptype SET UpdateTag='" + dt11.Rows[0][0].ToString() + "' WHERE TypeId='" + SqlText(p.PTypeID_) + "';  ";
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlupt0);
                }
                catch { }
                #endregion
                #region 添加参数
                string FORMATID = "";
                string bardetails = "";
                // BarPlan "1", "2" and "3" choose the PlanDetail text used to look up a PlanId.
                // Any other value leaves bardetails as "", which is still used in the lookup.
                if (p.BarPlan == "1")
                {
                    bardetails = "商品";

                }
                else if (p.BarPlan == "2")
                {
                    bardetails = "商品+颜色+尺码";
                }
                else if (p.BarPlan == "3")
                {
                    bardetails = "商品+尺码+颜色";
                }
                // FORMATID becomes the first matching PlanId. It falls back to "1" when there is
                // no row or the PlanId is empty.
                DataTable pldt = SQLDBManger.getDbHelper(DbName).Query("SELECT PlanId FROM BarCodePlan WHERE PlanDetail='" + bardetails + "'").Tables[0];
                if (pldt.Rows.Count > 0)
                {
                    if (pldt.Rows[0][0].ToString() != "")
                    {
                        FORMATID = pldt.Rows[0][0].ToString();
                    }
                    else
                    {
                        FORMATID = "1";
                    }
                }
                else
                { FORMATID = "1"; }
                // Each branch below assigns "1", and the value is sent as colorgroupid, while
                // sizegroupid takes p.Sizegroupid. A null ColorIdList or SizeIdList makes Length
                // throw here, and the outer catch returns "FAI".
                string sizegroupid = "1";
                if (p.ColorIdList.Length == 0)
                {
                    if (p.SizeIdList.Length == 0)
                    {
                        sizegroupid = "1";
                    }
                    else { sizegroupid = "1"; }
                }
                else if (p.SizeIdList.Length == 0)
                {
                    sizegroupid = "1";
                }
                else
                { sizegroupid = "1"; }
                string cspz = "0";
                // Blank color or size lists are replaced with "1" on p itself, so FzUpdateP,
                // barcode generation and the color and size links below all see "1" instead of "".
                if (p.ColorIdList.ToString().Trim() == "") { p.ColorIdList = "1"; }
                if (p.SizeIdList.ToString().Trim() == "") { p.SizeIdList = "1"; }
                // cspz comes from the two lists: both "1" gives "3", color "1" with other sizes
                // gives "2", other colors with size "1" gives "1", and both other lists keep "0".
                // For example, colors "2,5" with a blank size list give a size of "1", so cspz is
                // "1".
                if (p.ColorIdList == "1")
                {
                    if (p.SizeIdList == "1")
                    {
                        cspz = "3";
                    }
                    else
                    { cspz = "2"; }
                }
                else if (p.SizeIdList == "1")
                {
                    cspz = "1";
                }
                #endregion
                // Assembles the FzUpdateP parameters: payload values plus fixed defaults for
                // units, attributes, flags and reserved fields. Any failure in this block returns
                // "FAI" at once, after the direct ptype UPDATEs above have already run.
                try
                {
                    paramsDic["typeId"] = p.PTypeID_;
                    paramsDic["dbname"] = "PTYPE";
                    paramsDic["FullName"] = p.FullName;
                    paramsDic["Name"] = p.NamePy;
                    paramsDic["UserCode"] = p.UserCode;
                    paramsDic["Standard"] = p.Standard;
                    paramsDic["Type"] = p.Type;
                    paramsDic["Area"] = p.Area;
                    paramsDic["Unit1"] = p.Unit1;
                    paramsDic["Unit2"] = p.Unit2;
                    // UnitRate1 is fixed at "1", while UnitRate2 comes from the payload.
                    paramsDic["UnitRate1"] = "1";
                    paramsDic["UnitRate2"] = p.UnitRate2;
                    paramsDic["preprice1"] = p.SalePrice1;
                    paramsDic["preprice2"] = p.SalePrice2;
                    paramsDic["preprice3"] = p.SalePrice3;
                    paramsDic["preprice4"] = p.SalePrice4;
                    // An empty RetailPrice is sent as "0" instead of an empty string.
                    paramsDic["retailprice"] = p.RetailPrice == "" ? "0" : p.RetailPrice;
                    paramsDic["minprice"] = p.RetailPrice == "" ? "0" : p.LowSalePrice;
                    paramsDic["LifeMonth"] = 1;
                    paramsDic["LifeDay"] = 1;
                    paramsDic["CostMode"] = 0;
                    paramsDic["Comment"] = p.Comment;
                    paramsDic["namepy"] = p.NamePy;//拼音字母快速查询
                    paramsDic["Barcode"] = p.Barcode;
                    paramsDic["sizegroupid"] = p.Sizegroupid;//尺码组ID，=1,查询SizeGroup表，找出id=1的sizeGroupd的名称
                    paramsDic["colorgroupid"] = sizegroupid;//颜色组ID，=1,查询ColorGroup表，找出id=1的ColorGroupd＝sizegorupid
                    paramsDic["breakwarn"] = 0; ; //保留字段
                    paramsDic["cspz"] = cspz;
                    paramsDic["material"] = 0;
                    paramsDic["season"] = 0;
                    paramsDic["category"] = 0;
                    paramsDic["year"] = 0;
                    paramsDic["FORMATID"] = FORMATID;//条答标准模式 FORMATID对应的系统参数来确定
                    paramsDic["trade"] = 1;
                    paramsDic["stop"] = 0;
                    paramsDic["discount"] = 0;
                    paramsDic["discount1"] = 0;//保留字段
                    paramsDic["discount2"] = 0;
                    paramsDic["discount3"] = 0;
                    paramsDic["changechild"] = 0;//保留字段
                    // StopDate and IssueDate (sent below) are the values read earlier, or "" when
                    // the product row was not found.
                    paramsDic["StopDate"] = StopDate;//停用日期时间格式:'2011-10-10 08:10:10'
                    paramsDic["ColorIdList"] = p.ColorIdList;
                    paramsDic["SizeIdList"] = p.SizeIdList;
                    paramsDic["iPa1"] = 0;//零售价是否可调整 1可调整 0 不可调整
                    paramsDic["iPa2"] = 0;
                    paramsDic["iPa3"] = 0;
                    paramsDic["iPa4"] = 0;
                    paramsDic["IssueDate"] = IssueDate;
                    paramsDic["Custom1"] = "";
                    paramsDic["Custom2"] = "";
                    paramsDic["Custom3"] = "";
                    paramsDic["Custom4"] = "";
                    paramsDic["Custom5"] = "";
                    paramsDic["btypeid"] = p.BTypeID_;
                    paramsDic["changerule"] = 3;
                    paramsDic["singleunit"] = 0;
                    paramsDic["BuyUnit"] = 1;
                    paramsDic["SaleUnit"] = 1;
                    paramsDic["PhUnit"] = 1;
                    paramsDic["GoodsUnit"] = 1;
                    paramsDic["AttributeId1"] = 0;//自定义属性保留字段
                    paramsDic["AttributeId2"] = 0;
                    paramsDic["AttributeId3"] = 0;
                    paramsDic["AttributeId4"] = 0;
                    paramsDic["AttributeId5"] = 0;
                    paramsDic["AttributeId6"] = 0;
                    paramsDic["AttributeId7"] = 0;
                    paramsDic["AttributeId8"] = 0;
                    paramsDic["AttributeId9"] = 0;
                    paramsDic["AttributeId10"] = 0;
                    paramsDic["AttributeId11"] = 0;
                    paramsDic["AttributeId12"] = 0;
                    paramsDic["AttributeId13"] = 0;
                    paramsDic["AttributeId14"] = 0;
                    paramsDic["AttributeId15"] = 0;
                    paramsDic["AttributeId16"] = 0;

                    paramsDic["IsDeleteUniq"] = 0;
                    paramsDic["UseGoodNumber"] = 0;
                    paramsDic["UseGoodValidDate"] = 0;
                    paramsDic["AutoGoodNumber"] = 0;
                    paramsDic["ValidDay"] = 0;
                    paramsDic["OrderLength"] = 4;
                    paramsDic["GoodsNumberRuleID"] = 0;
                    paramsDic["IsChangeAttribute"] = 0;
                    paramsDic["ChangeAttributeIdList"] = 0;

                    paramsDic["IsChangeBar"] = 0;//修改条码1；新增时不修改条码0
                    paramsDic["IsChangeBtype"] = 0;
                    paramsDic["IsChangeBarcode"] = 0;
                    // Only IsChangeColor and IsChangeSize are sent as 1 among the IsChange flags;
                    // the rest are 0.
                    paramsDic["IsChangeColor"] = 1;
                    paramsDic["IsChangeSize"] = 1;
                    paramsDic["IsChangePrice"] = 0;
                    paramsDic["IsChangeCSPZ"] = 0;


                    paramsDic["DUUnit"] = "";
                    paramsDic["StockType"] = 0;
                    paramsDic["AccountingCourses"] = "0000100001";
                    paramsDic["operatorid"] = 0;
                    paramsDic["brandid"] = 0;
                    paramsDic["lengths"] = "";
                    paramsDic["widths"] = "";
                    paramsDic["heights"] = "";
                    paramsDic["roughweight"] = "";
                    paramsDic["netweight"] = "";
                    paramsDic["volume"] = "";
                    paramsDic["buyday"] = 0;
                    paramsDic["computation"] = 1;
                    paramsDic["integral2"] = 0;

                    // FzUpdateP fills dtp. As in the methods above, the result is kept through
                    // Copy().
                    dtp = SQLDBManger.getDbHelper(DbName).sql_table_fznetUpdate("FzUpdateP", dtp, paramsDic).Copy();
                    #region  btypeid1
                    // After the procedure, btypeid1 is set directly to the payload's BTypeID_ for
                    // the same product.
                    string sqlbtypeid1 = "update ptype set btypeid1='" + SqlText(p.BTypeID_) + "' where TypeID='" + SqlText(p.PTypeID_) + "'";
                    SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlbtypeid1);
                    #endregion
                }
                catch { return "FAI"; }

                #region 组建barcode
                // Looks the product up again by UserCode and FullName. The barcode, color, size,
                // basic-data, price and image steps run only when exactly one row matches. With
                // zero or several matches they are all skipped and the method still returns "SUC".
                string sqlbtypeid = "select typeid from ptype where usercode='" + SqlText(p.UserCode) + "' and fullname='" + SqlText(p.FullName) + "' ";
                DataTable bardt = SQLDBManger.getDbHelper(DbName).Query(sqlbtypeid).Tables[0];
                if (bardt.Rows.Count == 1)
                {
                    //条码是否存在
                    const string sql21 = " SELECT COUNT(*) num FROM ptype WHERE BarCode='{0}' and TypeID!='{1}'  ";
                    // Barcodes are generated only when the payload barcode is empty or no other
                    // product uses it. The duplicate count is taken again after the updates above.
                    if (p.Barcode.ToString() == "" || int.Parse(SQLDBManger.getDbHelper(DbName).Query(string.Format(sql21, SqlText(p.Barcode), SqlText(p.PTypeID_))).Tables[0].Rows[0][0].ToString()) <= 0)
                    {
                        try
                        {
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["Formatid"] = FORMATID;
                            // Barcode generation, the color and size links and the image rows all
                            // use the TypeID found by the lookup. The deletes further down use
                            // PTypeID_ from the payload.
                            paramsDic["PtypeID"] = bardt.Rows[0][0].ToString();
                            paramsDic["cspz"] = "0";
                            paramsDic["Barcode"] = p.Barcode;
                            paramsDic["ColorIdList"] = p.ColorIdList.ToString() == "" ? "1" : p.ColorIdList.ToString();
                            paramsDic["SizeIdList"] = p.SizeIdList == "" ? "1" : p.SizeIdList.ToString();
                            paramsDic["AttributeId1"] = "0";
                            paramsDic["AttributeId2"] = "0";
                            paramsDic["AttributeId3"] = "0";
                            paramsDic["AttributeId4"] = "0";
                            paramsDic["AttributeId5"] = "0";
                            paramsDic["AttributeId6"] = "0";
                            paramsDic["AttributeId7"] = "0";
                            paramsDic["AttributeId8"] = "0";
                            paramsDic["AttributeId9"] = "0";
                            paramsDic["AttributeId10"] = "0";
                            paramsDic["AttributeId11"] = "0";
                            paramsDic["AttributeId12"] = "0";
                            paramsDic["AttributeId13"] = "0";
                            paramsDic["AttributeId14"] = "0";
                            paramsDic["AttributeId15"] = "0";
                            paramsDic["AttributeId16"] = "0";
                            paramsDic["Btypeid"] = ""; //供应商编号,如果传值,根据official Btype的formatid生成barcode
                            paramsDic["mode"] = "";//add新增方式生成barcode//update修改方式生成条码
                            paramsDic["AttributeFlagId"] = "0";

                            // GeneratePtypeBar runs with the plan FORMATID and the color and size
                            // lists. Its errors are swallowed, so a barcode failure does not stop
                            // the color and size steps.
                            SQLDBManger.getDbHelper(DbName).sql_table_runfz("GeneratePtypeBar", paramsDic);

                        }
                        catch { }
                    }
                    try
                    {
                        #region 添加颜色
                        // For each color id, the existing link is deleted and then inserted again
                        // in one batch. Repeating the call therefore does not duplicate links. For
                        // example, "2,5" issues two delete-and-insert batches, one for color 2 and
                        // one for color 5.
                        if (p.ColorIdList.Trim().Length > 0)
                        {
                            if (p.ColorIdList.Contains(","))
                            {
                                string[] colorlist = p.ColorIdList.Split(',');
                                for (int i = 0; i < colorlist.Length; i++)
                                {
                                    // Split keeps every entry as given, so an input like "2,,5"
                                    // would also send an empty color id.
                                    SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from PtypeColor where PtypeId='" + SqlText(p.PTypeID_) + "' and ColorId='" + SqlText(colorlist[i]) + "' ;" + "INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + bardt.Rows[0][0].ToString() + "','" + SqlText(colorlist[i]) + "' ) ");
                                }
                            }
                            else
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeColor where PtypeId='" + SqlText(p.PTypeID_) + "' and ColorId='" + SqlText(p.ColorIdList) + "' ;" + "INSERT INTO dbo.PtypeColor ( PtypeId, ColorId ) VALUES  ( '" + bardt.Rows[0][0].ToString() + "','" + SqlText(p.ColorIdList) + "' ) ");
                            }
                        }
                        #endregion
                    }
                    catch { }
                    try
                    {
                        #region 添加尺码
                        // Sizes follow the same delete-then-insert pattern as colors. This block
                        // has its own try, so a color failure does not prevent it.
                        if (p.SizeIdList.Trim().Length > 0)
                        {
                            if (p.SizeIdList.Contains(","))
                            {
                                string[] sizelist = p.SizeIdList.Split(',');
                                for (int i = 0; i < sizelist.Length; i++)
                                {
                                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeSize where PtypeId='" + SqlText(p.PTypeID_) + "' and SizeId='" + SqlText(sizelist[i]) + "' ;" + "INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + bardt.Rows[0][0].ToString() + "','" + SqlText(sizelist[i]) + "' ) ");
                                }
                            }
                            else
                            {
                                SQLDBManger.getDbHelper(DbName).ExecuteSql(" delete from PtypeSize where PtypeId='" + SqlText(p.PTypeID_) + "' and SizeId='" + SqlText(p.SizeIdList) + "' ;" + "INSERT INTO dbo.PtypeSize ( PtypeId, SizeId ) VALUES  ( '" + bardt.Rows[0][0].ToString() + "','" + SqlText(p.SizeIdList) + "' ) ");
                            }
                        }
                        #endregion
                    }
                    catch { }
                    #region 更新基本资料
                    try
                    {
                        // MAX without GROUP BY always returns exactly one row, even on an empty
                        // table. The highest UpdateTag across all products is passed as nUpdateTag
                        // to xw_GetBasicData with cMode "P".
                        const string sql5 = "  SELECT  MAX(UpdateTag) UpdateTag FROM Ptype  ";
                        DataTable dt4 = SQLDBManger.getDbHelper(DbName).Query(sql5).Tables[0];
                        if (dt4.Rows.Count > 0)
                        {
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["cMode"] = "P";
                            paramsDic["nUpdateTag"] = dt4.Rows[0]["UpdateTag"].ToString();
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("xw_GetBasicData", paramsDic);
                        }
                    }
                    catch { }
                    #endregion
                    #region 添加价格类型
                    try
                    {
                        // Each non-empty price is written through fzWriteBasePrice under its own
                        // priceTypeid code. All of them share one try, so the first failure skips
                        // the remaining price writes.
                        if (p.RetailPrice != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "LSSJ1";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.RetailPrice;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice1 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ1";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice1;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice2 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ2";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice2;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice3 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ3";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice3;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice4 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ4";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice4;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice5 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ5";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice5;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.SalePrice6 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSSJ6";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.SalePrice6;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                        if (p.BuyPrice1 != "")
                        {
                            //价格类型
                            paramsDic = new Dictionary<string, object>();
                            paramsDic["priceTypeid"] = "YSCGJ1";
                            paramsDic["Ptypeid"] = p.PTypeID_;
                            paramsDic["price"] = p.BuyPrice1;
                            SQLDBManger.getDbHelper(DbName).sql_table_runfzz("fzWriteBasePrice", paramsDic);
                        }
                    }
                    catch { }
                    #endregion
                    #region 添加图片
                    // The image step runs only for a non-empty Img. Decoding or file errors are
                    // caught by the try below, and the PTypeGraph step still runs.
                    if (p.Img != "")
                    {
                        try
                        {

                            // Same decode, save and read-back sequence as in UpdatePtype. Here the
                            // bytes are stored uncompressed, and the image row is matched on
                            // NubCount '1' as well as the product id.
                            Byte[] imgs = Convert.FromBase64String(p.Img);
                            MemoryStream ms = new MemoryStream(imgs);
                            Bitmap bmp = (Bitmap)Image.FromStream(ms);


                            string imgpaths = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                            if (!Directory.Exists(imgpaths))
                            {
                                Directory.CreateDirectory(imgpaths);
                            }
                            string imgname = SafeFileName(p.FullName + p.UserCode);
                            string imgpath = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imgname + ".jpg";
                            string newfileUrl = "UserData/ptype/" + imgname + ".jpg";
                            bmp.Save(System.Web.HttpContext.Current.Server.MapPath(newfileUrl)); //定义图片存储的地址     
                            bmp.Dispose();
                            // FileMode.Open fails if the Save above did not produce the file at
                            // imgpath, and the catch below skips storing the image.
                            FileStream fs1 = new FileStream(imgpath, FileMode.Open);
                            byte[] bytee = new byte[fs1.Length];
                            bytee = new BinaryReader(fs1).ReadBytes(Convert.ToInt32(fs1.Length));
                            fs1.Close();

                            try
                            {
                                // The existence check decides between replacing Image on the
                                // product's NubCount 1 row and inserting a new row with the same
                                // four positional values as UpdatePtype.
                                string sqll = "select * from Belrator_PtypeImage where ptypeid_='" + bardt.Rows[0][0].ToString() + "'  and NubCount='" + 1 + "'  ";
                                if (SQLDBManger.getDbHelper(DbName).Query(sqll).Tables[0].Rows.Count > 0)
                                {
                                    sqll = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + bardt.Rows[0][0].ToString() + "' and  NubCount='" + 1 + "'  ";
                                }
                                else
                                {
                                    sqll = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", bardt.Rows[0][0].ToString(), 1, System.DateTime.Now.ToString());
                                }
                                // Unlike UpdatePtype, bytee goes to Writre without CompressHelper,
                                // so these rows hold the file bytes as read.
                                SQLDBManger.getDbHelper(DbName).Writre(sqll, bytee);
                            }
                            catch
                            {
                            }

                        }
                        catch (Exception)
                        {
                        }
                        // Stores the decoded image in PTypeGraph: first an insert of the product
                        // id, then an update that sets Graph through the bound @image parameter.
                        // Both statements share one try, so an exception from the insert also
                        // skips the update.
                        try
                        {
                            byte[] bytes = Convert.FromBase64String(p.Img);
                            // The raw decoded base64 bytes are bound as @image, not the file
                            // re-read from disk.
                            SqlParameter[] parameters = {
				                new SqlParameter("@image", bytes)};
                            //如果没有
                            sqlbtypeid = "insert into PTypeGraph (PTypeID)  values ('" + bardt.Rows[0][0].ToString() + "') ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlbtypeid);
                            //有就更改ptypeidphoto
                            sqlbtypeid = " update    PTypeGraph  set PTypeID='" + bardt.Rows[0][0].ToString() + "',Graph=@image  where PTypeID ='" + bardt.Rows[0][0].ToString() + "'";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlbtypeid.ToString(), parameters);
                        }
                        catch { }
                    }
                    #endregion
                }
                #endregion
            }
            catch { return "FAI"; }
            // Reached when the core steps ran without throwing. The swallowed optional failures
            // above still end here with "SUC".
            return "SUC";
        }
        #endregion

    }
}
