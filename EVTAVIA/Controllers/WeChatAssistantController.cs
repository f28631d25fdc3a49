/*
 * Manages a company's links to a remote ASMX web service and keeps local records and that service
 * in step by sending it GET requests that carry URL-encoded JSON. It covers three jobs: listing
 * and unbinding stored user rows, editing the one company row keyed by the current virtual
 * directory name, and adding or updating contact rows after the remote service accepts a code.
 * Data access goes through the object returned by
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName), with DBName and EditionName taken
 * from BaseController. The remote host is the "WXSerUrl" app setting unless the company row holds
 * a non-empty WXSerUrl. When EditionName contains "FZ", a fixed prefix goes before the code built
 * from GetPCMACaddress.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ClassLibraryMD;
using DBUtility;
using DBUtility.WEBEditionName;
using Model;
using BLL;
using System.Text.RegularExpressions;
using System.Net.Mail;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#endregion

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 微信助手
    /// </summary>
    public class WeChatAssistantController : BaseController
    {
        #region 信息设置

        public ActionResult InformationSetting()
        {
            return View();
        }

        /// <summary>
        /// 请求绑定服务器上的账套
        /// </summary>
        public ActionResult InformationSettingQuery(int page, int pagesize)
        {
            // Loads every row (condition " 1=1 ") and pages in memory rather than in the query.
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = newweb.getdatatable(DBName, " 1=1 ");
            // Clone copies only the schema, so each ItemArray added below fits the same columns.
            DataTable cdt = dt.Clone();
            AjaxTableResult<object> tableResult = new AjaxTableResult<object>();
            // page is the zero-based index of the first row, not a page number: with 25 rows,
            // page=10 and pagesize=10 copy rows 10 to 19, and page=20 copies rows 20 to 24.
            for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
            {
                cdt.Rows.Add(dt.Rows[i].ItemArray);
            }

            tableResult.dTable = cdt;
            tableResult.Result = true;
            // Total is the full row count, not the slice size, so the client can work out how many
            // pages there are.
            tableResult.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(tableResult));
        }
        /// <summary>
        /// 解绑
        /// </summary>
        public ActionResult DelInformationSetting()
        {
            string wxuserid = Request["wxuserid"];
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // The remote unbind runs first because setapiDel reads the row's values from the local
            // table, and deletedata below removes that row. setapiDel reads Rows[0], so an id with
            // no matching row throws here before anything is deleted.
            setapiDel(newweb.getdatatable(DBName, " sysid='" + SqlSafe(wxuserid) + "'"));
            bool b = newweb.deletedata(DBName, wxuserid);
            // Also removes the link rows that saveretypeuser created for this user.
            bool ret = newweb.deleteretypeuserdata(DBName, wxuserid);
            // Reports success only when both local deletes return true; the text returned by the
            // remote call is not checked.
            if (b && ret) { return Content("ok"); }
            return Content("解除失败");
        }

        /// <summary>
        /// 调用API解绑
        /// </summary>
        private string setapiDel(DataTable dt)
        {
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // The three-argument overload is given EditionName, the virtual name and DBName; only
            // the first row's ztname is used, so at least one row must come back.
            DataTable getztname = newweb.NewGetlistVirtual(EditionName, readataVirual(), DBName);
            string newvirtualmname = readataVirual();
            Model.Belrator_UserWeChatModel model = new Belrator_UserWeChatModel();
            // Same code rule as setapi and setcompapi: the prefix is added only when EditionName
            // contains "FZ".
            model.Codenumber = (EditionName.Contains("FZ") ? "ELBERIX" : "") + newweb.GetPCMACaddress(readataVirual());
            model.ZTDBName = DBName;
            model.ZTName = getztname.Rows[0]["ztname"].ToString();
            model.SysID = dt.Rows[0]["SysID"].ToString();
            model.WeChatID = dt.Rows[0]["WeChatID"].ToString();
            model.LoginID = dt.Rows[0]["LoginID"].ToString();
            model.Mobile = dt.Rows[0]["Mobile"].ToString();
            model.Person = dt.Rows[0]["Person"].ToString();
            model.State = dt.Rows[0]["State"].ToString();
            model.Comment = dt.Rows[0]["Comment"].ToString();
            model.Cfilldt = dt.Rows[0]["Cfilldt"].ToString();
            string url = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
            string newjson = JsonConvert.SerializeObject(model, new DataTableConverter());
            // The company row for this virtual directory can override the configured host with its
            // own WXSerUrl.
            DataTable dtCompany = newweb.Newgetdatatable(" 1=1 and virtual='" + newvirtualmname + "' ");
            if (dtCompany != null && dtCompany.Rows.Count > 0 && !string.IsNullOrEmpty(dtCompany.Rows[0]["WXSerUrl"].ToString()))
            {
                url = dtCompany.Rows[0]["WXSerUrl"].ToString();
            }
            // Returns the service's response text; DelInformationSetting ignores it.
            return SeviceHelper.GETPage("http://" + url + "/WebService.asmx/DeleteUserWeiXin?jsonvalue=" + HttpUtility.UrlEncode(newjson));
        }

        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null stays null, and concatenating null gives an empty
            // string, so the condition becomes sysid=''.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 企业信息设置

        public ActionResult Companyinformation()
        {
            // Both sides are upper-cased, so the password and login name match regardless of
            // letter case.
            if (PassWord.ToUpper() == "SUPER_ACCOUNT_PLACEHOLDER".ToUpper() && LoginName.ToUpper() == "超级用户")
            {
                // The view gets the text "true" or "false", not a bool.
                ViewBag.isurl = "true";
            }
            else
            {
                ViewBag.isurl = "false";
            }
            // The return value is ignored; the call only fills ViewBag.
            GetReadData();
            ViewBag.password = PassWord;
            return View();
        }

        /// <summary>
        /// NEW
        /// </summary>
        private bool GetReadData()
        {
            string virtualname = readataVirual();
            DataTable dtCompany = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Newgetdatatable(" 1=1 and virtual='" + virtualname + "' ");
            if (dtCompany != null && dtCompany.Rows.Count > 0)
            {
                ViewBag.comparyid = dtCompany.Rows[0]["sysid"].ToString();
                ViewBag.userfullname = dtCompany.Rows[0]["compary"].ToString();
                ViewBag.hy = dtCompany.Rows[0]["industry"].ToString();
                // SaveData stores area as province and city joined by '-', so "A-B" gives shen "A"
                // and shi "B". A value with no '-' has no arry[1] and throws.
                string[] arry = dtCompany.Rows[0]["area"].ToString().Split('-');
                ViewBag.shen = arry[0];
                ViewBag.shi = arry[1];//贵州省-贵阳市
                ViewBag.person = dtCompany.Rows[0]["person"].ToString();
                ViewBag.persontel = dtCompany.Rows[0]["mobile"].ToString();
                // An empty stored WXSerUrl shows the configured default, so the form always has a
                // host to display.
                if (string.IsNullOrEmpty(dtCompany.Rows[0]["WXSerUrl"].ToString()))
                {
                    ViewBag.WXSerUrl = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
                }
                else
                {
                    ViewBag.WXSerUrl = dtCompany.Rows[0]["WXSerUrl"].ToString();
                }
                ViewBag.comment = dtCompany.Rows[0]["Comment"].ToString();
                ViewBag.PCUrl = dtCompany.Rows[0]["PCUrl"].ToString();
                ViewBag.PCPort = dtCompany.Rows[0]["PCPort"].ToString();
                return true;
            }

            // With no row, a fresh Guid is put in the form. SaveData does not use it for inserts,
            // because it makes its own Guid when issysid finds no row.
            ViewBag.comparyid = Guid.NewGuid().ToString();
            ViewBag.WXSerUrl = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
            return false;
        }

        /// <summary>
        /// 保存企业信息
        /// </summary>
        public ActionResult SaveCompanyinformation()
        {
            string comparyid = Request["comparyid"];
            string userfullname = Request["userfullname"];
            string person = Request["person"];
            string persontel = Request["persontel"];
            string hy = Request["hangye"];
            string shen = Request["province"];
            string shi = Request["city"];
            string PCUrl = Request["PCUrl"];
            string PCPort = Request["PCPort"];
            string WXSerUrl = Request["WXSerUrl"];
            string comment = Request["comment"];
            // Whatever message SaveData returns, whether an error or a success, is sent to the
            // client as plain text.
            string msg = SaveData(comparyid, userfullname, person, persontel, hy, shen, shi, PCUrl, PCPort, WXSerUrl, comment);
            return Content(msg);
        }

        /// <summary>
        /// 保存企业信息 new 
        /// </summary>
        private string SaveData(string _comparyid, string _userfullname, string _person, string _persontel, string _hy, string _shen,
            string _shi, string PCUrl, string PCPort, string WXSerUrl, string comment)
        {
            // Validation comes first; any result other than "true" is returned unchanged as the
            // user-facing message.
            string msg = isinfo(_userfullname, _person, _persontel);
            string virtualname = readataVirual();
            if (msg == "true")
            {
                bool ret = false;
                BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
                Guid newGuid = Guid.NewGuid();
                string newsysid = newGuid.ToString();
                string _area = _shen + "-" + _shi;
                // issysid queries the company row again. An update keeps the posted comparyid, and
                // an insert uses the new Guid made above.
                if (issysid())
                {
                    newsysid = _comparyid;
                    ret = newweb.Newupdata(DBName, newsysid, _userfullname, _hy, _area, _person, _persontel, PCUrl, PCPort, comment, WXSerUrl, virtualname);
                }
                else
                {
                    ret = newweb.Newsavedata(DBName, newsysid, _userfullname, _hy, _area, _person, _persontel, PCUrl, PCPort, comment, WXSerUrl, virtualname);
                }
                if (ret)
                {
                    try
                    {
                        // The row is read back after saving so the remote service gets the values
                        // as stored. If setcompapi or GetZT throws, the local save has already
                        // happened, yet the client sees the failure message.
                        setcompapi(newweb.Newgetdatatable(" 1=1 and virtual='" + virtualname + "' "));
                        return "保存成功";
                    }
                    catch
                    {
                        return "提交数据到服务器失败";
                    }
                }
                return "保存失败";
            }
            return msg;
        }

        /// <summary>
        /// 企业信息判断
        /// </summary>
        private string isinfo(string _userfullname, string _person, string _persontel)
        {
            if (string.IsNullOrEmpty(_userfullname))
                return "请输公司名称";
            if (string.IsNullOrEmpty(_person))
                return "请输联系人";
            // Matches a leading run of '1', then one or more characters from the class (digits 1
            // to 9, plus the comma listed in it), then 9 digits. "13812345678" passes. With no end
            // anchor, anything after the match is accepted.
            if (!Regex.Match(_persontel.ToString().Trim(), @"^[1]+[1,2,3,4,5,6,7,8,9]+\d{9}").Success)
            {
                return "电话号码格式不对";
            }
            return "true";
        }
        /// <summary>
        /// 判断是否存在sysid
        /// </summary>
        private bool issysid()
        {
            string virtualname = readataVirual();
            // Uses the same virtual-name lookup as GetReadData; any row at all counts as existing.
            DataTable dtCompany = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Newgetdatatable(" 1=1 and virtual='" + virtualname + "' ");
            if (dtCompany != null && dtCompany.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 调用API接口 new-V3
        /// </summary>
        /// <param name="dt"></param>
        private void setcompapi(DataTable dt)
        {
            string url = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
            Belrator_UserPCInfoModel comparyModel = new Belrator_UserPCInfoModel();
            string pcid = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPCMACaddress(readataVirual());
            // The edition label and the code prefix both switch when EditionName contains "FZ".
            string edition = "V7.0.0";
            if (EditionName.Contains("FZ")) { pcid = "ELBERIX" + pcid; edition = "WLTGYV7.0.0"; }
            comparyModel.Codenumber = pcid;
            // Rows[0] is read here, so the caller must pass a table with at least one row. The
            // check further down only decides which host to use.
            comparyModel.SysID = dt.Rows[0]["SysID"].ToString();
            comparyModel.Compary = dt.Rows[0]["Compary"].ToString();
            comparyModel.Industry = dt.Rows[0]["Industry"].ToString();
            comparyModel.Area = dt.Rows[0]["Area"].ToString();
            comparyModel.Person = dt.Rows[0]["Person"].ToString();
            comparyModel.Mobile = dt.Rows[0]["Mobile"].ToString();
            comparyModel.PCUrl = dt.Rows[0]["PCUrl"].ToString();
            comparyModel.PCPort = dt.Rows[0]["PCPort"].ToString();
            comparyModel.Comment = dt.Rows[0]["Comment"].ToString();
            comparyModel.WXSerUrl = dt.Rows[0]["WXSerUrl"].ToString();
            comparyModel.Version = edition;
            string newjson = JsonConvert.SerializeObject(comparyModel, new DataTableConverter());
            if (dt != null && dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0]["WXSerUrl"].ToString()))
            {
                url = dt.Rows[0]["WXSerUrl"].ToString();
            }
            // The response is ignored. The account list is then sent to the same resolved host.
            SeviceHelperr.GETPage("http://" + url + "/WebService.asmx/ComparyBaseInfoVersion?jsonvalue=" + HttpUtility.UrlEncode(newjson));
            GetZT(url);
        }

        /// <summary>
        /// 请求群发账套
        /// </summary>
        /// <param name="WXSerUrl"></param>
        private string GetZT(string WXSerUrl)
        {
            List<UserPCZTModel> myList = new List<UserPCZTModel>();
            UserPCZTModel model = null;
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            string pcid = newweb.GetPCMACaddress(readataVirual());
            if (EditionName.Contains("FZ")) { pcid = "ELBERIX" + pcid; }
            // The two-argument overload takes DBName and the virtual name. Each returned row
            // becomes one entry.
            DataTable dt = newweb.NewGetlistVirtual(DBName, readataVirual());
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    model = new UserPCZTModel();
                    model.Comment = "";
                    model.PCID = pcid;
                    // Start and last dates are both today, formatted yyyy-MM-dd, and every entry
                    // starts with State "0".
                    model.StartDate = DateTime.Now.ToString("yyyy-MM-dd");
                    model.State = "0";
                    model.SysID = dt.Rows[i]["ztcode"].ToString();
                    model.ZTDBName = dt.Rows[i]["sqldatatbase"].ToString();
                    model.ZTName = dt.Rows[i]["ztname"].ToString();
                    model.LastDate = DateTime.Now.ToString("yyyy-MM-dd");
                    myList.Add(model);
                }
            }

            // With no rows the list is empty and is sent as "[]". SaveData does not look at the
            // returned text.
            string newjson = JsonConvert.SerializeObject(myList, new DataTableConverter());
            return SeviceHelperr.GETPage("http://" + WXSerUrl + "/WebService.asmx/UserPCZTyBaseInfo?jsonvalue=" + HttpUtility.UrlEncode(newjson));
        }
        private string readataVirual()
        {
            // MapPath("~/") gives the application root and MapPath("/") the site root. Trailing
            // backslashes are trimmed so the last segment can be cut out.
            string currentPath = HttpContext.Server.MapPath("~/").TrimEnd(new char[] { '\\' });
            string webPath = HttpContext.Server.MapPath("/").TrimEnd(new char[] { '\\' });
            int currentIndex = currentPath.LastIndexOf("\\");
            int webIndex = webPath.LastIndexOf("\\");
            string currentFlag = currentPath.Substring(currentIndex + 1);
            string webFlag = webPath.Substring(webIndex + 1);
            string virtualname = "";
            // The comparison ignores case. For a site root C:\site and an application at
            // C:\site\shop, the result is "shop". When the application is the site root, both
            // segments are "site" and the result is "".
            if (currentFlag.ToUpper().Trim() != webFlag.ToUpper().Trim())
            { virtualname = currentFlag; }
            return virtualname;
        }
        #endregion

        #region 添加联系人
        public ActionResult AddCustomer()
        {
            string wxuserid = Request["wxuserid"];
            // Fills the form only when wxuserid matches a row. A missing id leaves the fields
            // blank for a new contact.
            GetData(wxuserid);
            // Loads the login user list for the drop-down.
            BindEmpory();
            return View();
        }

        public ActionResult SaveCustomer()
        {
            string wxuserid = Request["wxuserid"];
            string yzm = Request["yzm"];
            string fullname = Request["fullname"];
            string tel = Request["tel"];
            string comment = Request["comment"];
            string person = Request["person"];
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // The remote check runs before any local write. Success means the response contains
            // "true" anywhere; otherwise the response text is shown to the user.
            string oneResult = setapicheck(yzm);
            if (oneResult.Contains("true"))
            {
                string newsysd = Guid.NewGuid().ToString();
                // A posted id is reused, so savedata finds the existing row and updates it instead
                // of inserting.
                if (!string.IsNullOrEmpty(wxuserid)) { newsysd = wxuserid; }
                // savedata returns bool.ToString() ("True" or "False") or a message. Upper-casing
                // both sides lets "True" match.
                if (savedata(newsysd, yzm, tel, fullname, comment, person).ToUpper() == "true".ToUpper())
                {
                    // The saved row is read back by id and pushed to the remote service. The local
                    // save has already happened before this call.
                    setapi(newweb.getdatatable(DBName, " sysid='" + SqlSafe(newsysd) + "'"));
                    return Content("True");
                }
                return Content("保存失败！");
            }
            return Content(oneResult);
        }

        private void GetData(string wxuserid)
        {
            // SqlSafe passes a null id through as null, which gives an empty id in the condition.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).getdatatable(DBName, " SysID='" + SqlSafe(wxuserid) + "'");
            if (dt != null && dt.Rows.Count > 0)
            {
                ViewBag.wxuserid = dt.Rows[0]["SysID"].ToString();
                ViewBag.yzm = dt.Rows[0]["WeChatID"].ToString();
                ViewBag.tel = dt.Rows[0]["mobile"].ToString();
                ViewBag.fullname = dt.Rows[0]["person"].ToString();
                ViewBag.comment = dt.Rows[0]["Comment"].ToString();
                ViewBag.empory = dt.Rows[0]["loginid"].ToString();
            }
        }

        /// <summary>
        /// 下拉框绑定
        /// </summary>
        private void BindEmpory()
        {
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // The view reads dtempory to build the drop-down.
            ViewBag.dtempory = newweb.GetLoginUserList(DBName);
        }

        /// <summary>
        /// 联系人信息判断
        /// </summary>
        private string isuserinfo(string yzm, string fullname, string tel)
        {
            if (string.IsNullOrEmpty(yzm))
                return "请验证码";
            if (string.IsNullOrEmpty(fullname))
                return "请输联系人";
            if (!Regex.Match(tel.ToString().Trim(), @"^[1]+[1,2,3,4,5,6,7,8,9]+\d{9}").Success)
            {
                return "请输正确的入手机号";
            }
            return "true";
        }

        private void tonull()
        {
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private string savedata(string wxuserid, string _txtwxno, string _txttel, string _txtperson, string _txtcmarks, string _cblogin)
        {
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            string pcid = newweb.GetPCMACaddress(readataVirual());
            if (EditionName.Contains("FZ")) { pcid = "ELBERIX" + pcid; }
            // SaveCustomer passes its arguments in this order: yzm becomes _txtwxno, tel becomes
            // _txttel, fullname becomes _txtperson, comment becomes _txtcmarks and person becomes
            // _cblogin.
            DataTable existing = newweb.getdatatable(DBName, " sysid='" + SqlSafe(wxuserid) + "'");
            if (existing != null && existing.Rows.Count > 0)
            {
                {
                    // An existing row is updated without the duplicate WeChatID check used for
                    // inserts.
                    return newweb.updata(DBName, wxuserid, _txtwxno, _cblogin, _txttel, _txtperson, _txtcmarks).ToString();
                }
            }
            else
            {
                // On insert, a WeChatID already stored under another row is rejected before
                // anything is written.
                DataTable duplicate = newweb.getdatatable(DBName, " WeChatID='" + SqlSafe(_txtwxno) + "'");
                if (duplicate != null && duplicate.Rows.Count > 0)
                {
                    return "验证码有重复";
                }
                // The link rows are written before the user row itself. If savedata then returns
                // false, those link rows stay in place.
                saveretypeuser(wxuserid);
                return newweb.savedata(DBName, wxuserid, _txtwxno, _cblogin, _txttel, _txtperson, _txtcmarks).ToString();
            }
        }
        private void saveretypeuser(string userid)
        {
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // Each row of the send table gets one new link row, with a fresh Guid and that row's
            // SendID, tied to this user. DelInformationSetting removes them with
            // deleteretypeuserdata.
            DataTable dt = newweb.getdataSendtable(DBName, " 1=1");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    newweb.saveretypeuserdata(DBName, Guid.NewGuid().ToString(), dt.Rows[i]["SendID"].ToString(), userid);
                }
            }
        }
        /// <summary>
        /// 调用API接口
        /// </summary>
        /// <param name="dt"></param>
        private void setapi(DataTable dt)
        {
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            // Builds the same model as setapiDel, but posts to WxuserBaseInfo. Both dt and the
            // account list must have a first row.
            DataTable getztname = newweb.NewGetlistVirtual(EditionName, readataVirual(), DBName);
            string url = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
            Belrator_UserWeChatModel model = new Belrator_UserWeChatModel();
            string pcid = newweb.GetPCMACaddress(readataVirual());
            string newvirtualmname = readataVirual();
            if (EditionName.Contains("FZ")) { pcid = "ELBERIX" + pcid; }
            model.Codenumber = pcid;
            model.ZTDBName = DBName;
            model.ZTName = getztname.Rows[0]["ztname"].ToString();
            model.SysID = dt.Rows[0]["SysID"].ToString();
            model.WeChatID = dt.Rows[0]["WeChatID"].ToString();
            model.LoginID = dt.Rows[0]["LoginID"].ToString();
            model.Mobile = dt.Rows[0]["Mobile"].ToString();
            model.Person = dt.Rows[0]["Person"].ToString();
            model.State = dt.Rows[0]["State"].ToString();
            model.Comment = dt.Rows[0]["Comment"].ToString();
            model.Cfilldt = dt.Rows[0]["Cfilldt"].ToString();
            string newjson = JsonConvert.SerializeObject(model, new DataTableConverter());
            // Same host override as elsewhere: a non-empty WXSerUrl on the company row replaces
            // the configured one.
            DataTable dtCompany = newweb.Newgetdatatable(" 1=1 and virtual='" + newvirtualmname + "' ");
            if (dtCompany != null && dtCompany.Rows.Count > 0 && !string.IsNullOrEmpty(dtCompany.Rows[0]["WXSerUrl"].ToString()))
            {
                url = dtCompany.Rows[0]["WXSerUrl"].ToString();
            }
            // The response is ignored, and SaveCustomer returns "True" whatever the remote side
            // did.
            SeviceHelperr.GETPage("http://" + url + "/WebService.asmx/WxuserBaseInfo?jsonvalue=" + HttpUtility.UrlEncode(newjson));
        }

        /// <summary>
        /// 检查验证码是否可用
        /// </summary>
        /// <param name="wechatid"></param>
        private string setapicheck(string wechatid)
        {
            string virtualname = readataVirual();
            BaseWEBEditionName newweb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName);
            string pcid = newweb.GetPCMACaddress(readataVirual());
            if (EditionName.Contains("FZ")) { pcid = "ELBERIX" + pcid; }
            string pcidd = pcid;
            string url = System.Configuration.ConfigurationManager.AppSettings["WXSerUrl"];
            DataTable dtCompany = newweb.Newgetdatatable(" 1=1 and virtual='" + virtualname + "' ");
            if (dtCompany != null && dtCompany.Rows.Count > 0 && !string.IsNullOrEmpty(dtCompany.Rows[0]["WXSerUrl"].ToString()))
            {
                url = dtCompany.Rows[0]["WXSerUrl"].ToString();
            }
            // Returns the raw response. SaveCustomer looks for "true" in it and otherwise shows
            // the text to the user.
            return SeviceHelperr.GETPage("http://" + url + "/WebService.asmx/CheckWeiXinNo?wechatid=" + wechatid + "&pcid=" + pcidd);
        }
        #endregion
    }
}
