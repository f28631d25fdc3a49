/*
 * Serves MVC actions for tag maintenance, links between tags and items, photo deletion, customer
 * lists and coordinates, address resolution and review of modified customers. Each action reads
 * request values and passes them to the data object returned by
 * getPhoneInterfaceVersion(EditionName), along with DBName. It replies with a plain text status or
 * JSON. Integer results above zero count as success. Most actions catch exceptions and return the
 * exception message as the reply body, and SaveTagsSetting relies on TempData["typeids"] having
 * been stored before it runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using DBUtility;
using DBUtility.WEBEditionName;
using Model;
using Newtonsoft.Json;
using EVTAVIA.DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 标签管理

        /// <summary>
        /// Creates or updates a tag from classname, comment and nub. A non-empty nub edits the
        /// existing tag with that key, while an empty or missing nub creates a tag keyed by a new
        /// GUID. The duplicate-name check runs only when the name changes or a tag is created, so
        /// re-saving a tag under its unchanged name, for example to edit only its comment, cannot
        /// collide with itself.
        /// </summary>
        public ActionResult SaveTags()
        {
            try
            {
                // Without a tag name nothing is saved and the generic error text is returned.
                if (!string.IsNullOrEmpty(Request["classname"]))
                {
                    if (Request["nub"] != null && Request["nub"]!="")
                    {
                        // oldclassname is the tag's name before editing, so equality means the
                        // name is kept and no duplicate check is needed.
                        if (Request["oldclassname"] == Request["classname"])
                        {
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateTags("update", Request["nub"].ToString(), Request["classname"], Request["comment"],DBName) > 0)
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
                            // The name has changed, so it is rejected if any tag already uses the
                            // new name.
                            if(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).TagsIsExitsts(Request["classname"], DBName) > 0)
                            {
                                return Content("已存在相同的标签！");
                            }
                            else
                            {
                                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateTags("update", Request["nub"], Request["classname"], Request["comment"], DBName) > 0)
                                {
                                    return Content("保存成功！");
                                }
                                else
                                {
                                    return Content("保存失败！");
                                }  
                            }
                        }
                    }
                    else
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).TagsIsExitsts(Request["classname"],DBName) > 0)
                        {
                            return Content("已存在相同的标签！");
                        }
                        else
                        {
                            // New tags get their key here, so a client-supplied nub is only ever
                            // used to address an existing tag.
                            string guid = Guid.NewGuid().ToString();
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateTags("new", guid, Request["classname"], Request["comment"],DBName) > 0)
                            {
                                return Content("保存成功！");
                            }
                            else
                            {
                                return Content("保存失败！");
                            }
                        }
                    }
                }
                else
                {
                    return Content("处理异常，清联系管理员！");
                }

            }
            catch (Exception ex)
            {
                // The exception message becomes the response text, so the client shows it the same
                // way as the status messages.
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the tag keyed by nub, where a positive row count means success. An empty nub
        /// returns the generic error text without calling the data layer.
        /// </summary>
        public ActionResult DeleteTags()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["nub"]))
                {
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteTags(Request["nub"], DBName) > 0)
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

        /// <summary>
        /// Replaces the tag links of a set of items. The item ids are a comma-separated string in
        /// TempData["typeids"], and the tag keys are a comma-separated nubs value. If TempData has
        /// no typeids entry, ToString throws and the catch returns the exception message.
        /// </summary>
        public ActionResult SaveTagsSetting()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["nubs"]))
                {
                    string[] strIds = TempData["typeids"].ToString().Split(',');
                    string[] strNubs = Request["nubs"].Split(',');
                    for (int i = 0; i < strIds.Length; i++)
                    {
                        for (int j = 0; j < strNubs.Length; j++)
                        {
                            // The existing links of every item are removed before any are added,
                            // so the stored links end up matching the posted set. The call uses
                            // only strIds[i], so the inner loop repeats the same delete once per
                            // nub.
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteRelationship(strIds[i], DBName);
                        }
                    }
                    // count holds the number of links actually inserted, for example typeids "a,b"
                    // with nubs "x,y" gives four pairs and a count of up to 4.
                    int count = 0;
                    for (int i = 0; i < strIds.Length; i++)
                    {
                        for (int j = 0; j < strNubs.Length; j++)
                        {
                            // This check stops the same pair from being inserted twice, for
                            // example when nubs is "x,x".
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ExistsRelationship(strIds[i], strNubs[j], DBName) <= 0)
                            {
                                string guid = Guid.NewGuid().ToString();
                                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewRelationship(guid, strIds[i], strNubs[j], DBName) > 0)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                    // Success needs at least one inserted link. If every insert fails, the reply
                    // is failure even though the deletes above have already run.
                    if (count > 0)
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
        /// 删除商品照片
        /// </summary>
        /// <returns></returns>
        public ActionResult DeletePhotes()
        {
            try
            {
                // ptypeid is required, while count is passed on as it stands and is null if the
                // request lacks it.
                if (!string.IsNullOrEmpty(Request["ptypeid"]))
                {
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteCommoditiesPhotoes(Request["ptypeid"], Request["count"],DBName) > 0)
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

        #region 客户信息
        /// <summary>
        /// 客户信息界面
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerInformation()
        {
            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCustomersTreeList(DBName);
            return View();
        }

        /// <summary>
        /// 获取客户树形菜单
        /// </summary>
        /// <returns></returns>
        public ActionResult GetCustomerInformationTreeList()
        {

            // The tree list is serialized by DataToJson.ToJson. There is no try/catch here, so any
            // exception escapes the action.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWLTCustomersTreeList(DBName)));
        }

        /// <summary>
        /// 客户信息表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetCustomersTableList(int page, int pagesize)
        {
            try
            {
                int recordCount = 0;
                // GetCustomersInfo does the paging from page and pagesize and fills recordCount by
                // ref with the total number of matches. The typeid and leveal filters come from
                // the request and may be null.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomersInfo(page, pagesize, ref recordCount, Request["typeid"], Request["leveal"], DBName);
                AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
                tableResult.dTable = dt;
                tableResult.Total = recordCount;
                tableResult.Result = true;
                // The JSON carries the rows of one page in dTable and the overall count in Total,
                // serialized with Json.NET.
                return Content(JsonConvert.SerializeObject(tableResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }

        public ActionResult UpdateMap()
        {
            return View();
        }

        /// <summary>
        /// 保存经纬度
        /// </summary>
        /// <param name="Lat">纬度</param>
        /// <param name="Long">经度</param>
        /// <returns></returns>
        public ActionResult SaveLatLong(string Lat, string Long,string typeid)
        {
            // Unlike most actions this one has no try/catch, so an exception from SaveLatLong is
            // not turned into a text reply.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveLatLong(Lat, Long,typeid,DBName) > 0)
            {
                return Content("保存成功！");
            }
            else
            {
                return Content("保存失败！");
            }
        }

        public ActionResult ShowMap()
        {
            // Longitude goes to X and latitude to Y for the view.
            ViewBag.X = Request["longitude"];
            ViewBag.Y = Request["latitude"];
            return View();
        }

        /// <summary>
        /// 单个地址客户地址解析
        /// </summary>
        /// <returns></returns>
        public ActionResult SingleAddressResolution()
        {
            try
            {
                // All three of btypeid, lng and lat must be non-empty, otherwise the generic error
                // text is returned.
                if (!string.IsNullOrEmpty(Request["btypeid"]) && !string.IsNullOrEmpty(Request["lng"]) && !string.IsNullOrEmpty(Request["lat"]))
                {
                    // A positive isResolutionAddress result selects UpdateResolutionAddress,
                    // otherwise GetAddressResolution is called with the same arguments. Either
                    // path reports success when it returns above zero.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).isResolutionAddress(Request["btypeid"],DBName) > 0)
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateResolutionAddress(Request["btypeid"], Request["lng"], Request["lat"], DBName) > 0)
                        {
                            return Content("解析成功！");
                        }
                        else
                        {
                            return Content("解析失败！");
                        }
                    }
                    else
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAddressResolution(Request["btypeid"], Request["lng"], Request["lat"], DBName) > 0)
                        {
                            return Content("解析成功！");
                        }
                        else
                        {
                            return Content("解析失败！");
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
                return Content(ex.Message);
            }
        }
        #endregion

        #region 修改客户
        /// <summary>
        /// 修改客户界面
        /// </summary>
        /// <returns></returns>
        public ActionResult ModifyCustomer()
        {
            // Supplies the login user list to the view through ViewBag.ddluser.
            ViewBag.ddluser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            return View();
        }

        /// <summary>
        /// 获取修改客户列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetModifyCustomerList(string loginUser, string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, int pagesize, int page)
        {
            // Every matching row is fetched with filtering left to GetModifyCustomerList, and
            // paging happens in memory below. loginUser is passed after customerId, which is not
            // its position among the action's parameters.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetModifyCustomerList(uploadliginid, shnehezt, uploadzt, stardate, enddate, customerId, loginUser, DBName);
            // Clone copies the column layout without rows, so rows from dt can be added by their
            // ItemArray.
            DataTable detailTable = dt.Clone();
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            // page acts as the zero-based index of the first row, not as a page number. With page
            // 20 and pagesize 10, rows 20 to 29 are copied, or only rows 20 to 24 if dt has 25
            // rows, and a page past the end yields an empty table.
            for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
            {
                detailTable.Rows.Add(dt.Rows[i].ItemArray);
            }
            tableResult.dTable = detailTable;
            tableResult.Result = true;
            // Total is the row count before slicing, so the client can work out the number of
            // pages.
            tableResult.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(tableResult));
        }
        /// <summary>
        /// 获取修改客户图片列表
        /// </summary>
        /// <returns></returns>
        public ActionResult ImageViewShow(string typeid)
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUpdateCustomerImage(typeid,DBName);
            // The image rows are formatted by DataToJson.DataTableToPicJson rather than by
            // Json.NET.
            return Content(DataToJson.DataTableToPicJson(dt));
        }

        /// <summary>
        /// 删除修改客户
        /// </summary>
        /// <returns></returns>
        public ActionResult DeleteModifyBtype()
        {
            try
            {
                bool flag = true;
                // If the form lacks typeid the indexer gives null, ToString throws, and the catch
                // returns the message.
                string btypeid = Request.Form["typeid"].ToString();
                // When typeid is empty no delete is attempted and flag keeps its initial true, so
                // the success text is returned.
                if (!string.IsNullOrEmpty(btypeid))
                {
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteModifyBtype(btypeid, DBName) > 0)
                    {
                       flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                if (flag)
                {
                    return Content("删除成功!");
                }
                else
                {
                    return Content("删除失败！");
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
