/*
 * Wraps DBUtility.PhoneInterface.LoginIF. Login checks and password changes go with DbName to one
 * data-access instance made with this object, and its results come back unchanged.
 */
namespace BLL.Interface
{
    public class LoginIF
    {
        private readonly DBUtility.PhoneInterface.LoginIF dal = new DBUtility.PhoneInterface.LoginIF();

        public bool GetLogin(string DbName, string UserID, string PassWord)
        {
            return dal.GetLogin(DbName,UserID, PassWord);
        }

        public string UpdatePassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            return dal.UpdatePassword(DbName,userid, oldpwd, newpwd);
        }
     
    }
    
}
