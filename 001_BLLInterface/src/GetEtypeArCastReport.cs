using DBUtility.PhoneInterface;
using Model.Interface;

namespace BLL.Interface
{
    /// <summary>
    /// Empty placeholder; it has no members.
    /// </summary>
    public class GetEtypeArCastReport
    {
       
    }
}
