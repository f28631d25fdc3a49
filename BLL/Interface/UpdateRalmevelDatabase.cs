/*
 * Forwards image lookups and database update or data-pull requests. These go either to the phone
 * interface selected by EditionName or to a new UpdateWltDatabase object created for each call.
 * Nothing is cached between calls, and results are returned as produced.
 */
using System.Data;
using DBUtility.PhoneInterface;
namespace BLL.Interface
{
    public class UpdateRalmevelDatabase
    {
        /// <summary>
        /// 图片的连接地址
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string images(string EditionName, string DbName, string ptypeid)
        {
            BasePhoneInterface Phoneinterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable dt = new DataTable();
            // Only images goes through the edition-specific interface. EditionName picks the
            // implementation, while DbName and ptypeid are forwarded.
            return Phoneinterface.images(DbName, ptypeid);
        }
        public string UpdateRalmevelDatabases(string dbname, string EditionName)
        {
            DBUtility.PhoneInterface.UpdateWltDatabase updatx = new DBUtility.PhoneInterface.UpdateWltDatabase();
            // A fresh UpdateWltDatabase is created on each call. Its string result is returned
            // unchanged.
            return updatx.UpdateWltDatabases(dbname, EditionName);
        }
        public object GetRalmevelCYDatabase(string EditionName,string xiwamaxtime, string xiwamaxnumber, string Table, string DbName)
        {
            DBUtility.PhoneInterface.UpdateWltDatabase updatx = new DBUtility.PhoneInterface.UpdateWltDatabase();
            // Returns object, so the caller must know what GetWltCYDatabase produced in order to
            // cast it.
            return updatx.GetWltCYDatabase(EditionName,xiwamaxtime,xiwamaxnumber,Table,DbName);
        }
        /// <summary>
        /// 转换图片
        /// </summary>
        public string UpdateRalmevelPicDatabases(string dbname, string EditionName)
        {
            DBUtility.PhoneInterface.UpdateWltDatabase updatx = new DBUtility.PhoneInterface.UpdateWltDatabase();
            return updatx.UpdateWltPicDatabases(dbname, EditionName);
        }
        public DataTable GetPTypeImage(string dbname, string EditionName, string ptypeid, string nubcount)
        {
            DBUtility.PhoneInterface.UpdateWltDatabase updatx = new DBUtility.PhoneInterface.UpdateWltDatabase();
            // nubcount is passed through as text; how it limits the returned rows is decided by
            // UpdateWltDatabase.
            return updatx.GetPTypeImage(dbname, EditionName, ptypeid, nubcount);
        }
    }
}
