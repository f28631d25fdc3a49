/*
 * Forwards existence checks, updates and inserts of Model.Pigeon records for a given database to
 * one DBUtility.PhoneInterface.Pigeon instance, and returns its boolean results unchanged.
 */
namespace BLL.Interface
{
    public class Pigeon
    {
        private readonly DBUtility.PhoneInterface.Pigeon dal = new DBUtility.PhoneInterface.Pigeon();


        public bool Exists(string DbName, Model.Pigeon model)
        {
            return dal.Exists(DbName, model);
        }

        public bool Update(string DbName, Model.Pigeon model)
        {
            return dal.Update(DbName, model);
        }

        public bool AddPigeon(string DbName, Model.Pigeon model)
        {
            return dal.AddPigeon(DbName, model);
        }
    }
}
