/*
 * Checks bills through the data layer. Each method picks the phone interface that matches the
 * given edition name, passes the database name, bill number id and bill type id to it unchanged,
 * and returns its boolean answer.
 */
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class BillPosting
    {
        /// <summary>
        /// 判断过账单号是否存在
        /// </summary>
        /// <param name="editionname">接口版本</param>
        /// <param name="billnumberid">单据ID</param>
        /// <param name="billtypeid">单据类型ID</param>
        /// <returns>bool</returns>
        public bool IfEXistsBillcode(string DbName, string editionname, string billnumberid, string billtypeid)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).IfEXistsBillcode(DbName, billnumberid, billtypeid);
        }

        public bool ifDataTrue(string DbName, string editionname, string billnumberid, string BillTypeID)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).ifDataTrue(DbName, billnumberid, BillTypeID);
        }

    }
}
