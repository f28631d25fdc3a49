/*
 * Handles the login page and login submission. Default works out which account-set list to show
 * from the application's folder compared with the site root, and passes both the full list and its
 * "FZ" editions to the view. getLogin cleans the inputs with FilterVal and looks up the edition
 * and database for the chosen account-set code. It then checks the credentials through that
 * edition's interface object. On success, FormsAuthen writes a forms-authentication cookie that
 * packs the session values into the ticket name and stores the login id in the ticket's user data.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Data;
using BLL;
using DBUtility;
using Newtonsoft.Json;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public class LoginController:Controller
    {
        public string username="";
        public string zt = "";
        

        

        #region "默认首页"
        /// <summary>
        /// 默认首页
        /// </summary>
        /// <returns></returns>
        public ViewResult Default()
        {
            DataTable ztcodeName = new DataTable();
            // The trimmed trailing backslash keeps LastIndexOf pointing at the last folder name.
            // For example, an app root of C:\sites\Main\Sub gives "Sub".
            string Flashpath = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');//获取虚拟路径文件 HttpContext.Current.Server.MapPath("~/") 
            // The site root is mapped the same way, so a site root of C:\sites\Main gives "Main".
            // Different names mean the app runs in a virtual directory.
            string Url = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');
            int Index = Flashpath.LastIndexOf("\\");
            int URlindex = Url.LastIndexOf("\\");
            string Flashpathnew = Flashpath.Substring(Index + 1);//截取路径 这就是虚拟路径
            string URlIndexnew = Url.Substring(URlindex + 1);
            if (Flashpathnew.Contains("管家婆物联通"))//路径包含管家婆物联通表示只有一个登录套餐
            {
                ztcodeName = new NewLoginBLL().getZTInfo("");
            }
            else {
                // When the names differ, the virtual directory name is used as the lookup key.
                // When they match, the app is the site root and the empty key is used.
                if (Flashpathnew.ToUpper().Trim() != URlIndexnew.ToUpper().Trim())
                {
                    ztcodeName = new NewLoginBLL().getZTInfo(Flashpathnew);
                }
                else 
                {
                    ztcodeName = new NewLoginBLL().getZTInfo("");
                }
            }
            ViewBag.WLTVERSION = "WLTGY";
            // Clone copies only the columns. The loop then copies the rows whose EditionName
            // starts with "FZ" into this second table.
            DataTable dtCopy = ztcodeName.Clone();
            for (int i = 0; i < ztcodeName.Rows.Count;i++ )
            {
                DataRow SonDr = ztcodeName.Rows[i];
                if (ztcodeName.Rows[i]["EditionName"].ToString().StartsWith("FZ")) 
                {
                    dtCopy.Rows.Add(SonDr.ItemArray);
                }
            }
            ViewBag.dt = ztcodeName;
            ViewBag.dtgy = dtCopy;
            return View();
        }
        #endregion
         /// <summary>
        ///  新方法判断提交登录
        /// </summary>
        /// <returns></returns>
         public ActionResult getLogin(string zt, string ztcode,string username, string password)
         {
             string EditionName = string.Empty;
             string DBname = string.Empty;
             // A null in any field returns the same message and code as bad credentials, so
             // callers cannot tell the two cases apart.
             if (zt == null || ztcode == null || username == null || password == null)
             {
                 return Content(JsonConvert.SerializeObject(new AjaxResult { Code = 1, Result = false, Message = "用户名或密码错误！" }));
             }
              
             // The values are filtered before the lookup, so the account-set code is compared in
             // its filtered form.
             zt = FilterVal(zt);
             username = FilterVal(username);
             ztcode = FilterVal(ztcode);
             password = FilterVal(password);

             DataTable dtzt = new DataTable();
             dtzt = new NewLoginBLL().getZTInfoWithZTCode(ztcode);
             foreach (DataRow sonDr in dtzt.Rows)
             {
                 // Only a trimmed, exact code match is taken. If no row matches, EditionName and
                 // DBname stay empty strings when the interface object is requested.
                 if (sonDr["ZTCode"].ToString().Trim() == ztcode.Trim())
                 {
                     EditionName = FilterVal(sonDr["EditionName"].ToString().Trim());
                     DBname =  FilterVal(sonDr["SqlDatatBase"].ToString().Trim());
                     break;
                 }
             }
             AjaxResult status = new AjaxResult();
             DataTable dt = new DataTable();
             dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Login(username, password, DBname);
             // Any returned row counts as success, and the first row supplies LoginID and SysType.
             // The "1" fallback never applies inside this branch, because the row count is already
             // above zero.
             if (dt.Rows.Count > 0)
             {
                 string id = "";
                 id = dt.Rows[0]["LoginID"].ToString();
                 status.Code = 0;
                 status.Result = true;
                 status.Message = "登录成功";
                 FormsAuthen(id, username, EditionName, DBname, ztcode, password, dt.Rows.Count >= 1 ? dt.Rows[0]["SysType"].ToString() : "1");
             }
             else
             {
                 status.Code = 1;
                 status.Result = false;
                 status.Message = "用户名或密码错误！";
             }
             // Both outcomes are sent as a serialized AjaxResult. Code 0 with Result true means
             // success, and Code 1 with Result false means failure.
             return Content(JsonConvert.SerializeObject(status));
         }

         #region 功能函数
         /// <summary>
         /// 对提交字符串过滤处理
         /// </summary>
         /// <param name="Val"></param>
         /// <returns></returns>
         public static string FilterVal(string Val)
         {
             // This removes single quotes and "--", swaps several ASCII symbols for full-width
             // forms, and HTML-encodes &, < and >. "&" is replaced before "<" and ">", so the
             // entities those produce are not escaped again. For example, "a'b=c<d" becomes
             // "ab＝c&lt;d". A null input throws, which is why getLogin checks for nulls first.
             return Val.Replace("'", "").Replace("--", "").Replace(";", "；").Replace(",", ",").Replace("?", "?")
             .Replace("(", "(").Replace(")", ")").Replace("@", "＠").Replace("=", "＝").Replace("+", "＋")
             .Replace("*", "＊").Replace("#", "＃").Replace("%", "％").Replace("$", "￥").Replace("&", "&amp;")
             .Replace("<", "&lt;").Replace(">", "&gt;");
         }
         #endregion
        public void FormsAuthen(string id, string name, string editionName, string dBName, string ztcode, string pwd, string systype)
        {

            // A non-persistent cookie lasts only for the browser session.
            bool createPersistentCookie = false;
            // 创建一个cookie
            HttpCookie authCookie = FormsAuthentication.GetAuthCookie(name + "," + editionName + "," + dBName + "," + ztcode + "," + pwd + "," + systype, createPersistentCookie);
            // 拿到验证票据
            FormsAuthenticationTicket oldTicket = FormsAuthentication.Decrypt(authCookie.Value);
            // 创建新的验证票据
            FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(
                 oldTicket.Version,
                 oldTicket.Name,
                 oldTicket.IssueDate,
                 oldTicket.Expiration,
                 oldTicket.IsPersistent,
                 id);
            // blob哈希字值
            authCookie.Value = FormsAuthentication.Encrypt(newTicket);
            // cookie写到客户端
            Response.Cookies.Add(authCookie);

        }

    }
}
