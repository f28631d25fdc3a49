/*
 * Controller actions for managing mobile user accounts and their menu permissions. Each action
 * gets a version-specific interface object from WEBEditionNameManger.getPhoneInterfaceVersion
 * using the inherited EditionName, then runs it against the inherited DBName. NewUserRights
 * prepares an add or edit form from query-string values, while NewOrUpdateUser and DeleteUser act
 * on posted form fields and reply with plain text messages. WLTRightsSetting sends the two menu
 * trees to the view as comma-joined lists, and GetWLTRightsTableList returns a filtered page of
 * rights as JSON. UpdateWLTRightsSetting and FastRightsGroupSetting build a SQL batch from
 * AddFastSetRightsGroup fragments and run it through UpdateFastSetRightsGroup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Newtonsoft.Json;
using System.Data;
using System.Text;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        //
        // GET: /WLTManage/

        /// <summary>
        /// 手机权限控制
        /// </summary>
        /// <returns></returns>

        #region 权限控制

        public ActionResult NewUserRights()
        {
            // The Operation query value picks the mode. Any other value, or none, renders the view
            // with no user list and no TempData marker.
            if (!string.IsNullOrEmpty(Request.QueryString["Operation"]) && Request.QueryString["Operation"] == "new")
            {
                ViewBag.ddl = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserList(DBName);
                TempData["Operation"] = Request.QueryString["Operation"];
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["Operation"]) && Request.QueryString["Operation"] == "update")
            {
                ViewBag.ddl = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserList(DBName);
                TempData["Operation"] = Request.QueryString["Operation"];
                // In update mode, every form field except the password is filled straight from the
                // query string, so the caller must pass the user's current values.
                ViewBag.Num = Request.QueryString["Num"];
                ViewBag.SysType = Request.QueryString["SysType"];
                ViewBag.STypeID_ = Request.QueryString["STypeID_"];
                ViewBag.TypeID_ = Request.QueryString["TypeID_"];
                // The password is looked up in Belrator_User with a parameterized LoginID. A
                // missing LoginID is sent as an empty string, not null.
                ViewBag.PassWord = global::DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetSingle("select PassWord from Belrator_User where LoginID=@LoginID", new System.Data.SqlClient.SqlParameter("@LoginID", Request.QueryString["LoginID"] ?? ""));
                ViewBag.ETypeID_ = Request.QueryString["ETypeID_"];
                ViewBag.EFullName = Request.QueryString["EFullName"];
                ViewBag.LoginID = Request.QueryString["LoginID"];
                ViewBag.LoginName = Request.QueryString["LoginName"];
                ViewBag.Comment = Request.QueryString["Comment"];
            }
            return View();
        }

        /// <summary>
        /// 新增或更新用户
        /// </summary>
        /// <returns></returns>
        public ActionResult NewOrUpdateUser()
        {
            try
            {
                string Operation = Request.Form["Operation"];
                string LoginID = Request.Form["LoginID"];
                string Comment = Request.Form["Comment"];
                string LoginName = Request.Form["LoginName"];
                string PassWord = Request.Form["PassWord"];
                string Emplore = Request.Form["Emplore"];
                // Only "new" and "update" are recognized. Any other Operation, including a missing
                // one, gets the contact-administrator message.
                if (Operation == "new")
                {
                    // A new user is refused when RepeatLoginID reports one or more existing rows
                    // for this LoginID.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).RepeatLoginID(LoginID, DBName) > 0)
                    {
                        return Content("登录编号不可以重复！");
                    }
                    // Both branches pass the same fixed values 0 and "1" and differ only in
                    // Operation. Success means a positive return count.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewOrUpdateUser(Operation, 0, LoginID, LoginName, PassWord, Emplore, "1", Comment, DBName) > 0)
                    {
                        return Content("新增成功！");
                    }
                    else
                    {
                        return Content("新增失败！");
                    }
                }
                else if (Operation == "update")
                {
                    // An update skips the duplicate LoginID check and goes straight to
                    // NewOrUpdateUser.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewOrUpdateUser(Operation, 0, LoginID, LoginName, PassWord, Emplore, "1", Comment, DBName) > 0)
                    {
                        return Content("修改成功！");
                    }
                    else
                    {
                        return Content("修改失败！");
                    }
                }
                else
                {
                    return Content("操作异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is returned as the response
                // body.
                return Content(ex.ToString());
            }
        }


        /// <summary>
        /// 删除用户
        /// </summary>
        /// <returns></returns>
        public ActionResult DeleteUser()
        {
            try
            {
                // If LodinID is absent, calling ToString on null throws. int.Parse also throws
                // when Num is missing or not numeric. Both cases land in the catch, so the empty
                // check below only catches an empty LodinID.
                string LodinID = Request.Form["LodinID"].ToString();
                int Num = int.Parse(Request.Form["Num"]);
                if (!string.IsNullOrEmpty(LodinID))
                {
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteUserRights(LodinID, Num, DBName) > 0)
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
                    return Content("删除失败！");
                }
            }
            catch (Exception ex)
            {
                // Unlike NewOrUpdateUser, this handler returns only the exception message.
                return Content(ex.Message);
            }
        }


        #endregion

        #region 手机功能菜单授权
        public ActionResult WLTRightsSetting()
        {
            ViewBag.LoginID = Request["LoginID"];
            // Both tables are expected to have SortName and sort columns. The mobile tree and the
            // service tree are handled the same way.
            DataTable session1 = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTMobileTreeList(DBName);
            DataTable session2 = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTServTreeList(DBName);
            string str1 = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            // Each pair of strings is joined with commas and has no trailing comma. For example,
            // rows with SortName X and Y and sort A and B give "X,Y" and "A,B". An empty table
            // gives "". The name and value lists line up by position.
            for (int index = 0; index < session1.Rows.Count; ++index)
            {
                if (index == session1.Rows.Count - 1)
                {
                    str1 += session1.Rows[index]["SortName"].ToString();
                    str2 += session1.Rows[index]["sort"].ToString();
                }
                else
                {
                    str1 = str1 + session1.Rows[index]["SortName"].ToString() + ",";
                    str2 = str2 + session1.Rows[index]["sort"].ToString() + ",";
                }
            }
            for (int index = 0; index < session2.Rows.Count; ++index)
            {
                if (index == session2.Rows.Count - 1)
                {
                    str3 += session2.Rows[index]["SortName"].ToString();
                    str4 += session2.Rows[index]["sort"].ToString();
                }
                else
                {
                    str3 = str3 + session2.Rows[index]["SortName"].ToString() + ",";
                    str4 = str4 + session2.Rows[index]["sort"].ToString() + ",";
                }
            }
            // The view receives four parallel strings: mobile names and values, then service names
            // and values.
            ViewBag.mobilename = str1;
            ViewBag.mobilevalue = str2;
            ViewBag.sername = str3;
            ViewBag.servalue = str4;
            // WLTVERSION is always the fixed text "WLTGY" here.
            ViewBag.WLTVERSION = "WLTGY";
            // Fast holds whatever GetFastSetRightsGroup returns, for the view's quick rights-group
            // choice.
            ViewBag.Fast = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetFastSetRightsGroup(DBName);

            return View();
        }
        /// <summary>
        /// 手机权限设置分页列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTRightsTableList(int page, int pagesize)
        {
            try
            {
                int total = 0;
                StringBuilder sb = new StringBuilder();
                // The filter is a WHERE fragment using aliases a and b. Single quotes in each
                // value are doubled.
                if (!string.IsNullOrEmpty(Request["LoginID"]))
                {
                    sb.Append(" a.typeid_='" + Request["LoginID"].Replace("'", "''") + "'");
                }
                // If parid is missing, the filter uses sort 'A'. For example, LoginID u1 with no
                // parid gives " a.typeid_='u1' and b.sort='A'".
                if (!string.IsNullOrEmpty(Request["parid"]))
                {
                    sb.Append(" and b.sort='" + Request["parid"].Replace("'", "''") + "'");
                }
                else
                {
                    sb.Append(" and b.sort='A'");
                }
                // total is passed by reference. GetWLTRightsSetting fills it with the row count
                // for the pager, apart from the page of rows it returns.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTRightsSetting(page, pagesize, ref total, sb.ToString(), DBName);
                AjaxTableResult<Object> result = new AjaxTableResult<Object>();
                result.dTable = dt;
                result.Total = total;
                result.Result = true;
                // On success the client gets a JSON AjaxTableResult with dTable, Total and Result
                // true. On failure it gets only the exception message as plain text, not JSON.
                return Content(JsonConvert.SerializeObject(result));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 保存手机界面菜单授权
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateWLTRightsSetting()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["selval"]))
                {
                    StringBuilder strSql = new StringBuilder();
                    // selval is a comma-separated list of colon-separated triples. The parts are
                    // reordered: "x:y:z" calls AddFastSetRightsGroup("y", "x", "z"). An item with
                    // fewer than three parts throws IndexOutOfRangeException, and the catch
                    // returns that message.
                    string[] sellist = Request["selval"].Split(',');
                    foreach (string sellist_item in sellist)
                    {
                        string[] set = sellist_item.Split(':');
                        // Each call returns SQL text rather than running it, so every item's
                        // statement is gathered into one batch.
                        strSql.Append(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddFastSetRightsGroup(set[1].Replace("'", "''"), set[0].Replace("'", "''"), set[2].Replace("'", "''")));
                    }
                    // The whole batch runs in one UpdateFastSetRightsGroup call. A positive return
                    // is reported as saved.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateFastSetRightsGroup(strSql.ToString(), DBName) > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存失败！");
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
        /// <summary>
        /// 快捷权限组设置
        /// </summary>
        /// <returns></returns>
        public ActionResult FastRightsGroupSetting()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["id"]))
                {
                    StringBuilder strSql = new StringBuilder();
                    // id names a rights group. Its rows supply the LimitType values to grant.
                    DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRightsByRightsGroupId(Request["id"], DBName);
                    if (dt.Rows.Count > 0)
                    {
                        // The batch first sets limitvalue to '0' for every limit of this user. It
                        // then appends one AddFastSetRightsGroup statement with value "1" for each
                        // of the group's LimitType values, so earlier grants are cleared before
                        // the group's rights are applied. A missing LoginID becomes "".
                        strSql.Append(" update Belrator_UserLimit set limitvalue='0' where typeid_='" + (Request["LoginID"] ?? "").Replace("'", "''") + "' ; ");
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            strSql.Append(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddFastSetRightsGroup((Request["LoginID"] ?? "").Replace("'", "''"), dt.Rows[i]["LimitType"].ToString().Replace("'", "''"), "1"));
                        }
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateFastSetRightsGroup(strSql.ToString(), DBName) > 0)
                        {
                            return Content("权限组设置成功！");
                        }
                        else
                        {
                            return Content("权限组设置失败！");
                        }
                    }
                    else
                    {
                        // A group with no rows returns this message and runs no SQL, so the user's
                        // existing limits are left as they are.
                        return Content("该权限组无权限！");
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


    }
}
