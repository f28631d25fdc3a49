/*
 * Forwards account-set checks and listings to one data-access object. Only GetListData adds
 * anything: it returns a copy of the data layer's table.
 */
using System.Data;

namespace BLL.Interface
{
    public class TestZT
    {
        private readonly DBUtility.PhoneInterface.TestZT dal = new DBUtility.PhoneInterface.TestZT();
        public bool GetList(string ZTCode)
        {
            return dal.GetList(ZTCode);
        }
        public bool GetListvirytual(string ZTCode, string name)
        {
            return dal.GetListvirytual(ZTCode, name);
        }
        public System.Data.DataTable GetListvirtualData(string virtualname)
        {
            return dal.GetListvirtualData(virtualname);
        }
        public System.Data.DataTable GetListData()
        {
            System.Data.DataTable ZTID = new System.Data.DataTable();
            // Copy gives the caller its own rows and columns, so changes to the result do not
            // reach the data layer's table.
            ZTID = dal.GetListData().Copy();

            return ZTID;
        }
    }
}
