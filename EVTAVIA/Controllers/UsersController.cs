/*
 * Serves the admin-user pages and their AJAX endpoints. The list endpoint builds 100 sample admin
 * records in memory, and the edit and cancel endpoints always report success without reading any
 * input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    // 用户管理
    public class UsersController : BaseController
    {
        #region 页面
        public ActionResult Index()
        {
            return View();
        }
        public ViewResult AdminList()
        {
            return View();
        }
        public ViewResult AdminEdit(int id = -1)
        {
            return View();
        }
        public ViewResult AdminEditByRights(int id = -1)
        {
            return View();
        }
        #endregion
        #region AJAX
        /// <summary>
        /// The page value is used directly as the number of items to skip. For example, page=2 with
        /// pagesize=10 returns ids 2 to 11.
        /// </summary>
        public ActionResult GetAdminList(int pagesize, int page)
        {
            AjaxListResult<admin> x = new AjaxListResult<admin>();
            List<admin> list2 = new List<admin>();
            for (int i = 0; i < 100; i++)
            {
                // Even ids get "男" and status 1; odd ids get "女" and status 0.
                list2.Add(new admin() { account = "account" + i, dept = "dept" + i, id = i, realname = "realname" + i, sex = i % 2 == 0 ? "男" : "女", status = (i + 1) % 2, });
            }
            x.List = list2.Skip(page).Take(pagesize).ToList();
            x.Result = true;
            // Total is the full count of 100, not the size of the page.
            x.Total = list2.Count();
            return Content(JsonConvert.SerializeObject(x));
        }
        public ActionResult EditAdmin()
        {
            AjaxResult x = new AjaxResult();
            x.Code = 0;
            x.Message = "保存成功！";
            x.Result = true;
            return Content(JsonConvert.SerializeObject(x));
        }
        public ActionResult GetAdminModel()
        {
            // Serializing a string produces a quoted JSON string, not an empty object.
            return Content(JsonConvert.SerializeObject("{}"));
        }
        public ActionResult CancelAdmin()
        {
            AjaxResult x = new AjaxResult();
            x.Code = 0;
            x.Message = "取消成功！";
            x.Result = true;
            return Content(JsonConvert.SerializeObject(x));
        }
        #endregion

        /// <summary>
        /// Row shape for the admin list; the property names become the JSON keys.
        /// </summary>
        public class admin
        {
            public string realname { get; set; }
            public string sex { get; set; }
            public string account { get; set; }
            public string dept { get; set; }
            public int status { get; set; }
            public int id { get; set; }
        }
    }
}
