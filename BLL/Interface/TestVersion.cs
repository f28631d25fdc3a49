/*
 * Joins every row's TypeValues into one comma-separated string.
 */
using System.Data;

namespace BLL.Interface
{
   public   class TestVersion
    {
       private readonly DBUtility.PhoneInterface.TestVersion dal = new DBUtility.PhoneInterface.TestVersion();
          public string GetList(string DbName)
          {
                string ZTID = "";
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = dal.GetList(DbName).Copy();
                for (int i = 0; i < dt.Rows.Count; i++)
                 {
                       ZTID = ZTID + "," + dt.Rows[i]["TypeValues"].ToString();
                  }
            if (ZTID.Length > 0)
            {
                // Each value was prefixed with a comma, so the first character is dropped. Rows
                // "3" and "5" build ",3,5" and return "3,5", and no rows return "".
                ZTID = ZTID.Substring(1);
             }
           
                     return ZTID;
        }
    }
}
