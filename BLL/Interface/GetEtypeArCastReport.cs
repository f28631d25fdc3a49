/*
 * Declares an empty GetEtypeArCastReport class with no members.
 */
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetEtypeArCastReport
    {
       
    }
}
