/*
 * Controller actions for changes to insured-party details and their review. UpdateBtypeModify
 * loads one change record into ViewBag for its view. SaveModifyBtype stores new contact details.
 * Reviewed and BatchCommit process a comma-separated list of ids. GetCollectionInfoList and
 * DeleteCollectionInfo query and remove collection records. Every data call goes through
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) with the controller's DBName, and
 * most outcomes return as plain text content rather than views.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using EVTAVIA.DBUtility;
using DBUtility.WEBEditionName;
using Newtonsoft.Json;
using EVTAVIA.Controllers;
using System.Web.Routing;


namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        #region 修改被投保人信息


        /// <summary>
        /// 修改被投保人资料
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateBtypeModify()
        {
            string typeId = Request.QueryString["typeid"].ToString();
            // An empty typeid skips the lookup, so the view renders with no ViewBag values set.
            if (!string.IsNullOrEmpty(typeId))
            {
                DataTable bTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateBtypeModify(typeId, DBName);//查询数据
                // Only the first row is read; if no row matches, the view renders with empty
                // ViewBag values just as for an empty id.
                if (bTable.Rows.Count > 0)
                {
                    ViewBag.Checkname = bTable.Rows[0]["Checkname"].ToString();
                    ViewBag.CheckDate = bTable.Rows[0]["CheckDate"].ToString();
                    // Only the exact string "0" counts as unreviewed; any other value, including
                    // an empty one, shows the reviewed label.
                    if (bTable.Rows[0]["Checkzt"].ToString() == "0")
                    {
                        ViewBag.Checkzt = "未审核";
                    }
                    else
                    {
                        ViewBag.Checkzt = "已审核";
                    }
                    ViewBag.bfullname = bTable.Rows[0]["bfullname"].ToString();
                    ViewBag.BtypeName = bTable.Rows[0]["BtypeName"].ToString();
                    ViewBag.Area = bTable.Rows[0]["Area"].ToString();
                    ViewBag.OldPerson = bTable.Rows[0]["OldPerson"].ToString();
                    ViewBag.NewPerson = bTable.Rows[0]["NewPerson"].ToString();
                    ViewBag.OldTel = bTable.Rows[0]["OldTel"].ToString();
                    ViewBag.NewTel = bTable.Rows[0]["NewTel"].ToString();
                    ViewBag.OldPhone = bTable.Rows[0]["OldPhone"].ToString();
                    ViewBag.NewPhone = bTable.Rows[0]["NewPhone"].ToString();
                    ViewBag.OldAddress = bTable.Rows[0]["OldAddress"].ToString();
                    ViewBag.NewAddress = bTable.Rows[0]["NewAddress"].ToString();
                    ViewBag.UpdateReason = bTable.Rows[0]["UpdateReason"].ToString();
                    ViewBag.uploaddate = bTable.Rows[0]["uploaddate"].ToString();
                    ViewBag.uploadname = bTable.Rows[0]["uploadname"].ToString();
                    // The id handed to the view comes from the row's Btypeid column, not from the
                    // query string.
                    ViewBag.typeid = bTable.Rows[0]["Btypeid"].ToString();
                    ViewBag.lodefullname = bTable.Rows[0]["lodefullname"].ToString();
                }
            }
            return View();
        }
        #endregion

        #region 修改被投保人信息保存
        /// <summary>
        /// 修改被投保人信息保存
        /// </summary>
        /// <returns></returns>
        public ActionResult SaveModifyBtype()
        {
            try
            {
                string typeId = Request.Form["typeid"].ToString();
                string newPerson = Request.Form["newPerson"].ToString();
                string newTel = Request.Form["newTel"].ToString();
                string newPhone = Request.Form["newPhone"].ToString();
                string newAddress = Request.Form["newAddress"].ToString();
                string btypeName = Request.Form["btypeName"].ToString();
                // The data layer returns an affected count, and any positive count is reported as
                // success.
                int res = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveModifyBtype(typeId, newPerson, newTel, newPhone, newAddress, btypeName, DBName);
                if (res > 0)
                {
                    return Content("修改成功！");
                }
                else
                {
                    return Content("修改失败！");
                }

            }
            catch (Exception ex)
            {
                // The exception message goes back as the response body, so the client receives it
                // in place of either status message.
                return Content(ex.Message);
            }
        }
        #endregion

        #region 审核
        /// <summary>
        /// 审核
        /// </summary>
        /// <returns></returns>
        public ActionResult Reviewed(string btypeid)
        {
            // Without a logged-in user, no id is checked and the request is sent to the login
            // page.
            if (LoginName == null)
            {
                return RedirectToAction("Default", "Login");
            }
            // resCheck holds only the last id's outcome, while allChecked turns false on any
            // failure, so together they give "ok" only when every id passed.
            bool resCheck = false;
            bool allChecked = true;
            // Split always yields at least one element, so an empty btypeid still makes one
            // CustomerCheck call with an empty id.
            string[] typeId = btypeid.Split(',');
            // A failure does not stop the loop, so every id is attempted. For "3,5" where 5 fails,
            // the call for 3 has already run, yet the reply is "err".
            for (int i = 0; i < typeId.Length; i++)
            {
                //审核
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).CustomerCheck(typeId[i], LoginId, DBName))
                {
                    resCheck = true;
                }
                else
                {
                    resCheck = false;
                    allChecked = false;
                }
            }

            if (resCheck && allChecked)
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }


        }
        #endregion

        #region 批量平台提交

        /// <summary>
        /// 批量平台提交
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchCommit(string btypeid)
        {

            // Like Reviewed, every id is tried even after a failure, and a single failed PLTJData
            // call makes the reply "err".
            bool resPL = true;
            string[] typeId = btypeid.Split(',');
            for (int i = 0; i < typeId.Length; i++)
            {
                if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).PLTJData(typeId[i],DBName))
                {
                    resPL = false;
                }
            }
            if (resPL)
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }


        }


        #endregion

        #region 信息采集查询
        /// <summary>
        /// 信息采集查询
        /// </summary>
        /// <returns></returns>
        public ActionResult CollectionInformation()
        {

            return View();
        }

        public ActionResult GetCollectionInfoList(string fullname, string loginname, string usercode, int pagesize, int page)
        {
            try
            {
                #region 查询
                // The full result is fetched and kept in TempData, then paged in memory below.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCollectionInfoList(fullname, loginname, usercode, DBName);
                TempData["dt"] = dt; //暂存数据
                // Clone copies only the column layout, giving an empty table to hold the current
                // page.
                DataTable clonetb = dt.Clone();
                AjaxTableResult<Object> json = new AjaxTableResult<Object>();
                // page is used as a zero-based starting row index, not a page number. With page 20
                // and pagesize 10, rows 20 to 29 are copied, and the copy stops early at the end
                // of the table.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    clonetb.Rows.Add(dt.Rows[i].ItemArray);
                }
                json.dTable = clonetb;//分页表格数据
                json.Result = true;//操作
                // Total is the full row count, so the client can compute page links from it.
                json.Total = dt.Rows.Count;//设置总数
                #endregion
                return Content(JsonConvert.SerializeObject(json));
            }
            catch (Exception err)
            {
                // On failure the full exception text is returned instead of JSON.
                return Content(err.ToString());
            }
        }

        public ActionResult DeleteCollectionInfo()
        {
            try
            {
                // Request["nub"] searches the query string, form, cookies and server variables, so
                // nub may come from any of them.
                if (!string.IsNullOrEmpty(Request["nub"]))
                {
                    int res = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelCollection(Request["nub"], DBName);
                    if (res > 0)
                    {
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                else
                {
                    // A missing or empty nub makes no delete call and returns this message.
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception e)
            {
                return Content(e.Message);
            }
        }


        #endregion

        private static object objs = new object();
    }
}
