/*
 * Serves the pages and AJAX endpoints for field-visit work. That covers visit bills and their
 * product lines, sales routes and the customers on them, visit plans in an advanced and a simple
 * style, visit statistics with an Excel export, and per-user data rights. Most actions get a
 * data-layer object from WEBEditionNameManger.getPhoneInterfaceVersion(EditionName), pass it
 * request values plus DBName, and return either a plain status string or an AjaxTableResult
 * serialized with Json.NET. The route and plan save actions build their own batch of delete,
 * update and insert statements, quote each value through SqlText, and run the batch in one
 * ExcueNoQuery call. The simple-plan pages pass the plan id, salesman and date range between
 * requests in TempData, so V_SimpleSelectCallPlanning must run before the save action that reads
 * those keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Data;
using System.IO;
using System.Text;
using System.Net.Mail;
using DBUtility;
using DBUtility.WEBEditionName;
using DBUtility.DBManager;
using EVTAVIA.DBUtility;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Outcomes reach the client only as response text: ok, err or errqty for the bill actions,
    /// fixed messages for the route and plan actions, and the exception text when a try block
    /// catches one. No action here sets an HTTP error status.
    /// </summary>
    public class ShopController : BaseController
    {
        /// <summary>
        /// JSON converter for DataTables. Among the actions shown, only GetSimpleCustomeres uses
        /// it; the others serialize through Json.NET directly.
        /// </summary>
        JsonHelper DataToJson = new JsonHelper();

        /// <summary>
        /// Doubles every single quote so that a value placed between quotes in SQL text stays one
        /// string literal; for example it's becomes it''s. A null input returns null, and
        /// concatenating null into a C# string adds nothing, so a missing request value turns into
        /// '' in the statement.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 拜访拜访
        #region 拜访详情
        public ActionResult V_Distribution()
        {
            // Both date filters start at today's date, formatted by the server's current culture
            // as a short date.
            ViewBag.pmStartDate = DateTime.Now.ToShortDateString();
            ViewBag.pmEndDate = DateTime.Now.ToShortDateString();
            return View();
        }


        #endregion

        #region 拜访签收
        public ActionResult DelHttpBill(string billNid)
        {
            // The data layer returns a boolean, and the action maps it to the bare strings ok or
            // err. The bill actions that follow use the same mapping.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).delHttpBill(billNid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }


        public ActionResult CopyHttpbill(string btypeid, string billNid)
        {
            // Copies the bill named by billNid, passing btypeid along. Only ok or err comes back;
            // the new bill's identity is not returned.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).CopyHttpbill(btypeid, billNid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        public ActionResult GetHttpBillindex(string btypeid, string date, string endate, int pagesize, int page)
        {
            // total is filled through ref with the full match count, while dTable holds only the
            // requested page. Both go into the JSON so the grid can size its pager.
            int total = 0;
            DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetHttpBillindex(btypeid, date, endate, pagesize, page, ref total, DBName);
            AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
            ajaxResult.dTable = dTable;
            ajaxResult.Total = total;
            ajaxResult.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));

        }

        public ActionResult AddHttpBill()
        {
            return View();
        }

        /// <summary>
        /// Builds a hex code from a fresh GUID.
        /// </summary>
        public ActionResult GetNewCode()
        {
            long i = 1;
            // Each of the 16 bytes plus one (a factor from 1 to 256) is multiplied into a long.
            // The product wraps silently past the long range because C# arithmetic is unchecked by
            // default. A zero byte contributes a factor of 1, not 0.
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Subtracts the current tick count and formats the result as hex. A negative long
            // prints in its 16-digit two's-complement form, so the length of the code varies.
            return Content(string.Format("{0:x}", i - DateTime.Now.Ticks));
        }

        /// <summary>
        /// Despite its name, this action only reads. It returns one page of the bill's product rows
        /// filtered by BtypeId, with the full count filled through ref.
        /// </summary>
        public ActionResult SaveHttpPtype(string BtypeId, string billNid, int pagesize, int page)
        {

            int total = 0;
            DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetHttpPtype(BtypeId, billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
            ajaxResult.dTable = dTable;
            ajaxResult.Total = total;
            ajaxResult.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));

        }

        public ActionResult SetPriceQty(string price, string qty, string billNid)
        {
            // price and qty are passed as the raw posted text; any conversion happens inside the
            // data layer.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SethttpPricQty(price, qty, billNid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }
        public ActionResult SetPriceOrQtyOrComment(string value, string field, string typeid, string billNid)
        {
            // field names which value the data layer changes for product typeid in bill billNid.
            // value is always passed as text, whatever the field.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SetPriceOrQtyOrComment(value, field, typeid, billNid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        public ActionResult SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string pagetype)
        {
            // This check runs before either branch. When it returns true, neither the insert nor
            // the update happens and the client gets errqty.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).BoolHttpBillBtype(billnumberId, DBName))
            {
                return Content("errqty");
            }
            // The comparison is exact and case-sensitive. Only Add or Edit do any work; any other
            // pagetype, including null, falls through to err. Both branches record the current
            // LoginId.
            if (pagetype == "Add")
            {
                if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveAddHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginId, DBName))
                {
                    return Content("err");
                }
                return Content("ok");
            }
            else if (pagetype == "Edit")
            {
                if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveUpdateHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginId, DBName))
                {
                    return Content("err");
                }
                return Content("ok");
            }
            return Content("err");
        }

        public ActionResult GetHttpPtype(string billNid, int pagesize, int page)
        {
            // The promo-product step runs first and its result is ignored. The read that follows
            // therefore happens even when that step fails.
            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SavePromoHttpPtpype(billNid, DBName);
            int total = 0;
            // An empty BtypeId is passed, unlike SaveHttpPtype, so no customer filter is applied
            // to the page read.
            DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetHttpPtype("", billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
            ajaxResult.dTable = dTable;
            ajaxResult.Total = total;
            ajaxResult.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));

        }

        public ActionResult SavePromoHttpPtpype(string billNid)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SavePromoHttpPtpype(billNid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        public ActionResult DelHttpPtype(string typeid, string billnid)
        {
            // Deletes one product line (typeid) from one bill (billnid).
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelHttpPtype(typeid, billnid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        public ActionResult HttpBillSee()
        {
            return View();
        }

        public ActionResult ClearHttpPromoPtype()
        {
            // Returning null makes MVC send an empty result. The client gets an empty body
            // whatever the data layer did.
            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ClearHttpPromoPtype(DBName);
            return null;
        }

        public ActionResult IntoHttpBill(string staDate, string endDate, string btypeid, string billNid)
        {
            // Passes the date range and customer to IntoHttpBill for bill billNid, and reports
            // only ok or err.
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IntoHttpBill(staDate, endDate, btypeid, billNid, DBName))
            {
                return Content("err");
            }

            return Content("ok");

        }

        #endregion

        #region 客户线路

        // V_LineSetting 线路设置
        public ActionResult V_LineSetting()
        {
            return View();
        }

        #region 获取线路列表
        public ActionResult GetBtypeLodeList(int pagesize, int page)
        {
            try
            {
                int total = 0;
                // The data layer takes page before pagesize, the reverse of this action's
                // parameter order.
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTableBtypeLode(page, pagesize, ref total, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                // On failure the body is the bare exception message, not JSON, so callers must
                // tell the two apart before parsing.
                return Content(ex.Message);
            }
        }
        #endregion

        #region 新增线路页面
        public ActionResult V_NewOrUpdateBtypeLode()
        {
            // Request[...] searches the query string, form, cookies and server variables in turn.
            // The values that follow come only from the query string.
            string etypeid = Request["etypeid"];
            ViewBag.etypeid = etypeid;
            // Operation goes into TempData, not ViewBag, so it stays available to a later request
            // until something reads it.
            TempData["Operation"] = Request.QueryString["Operation"];
            ViewBag.Date = Request.QueryString["Date"];
            ViewBag.num = Request.QueryString["Num"];
            ViewBag.ETypeId = Request.QueryString["ETypeId"];
            ViewBag.loginid = Request.QueryString["loginid"];
            ViewBag.comment = Request.QueryString["comment"];
            ViewBag.fullname = Request.QueryString["fullname"];
            // Loads the login user list into ViewBag.ulist so the view can offer it.
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            ViewBag.ulist = ulist;
            return View();
        }
        #endregion

        #region 保存线路信息
        public ActionResult NewOrUpdateOperation()
        {
            try
            {
                // The posted operation must be exactly new or update. Anything else, or a missing
                // value, gets the admin-contact message.
                if (Request.Form["operation"] != null && Request.Form["operation"] == "new")
                {
                    // A new route is rejected when ifExistLodeName, in add mode, reports at least
                    // one route with this name for the given salesman. The count must be 0 to go
                    // on.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifExistLodeName(Request.Form["lodename"], "add", Request["salesman"], DBName) > 0)
                    {
                        return Content("线路名称已存在，请修改！");
                    }

                    else
                    {
                        // Success means at least one affected row reported by NewBtypeLode. Zero
                        // gives the save-failed message.
                        int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewBtypeLode("", Request.Form["lodename"], Request.Form["salesman"],Request.Form["remark"], DBName);
                        if (intResult > 0)
                        {
                            return Content("保存成功！");
                        }
                        else
                        {
                            return Content("保存失败！");
                        }
                    }
                }
                else if (Request.Form["operation"] != null && Request.Form["operation"] == "update")
                {
                    // The duplicate check runs only when the name changed. If oldname equals
                    // lodename, the && short-circuits and the lookup is skipped, so saving an
                    // unchanged name never matches itself.
                    if (Request["oldname"] != Request["lodename"] && WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifExistLodeName(Request.Form["lodename"], "update", Request["salesman"], DBName) > 0)
                    {
                        return Content("线路名称已存在，请修改！");
                    }
                    else
                    {
                        // The posted num identifies which route row is rewritten with the new
                        // name, salesman and remark.
                        int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateBtypeLode("", Request.Form["lodename"], Request.Form["salesman"],Request.Form["remark"], Request.Form["num"], DBName);
                        if (intResult > 0)
                        {
                            return Content("保存成功！");
                        }
                        else
                        {
                            return Content("保存失败！");
                        }
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() returns the exception type, message and stack trace. Most other
                // actions here return only ex.Message.
                return Content(ex.ToString());
            }
        }
        #endregion

        #region 删除线路信息
        public ActionResult DelOperation()
        {
            try
            {
                // Deletes the route whose Num is posted. Zero affected rows gives the failure
                // message, including when Num is missing.
                int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteBtypeLode(Request.Form["Num"], DBName);
                if (intResult > 0)
                {
                    return Content("删除成功！");
                }
                return Content("删除失败！");
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        #endregion

        #region 客户线路管理

        // V_CustomerLine 客户线路管理
        public ActionResult V_CustomerLine()
        {
            return View();
        }

        #region 获取业务员列表
        public ActionResult GetSalesmanList(int page, int pagesize)
        {

            try
            {
                int total = 0;
                // Passes the current LoginId along with the paging values, so the data layer can
                // limit the salesman list by it.
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBelratorUserRight(page, pagesize, ref total, LoginId, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 获取业务员线路
        public ActionResult GetTableBLodeBysaleList(int page, int pagesize)
        {
            try
            {

                // Without an etypeid in the query string, the action returns null, which MVC sends
                // as an empty body.
                if (!string.IsNullOrEmpty(Request.QueryString["etypeid"]))
                {
                    int total = 0;
                    StringBuilder strWhere = new StringBuilder();
                    // The filter is passed as raw SQL text that starts with AND, so it must follow
                    // another condition in the query that receives it. The salesman id is quoted
                    // through SqlText.
                    strWhere.Append(" AND A.ETYPEID='" + SqlText(Request.QueryString["etypeid"]) + "' ");
                    DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTableBtypeLodeBysale(page, pagesize, ref total, strWhere.ToString(), DBName);
                    AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                    ajaxResult.dTable = dTable;
                    ajaxResult.Result = true;
                    ajaxResult.Total = total;
                    return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
                }
                return null;
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 获取线路下客户

        public ActionResult GetCustomeresByLode()
        {
            try
            {
                StringBuilder strWhere = new StringBuilder();
                string lodeid = Request["Num"];
                string etypeid = Request["etypeid"];
                // Picks the route condition. Num alone filters to that route. etypeid alone picks
                // that salesman's route with the smallest num. Both empty forces LODEID='', which
                // matches only rows whose route id is empty. When both are given, no branch runs
                // and no route condition is added.
                if (!string.IsNullOrEmpty(Request["Num"]) && string.IsNullOrEmpty(Request["etypeid"]))
                {
                    strWhere.Append(" AND LODEID='" + SqlText(Request["Num"]) + "'");
                }
                else if (!string.IsNullOrEmpty(Request["etypeid"]) && string.IsNullOrEmpty(Request["Num"]))
                {
                    strWhere.Append(" AND LODEID=(select  MIN(num) from Belrator_BtypeLode where ETypeId='" + SqlText(Request["etypeid"]) + "')");
                }
                else if (string.IsNullOrEmpty(Request["Num"]))
                {
                    strWhere.Append(" AND LODEID=''");
                }
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomeresByLode(strWhere.ToString(), DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                // Total is the row count because this list is not paged.
                ajaxResult.Total = dTable.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 获取客户排班线路
        public ActionResult GetCustomerLineList(int page, int pagesize)
        {
            try
            {

                StringBuilder strWhere = new StringBuilder();
                int total = 0;
                string lodeid = Request["Num"];
                string etypeid = Request["etypeid"];
                // Same route choice as GetCustomeresByLode. Here the result is paged, and total
                // comes back from the data layer.
                if (!string.IsNullOrEmpty(Request["Num"]) && string.IsNullOrEmpty(Request["etypeid"]))
                {
                    strWhere.Append(" AND LODEID='" + SqlText(Request["Num"]) + "'");
                }
                else if (!string.IsNullOrEmpty(Request["etypeid"]) && string.IsNullOrEmpty(Request["Num"]))
                {
                    strWhere.Append(" AND LODEID=(select  MIN(num) from Belrator_BtypeLode where ETypeId='" + SqlText(Request["etypeid"]) + "')");
                }
                else if (string.IsNullOrEmpty(Request["Num"]))
                {
                    strWhere.Append(" AND LODEID=''");
                }
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Getlodecus(page, pagesize, ref total, strWhere.ToString(), DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 排序
        public ActionResult UpOrDownCustomer()
        {
            try
            {
                // All four values must be non-empty, or the admin-contact message is returned.
                // They go to UpOrDownCustomersByLode unchanged, as text.
                if (!string.IsNullOrEmpty(Request["lodeid"]) && !string.IsNullOrEmpty(Request["sort"]) && !string.IsNullOrEmpty(Request["num"]) && !string.IsNullOrEmpty(Request["operation"]))
                {

                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpOrDownCustomersByLode(Request["lodeid"], Request["sort"], Request["num"], Request["operation"], DBName);
                    if (intResult > 0)
                    {
                        return Content("操作成功！");
                    }
                    return Content("操作失败！");
                }
                return Content("处理异常，请联系管理员！");


            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 保存客户线路排班
        public ActionResult SaveCustomerLodes()
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                string etypeid = Request["etypeid"];
                string lodeid = Request["lodeid"];
                // Any non-empty delall only clears this route's customers for this login. No
                // inserts follow.
                if (!string.IsNullOrEmpty(Request["delall"]))
                {
                    strSql.Append("delete from Belrator_BtypeCusLode where lodeid='" + SqlText(lodeid) + "' and loginid='" + SqlText(etypeid) + "'");
                }
                else
                {
                    // cusinfo is a comma list of colon pairs. An empty or missing cusinfo throws
                    // here, and the message is returned.
                    string[] arrResult = Request["cusinfo"].Split(',');
                    // The delete comes before the inserts in the same batch, so the route's
                    // customer list is replaced rather than merged. For example, cusinfo a:7,b:9
                    // leaves exactly two rows: customer 7 with sort 1 and customer 9 with sort 2.
                    strSql.Append("delete from Belrator_BtypeCusLode where lodeid='" + SqlText(lodeid) + "' and loginid='" + SqlText(etypeid) + "'");
                    for (int i = 0; i < arrResult.Length; i++)
                    {
                        // Only the part after the first colon is stored, as btypeid. An entry
                        // without a colon throws IndexOutOfRangeException.
                        string[] arrCustomer = arrResult[i].Split(':');
                        strSql.Append(@" insert into Belrator_BtypeCusLode(btypeid,lodeid,loginid,monsignnum,deleted,xiwamaxtime,sort)
                                     values('" + SqlText(arrCustomer[1]) + "','" + SqlText(lodeid) + "','" + SqlText(etypeid) + "','','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + (i + 1) + "');");

                    }
                }

                // Here >= 0 counts as success even when nothing changed, such as clearing a route
                // that had no customers. The plan saves below require > 0 instead.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) >= 0)
                {
                    return Content("保存成功！");
                }

                return Content("保存失败！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 删除客户线路排班
        public ActionResult DelCustomerLode()
        {
            try
            {
                // Both num and lodeid must be posted. Otherwise nothing is deleted and the
                // admin-contact message is returned.
                if (!string.IsNullOrEmpty(Request.Form["num"]) && !string.IsNullOrEmpty(Request.Form["lodeid"]))
                {
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelCusLode(Request.Form["num"], Request.Form["lodeid"], DBName);
                    if (intResult > 0)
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
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #endregion

        #region 拜访计划

        // V_CallPlanning 拜访计划表
        public ActionResult V_CallPlanning()
        {
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            ViewBag.ulist = ulist;
            return View();
        }

        // GetCallPlanningTableList 获取拜访计划表

        #region 获取拜访计划表
        public ActionResult GetCallPlanningTableList(int page, int pagesize, string date, string endDate)
        {
            try
            {
                int total = 0;
                // loginid is read from the query string, not bound as an action parameter. When it
                // is absent, null goes to the data layer.
                string loginId = Request.QueryString["loginid"];
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCallPlanningList(page, pagesize, ref total, loginId, date, endDate, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        // V_CallPlanningDetail 拜访计划详情
        public ActionResult V_CallPlanningDetail()
        {
            ViewBag.etypeid = Request.QueryString["etypeid"];
            ViewBag.billdate = Request.QueryString["billdate"];
            return View();
        }

        #region 获取拜访计划详情表

        public ActionResult GetCallPlanningDetailTableList(int page, int pagesize)
        {
            try
            {
                // Both etypeid and billdate are required. Without them the response is the
                // admin-contact message instead of JSON.
                if (!string.IsNullOrEmpty(Request.QueryString["etypeid"]) && !string.IsNullOrEmpty(Request.QueryString["billdate"]))
                {
                    int total = 0;
                    string etypeid = Request.QueryString["etypeid"];
                    string billdate = Request.QueryString["billdate"];
                    DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCallPlanningDetailList(page, pagesize, ref total, etypeid, billdate, DBName);
                    AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                    ajaxResult.dTable = dTable;
                    ajaxResult.Result = true;
                    ajaxResult.Total = total;
                    return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        // V_NewCallPlanning 新的拜访计划
        public ActionResult V_NewCallPlanning()
        {
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            string billid = Request["billid"];
            string etypeid = Request["etypeid"];
            string date = Request["date"];
            ViewBag.billid = billid;
            ViewBag.etypeid = etypeid;
            ViewBag.date = date;
            ViewBag.ulist = ulist;
            string loginid = Request.QueryString["loginid"];
            string dates = Request.QueryString["date"];
            // Loads every plan so that the view gets each salesman and date that already has one.
            DataTable _datacall = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAllCallPlanningList(DBName);

            string cusid = "";
            string calldate = "";

            // Joins ETypeid and BillDate of every plan into two parallel comma lists, so position
            // k in one matches position k in the other. For example, rows (A,d1) and (B,d2) give
            // A,B and d1,d2. The last row adds no trailing comma, and an empty table leaves both
            // strings empty.
            for (int i = 0; i < _datacall.Rows.Count; i++)
            {
                if (i == _datacall.Rows.Count - 1)
                {
                    cusid = cusid + _datacall.Rows[i]["ETypeid"];
                    calldate = calldate + _datacall.Rows[i]["BillDate"];
                }
                else
                {
                    cusid = cusid + _datacall.Rows[i]["ETypeid"] + ",";
                    calldate = calldate + _datacall.Rows[i]["BillDate"] + ",";
                }

            }

            ViewBag.cusid = cusid;
            ViewBag.calldate = calldate;
            


            return View();
        }

        #region 获取新增计划

        public ActionResult GetNewCallPlanningList()
        {
            try
            {
                string billid = string.Empty;
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    ViewBag.billid = Request["billid"];
                    billid = Request["billid"];
                }
                else
                {
                    ViewBag.billid = "";
                }
                string etypeid = Request["etypeid"];
                string date = Request["date"];
                // An empty billid is passed when none is posted. etypeid and date go by ref, so
                // the data layer may overwrite these locals.
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetNewCallPlanningList(billid, ref etypeid, ref date, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.Result = true;
                ajaxResult.dTable = dTable;
                // Total is the row count; this list is not paged.
                ajaxResult.Total = dTable.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion


        #region 删除拜访计划
        public ActionResult DelCallPlanning()
        {
            try
            {
                // Deletes the whole plan named by billid. Without a billid, nothing happens and
                // the admin-contact message is returned.
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelCallPlanning(Request["billid"], DBName);
                    if (intResult > 0)
                    {
                        return Content("删除成功！");
                    }
                    return Content("删除失败！");

                }
                return Content("处理异常，请联系管理员!");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 新增客户计划页面
        public ActionResult V_NewCallCustomer()
        {
            return View();
        }
        #endregion

        #region 删除新建的拜访计划
        public ActionResult DelNewCallPlanning()
        {
            try
            {
                string billid = Request["billid"];
                string customerid = Request["customerid"];
                string num = Request["num"];
                // Removes one customer row from a plan. None of the three values is checked here,
                // so a missing one arrives as null.
                int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelCallPlanningCustomer(billid, customerid, num, DBName);
                if (intResult > 0)
                {
                    return Content("删除成功！");
                }
                return Content("删除失败！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 高级维护页面

        public ActionResult V_SelectCallPlanning()
        {
            ViewBag.etypeid = Request["etypeid"];
            ViewBag.date = Request["date"];
            return View();
        }
        #endregion

        #region 高级维护保存计划

        public ActionResult SaveSeniorCallPlanning()
        {
            try
            {
                // A posted billid means edit: the plan header is updated and its customer list
                // rebuilt. Without one, a new id is generated and a fresh header and list are
                // inserted.
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    string billid = Request["billid"];
                    string etypeid = Request["etypeid"];
                    string etypename = Request["etypename"];
                    string startdate = Request["date"];
                    string enddate = Request["date"];
                    string cusids = Request["customer"];
                    DateTime staDate = Convert.ToDateTime(startdate);
                    TimeSpan timediff = Convert.ToDateTime(enddate) - staDate;
                    // Days counts both ends of the range. Equal start and end give 1, and an end
                    // two days after the start gives 3.
                    int Days = timediff.Days + 1;
                    // customer is a comma list of colon-separated fields. Fields 0, 2, 3 and 5 are
                    // stored as Lodeid, customername, customerid and address. An entry with fewer
                    // than six fields throws, and the message is returned.
                    string[] strCus = cusids.Split(',');
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("update Belrator_EmBaiCusPlan set Days='" + Days + "',etypeid='" + SqlText(etypeid) + "',etypename='" + SqlText(etypename) + "',billdate='" + SqlText(startdate) + "',enddate='" + SqlText(enddate) + "' where billid='" + SqlText(billid) + "';");
                    // All list rows of the plan are deleted before the re-inserts, so the list is
                    // replaced as a whole. sort is renumbered from 1 in the posted order.
                    strSql.Append("delete from Belrator_EmBaiCusPlan_list where billid='" + SqlText(billid) + "';");
                    for (int j = 0; j < strCus.Length; j++)
                    {
                        string[] Cus = strCus[j].Split(':');
                        strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid)
                                     values(" + (j + 1) + ",'" + SqlText(Cus[5]) + "','" + SqlText(billid) + "','" + SqlText(Cus[3]) + "','" + SqlText(Cus[2]) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(Cus[0]) + "');");
                    }
                    // The batch must report a positive affected-row total to count as saved.
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
                else
                {
                    // The id from GenerateId is the key shared by the header insert and every list
                    // insert in this batch.
                    string billid = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                    string etypeid = Request["etypeid"];
                    string etypename = Request["etypename"];
                    string startdate = Request["date"];
                    string enddate = Request["date"];
                    string cusids = Request["customer"];
                    DateTime staDate = Convert.ToDateTime(startdate);
                    TimeSpan timediff = Convert.ToDateTime(enddate) - staDate;
                    int Days = timediff.Days + 1;
                    // Same colon layout as the edit branch: fields 0, 2, 3 and 5 are used.
                    string[] strCus = cusids.Split(',');
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append(@"insert into Belrator_EmBaiCusPlan(billid,Days,name,etypeid,etypename,billdate,enddate,loginid,comment,deleted,isstop,obgate1,obgate2,obgate3,obgate4,obgate5,xiwamaxtime)
                                values('" + billid + "'," + Days + ",'','" + SqlText(etypeid) + "','" + SqlText(etypename) + "','" + SqlText(startdate) + "','" + SqlText(enddate) + "','" + SqlText(LoginId) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
                    for (int j = 0; j < strCus.Length; j++)
                    {
                        string[] Cus = strCus[j].Split(':');
                        strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid)
                                     values(" + (j + 1) + ",'" + SqlText(Cus[5]) + "','" + billid + "','" + SqlText(Cus[3]) + "','" + SqlText(Cus[2]) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(Cus[0]) + "');");
                    }
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 简单维护计划
        public ActionResult V_SimpleCallPlanning()
        {
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            ViewBag.ulist = ulist;
            return View();
        }
        #endregion
        #region 获取计划列表

        public ActionResult GetSimpleCallPlanningTableList(int page, int pagesize, string begindate, string enddate)
        {
            try
            {
                string etypeid = Request["etypeid"];
                string customerid = Request["customerid"];
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSimpleCallPlanningList(begindate, enddate, etypeid, customerid, DBName);
                DataTable _tabel = dTable.Clone();
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                // Paging happens here in memory. page is used as a zero-based row offset, not a
                // page number, so page 20 with pagesize 10 copies rows 20 to 29. Clone copies only
                // the schema, so _tabel starts empty.
                for (int i = page; i < (page + pagesize) && i < dTable.Rows.Count; i++)
                {
                    _tabel.Rows.Add(dTable.Rows[i].ItemArray);
                }
                ajaxResult.dTable = _tabel;
                ajaxResult.Result = true;
                // Total is the unpaged row count, so the pager sees the whole result even though
                // only one slice is sent.
                ajaxResult.Total = dTable.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }

        #endregion

        public ActionResult DelSimpleCallPlanning()
        {
            try
            {
                // Deletes the simple plan named by billid. Without a billid, the admin-contact
                // message is returned.
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelSimpleCallPlanning(Request["billid"], DBName);
                    if (intResult > 0)
                    {
                        return Content("删除成功！");
                    }
                    return Content("删除失败！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #region 计划详情

        public ActionResult V_SimpleCallPlanningDetail()
        {
            string billid = Request["billid"];
            ViewBag.billid = billid;
            return View();
        }

        #endregion

        #region 获取计划详情列表

        public ActionResult GetSimpleCallPlanningDetailTableList(int page, int pagesize)
        {
            try
            {
                string billid = Request["billid"];
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSimpleCallPlanningDetailList(billid, DBName);
                DataTable _tabel = dTable.Clone();
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                // Same in-memory slice as the plan list: page is a row offset, and Total is the
                // full row count.
                for (int i = page; i < (page + pagesize) && i < dTable.Rows.Count; i++)
                {
                    _tabel.Rows.Add(dTable.Rows[i].ItemArray);
                }
                ajaxResult.dTable = _tabel;
                ajaxResult.Result = true;
                ajaxResult.Total = dTable.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        public ActionResult V_NewSimpleCallPlanning()
        {
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            if (!string.IsNullOrEmpty(Request["billid"]))
            {
                ViewBag.billid = Request["billid"];
            }
            else
            {
                ViewBag.billid = "";
            }
            ViewBag.ulist = ulist;
            string billid = Request["billid"];
            // billid is kept in TempData because the later selection and save requests read it
            // from there, not from their own request. A missing billid stores null.
            TempData["billid"] = billid;
            ViewBag.startDate = Request["startDate"];
            ViewBag.endDate = Request["endDate"];
            ViewBag.etypeid = Request["etypeid"];
            DataTable dataTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSimpleCallPlannings(DBName);

            string cusid = "";
            string sdate = "";
            string edate = "";

            // Builds three parallel comma lists (salesman, start date, end date), one entry per
            // existing simple plan, without a trailing comma. With no plans all three stay empty.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                if (i == dataTable.Rows.Count - 1)
                {
                    cusid = cusid + dataTable.Rows[i]["ETypeid"];
                    sdate = sdate + dataTable.Rows[i]["BillDate"];
                    edate = edate + dataTable.Rows[i]["EndDate"];
                }
                else
                {
                    cusid = cusid + dataTable.Rows[i]["ETypeid"] + ",";
                    sdate = sdate + dataTable.Rows[i]["BillDate"] + ",";
                    edate = edate + dataTable.Rows[i]["EndDate"] + ",";
                }

            }

            ViewBag.cusid = cusid;
            ViewBag.sdate = sdate;
            ViewBag.edate = edate;


            return View();
        }

        public ActionResult GetNewSimpleCPList()
        {
            try
            {
                string billid = string.Empty;
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    billid = Request["billid"];
                }
                // An empty billid is passed when none is posted. Total is the row count because
                // this list is not paged.
                DataTable dataTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetNewSimpleCallPlanningList(billid, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.Result = true;
                ajaxResult.dTable = dataTable;
                ajaxResult.Total = dataTable.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        public ActionResult DelNewSimpleCallPlanning()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    // Removes one customer from the plan. customerid and num may be null, since
                    // only billid is checked.
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelNewSimpleCallPlanning(Request["billid"], Request["customerid"], Request["num"], DBName);
                    if (intResult > 0)
                    {
                        // billid is put back into TempData after a successful delete, so the next
                        // selection or save request still knows the plan.
                        TempData["billid"] = Request["billid"];
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        public ActionResult V_SimpleSelectCallPlanning()
        {
            ViewBag.etypeid = Request["etypeid"];
            // Reading TempData marks the key for removal at the end of this request. Assigning it
            // back keeps billid for the save request that follows.
            TempData["billid"]= TempData["billid"];
            // The salesman and date range are stored for SaveSimpleSelectCusByLode, which reads
            // them only from TempData.
            TempData["etypeid"] =  Request["etypeid"];
            TempData["begindate"] = Request["begindate"];
            TempData["enddate"] = Request["enddate"];
            return View();
        }

        public ActionResult SaveSimpleSelectCusByLode()
        {
            try
            {
                // If V_SimpleSelectCallPlanning did not run first, or a key was already used up,
                // the value is null. ToString then throws NullReferenceException, and its message
                // is returned.
                string etypeid = TempData["etypeid"].ToString();
                string begindate = TempData["begindate"].ToString();
                string enddate = TempData["enddate"].ToString();
                // unionStr is a comma list of salesman:name:route entries. Each route id joins the
                // where clause, while etype and ename keep only the last entry's values.
                string[] checkRes = Request["unionStr"].Split(',');
                string Tempwhere = " where 1=1 and ";
                string tempBillID = string.Empty;
                //处理前台传递的值
                string etype = string.Empty;
                string ename = string.Empty;
                string lodecode = string.Empty;

                StringBuilder strSql = new StringBuilder();

                for (int i = 0; i < checkRes.Length; i++)
                {
                    string[] strRes = checkRes[i].Split(':');
                    etype = strRes[0];
                    ename = strRes[1];
                    lodecode = strRes[2];
                    // Each route adds an equality test followed by or.
                    Tempwhere = Tempwhere + "  lode.lodeid='" + SqlText(lodecode) + "' or";

                }
                // Cuts the trailing or. For routes r1 and r2 the clause becomes  where 1=1 and
                // lode.lodeid='r1' or  lode.lodeid='r2' with a final space.
                Tempwhere = Tempwhere.Remove(Tempwhere.Length - 2, 2);
                // Without a billid in TempData, tempBillID stays empty, and the lookups below
                // receive it as is.
                if (TempData["billid"] != null)
                {
                    tempBillID = TempData["billid"].ToString();
                }


                DataTable tempTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLodeCusListByLodeid(Tempwhere, tempBillID, DBName);
                int cuscount = 0;
                // cuscount is filled through ref, and new list rows continue numbering from it.
                // For example, a plan that already holds 4 customers gets new sort values 5 and 6
                // for two added customers.
                DataTable am = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetEmBaiCusPlanById(tempBillID, ref cuscount, DBName);
                DateTime staDate = Convert.ToDateTime(begindate);
                TimeSpan timediff = Convert.ToDateTime(enddate) - staDate;
                int Days = timediff.Days + 1;
                // When the header exists, it is updated and the route customers are appended.
                // Existing list rows are not deleted first.
                if (am.Rows.Count > 0)
                {
                    strSql.Append(" update Belrator_EmBaiCusPlan set Days='" + Days + "',etypeid='" + SqlText(etype) + "',etypename='" + SqlText(ename) + "',billdate='" + SqlText(begindate) + "',enddate='" + SqlText(enddate) + "' where billid='" + SqlText(tempBillID) + "' ; ");
                    if (tempTable != null && tempTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < tempTable.Rows.Count; i++)
                        {
                            cuscount = cuscount + 1;
                            strSql.Append(" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid)" +
                                      "  values(" + cuscount + ",'" + SqlText(tempTable.Rows[i]["address"].ToString()) + "','" + SqlText(tempBillID) + "','" + SqlText(tempTable.Rows[i]["TypeID_"].ToString()) + "','" + SqlText(tempTable.Rows[i]["FullName"].ToString()) + "','','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','' );");
                        }
                    }
                }
                else
                {
                    // For a new plan, the generated id goes back into TempData so the next request
                    // in this flow works on the same plan.
                    tempBillID = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                    TempData["billid"] = tempBillID;
                    strSql.Append("insert into Belrator_EmBaiCusPlan(billid,Days,name,etypeid,etypename,billdate,enddate,loginid,comment,deleted,isstop,obgate1,obgate2,obgate3,obgate4,obgate5,xiwamaxtime) " +
                                 " values('" + tempBillID + "'," + Days + ",'','" + SqlText(etype) + "','" + SqlText(ename) + "','" + SqlText(begindate) + "','" + SqlText(enddate) + "','" + SqlText(LoginId) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
                    if (tempTable != null && tempTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < tempTable.Rows.Count; i++)
                        {
                            cuscount = cuscount + 1;
                            strSql.Append(" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid) " +
                                      " values(" + cuscount + ",'" + SqlText(tempTable.Rows[i]["address"].ToString()) + "','" + tempBillID + "','" + SqlText(tempTable.Rows[i]["TypeID_"].ToString()) + "','" + SqlText(tempTable.Rows[i]["FullName"].ToString()) + "','','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','');");
                        }
                    }
                }

                if (!string.IsNullOrEmpty(strSql.ToString()))
                {
                    // The batch must report a positive affected-row total to count as saved.
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }

        public ActionResult SaveCustomersSelect()
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                string billid = string.Empty;
                // Without cusids nothing is built, strSql stays empty, and the admin-contact
                // message is returned.
                if (!string.IsNullOrEmpty(Request["cusids"]))
                {
                    string strWhere = Request["cusids"];
                    int count = 0;

                    if (TempData["billid"] != null)
                    {
                        billid = TempData["billid"].ToString();
                    }
                    // count is filled through ref with a value from the existing plan, and the
                    // inserts below number their sort from it.
                    DataTable dataTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetEmBaiCusPlanById(billid, ref count, DBName);
                    // cusids is passed unchanged to GetSelectCustomersToSimple, together with the
                    // plan id taken from TempData.
                    DataTable customerTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSelectCustomersToSimple(strWhere, billid, DBName);
                    // The dates here come from the request, not from TempData, unlike
                    // SaveSimpleSelectCusByLode.
                    DateTime staDate = Convert.ToDateTime(Request["startdate"]);
                    TimeSpan timediff = Convert.ToDateTime(Request["enddate"]) - staDate;
                    int Days = timediff.Days + 1;
                    if (dataTable.Rows.Count > 0)
                    {
                        strSql.Append("update Belrator_EmBaiCusPlan set Days='" + Days + "',etypeid='" + SqlText(Request["etypeid"]) + "',etypename='" + SqlText(Request["ename"]) + "',billdate='" + SqlText(Request["startdate"]) + "',enddate='" + SqlText(Request["enddate"]) + "' where billid='" + SqlText(billid) + "' ;");
                        // After the update is queued, billid is replaced by the first column of
                        // the found header row, and every insert below uses that value.
                        billid = dataTable.Rows[0][0].ToString();
                        if (customerTable != null && customerTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < customerTable.Rows.Count; i++)
                            {
                                // sort continues from the count filled above. With 3 existing
                                // rows, the first added customer gets 4.
                                count = count + 1;
                                strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime)
                                     values(" + count + ",'" + SqlText(customerTable.Rows[i]["address"].ToString()) + "','" + SqlText(billid) + "','" + SqlText(customerTable.Rows[i]["btypeid"].ToString()) + "','" + SqlText(customerTable.Rows[i]["bFullName"].ToString()) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' );");
                            }
                        }
                    }
                    else
                    {
                        // A new id is generated and stored in TempData, so later requests in this
                        // flow append to the same plan.
                        billid = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                        TempData["billid"] = billid;
                        strSql.Append(@" insert into Belrator_EmBaiCusPlan(billid,Days,name,etypeid,etypename,billdate,enddate,loginid,comment,deleted,isstop,obgate1,obgate2,obgate3,obgate4,obgate5,xiwamaxtime) " +
                                     " values('" + billid + "'," + Days + ",'','" + SqlText(Request["etypeid"]) + "','" + SqlText(Request["ename"]) + "','" + SqlText(Request["startdate"]) + "','" + SqlText(Request["enddate"]) + "','" + SqlText(LoginId) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'); ");
                        if (customerTable != null && customerTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < customerTable.Rows.Count; i++)
                            {
                                count = count + 1;
                                strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime)
                                     values(" + count + ",'" + SqlText(customerTable.Rows[i]["address"].ToString()) + "','" + billid + "','" + SqlText(customerTable.Rows[i]["btypeid"].ToString()) + "','" + SqlText(customerTable.Rows[i]["bFullName"].ToString()) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' );");
                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(strSql.ToString()))
                {
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        public ActionResult DelNoSaveSimpleCallPlanning()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["count"]))
                {
                    // count must be present; issave is passed even when it is null.
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelNoSaveSimpleCallPlanning(Request["count"], Request["issave"], DBName);
                    if (intResult > 0)
                    {
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }

        public ActionResult GetSimpleCustomeres()
        {
            string customeres = Request["customeres"];
            DataTable dataTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSimpleCustomeres(customeres, DBName);
            // Serializes through JsonHelper instead of the AjaxTableResult wrapper used elsewhere.
            // There is no try block, so an exception goes to MVC's error handling.
            return Content(DataToJson.ToJson(dataTable));
        }
        /// <summary>
        /// Turns off ASP.NET request validation for this action, so posted values that look like
        /// markup are accepted instead of raising HttpRequestValidationException.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult SaveCallPlanning()
        {
            try
            {
                // A posted billid updates that plan and replaces its customer list; otherwise a
                // new plan is created. The start date comes from strdate here, not from date.
                if (!string.IsNullOrEmpty(Request["billid"]))
                {
                    string billid = Request["billid"];
                    string etypeid = Request["etypeid"];
                    string etypename = Request["etypename"];
                    string startdate = Request["strdate"];
                    string enddate = Request["enddate"];
                    string cusids = Request["customer"];
                    DateTime staDate = Convert.ToDateTime(startdate);
                    TimeSpan timediff = Convert.ToDateTime(enddate) - staDate;
                    int Days = timediff.Days + 1;
                    // Each customer entry is customerid:name:address, stored by fields 0, 1 and 2.
                    // Lodeid is always written empty. Fewer than three fields throws, and the
                    // message is returned.
                    string[] strCus = cusids.Split(',');
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append("update Belrator_EmBaiCusPlan set Days='" + Days + "',etypeid='" + SqlText(etypeid) + "',etypename='" + SqlText(etypename) + "',billdate='" + SqlText(startdate) + "',enddate='" + SqlText(enddate) + "' where billid='" + SqlText(billid) + "';");
                    // All existing list rows are deleted first, so the posted order becomes the
                    // new sort from 1.
                    strSql.Append("delete from Belrator_EmBaiCusPlan_list where billid='" + SqlText(billid) + "';");
                    for (int j = 0; j < strCus.Length; j++)
                    {
                        string[] Cus = strCus[j].Split(':');
                        strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid)
                                     values(" + (j + 1) + ",'" + SqlText(Cus[2]) + "','" + SqlText(billid) + "','" + SqlText(Cus[0]) + "','" + SqlText(Cus[1]) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '');");
                    }
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
                else
                {
                    string billid = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                    string etypeid = Request["etypeid"];
                    string etypename = Request["etypename"];
                    string startdate = Request["strdate"];
                    string enddate = Request["enddate"];
                    string cusids = Request["customer"];
                    DateTime staDate = Convert.ToDateTime(startdate);
                    TimeSpan timediff = Convert.ToDateTime(enddate) - staDate;
                    int Days = timediff.Days + 1;
                    // Same three-field customer layout as the edit branch, under the newly
                    // generated billid.
                    string[] strCus = cusids.Split(',');
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append(@"insert into Belrator_EmBaiCusPlan(billid,Days,name,etypeid,etypename,billdate,enddate,loginid,comment,deleted,isstop,obgate1,obgate2,obgate3,obgate4,obgate5,xiwamaxtime)
                                values('" + billid + "'," + Days + ",'','" + SqlText(etypeid) + "','" + SqlText(etypename) + "','" + SqlText(startdate) + "','" + SqlText(enddate) + "','" + SqlText(LoginId) + "','','0','0','0','0','0','0','0','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
                    for (int j = 0; j < strCus.Length; j++)
                    {
                        string[] Cus = strCus[j].Split(':');
                        strSql.Append(@" insert into Belrator_EmBaiCusPlan_list(sort,address,billid,customerid,customername,comment,deleted,isstop,obgate4,obgate5,xiwamaxtime,Lodeid)
                                     values(" + (j + 1) + ",'" + SqlText(Cus[2]) + "','" + billid + "','" + SqlText(Cus[0]) + "','" + SqlText(Cus[1]) + "','', '0', '0', '0', '0', '" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '');");
                    }
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString()) > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 访客统计
        public ActionResult V_ViewVisit()
        {
            ViewBag.pmStartDate = DateTime.Now.ToShortDateString();
            ViewBag.pmEndDate = DateTime.Now.ToShortDateString();
            DataTable ulist = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            ViewBag.ulist = ulist;
            return View();
        }
        #endregion

        #region 客户拜访详情

        public ActionResult V_CustomerVisitDetail()
        {
            ViewBag.billid = Request["billid"];
            ViewBag.billdate = Request["billdate"];
            ViewBag.enddate = Request["enddate"];
            return View();
        }

        public ActionResult GetVisitDetailList(int page, int pagesize, string state, string billdate, string enddate, string billid)
        {
            try
            {
                // billid, billdate and enddate are all required. state may be empty and is passed
                // through.
                if (!string.IsNullOrEmpty(billid) && !string.IsNullOrEmpty(billdate) && !string.IsNullOrEmpty(enddate))
                {
                    int total = 0;
                    DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetVisitDetailList(page, pagesize, ref total, state, billid, billdate, enddate, DBName);
                    AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                    ajaxResult.dTable = dTable;
                    ajaxResult.Result = true;
                    ajaxResult.Total = total;
                    return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        #region 访客统计 主表刷新
        public ActionResult GetViewVisitList(int page, int pagesize, string begindate, string enddate)
        {
            try
            {
                int total = 0;

                // The user filter is read from the userid query key, which differs from the
                // loginid key used by the call-plan list.
                string loginId = Request.QueryString["userid"];
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetViewCusBaiFangList(page, pagesize, ref total, loginId, begindate, enddate, DBName);

                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 导出拜访详情
        public FileResult GetExcelVisitDetailList(int page, int pagesize, string billid, string state, string billdate, string enddate)
        {
            MemoryStream ms = new MemoryStream();
            // Requires the same three values as GetVisitDetailList. The export covers only the
            // requested page, not every matching row.
            if (!string.IsNullOrEmpty(billid) && !string.IsNullOrEmpty(billdate) && !string.IsNullOrEmpty(enddate))
            {
                int total = 0;
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetVisitDetailList(page, pagesize, ref total, state, billid, billdate, enddate, DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();

                // HSSFWorkbook writes the older binary .xls format, which matches the MIME type
                // and file name below.
                HSSFWorkbook wk = new HSSFWorkbook();
                ISheet sheet = wk.CreateSheet("Sheet1");
                IRow firstrow = sheet.CreateRow(0);

                firstrow.CreateCell(0).SetCellValue("序号");
                firstrow.CreateCell(1).SetCellValue("客户编号");
                firstrow.CreateCell(2).SetCellValue("客户名称");
                firstrow.CreateCell(3).SetCellValue("地区");
                firstrow.CreateCell(4).SetCellValue("地址");
                firstrow.CreateCell(5).SetCellValue("拜访时间");
                firstrow.CreateCell(6).SetCellValue("拜访地址");
                firstrow.CreateCell(7).SetCellValue("偏离(米)");

                // Each table row i goes to sheet row i + 1, below the header row.
                for (int i = 0; i < dTable.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i + 1);

                    // Column 0 is a 1-based running number computed here, not a field of the data.
                    row.CreateCell(0).SetCellValue(i + 1);
                    row.CreateCell(1).SetCellValue(dTable.Rows[i]["USERCODE"].ToString());
                    row.CreateCell(2).SetCellValue(dTable.Rows[i]["FULLNAME"].ToString());
                    row.CreateCell(3).SetCellValue(dTable.Rows[i]["AREA"].ToString());
                    row.CreateCell(4).SetCellValue(dTable.Rows[i]["BFADDRESS"].ToString());
                    row.CreateCell(5).SetCellValue(dTable.Rows[i]["BILLDATE"].ToString());
                    row.CreateCell(6).SetCellValue(dTable.Rows[i]["ADDRESS"].ToString());
                    row.CreateCell(7).SetCellValue(dTable.Rows[i]["ACCURACY"].ToString());
                }


                wk.Write(ms);
                // Writing leaves the stream position at the end. Rewinding lets the file result
                // read from the first byte; without it the download would be empty.
                ms.Seek(0, SeekOrigin.Begin);
                return File(ms, "application/vnd.ms-excel", "拜访详情.xls");
            }

            // When a required value is missing, the untouched empty stream is sent, so the client
            // gets a zero-byte file under the same name.
            return File(ms, "application/vnd.ms-excel", "拜访详情.xls");
        }

        #endregion
        #endregion
        #endregion

        #region 数据权限维护

        public ActionResult V_Jurisdiction()
        {
            return View();
        }

        #region 获取管理员列表

        public ActionResult GetAdminTableList(int page, int pagesize)
        {
            try
            {
                int total = 0;
                // Passes the fixed argument "0" as given, along with the paging values.
                DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBelratorUser(page, pagesize, ref total, "0", DBName);
                AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                ajaxResult.dTable = dTable;
                ajaxResult.Result = true;
                ajaxResult.Total = total;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        #region 获取线路信息

        public ActionResult GetJurisdictionTableList(int page, int pagesize)
        {
            try
            {
                // Both etypeid and fullname must be present, but only etypeid is passed to
                // GetData.
                if (!string.IsNullOrEmpty(Request.QueryString["etypeid"]) && !string.IsNullOrEmpty(Request.QueryString["fullname"]))
                {
                    int total = 0;
                    DataTable dTable = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetData(page, pagesize, ref total, Request.QueryString["etypeid"], DBName);
                    AjaxTableResult<Object> ajaxResult = new AjaxTableResult<Object>();
                    ajaxResult.dTable = dTable;
                    ajaxResult.Result = true;
                    ajaxResult.Total = total;
                    return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxResult));
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        #region 保存权限信息

        public ActionResult SaveJurisdiction()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request.Form["btypeids"]) && !string.IsNullOrEmpty(Request.Form["etypeid"]))
                {
                    int num = 0;
                    StringBuilder strSql = new StringBuilder();
                    // btypeids is split on semicolons, not commas, and each piece becomes one
                    // insert of the user id, the piece and the current time. For example, x;y
                    // yields two inserts, and a trailing semicolon adds one more with an empty
                    // RightID.
                    string[] strCode = Request.Form["btypeids"].Split(';');
                    for (int i = 0; i < strCode.Length; i++)
                    {
                        strSql.Append("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('" + SqlText(Request.Form["etypeid"]) + "','" + SqlText(strCode[i]) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;");
                        num++;
                    }

                    // The insert batch is handed to UpdateJurisdiction as SQL text, together with
                    // the user id, instead of being run here.
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateJurisdiction(Request.Form["etypeid"], strSql.ToString(), DBName);
                    if (intResult > 0)
                    {
                        return Content("保存成功！");
                    }
                    return Content("保存失败！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        #endregion

        #region 删除权限信息

        public ActionResult DelJurisdiction()
        {
            try
            {
                // Both num and rightid must be posted before DelJurisdiction is called.
                if (!string.IsNullOrEmpty(Request.Form["num"]) && !string.IsNullOrEmpty(Request.Form["rightid"]))
                {
                    int intResult = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelJurisdiction(Request.Form["num"], Request.Form["rightid"], DBName);
                    if (intResult > 0)
                    {
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                // When num or rightid is missing, the body is empty rather than a message.
                return Content("");
            }
            catch (Exception ex)
            {
                // Returns the full exception text with stack trace, like NewOrUpdateOperation and
                // DelOperation.
                return Content(ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}
