/*
 * Declares TellaVo916, which adds nothing to its base TellaVo120.
 */
using System.Data.SqlClient;
using DBUtility.DBManager;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public class TellaVo916 : TellaVo120
    {
    }
}
