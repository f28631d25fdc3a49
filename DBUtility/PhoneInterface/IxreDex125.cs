using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Variant with no overrides; everything comes from IxreDex107 unchanged.
    /// </summary>
    public class IxreDex125 : IxreDex107
    {


    }
}
