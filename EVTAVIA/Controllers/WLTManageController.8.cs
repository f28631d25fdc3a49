using System.Web.UI;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.Mvc;
using System.IO.Compression;
using DBUtility;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
    }
}
