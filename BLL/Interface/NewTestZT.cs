/*
 * Forwards ZTCode checks and list queries to one DBUtility.PhoneInterface.NewTestZT instance, with
 * variants that take an extra name.
 */
using System.Data;
namespace BLL.Interface
{
    public  class NewTestZT
    {
        private readonly  DBUtility.PhoneInterface.NewTestZT dal = new DBUtility.PhoneInterface.NewTestZT();
        public bool GetList(string ZTCode)
        {
            return dal.GetList(ZTCode);
        }
        public bool GetListvirytual(string ZTCode, string name)
        {
            return dal.GetListvirytual(ZTCode,name);
        }

       
        public DataTable GetListData()
        {
            // Copy returns a new table, so callers can change the result without touching the
            // table the data layer returned. GetListvirtualData below returns its table without
            // copying.
            return dal.GetListData().Copy();
        }

        public DataTable GetListvirtualData(string virtualname)
        {
            return dal.GetListvirtualData(virtualname);
        }

    }
}
