using System.Web.UI;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.Mvc;
using EVTAVIA.BLL;
using EVTAVIA.Common;
using System.IO.Compression;
using EVTAVIA.ComWltFunc;
using DBUtility;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
    }
}
