/*
 * Supplies the shared base for authorized MVC controllers. Before each action runs,
 * OnAuthorization splits the signed-in forms user name on commas into login name, edition,
 * database name, ZT code, password and system type, and takes the login id from the ticket's user
 * data. Derived controllers read these values through read-only properties. They pass EditionName
 * to WEBEditionNameManger.getPhoneInterfaceVersion to pick a data backend and DBName to address
 * the database. The edition checks and the bill code generator depend on those values being set
 * first, so they work only inside an action, after authorization has run.
 */
using System.Web.Mvc;
using System.Security.Principal;
using System.Web.Security;
using System;
using System.Data;
using DBUtility.WEBEditionName;
using EVTAVIA.DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The Authorize attribute together with the OnAuthorization override means the fields below
    /// are set from the identity on each request before an action body runs.
    /// </summary>
    [Authorize]
    public class BaseController : Controller
    {

        /// <summary>
        /// The backing fields are written only in OnAuthorization, and they stay null when the
        /// identity name is empty.
        /// </summary>
        private string _loginId;

        private string _loginName;

        private string _dBName;

        private string _editionName;

        private string _ztcode;

        private string _passWord;

        private string _systype;

        public string LoginId
        {
            get { return _loginId; }
        }

        public string LoginName
        {
            get { return _loginName; }
        }

        public string DBName
        {
            get { return _dBName; }
        }

        public string EditionName
        {
            get { return _editionName; }
        }

        public string ZTCode
        {
            get { return _ztcode; }
        }

        public string PassWord
        {
            get { return _passWord; }
        }

        public string SysType
        {
            get { return _systype; }
        }


        /// <summary>
        /// Shared JSON converter for derived controllers; a derived class that declares its own
        /// field with this name hides this one.
        /// </summary>
        protected JsonHelper DataToJson = new JsonHelper();

        //场秀单单号
        public string GetNewBillCode()
        {
            string NewBillcode = string.Empty;
            // Asks the edition's backend for the current highest bill code; dropping its first
            // four characters leaves a yyyyMMdd date followed by an eight-digit counter, and an
            // empty result is replaced with today's date in yyyy-MM-dd form.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(this.EditionName).GetMaxBIllcode("0", DBName);
            string str = dt.Rows[0][0].ToString() == "" ? System.DateTime.Now.ToString("yyyy-MM-dd") : dt.Rows[0][0].ToString().Substring(4);
            string billno = string.Empty;
            // A value of 0 skips numbering, which leaves billno empty, so the result is just the
            // prefix.
            if (str != "0")
            {
                // For the yyyy-MM-dd fallback, the first eight characters still contain dashes, so
                // they never equal today's yyyyMMdd and numbering restarts at 00000001.
                string currday = str.Substring(0, 8);
                int No = int.Parse(str.Substring(8));
                // If the stored date is today, the counter is incremented, e.g. today's date plus
                // 00000007 becomes today's date plus 00000008; any other date restarts the counter
                // at 00000001.
                if (currday == System.DateTime.Now.ToString("yyyyMMdd"))
                {
                    No++;
                    billno = currday + No.ToString("00000000");
                }
                else
                {
                    billno = System.DateTime.Now.ToString("yyyyMMdd") + "00000001";
                }
            }
            // The Cxd- prefix is added only when the query returned rows; otherwise an empty
            // string is returned.
            if (dt.Rows.Count > 0)
            {
                NewBillcode = "Cxd-" + billno;
            }
            return NewBillcode;
        }

        /// <summary>
        /// Returns true only for the edition names listed here; every other edition, including a
        /// null EditionName, falls through to false.
        /// </summary>
        protected bool isHHorERPorA8()
        {
            switch (EditionName)
            {
                case "ERPV3IITop90":
                case "ERPV3IITop91":
                case "ERPV3IITop92":
                case "ERPV3IITop93":
                case "ERPV3IITop94":
                case "ERPV3IITop95":
                case "ERPV3IITop96":
                case "ERPV3IITop97":
                case "ERPV3IITop98":
                case "ERPV3IITop981":
                case "ERPA8Top90":
                case "ERPA8Top91":
                case "ERPA8Top92":
                case "ERPA8Top94":
                case "ERPA8Top95":
                case "ERPA8Top96":
                case "ERPA8Top97":
                case "ERPA8Top98":
                case "ERPA8Top981":
                case "LanriRix":
                case "IxreDex102":
                case "IxreDex103":
                case "IxreDex105":
                case "IxreDex106":
                case "IxreDex107":
                case "IxreDex110":
                case "IxreDex120":
                case "IxreDex125":
                case "IxreDex126":
                case "IxreDexOnline100":
                case "IxreDexOnline103":
                case "IxreDexOnline105":
                case "TellaVo916":
                case "TellaVo1206":
                    return true;
                default:
                    return false;
            }

        }

        /// <summary>
        /// Same pattern as the check above, applied to a separate set of edition names.
        /// </summary>
        protected bool IsFzLimit()
        {
            switch (EditionName)
            {
                case "FZNetII64":
                case "FZNetII66":
                case "FZNetII81":
                case "FZNetII90":
                case "FZNetII92":
                case "FZNetII93":
                case "FZNetII95":
                case "FZNetII96":
                case "FZNetII97":
                case "FZSIIV87":
                case "FZSIIV88":
                case "FZSIIV54":
                case "FZPJ55":
                case "FZSIIV30":
                case "FZSIIV80":
                case "FZPJ58":
                case "FZBANV58":
                case "FZBANV30":
                case "FZBANV55":
                    return true;
                default:
                    return false;
            }
        }


        protected override void OnAuthorization(AuthorizationContext  filterContext)
        {
           
            // An empty name means no signed-in user; the fields then keep their null values, and
            // base authorization decides the outcome.
            if (filterContext.HttpContext.User.Identity.Name != "")
            {
                // The cast requires the current identity to be a FormsIdentity; the wrapper
                // exposes the ticket's user data as id.
                CustomIdentity user = new CustomIdentity((FormsIdentity)filterContext.HttpContext.User.Identity);

                if (user != null)
                {
                    // The name must hold at least six comma-separated parts in this fixed order:
                    // login name, edition, database name, ZT code, password, system type; fewer
                    // parts make the index lookups throw.
                    string[] uName = base.User.Identity.Name.Split(',');
                    _loginId = user.id;
                    _loginName = uName[0];
                    _editionName = uName[1];
                    _dBName = uName[2];
                    _ztcode = uName[3];
                    _passWord = uName[4];
                    _systype = uName[5];
                }
            }
            // Runs the standard Authorize check after the fields are filled.
            base.OnAuthorization(filterContext);
        }


    }


    /// <summary>
    /// Wraps a FormsIdentity and forwards each IIdentity member to it, adding id, which reads the
    /// forms ticket's UserData string; the wrapped identity is set only by the one-argument
    /// constructor, so members should be read only on instances built that way.
    /// </summary>
    public class CustomIdentity : IIdentity
    {
        public CustomIdentity()
        { }

        public CustomIdentity(FormsIdentity identity)
        {

            this.identity = identity;

        }
        private FormsIdentity identity;
        #region IIdentity 成员
        /// <summary>
        /// 验证类型
        /// </summary>
        public string AuthenticationType
        {

            get { return identity.AuthenticationType; }

        }
        /// <summary>
        /// 是否验证
        /// </summary>
        public bool IsAuthenticated
        {

            get { return identity.IsAuthenticated; }

        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name
        {

            get { return identity.Name; }

        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string id
        {

            get { return identity.Ticket.UserData.ToString(); }

        }

        #endregion
    }

}
