/*
 * Exposes ASMX web methods for a mobile client: sales ranking, password changes, customer records
 * and contact logs, visit planning and statistics, reminders, itineraries, product images,
 * membership cards, receivables reports, account-set lookup, phone registration and a
 * reverse-geocoding helper. Most methods deserialize one JSON string with Newtonsoft.Json into a
 * request object and compare its CodeWord with a fixed literal. They then hand the fields to a
 * business-layer class and serialize what comes back into the JSON text they return. A CodeWord
 * mismatch ends the call early with a value that differs by method: a JSON-encoded "error", a bare
 * "error", an empty string, false or an error-code text. GetZTData, TestZT and PhoneChecked share
 * a folder-name comparison that tells whether the application runs at the site root or below it,
 * and they choose the business call from that. The methods shown hold no fields and build their
 * business-layer objects afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;  
using System.Xml;
using Model;
using DBUtility;
using BLL;
using Newtonsoft.Json;
using Model.JsonClass;
using Interface = BLL.Interface;
using Newtonsoft.Json.Linq;
using System.Web.Services;
using System.Web.Script.Services;
namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        #region  //销售排行榜
        /// <summary>
        /// The attributes publish the method as a web method with a JSON response format, but the
        /// method already returns serialized JSON text, so clients receive that text as the result
        /// value.
        /// </summary>
        [WebMethod(Description = "销售排行榜本月")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetMonthSaleInfo(string BelratorValue)   //销售排行
        {

            // No CodeWord comparison is made here; if deserialization yields null, the field
            // accesses below throw out of the web method.
            GetTodaySaleInfoRootObject obj = (GetTodaySaleInfoRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetTodaySaleInfoRootObject));

            Interface.GetSaleInfo getsaleinfo = new Interface.GetSaleInfo();
            // Five request fields pass through unchanged, and the returned list becomes a JSON
            // array, an empty list giving "[]".
            List<Interface.GetSaleInfo.GetMonthSaleInfoo> list = getsaleinfo.GetMonthSaleInfo(obj.DbName, obj.EditionName, obj.STypeID_, obj.Cmode, obj.ETypeID_);
            return JsonConvert.SerializeObject(list);

        }
        #endregion

        #region  //修改密
        [WebMethod(Description = "修改密码")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string LogUpdatePwd(string BelratorValue)
        {

            LogUpdatePwdRootObject obj = (LogUpdatePwdRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(LogUpdatePwdRootObject));
            // Trim lets a CodeWord with surrounding spaces still match, while a null CodeWord
            // throws here instead of returning the error value. The mismatch answer is
            // SerializeObject("error"), the word wrapped in double quotes, which differs from the
            // unquoted "error" several other methods return.
            if (obj.CodeWord.Trim() != "WltWord")
            {
                string Result = JsonConvert.SerializeObject("error");
                return Result;
            }

            Interface.LoginIF userlogin = new Interface.LoginIF();
            // The business layer's string is returned as it is, without a second serialization, so
            // its format is whatever UpdatePassword produces.
            return userlogin.UpdatePassword(obj.DbName, obj.LoginID, obj.OldPassWord, obj.NewPassWord);
        }
        #endregion

        #region   //我的客户网提交
        [WebMethod(Description = "我的客户网")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public bool MyCustomerNetwork(string BelratorValue)
        {
            // The method returns false both for a CodeWord mismatch and for a failed insert, so
            // the client cannot tell the two cases apart.
            MyCustomerNetworkRootObject obj = (MyCustomerNetworkRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(MyCustomerNetworkRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return false;
            }
            Model.MyCustomerNetwork newcommunicate = new Model.MyCustomerNetwork();
            BLL.Interface.MyCustomerNetworkBLL myCuss = new Interface.MyCustomerNetworkBLL();

            newcommunicate.BillNumberID = obj.BillNumberID;
            newcommunicate.LoginID = obj.LoginID;
            newcommunicate.LoginName = obj.LoginName;
            newcommunicate.CustomID = obj.CustomID;
            newcommunicate.CustomName = obj.CustomName;
            newcommunicate.Tel = obj.Tel;
            newcommunicate.Person = obj.Person;
            // The request's TypeID is stored in the model's TypeName field.
            newcommunicate.TypeName = obj.TypeID;
            newcommunicate.Address = obj.Address;
            newcommunicate.Longitude = obj.Longitude;
            newcommunicate.Latitude = obj.Latitude;
            newcommunicate.Comment = obj.Comment;
            // Deleted and Isstop are set to the string "0" for every new record, whatever the
            // request carries.
            newcommunicate.Deleted = "0";
            newcommunicate.Isstop = "0";


            // Add's result is read as a count or key: zero or a negative value means nothing was
            // saved and yields false; exceptions from Add are not caught and leave the method.
            if (myCuss.Add(obj.DbName, newcommunicate) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region   //客户沟通记录
        [WebMethod(Description = "客户沟通记录")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public bool MyCustomerCommunicate(string BelratorValue)
        {
            MyCustomerCommunicateRootObject obj = (MyCustomerCommunicateRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(MyCustomerCommunicateRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return false;
            }
            Model.MyCustomerCommunicate newcommunicate = new Model.MyCustomerCommunicate();
            BLL.Interface.MyCustomerNetworkBLL myCuss = new Interface.MyCustomerNetworkBLL();

            newcommunicate.LoginID = obj.LoginID;
            newcommunicate.CusName = obj.CustomName;
            newcommunicate.Person = obj.Person;
            // The request property is lowercase tel here, unlike Tel on the customer-network
            // request.
            newcommunicate.Tel = obj.tel;
            newcommunicate.Content = obj.Content;

            // The timestamp comes from the server's local clock, formatted with a 24-hour hour and
            // seconds, so no time sent by the client is used.
            newcommunicate.Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Same rule as the customer-network insert: a result of zero or less gives false.
            if (myCuss.MyCustomerCommunicateAdd(obj.DbName, newcommunicate) <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region//根据经纬度获取地址
        [WebMethod(Description = "测试--根据经纬度获取地址")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetAddress(string lng, string lat)
        {
            try
            {
                // Latitude comes before longitude in the location parameter, so lng "116.40" and
                // lat "39.90" give location=39.90,116.40. Both values are concatenated without URL
                // encoding, and output=xml is what lets the reply be parsed with XmlDocument
                // below. If the GeocoderUrl setting is missing, only the relative query string
                // remains, WebRequest.Create throws, and the catch returns error code 2.
                string url = System.Configuration.ConfigurationManager.AppSettings["GeocoderUrl"] + "?ak=YOUR_BAIDU_AK&callback=renderReverse&location=" + lat + "," + lng + "&output=xml&pois=1";
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                request.Method = "POST";
                // The body is the InnerXml of an empty XmlDocument, an empty string, so the POST
                // sends zero bytes and every parameter travels in the query string.
                string PostContent = new XmlDocument().InnerXml;
                byte[] bs = Encoding.Default.GetBytes(PostContent); // default编码    
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(bs, 0, bs.Length);
                reqStream.Close();
                // Network failures and non-success HTTP statuses throw from GetResponse and end in
                // the catch as error code 2.
                var response = request.GetResponse();
                var strResponseValue = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8")).ReadToEnd();
                response.Close(); // an open response holds one of the few connections to the host that the site's other calls (WeChat, registration) need


                XmlDocument doc = new XmlDocument();
                doc.LoadXml(strResponseValue);

                // The reply needs a status element directly under the root; if it is missing,
                // SelectSingleNode returns null, InnerText throws and error code 2 results. Only
                // the status "0" counts as success, and any other value gives error code 1.
                if (doc.DocumentElement.SelectSingleNode("status").InnerText == "0")
                {
                    // GetElementsByTagName searches the whole tree, and only the first
                    // formatted_address match is returned; when none is found, error code 3 is
                    // returned.
                    XmlNodeList list = doc.DocumentElement.GetElementsByTagName("formatted_address");
                    if (list.Count > 0)
                    {
                        return list[0].InnerText;
                    }
                    else
                    {
                        return "未获取到位置信息,错误码3";
                    }
                }
                else
                {
                    return "未获取到位置信息,错误码1";
                }

            }
            catch (Exception ex)
            {
                // Every exception, whether from the request, the read or the XML parsing, is
                // reported as the same code 2 text, and the exception detail is dropped.
                return "未获取到位置信息,错误码2";
            }


        }
        #endregion

        #region  //测试方法
        [WebMethod(Description = "测试")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string text(string aa)
        {
            // Echoes its argument: aa "abc" returns "this is abc test", and a null aa concatenates
            // as empty, giving "this is  test".
            return "this is " + aa + " test";
        }
        #endregion

        #region  //检测版本接口
        [WebMethod(Description = "检测版本")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string TestVersion(string DbName)
        {
            BLL.Interface.TestVersion Testversion = new Interface.TestVersion();
            // DbName goes straight to GetList with no CodeWord comparison, and the business
            // layer's string is returned unchanged.
            return Testversion.GetList(DbName);
        }
        #endregion

        #region  //拜访规划
        [WebMethod(Description = "拜访规划")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string VisitPlan(string BelratorValue)
        {
            VisitPlanRootObject obj = (VisitPlanRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(VisitPlanRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            BLL.Interface.Belrator_EmBaiCusPlann visitplanbll = new Interface.Belrator_EmBaiCusPlann();
            // The second argument is a fixed literal, the same one the dealer login, dealer
            // password, product image and dealer phone calls below pass; a mismatch here returns a
            // bare "error".
            return visitplanbll.VisitPlan(obj.DbName, "LanriRix", obj.LoginID, obj.LoginName, obj.BillDate,
                        obj.BillNumberID, obj.Name, obj.Comment, obj.VisitPlan);
        }
        #endregion

        #region  //读取已拜访，未拜访
        [WebMethod(Description = "读取已拜访，未拜访")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetEmpVisitData(string BelratorValue)
        {
            GetEmpVisitDataRootObject obj = (GetEmpVisitDataRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetEmpVisitDataRootObject));

            DbHelperSQL Db = new DbHelperSQL();
            Db.connectionString = PubConstant.ConnectionString + "; database=" + obj.DbName;
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann bb = new Interface.Belrator_EmBaiCusPlann();
                // Only exceptions from the business call and the serialization are caught and
                // become "error"; a null request object has already thrown earlier, outside the
                // try, when DbName is read.
                var list = bb.JsonGetXuBaifang(obj.DbName, obj.EditionName, obj.ZT, obj.LoginID, obj.BeginDate, obj.EndDate);
                return JsonConvert.SerializeObject(list);

            }
            catch (Exception)
            {

                return "error";

            }
        }
        #endregion

        #region   //拜访率
        [WebMethod(Description = "拜访率")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetVisitLV(string BelratorValue)
        {
            // Reuses the GetEmpVisitData request type, but its ZT field is not passed on here.
            GetEmpVisitDataRootObject obj = (GetEmpVisitDataRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetEmpVisitDataRootObject));

            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann bb = new Interface.Belrator_EmBaiCusPlann();
                var list = bb.GetBaiFangLv(obj.DbName, obj.EditionName, obj.LoginID, obj.BeginDate, obj.EndDate);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {
                return "error";
            }
        }
        #endregion

        #region  //拜访工作接口
        //基本信息
        [WebMethod(Description = "拜访详情---基本信息")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string VisitPlanCusInfo(string BelratorValue)
        {
            // In the three visit-detail methods the CodeWord check sits outside the try, so a null
            // request throws, while any failure inside the business call is reported as the bare
            // text "error".
            BaiFangRootObject obj = (BaiFangRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann bb = new Interface.Belrator_EmBaiCusPlann();
                // Basic information needs only the customer id; the sales-report variant below
                // adds the request's date range.
                var list = bb.GetBaiFangCusinfo(obj.DbName, obj.EditionName, obj.BTypeID_);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {
                return "error";

            }

        }

        //业务动态
        [WebMethod(Description = "拜访详情---业务动态")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string VisitPlanSaleReport(string BelratorValue)
        {
            BaiFangRootObject obj = (BaiFangRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann bb = new Interface.Belrator_EmBaiCusPlann();
                var list = bb.GetBaiFangSaleReport(obj.DbName, obj.EditionName, obj.BTypeID_, obj.BeginDate, obj.EndDate);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {
                return "error";

            }

        }
        //拜访计划数据
        [WebMethod(Description = "拜访详情---拜访计划数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string VisitPlanData(string BelratorValue)
        {
            BaiFangRootObject obj = (BaiFangRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(BaiFangRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            try
            {
                BLL.Interface.Belrator_EmBaiCusPlann bb = new Interface.Belrator_EmBaiCusPlann();
                // Plan data, like basic information, is looked up by customer id alone.
                var list = bb.GetBaiFangData(obj.DbName, obj.EditionName, obj.BTypeID_);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {
                return "error";

            }

        }
        //新增拜访成功接口
        [WebMethod(Description = "新增拜访接口 ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string AddBTypeVisit(string BelratorValue)  //新增拜访数据
        {
            // No CodeWord comparison is made here. The business result is wrapped in a one-element
            // ReturnValue list, so the client always receives a JSON array holding a single object
            // whose ReturnValues member carries the result.
            List<ReturnValue> list = new List<ReturnValue>();
            AddBTypeVisitRootObject obj = (AddBTypeVisitRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(AddBTypeVisitRootObject));
            BLL.Interface.Belrator_CustomerDal er = new BLL.Interface.Belrator_CustomerDal();
            list.Add(new ReturnValue { ReturnValues = er.AddBTypeVisit(obj.DbName, obj.EditionName, obj.BillDate, obj.EndDate, obj.BillDate, obj.BillNumberID, obj.UserID, obj.UserName, obj.Visitplan) });
            return JsonConvert.SerializeObject(list);

        }
        #endregion

        #region//获取当前操作员今日需拜访的客户列表
        [WebMethod(Description = "获取当前操作员今日需拜访的客户列表 ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeVisitList(string BelratorValue)
        {
            GetBTypeVisitListRootObject obj = (GetBTypeVisitListRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBTypeVisitListRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }
            BLL.Interface.Belrator_CustomerDal er = new BLL.Interface.Belrator_CustomerDal();

            // CountNub travels with the filter type and filter value to the business layer, and
            // the list is serialized as it comes back.
            string Result = JsonConvert.SerializeObject(er.GetWeiBTypeVisitList(obj.DbName, obj.EditionName, obj.LoginID, obj.ConditionType, obj.Condition,obj.CountNub));
            return Result;

        }
        #endregion

        #region  //读取账套

        [WebMethod(Description = "读取账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetZTData(string CodeWord)
        {
            BLL.Interface.NewTestZT gettabledata = new Interface.NewTestZT();
            // Here CodeWord arrives as its own parameter and is compared without Trim, so
            // surrounding spaces make it fail, unlike in the JSON-based methods.
            if (CodeWord != "WltWord")
            {
                string Result = JsonConvert.SerializeObject("error");
                return Result;
            }

            // MapPath("~/") gives the physical folder of this application and MapPath("/") that of
            // the site root. Trailing backslashes are trimmed so that LastIndexOf finds the
            // separator before the last folder name.
            string currentDirs = HttpContext.Current.Server.MapPath("~/").TrimEnd(new char[] { '\\' });
            //获取虚拟目录
            string virDirs = HttpContext.Current.Server.MapPath("/").TrimEnd(new char[] { '\\' });

            // Example: application folder D:\web\site\shop and site root D:\web\site give curDir
            // "shop" and virDir "site". A path with no backslash makes LastIndexOf return -1, and
            // Substring(0) then keeps the whole path.
            int curLnth = currentDirs.LastIndexOf("\\");
            int virLnth = virDirs.LastIndexOf("\\");
            string curDir = currentDirs.Substring(curLnth + 1);
            string virDir = virDirs.Substring(virLnth + 1);

            // A folder name containing the fixed Chinese fragment always takes the default data,
            // before the root comparison is made.
            if (curDir.Contains("管家婆物联通"))
            {
                return JsonConvert.SerializeObject(gettabledata.GetListData());
            }
            else
            {
                // Names are compared after ToUpper and Trim, so case differences do not count;
                // differing names mean the application sits below the site root, and its folder
                // name selects the data.
                if (curDir.ToUpper().Trim() != virDir.ToUpper().Trim())//为虚拟目录
                {
                    return JsonConvert.SerializeObject(gettabledata.GetListvirtualData(curDir));

                }
                // Equal names mean the application is the site root itself, which uses the default
                // list.
                return JsonConvert.SerializeObject(gettabledata.GetListData());
            }
        }
        #endregion

        #region  //检测账套
        [WebMethod(Description = "检测账套")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool TestZT(string ZTCode, string DbName)  //检查账套
        {
            // Both inputs are replaced by FilterVal's results before use, and only ZTCode is
            // passed on afterwards.
            ZTCode = FilterVal(ZTCode);
            DbName = FilterVal(DbName);
            BLL.Interface.NewTestZT gettabledata = new Interface.NewTestZT();
            string currentDirs = HttpContext.Current.Server.MapPath("~/").TrimEnd(new char[] { '\\' });
            //获取虚拟目录
            string virDirs = HttpContext.Current.Server.MapPath("/").TrimEnd(new char[] { '\\' });

            int curLnth = currentDirs.LastIndexOf("\\");
            int virLnth = virDirs.LastIndexOf("\\");
            string curDir = currentDirs.Substring(curLnth + 1);
            string virDir = virDirs.Substring(virLnth + 1);

            // Uses the same folder-name selection as GetZTData, returning the business layer's
            // bool directly.
            if (curDir.Contains("管家婆物联通"))
            {
                return gettabledata.GetList(ZTCode);//系统默认物联通
            }
            else
            {
                if (curDir.ToUpper().Trim() != virDir.ToUpper().Trim()) //如果目录的最后一个不等于请求的最后一个
                {
                    return gettabledata.GetListvirytual(ZTCode, curDir);

                }
                return gettabledata.GetList(ZTCode);
            }

        }
        #endregion

        #region  //手机检测

        [WebMethod(Description = "检测手机")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string PhoneChecked(string BelratorValue)
        {
            // Starts empty; every branch below assigns it before it is returned.
            string Reulst = "";
            try
            {
                PhoneCheckedRootObject obj = (PhoneCheckedRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PhoneCheckedRootObject));
                // A mismatch returns an error-code text instead of "error". Because
                // deserialization is inside the try, malformed JSON or a null request also ends in
                // the catch.
                if (obj.CodeWord.Trim() != "WltWord")
                {
                    return "错误代码003";
                }
                BLL.Interface.NEWBelrator_Data newBelrator_Data = new Interface.NEWBelrator_Data();

                //做动态管家婆的判断
                string currentDirs = HttpContext.Current.Server.MapPath("~/").TrimEnd(new char[] { '\\' });
                //获取虚拟目录
                string virDirs = HttpContext.Current.Server.MapPath("/").TrimEnd(new char[] { '\\' });

                int curLnth = currentDirs.LastIndexOf("\\");
                int virLnth = virDirs.LastIndexOf("\\");
                string curDir = currentDirs.Substring(curLnth + 1);
                string virDir = virDirs.Substring(virLnth + 1);

                if (curDir.Contains("管家婆物联通"))
                {
                    Reulst = newBelrator_Data.Register(obj.DbName, obj.IfUpdate, obj.PhoneNum, obj.PhoneType, obj.PhoneTel, obj.LoginID, obj.LoginName, obj.UsePeople);


                }
                else
                {
                    if (curDir.ToUpper().Trim() != virDir.ToUpper().Trim())
                    {
                        // The virtual-directory branch uses a separate business class and adds
                        // curDir as a last argument; the other two branches make the same Register
                        // call on newBelrator_Data.
                        Reulst = new BLL.Interface.NEWBelrator_VirtualData().Register(obj.DbName, obj.IfUpdate, obj.PhoneNum, obj.PhoneType, obj.PhoneTel, obj.LoginID, obj.LoginName, obj.UsePeople, curDir);
                    }
                    else
                    {
                        Reulst = newBelrator_Data.Register(obj.DbName, obj.IfUpdate, obj.PhoneNum, obj.PhoneType, obj.PhoneTel, obj.LoginID, obj.LoginName, obj.UsePeople);

                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception's Message is returned as the response text, on the same channel as
                // a normal result.
                return ex.Message;
            }

            return Reulst;
        }

        #endregion

        #region//微商登录
        [WebMethod(Description = "登录--在线验证")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string DelarsLogin(string BelratorValue)
        {
            LoginRootObject obj = (LoginRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(LoginRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                string Result = JsonConvert.SerializeObject("error");
                return Result;
            }

            BLL.Interface.DealersLoginIFBLL dealersloginbll = new Interface.DealersLoginIFBLL();
            // The fixed literal is passed as the second argument, as in the other dealer calls.
            bool dealersmodel = dealersloginbll.GetLogin(obj.DbName, "LanriRix", obj.LoginID, obj.PassWord);
            // The JSON is built by hand, and bool.ToString gives "True" or "False". A successful
            // login therefore returns {"success":"True"}, a quoted, capitalized string rather than
            // a JSON true.
            string Result2 = "{\"success\":\"" + dealersmodel.ToString() + "\"}";
            return Result2;
        }
        #endregion

        #region//微商修改密码
        [WebMethod(Description = "修改密码")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string DelarsLogUpdatePwd(string BelratorValue)
        {
            LogUpdatePwdRootObject obj = (LogUpdatePwdRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(LogUpdatePwdRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                string Result = JsonConvert.SerializeObject("error");
                return Result;
            }

            BLL.Interface.DealersLoginIFBLL dealersloginbll = new Interface.DealersLoginIFBLL();
            // The business layer's string is returned without further serialization.
            return dealersloginbll.UpdatePassword(obj.DbName, "LanriRix", obj.LoginID, obj.OldPassWord, obj.NewPassWord);
        }
        #endregion

        #region  //商品盘点状态
        [WebMethod(Description = "服装盘点准备")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string StockPDState(string BelratorValue)   //检查是否盘点
        {
            StockPDStateRootObject obj = (StockPDStateRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(StockPDStateRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {

                string Result = JsonConvert.SerializeObject("error");
                return Result;
            }

            // KTypeID_ and Time pass through, and the business result is serialized before it is
            // returned.
            return JsonConvert.SerializeObject(new BLL.Interface.GetStockPDState().StockPDState(obj.DbName, obj.EditionName, obj.KTypeID_,
                obj.Time));
        }

        #endregion

        #region   //增加备忘功能

        [WebMethod(Description = "增加备忘功能")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string InsertBTypeNote(string BelratorValue)
        {   //增加备忘功能

            // The three reminder methods make no CodeWord comparison. Deserialization sits outside
            // the try, so malformed JSON throws to the caller, while a null request or a
            // business-layer failure is caught and gives "error".
            InsertBTypeNoteRootObject obj = (InsertBTypeNoteRootObject)JsonConvert.DeserializeObject
                (BelratorValue, typeof(InsertBTypeNoteRootObject));
            try
            {
                BLL.Interface.Belrator_BTypeNoteBLL btypebll = new Interface.Belrator_BTypeNoteBLL();
                return JsonConvert.SerializeObject(btypebll.InsertData(obj.DbName, obj.EditionName, obj.LoginID, obj.BTypeID_,
                    obj.Content, obj.Comment));
            }
            catch (Exception)
            {

                return "error";
            }
        }
        #endregion

        #region   //完成备忘接口
        [WebMethod(Description = "完成备忘接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string FinishBTypeNote(string BelratorValue)
        {   //完成备忘接口
            FinishBTypeNoteRootObject obj = (FinishBTypeNoteRootObject)JsonConvert.
                DeserializeObject(BelratorValue, typeof(FinishBTypeNoteRootObject));
            try
            {
                BLL.Interface.Belrator_BTypeNoteBLL btypebll = new Interface.Belrator_BTypeNoteBLL();
                // NoteID identifies the reminder to complete, and Comment is passed along with it.
                return JsonConvert.SerializeObject(btypebll.FinishData(obj.DbName, obj.EditionName, obj.LoginID, obj.NoteID,
                    obj.Comment));
            }
            catch (Exception ex)
            {

                return "error";
            }
        }
        #endregion

        #region//查询备忘接口
        [WebMethod(Description = "查询备忘接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string LookBTypeNote(string BelratorValue)
        {  //查询备忘接口
            LookBTypeNoteRootObject obj = (LookBTypeNoteRootObject)
                JsonConvert.DeserializeObject(BelratorValue, typeof(LookBTypeNoteRootObject));
            try
            {
                BLL.Interface.Belrator_BTypeNoteBLL btypebll = new Interface.Belrator_BTypeNoteBLL();
                // Filters by customer, date range, State and UserID, next to the caller's LoginID.
                return JsonConvert.SerializeObject(btypebll.GetBelrator_BTypeNote(obj.DbName, obj.EditionName, obj.LoginID, obj.BTypeID_,
                    obj.BeginDate, obj.EndDate, obj.State, obj.UserID));
            }
            catch
            {

                return "error";
            }
        }
        #endregion

        #region//业务行程接口
        [WebMethod(Description = "业务行程")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetBtypeSignData(string BelratorValue)   //读取业务行程
        {
            GetBtypeSignRootObject obj = (GetBtypeSignRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBtypeSignRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "error";
            }

            try
            {
                BLL.Interface.GetBtypeSignDataBLL dd = new Interface.GetBtypeSignDataBLL();
                // CountNub is passed with the date range and the employee and customer ids; any
                // exception in the call gives "error".
                var list = dd.GetTableByData(obj.DbName, obj.EditionName, obj.BeginDate, obj.EndDate,
                    obj.EtypeID_, obj.BTypeID_, obj.CountNub, obj.LoginID);
                return JsonConvert.SerializeObject(list);
            }
            catch (Exception)
            {

                return "error";

            }
        }
        #endregion

        #region //获取商品图片
        [WebMethod(Description = "获取商品图片")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetPtypeImages(string BelratorValue)
        {
            GetPtypeImagesRootObject obj = (GetPtypeImagesRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetPtypeImagesRootObject));
            if (obj.CodeWord.Trim() != "WltWord")
            {
                // A mismatch returns an empty string rather than an error word.
                return "";
            }
            BLL.Interface.Belrator_PtypeImageBLL ptypebll = new Interface.Belrator_PtypeImageBLL();

            // Passes the fixed literal as the second argument, followed by CountNub and the
            // product id.
            string Result = JsonConvert.SerializeObject(ptypebll.GetPtypeImages(obj.DbName, "LanriRix", obj.CountNub,
                obj.PTypeID_));
            return Result;
        }

        #endregion

        #region//会员卡新增接口
        [WebMethod(Description = "新增会员卡")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string InsertVipCard(string DbName,string EditionName,string BelratorValue,string CodeWord)
        {
            // CodeWord, DbName and EditionName arrive as separate parameters. BelratorValue holds
            // only the card data and is deserialized into InsertVip only after CodeWord matches; a
            // null CodeWord throws at Trim.
            if (CodeWord.Trim() != "WltWord")
            {
                return JsonConvert.SerializeObject("error");

            }
            else
            {
                BLL.Interface.InsertVipCardBLL insertvip = new Interface.InsertVipCardBLL();

                InsertVip obj= (InsertVip)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertVip));

                return JsonConvert.SerializeObject(insertvip.InsertVipCard(DbName,  EditionName,  obj));
     
            }

        }

        #endregion

        #region //应收应付报表
        [WebMethod(Description = "应收应付报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetDealersBTypeAPTotalReport(string BelratorValue)  //应收应付报表
        {
            GetBTypeAPTotalReportRootObject obj = (GetBTypeAPTotalReportRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBTypeAPTotalReportRootObject));
            DbHelperSQL Db = new DbHelperSQL();
            Db.connectionString = PubConstant.ConnectionString + "; database=" + obj.DbName;
            if (obj.CodeWord.Trim() != "WltWord")
            {
                // A mismatch returns an empty string.
                return "";
            }
            // i starts at 0 and becomes 5 only when a customer id is supplied. BTypeID_ "" or "  "
            // is replaced by "00000" with i 0, "B001" keeps its value with i 5, and a null
            // BTypeID_ throws at Trim.
            int i = 0;
            if (obj.BTypeID_.Trim() == "")
            {
                obj.BTypeID_ = "00000";
            }
            else
            {
                i = 5;
            }
            var list = new Interface.GetBTypeAPTotalReport().DealersGetList(obj.DbName, obj.EditionName, obj.STypeID_, obj.BTypeID_,
                      i, obj.CountNub, obj.LoginID);
            return JsonConvert.SerializeObject(list);
        }
        #endregion

        #region //应收应付报线性表
        [WebMethod(Description = "应收应付报线性表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetDealersBTypeAPTotalLinearReport(string BelratorValue)  //应收应付报表
        {
            GetBTypeAPTotalLinearReportRootObject obj = (GetBTypeAPTotalLinearReportRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBTypeAPTotalLinearReportRootObject));
            DbHelperSQL Db = new DbHelperSQL();
            Db.connectionString = PubConstant.ConnectionString + "; database=" + obj.DbName;
            if (obj.CodeWord.Trim() != "WltWord")
            {
                return "";
            }
            int i = 0;
            if (obj.BTypeID_.Trim() == "")
            {
                obj.BTypeID_ = "00000";
            }
            else
            {
                i = 5;
            }
            // Applies the same id and flag rule, then calls the line-list variant of the report.
            var list = new Interface.GetBTypeAPTotalReport().DealersGetLineList(obj.DbName, obj.EditionName, obj.STypeID_, obj.BTypeID_,
                      i, obj.CountNub, obj.LoginID);
            return JsonConvert.SerializeObject(list);
        }
        #endregion
        #region//经营历程状况报表OR业务草稿报表
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string GetDealersBusinessInReport(string BelratorValue)
        {
            // No CodeWord comparison is made here. All request fields, from sort and type ids to
            // two date ranges, are passed by position, so their order must match DealersGetList
            // exactly.
            GetBusinessInReportRootObject obj = (GetBusinessInReportRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBusinessInReportRootObject));

            return JsonConvert.SerializeObject(new Interface.GetBusinessInReport().DealersGetList(obj.DbName, obj.EditionName, obj.SortID, obj.STypeID_, obj.IsBusiness,
                 obj.BTypeID_, obj.ETypeID_, obj.ETypeID2_, obj.KTypeID_, obj.DTypeID_, obj.BillCode, obj.BillType, obj.Comment, obj.BeginDate, obj.EndDate, obj.JHBeginDate,
                 obj.JHEndDate, obj.ZT, obj.DJTQ, obj.CountNub, obj.LoginID, obj.PTypeID_));
        }
        #endregion

        #region//微商检测手机
        [WebMethod(Description = "检测手机")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]  //返回json
        public string DelarsPhoneChecked(string BelratorValue)
        {
            string Reulst = "";
            try
            {
                PhoneCheckedRootObject obj = (PhoneCheckedRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PhoneCheckedRootObject));
                // A CodeWord mismatch and any exception return the same error-code text, so the
                // client cannot tell the two apart; unlike PhoneChecked, no exception message is
                // returned.
                if (obj.CodeWord.Trim() != "WltWord")
                {
                    return "错误代码003";
                }
                BLL.Interface.Belrator_DealersRegister DealersRegister = new Interface.Belrator_DealersRegister();

                // No folder-name comparison is made here; the fixed literal goes in as the second
                // argument and the business layer's string is returned.
                Reulst = DealersRegister.Register(obj.DbName, "LanriRix", obj.IfUpdate, obj.PhoneNum, obj.PhoneType, obj.PhoneTel,
                              obj.LoginID, obj.LoginName, obj.UsePeople);
            }
            catch
            {
                return "错误代码003";
            }

            return Reulst;
        }

        #endregion


    }
}
