/*
 * Forwards product-collection reads, inserts and deletes to the phone-interface implementation
 * that matches EditionName, looked up again on every call. No instance state is kept, so the
 * edition can differ from one call to the next.
 */
using System.Data;
using DBUtility.PhoneInterface;
using Model;
using DBUtility;
using System.Data.SqlClient;
namespace BLL.Interface
{
    public   class PtypeCollectionBLL
    {
        public DataTable GetPtypeCollection(string DbName, string EditionName,string strWhere)
        {
            // The implementation is resolved per call rather than cached, so each request uses the
            // edition it names. DbName and strWhere pass through unchanged.
            BasePhoneInterface o = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            return o.GetPtypeCollection(DbName, strWhere);
        }
        /// <summary>
        /// 添加一条数据
        /// </summary>
        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {
            BasePhoneInterface o = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            return o.AddBelrator_PtypeCollection(DbName, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteBelrator_PtypeCollection(string DbName,string EditionName,string loginid)
        {
            BasePhoneInterface o = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            return o.DeleteBelrator_PtypeCollection(DbName,loginid);
        }

    }
}
