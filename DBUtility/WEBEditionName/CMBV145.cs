/*
 * Declares an empty subclass that adds nothing, inheriting all behavior from CMBV13 unchanged.
 */
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public class CMBV145 : CMBV13
    {
    }
}
