using System.Web.Mvc;
using System.Security.Principal;
using System.Web.Security;
using System;

namespace EVTAVIA.Controllers
{
    [Authorize]
    public class BaseController : Controller
    {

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


        protected override void OnAuthorization(AuthorizationContext  filterContext)
        {
           
            if (filterContext.HttpContext.User.Identity.Name != "")
            {
                CustomIdentity user = new CustomIdentity((FormsIdentity)filterContext.HttpContext.User.Identity);

                if (user != null)
                {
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
            base.OnAuthorization(filterContext);
        }


    }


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
