using System.Data.SqlClient;
using System.IO.Compression;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Checksums;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Variant with no overrides; everything comes from LanriRix unchanged.
    /// </summary>
    public class IxreDex103 : LanriRix
    {

    }
}
