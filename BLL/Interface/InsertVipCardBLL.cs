/*
 * Forwards a member-card insert or status change to the data-access object chosen by EditionName,
 * and returns its string result unchanged.
 */
using Model;
namespace BLL.Interface
{
    public class InsertVipCardBLL
    {
        /// <summary>
        /// 会员作废或停用/启用
        /// </summary>
        public string InsertVipCard(string DbName, string EditionName,InsertVip back)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).InsertVipCard(DbName, back);
        }

    }
    
}
