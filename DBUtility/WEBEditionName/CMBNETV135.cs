/*
 * Declares a subclass of CMBV13 with a parameterless constructor and no members of its own.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.Web;
using System.Drawing.Imaging;

namespace DBUtility.WEBEditionName
{
    public class CMBNETV135 : CMBV13
    {
        /// <summary>
        /// The empty body means construction only runs the parameterless CMBV13 constructor.
        /// </summary>
        public CMBNETV135()
        {

        }
    }
}
