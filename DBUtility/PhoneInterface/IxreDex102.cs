using System.Data.SqlClient;
using System.IO.Compression;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Variant with no overrides; everything comes from LanriRix unchanged.
    /// </summary>
    public class IxreDex102 : LanriRix
    {

    }
}
