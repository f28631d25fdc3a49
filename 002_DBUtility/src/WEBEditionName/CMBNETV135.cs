using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.Data.SQLite;
using zlib;
using System.Web;
using System.Drawing.Imaging;
using Aspose.Cells;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds nothing of its own; every member is inherited from CMBV13.
    /// </summary>
    public class CMBNETV135 : CMBV13
    {
        public CMBNETV135()
        {

        }
    }
}
