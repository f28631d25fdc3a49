/*
 * Serves the configuration screens of this management area: most actions either return a view or
 * answer an AJAX post. Every data action gets an edition-specific backend from
 * WEBEditionNameManager.getPhoneInterfaceVersion(EditionName) and passes it the current DBName, so
 * the same endpoint reads or writes a different database depending on the session. Results go back
 * as plain status strings, HTML option fragments, JSON from Newtonsoft or DataToJson, or small
 * script snippets for the upload forms. The two image uploads save the file to disk, read it back
 * as bytes and hand it to the backend while holding the lock on objs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using DBUtility.WEBEditionName;
using System.IO;//文件读取
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 用户配置
        /// </summary>
        /// <returns></returns>
        public ActionResult UserConfiguration()
        {
            // The view reads IsFzLimit from ViewBag, so this flag must be set before View() is
            // returned.
            ViewBag.IsFzLimit = IsFzLimit();
            return View();
        }


        /// <summary>
        /// 消息配置
        /// </summary>
        /// <returns></returns>
        public ActionResult AlertUserConfiguration()
        {
            // EdNm is set to "CM" only for the listed editions; for any other edition it is left
            // unset and the view sees no value.
            switch (EditionName)
            {
                case "CMNET148":
                case "CMBV13":
                case "CMBNETV135":
                case "CMBV145":
                case "CMBV145J":
                case "CMBV148":
                case "CMBV151":
                case "CMBV155":
                case "CMBV158":
                case "CMBV160":
                case "CMBV165":
                case "CMBV170":
                case "GMBV13":
                case "GMBV148":
                    ViewBag.EdNm = "CM";
                    break;
                default:
                    break;
            }
            return View();
        }


        public ActionResult FrontDeskGlobalConfiguration()
        {
            return View();
        }

        public ActionResult FZGlobalConfiguration()
        {
            return View();
        }


        /// <summary>
        /// 获取价格模板中的可选择的选项:状态为启用和类型为批发价的数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetDefPriceID()
        {
            // Turns each backend row into an option element, using the pricetypeid column as the
            // value and the fullname column as the text; an empty table returns an empty string.
            var dtData = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetDefPriceID(DBName);
            StringBuilder strOption = new StringBuilder();
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The value is attribute-encoded and the name HTML-encoded, so quotes or angle
                // brackets in database text cannot break the markup that is inserted into the
                // page.
                strOption.Append(string.Format(" <option text='{1}' value='{0}'>{1}</option>", HttpUtility.HtmlAttributeEncode(Convert.ToString(dtData.Rows[i]["pricetypeid"])), HttpUtility.HtmlEncode(Convert.ToString(dtData.Rows[i]["fullname"]))));
            }
            return Content(strOption.ToString());
        }

        /// <summary>
        /// 获取提醒用户配置信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetAlertUserConfiguration()
        {
            var dtData = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetAlertUserConfiguration(DBName);
            // The row count is passed along with the table so the JSON carries the full number of
            // rows.
            string Json = DataToJson.ToJson(dtData, dtData.Rows.Count);
            return Content(Json);
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveAlertUserConfiguration()
        {
            // The raw request body is flattened into key:value strings by stripping braces and
            // double quotes and splitting on commas. For example, the body {"a":"1","b":"2"}
            // becomes "a:1,b:2" and then ["a:1","b:2"], which is the array SaveSetting receives.
            string[] strData = new System.IO.StreamReader(Request.InputStream).ReadToEnd().Replace("{", "").Replace("\"", "").Replace("}", "").Split(',');
            bool IsFalg = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SaveSetting(DBName, strData);
            return Content(IsFalg ? "OK" : "Err");
        }

        [HttpPost]
        public ActionResult SaveRowAlertUserConfiguration()
        {
            try
            {
                // Both typename and typevalues must be non-empty, or a generic error text is
                // returned and nothing is saved; exceptions are also returned as plain text, so
                // the client gets every outcome as a message string.
                if (!string.IsNullOrEmpty(Request["typevalues"]) && !string.IsNullOrEmpty(Request["typename"]))
                {
                    var IsFalg = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SaveSetting(DBName, Request["typename"], Request["typevalues"]);
                    return Content(IsFalg ? "操作成功！" : "操作失败！");
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex) { return Content(ex.Message); }
        }

        [HttpPost]
        public ActionResult GetFrontDeskGlobalConfiguration()
        {
            var dtData = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetFrontDeskGlobalConfiguration(DBName);
            AjaxListResult<Model.Belrator_SysData> pg = new AjaxListResult<Model.Belrator_SysData>();
            // Rows are mapped onto Belrator_SysData objects, and Total is the row count of the
            // same table, so the list length and Total always match.
            pg.List = SqlHelper.ToList<Model.Belrator_SysData>(dtData).ToList();
            pg.Result = true;
            pg.Total = dtData.Rows.Count;
            return Content(JsonConvert.SerializeObject(pg));
        }

        /// <summary>
        /// 上传印章
        /// </summary>
        /// <returns></returns>
        public ActionResult UploadImageSeals()
        {
            // The whole upload runs inside the lock on objs, so requests that lock the same object
            // save, re-read and send the seal file one at a time and do not interleave on the
            // shared file name.
            lock (objs)
            {
                try
                {
                    // Only the first posted file is used. Each reply is a script that calls
                    // layer.msg on the parent window, so the page that posted the form shows the
                    // result.
                    var file = System.Web.HttpContext.Current.Request.Files[0];
                    int length = file.ContentLength;
                    if (length > 0)
                    {
                        // 307200 bytes is 300 × 1024, which is the 300 KB limit. A zero-length
                        // file skips all of this and falls through to the failure message.
                        if (length > 307200)//如果大于300Kb
                        {
                            return Content(@"<script> parent.layer.msg('上传图片不能大于300Kb',{icon:2,time:2000}) </script>");
                        }
                        if (!Directory.Exists(Server.MapPath(@"~/UserData/CommoditiesImages")))
                            Directory.CreateDirectory(Server.MapPath(@"~/UserData/CommoditiesImages"));
                        // The extension is taken from the last dot in the file name. A name with
                        // no dot makes LastIndexOf return -1, so Substring throws, and the catch
                        // block reports the exception message.
                        string FileEextension = file.FileName.Substring(file.FileName.LastIndexOf("."));
                        if (!IsImageExtension(FileEextension))
                        {
                            FileEextension = "jpg";
                        }
                        // The file name is fixed per database ("UploadImageSeals" + DBName +
                        // extension), so each database keeps one seal image; any existing file at
                        // that path is deleted before the new one is saved.
                        string path = Server.MapPath(@"~/UserData/CommoditiesImages/" + "UploadImageSeals" + DBName + FileEextension);
                        if (System.IO.File.Exists(path))
                            System.IO.File.Delete(path);
                        file.SaveAs(Server.MapPath(@"~/UserData/CommoditiesImages/" + "UploadImageSeals" + DBName + FileEextension));

                        // The saved file is read back into a byte array, and the stream is
                        // disposed before the backend call, so the bytes sent are exactly what was
                        // written to disk.
                        FileStream fs = new FileStream(Server.MapPath(@"~/UserData/CommoditiesImages/" + "UploadImageSeals" + DBName + FileEextension), FileMode.Open);
                        byte[] bt = new byte[fs.Length];
                        bt = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        fs.Dispose();
                        // The backend receives the file name, the bytes and DBName, and its
                        // boolean result chooses between the success and failure scripts.
                        if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).UploadImageSeals("UploadImageSeals" + DBName + FileEextension, bt, DBName))
                        {
                            return Content(@"<script>parent.layer.msg('上传成功',{icon:1,time:2000}) </script>");
                        }
                        return Content(@"<script>parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                    }
                    return Content(@"<script>parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                }
                catch (Exception ee)
                {
                    // JavaScriptStringEncode escapes the exception text so it can sit inside the
                    // single-quoted JavaScript string.
                    return Content(@"<script>parent.layer.msg('" + HttpUtility.JavaScriptStringEncode(ee.Message) + "',{icon:2,time:2000}) </script>");
                }
            }
        }

        /// <summary>
        /// Matches are case-insensitive because the extension is upper-cased first; the dot is part
        /// of each accepted value, so ".png" passes and "png" does not.
        /// </summary>
        private static bool IsImageExtension(string extension)
        {
            switch (extension.ToUpper())
            {
                case ".BMP":
                case ".JPG":
                case ".PNG":
                case ".GIF":
                    return true;
                default:
                    return false;
            }
        }

        //管易图片
        public ActionResult UploadImageSealsGy()
        {
            // Follows the same steps as UploadImageSeals, but uses the GyLoginImages folder, the
            // "FZPadLoginImage" + DBName file name and the backend's UploadImageSealsGy.
            lock (objs)
            {
                try
                {
                    var file = System.Web.HttpContext.Current.Request.Files[0];
                    int length = file.ContentLength;
                    if (length > 0)
                    {
                        if (length > 307200)//如果大于300Kb
                        {
                            return Content(@"<script> parent.layer.msg('上传图片不能大于300Kb',{icon:2,time:2000}) </script>");
                        }
                        if (!Directory.Exists(Server.MapPath(@"~/UserData/GyLoginImages")))
                            Directory.CreateDirectory(Server.MapPath(@"~/UserData/GyLoginImages"));
                        string FileEextension = file.FileName.Substring(file.FileName.LastIndexOf("."));
                        if (!IsImageExtension(FileEextension))
                        {
                            FileEextension = "jpg";
                        }
                        string path = Server.MapPath(@"~/UserData/GyLoginImages/" + "FZPadLoginImage" + DBName + FileEextension);
                        if (System.IO.File.Exists(path))
                            System.IO.File.Delete(path);
                        file.SaveAs(Server.MapPath(@"~/UserData/GyLoginImages/" + "FZPadLoginImage" + DBName + FileEextension));

                        FileStream fs = new FileStream(Server.MapPath(@"~/UserData/GyLoginImages/" + "FZPadLoginImage" + DBName + FileEextension), FileMode.Open);
                        byte[] bt = new byte[fs.Length];
                        bt = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        fs.Dispose();
                        if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).UploadImageSealsGy("FZPadLoginImage" + DBName + FileEextension, bt, DBName))
                        {
                            return Content(@"<script>parent.layer.msg('上传成功',{icon:1,time:2000}) </script>");
                        }
                        return Content(@"<script>parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                    }
                    return Content(@"<script>parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                }
                catch (Exception ee)
                {
                    return Content(@"<script>parent.layer.msg('" + HttpUtility.JavaScriptStringEncode(ee.Message) + "',{icon:2,time:2000}) </script>");
                }
            }
        }

        /// <summary>
        /// 删除印章图片
        /// </summary>
        /// <returns></returns>
        public ActionResult DelImageSeals()
        {
           // Returns "ok" or "err" according to the backend result; the files saved on disk by the
           // uploads are not touched here.
           if(global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelImageSeals(DBName))
               return Content("ok");
            return Content(@"err");
        }

        /// <summary>
        /// 删除管易印章图片
        /// </summary>
        /// <returns></returns>
        public ActionResult DelImagheSealsGy()
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelImageSealsGy(DBName))
                return Content("ok");
            return Content(@"err");
        }

        #region 价格优先权
        /// <summary>
        /// 价格优先权
        /// </summary>
        /// <returns></returns>
        public ActionResult PricePriority()
        {
            return View();
        }


        public ActionResult GetPricePriority()
        {
            var dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPricePriority(DBName);
            // The whole DataTable is returned in dTable, with Total set to its row count and no
            // paging.
            AjaxTableResult<Object> pg = new AjaxTableResult<Object>();
            pg.Result = true;
            pg.dTable = dt;
            pg.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(pg));
        }

        public ActionResult PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton)
        {
            // Both key/sort pairs are passed to the backend together with DBName, and the reply is
            // "ok" or "err" based on its result.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).PricePrioritySetMove(Pricekey, Sort, Pricekeyon, Sorton, DBName))
                return Content("ok");
            else
                return Content("err");
        }

        #endregion
        #region 用户权限设置
        /// <summary>
        /// 用户权限设置
        /// </summary>
        /// <returns></returns>
        public ActionResult UserRights()
        {
            // Fills the flags the rights view reads: the FZ limit, the user-power string from
            // IsUserPower, the message-rights result for the logged-in user, and the system type.
            ViewBag.IsFzLimit = IsFzLimit();
            ViewBag.isUserPower = IsUserPower(LoginId);
            ViewBag.OpenMessage = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).OpenMessageRights(LoginId,DBName);
            ViewBag.systype = SysType;
            return View();
        }

        /// <summary>
        /// Returns the strings "true" or "false", or an empty string, which the view receives
        /// through ViewBag.isUserPower.
        /// </summary>
        private string IsUserPower(string loginid)
        {
            string IsUserPower = string.Empty;
            // When the database-level setting is not "1", the answer is "false" whatever the
            // edition or user.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).IsUserPower(DBName) == "1")
            {
                switch (EditionName)
                {
                    // For the listed FZ editions the setting alone gives "true", with no per-user
                    // check.
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII92":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                    case "FZSIIV87":
                    case "FZSIIV88":
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV30":
                    case "FZBANV55":
                        IsUserPower = "true";
                        break;
                    default:
                        // For other editions the first column of the first row decides: "1" gives
                        // "true", and any other value gives "false". If the query returns no rows,
                        // the method returns the empty string.
                        var dtpower = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).IsUserLimit(loginid,DBName);
                        if (dtpower.Rows.Count > 0)
                        {
                            if(dtpower.Rows[0][0].ToString()=="1")//如果该用户是项目用户
                                IsUserPower = "true";
                            else
                                IsUserPower = "false";
                        }
                        break;
                }
            }
            else
            {
                IsUserPower = "false";
            }
            return IsUserPower;
        }
        #endregion

        #region 设置业务员制单人
        /// <summary>
        /// 设置业务员制单人
        /// </summary>
        /// <returns></returns>
        public ActionResult SetProducer()
        {
            try
            {
                // The backend returns how many users it updated; zero produces the message saying
                // no users need a producer set.
                if (!string.IsNullOrEmpty(Request["btypeid"]) && !string.IsNullOrEmpty(Request["fullname"]))
                {
                    var dtData = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetProducer(Request["btypeid"], Request["fullname"], DBName);
                    return Content(dtData > 0 ? "设置成功！" : "不存在需要设置制单人的用户！");
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex) { return Content(ex.Message); }
        }
        #endregion

        #region 批量导入营业员
        /// <summary>
        /// 批量导入营业员
        /// </summary>
        /// <returns></returns>
        public ActionResult PLImportEmploee(string typeid)
        {
            try
            {
                var existstmsg = "";
                // existstmsg is filled by reference with the login IDs that already existed. When
                // the count is greater than zero, a non-empty existstmsg is shown in the second
                // message. When nothing is imported, only "导入完成！" is returned and any existstmsg
                // is dropped.
                var dtData = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).PLImportEmploee(DBName,ref existstmsg,typeid);
                if ((dtData > 0) && string.IsNullOrEmpty(existstmsg))
                {
                    return Content("导入成功，共导入" + dtData + "条信息！");
                }
                else if ((dtData > 0) && (!string.IsNullOrEmpty(existstmsg)))
                {
                    return Content("共导入" + dtData + "条信息，其中【" + existstmsg + "】的登录ID已存在！");
                }
                else
                {
                    return Content("导入完成！");
                }
            }
            catch (Exception ex) { return Content(ex.Message); }
        }
        #endregion

        #region 绑定手机模式
        /// <summary>
        /// 绑定手机模式
        /// </summary>
        /// <returns></returns>
        public ActionResult BindingPnoneMode()
        {
            return View();
        }

        public ActionResult GetBindingPnoneMode(int pagesize, int page, string typeid)
        {
            try
            {
                // Compares the last folder name of the application root (~/) with that of the site
                // root (/). If the app sits under a virtual directory, for example site D:\www and
                // app D:\www\evt, then "evt" and "www" differ and "evt" is passed to the backend.
                // If the two names match, an empty string is passed instead.
                string sLocalPath = System.Web.HttpContext.Current.Server.MapPath(@"~/").TrimEnd(new char[] { '\\' });
                string sRequestPath = System.Web.HttpContext.Current.Server.MapPath(@"/").TrimEnd(new char[] { '\\' });
                int indexLocal = sLocalPath.LastIndexOf(@"\");
                int indexRequest = sRequestPath.LastIndexOf(@"\");
                string strReqLocalPath = sLocalPath.Substring(indexLocal + 1); string strReqRequestPath = sRequestPath.Substring(indexRequest + 1);
                if (strReqLocalPath.ToUpper().Trim() == strReqRequestPath.ToUpper().Trim()) { strReqLocalPath = ""; }
                var dtData = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetisstopUserRegister(typeid, strReqLocalPath,DBName);
                // Clone copies only the schema, so data starts empty and receives just the rows
                // for this page.
                var data = dtData.Clone();
                AjaxTableResult<Object> pg = new AjaxTableResult<Object>();
                // Copies rows from index page up to index page + pagesize − 1 and stops early at
                // the end of the table. For example, with page=0 and pagesize=10 and 25 rows, rows
                // 0–9 are copied; with page=20, only rows 20–24 are copied.
                for (int i = page; i < page + pagesize; i++)
                {
                    if (i >= dtData.Rows.Count)
                    {
                        break;
                    }
                    data.Rows.Add(dtData.Rows[i].ItemArray);
                }
                pg.dTable = data; pg.Result = true;
                // Total is the full row count before paging, so the client can work out the number
                // of pages.
                pg.Total = dtData.Rows.Count;
                return Content(JsonConvert.SerializeObject(pg));
            }
            catch (Exception ex) { return Content(ex.ToString()); }
        }

        public ActionResult updateBindingPnoneMode(string userid, string guid)
        {
            // The backend's boolean result is turned into "ok" or "err"; the delete action below
            // works the same way.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).updateBindingPnoneMode(userid, guid,DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        public ActionResult delBindingPnoneMode(string userid)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).delBindingPnoneMode(userid,DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }
        #endregion

        #region 用户权限设置LIST
        public ActionResult GetUserRightsList(int pagesize, int page)
        {
            try
            {
                int rowCount = 0;
                // Here the backend does the paging and fills rowCount by reference with the total
                // number of matching rows, which becomes Total.
                var data = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetWLTUserRightsList(page, pagesize, ref rowCount, DBName);
                AjaxTableResult<Object> pg = new AjaxTableResult<Object>();
                pg.dTable = data; pg.Result = true;
                pg.Total = rowCount;
                return Content(JsonConvert.SerializeObject(pg));
            }
            catch (Exception ex) { return Content(ex.ToString()); }
        }
        #endregion
    }
}
