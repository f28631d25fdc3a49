/*
 * Serves a set of ASMX web methods that each take one JSON string, BelratorValue, and parse it
 * with Json.NET into a method-specific root object. Nearly every method passes that object's
 * EditionName and DbName, plus request fields, to a BLL class and sends the result back as
 * serialized JSON. Most methods first compare the trimmed CodeWord with a fixed string, but some
 * (the approval, serial and batch-track calls) have no such check. Failure replies differ from
 * method to method: a JSON-serialized "error", a raw "error", an empty string, or a one-element
 * array holding "FAI". Except for UpMoreImage, which also writes JPEG files under UserData in the
 * application root, the methods share no state and can be called in any order.
 */
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.ComponentModel;
using System;
using System.IO;
using System.Collections.Generic;
using DBUtility;
using BLL.Interface;
using BLL;
using Model;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;
using System.Web.Services.Protocols;
using System.IO.Compression;
using System.Web.Script.Services;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>
    ///AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Stores one bill with its images. It replaces any existing header and detail records for
        /// the BillID, inserts a new header, then loops over the detail rows. For each row that
        /// carries an image it saves a JPEG file and inserts a detail record holding the file's
        /// relative path.
        /// </summary>
        [WebMethod(Description = "上传图片")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string UpMoreImage(string BelratorValue)
        {
            // Every return path adds exactly one ReturnValue before serializing, so the client
            // always gets a one-element JSON array whose ReturnValues is "SUC" or "FAI".
            List<ReturnValue> returnValues = new List<ReturnValue>();
            // Starts as "FAI", and every early exit reports it unchanged; only the check at the
            // end can turn it into "SUC".
            string result = "FAI";
            try
            {
                // Both counters stay 0 unless the matching Add call returns nonzero. For example,
                // an empty UPbillList never enters the loop, so detailResult stays 0 and the reply
                // is "FAI" even if the header was saved.
                int headerResult = 0;
                int detailResult = 0;
                string billId = string.Empty;
                Model.UploadImage image = new Model.UploadImage();
                BLL.Interface.UploadImageData imageData = new BLL.Interface.UploadImageData();
                Model.UploadImage_list imageDetail = new Model.UploadImage_list();
                // Malformed JSON throws here, and the outer catch answers "FAI".
                Model.JsonClass.UploadImageRootObject root = (Model.JsonClass.UploadImageRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UploadImageRootObject));
                try
                {
                    // Existing header and detail records for this BillID are deleted first, so a
                    // re-upload replaces the bill. If the header delete succeeds but the detail
                    // delete reports failure, the header is already gone when "FAI" is returned.
                    billId = root.Upbillindex.BillID;
                    image.BillID = billId;
                    if (imageData.UploadImageExists(root.EditionName, root.DbName, billId) && !imageData.UploadImageDelete(root.EditionName, root.DbName, billId))
                    {
                        returnValues.Add(new ReturnValue { ReturnValues = result });
                        return JsonConvert.SerializeObject(returnValues);
                    }
                    if (imageData.UpLoadImagelistExists(root.EditionName, root.DbName, billId) && !imageData.UpLoadImagelistDelete(root.EditionName, root.DbName, billId))
                    {
                        returnValues.Add(new ReturnValue { ReturnValues = result });
                        return JsonConvert.SerializeObject(returnValues);
                    }
                    image.BillID = billId;
                    image.BtypeID = root.Upbillindex.BTypeID_;
                    // BillDate is the server's current time, not a value sent by the client.
                    image.BillDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    image.ETypeID = root.Upbillindex.ETypeID_;
                    image.DeviceID = root.Upbillindex.DeviceID;
                    image.GPS = root.Upbillindex.GPS;
                    image.Comment = root.Upbillindex.Comment;
                    image.Address = root.Upbillindex.Address;
                    // Any exception in this block is swallowed: headerResult stays 0, the detail
                    // rows are still processed, and the final reply becomes "FAI".
                    headerResult = imageData.UploadImageAdd(root.EditionName, root.DbName, image);
                }
                catch
                {
                }
                try
                {
                    string imagePath = string.Empty;
                    DataTable detailTable = new DataTable();
                    // The loop reads the ImgIn, ImageTypeid, Times and Detailrowid columns by
                    // name. If a column is missing, the access throws and the catch below returns
                    // "FAI".
                    detailTable = imageData.ToDataTable(root.UPbillList);
                    for (int count = detailTable.Rows.Count, i = 0; i < count; i++)
                    {
                        // Reset on every row so that a row without an image stores an empty path
                        // instead of the previous row's path.
                        imagePath = string.Empty;
                        // A row with an empty ImgIn skips the file step but still gets a detail
                        // record.
                        if (detailTable.Rows[i]["ImgIn"].ToString().Length != 0)
                        {
                            try
                            {
                                // ImgIn holds a base64-encoded image. Bad base64 or unreadable
                                // image data throws into the catch below.
                                Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(detailTable.Rows[i]["ImgIn"].ToString())));
                                string typeName = "";
                                DataTable typeTable = imageData.GetImageTypeById(root.EditionName, root.DbName, detailTable.Rows[i]["ImageTypeid"].ToString());
                                // typeName stays empty unless exactly one type row matches, in
                                // which case the file goes straight into UserData.
                                if (typeTable.Rows.Count == 1)
                                {
                                    typeName = typeTable.Rows[0]["Typename"].ToString();
                                }
                                string directory = HttpRuntime.AppDomainAppPath + "UserData\\" + typeName;
                                if (!Directory.Exists(directory))
                                {
                                    Directory.CreateDirectory(directory);
                                }
                                // Colons and spaces are removed from Times, and "*" and "/" from
                                // BtypeName, before invalid characters are stripped. For example,
                                // BtypeName "A*B/C" with Times "10 11:12" gives "ABC101112.jpg".
                                // Two rows with the same BtypeName and Times therefore map to the
                                // same file path.
                                string timeStamp = detailTable.Rows[i]["Times"].ToString().Replace(":", "").Replace(" ", "");
                                string fileName = RemoveInvalidFileNameChars(root.Upbillindex.BtypeName.ToString().Replace("*", "").Replace("/", "") + timeStamp) + ".jpg";
                                string fullPath = HttpRuntime.AppDomainAppPath + "UserData//" + typeName + "//" + fileName;
                                // imagePath is the relative, forward-slash form that goes into the
                                // detail record; fullPath is the absolute location the bitmap is
                                // written to.
                                imagePath = "UserData/" + typeName + "/" + fileName;
                                bitmap.Save(fullPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                            catch (Exception)
                            {
                                // A failed image returns "FAI" at once. Detail records inserted
                                // for earlier rows, and the header, remain in place.
                                returnValues.Add(new ReturnValue { ReturnValues = result });
                                return JsonConvert.SerializeObject(returnValues);
                            }
                        }
                        // The same imageDetail object is reused on every pass; each of its fields
                        // is reassigned before the insert.
                        imageDetail.BillID = billId;
                        imageDetail.ImgIn = imagePath;
                        imageDetail.Detailrowid = detailTable.Rows[i]["Detailrowid"].ToString();
                        imageDetail.ImageTypeid = detailTable.Rows[i]["ImageTypeid"].ToString();
                        imageDetail.Times = detailTable.Rows[i]["Times"].ToString();
                        // Every detail record takes its Comment from the header's Obligate1, not
                        // from its own row.
                        imageDetail.Comment = root.Upbillindex.Obligate1;
                        detailResult = imageData.UploadImagelistAdd(root.EditionName, root.DbName, imageDetail);
                        // The loop stops at the first insert that returns 0. detailResult then
                        // holds 0 and forces "FAI"; otherwise it reflects only the last insert.
                        if (detailResult == 0)
                        {
                            break;
                        }
                    }
                }
                catch
                {
                    returnValues.Add(new ReturnValue { ReturnValues = result });
                    return JsonConvert.SerializeObject(returnValues);
                }
                // Success needs a nonzero header insert and a nonzero result from the last detail
                // insert.
                if (headerResult != 0 && detailResult != 0)
                {
                    result = "SUC";
                }
                else
                {
                    result = "FAI";
                }
                returnValues.Add(new ReturnValue { ReturnValues = result });
                return JsonConvert.SerializeObject(returnValues);
            }
            catch (Exception)
            {
                returnValues.Add(new ReturnValue { ReturnValues = result });
                return JsonConvert.SerializeObject(returnValues);
            }
        }

        /// <summary>
        /// Splitting on every invalid file-name character and joining with nothing removes those
        /// characters. For example, "a?b" becomes "ab" on Windows; runs of invalid characters leave
        /// empty pieces that disappear in the join.
        /// </summary>
        private static string RemoveInvalidFileNameChars(string name)
        {
            return string.Join("", name.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Returns the notice list from ManageNoticeGetList with an empty third argument. A wrong
        /// code word returns "error" serialized as a JSON string, quotes included. A null CodeWord
        /// throws, because this method has no catch.
        /// </summary>
        [WebMethod(Description = "通知公告")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetComNotice(string BelratorValue)
        {
            Model.JsonClass.GetComNoticeRootObject root = (Model.JsonClass.GetComNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData imageData = new BLL.Interface.UploadImageData();
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            return JsonConvert.SerializeObject(imageData.ManageNoticeGetList(root.EditionName, root.DbName, ""));
        }

        /// <summary>
        /// Same flow as GetComNotice and the same root type, but the list comes from
        /// ManagePromotionGetList.
        /// </summary>
        [WebMethod(Description = "促销品管理")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetComPromotion(string BelratorValue)
        {
            Model.JsonClass.GetComNoticeRootObject root = (Model.JsonClass.GetComNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData imageData = new BLL.Interface.UploadImageData();
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            return JsonConvert.SerializeObject(imageData.ManagePromotionGetList(root.EditionName, root.DbName, ""));
        }

        /// <summary>
        /// Same flow as GetComNotice, but the list comes from ManageRecommendedGetList.
        /// </summary>
        [WebMethod(Description = "推荐品管理")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRecommended(string BelratorValue)
        {
            Model.JsonClass.GetComNoticeRootObject root = (Model.JsonClass.GetComNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData imageData = new BLL.Interface.UploadImageData();
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            return JsonConvert.SerializeObject(imageData.ManageRecommendedGetList(root.EditionName, root.DbName, ""));
        }

        /// <summary>
        /// After the code word check, only EditionName and DbName are passed to ZtUnique, and its
        /// result is serialized.
        /// </summary>
        [WebMethod(Description = "帐套唯一性")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string ZtUnique(string BelratorValue)
        {
            Model.JsonClass.ZtUniqueRootObject root = (Model.JsonClass.ZtUniqueRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.ZtUniqueRootObject));
            BLL.Interface.UploadImageData imageData = new BLL.Interface.UploadImageData();
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            return JsonConvert.SerializeObject(imageData.ZtUnique(root.EditionName, root.DbName));
        }

        /// <summary>
        /// GetIfAudit for the request's ETypeID_ chooses the query. When it is true, IsNoApproved
        /// runs with the client's IfAudit; when it is false, IsApproved runs. Both receive the same
        /// ten arguments. There is no code word check.
        /// </summary>
        [WebMethod(Description = "查询未审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetApproved(string BelratorValue)
        {
            Model.JsonClass.GetApprovedRootObject root = (Model.JsonClass.GetApprovedRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetApprovedRootObject));
            if (new BLL.Interface.UploadImageData().GetIfAudit(root.EditionName, root.DbName, root.ETypeID_))
            {
                string ifAudit = root.IfAudit;
                return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().IsNoApproved(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BeginDate, root.EndDate, root.BillCode, root.BillTypeID, root.Comment, ifAudit));
            }
            return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().IsApproved(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BeginDate, root.EndDate, root.BillCode, root.BillTypeID, root.Comment, root.IfAudit));
        }

        /// <summary>
        /// Always calls IsNoApproved, with no GetIfAudit lookup and no code word check.
        /// </summary>
        [WebMethod(Description = "查询已审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetNoApproved(string BelratorValue)
        {
            Model.JsonClass.GetApprovedRootObject root = (Model.JsonClass.GetApprovedRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetApprovedRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().IsNoApproved(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BeginDate, root.EndDate, root.BillCode, root.BillTypeID, root.Comment, root.IfAudit));
        }

        /// <summary>
        /// Serializes whatever IsAndits returns for the given bill number and bill index type.
        /// </summary>
        [WebMethod(Description = "查询审核原因")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAndits(string BelratorValue)
        {
            Model.JsonClass.GetAnditsRootObject root = (Model.JsonClass.GetAnditsRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetAnditsRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().IsAndits(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BillNumberId, root.BillIndexType));
        }

        /// <summary>
        /// The result of IsReview is ignored: the reply is a plain "SUC", not JSON-serialized,
        /// whenever no exception occurs. Exceptions are not caught here.
        /// </summary>
        [WebMethod(Description = "审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetReview(string BelratorValue)
        {
            Model.JsonClass.GetReviewRootObject root = (Model.JsonClass.GetReviewRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetReviewRootObject));
            new BLL.Interface.GetApproved().IsReview(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.NBillID, root.AudStat, root.AudExplain, root.BillIndexType, root.strReturnBillCode);
            return "SUC";
        }

        /// <summary>
        /// Same pattern as GetReview: the result of IsAudit is discarded and a plain "SUC" is
        /// returned.
        /// </summary>
        [WebMethod(Description = "反审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAudit(string BelratorValue)
        {
            Model.JsonClass.GetAnditsRootObject root = (Model.JsonClass.GetAnditsRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetAnditsRootObject));
            new BLL.Interface.GetApproved().IsAudit(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BillNumberId, root.BillIndexType);
            return "SUC";
        }

        /// <summary>
        /// Passes an empty string as the last argument of IsSplit and serializes its result.
        /// </summary>
        [WebMethod(Description = "判断此单据是否已审核")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSplit(string BelratorValue)
        {
            Model.JsonClass.GetAnditsRootObject root = (Model.JsonClass.GetAnditsRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetAnditsRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().IsSplit(root.DbName, root.STypeID_, root.EditionName, root.ETypeID_, root.BillNumberId, root.BillIndexType, ""));
        }

        /// <summary>
        /// Serializes what GetData returns for the bill type, employee and NBillID.
        /// </summary>
        [WebMethod(Description = "此单据审核时间及审核人")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBillDateorPerson(string BelratorValue)
        {
            Model.JsonClass.GetBillDateorPersonRootObject root = (Model.JsonClass.GetBillDateorPersonRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetBillDateorPersonRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetApproved().GetData(root.DbName, root.STypeID_, root.EditionName, root.BillTypeID, root.ETypeID_, root.NBillID));
        }

        /// <summary>
        /// Records a location sign. State "0" inserts a signing record, and State "1" goes through
        /// AddBtypeSign. The method then creates or bumps the employee's daily sign counter. It
        /// replies raw "true" only when both the sign step and the counter step succeed.
        /// </summary>
        [WebMethod(Description = "百度地图签到")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string BaiduSign(string BelratorValue)
        {
            Model.JsonClass.BaiduSignRootObject root = (Model.JsonClass.BaiduSignRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.BaiduSignRootObject));
            bool signed = false;
            bool counted = false;
            string result = "false";
            Model.Belrator_Signing signing = new Model.Belrator_Signing();
            BLL.Interface.Belrator_Signing signingBll = new BLL.Interface.Belrator_Signing();
            Model.Belrator_SignCount signCount = new Model.Belrator_SignCount();
            // EditionName is overwritten with a fixed value before anything else, so the client's
            // EditionName is never used in this method.
            root.EditionName = "LanriRix";
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            try
            {
                signing.EmployeeID = root.LoginID;
                signing.EmployeeName = root.LoginName;
                signing.DepartmentID = root.DepartmentID;
                signing.DepartmentName = root.DepartmentName;
                // OnLinetype "1" keeps the time sent by the client; any other value stamps the
                // server's current time.
                if (root.OnLinetype == "1")
                {
                    signing.Time = root.Datetime;
                }
                else
                {
                    signing.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                signing.longitude = root.Longitude;
                signing.latitude = root.Latitude;
                signing.Address = root.Address;
                signing.Accuracy = root.Accuracy;
                signing.obligate = root.IMEI;
                signing.obligate1 = root.Phonenub;
                signing.QianType = root.QianType;
                signing.obligate2 = root.Obligate;
                signing.obligate3 = root.Obligate1;
                signing.Comment = root.Comment;
                signing.BtypeId = root.BTypeID_;
                signing.Lodeid = root.LodeID;
                signing.OnLinetype = root.OnLinetype;
                // The day's first sign gets zero mileage. Otherwise GetDstance supplies an array
                // in which index 0 is Mileage and index 1 is DayMileage, so it must hold at least
                // two entries.
                if (!signingBll.TodayExists(root.EditionName, root.DbName, signing))
                {
                    signing.Mileage = "0";
                    signing.DayMileage = "0";
                }
                else
                {
                    string[] distances = signingBll.GetDstance(root.EditionName, root.DbName, signing);
                    signing.Mileage = distances[0];
                    signing.DayMileage = distances[1];
                }
                // QianType "0" gives LoadTime "0". QianType "1" gives "0" unless an end time
                // exists today, in which case GetLoadTime fills it. Any other QianType leaves
                // LoadTime unset.
                if (root.State == "0")
                {
                    if (signing.QianType == "0")
                    {
                        signing.LoadTime = "0";
                    }
                    else if (signing.QianType == "1")
                    {
                        if (!signingBll.TodayendtimeExists(root.EditionName, root.DbName, signing))
                        {
                            signing.LoadTime = "0";
                        }
                        else
                        {
                            signing.LoadTime = signingBll.GetLoadTime(root.EditionName, root.DbName, signing);
                        }
                    }
                    // signed is true only when the insert reports a positive count.
                    signed = signingBll.BelratorSigningAdd(root.EditionName, root.DbName, signing) > 0;
                }
                // BetweenTime follows the same QianType rules, using TodayExists and
                // GetBetweenTime. A State other than "0" or "1" leaves signed false, so the reply
                // is "false".
                if (root.State == "1")
                {
                    if (signing.QianType == "0")
                    {
                        signing.BetweenTime = "0";
                    }
                    else if (signing.QianType == "1")
                    {
                        if (!signingBll.TodayExists(root.EditionName, root.DbName, signing))
                        {
                            signing.BetweenTime = "0";
                        }
                        else
                        {
                            signing.BetweenTime = signingBll.GetBetweenTime(root.EditionName, root.DbName, signing);
                        }
                    }
                    signed = signingBll.AddBtypeSign(root.EditionName, root.DbName, root.LoginID, root.BTypeID_, signing.BetweenTime, root.Address);
                }
                // The counter is keyed by employee and by the server date in yyyy-MM-dd form.
                signCount.EmployeeID = root.LoginID;
                signCount.EmployeeName = root.LoginName;
                signCount.DepartmentID = root.DepartmentID;
                signCount.DepartmentName = root.DepartmentName;
                signCount.Time = DateTime.Now.ToString("yyyy-MM-dd");
                // With no row yet, one is created with obligate "1". With an existing row and
                // State not "1", the value is GetMaxId plus one; for example, 3 becomes "4". With
                // State "1", the existing counter is left unchanged and counted is true.
                if (!signingBll.BelratorSignCountExists(root.EditionName, root.DbName, signCount))
                {
                    signCount.obligate = "1";
                    counted = signingBll.Belrator_SignCountAdd(root.EditionName, root.DbName, signCount) > 0;
                }
                else if (root.State != "1")
                {
                    string nextCount = (signingBll.GetMaxId(root.EditionName, root.DbName, signCount.EmployeeID, signCount.Time, "obligate") + 1).ToString();
                    counted = signingBll.BelratorSignCountUpdate(root.EditionName, root.DbName, signCount.EmployeeID, signCount.Time, nextCount);
                }
                else
                {
                    counted = true;
                }
                if (counted && signed)
                {
                    result = "true";
                }
                else
                {
                    result = "false";
                }
            }
            catch (Exception)
            {
                // Any exception returns a JSON-serialized "error", while the normal path returns
                // raw "true" or "false".
                return JsonConvert.SerializeObject("error");
            }
            return result;
        }

        /// <summary>
        /// Lists signing records between BeginDate and EndDate, optionally for one employee, after
        /// the code word check.
        /// </summary>
        [WebMethod(Description = "获取百度地图签到")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBaiduSign(string BelratorValue)
        {
            Model.JsonClass.GetBaiduSignRootObject root = (Model.JsonClass.GetBaiduSignRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetBaiduSignRootObject));
            BLL.Interface.Belrator_Signing signingBll = new BLL.Interface.Belrator_Signing();
            string where = string.Empty;
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            where = " substring(time,1,19)>='" + (root.BeginDate ?? "").Replace("'", "''") + "' and substring(time,1,19)<='" + (root.EndDate ?? "").Replace("'", "''") + "' ";
            // The filter compares the first 19 characters of time as strings with the bounds. Null
            // bounds become empty strings, and single quotes are doubled, so a'b becomes a''b.
            // LoginID must not be null; an empty LoginID leaves every employee in the result.
            if (root.LoginID.Length != 0)
            {
                where = where + " and EmployeeID='" + root.LoginID.Replace("'", "''") + "' ";
            }
            return JsonConvert.SerializeObject(signingBll.BelratorSigningGetList(root.EditionName, root.DbName, where));
        }

        /// <summary>
        /// Same filter as GetBaiduSign, but SignType is passed as a separate argument to
        /// GetListBySignType.
        /// </summary>
        [WebMethod(Description = "关于轨迹查询中，自动签到、手动签到、全部")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBaiduSignBySignType(string BelratorValue)
        {
            Model.JsonClass.GetBaiduSignBySignTypeRootObject root = (Model.JsonClass.GetBaiduSignBySignTypeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetBaiduSignBySignTypeRootObject));
            BLL.Interface.Belrator_Signing signingBll = new BLL.Interface.Belrator_Signing();
            string where = string.Empty;
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return JsonConvert.SerializeObject("error");
            }
            where = "  and  substring(time,1,19)>='" + (root.BeginDate ?? "").Replace("'", "''") + "'  and substring(time,1,19)<='" + (root.EndDate ?? "").Replace("'", "''") + "' ";
            // This filter text starts with "and", so unlike the one in GetBaiduSign it cannot
            // stand alone as a condition.
            if (root.LoginID.Length != 0)
            {
                where = where + " and EmployeeID='" + root.LoginID.Replace("'", "''") + "' ";
            }
            return JsonConvert.SerializeObject(signingBll.GetListBySignType(root.EditionName, root.DbName, where, root.SignType));
        }

        /// <summary>
        /// A wrong code word returns an empty string, not "error". CountNub is passed through
        /// unchanged.
        /// </summary>
        [WebMethod(Description = "价格跟踪")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPriceTrackOnLine(string BelratorValue)
        {
            Model.JsonClass.GetPriceTrackOnLineRootObject root = (Model.JsonClass.GetPriceTrackOnLineRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetPriceTrackOnLineRootObject));
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new BLL.Interface.GetPriceTrack().GetPriceTrackOnLine(root.DbName, root.EditionName, root.PTypeID_, root.BTypeID_, root.STypeID_, root.CountNub));
        }

        /// <summary>
        /// There is no code word check or catch. The store, warehouse and serial fields go straight
        /// to GetSerial.
        /// </summary>
        [WebMethod(Description = "序列号查询接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSerial(string BelratorValue)
        {
            Model.JsonClass.GetSerialRootObject root = (Model.JsonClass.GetSerialRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetSerialRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetSerialTrack().GetSerial(root.DbName, root.EditionName, root.STypeID_, root.KTypeID_, root.Serial));
        }

        /// <summary>
        /// There is no code word check. The result of GetSerialTrackOnLine for PTypeSerial is
        /// serialized.
        /// </summary>
        [WebMethod(Description = "获取序列号跟踪")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSerialTrackOnLine(string BelratorValue)
        {
            Model.JsonClass.GetSerialTrackOnLineRootObject root = (Model.JsonClass.GetSerialTrackOnLineRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetSerialTrackOnLineRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetSerialTrack().GetSerialTrackOnLine(root.DbName, root.EditionName, root.STypeID_, root.PTypeSerial));
        }

        /// <summary>
        /// There is no code word check. Serializes the serial stock for the store, warehouse and
        /// product IDs.
        /// </summary>
        [WebMethod(Description = "序列号库存状况查询接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSerialStock(string BelratorValue)
        {
            Model.JsonClass.GetSerialStockRootObject root = (Model.JsonClass.GetSerialStockRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetSerialStockRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetSerialTrack().GetSerialStock(root.DbName, root.EditionName, root.STypeID_, root.KTypeID_, root.PTypeID_));
        }

        /// <summary>
        /// There is no code word check. Passes the bill number, bill type, IsBusiness and product
        /// ID to GetSerialBill.
        /// </summary>
        [WebMethod(Description = "单据（草稿 经营历程）序列号查询接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSerialBill(string BelratorValue)
        {
            Model.JsonClass.GetSerialBillRootObject root = (Model.JsonClass.GetSerialBillRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetSerialBillRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetSerialTrack().GetSerialBill(root.DbName, root.EditionName, root.STypeID_, root.BillNumberId, root.BillType, root.IsBusiness, root.PTypeID_));
        }

        /// <summary>
        /// Saves one notice from the request through Belrator_ManageNoticeBLL and replies raw
        /// "true" or "false"; a wrong code word or a mapping failure replies raw "error".
        /// </summary>
        [WebMethod(Description = "app-send-notice")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string AppSendNotice(string BelratorValue)
        {
            Model.JsonClass.AppSendNoticeRootObject root = (Model.JsonClass.AppSendNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.AppSendNoticeRootObject));
            new global::DBUtility.DbHelperSQL().connectionString = global::DBUtility.PubConstant.ConnectionString + "; database=" + root.DbName;
            string result = "false";
            Model.Belrator_ManageNotice notice = new Model.Belrator_ManageNotice();
            BLL.Interface.Belrator_ManageNoticeBLL noticeBll = new BLL.Interface.Belrator_ManageNoticeBLL();
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return "error";
            }
            try
            {
                notice.NoticeTitle = root.NoticeTitle;
                notice.Content = root.Content;
                notice.Time = root.Time;
                notice.EmployeeID = root.LoginID;
                notice.EmployeeName = root.EmplyeeName;
                notice.ReciveID = root.ReciveID;
                notice.ReciveName = root.ReciveName;
                // A failing Add is swallowed and leaves result as "false". Success needs Add to
                // return a positive count.
                try
                {
                    result = noticeBll.Add(root.DbName, notice) > 0 ? "true" : "false";
                }
                catch
                {
                }
                return result;
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// Runs the member card query with the filter fields and CountNub. A wrong code word or any
        /// exception returns a raw, unserialized "error".
        /// </summary>
        [WebMethod(Description = "会员积分查询")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetVipCard(string BelratorValue)
        {
            Model.JsonClass.GetVipCardRootObject root = (Model.JsonClass.GetVipCardRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetVipCardRootObject));
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return "error";
            }
            try
            {
                return JsonConvert.SerializeObject(new BLL.Interface.GetVipCard().GetList(root.DbName, root.EditionName, root.VipCardCode, root.VipCardName, root.VipCardPhone, root.BeginDate, root.EndDate, root.STypeID_, root.CardType, root.CardZT, root.CountNub));
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// Lists batch data for a warehouse and product; a wrong code word or any exception returns
        /// raw "error".
        /// </summary>
        [WebMethod(Description = "批次查询")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetGoodsNumber(string BelratorValue)
        {
            Model.JsonClass.GetGoodsNumberRootObject root = (Model.JsonClass.GetGoodsNumberRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetGoodsNumberRootObject));
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return "error";
            }
            try
            {
                return JsonConvert.SerializeObject(new BLL.Interface.GetGoodsNumber().GetList(root.DbName, root.EditionName, root.KTypeID_, root.PTypeID_));
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// There is no code word check or catch. Passes the warehouse, product, JobNumber, date
        /// bounds and LoginID to GetListTrack.
        /// </summary>
        [WebMethod(Description = "批次跟踪")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetGoodsNumberTrack(string BelratorValue)
        {
            Model.JsonClass.GetGoodsNumberTrackRootObject root = (Model.JsonClass.GetGoodsNumberTrackRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetGoodsNumberTrackRootObject));
            return JsonConvert.SerializeObject(new BLL.Interface.GetGoodsNumber().GetListTrack(root.DbName, root.EditionName, root.KTypeID_, root.PTypeID_, root.JobNumber, root.BeginDate, root.EndDate, root.LoginID));
        }

        /// <summary>
        /// The result comes from the object that PhoneInterfaceManger.getPhoneInterfaceVersion
        /// returns for the request's EditionName. A wrong code word or any exception returns raw
        /// "error".
        /// </summary>
        [WebMethod(Description = "批次库存分布")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockGoodsNumber(string BelratorValue)
        {
            Model.JsonClass.GetGoodsNumberRootObject root = (Model.JsonClass.GetGoodsNumberRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetGoodsNumberRootObject));
            if (root.CodeWord.Trim() != "YOUR_CODE_WORD")
            {
                return "error";
            }
            try
            {
                new BLL.Interface.GetGoodsNumber();
                return JsonConvert.SerializeObject(global::DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(root.EditionName).GetStockGoodsNumber(root.DbName, root.KTypeID_, root.PTypeID_));
            }
            catch (Exception)
            {
                return "error";
            }
        }
    }
}
