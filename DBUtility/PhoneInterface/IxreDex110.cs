/*
 * Declares IxreDex110, which adds nothing to its base IxreDex107.
 */
using System.Data.SqlClient;
using DBUtility.DBManager;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public class IxreDex110 : IxreDex107
    {
    }
}
