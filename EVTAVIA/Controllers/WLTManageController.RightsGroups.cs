/*
 * Web actions for managing user access rights, rights groups, commodity groups and the auto
 * check-in settings with their member list. Each data action reads request or form values and
 * passes them, with DBName, to the data interface returned by
 * getPhoneInterfaceVersion(EditionName). It turns the outcome into a short text reply or a JSON
 * table payload. Table payloads share one shape: an AjaxTableResult whose dTable is the returned
 * DataTable, whose Total is the row count reported by the data layer, and whose Result is true.
 * Text replies are fixed strings such as "ok", "err" and "exist", or Chinese status messages, and
 * caught exceptions reply with their message or full text.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 修改物联通手机版权限
        /// <summary>
        /// Changes one right of one user for one item. pcode and userid must both be present, or
        /// the fixed error text is returned without touching data. "operation" selects which
        /// right-table update runs, and zt is mapped to the righttype value passed along.
        /// </summary>
        public ActionResult UpdateWLTMassageRights()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["pcode"]) && !string.IsNullOrEmpty(Request["userid"]))
                {
                    int count = 0;
                    string righttype = "";
                    String param = Request["operation"];
                    string pcode = Request["pcode"];
                    string userid = Request["userid"];
                    string zt = Request["zt"];
                    // All six branches share one zt mapping: "2" gives an empty righttype, while
                    // "1", "0", "", "null" and "undefined" give "2". Any other zt, and a missing
                    // zt (null matches none of the string tests), leaves righttype as "". Example:
                    // zt="1" with operation="bank" calls UpdateWLTBankRights with righttype "2".
                    if (param == "commodity")//修改商品权限
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                             righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTCommoditiesRights(EditionName, pcode, righttype, userid,DBName);
                    }
                    else if (param == "Companies")// 往来单位权限
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                             righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTCompaniesRights(EditionName, pcode, righttype, userid, DBName);
                    }
                    else if (param == "Warehouses")
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                             righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTWarehousesRights(EditionName, pcode, righttype, userid, DBName);
                    }
                    else if (param == "bank")
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                             righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTBankRights(EditionName, pcode, righttype, userid, DBName);
                    }
                    else if (param == "StaffMembers")
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                             righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTStaffMemberRights(EditionName, pcode, righttype, userid, DBName);
                    }
                    else//修改经营范围权限
                    {
                        if (zt == "2")
                        {
                            righttype = "";
                        }
                        else if (zt == "1")
                        {
                            righttype = "2";
                        }
                        else if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                        {
                            righttype = "2";
                        }
                        count = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTBranchRights(EditionName, pcode, righttype, userid, DBName);
                    }
                    // The success text is returned whatever count the update reported; only an
                    // exception changes the reply.
                    return Content("操作成功！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 商品组设置
        /// <summary>
        /// Applies a commodity group to the user named by LoginID: every commodity in the group
        /// gets righttype "2".
        /// </summary>
        public ActionResult FastCommoditiesGroupSetting()
        {
            try
            {
                // id is the commodity group id; without it nothing is read or written.
                if (!string.IsNullOrEmpty(Request["id"]))//商品组id
                {
                    string sql = string.Empty;
                    int count = 0;
                    DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCommoditiesByGroup(Request["id"], DBName);
                    // An empty group returns before the reset below, so the user's existing
                    // commodity rows are left as they are.
                    if (dt.Rows.Count > 0)
                    {
                        // Sets RState to '0' on every Belrator_PRight row whose etypeid is the
                        // LoginID before any grants, so the loop below works on top of a zeroed
                        // state. Single quotes are doubled to keep the id inside the SQL literal,
                        // and a missing LoginID becomes an empty string here.
                        sql += " update Belrator_PRight set RState='0' where etypeid='" + (Request["LoginID"] ?? "").Replace("'", "''") + "' ; ";
                        global::DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
                        // Each commodity's typeid gets righttype "2", the same value zt="1"
                        // produces in UpdateWLTMassageRights. count only tallies updates that
                        // reported rows; the reply is the success text either way.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTCommoditiesRights(EditionName, dt.Rows[i]["typeid"].ToString(), "2", Request["LoginID"], DBName) > 0)
                            {
                                count++;
                            }
                        }
                        return Content("商品组设置成功！");
                    }
                    return Content("该商品组为空！");
                }
                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 批量复制权限
        /// <summary>
        /// Opens the copy-rights page with the source user's LoginID and LoginName placed in
        /// ViewBag.
        /// </summary>
        public ActionResult WLTCopyRights()
        {
            ViewBag.LoginID = Request["LoginID"];
            ViewBag.LoginName = Request["LoginName"];
            return View();
        }
        public ActionResult GetWLTCopyRightsList()
        {
            try
            {
                StringBuilder strWhere = new StringBuilder();
                // The filter starts with "and" and is handed over as a where fragment. It drops
                // the source user (quotes doubled) and the account whose loginname is the
                // super-user name. Total is simply the returned row count, so this list is not
                // paged.
                strWhere.Append("and a.loginid != '" + (Request["LoginID"] ?? "").Replace("'", "''") + "' and a.loginname != '超级用户'");
                DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCopyRightsList(strWhere.ToString(), DBName);
                AjaxTableResult<object> rd = new AjaxTableResult<object>();
                rd.Result = true;
                rd.dTable = dt;
                rd.Total = dt.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        public ActionResult SaveWLTCopyRights()
        {
           try
           {
               // sel is a comma-separated list of target ids, and LoginID is the source user, held
               // in eted. Each of mobile, basic and price switches its option on when it has any
               // non-empty value.
               if (!string.IsNullOrEmpty(Request["sel"]) && !string.IsNullOrEmpty(Request["LoginID"]))
               {
                   string[] s = Request["sel"].Split(',');
                   String eted = Request["LoginID"];
                   string mobile = Request["mobile"]; //复制物联通手机版权限
                   string basic = Request["basic"]; //复制经营范围
                   string price = Request["price"];//复制商品价格
                   int count = 0;
                   // For every target id, each enabled option is one data call made with (target,
                   // source), in this order: DeleteWLTRights for mobile, CopyWLTBasicRights for
                   // basic, UpdateWLTPriceRights for price. Example: sel="u1,u2" with mobile and
                   // price set makes four calls.
                   for (int i = 0; i < s.Length; i++)
                   {
                       if (!string.IsNullOrEmpty(mobile))
                       {
                           if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteWLTRights(s[i], eted, DBName) > 0)
                           {
                               count++;
                           } 
                       }
                       if (!string.IsNullOrEmpty(basic))
                       {
                           if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).CopyWLTBasicRights(s[i], eted, DBName) > 0)
                           {
                               count++;
                           }
                       }
                       if (!string.IsNullOrEmpty(price))
                       {
                           if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTPriceRights(s[i], eted, DBName) > 0)
                           {
                               count++;
                           }
                       }
                   }
                   // count > 0 is the only success test, so one call reporting rows is enough for
                   // the completion text; zero across all calls gives the failure text.
                   if (count > 0)
                   {
                       return Content("复制权限完成！");
                   }
                   return Content("复制权限失败！");
               }
               return Content("处理异常，请联系管理员！");
           }
           catch (Exception ex)
           {
               return Content(ex.Message);
           }
        }
        #endregion

        #region 启用选中,停用选中,确认线上选中
        /// <summary>
        /// The three form fields are passed unchanged to the data layer, and a missing field
        /// arrives as null. OperationType selects among enabling, stopping or confirming online
        /// status for the selection. Success means the call reported more than zero rows.
        /// </summary>
        public ActionResult OnlineVerificationAndRevOrStop()
        {
            try
            {
                string loginsetOrIsStop = Request.Form["loginsetOrIsStop"];
                string LoginID = Request.Form["LoginID"];
                string OperationType = Request.Form["OperationType"];
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).OnlineVerificationAndRevOrStop(loginsetOrIsStop, LoginID, OperationType, DBName) > 0)
                {
                    return Content("操作成功！");
                }
                return Content("操作失败！");
            }
            catch(Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion

        #region 权限组设置
        public ActionResult RightsGroupSetting()
        {
            return View();
        }
        /// <summary>
        /// Pages through rights groups. TotalRows is filled by the data call through ref and is the
        /// full count the grid needs, not the size of this page. There is no try/catch here, so a
        /// failure surfaces as an MVC error rather than a text reply.
        /// </summary>
        public ActionResult GetRightsGroup(int pagesize,int page)
        {
            int TotalRows = 0;
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRightsGroup(DBName, pagesize,page, ref TotalRows);
            AjaxTableResult<object> rd = new AjaxTableResult<object>();
            rd.dTable = dt;
            rd.Total = TotalRows;
            rd.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
        }

        public ActionResult NewGroupUserRights()
        {
            return View();
        }

        /// <summary>
        /// ExistLimitGroup returning true for limitCode and limitName stops the insert with
        /// "exist". Otherwise the reply is "ok" if AddLimitGroup returns true and "err" if it
        /// returns false.
        /// </summary>
        public ActionResult AddLimitGroup(string limitCode, string limitName, string comment)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ExistLimitGroup(limitCode, limitName, DBName))
            {
                return Content("exist");
            }
            else
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddLimitGroup(limitCode, limitName, comment, DBName))
                {
                    return Content("ok");
                }
            }
            return Content("err");
        }

        /// <summary>
        /// 权限组编辑
        /// </summary>
        /// <param name="LimitId">编辑时需要指定权限组ID</param>
        /// <param name="limitCode"></param>
        /// <param name="limitName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public ActionResult EditLimitGroup(string LimitId, string limitCode, string limitName, string comment)
        {
            // The existence check here also receives LimitId. The reply protocol is the same as in
            // AddLimitGroup: exist, ok or err.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ExistEditLimitGroup(LimitId, limitCode, limitName, DBName))
            {
                return Content("exist");
            }
            else
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).EditLimitGroup(LimitId, limitCode, limitName, comment, DBName))
                {
                    return Content("ok");
                }
            }
            return Content("err");
        }

        /// <summary>
        /// Replies "ok" or "err" straight from the boolean result of the delete.
        /// </summary>
        public ActionResult DelLimitGroup(string limitId)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelLimitGroup(limitId, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }

        /// <summary>
        /// Pages the entries set on the rights group given by LimitId, with the same paged payload
        /// as GetRightsGroup.
        /// </summary>
        public ActionResult GetLimitGroupSet(int pagesize, int page, string LimitId)
        {
            int TotalRows = 0;
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLimitGroupSet(pagesize, page, LimitId, ref TotalRows, DBName);
            AjaxTableResult<object> rd = new AjaxTableResult<object>();
            rd.dTable = dt;
            rd.Total = TotalRows;
            rd.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
        }
        #endregion

        #region 权限组下设商品
        public ActionResult SelectGroupUserRights()
        {
            return View();
        }
        /// <summary>
        /// 获取权限树
        /// </summary>
        /// <returns></returns>
        public ActionResult GetTree()
        {
            // Sorts A to F form the first root node of the tree. group by collapses the rows to
            // one per Sort and SortName pair, and only rows with Deleted='0' count.
            string sql = @"select Sort,SortName from 
                    Belrator_UserLimitType 
                    where 
                    Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')
                    group by Sort,Sortname ORDER by sort";
            // The tree JSON is assembled as text: an opening bracket, the first root node, a
            // comma, the second root node and a closing bracket. It therefore parses only if each
            // DataTableToTreeNode call yields one JSON value.
            string DataToTreeNode = "[" + DataToJson.DataTableToTreeNode(global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTreeTabel(DBName, sql), "物联通手机版权限");
            // Sorts G to K form the second root node.
            sql = @"select Sort,SortName from 
                    Belrator_UserLimitType 
                    where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')  
                    group by Sort,Sortname ORDER by sort";
            DataToTreeNode = DataToTreeNode + "," + DataToJson.DataTableToTreeNode(global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTreeTabel(DBName, sql), "物联通服务端权限") + "]";
            // Parsing the text back into objects lets Json serialize real structure instead of a
            // quoted string. Json is called without JsonRequestBehavior.AllowGet, so MVC refuses
            // this result for GET requests.
            System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            return Json(jss.DeserializeObject(DataToTreeNode));
        }
        /// <summary>
        /// Pages the right types of one Sort, with LimitId passed along with the sort and paging
        /// values.
        /// </summary>
        public ActionResult GetBelrator_UserLimitType(string sort, int pagesize, int page,string LimitId)
        {
            int TotalRows = 0;
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBelrator_UserLimitType(sort, DBName, ref TotalRows, pagesize, page, LimitId);
            AjaxTableResult<object> rd = new AjaxTableResult<object>();
            rd.dTable = dt;
            rd.Total = TotalRows;
            rd.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
        }
        /// <summary>
        /// Sets one value on a rights group, passing Sort along with LimitType, and replies "ok" or
        /// "err".
        /// </summary>
        public ActionResult UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType)
        {
            if (!global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateLimitGroupSet(LimitValue, LimitId, Sort, LimitType, DBName))
            {
                return Content("err");
            }
            else
            {
                return Content("ok");
            }
        }
        /// <summary>
        /// Same reply as UpdateLimitGroupSet, but no Sort is passed; the values go straight to
        /// UpdateLimitGroupSetList.
        /// </summary>
        public ActionResult UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType)
        {
            if (!global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateLimitGroupSetList(LimitValue, LimitId, LimitType, DBName))
            {
                return Content("err");
            }
            else
            {
                return Content("ok");
            }
        }
        #endregion

        #region 商品组设置
        public ActionResult CommodityGroupSetting()
        {
            return View();
        }

        /// <summary>
        /// Pages commodity groups, with the payload shape of GetRightsGroup.
        /// </summary>
        public ActionResult GetPtypeGroup(int pagesize, int page)
        {
            int TotalRows = 0;
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeGroup(pagesize, page, ref TotalRows, DBName);
            AjaxTableResult<object> rd = new AjaxTableResult<object>();
            rd.dTable = dt;
            rd.Total = TotalRows;
            rd.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
        }

        /// <summary>
        /// Pages the commodities assigned to the group selected by ptypeCode.
        /// </summary>
        public ActionResult GetPtypeGroupSet(string ptypeCode, int pagesize, int page)
        {
            int TotalRows = 0;
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeGroupSet(ptypeCode, pagesize, page, ref TotalRows, DBName);
            AjaxTableResult<object> rd = new AjaxTableResult<object>();
            rd.dTable = dt;
            rd.Total = TotalRows;
            rd.Result = true;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
        }

        /// <summary>
        /// InsertCheckPtypeCode returning true stops the insert with "exist". Otherwise the reply
        /// is "ok" or "err" from AddPtypeGroup.
        /// </summary>
        public ActionResult AddPtypeGroup(string ptypeCode, string ptypeName, string comment)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).InsertCheckPtypeCode(ptypeCode, ptypeName, DBName))
            {
                return Content("exist");
            }
            else
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddPtypeGroup(ptypeCode, ptypeName, comment, DBName))
                {
                    return Content("ok");
                }
            }
            return Content("err");
        }

        /// <summary>
        /// 编辑商品组
        /// </summary>
        /// <param name="ptypeId">编辑时需要指定ptypeID</param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public ActionResult EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment)
        {
            // Same exist/ok/err protocol as AddPtypeGroup, except the check also receives ptypeId.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).EditCheckPtypeCode(ptypeId, ptypeCode, ptypeName, DBName))
            {
                return Content("exist");
            }
            else
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).EditPtypeGroup(ptypeId, ptypeCode, ptypeName, comment, DBName))
                {
                    return Content("ok");
                }
            }
            return Content("err");
        }

        /// <summary>
        /// Replies "ok" or "err" straight from the boolean result of DelPtypeGroup.
        /// </summary>
        public ActionResult DelPtypeGroup(string ptypeId)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPtypeGroup(ptypeId, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }
        #endregion

        #region 商品组下设商品
        public ActionResult SelectCommodity()
        {
            return View();
        }

        /// <summary>
        /// Adds commodityBtypeid to commodity group ptypeid, replying "ok" only when
        /// AddPtypeGroupSet returns true.
        /// </summary>
        public ActionResult AddPtypeGroupSet(string ptypeid, string commodityBtypeid)
        {
            if (!global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddPtypeGroupSet(ptypeid, commodityBtypeid, DBName))
            {
                return Content("err");
            }
            else
            {
                return Content("ok");
            }
        }

        /// <summary>
        /// Removes commodity typeid from group ptypeId, with the same ok/err reply.
        /// </summary>
        public ActionResult DelPtypeGroupSet(string ptypeId, string typeid)
        {
            if (!global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPtypeGroupSet(ptypeId, typeid, DBName))
            {
                return Content("err");
            }
            else
            {
                return Content("ok");
            }
        }
        #endregion

        #region 物联通手机版考勤管理
        /// <summary>
        /// Only the first row of each of the three tables is read. When a table is null or empty,
        /// its TempData keys are not set, so the view must cope with absent values. Any exception
        /// replies with the exception's full text instead of the view.
        /// </summary>
        public ActionResult AutoCheckIn()
        {
            try
            {
                DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetALLAutoCheckInList(DBName);
                DataTable TimeBucket = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTimeSpanSign(DBName);
                DataTable Timeset = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTimeset(DBName);
                if (dt != null && dt.Rows.Count > 0)
                {
                    TempData["signweeks"] = dt.Rows[0]["SignWeeks"];
                }
                if (TimeBucket != null && TimeBucket.Rows.Count > 0)
                {
                    TempData["typevalues"] = TimeBucket.Rows[0]["typevalues"];
                }
                if (Timeset != null && Timeset.Rows.Count > 0)
                {
                    TempData["signbegindate"] = Timeset.Rows[0]["SignBeginDate"];
                    TempData["signenddate"] = Timeset.Rows[0]["SignEndDate"];
                }
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
            return View();
        }
        public ActionResult SaveAutoCheckInSetting()
        {
            try
            {
                // weeks arrives as form-encoded text. Removing "cbradios=" and turning "&" into
                // "," gives a comma list, e.g. "cbradios=1&cbradios=3" becomes "1,3". A missing
                // weeks field makes Replace throw, and the catch turns that into the exception
                // text.
                string wk = Request.Form["weeks"].Replace("cbradios=", "").Replace("&", ",");
                // The three saves run in order, and && stops at the first one reporting zero rows.
                // Later settings are then not written, and the reply is the failure text.
                // UpdateTimeset receives begindate and enddate joined as "begin,end".
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).updatedata(Request.Form["begindate"], Request.Form["enddate"], wk, DBName) > 0
                    && global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateTimeset(Request.Form["begindate"] + "," + Request.Form["enddate"], DBName) > 0
                    && global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateTimeSpanSign(Request.Form["typevalues"], DBName) > 0)
                {
                    return Content("保存成功！");
                }
                else
                {
                    return Content("保存失败！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        #region 人员管理
        /// <summary>
        /// Pages check-in members; the data call takes page before pagesize.
        /// </summary>
        public ActionResult GetAutoCheckInPersonList(int pagesize, int page)
        {
            try
            {
                int totalcount = 0;
                DataTable CheckInPersonList = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAutoCheckInList(page, pagesize, ref totalcount, DBName);
                AjaxTableResult<object> rd = new AjaxTableResult<object>();
                rd.dTable = CheckInPersonList;
                rd.Total = totalcount;
                rd.Result = true;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// Removes the check-in member given by the form's LoginID and Num, succeeding when more
        /// than zero rows changed.
        /// </summary>
        public ActionResult DeleteCheckInPerson()
        {
            try
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteAutoCheckInPerson(Request.Form["LoginID"], Request.Form["Num"], DBName) > 0)
                {
                    return Content("删除成功！");
                }
                else
                {
                    return Content("删除失败！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        public ActionResult NewCheckInPerson()
        {
            // Builds cplist: the LoginIDs of all current check-in members joined by commas with no
            // trailing comma, e.g. rows u1, u2, u3 give "u1,u2,u3". An empty table gives "". The
            // view gets the list through ViewBag.
            DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetALLAutoCheckInList(DBName);
            string cplist = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i == dt.Rows.Count - 1)
                {
                    cplist += dt.Rows[i]["LoginID"].ToString() + "";
                }
                else
                {
                    cplist += dt.Rows[i]["LoginID"].ToString() + ",";
                }
            }
            ViewBag.cplist = cplist;
            return View();
        }
        public ActionResult GetNewCheckInPersonList(int page, int pagesize, string personid, string personname)
        {
            try
            {
                int TotalRows = 0;
                StringBuilder strWhere = new StringBuilder();
                // Every search excludes FULLNAME 'SuperUser'. The optional id and name terms are
                // contains-matches with quotes doubled; % and _ typed by the user still act as
                // LIKE wildcards.
                strWhere.Append(" AND FULLNAME!='SuperUser' ");
                if (!string.IsNullOrEmpty(personid))
                {
                    strWhere.Append(" AND A.LOGINID LIKE '%" + personid.Replace("'", "''") + "%' ");
                }
                if (!string.IsNullOrEmpty(personname))
                {
                    strWhere.Append(" AND A.LOGINNAME LIKE '%" + personname.Replace("'", "''") + "%' ");
                }
                DataTable StaffMembersTable = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetNewAutoCheckInPersonList(page, pagesize, ref TotalRows, strWhere.ToString(), DBName);
                AjaxTableResult<object> rd = new AjaxTableResult<object>();
                rd.dTable = StaffMembersTable;
                rd.Result = true;
                rd.Total = TotalRows;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(rd));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        public ActionResult UpdateNewCheckInPerson()
        {
            try
            {
                // Saving runs only when Operation is empty or missing; any other Operation value
                // gets the fixed error reply without a save. The empty value is what reaches
                // UpdateAutoCheckInPerson below.
                if (string.IsNullOrEmpty(Request.Form["Operation"]))
                {
                    string loginid = Request.Form["loginid"];
                    string loginname = Request.Form["loginname"];
                    // loginid and loginname are parallel comma lists: position i of one pairs with
                    // position i of the other, so they must have the same number of entries.
                    string[] arrloginid = loginid.Split(',');
                    string[] arrloginname = loginname.Split(',');
                    List<string> list = arrloginid.ToList();
                    List<string> list1 = arrloginname.ToList();
                    // Ids already recorded (isrecord above zero) are removed from both lists
                    // together, the arrays are rebuilt, and i steps back so the item that moved
                    // into slot i is checked. Example: with "a,b,c" and b recorded, b goes at i=1,
                    // the arrays become [a,c], and i=1 is tested again against c.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).isrecord(arrloginid[i], DBName) > 0)
                        {
                            list.RemoveAt(i);
                            list1.RemoveAt(i);
                            arrloginid = list.ToArray();
                            arrloginname = list1.ToArray();
                            i--;
                        }

                    }
                    // If every submitted id was already recorded, nothing is left to insert, and
                    // success is reported without calling the update.
                    if (!string.IsNullOrEmpty(loginid) && list.Count <= 0)
                    {
                        return Content("保存成功！");
                    }
                    // arrloginid and arrloginname here hold only ids not yet recorded; success
                    // needs more than zero rows.
                    if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateAutoCheckInPerson(Request.Form["Operation"], arrloginid, arrloginname, DBName) > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存失败！");
                    }
                }
                return Content("保存异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        #endregion
        #endregion
    }
}
