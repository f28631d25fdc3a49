/*
 * Handles licence registration and activation for the web application, and manages the mobile
 * devices bound to it. Most actions first work out the sub-site name through readataVirual. They
 * then read or write local registration rows through the edition-specific interface returned by
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName), mostly against the "master"
 * database. Registration, activation, device unbinding, leave and recovery send a hardware-derived
 * code plus form data to the SOAP service named by the RegisterUrl app setting. Each reply is
 * parsed as colon-separated text whose first token selects the outcome. The hardware code comes
 * from GetPCMACaddress and is usually DES-encrypted by MD5Encrypt; MD5Decrypt reverses it when
 * checking an activation reply.
 */
using ClassLibraryMD;
using DBUtility;
using Model;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Xml;
using EVTAVIA.DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// EditionName, DBName and ZTCode are not declared here, so they come from BaseController's
    /// hierarchy; they select the edition interface, the account database and the account code sent
    /// to the service.
    /// </summary>
    public class RegisterController : BaseController
    {


        public DataTable BindDdl;

        /// <summary>
        /// Converts DataTables to JSON text for GetRegister.
        /// </summary>
        private EVTAVIA.DBUtility.JsonHelper DataToJson = new EVTAVIA.DBUtility.JsonHelper();

        /// <summary>
        /// Selects the label and button state in RegSoftware's GetTijiao branches; values 1, 999,
        /// 100 and 888 each have a branch, and its initial empty string falls to the registered
        /// label when GetTijiao returns 1.
        /// </summary>
        public string shoqtype = "";

        /// <summary>
        /// Shows the registration information page with the edition marker in ViewBag.
        /// </summary>
        public ActionResult RegistrationInformation()
        {
            ViewBag.WLTVERSION = "WLTGY";
            return View();
        }
        /// <summary>
        /// Returns the current licence as a one-row grid page in JSON, or the plain view when the
        /// edition check fails, no row exists or the end time is blank. page is a zero-based
        /// starting row offset rather than a page number, and Total is the number of rows in the
        /// returned slice.
        /// </summary>
        public ActionResult GetRegisteList(int pagesize, int page)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegister("master"))
            {
                DataTable data = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisteList(readataVirual(), "master");
                if (data.Rows.Count <= 0)
                    return View();
                // An empty RegisterEndTime stops here, so the grid receives a view instead of
                // JSON.
                if (data.Rows[0]["RegisterEndTime"].ToString() == "")
                {
                    return View();
                }
                DataTable data1 = new DataTable();
                data1.Columns.Add("RegisteDate");
                data1.Columns.Add("RegisteCount");
                data1.Columns.Add("RegisteEndDate");
                data1.Columns.Add("FeeType");
                // The row is only built when type is set; with a blank type the table stays empty
                // and the JSON has zero rows.
                if (data.Rows[0]["type"].ToString() != "")
                {
                    DataRow ddd = data1.NewRow();
                    // Codes 0000200002 and 0000200006 map to the annual-fee label, 0000200001 and
                    // 0000200005 to the buyout label, and every other non-blank code to the
                    // extension label.
                    if ((data.Rows[0]["type"]).ToString() == "0000200002" || (data.Rows[0]["type"]).ToString() == "0000200006")
                    {
                        ddd["FeeType"] = "年费";
                    }
                    else if ((data.Rows[0]["type"]).ToString() == "0000200001" || (data.Rows[0]["type"]).ToString() == "0000200005")
                    {
                        ddd["FeeType"] = "买断";
                    }
                    else
                    {
                        ddd["FeeType"] = "延期";
                    }
                    if (!string.IsNullOrEmpty(data.Rows[0]["RegisterTime"].ToString()))
                    {
                        ddd["RegisteDate"] = data.Rows[0]["RegisterTime"].ToString();
                    }
                    ddd["RegisteCount"] = data.Rows[0]["RegisterUsercount"].ToString();

                    if (data.Rows[0]["RegisterEndTime"].ToString() != "")
                    {
                        ddd["RegisteEndDate"] = data.Rows[0]["RegisterEndTime"].ToString();
                    }
                    data1.Rows.Add(ddd);
                }

                // Clone copies the columns only; the loop then copies the existing rows from page
                // up to page+pagesize-1. Since data1 holds at most one row, only page 0 returns
                // it: page 0 with pagesize 10 copies row 0, and page 1 copies nothing.
                DataTable DtJqGridJson = data1.Clone();
                AjaxTableResult<object> obj = new AjaxTableResult<object>();
                for (int i = page; i < page + pagesize && i < data1.Rows.Count; i++)
                {
                    DtJqGridJson.Rows.Add(data1.Rows[i].ItemArray);
                }
                obj.dTable = DtJqGridJson;
                obj.Result = true;
                obj.Total = DtJqGridJson.Rows.Count;

                return Content(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
            }
            return View();
        }

        /// <summary>
        /// Derives the sub-site name. MapPath("~/") is the application root and MapPath("/") the
        /// site root, and the last folder of each is compared case-insensitively after trimming.
        /// For example, a site root C:\web\root with the app at C:\web\root\shopA gives "shopA",
        /// while an app at the site root gives the empty string that the data-layer calls receive
        /// as the virtual name.
        /// </summary>
        private string readataVirual()
        {
            string allPath = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');
            string solution = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');

            int count = allPath.LastIndexOf("\\");
            int count1 = solution.LastIndexOf("\\");

            string CurrentName = allPath.Substring(count + 1);
            string solutionName = solution.Substring(count1 + 1);

            if (CurrentName!=null&&CurrentName.ToUpper().Trim() != solutionName.ToUpper().Trim())
            {
                return CurrentName;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Fills ViewBag for the registration page: licence kind, user count, status label and
        /// button flags, read from the first register row and from GetTijiao.
        /// </summary>
        public ActionResult RegSoftware()
        {


            ViewBag.WLTVERSION = "WLTGY";
            // Tells the view whether this edition is one of the names listed in IsFzLimit.
            ViewBag.IsFzLimit = IsFzLimit();
            ViewBag.btnActivation = true;
            ViewBag.btnSave = true;

            DataTable data = new DataTable();
            ViewBag.IsYearOrBuyout = true;

            var isfree = "";
            var regNum = "";
            // Any failure reading the register row is swallowed, leaving isfree and regNum empty
            // so the trial label applies below.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegister("master"))
            {
                try
                {
                    DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisteList(readataVirual(), "master");
                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["type"].ToString() != "")
                        {
                            // Only the exact code 0000200001 counts as buyout here; every other
                            // non-blank type, including 0000200005, is shown as annual fee, a
                            // narrower mapping than GetRegisteList uses.
                            if (dt.Rows[0]["type"].ToString() == "0000200001")
                            {
                                isfree = "买断";
                            }
                            else
                            {
                                isfree = "年费";
                            }

                        }
                        if (dt.Rows[0]["RegisterUsercount"].ToString() != "")
                        {
                            regNum = dt.Rows[0]["RegisterUsercount"].ToString();
                        }

                    }
                }
                catch (Exception)
                {
                }
            }
            if (isfree == "")
            {
                isfree = "试用";
            }

            // GetTijiao's result picks the branch: "1" and "0" are handled separately, and any
            // other value falls back to GetIfRegister's text.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTijiao("master") == "1")
            {
                if (shoqtype == "1")
                {
                    ViewBag.label1 = "调整";
                }
                else if (shoqtype == "999" || shoqtype == "100")
                {
                    ViewBag.label1 = "试用期";
                }
                else if (shoqtype == "888")
                {
                    ViewBag.btnSave = true;
                    ViewBag.label1 = "试用期";
                }
                else
                {
                    ViewBag.label1 = "已注册";
                    try
                    {
                        // Indexing row 0 throws when the table is empty; the empty catch then
                        // leaves regNum as it was read earlier.
                        DataTable data1 = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisteList(readataVirual(), "master");
                        regNum = data1.Rows[0]["RegisterUsercount"].ToString();
                    }
                    catch
                    { }
                }

            }
            else if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTijiao("master") == "0")
            {
                ViewBag.btnSave = true;
                if (shoqtype == "999" || shoqtype == "100")
                {
                    ViewBag.btnSave = false;
                    ViewBag.label1 = "试用期";
                }
                else if (shoqtype == "888")
                {
                    ViewBag.btnSave = true;
                    ViewBag.label1 = "试用期";
                }

                ViewBag.btnActivation = true;
                ViewBag.btnSave = true;
                ViewBag.label1 = "已提交";
                try
                {
                    DataTable data1 = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisteList(readataVirual(), "master");
                    regNum = data1.Rows[0]["RegisterUsercount"].ToString();
                }
                catch
                { }
            }
            else
            {
                // Compares with the registered label literally, so any other reply shows the trial
                // label.
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetIfRegister("master") == "已注册")
                {
                    ViewBag.label1 = "已注册";
                    ViewBag.btnSave = true;
                }
                else
                {
                    ViewBag.label1 = "试用期";
                }
                ViewBag.btnSave = true;
            }
            try
            {
                // Trial and buyout licences set IsAdd, while the annual case sets IsAll instead,
                // so the view sees only one of the two flags.
                if (isfree == "试用")
                {
                    ViewBag.IsAdd = true;
                }
                else if (isfree == "买断")
                {
                    ViewBag.IsAdd = true;
                }
                else
                {
                    ViewBag.IsAll = true;
                }
            }
            catch
            { }


            // The user count is appended in red to whatever label was chosen; with no count the
            // span is empty.
            string message = ",用户数：<span style='color:red'>" + regNum + "</span>";
            ViewBag.label1 += message;

            return View();


        }

        /// <summary>
        /// True for the 19 listed edition names; any other edition, including an unknown or null
        /// name, reaches the return false.
        /// </summary>
        private bool IsFzLimit()
        {
            string edition = EditionName;
            switch (edition)
            {
                case "FZSIIV80":
                case "FZSIIV30":
                case "FZNetII64":
                case "FZNetII66":
                case "FZPJ55":
                case "FZSIIV88":
                case "FZPJ58":
                case "FZSIIV54":
                case "FZBANV55":
                case "FZBANV30":
                case "FZBANV58":
                case "FZSIIV87":
                case "FZNetII90":
                case "FZNetII93":
                case "FZNetII92":
                case "FZNetII81":
                case "FZNetII95":
                case "FZNetII96":
                case "FZNetII97":
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Returns every register row for this sub-site as JSON. Controller.Json without
        /// JsonRequestBehavior.AllowGet rejects GET requests, so callers must POST.
        /// </summary>
        public ActionResult GetRegister()
        {

            DataTable Dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAllRegisterInfo(readataVirual(), "master");
            return base.Json(DataToJson.ToJson(Dt));
        }

        /// <summary>
        /// Reads provinces from an XML file in the application root. Each child element of the
        /// ProvinceCity root becomes one province, and its element name serves as both id and
        /// display name. Setting XmlResolver to null keeps the loader from resolving external
        /// entities or DTDs.
        /// </summary>
        public List<Province> Provincelist()
        {
            List<Province> RequestProvinceList = new List<Province>();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            //相对路径
            xmldoc.Load(System.Web.HttpContext.Current.Server.MapPath("~/") + "省市区.xml");
            // SelectSingleNode returns null when the root is not ProvinceCity, and reading
            // ChildNodes then throws.
            foreach (XmlNode xn in xmldoc.SelectSingleNode("/ProvinceCity").ChildNodes)
            {
                RequestProvinceList.Add(new Province()
                {
                    PID = xn.Name,
                    ProvinceName = xn.Name
                });
            }
            return RequestProvinceList;
        }

        /// <summary>
        /// Lists the City elements under the province element named by pid, taking each city's Name
        /// attribute as both id and text.
        /// </summary>
        public List<City> Citylist(string pid)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            List<City> result = new List<City>();
            //相对路径
            xmldoc.Load(System.Web.HttpContext.Current.Server.MapPath("~/") + "省市区.xml");


            // pid goes into the XPath unchanged, so a value that is not a valid element name makes
            // SelectNodes throw, and an unknown name yields an empty list.
            string xPath = string.Format(@"/ProvinceCity/{0}/City", pid);
            foreach (XmlNode node in xmldoc.SelectNodes(xPath))
            {
                result.Add(new City()
                {
                    CID = node.Attributes["Name"].Value,
                    PID = pid,
                    CityName = node.Attributes["Name"].Value
                });
            }
            return result;
        }


        /// <summary>
        /// Serves the province list to GET requests as JSON.
        /// </summary>
        public JsonResult GetProvincelist()
        {
            List<Province> Province = Provincelist();
            return Json(Province, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Wraps the cities for pid as SelectListItem text/value pairs for a dropdown.
        /// </summary>
        public JsonResult GetCitylist(string pid)
        {
            List<City> City = Citylist(pid).Where(m => m.PID == pid).ToList();

            List<SelectListItem> CityList = new List<SelectListItem>();
            foreach (var item in City)
            {
                CityList.Add(new SelectListItem()
                {
                    Text = item.CityName,
                    Value = item.CID.ToString()
                });
            }
            return Json(CityList, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Submits a registration request. It reads the form, finds or creates the service
        /// subnumber, sends the encrypted hardware code and form data to RegMessSixTwoData, and
        /// stores the request locally when the reply allows. Any exception outside the inner
        /// network try, including a missing form field, is swallowed and the view is returned.
        /// </summary>
        public ActionResult SaveRegSoftware()
        {



            try
            {
                string[] _registercode = null;
                string autoServiceID = "";
                string weblogic_code;
                string autoServiceID_Success = string.Empty;
                // Request.Form returns null for an absent field and ToString then throws; the
                // outer catch turns that into the plain view.
                string btypeId = Request.Form["usercode"].ToString();
                string compary = Request.Form["userfullname"].ToString();
                string person = Request.Form["person"].ToString();
                string mobile = Request.Form["persontel"].ToString();
                string num = Request.Form["zcnum"].ToString();
                string zctype = Request.Form["zctype"].ToString();
                string regtype = Request.Form["regtype"].ToString();
                string province = Request.Form["province"].ToString();
                string city = Request.Form["city"].ToString();
                string chkObjs = Request.Form["chkObjs"].ToString();
                // An existing register row supplies the subnumber, and the form data is written to
                // it before the service call.
                DataTable dtReg = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisterIDIstop(readataVirual(), "master");

                //获取当前注册ID号
                if (dtReg != null && dtReg.Rows.Count != 0)
                {
                    autoServiceID = dtReg.Rows[0][0].ToString();
                    global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateGetRegisterID(btypeId, compary, province, city, zctype, person, mobile, num, regtype, chkObjs, autoServiceID, readataVirual(), "master");
                }
                else if (zctype == "0001000001" || zctype == "0001000003")//买断或试用 
                {
                    // For these two zctype codes with no local row, a fresh id comes from
                    // GenerateId and nothing is written locally before the service call.
                    autoServiceID = GenerateId();
                }
                else
                {

                    // Otherwise the id is looked up again, and autoServiceID stays empty when
                    // there is still no row.
                    DataTable regIdTable = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegisterIDIstop(readataVirual(), "master");
                    if (regIdTable.Rows.Count > 0)
                    {
                        autoServiceID = regIdTable.Rows[0][0].ToString();
                        global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveRegSoftware(btypeId, compary, province, city, zctype, person, mobile, num, regtype, chkObjs, autoServiceID, readataVirual(), "master");
                    }
                }
                //加密硬件序列号
                weblogic_code = GetPCMACaddress(readataVirual());
                // FZ editions prefix the hardware string with WLTGY before encryption; the same
                // prefixed value is stored locally and later compared during activation, so both
                // places must agree.
                if (EditionName.Contains("FZ"))
                {
                    weblogic_code = "WLTGY" + weblogic_code;
                }
                try
                {
                    Dictionary<string, object> HeadList = new Dictionary<string, object>();
                    // Registcode is the DES-encrypted hardware string, as uppercase hex from
                    // MD5Encrypt.
                    HeadList.Add("Registcode", MD5Encrypt(weblogic_code.ToString().Trim(), "CHANGEME"));
                    HeadList.Add("Btypeid", btypeId);
                    HeadList.Add("Compary", compary);
                    HeadList.Add("Area", province + "-" + city);
                    HeadList.Add("Version", "V7.0.0");
                    HeadList.Add("Skey", "YOUR_SERVICE_KEY");
                    HeadList.Add("Purchase", regtype);
                    HeadList.Add("Mobile", mobile);
                    HeadList.Add("Subnumber", autoServiceID);
                    HeadList.Add("Person", person);
                    HeadList.Add("Num", num);
                    HeadList.Add("Series", chkObjs);
                    HeadList.Add("RegType", zctype);
                    // The children of the reply's document element are concatenated by inner text
                    // and split on colons, so a reply reading FAL:text yields status FAL and
                    // message text.
                    XmlNodeList DataNode = SeviceHelperr.QuerySoapWebService(System.Configuration.ConfigurationManager.AppSettings["RegisterUrl"], "RegMessSixTwoData", HeadList).DocumentElement.ChildNodes;
                    string stemp = string.Empty;

                    foreach (XmlNode TextNode in DataNode)
                    {
                        stemp += TextNode.InnerText;
                    }
                    _registercode = stemp.Split(':');
                }
                catch
                {
                    // Any failure in the call or the parsing, such as a missing app setting or an
                    // unreachable service, ends here with a network-error message.
                    return Content("注册时发生网络错误，请重试！");
                }

                //保存本地数据
                if (_registercode[0].ToString() == "FAL" || _registercode[0].ToString() == "ZCMD")
                {
                    // Both FAL and ZCMD store the request locally through UpdateRegisterData; the
                    // message only reports whether that save worked.
                    if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateRegisterData(zctype, autoServiceID, weblogic_code, btypeId, compary, province, city, person, mobile, num, regtype, chkObjs, readataVirual(), "master"))
                    {
                        return Content("注册申请正在提交，请稍后！");
                    }
                    else
                    {
                        return Content("保存失败,错误原因：保存注册信息失败！");
                    }
                }
                // Stop means the service refused the account; any other status falls through to
                // the view.
                if (_registercode[0].ToString() == "Stop")
                {
                    return Content("此账户已停用,请联系开发商！");
                }
            }
            catch
            {

            }


            return View();
        }

        /// <summary>
        /// Activates the licence by sending the hardware code to GetActivateRegInfo. On a ZCMD
        /// reply it decrypts the licence payload, checks that it matches this machine, and writes
        /// end time, user count and type locally. A FAL reply only updates the pending request
        /// through Updatep.
        /// </summary>
        public ActionResult jihuosavedata()
        {
            try {


                string[] _registercode = null;
                string autoServiceID = "";
                string weblogic_code;
                string autoServiceID_Success = string.Empty;
                string btypeId = Request.Form["usercode"].ToString();
                string compary = Request.Form["userfullname"].ToString();
                string person = Request.Form["person"].ToString();
                string mobile = Request.Form["persontel"].ToString();
                string num = Request.Form["zcnum"].ToString();
                string zctype = Request.Form["zctype"].ToString();
                string regtype = Request.Form["regtype"].ToString();
                string province = Request.Form["province"].ToString();
                string city = Request.Form["city"].ToString();
                string chkObjs = Request.Form["chkObjs"].ToString();
                // The subnumber comes from the first cell of GetAllRegisterInfo's first row, not
                // from GetRegisterIDIstop as in SaveRegSoftware.
                DataTable dtReg = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAllRegisterInfo(readataVirual(), "master");

                //获取当前注册ID号
                if (dtReg != null && dtReg.Rows.Count != 0)
                {
                    autoServiceID = dtReg.Rows[0][0].ToString();
                    global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveRegSoftware(btypeId, compary, province, city, zctype, person, mobile, num, regtype, chkObjs, autoServiceID, readataVirual(), "master");
                }
                else if (zctype == "0001000001" && zctype == "0001000003")//买断或试用 
                {
                    autoServiceID = GenerateId();
                }
                else
                {

                    DataTable regIdTable = dtReg;
                    if (regIdTable.Rows.Count > 0)
                    {
                        autoServiceID = regIdTable.Rows[0][0].ToString();
                        global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveRegSoftware(btypeId, compary, province, city, zctype, person, mobile, num, regtype, chkObjs, autoServiceID, readataVirual(), "master");
                    }
                    else
                    {
                        autoServiceID = GenerateId();
                    }
                }



                // With no subnumber from any branch, activation stops and asks the user to submit
                // registration first.
                if (autoServiceID.ToString().Trim() == "")
                {
                    return Content("请先提交注册信息,再点击激活！");
                }
                //加密硬件序列号
                weblogic_code = GetPCMACaddress(readataVirual());
                if (EditionName.Contains("FZ"))
                {
                    weblogic_code = "WLTGY" + weblogic_code;
                }
                try
                {
                    Dictionary<string, object> HeadList = new Dictionary<string, object>();
                    HeadList.Add("Registcode", MD5Encrypt(weblogic_code.ToString().Trim(), "CHANGEME"));
                    HeadList.Add("Btypeid", btypeId);
                    HeadList.Add("Compary", compary);
                    HeadList.Add("Area", province + "-" + city);
                    HeadList.Add("Version", "V7.0.0");
                    HeadList.Add("Skey", "YOUR_SERVICE_KEY");
                    HeadList.Add("Purchase", regtype);
                    HeadList.Add("Mobile", mobile);
                    HeadList.Add("Subnumber", autoServiceID);
                    HeadList.Add("Person", person);
                    HeadList.Add("Num", num);
                    HeadList.Add("Series", chkObjs);
                    // RegType carries the regtype form value in this request, whereas registration
                    // sends zctype.
                    HeadList.Add("RegType", regtype);
                    XmlNodeList DataNode = SeviceHelperr.QuerySoapWebService(System.Configuration.ConfigurationManager.AppSettings["RegisterUrl"], "GetActivateRegInfo", HeadList).DocumentElement.ChildNodes;
                    string stemp = string.Empty;

                    foreach (XmlNode TextNode in DataNode)
                    {
                        stemp += TextNode.InnerText;
                    }
                    _registercode = stemp.Split(':');
                }
                catch(Exception ex)
                {
                    // The exception text is prefixed to the network-error message.
                    return Content(ex+"注册时发生网络错误，请重试！");
                }


                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegister("master"))
                {
                    DataTable LifeAndEffective = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserLife(readataVirual(), "master");
                    try
                    {
                        if (LifeAndEffective.Rows.Count > 0)
                        {
                            if (LifeAndEffective.Rows[0][0].ToString() != "")
                            {
                                LifeAndEffective.Rows[0][0].ToString();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        return Content(ex.Message);
                    }
                }



                //修改本地数据
                if (_registercode[0].ToString() == "FAL")
                {
                    // FAL means activation is still pending; the local request row is updated and
                    // the user is told to wait.
                    if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Updatep(zctype, autoServiceID, weblogic_code, btypeId, compary, province, city, person, mobile, num, regtype, chkObjs, readataVirual(), "master") == true)
                    {
                        return Content("注册申请正在提交，请稍后！");
                    }
                    else
                    {
                        return Content("保存失败,错误原因：保存注册信息失败！");
                    }
                }
                else if (_registercode[0].ToString() == "ZCMD")
                {//注册成功			
                    try
                    {

                        bool IsSuccess = false;
                        // The payload after the first colon is decrypted by RSAHelper and split on
                        // underscores into four fields: encrypted hardware hex, end time, user
                        // count and type. For example, a payload shaped HEX_END_20_TYPE gives 20
                        // users. int.Parse throws on a non-numeric count, which ends in the
                        // generic failure message.
                        string[] deString = ClassLibraryMD.RSAHelper.DecryptString(_registercode[1].ToString()).Split('_');
                        int Reg_Usercount = int.Parse(deString[2]);
                        // The hardware field uses the same DES key as Registcode, so decrypting it
                        // must give back exactly the WLTGY-prefixed string that was sent.
                        string Reg_HardWareInfo = MD5Decrypt(deString[0], "CHANGEME");
                        string Reg_EndTime = deString[1];
                        regtype = deString[3];

                        // A licence issued for other hardware or another sub-site fails this
                        // comparison, because the sub-site name is part of the hardware string.
                        if (Reg_HardWareInfo.ToString() == weblogic_code)
                        {
                            Model.Belrator_Register shibieInfo = new Model.Belrator_Register();
                            try
                            {
                                // Pchardware comes from GetDataBy's first cell; if that read fails
                                // it stays unset and activation continues.
                                DataTable data = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataBy(readataVirual(), "master");
                                shibieInfo.Pchardware = data.Rows[0][0].ToString();
                            }
                            catch
                            {

                            }

                            // The registration date is today's local date in yyyy-MM-dd form.
                            shibieInfo.RegisterTime = DateTime.Now.ToString("yyyy-MM-dd");
                            shibieInfo.RegisterEndTime = Reg_EndTime;
                            shibieInfo.RegisterUsercount = Reg_Usercount.ToString();
                            shibieInfo.RegisterHardWareInfo = Reg_HardWareInfo.ToString();
                            shibieInfo.Type = regtype.ToString();
                            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegister("master"))
                            {
                                IsSuccess = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateWltdata(shibieInfo, readataVirual(), "master");
                                IsSuccess = true; 
                            }

                            // Counts the users already registered in the account database DBName,
                            // not master, for comparison with the licensed count.
                            int registerCount = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserRegisterCount(readataVirual(), DBName);
                            if (IsSuccess == true)
                            {
                                // DelImieInfo clears the pending request for this hardware and
                                // subnumber; if it reports false, IsNullRegisterData is called and
                                // activation still reports success.
                                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelImieInfo(weblogic_code, autoServiceID, readataVirual(), "master") == true)
                                {
                                    // When more users are registered than the licence allows, say
                                    // 25 against 20, a licence with an empty end time removes all
                                    // registered users first, and if that delete fails, control
                                    // falls through to returning the view. A licence with an end
                                    // time keeps its users.
                                    if (registerCount > Reg_Usercount)
                                    {
                                        //如果是入买断方式
                                        if (Reg_EndTime == "")
                                        {
                                            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelAllRegisterUser(readataVirual(), DBName))
                                            {
                                                return Content("激活成功，感谢您使用物联通产品！");
                                            }
                                        }
                                        else
                                        {
                                            return Content("激活成功，感谢您使用物联通产品！");
                                        }
                                    }
                                    else
                                    {
                                        return Content("激活成功，感谢您使用物联通产品！");
                                    }
                                }
                                else
                                {
                                    global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsNullRegisterData(zctype, autoServiceID, weblogic_code, btypeId, compary, province, city, person, mobile, num, regtype, chkObjs, readataVirual(), "master");
                                    return Content("激活成功，感谢您使用物联通产品！");
                                }

                            }
                            else
                            {
                                return Content("注册时数据保存失败！");
                            }
                        }
                        else
                        {
                            return Content("注册服务器与此不符，请重新注册！");
                        }
                    }
                    catch (Exception ex)
                    {
                        return Content("注册失败！");
                    }
                }
                else if (_registercode[0].ToString() == "Stop")
                {
                    return Content("此账户已停用,请联系开发商！");
                }
            }
            catch
            {

            }
            return View();
        }


        /// <summary>
        /// Reverses MD5Encrypt. Each pair of hex digits becomes one byte, so "0A1F" gives bytes 10
        /// and 31; an odd trailing digit is ignored and a non-hex pair throws FormatException. The
        /// bytes are DES-decrypted with sKey's ASCII bytes as both key and IV, then decoded with
        /// Encoding.Default, the same encoding MD5Encrypt uses for its input.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[CDKEY.Length / 2];
            for (int i = 0; i < CDKEY.Length / 2; i++)
            {
                int x = System.Convert.ToInt32(CDKEY.Substring(i * 2, 2), 16);
                inputByteArray[i] = (byte)x;
            }
            //建立加密对象的密钥和偏移量
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法
            //使得输入密码必须输入英文文本
            cryptoProvider.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            // DES needs an 8-byte key and IV, so sKey must be exactly 8 ASCII characters or these
            // setters throw.
            cryptoProvider.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cst = new System.Security.Cryptography.CryptoStream(ms, cryptoProvider.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cst.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock removes the padding and throws CryptographicException when the key
            // or data do not match.
            cst.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }
        /// <summary>
        /// 获取指定虚拟目录（虚拟目录名为""时，表示获取母账套硬件注册申请码）注册申请码
        /// </summary>
        /// <param name="virtualname">虚拟目录名称</param>
        /// <returns></returns>
        public string GetPCMACaddress(string virtualname)
        {
            string sMac = "";

            // A named sub-site uses getmac output plus the sub-site name; an empty name falls back
            // to the registry GUID and PCI adapter addresses.
            if (!string.IsNullOrEmpty(virtualname))
            {
                Process p = new Process();
                p.StartInfo = new System.Diagnostics.ProcessStartInfo("getmac", "/v");
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                // getmac /v prints one adapter per line; the output is lowercased and split on
                // CRLF, and only lines naming the local-connection adapter contribute.
                string[] str = Regex.Split(p.StandardOutput.ReadToEnd().ToLower(), "\r\n");
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].Contains("本地连接"))
                    {
                        try
                        {
                            // The pattern takes six dash-separated groups, so 00-1A-2B-3C-4D-5E
                            // becomes 001a2b3c4d5e; several matching lines are concatenated with
                            // no separator.
                            sMac += Regex.Match(str[i], @"\w+\-\w+\-\w+\-\w+\-\w+\-\w\w").Value.Replace("-", "");
                        }
                        catch { }
                    }
                }
                // The sub-site name follows a comma, as in 001a2b3c4d5e,shopA, so each sub-site
                // gets its own code on the same machine. With no matching line sMac is empty and
                // the result is just a comma and the name.
                return sMac + "," + virtualname;
            }
            else
            {
                return GetPCMACaddress();
            }
        }

        /// <summary>
        /// DES-encrypts the Encoding.Default bytes of CDKEY in CBC mode with PKCS7 padding (the
        /// provider's defaults), using sKey's ASCII bytes as key and IV, and returns uppercase hex.
        /// Output is padded to whole 8-byte blocks, so a 12-character ASCII input gives 16 bytes,
        /// that is 32 hex characters.
        /// </summary>
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            System.Security.Cryptography.DESCryptoServiceProvider cryptoProvider = new System.Security.Cryptography.DESCryptoServiceProvider();
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(CDKEY);
            //原文使用ASCIIEncoding.ASCII方法的GetBytes方法
            //使得输入密码必须输入英文文本
            cryptoProvider.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            cryptoProvider.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cst = new System.Security.Cryptography.CryptoStream(ms, cryptoProvider.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            cst.Write(inputByteArray, 0, inputByteArray.Length);
            cst.FlushFinalBlock();
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // X2 writes two uppercase hex digits per byte, the format MD5Decrypt parses back.
                ret.AppendFormat("{0:X2}", b);
            }
            ret.ToString();
            return ret.ToString();
        }
        /// <summary>
        /// Builds the code for the main account from the GUID value under HKCU Software\WGUID\WID,
        /// followed by the MAC addresses of PCI-attached Ethernet and wireless adapters. Any
        /// failure returns whatever was collected so far, possibly an empty string.
        /// </summary>
        private string GetPCMACaddress()//获取本地网卡物理地址
        {
            string sMac = string.Empty;
            try
            {
                //获取公司UID；
                Microsoft.Win32.RegistryKey localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\WGUID\WID");
                // CreateSubKey opens the key or creates it empty, so a first run contributes no
                // GUID.
                if (localKey != null)
                {
                    object uIDobj = localKey.GetValue("GUID");
                    if (uIDobj == null)
                    {
                        sMac = sMac ?? "";
                    }
                    else if (uIDobj.ToString() != "")
                    {
                        sMac += uIDobj.ToString();
                    }
                }
                //获取物理网卡
                string path = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\";
                string macAddress = string.Empty;
                try
                {
                    foreach (NetworkInterface n in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only Ethernet and wireless adapters with a non-empty physical address
                        // are checked, which leaves out loopback and tunnel interfaces.
                        if (n.NetworkInterfaceType == NetworkInterfaceType.Ethernet || n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            if (n.GetPhysicalAddress().ToString().Length != 0)
                            {
                                string registryKey = path + n.Id + "\\Connection";
                                Microsoft.Win32.RegistryKey register = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKey, false);
                                if (register != null)
                                {
                                    string pnpInstanceID = register.GetValue("PnpInstanceID", "").ToString();
                                    int mediaSubType = Convert.ToInt32(register.GetValue("MediaSubType", 0));
                                    // Only adapters whose PnpInstanceID contains PCI are kept, so
                                    // adapters enumerated under other buses, such as USB, are left
                                    // out. Addresses are appended in enumeration order with no
                                    // separator.
                                    if (pnpInstanceID.Length > 3 &&
                                        pnpInstanceID.IndexOf("PCI") > -1)
                                    {
                                        macAddress += n.GetPhysicalAddress().ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                sMac += macAddress.Replace(":", "");
            }
            catch
            {
            }
            return sMac;
        }

        /// <summary>
        /// Makes a hex id from a new GUID by multiplying (byte + 1) over its 16 bytes in a long,
        /// wrapping on overflow in the default unchecked context, then subtracting the current tick
        /// count. If every byte were 1 the product would be 65536, and subtracting the far larger
        /// tick count gives a negative long, which {0:x} prints as 16 two's-complement hex digits.
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }


        public ActionResult LoginInformation()
        { return View(); }


        /// <summary>
        /// Returns one page of registered login devices as grid JSON, after first syncing devices
        /// from the service. page is a zero-based row offset, and Total counts every matching row,
        /// not only those on the page.
        /// </summary>
        public ActionResult GetLoginData(string username, string telxno, string telnumber, string telno, int pagesize, int page)
        {


            string solutionVirualName = "";

            string openDirectory = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');
            string solution = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');

            int count = openDirectory.LastIndexOf("\\");
            int count1 = solution.LastIndexOf("\\");

            string openDirectoryName = openDirectory.Substring(count + 1);
            string solutionName = solution.Substring(count1 + 1);


            openDirectoryName = "";//注掉虚拟目录所用

            // With openDirectoryName forced empty, every branch below leaves solutionVirualName
            // empty, so the login query is never filtered by sub-site.
            if (openDirectoryName == "示例物联通")
            {
                solutionVirualName = "";
            }
            else if (openDirectoryName.ToUpper().Trim() != solutionName.ToUpper().Trim())
            {
                solutionVirualName = openDirectoryName;
            }
            else
            {
                solutionVirualName = "";
            }

            // Runs first so that devices known to the service but missing locally are inserted
            // before the query; its own service call is not caught, so a failing call aborts this
            // request.
            GetServiceDeviceID();//设备ID去重验证

            DataTable Datatable = new DataTable();
            // When the edition check fails the table stays empty with no columns, and the JSON
            // holds zero rows.
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRegister("master"))
            {
                Datatable = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginData(telnumber, username, telxno, telno, solutionVirualName, DBName);

            }

            DataTable DtJqGridJson = Datatable.Clone();
            AjaxTableResult<object> obj = new AjaxTableResult<object>();
            for (int i = page; i < page + pagesize && i < Datatable.Rows.Count; i++)
            {
                DtJqGridJson.Rows.Add(Datatable.Rows[i].ItemArray);
            }
            obj.dTable = DtJqGridJson;
            obj.Result = true;
            obj.Total = Datatable.Rows.Count;

            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(obj));


        }
        /// <summary>
        /// Unbinds a device. jiebangstring holds id, bill number, imie and login name separated by
        /// commas, and the ExchangeMobileSixTwo reply decides which local update runs. A string
        /// with fewer than four comma fields throws IndexOutOfRangeException.
        /// </summary>
        public ActionResult jiebang(string jiebangstring)
        {

            string solutionVirualName = "";

            string openDirectory = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');
            string solution = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');

            int count = openDirectory.LastIndexOf("\\");
            int count1 = solution.LastIndexOf("\\");

            string openDirectoryName = openDirectory.Substring(count + 1);
            string solutionName = solution.Substring(count1 + 1);

            // Same sub-site resolution as readataVirual, except that the folder 示例物联通 always maps
            // to the empty name.
            if (openDirectoryName == "示例物联通")
            {
                solutionVirualName = "";
            }
            else if (openDirectoryName.ToUpper().Trim() != solutionName.ToUpper().Trim())
            {
                solutionVirualName = openDirectoryName;
            }
            else
            {
                solutionVirualName = "";
            }
            string imiee = "";
            string loginname = "";
            string id = "";
            string billnumberid = "";
            string[] jiebangs = jiebangstring.Split(',');
            billnumberid = jiebangs[1];
            id = jiebangs[0];
            imiee = jiebangs[2];
            loginname = jiebangs[3];
            // An empty bill number gets a fresh GenerateId value, so the service still receives an
            // id.
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = GenerateId();
            }
            else
            {
                billnumberid = jiebangs[1];
            }
            // State 1 asks the service to unbind; Leaving uses state 2 for the same call.
            string[] strDtTemp = tijiaozc(billnumberid, id, imiee, loginname, "1");
            // Both FAL and ACCESS replies must carry text after the colon, since strDtTemp[1] is
            // read. FAL calls UpdateUserUpID with the id and bill number, while ACCESS calls
            // UpdateOne with the imie.
            if (strDtTemp[0].ToString() == "FAL")
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateUserUpID(id, billnumberid, solutionVirualName, DBName))
                {
                    return Content(strDtTemp[1] + "设备解除成功！");
                }
                else
                {
                    return Content(strDtTemp[1] + "设备解除失败！");
                }
            }
            else if (strDtTemp[0].ToString() == "ACCESS")
            {
                if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateOne(imiee, solutionVirualName, DBName))
                {
                    return Content(strDtTemp[1] + "设备解除成功！");
                }
                else
                {
                    return Content(strDtTemp[1] + "设备解除失败！");
                }
            }
            else
            {
                return Content("设备解除失败！");
            }
        }

        /// <summary>
        /// Sends a device-exchange request to ExchangeMobileSixTwo and returns the reply split on
        /// colons. Registcode here is the trimmed hardware string without DES encryption, and
        /// Btypeid and Compary are sent as fixed 1 values. Exceptions propagate to the caller.
        /// </summary>
        private string[] tijiaozc(string billnumberid, string guuid, string imiee, string loginname, string state)
        {
            string physicalAddress = GetPCMACaddress(readataVirual()).Trim();
            if (EditionName.Contains("FZ"))
            {
                physicalAddress = "WLTGY" + physicalAddress;
            }
            Hashtable HeadList = new Hashtable();
            HeadList.Add("Registcode", physicalAddress.Trim());
            HeadList.Add("Btypeid", "1");
            HeadList.Add("Compary", "1");
            HeadList.Add("MobileNumber", imiee);
            HeadList.Add("Username", loginname);
            HeadList.Add("Sysid", billnumberid.Trim());
            HeadList.Add("ztcode", ZTCode);
            HeadList.Add("states", state);
            HeadList.Add("zctype", "0");
            XmlNodeList DataNode = Lineway.QuerySoapWebService(System.Configuration.ConfigurationManager.AppSettings["RegisterUrl"], "ExchangeMobileSixTwo", HeadList).DocumentElement.ChildNodes;
            string stemp = string.Empty;
            foreach (XmlNode TextNode in DataNode)
            {
                stemp += TextNode.InnerText;
            }
            return stemp.Split(':');
        }


        /// <summary>
        /// When deleted is 0, tells the service with state 2 and marks the device as leaving;
        /// otherwise calls Recovery and restores it. The remote replies are not checked; only
        /// LeavingorRestong's result picks the message.
        /// </summary>
        public ActionResult Leaving(string jiebangstring, string deleted)
        {

            string solutionVirualName = "";

            string openDirectory = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');
            string solution = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');

            int count = openDirectory.LastIndexOf("\\");
            int count1 = solution.LastIndexOf("\\");

            string openDirectoryName = openDirectory.Substring(count + 1);
            string solutionName = solution.Substring(count1 + 1);

            if (openDirectoryName == "示例物联通")
            {
                solutionVirualName = "";
            }
            else if (openDirectoryName.ToUpper().Trim() != solutionName.ToUpper().Trim())
            {
                solutionVirualName = openDirectoryName;
            }
            else
            {
                solutionVirualName = "";
            }

            string imiee = "";
            string loginname = "";
            string id = "";
            string billnumberid = "";
            string[] jiebangs = jiebangstring.Split(',');
            billnumberid = jiebangs[1];
            id = jiebangs[0];
            imiee = jiebangs[2];
            loginname = jiebangs[3];
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = GenerateId();
            }
            else
            {
                billnumberid = jiebangs[1];
            }
            bool isSec = false;
            if (deleted == "0")
            {
                tijiaozc(billnumberid, id, imiee, loginname, "2");
                isSec = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LeavingorRestong(id, "1", solutionVirualName, DBName);
            }
            else
            {
                Recovery(jiebangstring);
                isSec = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LeavingorRestong(id, "0", solutionVirualName, DBName);
            }
            if (isSec)
            {
                return Content("操作成功！");
            }
            else
            {
                return Content("操作失败！");
            }
        }
        /// <summary>
        /// Asks the service's RecoveryExchangeMobile to restore a device. Only the third comma
        /// field of jiebangstring is sent, as MobileNumber, together with the plain hardware string
        /// and ZTCode; the reply is split but not returned.
        /// </summary>
        private void Recovery(string jiebangstring)
        {
            string imiee = "";
            string imiee1 = "";
            string billnumberid = "";
            string[] jiebangs = jiebangstring.Split(',');
            billnumberid = jiebangs[1];
            imiee = jiebangs[0];
            imiee1 = jiebangs[2];

            if (billnumberid == null || billnumberid.ToString().Trim() == "")
            {
                billnumberid = GenerateId();
            }
            else
            {
                billnumberid = jiebangs[1];
            }
            string physicalAddress = GetPCMACaddress(readataVirual()).Trim();
            if (EditionName.Contains("FZ"))
            {
                physicalAddress = "WLTGY" + physicalAddress;
            }
            Hashtable HeadList = new Hashtable();
            HeadList.Add("Registcode", physicalAddress.Trim());
            HeadList.Add("MobileNumber", imiee1);
            HeadList.Add("ztcode", ZTCode);
            HeadList.Add("zctype", "0");
            XmlNodeList DataNode = Lineway.QuerySoapWebService(System.Configuration.ConfigurationManager.AppSettings["RegisterUrl"], "RecoveryExchangeMobile", HeadList).DocumentElement.ChildNodes;
            string stemp = string.Empty;
            foreach (XmlNode TextNode in DataNode)
            {
                stemp += TextNode.InnerText;
            }
            string[] strDtTemp = stemp.Split(':');
        }
        /// <summary>
        /// Pulls this account's device list from GetDeviceList and inserts a local
        /// Belrator_RegisterUser row for each device id that GetLoginData does not find. RegistCode
        /// is WLTGY-prefixed here whatever the edition.
        /// </summary>
        private void GetServiceDeviceID()
        {
            string physicalAddress = GetPCMACaddress(readataVirual());
            Dictionary<string, object> HeadList = new Dictionary<string, object>();
            HeadList.Add("RegistCode", MD5Encrypt("WLTGY" + physicalAddress.ToString().Trim(), "CHANGEME"));
            HeadList.Add("IsDealer", "0");
            HeadList.Add("ZTCode", ZTCode);
            HeadList.Add("Skey", "YOUR_SERVICE_KEY");
            XmlNodeList DataNode = SeviceHelperr.QuerySoapWebService(System.Configuration.ConfigurationManager.AppSettings["RegisterUrl"], "GetDeviceList", HeadList).DocumentElement.ChildNodes;
            string stemp = string.Empty;
            foreach (XmlNode TextNode in DataNode)
            {
                stemp += TextNode.InnerText;
            }
            try
            {
                // The reply text must be a JSON array of RegisterUserInfo; a parse failure or a
                // null result throws inside the try and is swallowed, so no rows are added.
                List<RegisterUserInfo> DeviceList = JsonConvert.DeserializeObject(stemp, typeof(List<RegisterUserInfo>)) as List<RegisterUserInfo>;
                for (int i = 0; i < DeviceList.Count; i++)
                {
                    // A device counts as known when GetLoginData returns any row for its id in
                    // this sub-site.
                    if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginData(DeviceList[i].DeviceID, readataVirual(), DBName).Rows.Count <= 0)
                    {
                        string isStop = "0";
                        // Service state 2 becomes flag 1; every other state becomes 0.
                        if (DeviceList[i].State == "2")
                        {
                            isStop = "1";
                        }
                        else
                        {
                            isStop = "0";
                        }

                        // The values are embedded in the SQL text, each string value passed
                        // through SqlText; guid is a fresh GenerateId value.
                        string sql = "INSERT INTO Belrator_RegisterUser (guid,loginid,UserName,UsePeople,Imie,IsStop,Virtual,Deleted,logindate) values('" + GenerateId() + "','','','','" + SqlText(DeviceList[i].DeviceID) + "','','" + SqlText(readataVirual()) + "','" + isStop + "','" + SqlText(DeviceList[i].BeginDate) + "'); ";

                        global::DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Converts value to a string (null gives empty) and doubles each single quote so the text
        /// stays inside one quoted SQL literal; for example, it's becomes it''s.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
