/*
 * Serves the admin pages for attendance settings, the staff who sign in, holiday and
 * special-workday dates, and period promotions. Every action gets its data object from
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) and passes DBName, so the edition and
 * database chosen for the request decide where reads and writes go. Read actions fill
 * ViewData/ViewBag for a view or return a page of rows as JSON, and write actions return a short
 * text status. AttendanceSetting and KQShowMap read the settings row that SaveAttendanceData
 * writes, including the "lng,lat" string it builds, and SaveHoliday relies on Week to turn a date
 * into a weekday name.
 */
using DBUtility.WEBEditionName;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
using EVTAVIA.DBUtility;
using EVTAVIA.Models;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 货量平台后台管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {

        /// <summary>
        /// Loads the attendance settings and maps the first row onto form state: seven weekday
        /// checkboxes, the time and address fields, and two photo radio buttons. If there is no
        /// row, every box and radio is unchecked.
        /// </summary>
        public ActionResult AttendanceSetting()
        {
            // Only the first returned row is read; any further rows are ignored.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceSetting(DBName);
            if (dt.Rows.Count > 0)
            {
                string week = dt.Rows[0]["kaoqinWeeks"].ToString();
                if (!string.IsNullOrEmpty(week))
                {
                    // A substring match sets each flag, so the separator in kaoqinWeeks does not
                    // matter: "周一,周三" sets chk1 and chk3 and clears the rest. chk1 to chk7 run
                    // Monday to Sunday.
                    if (week.Contains("周一")) { ViewData["chk1"] = true; } else { ViewData["chk1"] = false; }
                    if (week.Contains("周二")) { ViewData["chk2"] = true; } else { ViewData["chk2"] = false; }
                    if (week.Contains("周三")) { ViewData["chk3"] = true; } else { ViewData["chk3"] = false; }
                    if (week.Contains("周四")) { ViewData["chk4"] = true; } else { ViewData["chk4"] = false; }
                    if (week.Contains("周五")) { ViewData["chk5"] = true; } else { ViewData["chk5"] = false; }
                    if (week.Contains("周六")) { ViewData["chk6"] = true; } else { ViewData["chk6"] = false; }
                    if (week.Contains("周日")) { ViewData["chk7"] = true; } else { ViewData["chk7"] = false; }
                }
                else
                {
                    // An empty weekday string leaves every checkbox unchecked rather than leaving
                    // the keys unset.
                    ViewData["chk1"] = false;
                    ViewData["chk2"] = false;
                    ViewData["chk3"] = false;
                    ViewData["chk4"] = false;
                    ViewData["chk5"] = false;
                    ViewData["chk6"] = false;
                    ViewData["chk7"] = false;
                }

                // The times, address and range go to the view as stored strings; nothing is parsed
                // or checked here.
                ViewBag.strdate = dt.Rows[0]["KaoqinBeginTime"].ToString();
                ViewBag.enddate = dt.Rows[0]["KaoqinEndTime"].ToString();
                ViewBag.date1 = dt.Rows[0]["KaoqinLAteTime"].ToString();
                ViewBag.date2 = dt.Rows[0]["KaoqinLAteTime2"].ToString();
                ViewBag.date3 = dt.Rows[0]["KaoqinoverTime"].ToString();
                ViewBag.date4 = dt.Rows[0]["KaoqinoverTime2"].ToString();
                ViewBag.address = dt.Rows[0]["Kaoqincompanyaddress"].ToString();
                ViewBag.error = dt.Rows[0]["Kaoqinrange"].ToString();
                // Kaoqincompanylat holds the combined "lng,lat" string that SaveAttendanceData
                // writes, passed through unsplit.
                ViewBag.LonLat = dt.Rows[0]["Kaoqincompanylat"].ToString();


                string radio = dt.Rows[0]["ifPhoto"].ToString();
                if (!string.IsNullOrEmpty(radio))
                {
                    // "是" (yes) selects radio1, and any other non-empty value selects radio2.
                    if (radio.Contains("是"))
                    {
                        ViewData["radio1"] = true;
                        ViewData["radio2"] = false;
                    }
                    else
                    {
                        ViewData["radio1"] = false;
                        ViewData["radio2"] = true;
                    }
                }
                else
                {
                    // An empty ifPhoto value leaves both radios unselected.
                    ViewData["radio1"] = false;
                    ViewData["radio2"] = false;
                }
            }
            else
            {
                // With no settings row, every checkbox and radio key is still set to false, so the
                // view always finds all nine keys.
                ViewData["chk1"] = false;
                ViewData["chk2"] = false;
                ViewData["chk3"] = false;
                ViewData["chk4"] = false;
                ViewData["chk5"] = false;
                ViewData["chk6"] = false;
                ViewData["chk7"] = false;
                ViewData["radio1"] = false;
                ViewData["radio2"] = false;
            }
            return View();
        }


        /// <summary>
        /// Reads the attendance form and saves it in one data call, returning a success or failure
        /// text. Any exception comes back to the client as its message text.
        /// </summary>
        public ActionResult SaveAttendanceData()
        {
            try
            {
                string X = string.Empty;
                string Y = string.Empty;
                string LonLat = string.Empty;

                // Calling ToString on a form field that was not posted throws, so each of these
                // fields must be present; the catch then returns the exception message.
                string radiotype = Request.Form["chestr"].ToString();
                string strdate = Request.Form["strdate"].ToString();
                string enddate = Request.Form["enddate"].ToString();
                string date1 = Request.Form["date1"].ToString();
                string date2 = Request.Form["date2"].ToString();
                string date3 = Request.Form["date3"].ToString();
                string date4 = Request.Form["date4"].ToString();
                string Address = Request.Form["address"].ToString();
                string Error = Request.Form["error"].ToString();
                string week = Request.Form["chkObjs"].ToString();

                // The Request indexer looks at the query string and the form, so the coordinates
                // may come from either one.
                if (!string.IsNullOrEmpty(Request["lng"]))
                {
                    X = Request["lng"];
                }

                if (!string.IsNullOrEmpty(Request["lat"]))
                {
                    Y = Request["lat"];
                }

                // The location is stored only when both coordinates are present. For lng 116.39
                // and lat 39.9 it becomes "116.39,39.9"; with either one missing, an empty string
                // is saved.
                if (!string.IsNullOrEmpty(Request["lng"]) && !string.IsNullOrEmpty(Request["lat"]))
                {
                    LonLat = X + "," + Y;
                }

                // The positional order must match SaveAttendanceData's parameters: weekdays,
                // start, end, the four time fields, address, location, range, photo option.
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveAttendanceData(week, strdate, enddate, date1, date2, date3, date4, Address, LonLat, Error, radiotype, DBName))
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
                return Content(ex.Message);
            }
        }

        /// <summary>
        /// 签到人员管理
        /// </summary>
        /// <returns></returns>
        public ActionResult PersonList()
        {
            return View();
        }

        /// <summary>
        /// Returns one page of the sign-in staff list as JSON. The full list is loaded, then sliced
        /// in memory.
        /// </summary>
        public ActionResult GetPersonList(int pagesize, int page)
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPersonList(DBName);
            // Clone copies only the columns, giving an empty table with the same shape to fill
            // with the page's rows.
            DataTable dtres = dt.Clone();
            AjaxTableResult<object> ajaxresult = new AjaxTableResult<object>();
            // page is a starting row offset, not a page number. With page=20 and pagesize=10, rows
            // 20 to 29 are copied, and the loop stops early at the last row.
            for (int i = page; i < (page + pagesize) && (i < dt.Rows.Count); i++)
            {
                dtres.Rows.Add(dt.Rows[i].ItemArray);
            }
            ajaxresult.dTable = dtres;
            ajaxresult.Result = true;
            // Total is the count before slicing, which lets the client work out how many pages
            // there are.
            ajaxresult.Total = dt.Rows.Count;
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxresult));
        }



        /// <summary>
        /// 保存签到人员
        /// </summary>
        /// <returns></returns>
        public ActionResult SavePersonData()
        {
            try
            {
                // Saving goes ahead only when no Operation field is posted; any value sends back
                // the error text without saving.
                if (string.IsNullOrEmpty(Request.Form["Operation"]))
                {
                    string loginid = Request.Form["loginid"];
                    string loginname = Request.Form["loginname"];
                    // Both fields are comma-separated lists matched by position, so the id at
                    // index i goes with the name at index i. If a field is missing, Split throws
                    // and the catch returns the exception text.
                    string[] loginidlist = loginid.Split(',');
                    string[] loginnamelist = loginname.Split(',');

                    List<string> listloginid = loginidlist.ToList<string>();
                    List<string> listloginname = loginnamelist.ToList<string>();

                    int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SavePersonData(loginidlist, loginnamelist, DBName);

                    // Any positive return counts as success; zero or less reports failure.
                    if (i > 0)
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
                    return Content("保存异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public ActionResult DelPersonData(string loginid)
        {
            try
            {
                // loginid goes to the data layer unchanged. A positive result means something was
                // deleted.
                int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPersonData(loginid, DBName);
                if (i > 0)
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

        /// <summary>
        /// 节假日时间设置
        /// </summary>
        /// <returns></returns>
        public ActionResult SelectHoliday()
        {
            return View();
        }


        /// <summary>
        /// Pages the holiday list in memory the same way as GetPersonList, with page as a row
        /// offset. type is passed to the data layer as the filter.
        /// </summary>
        public ActionResult GetHolidayList(string type, int pagesize, int page)
        {
            try
            {
                string where = string.Empty;
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetHolidayList(type, DBName);


                DataTable dtres = dt.Clone();
                AjaxTableResult<object> ajaxresult = new AjaxTableResult<object>();


                for (int i = page; i < (page + pagesize) && (i < dt.Rows.Count); i++)
                {
                    dtres.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajaxresult.dTable = dtres;
                ajaxresult.Result = true;
                ajaxresult.Total = dt.Rows.Count;
                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(ajaxresult));

            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// Saves a date as type "2" (holiday) or "1" (special workday). Whether it is allowed
        /// depends on whether zq contains the date's weekday name, as Week produces it.
        /// </summary>
        public ActionResult SaveHoliday(string date, string type, string zq)
        {
            try
            {
                string strday = string.Empty;
                // A date string that DateTime.Parse cannot read throws here, and the catch returns
                // the exception text.
                strday = Week(date);

                //节假日
                if (type == "2")
                {
                    // Type "2" is saved only when zq contains the weekday name; otherwise the
                    // refusal message is returned without saving.
                    if (zq.Contains(strday))
                    {
                        int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveHoliday(date, type, DBName);
                        if (i > 0)
                        {
                            return Content("选择成功！");
                        }
                        else
                        {
                            return Content("选择失败！");
                        }
                    }
                    else
                    {
                        return Content("当前日期在签到周期内，不能设置为节假日，请重新选择！");
                    }
                }
                else if (type == "1")
                {
                    // Type "1" is the reverse of type "2": it is refused when zq contains the
                    // weekday name and saved only when it does not.
                    if (zq.Contains(strday))
                    {
                        return Content("当前日期在签到周期内，不能设置为特殊工作日，请重新选择");
                    }
                    else
                    {
                        int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveHoliday(date, type, DBName);
                        if (i > 0)
                        {
                            return Content("选择成功！");
                        }
                        else
                        {
                            return Content("选择失败！");
                        }
                    }
                }
                else
                {
                    // Any type other than "1" or "2" reports failure without a data call.
                    return Content("选择失败！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// Turns a parseable date string into a weekday name. DayOfWeek counts from Sunday as 0, so
        /// the array starts with 周日 (Sunday). A date on a Wednesday gives index 3, which is 周三.
        /// </summary>
        public string Week(string days)
        {
            string[] week = new string[] { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            // DateTime.Parse uses the server's current culture to read the string.
            return week[Convert.ToInt32(DateTime.Parse(days).DayOfWeek)];
        }

        public ActionResult DelHolidayData(string Num)
        {
            try
            {
                // Num goes to the data layer unchanged. A positive result is reported as a
                // successful delete.
                int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelHolidayData(Num, DBName);
                if (i > 0)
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

        #region 位置查看 和更新定位

        /// <summary>
        /// Splits the stored "lng,lat" string into ViewBag.X (longitude) and ViewBag.Y (latitude)
        /// to place the map marker. With no row or an empty value, neither is set.
        /// </summary>
        public ActionResult KQShowMap()
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceSetting(DBName);
            if (dt.Rows.Count > 0)
            {
                if (!string.IsNullOrEmpty(dt.Rows[0]["Kaoqincompanylat"].ToString()))
                {
                    // This expects the comma form that SaveAttendanceData writes: the text before
                    // the comma becomes X and the text after it becomes Y.
                    ViewBag.X = dt.Rows[0]["Kaoqincompanylat"].ToString().Split(',')[0];
                    ViewBag.Y = dt.Rows[0]["Kaoqincompanylat"].ToString().Split(',')[1];
                }
            }
            return View();
        }

        /// <summary>
        /// 更新考勤点经纬度
        /// </summary>
        /// <param name="ulongitude"></param>
        /// <returns></returns>
        public ActionResult UpdateLatitudeLongitude(string ulongitude)
        {
            // An empty value returns "err" before any data call; otherwise the string is passed on
            // unchanged.
            if (!string.IsNullOrEmpty(ulongitude))
            {
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateLatitudeLongitude(DBName, ulongitude))
                {
                    return Content("ok");
                }
                else
                {
                    return Content("err");
                }
            }
            else
            {
                return Content("err");
            }
        }
        #endregion

        #region 段促管理
        /// <summary>
        /// 导入段促信息
        /// </summary>
        /// <returns></returns>
        public ActionResult PeriodPromotion()
        {
            // Both date pickers start at today's date, in the server's short date format.
            ViewBag.pmStartDate = DateTime.Now.ToShortDateString();
            ViewBag.pmEndDate = DateTime.Now.ToShortDateString();
            ViewBag.isHHorERPorA8 = isHHorERPorA8();

            ViewBag.isCM = isCM();
            return View();
        }

        /// <summary>
        /// Returns true only for the six edition codes listed; every other EditionName returns
        /// false. PeriodPromotion passes the result to the view as ViewBag.isCM.
        /// </summary>
        private bool isCM()
        {
            switch (EditionName)
            {
                case "CMBV151"://半轴
                case "CMBV155"://水泵
                case "CMBV158"://PP壳体
                case "CMBV160"://变速箱
                case "CMBV165"://根管
                case "CMBV170"://球头
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public ActionResult ImportPeriodPromotionData(string staDate, string endDate, string btypeids)
        {
            // A new bill code from GetNewBillCode and the current LoginId go with the date range
            // and btypeids. The data layer's boolean result becomes "ok" or "err".
            bool isSuccess = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ImportPeriodPromotionData(GetNewBillCode(), staDate, endDate, btypeids, LoginId, DBName);
            return Content(isSuccess ? "ok" : "err");
        }

        /// <summary>
        /// 已生效段促列表
        /// </summary>
        /// <returns></returns>
        public ActionResult NewPeriodPromotion()
        {
            return View();
        }

        /// <summary>
        /// 获取报价类型
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page)
        {
            int TotalCount = 0;
            // Unlike the list actions above, paging happens in the data layer. TotalCount is
            // filled through ref and sent with the rows by DataToJson.ToJson.
            System.Data.DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPromoRule(ptypeId, strDateLD, endDateLD, strDateCX, endDateCX, pageSize, page, ref TotalCount, DBName);
            return Content(DataToJson.ToJson(dt, TotalCount));
        }

        /// <summary>
        /// 改变段促状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ActionResult DelPrmnotionData(string id)
        {
            // An empty id returns "err" without a data call.
            if (string.IsNullOrEmpty(id))
            {
                return Content("err");
            }
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPrmnotionData(id, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }

        /// <summary>
        /// 政策促销路销计划
        /// </summary>
        /// <returns></returns>
        public ActionResult SelectPeriodPromotion()
        {
            return View();
        }

        /// <summary>
        /// 获取政策促销路销编码
        /// </summary>
        /// <param name="promotype"></param>
        /// <returns></returns>
        public ActionResult GetNewCode(string promotype)
        {
            if (string.IsNullOrEmpty(promotype))
            {
                return Content("err");
            }
            string strType = string.Empty;
            DataTable dtBillcode = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetMaxBIllcode(promotype, DBName);

            // Substring(4) drops the first four characters, the length of the "Cxd-" prefix that
            // this method adds. An empty maximum is replaced by today's dashed date, whose first
            // eight characters never match the undashed form, so numbering restarts at 00000001.
            string maxBillCode = dtBillcode.Rows[0][0].ToString() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : dtBillcode.Rows[0][0].ToString().Substring(4);

            string from = string.Empty;

            if (maxBillCode != "0")
            {
                // The code is an eight-digit yyyyMMdd day followed by an eight-digit sequence.
                string Y_m_d = maxBillCode.Substring(0, 8);
                int BillCode_end = int.Parse(maxBillCode.Substring(8));
                if (Y_m_d == DateTime.Now.ToString("yyyyMMdd"))
                {
                    // On the same day the sequence goes up by one and is zero-padded: a stored day
                    // plus "00000007" gives day plus "00000008".
                    BillCode_end = BillCode_end + 1;
                    from = Y_m_d + BillCode_end.ToString("00000000");
                }
                else
                {
                    // A maximum from an earlier day restarts the sequence at 00000001 under
                    // today's date.
                    from = DateTime.Now.ToString("yyyyMMdd") + "00000001";
                }

            }
            // A maximum of "0" leaves from empty, so the code becomes just "Cxd-".
            if (dtBillcode.Rows.Count > 0)
            {
                strType = "Cxd-" + from;
            }

            // The token multiplies each of the GUID's 16 bytes plus one, subtracts the current
            // Ticks, and formats the result as lowercase hex.
            long result = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                result *= ((int)b + 1);
            }
            return Content(strType + "," + string.Format("{0:x}", result - System.DateTime.Now.Ticks) + ";" + DateTime.Now.ToShortDateString());
        }
        #endregion
    }
}
