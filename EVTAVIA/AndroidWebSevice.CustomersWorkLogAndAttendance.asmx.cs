/*
 * Exposes ASMX web methods for a mobile client covering customer records with shop photos, work
 * plans and daily logs, attendance check-ins, login, push-device binding, product edits and
 * several reports. Most methods take one JSON string, deserialize it into a request object, check
 * a fixed code word, pass its fields to a BLL class and return that result as JSON or as a
 * hand-built string. Photo uploads arrive as base64 text, are decoded into bitmaps and saved as
 * JPEG files under UserData/KeHu or UserData/KaoQin, and only their relative paths reach the BLL.
 * MapUploadPath confirms each save path stays inside its target folder, and SqlQuote escapes
 * values placed into the WHERE fragments of GetPlan and GetDaily. No state is kept between calls
 * apart from the files written to disk.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using DBUtility;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Data;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Saves up to three base64 customer photos, then adds the customer through AddBtype with
        /// the relative photo paths and returns its string result. Any error in the photo step is
        /// caught, so the record is still added, with "" for every photo that was not reached.
        /// </summary>
        [WebMethod(Description = "客户基本信息新增")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string AddNewBtype(string BelratorValue)
        {
            // BelratorValue must deserialize to an object, because obj is used below without a
            // null check.
            AddNewBtypeRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(AddNewBtypeRootObject)) as AddNewBtypeRootObject;//将Json类型转成对应对象
            string str_Address1 = ""; string str_Address2 = ""; string str_Address3 = "";
            BLL.Interface.AddBtypeBLL btypeBll = new BLL.Interface.AddBtypeBLL();
            try
            {
                // Counts only the photos that are present, so the file suffix depends on which
                // slots were filled: if Image1 is empty and Image2 is given, Image2 is saved with
                // suffix 01.
                int imageCount = 0;
                // Only an empty string skips a slot; a null image still goes to FromBase64String,
                // which throws, and the catch below then skips the remaining photos.
                if (obj.Image1 != "")
                {
                    // FromStream decodes whatever image format GDI+ accepts, and the photo is
                    // re-encoded as JPEG by the Save call below.
                    Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image1)));//base64字符串转图片类型类型
                    // This folder is created if absent and also serves as the expected parent
                    // directory for MapUploadPath.
                    string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    imageCount++;//保存图片
                    string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                    // The name joins the value returned by btypeBll.Trim for FullName, eight date
                    // digits (yyyyMMdd), a "0" and the running count, so the second photo present
                    // ends in 02.jpg. Another upload for the same name on the same day produces
                    // the same path. The address is set before the file is written, so it is still
                    // passed to AddBtype if the save throws.
                    str_Address1 = @"UserData/KeHu/" + btypeBll.Trim(obj.FullName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "0" + imageCount.ToString() + ".jpg";
                    // MapUploadPath throws if the resolved file is not directly inside path, for
                    // instance when the name part contains a slash; that exception is caught below
                    // and the remaining photos are skipped.
                    bm.Save(MapUploadPath(str_Address1, path), ImageFormat.Jpeg);
                    bm.Dispose();
                }
                if (obj.Image2 != "")
                {
                    Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image2)));//base64字符串转图片类型类型
                    string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                    imageCount++;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                    // Same naming as the first photo; imageCount was already incremented, so the
                    // suffix is 01 or 02 depending on whether Image1 was present.
                    str_Address2 = @"UserData/KeHu/" + btypeBll.Trim(obj.FullName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "0" + imageCount.ToString() + ".jpg";
                    bm.Save(MapUploadPath(str_Address2, path), ImageFormat.Jpeg);
                    bm.Dispose();
                }
                if (obj.Image3 != "")
                {
                    Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image3)));//base64字符串转图片类型类型
                    string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    imageCount++;//保存图片
                    string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                    // The third photo present ends in 03.jpg only when both earlier slots were
                    // filled, otherwise in 01 or 02.
                    str_Address3 = @"UserData/KeHu/" + btypeBll.Trim(obj.FullName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "0" + imageCount.ToString() + ".jpg";
                    bm.Save(MapUploadPath(str_Address3, path), ImageFormat.Jpeg);
                    bm.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
            // Runs outside the try, so the record is added even when a photo failed; argument
            // order must match the AddBtype parameter list.
            return btypeBll.AddBtype(obj.DbName, obj.EditionName, obj.Parid, obj.UserCode, obj.FullName, obj.TelAndAddress, obj.LinkMan1, obj.LinkMobile1, obj.LinkTel1, obj.LinkComment1, obj.PriceType, obj.ETypeID, obj.UpdateReason, str_Address1, str_Address2, str_Address3, obj.Longitude, obj.Latitude, obj.Distance, obj.LineID, obj.LoginID, obj.GatherBTypeID);
        }

        /// <summary>
        /// Records a customer's old and new address together with up to three photos and returns
        /// the bool from UploadData. There is no try block here, so a decode or path error ends the
        /// call with an exception instead of a result.
        /// </summary>
        [WebMethod(Description = "提交客户新旧地址")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public bool UploadBtypeAddress(string BelratorValue)
        {
            BLL.Interface.AddBtypeBLL btypeBll = new BLL.Interface.AddBtypeBLL();
            // BelratorValue must deserialize to an object; obj is read without a null check.
            UploadBtypeDataRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(UploadBtypeDataRootObject)) as UploadBtypeDataRootObject;//将Json类型转成对应对象
            string Image1 = ""; string Image2 = ""; string Image3 = "";
            // As in AddNewBtype, only "" skips the slot; a null value reaches FromBase64String and
            // throws out of the method.
            if (obj.Image1 != "")
            {
                Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image1)));//base64字符串转图片类型类型
                string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                // Unlike AddNewBtype, the suffix is fixed per slot: a lone Image3 is still saved
                // with suffix 03, so the slot number can be read back from the file name. The name
                // uses btypeBll.Trim of BTypeName followed by eight date digits.
                Image1 = @"UserData/KeHu/" + btypeBll.Trim(obj.BTypeName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "01" + ".jpg";
                // MapUploadPath throws if BTypeName makes the path leave UserData/KeHu; the
                // exception leaves this method uncaught.
                bm.Save(MapUploadPath(Image1, path), ImageFormat.Jpeg);
                bm.Dispose();
            }
            if (obj.Image2 != "")
            {
                Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image2)));//base64字符串转图片类型类型
                string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                Image2 = @"UserData/KeHu/" + btypeBll.Trim(obj.BTypeName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "02" + ".jpg";
                bm.Save(MapUploadPath(Image2, path), ImageFormat.Jpeg);
                bm.Dispose();
            }
            if (obj.Image3 != "")
            {
                Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image3)));//base64字符串转图片类型类型
                string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KeHu";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KeHu//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                Image3 = @"UserData/KeHu/" + btypeBll.Trim(obj.BTypeName) + DateTime.Now.ToString("yyyy-MM-dd").Replace("-", "").Replace(":", "").Replace(" ", "") + "03" + ".jpg";
                bm.Save(MapUploadPath(Image3, path), ImageFormat.Jpeg);
                bm.Dispose();
            }
            // The second argument is always passed as an empty string; the remaining arguments
            // must stay in the order UploadData declares.
            return btypeBll.UploadData(obj.DbName, "", obj.BTypeID_, obj.LoginID, obj.OldAddress, obj.NewAddress, obj.UpdateReason, obj.Person, obj.Mobile, Image1, Image2, Image3, obj.Longitude, obj.Latitude, obj.Distance, obj.LineID, obj.BTypeName, obj.Phone, obj.priceType, obj.oldPriceType);

        }
        /// <summary>
        /// 客户地址提交
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交客户新旧地址")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string FZUploadBtypeAddress(string BelratorValue)
        {
            // Text-only variant of the address upload: no photos are handled and every field goes
            // straight to fzUploadData, whose string is returned unchanged.
            BLL.Interface.AddBtypeBLL btypeBll = new BLL.Interface.AddBtypeBLL();
            FZUploadBtypeDataRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(FZUploadBtypeDataRootObject)) as FZUploadBtypeDataRootObject;//将Json类型转成对应对象
            // The connection string is PubConstant.ConnectionString followed by "; database=" and
            // DbName, so DbName "Shop" yields "...; database=Shop".
            string DBStr = PubConstant.ConnectionString + "; database=" + obj.DbName;
            DbHelperSQL dsql = new DbHelperSQL();
            dsql.connectionString = DBStr;
            return btypeBll.fzUploadData(obj.DbName, obj.EditionName, obj.BTypeID_, obj.LoginID, obj.Address, obj.Person, obj.Mobile, obj.BTypeName, obj.Phone, obj.Comment, obj.PriceTypeid, obj.UserCode);
        }

        /// <summary>
        /// Returns the photo list from GetData serialized as JSON, or the bare text error when
        /// anything throws. That text is not JSON-quoted, unlike the "\"error\"" that other methods
        /// here return.
        /// </summary>
        [WebMethod(Description = "查看客户门头照片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string LookBtypeImage(string BelratorValue)
        {
            LookBtypeImageRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(LookBtypeImageRootObject)) as LookBtypeImageRootObject;//将Json类型转成对应对象
            string DBStr = PubConstant.ConnectionString + "; database=" + obj.DbName;
            DbHelperSQL dsql = new DbHelperSQL();
            dsql.connectionString = DBStr;
            try
            {
                // The empty list is replaced by the GetData result on the next line.
                List<BLL.Interface.AddBtypeBLL.LookBtypee> Items = new List<BLL.Interface.AddBtypeBLL.LookBtypee>();
                Items = new BLL.Interface.AddBtypeBLL().GetData(obj.DbName, obj.BTypeID_);
                string ReturnJson = JsonConvert.SerializeObject(Items);
                return ReturnJson;
            }
            catch (Exception ex)
            {
                return "error";
            }

        }
        /// <summary>
        /// Builds a Model.Plan from the request and stores it with planBll.Add. Time is stamped on
        /// the server as "yyyy-MM-dd HH:mm"; GetPlan relies on its first ten characters being the
        /// date.
        /// </summary>
        [WebMethod(Description = "添加日志")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string AddPlan(string BelratorValue)
        {
            AddPlanRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(AddPlanRootObject)) as AddPlanRootObject;//将Json类型转成对应对象
            BLL.Interface.Plan planBll = new BLL.Interface.Plan();
            Model.Plan model = new Model.Plan();
            model.EmployeeID = obj.LoginID;
            model.EmployeeName = obj.LoginName;
            model.DepartmentID = obj.DepartmentID;
            model.DepartmentName = obj.DepartmentName;
            model.Theme = obj.Theme;
            model.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            model.Content = obj.Content;
            model.CustomerID = obj.CustomerID;
            model.CustomerName = obj.CustomerName;
            model.obligate = obj.obligate;
            model.obligate1 = obj.obligate1;
            string str = string.Empty;
            // The model is filled before this check, but nothing is stored when the code word
            // differs. A wrong code word returns the JSON string "\"error\"", while the outcomes
            // below are unquoted true or false; a null CodeWord throws.
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // Add is treated as successful when it reports a count above zero.
            if (planBll.Add(obj.DbName, model) > 0)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Same flow as AddPlan but for Model.Daily, with PlanTime taken from the client while Time
        /// is stamped on the server.
        /// </summary>
        [WebMethod(Description = "添加计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string AddDaily(string BelratorValue)
        {
            AddDailyRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(AddDailyRootObject)) as AddDailyRootObject;//将Json类型转成对应对象
            string DBStr = PubConstant.ConnectionString + "; database=" + obj.DbName;
            DbHelperSQL dsql = new DbHelperSQL();
            dsql.connectionString = DBStr;
            BLL.Interface.Daily dailyBll = new BLL.Interface.Daily();
            Model.Daily model = new Model.Daily();
            model.EmployeeID = obj.LoginID;
            model.EmployeeName = obj.LoginName;
            model.DepartmentID = obj.DepartmentID;
            model.DepartmentName = obj.DepartmentName;
            model.Theme = obj.Theme;
            model.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            model.PlanTime = obj.PlanTime;
            model.Content = obj.Content;
            model.CustomerID = obj.CustomerID;
            model.CustomerName = obj.CustomerName;
            model.obligate = obj.obligate;
            model.obligate1 = obj.obligate1;
            string str = string.Empty;
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // Returns plain "true" or "false", matching AddPlan, so the client parses both methods
            // the same way.
            if (dailyBll.Add(obj.DbName, model) > 0)
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }

        /// <summary>
        /// Returns JSON for the Model.Plan rows that match a date range and optional employee and
        /// customer filters built into a WHERE fragment.
        /// </summary>
        [WebMethod(Description = "获取日志")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetPlan(string BelratorValue)
        {
            GetPlanRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetPlanRootObject)) as GetPlanRootObject;//将Json类型转成对应对象
            string DBStr = PubConstant.ConnectionString + "; database=" + obj.DbName;
            DbHelperSQL dsql = new DbHelperSQL();
            dsql.connectionString = DBStr;
            BLL.Interface.Plan planBll = new BLL.Interface.Plan();
            string str = string.Empty;
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // Compares the first ten characters of time as text; because they are a zero-padded
            // yyyy-MM-dd date, text order equals date order and both ends are inclusive, so equal
            // BeginDate and EndDate select one day. SqlQuote doubles any single quote before the
            // value goes between quotes.
            str = " substring(time,1,10)>='" + SqlQuote(obj.BeginDate) + "' and substring(time,1,10)<='" + SqlQuote(obj.EndDate) + "' ";
            // An empty LoginID adds no employee filter; a null one throws.
            if (obj.LoginID.Length != 0)
            {
                str += " and EmployeeID='" + SqlQuote(obj.LoginID) + "' ";
            }
            // An empty CustomerID likewise returns rows for all customers.
            if (obj.CustomerID.Length != 0)
            {
                str += " and CustomerID='" + SqlQuote(obj.CustomerID) + "' ";
            }
            List<Model.Plan> Items = new List<Model.Plan>();
            // The fragment is handed to GetModelList as text, so it must remain a valid condition
            // after any AND clauses are appended.
            Items = planBll.GetModelList(obj.DbName, str);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson;
        }
        /// <summary>
        /// Same filter as GetPlan, reusing GetPlanRootObject as its request type, but it reads
        /// Model.Daily rows through the Daily BLL.
        /// </summary>
        [WebMethod(Description = "获取计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetDaily(string BelratorValue)
        {
            GetPlanRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetPlanRootObject)) as GetPlanRootObject;//将Json类型转成对应对象
            BLL.Interface.Daily dailyBll = new BLL.Interface.Daily();
            string str = string.Empty;
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // Built the same way as in GetPlan, so both lists filter on the same yyyy-MM-dd prefix
            // of time.
            str = " substring(time,1,10)>='" + SqlQuote(obj.BeginDate) + "' and substring(time,1,10)<='" + SqlQuote(obj.EndDate) + "' ";
            if (obj.LoginID.Length != 0)
            {
                str += " and EmployeeID='" + SqlQuote(obj.LoginID) + "' ";
            }
            if (obj.CustomerID.Length != 0)
            {
                str += " and CustomerID='" + SqlQuote(obj.CustomerID) + "' ";
            }
            List<Model.Daily> Items = new List<Model.Daily>();
            Items = dailyBll.GetModelList(obj.DbName, str);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson;
        }

        /// <summary>
        /// Turns null into "" and doubles every single quote so the value can sit inside a quoted
        /// SQL literal: a'b becomes a''b.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Maps a relative upload path to a physical path and throws ArgumentException unless the
        /// file's parent directory is exactly folder, compared without regard to case.
        /// </summary>
        private static string MapUploadPath(string relativePath, string folder)
        {
            // Server.MapPath needs a current HttpContext, so this works only during a request;
            // GetFullPath then collapses any dot-dot segments, so UserData/KeHu/../x.jpg resolves
            // outside KeHu and fails the check below.
            string fullPath = Path.GetFullPath(HttpContext.Current.Server.MapPath(relativePath));
            // Trailing separators are trimmed so a folder given as ...\KeHu\ compares equal to the
            // directory name ...\KeHu that GetDirectoryName returns.
            string folderPath = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Only a file directly inside folder passes; a name containing a slash such as a/b
            // puts the file in a subfolder, the directories differ, and the call throws.
            if (!string.Equals(Path.GetDirectoryName(fullPath), folderPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid file name.", "relativePath");
            }
            return fullPath;
        }

        /// <summary>
        /// 今日在线报表--经营报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "今日在线报表--经营报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string TodayDataa(string BelratorValue)
        {
            TodayDataaRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(TodayDataaRootObject)) as TodayDataaRootObject;//将Json类型转成对应对象
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            List<BLL.Interface.TodayData.TodayDatas> Items = new List<BLL.Interface.TodayData.TodayDatas>();
            Items = new BLL.Interface.TodayData().TodayyData(obj.DbName, obj.EditionName, obj.STypeID_, obj.BeginDate, obj.EndDate);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson;
        }
        /// <summary>
        /// 服装今日在线报表--经营报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "服装今日在线报表--经营报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string TodayDataaFZ(string BelratorValue)
        {
            fzTodayDataaRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(fzTodayDataaRootObject)) as fzTodayDataaRootObject;//将Json类型转成对应对象
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            List<BLL.Interface.TodayData.TodayDatafz> Items = new List<BLL.Interface.TodayData.TodayDatafz>();
            Items = new BLL.Interface.TodayData().GetListFZ(obj.DbName, obj.EditionName, obj.STypeID_, obj.BeginDate, obj.EndDate,obj.Type,obj.LoginID);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson;
        }

        #region "生成随机id编码"
        /// <summary>
        /// Builds a hexadecimal id from a fresh GUID and the current time.
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            // Multiplies the sixteen GUID bytes, each plus one so every factor is between 1 and
            // 256; for example bytes 1 and 2 give factors 2 and 3.
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Subtracts DateTime.Now.Ticks and formats the long as lowercase hex; a negative
            // result shows as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion "生成随机id编码"

        #region "提交考勤"
        /// <summary>
        /// 提交考勤
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交考勤")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string SubmitUserKaoQin(string BelratorValue)
        {
            // BelratorValue must deserialize to an object; obj is read without a null check.
            SubmitUserKaoQin obj = JsonConvert.DeserializeObject(BelratorValue, typeof(SubmitUserKaoQin)) as SubmitUserKaoQin;
            List<ReturnList> Items = new List<ReturnList>();
            try
            {
                // i numbers the photos for the file suffix, but each slot increments it at a
                // different point, as noted at each slot.
                int i = 0;
                string StrImages1 = "";
                string StrImages2 = "";
                string StrImages3 = "";
                if (obj.Image1 != "")
                {
                    // Each photo has its own try, so a bad photo is dropped without stopping the
                    // others or the submission.
                    try
                    {
                        Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image1)));//base64字符串转图片类型类型
                        string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KaoQin";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        // Incremented only after the decode succeeds, so a bad Image1 does not use
                        // up number 01.
                        i = i + 1;
                        string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KaoQin//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                        // The name uses LoginName with asterisks and slashes removed, then a
                        // 14-digit yyyyMMddHHmmss timestamp, a "0" and i; photos sent in the same
                        // second share the timestamp and differ only by i. The path is set before
                        // saving, so it is still submitted if the save throws.
                        StrImages1 = @"UserData/KaoQin/" + obj.LoginName.ToString().Replace("*", "").Replace(@"/", "") + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "").Replace(":", "").Replace("-", "") + "0" + i.ToString() + ".jpg";
                        bm.Save(MapUploadPath(StrImages1, path), ImageFormat.Jpeg);
                        bm.Dispose();
                    }
                    catch
                    {
                    }
                }
                if (obj.Image2 != "")
                {
                    try
                    {
                        // Incremented before the decode, so a bad Image2 still uses its number:
                        // good Image1 gives 01, bad Image2 moves i to 2, and a good Image3 then
                        // gets 03.
                        i = i + 1;
                        Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image2)));//base64字符串转图片类型类型
                        string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KaoQin";
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        string id = GenerateId();
                        string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KaoQin//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                        StrImages2 = @"UserData/KaoQin/" + obj.LoginName.ToString().Replace("*", "").Replace(@"/", "") + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "").Replace(":", "").Replace("-", "") + "0" + i.ToString() + ".jpg";
                        bm.Save(MapUploadPath(StrImages2, path), ImageFormat.Jpeg);
                        bm.Dispose();
                    }
                    catch
                    {
                    }
                }
                if (obj.Image3 != "")
                {
                    try
                    {
                        Bitmap bm = (Bitmap)Bitmap.FromStream(new MemoryStream(Convert.FromBase64String(obj.Image3)));//base64字符串转图片类型类型
                        string path = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\KaoQin";
                        // Incremented after the decode but before the folder check, so a decode
                        // failure here does not advance i, while a later failure does.
                        i = i + 1;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        string id = GenerateId();
                        string RealName = System.Web.HttpRuntime.AppDomainAppPath + @"UserData//KaoQin//" + obj.LoginID.ToString().Replace("*", "").Replace(@"/", "") + ".jpg";
                        StrImages3 = @"UserData/KaoQin/" + obj.LoginName.ToString().Replace("*", "").Replace(@"/", "") + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "").Replace(":", "").Replace("-", "") + "0" + i.ToString() + ".jpg";
                        bm.Save(MapUploadPath(StrImages3, path), ImageFormat.Jpeg);
                        bm.Dispose();
                    }
                    catch
                    {
                    }
                }
                // Passes the three relative paths, with "" for any photo not processed, and
                // serializes whatever the BLL returns.
                return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().SubmitUserKaoQin(obj.DbName, obj.EditionName, obj.LoginID, obj.SignType, obj.Longitude, obj.Latitude, obj.Address, obj.Distance, StrImages1, StrImages2, StrImages3, obj.Say,obj.PhoneNum));
            }
            catch (Exception ex)
            {
            }
            // Reached only when something outside the per-photo try blocks throws, such as a null
            // obj or a failing BLL call.
            return "";
        }



        /// <summary>
        /// 查询用户当天考勤状态接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询用户当天考勤状态接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetUserKaoQinState(string BelratorValue)
        {
            // Returns the user's current attendance state as JSON; this method has no code-word
            // check and no exception handling.
            GetUserKaoQinState obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetUserKaoQinState)) as GetUserKaoQinState;//将Json类型转成对应对象
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().GetUserKaoQinState(obj.DbName, obj.LoginID ));
        }


        /// <summary>
        /// 提交考勤说明接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交考勤说明接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string SubmitKaoQinSay(string BelratorValue)
        {
            // Passes an explanation for a given sign type, sign record and date to SubmitKaoQinSay
            // and returns its result as JSON.
            SubmitKaoQinSay obj = JsonConvert.DeserializeObject(BelratorValue, typeof(SubmitKaoQinSay)) as SubmitKaoQinSay;//将Json类型转成对应对象
            BLL.Interface.Belrator_UserKaoQin bllObject = new BLL.Interface.Belrator_UserKaoQin();
            List<ReturnList> Items = new List<ReturnList>();
            return Newtonsoft.Json.JsonConvert.SerializeObject(bllObject.SubmitKaoQinSay(obj.DbName  ,obj.LoginID  ,obj.SignType  ,obj.SignID ,obj.Say  ,obj.Date  ));
        }


        /// <summary>
        /// 查询用户当月考勤记录接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询用户当月考勤记录接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetUserKaoQinList(string BelratorValue)
        {
            // Returns the user's attendance records for a date range as JSON; OneSelf, UseID and
            // State are passed through unread here.
            GetUserKaoQinList obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetUserKaoQinList)) as GetUserKaoQinList;//将Json类型转成对应对象
            return Newtonsoft.Json.JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().GetUserKaoQinList(obj.DbName, obj.LoginID ,obj.BeginDate,obj.EndDate,obj.OneSelf , obj.UseID, obj.State));
            
        }
        #endregion"提交考勤"
        /// <summary>
        /// 登录--在线验证
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "登录--在线验证")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string Login(string BelratorValue)
        {
            // Checks the credentials with LoginIF.GetLogin after the code-word check and wraps the
            // bool in a hand-built JSON object.
            LoginRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(LoginRootObject)) as LoginRootObject;//将Json类型转成对应对象
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            bool model = new BLL.Interface.LoginIF().GetLogin(obj.DbName, obj.LoginID, obj.PassWord);
            // bool.ToString gives capitalised text and it is quoted, so the client receives
            // {"success":"True"} or {"success":"False"}, not a JSON boolean.
            string Str = "{\"success\":\"" + model.ToString() + "\"}";
            return Str;
        }
        /// <summary>
        /// 费用报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "费用报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetCostReport(string BelratorValue)
        {
            // Returns the cost report list as JSON, with every filter, CountNub and LoginID passed
            // unchanged to GetCostReport.GetList.
            GetCostReportRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetCostReportRootObject)) as GetCostReportRootObject;//将Json类型转成对应对象
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            BLL.Interface.GetCostReport bll_object = new BLL.Interface.GetCostReport();
            List<BLL.Interface.GetCostReport.GetCostReportt> Items = new List<BLL.Interface.GetCostReport.GetCostReportt>();
            Items = bll_object.GetList(obj.DbName, obj.EditionName, obj.STypeID_, obj.BeginDate, obj.EndDate, obj.ETypeID_, obj.ATypeID_, obj.CountNub, obj.LoginID);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson ;
        }


        /// <summary>
        /// 推送设备绑定
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "推送设备绑定")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string Pigeon(string BelratorValue)
        {
            // Binds a device for push messages: updates the stored binding when Exists finds one
            // for the model, otherwise adds it, and returns the outcome in the same
            // {"success":"True"} form as Login.
            PigeonRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(PigeonRootObject)) as PigeonRootObject;//将Json类型转成对应对象
            bool b = false;
            if (obj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            Model.Pigeon model = new Model.Pigeon();
            model.IMIE = obj.Imie;
            model.AccessId = obj.AccessId;
            model.SecretKey = obj.SecretKey;
            model.DeviceToken = obj.DeviceToken;
            model.LoginId = obj.LoginID;
            model.LoginName = obj.LoginName;
            model.TAG = obj.Tag;
            // Only the date is recorded, without a time of day.
            model.Logindate = DateTime.Now.ToString("yyyy-MM-dd");
            BLL.Interface.Pigeon bll_object = new BLL.Interface.Pigeon();
            // Exists decides between Update and AddPigeon, so a repeated bind updates the existing
            // record instead of adding a second one.
            if (bll_object.Exists(obj.DbName,model))
            {
                b = bll_object.Update(obj.DbName, model);
            }
            else
            {
                b = bll_object.AddPigeon(obj.DbName, model);
            }
            string Str = "{\"success\":\"" + b.ToString() + "\"}";
            return Str;
        }
        #region "新增商品信息"
        /// <summary>
        /// 新增商品信息
        /// </summary>
        /// <param name="DBname"></param>
        /// <param name="BelratorValue"></param>
        /// <param name="CodeWord"></param>
        /// <returns></returns>
        [WebMethod(Description = "新增商品信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string InsertPtype(string DBname, string BelratorValue, string CodeWord)
        {
            // Checked before the try, so a null CodeWord throws instead of returning "\"error\"".
            if (CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            try
            {
                // Any exception from the BLL or serialization returns the same quoted "\"error\""
                // as a wrong code word, so the client cannot tell the two apart.
                string ReturnJson = JsonConvert.SerializeObject(new BLL.Interface.InsertPtype().GetList(DBname, BelratorValue));
                return ReturnJson;
            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject("error");
            }
        }

        /// <summary>
        /// 修改商品信息
        /// </summary>
        /// <param name="DBname"></param>
        /// <param name="BelratorValue"></param>
        /// <param name="CodeWord"></param>
        /// <returns></returns>
        [WebMethod(Description = "修改商品信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string UpdatePtype(string DBname, string BelratorValue, string CodeWord)
        {
            if (CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            try
            {
                string ReturnJson = JsonConvert.SerializeObject(new BLL.Interface.InsertPtype().UpdatePtype(DBname, BelratorValue));
                return ReturnJson;
            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject("error");
            }
        }
        /// <summary>
        /// 修改商品信息 服装
        /// </summary>
        /// <param name="DBname"></param>
        /// <returns></returns>
        [WebMethod(Description = "修改商品信息 服装")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string FZUpdatePtype(string DBname, string BelratorValue, string CodeWord)
        {
            if (CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            try
            {
                string ReturnJson = JsonConvert.SerializeObject(new BLL.Interface.InsertPtype().UpdatePtypeFZ(DBname, BelratorValue));
                return ReturnJson;
            }
            catch (Exception ex)
            {
                return JsonConvert.SerializeObject("error");
            }
        }

        #endregion"新增商品信息"
     
        /// <summary>
        /// 销售排行榜今日
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "销售排行榜今日")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]//返回格式（XML,Json）
        public string GetTodaySaleInfo(string BelratorValue)
        {
            GetTodaySaleInfoRootObject obj = JsonConvert.DeserializeObject(BelratorValue, typeof(GetTodaySaleInfoRootObject)) as GetTodaySaleInfoRootObject;//将Json类型转成对应对象

            List<BLL.Interface.GetSaleInfo.GetSaleInfoo> Items = new List<BLL.Interface.GetSaleInfo.GetSaleInfoo>();
            // Cmode and ETypeID_ are passed to GetTodaySaleInfo unchanged.
            Items = new BLL.Interface.GetSaleInfo().GetTodaySaleInfo(obj.DbName, obj.EditionName, obj.STypeID_, obj.Cmode, obj.ETypeID_);
            string ReturnJson = JsonConvert.SerializeObject(Items);
            return ReturnJson;
        }


    }
}
