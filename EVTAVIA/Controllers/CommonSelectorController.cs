/*
 * Serves the selector dialogs for clients, salesmen, employees, stores, branches, products,
 * brokers, originators and tags. View actions return the dialog pages, and data actions query the
 * edition-specific backend from WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) against
 * DBName and return JSON. The client, store and branch actions pass page and pagesize to the
 * backend and make a second call for the total count. The user, employee, product and originator
 * actions instead load the full table and copy a slice in memory into an AjaxTableResult. All of
 * them rely on the login fields that BaseController fills during authorization.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using EVTAVIA.DBUtility;
using DBUtility.WEBEditionName;
using DBUtility;


namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 通用选择器
    /// </summary>
    public class CommonSelectorController : BaseController
    {
        /// <summary>
        /// Hides the inherited DataToJson field, so the ToJson calls in this class use this
        /// instance.
        /// </summary>
        private readonly JsonHelper DataToJson = new JsonHelper();
        #region 客户选择器

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult ClientSelector()
        {
            return View();
        }
        /// <summary>
        /// 返回客户信息列表

        /// </summary>
        /// <returns></returns>
        public ActionResult GetClientName(string selType, string nameORcode, string parid, int pagesize, int page)
        {
          
            // The first call returns one page of rows, and the second overload, which takes no
            // paging arguments, supplies the total; both go to ToJson together so the client can
            // page through the results.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetcustomerSelect(selType, nameORcode, pagesize, page, parid, DBName), WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetcustomerSelect(selType, nameORcode, parid, DBName)));
        }
        /// <summary>
        /// 返回客户信息列表

        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetBackClientName(string parid, int pagesize, int page)
        {
            // Same shape as GetClientName, but keyed only by parid through the Back variants of
            // the customer query.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBackcustomerSelect(pagesize, page, parid, DBName), WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBackcustomerSelect(parid, DBName)));
        }

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult ClientSelectorMore()
        {
            return View();
        }
        #endregion



        #region 业务员选择器

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult SalesmanSelector()
        {
            return View();
        }

        public ActionResult SalesmanSelectorMore()
        {
            // The raw strWhere value is kept in TempData for the next request, even when it is
            // empty.
            TempData["strWhere"] = Request["strWhere"];
            if (!string.IsNullOrEmpty(Request["strWhere"]))
            {
                // The rows returned for strWhere supply the RIGHTID values passed to the view.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetNotInRights(Request["strWhere"], DBName);
                if (dt.Rows.Count > 0)
                {
                    string groups = "";
                    // Joins the RIGHTID values with commas and no trailing comma, e.g. rows with 3
                    // and 7 give 3,7; ViewBag.right stays unset when there are no rows.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i == dt.Rows.Count - 1)
                        {
                            groups += dt.Rows[i]["RIGHTID"].ToString();
                        }
                        else
                        {
                            groups += dt.Rows[i]["RIGHTID"].ToString() + ",";
                        }

                    }
                    ViewBag.right = groups;
                }
            }
            return View();
        }


        /// <summary>
        /// 返回用户列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetUserListMore(string selType, string nameORcode, int pagesize, int page,string strWhere)
        {
            string strWhereno = string.Empty;
            // The strWhere argument takes precedence over the query string value; with neither
            // present, no exclusion clause is added.
            if (!string.IsNullOrEmpty(strWhere) || !string.IsNullOrEmpty(Request.QueryString["strWhere"]))
            {
                // Builds an extra filter: strWhere a,b gives and LoginID not in ('a','b') and
                // SysType<>1, so the listed logins and users of system type 1 are excluded.
                strWhereno = " and LoginID not in ('" + EscapeIdList(string.IsNullOrEmpty(strWhere) ? Request.QueryString["strWhere"] : strWhere) + "') and SysType<>1";
            }
            DataTable arow = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserListMore(selType, nameORcode, strWhereno, DBName);
            DataTable pp = arow.Clone();
            AjaxTableResult<object> ajaxTableResult = new AjaxTableResult<object>();
            // page is used as a zero-based row offset, not a page number: page 20 with pagesize 10
            // copies rows 20 to 29, and the loop also stops at the last row, so an offset past the
            // end yields an empty slice.
            for (int i = page; i < (page + pagesize) && i < arow.Rows.Count; i++)
            {
                pp.Rows.Add(arow.Rows[i].ItemArray);
            }

            ajaxTableResult.dTable = pp;
            // Total is the full row count before slicing, so the client can work out how many
            // pages exist.
            ajaxTableResult.Total = arow.Rows.Count;
            ajaxTableResult.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxTableResult));
        }

        /// <summary>
        /// 把逗号分隔的编号转成安全的 SQL 列表内容
        /// </summary>
        private static string EscapeIdList(string value)
        {
            // Empty or null input gives an empty list.
            if (string.IsNullOrEmpty(value)) return string.Empty;
            string[] ids = value.Split(',');
            // Each id is stripped of surrounding quotes and spaces, and any inner quote is
            // doubled, e.g. ' a' becomes a and o'b becomes o''b; joining with ',' leaves only the
            // outer quotes for the caller to add.
            for (int i = 0; i < ids.Length; i++) ids[i] = ids[i].Trim('\'', ' ').Replace("'", "''");
            return string.Join("','", ids);
        }

        #endregion

        #region 员工选择器

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult EmployeeSelectorMore()
        {
            return View();
        }

        /// <summary>
        /// 返回员工信息列表

        /// </summary>
        /// <returns></returns>
        public ActionResult GetEmployeeList(string selType, string nameORcode, string parid, int pagesize, int page)
        {
            // Same in-memory slicing by row offset as GetUserListMore, filtered here by selType,
            // nameORcode and parid.
            try
            {
                DataTable arow = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetEmployeeList(selType, nameORcode, parid, DBName);
                DataTable pp = arow.Clone();
                AjaxTableResult<object> ajaxTableResult = new AjaxTableResult<object>();
                for (int i = page; i < (page + pagesize) && i < arow.Rows.Count; i++)
                {
                    pp.Rows.Add(arow.Rows[i].ItemArray);
                }
                ajaxTableResult.dTable = pp;
                ajaxTableResult.Result = true;
                ajaxTableResult.Total = arow.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxTableResult));
            }
            catch (Exception ex)
            {
                // On any failure, the response body is the exception text as plain content instead
                // of the JSON result, so the caller receives a non-JSON body.
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 员工选择器菜单
        /// </summary>
        /// <returns></returns>
        public ActionResult EmployeeSelector()
        {
            // Passes the operation request value through to the view.
            ViewBag.operation = Request["operation"];
            return View();
        }

        #endregion

        #region 仓库选择器

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult StoreSelector()
        {
            return View();
        }

        /// <summary>
        /// 返回仓库信息列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetStore(string selType, string nameORcode, string parid,int pagesize, int page)
        {
            // Backend paging with a separate GetStoreCount call for the total, as in
            // GetClientName.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetStore(selType, nameORcode, pagesize, page, parid, DBName), WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetStoreCount(selType, nameORcode, parid, DBName)));
        }

        /// <summary>
        /// 返回其他模块仓库信息列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetStoreBack(string parid, int pagesize, int page)
        {
            // The Back variants filter only by parid, with the count taken from GetStoreCountBack.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetStoreBack(pagesize, page, parid, DBName), WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetStoreCountBack(parid, DBName)));
        }

        /// <summary>
        /// 返回视图
        /// </summary>
        /// <returns></returns>
        public ActionResult StoreSelectorMore()
        {
            return View();
        }

        #endregion

        #region 组织机构选择器

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult BranchSelector()
        {
            return View();
        }
      
        /// <summary>
        /// 返回组织机构信息列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetBranch(string selType, string nameORcode, int pagesize, int page,string parid)
        {
            // The page of rows and the total come from two separate backend calls with the same
            // filters and are combined by ToJson.
            DataTable dt =WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBranch(selType, nameORcode, pagesize, page, parid, DBName);
            int total = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBranchCount(selType, nameORcode, parid, DBName);
            string json = DataToJson.ToJson(dt, total);
            return Content(json);
        }

        /// <summary>
        /// 返回其他模块组织机构信息列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetBranchBack(string parid,int pagesize, int page)
        {
            // Parid-only variant of GetBranch, with the count taken from GetBranchCountBack.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBranchBack(pagesize, page, parid, DBName);
            int total = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBranchCountBack(parid, DBName);
            return Content(DataToJson.ToJson(dt, total));
        }

        /// <summary>
        /// 返回视图
        /// </summary>
        /// <returns></returns>
        public ActionResult BranchSelectorMore()
        {
            return View();
        }

        #endregion

        #region 产品选择器

        public ActionResult CommoditySelector()
        {
            return View();
        }

        public ActionResult CommoditySelectorMore()
        {
            return View();
        }

        /// <summary>
        /// PType列表
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetPtypeList(string selType, string nameORcode, string parid, int pagesize, int page)
        {
            try
            {
                // Loads every matching product row; slicing by row offset follows, as in
                // GetUserListMore.
                DataTable arow = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeList(selType, nameORcode,parid,DBName);
                DataTable pp = arow.Clone();
                AjaxTableResult<object> ajaxTableResult = new AjaxTableResult<object>();
                for (int i = page; i < (page + pagesize) && i < arow.Rows.Count; i++)
                {
                    pp.Rows.Add(arow.Rows[i].ItemArray);
                }
                ajaxTableResult.dTable = pp;
                ajaxTableResult.Result = true;
                ajaxTableResult.Total = arow.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxTableResult));
            }
            catch (Exception ex)
            {
                // Any exception is returned as text content rather than as an AjaxTableResult.
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 返回视图

        /// </summary>
        /// <returns></returns>
        public ActionResult SelectorMore()
        {
            return View();
        }

        #endregion

        #region 经纪人选择器

        public ActionResult BrokerageSelector()
        {
            return View();
        }

        #endregion

        #region 全部机构业务员选择器

        public ActionResult OriginatorSelector()
        {
            return View();
        }

        public ActionResult GetOriginatorSList(string selType, string nameORcode, int pagesize, int page)
        {
            try
            {
                // This query takes no parid filter, only selType and nameORcode; the slicing that
                // follows matches the other in-memory lists.
                DataTable arow = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetOriginatorSList(selType, nameORcode, DBName);
                DataTable pp = arow.Clone();
                AjaxTableResult<object> ajaxTableResult = new AjaxTableResult<object>();
                for (int i = page; i < (page + pagesize) && i < arow.Rows.Count; i++)
                {
                    pp.Rows.Add(arow.Rows[i].ItemArray);
                }
                ajaxTableResult.dTable = pp;
                ajaxTableResult.Result = true;
                ajaxTableResult.Total = arow.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxTableResult));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
         #endregion

        #region 产品标签


        public ActionResult TagSelectorMore()
        {
             // typeids is written to TempData only when select is present, so a request without
             // select does not write it.
             if (!string.IsNullOrEmpty(Request["select"]))
             {
                TempData["typeids"] = Request["select"];
             }
            return View();
        }

        #endregion
    }


}
