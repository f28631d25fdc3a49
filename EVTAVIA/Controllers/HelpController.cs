/*
 * Renders the remote assistance page through the default view of this controller.
 */
using System.Web;
using System.Web.Mvc;
using Model;
using DBUtility;
using Newtonsoft.Json;
using BLL;
using DBUtility.WEBEditionName;
namespace EVTAVIA.Controllers
{
    public class HelpController : BaseController 
    {
        public ActionResult RemoteAssistance()
        {
            return View();
        }
    }
}
