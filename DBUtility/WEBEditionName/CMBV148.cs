/*
 * Defines no members of its own, so every behavior comes from CMBV13.
 */
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public class CMBV148 : CMBV13
    {
    }
}
