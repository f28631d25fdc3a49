/*
 * Passes customer-network and customer-communication records, with the database name, to one
 * MyCustomerNetworkDB instance and returns the integer that data layer reports.
 */
using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
    public class MyCustomerNetworkBLL
    {
        private readonly MyCustomerNetworkDB dal = new MyCustomerNetworkDB();

        public int Add(string DbName, MyCustomerNetwork model)
        {
            return dal.Add(DbName, model);
        }

        public int MyCustomerCommunicateAdd(string DbName, MyCustomerCommunicate model)
        {
            return dal.MyCustomerCommunicateAdd(DbName, model);
        }
    }
}
