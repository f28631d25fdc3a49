using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    /// <summary>
    /// 登陆接口
    /// </summary>
    public class DealersLoginIFBLL
    {
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="userid"></param>
        /// <param name="oldpwd"></param>
        /// <param name="newpwd"></param>
        /// <returns></returns>
        public string UpdatePassword(string DbName, string EditionName, string userid, string oldpwd, string newpwd)
        {
            // The result is a string returned by the edition's implementation, not a bool, so
            // callers must read its meaning from that implementation.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UpdateDelarsPassword(DbName, userid, oldpwd, newpwd);
        }


        /// <summary>
        /// 经销商登陆
        /// </summary>
        /// <param name="EditionName">接口版本</param>
        /// <param name="UserID">用户名</param>
        /// <param name="PassWord">密码</param>
        /// <returns></returns>
        public bool GetLogin(string DbName, string EditionName, string UserID, string PassWord)
        {
            // Checks dealer credentials through the interface for the given edition and returns
            // only whether the login succeeded.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetDelarsLogin(DbName, UserID, PassWord);
        }
    }
}
