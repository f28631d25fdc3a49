/*
 * Declares a member-less subclass whose instances act exactly like CMBV13 under another type.
 */
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public class CMBV145J : CMBV13
    {
    }
}
