/*
 * Relays promotion, period-gift, commodity, image and tag requests from the web client to an
 * edition-specific backend object fetched with
 * WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName), passing the controller's DBName
 * on each call. Write actions mostly map the backend's boolean result to the plain strings "ok" or
 * "err". Paged list actions pack the returned DataTable and its total into an AjaxTableResult and
 * serialize it with Json.NET. Several actions take the bill id from the raw request when model
 * binding leaves it empty. Save and import actions also pass LoginId to the backend.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Text;
using Newtonsoft.Json;
using DBUtility.WEBEditionName;
using EVTAVIA.DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {

        /// <summary>
        /// Returns "err" when the backend's InsertIntoPromo reports failure and "ok" otherwise;
        /// billNumberID is forwarded as received.
        /// </summary>
        public ActionResult InsertIntoPromo(string billNumberID)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).InsertIntoPromo(billNumberID, DBName))
                return Content("err");
            return Content("ok");
        }
        /// <summary>
        /// The backend result is not inspected, so this action returns "ok" whether or not anything
        /// was cleared.
        /// </summary>
        public ActionResult ClearPromo()
        {
            WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).ClearPromo(DBName);
            return Content("ok");
        }
        /// <summary>
        /// Returns one page of promotion goods for a bill as AjaxTableResult JSON. Total carries
        /// the full row count so the client can work out the number of pages.
        /// </summary>
        public ActionResult GetPeriodPromotion(string btypeid, string billNid, int pagesize, int page)
        {
            // When the bound value is null or empty, Request["billNid"] is read directly; if that
            // is missing too, null is passed on.
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = Request["billNid"];
            }
            // Placeholder only; GetPromoPtype overwrites it through ref with the row count across
            // all pages.
            int total = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPromoPtype(btypeid, billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            tableResult.dTable = dt;
            tableResult.Total = total;
            tableResult.Result = true;
            return Content(JsonConvert.SerializeObject(tableResult));
        }


        /// <summary>
        /// Stores the price for the given bill through the backend and reports "ok" or "err".
        /// </summary>
        public ActionResult SetPrices(string price, string billnumberid)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetPrices(price, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        /// <summary>
        /// Deletes the goods row typeid from the bill, with the same request fallback for an empty
        /// bill id as the list actions.
        /// </summary>
        public ActionResult DelPromoPtypeByID(string typeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = Request["billnumberid"];
            }
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelPromoPtypeByID(typeid, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }


        /// <summary>
        /// Builds an HTML select with id UnitName. Each row becomes one option: value UnitID_, text
        /// UnitName. Two rows give a select with two options. A null or empty table returns "err"
        /// rather than an empty select.
        /// </summary>
        public ActionResult GetUnitName(string typeid)
        {
            DataTable dtUnitName = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetUnitName(typeid, DBName);
            string htmlStr = string.Empty;
            if (dtUnitName != null && dtUnitName.Rows.Count > 0)
            {
                htmlStr += "<select id='UnitName'  class='form-control'>";
                foreach (DataRow dr in dtUnitName.Rows)
                {
                    // Both values are HTML-encoded before being put into markup, so quotes or
                    // angle brackets in the data do not end the attribute or the tag early.
                    htmlStr += string.Format("<option value='{0}'>{1}</option>", HttpUtility.HtmlEncode(dr["UnitID_"].ToString()), HttpUtility.HtmlEncode(dr["UnitName"].ToString()));
                }
                htmlStr += "</select>";
                return Content(htmlStr);
            }
            return Content("err");
        }


        /// <summary>
        /// Writes two field name/value pairs for goods row typeid on the given bill and answers
        /// "ok" or "err".
        /// </summary>
        public ActionResult SetPromoptype(string typeid, string fieldValue, string fieldName, string type, string fieldValue2, string fieldName2, string billnumberid)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetPromoptype(typeid, fieldValue, fieldName, fieldValue2, fieldName2, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }
        /// <summary>
        /// Same paging pattern as GetPeriodPromotion, but the rows come from the backend's
        /// GetPromoStock.
        /// </summary>
        public ActionResult GetNotStock(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = Request["billNid"];
            }
            int total = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPromoStock(btypeid, billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            tableResult.dTable = dt;
            tableResult.Total = total;
            tableResult.Result = true;
            return Content(JsonConvert.SerializeObject(tableResult));
        }
        /// <summary>
        /// Removes stock row typeid from the bill; an empty bill id falls back to
        /// Request["billnumberid"].
        /// </summary>
        public ActionResult DelPromoStockByID(string typeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = Request["billnumberid"];
            }
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelPromoStockByID(typeid, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }


        /// <summary>
        /// Paged client rows for the bill from GetPromoBtype, serialized the same way as the other
        /// list actions.
        /// </summary>
        public ActionResult GetNoClient(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = Request["billNid"];
            }
            int total = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPromoBtype(btypeid, billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            tableResult.dTable = dt;
            tableResult.Total = total;
            tableResult.Result = true;
            return Content(JsonConvert.SerializeObject(tableResult));
        }


        /// <summary>
        /// Deletes client btypeid from the bill; the answer is "ok" or "err".
        /// </summary>
        public ActionResult DelPromoBtypeByID(string btypeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = Request["billnumberid"];
            }
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelPromoBtypeByID(btypeid, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        /// <summary>
        /// Paged rows from GetPromoEtype for the bill, with the usual billNid fallback.
        /// </summary>
        public ActionResult GetPromoEtype(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = Request["billNid"];
            }
            int total = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPromoEtype(btypeid, billNid, pagesize, page, ref total, DBName);
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            tableResult.dTable = dt;
            tableResult.Total = total;
            tableResult.Result = true;
            return Content(JsonConvert.SerializeObject(tableResult));
        }
        /// <summary>
        /// Deletes row btypeid through DelPromoEtype and reports "ok" or "err".
        /// </summary>
        public ActionResult DelPromoEtype(string btypeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = Request["billnumberid"];
            }
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).DelPromoEtype(btypeid, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }


        /// <summary>
        /// Saves a period promotion. The price check runs first, so when it fails nothing is
        /// written. type must be exactly "Add" or "Edit" (case-sensitive). Any other value returns
        /// "err". The Add and Edit results are ignored, so both branches answer "ok". LoginId goes
        /// along as the operator.
        /// </summary>
        public ActionResult SavePeriod(string check, string pmStartDate,
            string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId, string type)
        {
            if (WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).BoolPtomoPtype(billnumberId, DBName))
            {
                return Content("errprice");//未定义售价
            }
            if (type == "Add")
            {
                WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).AddSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName);
                return Content("ok");
            }
            if (type == "Edit")
            {
                WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).EditSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName);
                return Content("ok");
            }
            return Content("err");
        }

        /// <summary>
        /// Calls the backend SavePromoGive, which takes the ref total as its first argument, and
        /// returns its rows as paged AjaxTableResult JSON.
        /// </summary>
        public ActionResult SavePromoGive(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = Request["billNid"];
            }
            int total = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SavePromoGive(ref total, btypeid, billNid, pagesize, page, DBName);
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            tableResult.dTable = dt;
            tableResult.Total = total;
            tableResult.Result = true;
            return Content(JsonConvert.SerializeObject(tableResult));
        }

        /// <summary>
        /// Deletes goods row typeid through delPromoPtype_List; an empty bill id falls back to the
        /// request field.
        /// </summary>
        public ActionResult delPromoPtype_List(string typeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = Request["billnumberid"];
            }
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).delPromoPtype_List(typeid, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }
        /// <summary>
        /// Renders the view with a flag from isHHorERPorA8 in ViewBag.isHHorERPorA8.
        /// </summary>
        public ActionResult WaysOfGiving()
        {
            ViewBag.isHHorERPorA8 = isHHorERPorA8();
            return View();
        }
        /// <summary>
        /// Imports data for the staDate–endDate range under LoginId. The backend's boolean becomes
        /// "ok" or "err".
        /// </summary>
        public ActionResult ImportWaysOfGivingData(string staDate, string endDate)
        {
            bool flag = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).ImportWaysOfGivingData(LoginId, staDate, endDate, DBName);
            return Content(flag ? "ok" : "err");
        }

        /// <summary>
        /// Stores pqty for the bill and answers "ok" or "err".
        /// </summary>
        public ActionResult SetPtypeqty(string pqty, string billnumberid)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetPtypeqty(pqty, billnumberid, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        /// <summary>
        /// Takes two date ranges, the LD pair and the CX pair, plus the goods id. The page is
        /// serialized with DataToJson.ToJson together with totalCount, not wrapped in
        /// AjaxTableResult.
        /// </summary>
        public ActionResult GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page)
        {
            int totalCount = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPromoGive(ptypeId, strDateLD, endDateLD, strDateCX, endDateCX, pageSize, page, ref totalCount, DBName);
            return Content(DataToJson.ToJson(dt, totalCount));
        }

        /// <summary>
        /// Unlike SetPtypeqty, only the quantity is passed, with no bill id.
        /// </summary>
        public ActionResult SetQty(string qty)
        {
            if (!WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetQty(qty, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        //新的时段赠品
        public ActionResult NewWaysOfGiving()
        {
            return View();
        }

        /// <summary>
        /// Writes two field name/value pairs for typeid like SetPromoptype, but without a bill
        /// number.
        /// </summary>
        public ActionResult SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2,
            string fieldName2)
        {
            if (
                !WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SetPromoptype_List(typeid, fieldValue,
                    fieldName, fieldValue2, fieldName2, DBName))
            {
                return Content("err");
            }
            return Content("ok");
        }

        /// <summary>
        /// Unlike SavePeriod, there is no price check here. The action answers "ok" for every type
        /// value, including values other than "Add" or "Edit", where no save call is made at all.
        /// </summary>
        public ActionResult SaveAddOrEditPromo(string check, string pmStartDate,
           string pmEndDate, string strdatename, string enddatename,
           string txtbfullname, string rsRemark, string billNid, string billnumberId, string type)
        {
            if (type == "Add")
            {
                WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).AddSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName);
                return Content("ok");
            }
            if (type == "Edit")
            {
                WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).EditSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName);
                return Content("ok");
            }
            return Content("ok");
        }
        /// <summary>
        /// Puts two flags in ViewBag for the view: IsFzLimit() and the "true"/"false" string from
        /// isStockStandards.
        /// </summary>
        public ActionResult CommodityInformation()
        {
            ViewBag.IsFzLimit = IsFzLimit();//判断是否有辅助计量单位小数范围限制
            ViewBag.isStockStandards = isStockStandards();
            return View();
        }
        #region 商品信息
        //获取分类
        public ActionResult CommoditiesTreeList()
        {
            // Returns the category tree from the backend, serialized with DataToJson.ToJson.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetRALMEVELCommoditiesTreeList(DBName)));
        }
        //获取商品表
        public ActionResult GetCommoditiesTableTableList(int page, int pagesize)
        {
            // On any exception the message text is returned as plain content instead of JSON, so
            // the client has to tell the two shapes apart.
            try
            {
                int totalcount = 0;
                // Filters come straight from the request fields parid, typeid, con and search;
                // totalcount is filled through ref.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetCommoditiesInfo(page, pagesize, ref totalcount, Request["parid"], Request["typeid"], Request["con"], Request["search"], DBName);
                if (dt.Rows.Count > 0)
                {
                    // Makes one backend GetTagsName call per row and writes the result into
                    // obligatetag. The table must already have that column, and the cost grows
                    // with page size.
                    foreach (DataRow dr in dt.Rows)
                    {
                        string TagsName = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetTagsName(dr["TypeID_"].ToString(), DBName);
                        dr["obligatetag"] = TagsName;
                    }
                }
                AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
                tableResult.dTable = dt;
                tableResult.Total = totalcount;
                tableResult.Result = true;
                return Content(JsonConvert.SerializeObject(tableResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        public ActionResult SetStandard()
        {
            return View();
        }

        /// <summary>
        /// Turns the backend's answer into a string for the view. Only "是" gives "true"; any other
        /// value, null included, gives "false".
        /// </summary>
        private string isStockStandards()
        {
            if (WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).IsStockStandards(DBName) == "是")
            {
                return "true";
            }
            else
            {
                return "false";
            }
        }
        //设置标准规格 
        public ActionResult SaveStockStandard(string value1, string value2, string typeid)
        {
            // A count above zero counts as saved; zero or a negative value gives the failure
            // message.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).SaveStockStandard(value1, value2, typeid, DBName) > 0)
            {
                return Content("保存成功！");
            }
            else
                return Content("保存失败！");
        }
        #endregion

        #region 商品图片
        /// <summary>
        /// Passes ptypeid, DBName, EditionName and the photo list for that goods id to the view
        /// through ViewBag.
        /// </summary>
        public ActionResult UpLoadImages()
        {
            ViewBag.ptypeid = Request["ptypeid"];
            ViewBag.DBName = DBName;
            ViewBag.EditionName = EditionName;
            ViewBag.dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetPhotosWallList(Request["ptypeid"], DBName);
            return View();
        }

        /// <summary>
        /// ptypeid is a semicolon-separated list, and for each entry the text before the first
        /// comma is the id. For example, "A,x;B,y" processes A and then B. A trailing semicolon
        /// yields an empty entry, which is passed on as an empty id.
        /// </summary>
        public ActionResult InsertImages()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["ptypeid"]))
                {
                    string[] parid = Request["ptypeid"].ToString().Split(';');
                    // Counts the entries where the backend reported more than zero inserted rows.
                    // Any success gives the success message; none gives the completion message.
                    int chg = 0;
                    for (int i = 0; i < parid.Length; i++)
                    {
                        string ptypeId = parid[i].Split(',')[0];
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).InsertImages(ptypeId, DBName) > 0)
                        {
                            chg += 1;
                        }
                    }
                    if (chg > 0)
                    {
                        return Content("导入成功！");
                    }
                    else
                        return Content("导入完成！");
                }
                else
                    return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion
        #region 商品标签

        //分页数据 
        public ActionResult GetTagsTableList(int page, int pagesize)
        {
            try
            {
                int totalcount = 0;
                // Non-deleted tags are always filtered. When search text is present, its single
                // quotes are doubled before it is placed inside the LIKE pattern, so O'Neil
                // becomes '%O''Neil%'.
                StringBuilder strWhere = new StringBuilder();
                strWhere.Append(" AND DELETED = '0'");
                if (!string.IsNullOrEmpty(Request["strwhere"]))
                {
                    strWhere.Append(" AND CLASSNAME LIKE '%" + Request["strwhere"].Replace("'", "''") + "%'");
                }
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetTagsList(page, pagesize, ref totalcount, strWhere.ToString(), DBName);
                AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
                tableResult.dTable = dt;
                tableResult.Total = totalcount;
                tableResult.Result = true;
                return Content(JsonConvert.SerializeObject(tableResult));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }

        /// <summary>
        /// When operation is "update", nub, classname and comment are copied into TempData for the
        /// view's next read. Otherwise this action sets no TempData.
        /// </summary>
        public ActionResult UpdateTags()
        {
            if (Request["operation"] == "update")
            {
                TempData["nub"] = Request["nub"];
                TempData["classname"] = Request["classname"];
                TempData["comment"] = Request["comment"];
            }

            return View();
        }
        #endregion
    }
}
