/*
 * Thin wrapper that forwards database-time requests for a named database to the same-named
 * DBUtility.PhoneInterface class and returns its string unchanged.
 */
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetDBtime
    {
        /// <summary>
        /// The class name needs full qualification here because it clashes with this class.
        /// </summary>
        private readonly DBUtility.PhoneInterface.GetDBtime dal = new DBUtility.PhoneInterface.GetDBtime();
        public string GetTimes(string DbName) {
            return dal.GetTimes(DbName);
        }

        public string GetTimesDealers(string DbName)
        {
            return dal.GetTimesDealers(DbName);
        }    
        
    }
}
