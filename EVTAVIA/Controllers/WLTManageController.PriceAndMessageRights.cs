/*
 * Serves the IoT (物联通) price-rights and message-rights pages, plus the JSON endpoints those pages
 * call. Each data action gets a data-access object from
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) and loads a DataTable for the
 * request's LoginID and DBName. The paged selectors copy one window of rows into a cloned, empty
 * table. They then serialize an AjaxTableResult with Json.NET, where Total is the full row count.
 * Any exception inside an action's try block is caught, and its message is returned as plain
 * content instead of JSON, so callers must tell the two replies apart.
 */
using DBUtility.WEBEditionName;
using Model;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Web.UI;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 物联通权限设置
        /// </summary>
        /// <returns></returns>
        public ActionResult WLTPriceRightsSetting()
        {
            // The LoginID from the query or form is passed to the view, so the page's later AJAX
            // calls can send it back as Request["LoginID"].
            ViewBag.LoginID=Request["LoginID"];
            return View();
        }

        /// <summary>
        /// 获取物联通权限列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetPriceRightsList()
        {
            try
            {
                // Loads the whole rights list for the login in one call. Unlike the selectors
                // below, it does no paging: every row is serialized.
                DataTable dt= WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTPriceRightsList(Request["LoginID"], DBName);
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();                                               
                ajaxResult.Result = true;
                ajaxResult.dTable = dt;
                // Total equals the number of rows sent, because this action returns the full
                // table.
                ajaxResult.Total = dt.Rows.Count;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {

                // A failure returns only the exception text, not an AjaxTableResult, so the client
                // gets no Result flag in that case.
                return Content(ex.Message.ToString());
            }
        }
       /// <summary>
       /// 更新物联通权限
       /// </summary>
       /// <returns></returns>
        public ActionResult UpdateWLTPriceRights()
        {
            try
            {
                // An empty or missing selval makes no update calls and returns the generic
                // "contact the administrator" message.
                if (!string.IsNullOrEmpty(Request["selval"]))
                {
                    int result = 0;
                    // selval is a comma-separated list of code:type pairs. For example,
                    // "A01:1,B02:2" gives two update calls, one per pair, in the order they
                    // appear.
                    foreach (string sel in Request["selval"].Split(','))
                    {
                        // A pair with no colon leaves CodeType with one element, so CodeType[1]
                        // throws. Pairs already written stay updated, and the outer catch returns
                        // the exception message.
                        string[] CodeType = sel.Split(':');
                        // Each pair is saved on its own for the same LoginID and operation value.
                        // A positive return counts as one saved row.
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWLTPriceRights(Request["LoginID"], CodeType[0], CodeType[1], Request["operation"], this.DBName) > 0)
                        {
                            result++;
                        }
                    }
                    // Reports success if at least one pair updated. With "A:1,B:2", where only A
                    // updates, result is 1 and the reply is still "保存成功！".
                    if (result > 0)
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
                    // Reached only when selval is absent or empty.
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {

                // Any exception, including a pair without a colon, ends the loop and returns the
                // message text. Later pairs in the list are not processed.
                return Content(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 物联通消息设置
        /// </summary>
        /// <returns></returns>
        public ActionResult WLTMessageRightsSetting()
        {
            // Sets view flags, including the edition checks below, which use opposite value
            // meanings: IsClothing returns 0 for a listed edition, while IsDistribution returns 1.
            ViewBag.IsFzLimit = IsFzLimit();
            ViewBag.LoginID=Request["LoginID"];
            ViewBag.isClothing = IsClothing(EditionName);        //判断是否是服装版本
            ViewBag.isdistribution = IsDistribution(EditionName); //判断当前版本的连接ID是否支持配送 
            // A fast-commodities table is loaded for the current database and passed to the view
            // through ViewBag.Fast.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetFastCommodities(DBName);
            ViewBag.Fast = dt;
            return View();
        }



        #region 判断当前版本是否支持服装
        /// <summary>
        /// 判断当前版本是否支持服装
        /// </summary>
        /// <returns></returns>
        public int IsClothing(string EditionName)
        {
            // Here 0 means a clothing edition and 1 means not. Callers must read the value with
            // that polarity, the reverse of IsDistribution.
            int isClothing = 1;  //默认为1表示不支持服装
            // The match is exact and case-sensitive. A null or unlisted edition name falls to
            // default and yields 1. All 19 labels below share one body that returns 0.
            switch (EditionName)
            {
                case "FZBANV30":   //微服装中型
                case "FZNetII90":  //微服装网络版
                case "FZNetII92":  //微服装网络版-出入式
                case "FZBANV58":   //微服装中型-出入式 
                case "FZNetII93":  //微服装网络版28天可试用-出入式
                case "FZSIIV30":   //微服装单机版
                case "FZSIIV80":   //微服装单机版-出入式
                case "FZNetII64":  //网络版
                case "FZNetII66":  //网络版无箱号
                case "FZNetII81":  //二期网络版+盘点+调价+库存
                case "FZBANV55":   //物联通微信
                case "FZNetII95":  //物联通微信有微商
                case "FZSIIV54":   //新差额政策
                case "FZSIIV87":   //微服装单机版16天免费使 
                case "FZSIIV88":   //微信
                case "FZNetII96":  //微服装网络版16天免费使用
                case "FZPJ55":    //门店系统 
                case "FZNetII97":    //专业配件
                case "FZPJ58":         //校服管理系统
                    // Every listed edition ends here with 0.
                    isClothing = 0;
                    break;
                default:
                    isClothing = 1;
                    break;
            }
            return isClothing;
        }
        #endregion



        #region 判断当前版本是否支持配送
        /// <summary>
        /// 判断当前版本是否支持配送
        /// </summary>
        /// <returns></returns>
        public int IsDistribution(string EditionName)
        {
            // Here 1 means delivery is supported and 0 means it is not. An unmatched or null
            // edition keeps 0 through the default branch.
            int isdistribution = 0;  //默认为0表示不支持配送
            // There are 19 labels: 11 FZ editions and 8 ERPA8Top editions. An edition can be in
            // both lists, such as FZNetII90, which gets 0 from IsClothing and 1 here.
            switch (EditionName)
            {
                case "FZBANV30":   //微服装中型
                case "FZNetII90":  //微服装网络版
                case "FZNetII92":  //微服装网络版-出入式
                case "FZBANV58":   //微服装中型-出入式 
                case "FZNetII93":  //微服装网络版28天可试用-出入式
                case "FZNetII64":  //网络版
                case "FZNetII66":  //网络版无箱号
                case "FZNetII81":  //二期网络版+盘点+调价+库存
                case "FZNetII95":  //物联通微信有微商
                case "FZNetII96":  //微服装网络版16天免费使用
                case "FZNetII97":  //专业配件
                case "ERPA8Top90":
                case "ERPA8Top91":
                case "ERPA8Top92":
                case "ERPA8Top95":
                case "ERPA8Top96":
                case "ERPA8Top97":
                case "ERPA8Top98":
                case "ERPA8Top981":
                    // Only the listed editions report delivery support.
                    isdistribution = 1;
                    break;
                default:
                    isdistribution = 0;
                    break;
            }
            return isdistribution;
        }
        #endregion


        /// <summary>
        /// 获取物联通商品表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTCommoditiesSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                // An empty parid, or the literal text "undefined" sent by the client script, is
                // treated as no parent, so the top level is queried.
                if (!string.IsNullOrEmpty(Request["parid"])&&Request["parid"]!="undefined")
                {
                    parid = Request["parid"];
                }
                else
                {
                    parid = "";
                }
                // The full commodity list for the parent and login is loaded before paging, so the
                // whole set is read on every page request.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCommoditiesRightsList("", "", parid, Request["LoginID"], DBName);
                // Clone copies only the columns, so rows from the window can be added with
                // matching ItemArray layouts.
                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // page is used as a starting row index, not a page number. With page=20,
                // pagesize=10 and 25 rows, rows 20 to 24 are copied. A page at or past the row
                // count gives an empty table, and a negative page throws in the catch below.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                // Total is the unpaged row count, so the client can size its pager while dTable
                // holds only the current window.
                ajaxResult.Total = dt.Rows.Count;                
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                // Errors return the bare exception message instead of the JSON wrapper.
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 获取物联通往来单位表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTCompaniesSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                // The same parent rule as the commodity selector: a missing parid or "undefined"
                // means the top level.
                if (!string.IsNullOrEmpty(Request["parid"]) && Request["parid"] != "undefined")
                {
                    parid = Request["parid"];
                }
                else
                {
                    parid = "";
                }
                // Loads all counterparty rows for the parent and login before paging in memory.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWTCompaniesRights("", "", parid, Request["LoginID"], DBName);

                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // The same window as the commodity selector: rows from index page up to
                // page+pagesize−1, capped by the row count.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                ajaxResult.Total = dt.Rows.Count;
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 获取物联通仓库表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTWarehousesSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                // The parent filter is handled the same way as in the other selectors: empty or
                // "undefined" becomes "".
                if (!string.IsNullOrEmpty(Request["parid"]) && Request["parid"] != "undefined")
                {
                    parid = Request["parid"];
                }
                else
                {
                    parid = "";
                }
                // Loads every warehouse row for the parent and login; paging happens below.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTWarehousesRights("", "", parid, Request["LoginID"], DBName);

                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // Copies at most pagesize rows starting at index page into the cloned table.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                ajaxResult.Total = dt.Rows.Count;
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 获取物联通财务科目表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTBankSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                string typeid = "";
                // This selector does not filter "undefined", so that text would be passed through
                // as a parent id.
                if (!string.IsNullOrEmpty(Request["parid"]))
                {
                    parid = Request["parid"];
                }
                // typeid is read only when parid is present. A typeid sent without parid stays "".
                if (!string.IsNullOrEmpty(Request["parid"]))
                {
                    typeid = Request["typeid"];
                }                
                // The argument order differs from the other loaders: typeid, LoginID, parid, then
                // an empty flag value. WLTMessageReturn passes "1" in that last position when
                // listing sub-accounts.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBankRights(typeid, Request["LoginID"], parid, "", DBName);
                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // The same in-memory paging as the other selectors. Total below still reports
                // every account row.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                ajaxResult.Total = dt.Rows.Count;
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 获取物联通职员信息表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTStaffMembersSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                // A missing parid or "undefined" gives "", which this loader takes as the top
                // level.
                if (!string.IsNullOrEmpty(Request["parid"]) && Request["parid"] != "undefined")
                {
                    parid = Request["parid"];
                }
                else
                {
                    parid = "";
                }
                // Staff rights take only a parent id and login, with no leading empty arguments.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTStaffMemberRights(parid, Request["LoginID"], DBName);
                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // Builds the requested window from index page, capped both by pagesize and by the
                // row count.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                ajaxResult.Total = dt.Rows.Count;
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }



        /// <summary>
        /// 获取词典表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetWLTBranchSelector(int page, int pagesize)
        {
            try
            {
                string parid = "";
                if (!string.IsNullOrEmpty(Request["parid"]) && Request["parid"] != "undefined")
                {
                    parid = Request["parid"];
                }
                else
                {
                    // Unlike the other selectors, the default parent here is "00000" rather than
                    // "".
                    parid = "00000";
                }
                // Loads the whole dictionary list under the chosen parent before paging.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBranchList("", "", parid, Request["LoginID"], DBName);

                DataTable dt2 = dt.Clone();
                AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                // Copies rows from index page to page+pagesize−1 when they exist, so a short last
                // page just holds fewer rows.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dt2.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxResult.dTable = dt2;
                ajaxResult.Total = dt.Rows.Count;
                ajaxResult.Result = true;
                return Content(JsonConvert.SerializeObject(ajaxResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 消息查询返回json
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult WLTMessageReturn(int page, int pagesize)
        {           
            try
            {
                // Both loginid and parid must be non-empty. Otherwise no query runs and the
                // generic error text is returned instead of JSON.
                if (!string.IsNullOrEmpty(Request["loginid"]) && !string.IsNullOrEmpty(Request["parid"]))
                {
                    string parid = Request["parid"];
                    string operatorid = Request["loginid"];                    
                    DataTable dt = new DataTable();           

                    #region  商品(除服装中转仓外)1BDGOODS
                    // The operation value selects the data set with an exact, case-sensitive
                    // comparison. Any value that matches none of the five names, including a
                    // missing one, falls to the dictionary branch at the end.
                    if (Request["operation"] == "commodity")
                    {
                        if (parid.Length == 0)  //父节点:商品目录
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCommoditiesRightsList("", "", "", operatorid, DBName);
                        }
                        // parid works as a tree path made of 5-character segments. A single
                        // segment marks a top-level node, and longer values are handled in the
                        // else branch.
                        if (parid.Length == 5) //前5位是父节点
                        {
                            // The root id "00000" lists the top level (parent ""). Any other
                            // single segment, such as "00003", queries with parent "00000".
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCommoditiesRightsList("", "", "", operatorid, DBName);
                            }
                            else
                            {
                                // For any 5-character id except "00000", the children of "00000"
                                // are listed, not the children of the given id.
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCommoditiesRightsList("", "", "00000", operatorid, DBName);
                            }                            
                            parid = "";
                        }
                        else  //商品详细信息
                        {
                            try
                            {
                                // Drops the last 5-character segment to get the parent path. For
                                // example, "0000100002" becomes "00001".
                                parid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch (Exception)
                            {
                                // A parid of 1 to 4 characters makes Substring get a negative
                                // length and throw. The catch resets the parent to "", so the
                                // top-level list is returned.
                                parid = "";                                
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCommoditiesRightsList("", "", parid, operatorid, DBName);
                        }
                    }
                   #endregion

                    #region  往来单位1DWNAME
                    else if (Request["operation"] == "Companies")
                    {
                        // The same path rules as the commodity branch, applied to counterparties.
                        if (parid.Length == 0)  //父节点:单位目录
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWTCompaniesRights("", "", "", operatorid, DBName);
                        }
                        // "00000" lists the top level. Other single segments list the children of
                        // "00000".
                        if (parid.Length == 5) //前5位是父节点
                        {
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWTCompaniesRights("", "", "", operatorid, DBName);
                            }
                            else
                            {
                                // Every 5-character id except the root is queried under parent
                                // "00000".
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWTCompaniesRights("", "", "00000", operatorid, DBName);
                            }                            
                            parid = "";
                        }
                        else  //单位详细信息
                        {
                            try
                            {
                                // Removes the trailing 5-character segment. "0000400011" becomes
                                // "00004", and ids shorter than 5 characters fall to "" through
                                // the catch.
                                parid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch (Exception)
                            {
                                parid = "";                                
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWTCompaniesRights("", "", parid, operatorid, DBName);
                            
                        }
                    }
                    #endregion

                    #region  仓库1HOUSE 
                    else if (Request["operation"] == "Warehouses")
                    {
                        // Warehouses follow the same 5-character path scheme as commodities and
                        // counterparties.
                        if (parid.Length == 0)  //父节点:仓库目录
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTWarehousesRights("", "", "", operatorid, DBName);
                        }
                        if (parid.Length == 5) //前5位是父节点
                        {
                            // The root id lists the top level. Any other single segment lists the
                            // children of "00000".
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTWarehousesRights("", "", "", operatorid, DBName);
                            }
                            else
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTWarehousesRights("", "", "00000", operatorid, DBName);
                            }                            
                            parid = "";
                        }
                        else  //仓库详细信息
                        {
                            try
                            {
                                // The parent path is the id without its last 5 characters, with ""
                                // when the id is too short to cut.
                                parid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch (Exception)
                            {
                                parid = "";                              
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTWarehousesRights("", "", parid, operatorid, DBName);
                            
                        }
                    }
                    #endregion

                    #region  财务科目1BANKCODE
                    else if (Request["operation"] == "bank")
                    {
                        string typeid = "";
                        string val = "";//出参：0代表仅显示科目，1代表显示科目下级科目，空则仅显示科目；
                        // Accounts use typeid for the parent path and val for the depth flag.
                        // parid itself is passed on to the loader, unlike in the other branches.
                        if (parid.Length == 0) 
                        {
                            typeid = "";
                            val = "";
                        }
                        else if (parid.Length == 5)  //前5位父节点
                        {
                            // The three ids "00000", "00002" and "00004" are queried with an empty
                            // typeid. Every other 5-character id is queried with typeid "00000".
                            if (parid == "00000" || parid == "00002" || parid == "00004")
                            {
                                typeid = "";
                                val = "";
                            }
                            else
                            {
                                // For a single-segment id outside those three, such as "00001",
                                // typeid "00000" is sent with an empty val.
                                typeid = "00000";
                                val = "";
                            }                            
                        }
                        else  //前5位是父节点
                        {
                            try
                            {
                                // For a longer id, typeid is the id without its last segment. For
                                // example, "0000200001" gives typeid "00002", and the full id
                                // stays in parid.
                                typeid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch
                            {
                                // When the id is too short to cut, the catch clears parid instead
                                // of typeid, so both go out as "" while val is still set to "1".
                                parid = "";                                
                            }
                            // Per the comment above, "1" asks for the account together with its
                            // subordinate accounts. That is only requested for ids longer than one
                            // segment.
                            val = "1";
                        }

                        // Makes one call for every account case, with parid unchanged except in
                        // the short-id catch.
                        dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBankRights(typeid, operatorid, parid, val, DBName);
                    }
                    #endregion

                    #region  职员信息1BCHECKER
                    else if (Request["operation"] == "StaffMembers")
                    {
                        // Staff rights follow the same path rules, with a loader that takes only
                        // the parent, login and database.
                        if (parid.Length == 0)  //父节点目录
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTStaffMemberRights("", operatorid, DBName);
                        }
                        if (parid.Length == 5) 
                        {
                            // The root id lists the top level. Any other 5-character id is queried
                            // under parent "00000".
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTStaffMemberRights("", operatorid, DBName);
                            }
                            else
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTStaffMemberRights("00000", operatorid, DBName);
                            }                            
                            parid = "";
                        }
                        else  //详细信息
                        {
                            try
                            {
                                // Strips the last 5-character segment to reach the parent, using
                                // "" when the id is too short to cut.
                                parid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch (Exception)
                            {
                                parid = "";                                
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTStaffMemberRights(parid, operatorid, DBName);
                           
                        }
                    }
                    #endregion

                    #region  词典表3BBRANCH
                    else
                    {
                        // The dictionary branch also handles every operation value that matched
                        // none of the earlier names.
                        if (parid.Length == 0)  //父节点目录
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBranchList("", "", "", operatorid, DBName);
                        }
                        if (parid.Length == 5) //前5位是父节点
                        {
                            // "00000" lists the top level. Other single segments list the children
                            // of "00000".
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBranchList("", "", "", operatorid, DBName);
                            }
                            else
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBranchList("", "", "00000", operatorid, DBName);
                            }                            
                            parid = "";
                        }
                        else  //详细信息
                        {
                            try
                            {
                                // The parent is the id minus its final 5 characters, or "" when
                                // Substring throws on a short id.
                                parid = parid.Substring(0, parid.Length - 5);                                
                            }
                            catch (Exception)
                            {
                                parid = "";
                                
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTBranchList("", "", parid, operatorid, DBName);
                            
                        }
                    }
                    #endregion

                    // Every branch shares this paging step. Clone keeps the columns of whichever
                    // table the chosen loader returned.
                    DataTable dt2 = dt.Clone();
                    AjaxTableResult<object> ajaxResult = new AjaxTableResult<object>();
                    // page is a zero-based starting row. For example, page=0 and pagesize=15 copy
                    // up to the first 15 rows.
                    for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                    {
                        dt2.Rows.Add(dt.Rows[i].ItemArray);
                    }
                    ajaxResult.dTable = dt2;
                    // Total counts every row the loader returned, not only the rows in this
                    // window.
                    ajaxResult.Total = dt.Rows.Count;
                    ajaxResult.Result = true;
                    return Content(JsonConvert.SerializeObject(ajaxResult));
                }
                else
                {
                    // Returned when loginid or parid is missing or empty.
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                // Any exception from a loader or from the paging loop returns its message as plain
                // text.
                return Content(ex.Message);
            }
        }

        
    }
}
