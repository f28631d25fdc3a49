/*
 * Serves a workbench page for client table settings: views, plus AJAX endpoints that list, reorder
 * and show or hide configured tables. Each endpoint gets its data layer from
 * getPhoneInterfaceVersion(EditionName) and passes DBName, both inherited from BaseController.
 * Updates answer with plain "ok" or "err" text.
 */
using System.Data;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.Mvc;
using System.Web;

namespace EVTAVIA.Controllers
{
    public class WorkBenchController : BaseController
    {
        //客户端配置表
        public ActionResult TableSetting()
        {
            return View();
        }

        public ActionResult GetTableSet()
        {
            System.Data.DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTableSet(DBName);
            AjaxTableResult<object> result = new AjaxTableResult<object>();
            result.dTable = dt;
            result.Total = dt.Rows.Count;
            // The response is serialized JSON whose dTable holds the rows and whose Total is their
            // count.
            return Content(Newtonsoft.Json.JsonConvert.SerializeObject(result));
        }

        public ActionResult TabSetMove(string Num, string Sort, string Numon, string Sorton)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).TabSetMove(Num, Sort, Numon, Sorton, DBName))
                return Content("ok");
            else
                return Content("err");
        }

        public ActionResult SetTabSetting()
        {
            return View();
        }

        [HttpPost]
        public ActionResult SetTabSetings()
        {
            System.Data.DataTable dt = global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetTableSetAll(DBName);
            string jgStr = "<table class=\"table table-bordered table-striped table-hover\"><tr>";
            // The width variable counts cells in the current row, and a new row starts after
            // three. For example, seven tables give rows of 3, 3 and 1 cells.
            int width = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                width = width + 1;
                // An isHide value of 0 means the table is visible, so its box is rendered checked.
                // The cast requires an int column.
                string isCheck = (int)dr["isHide"] == 0 ? "checked" : "";
                // The checkbox id is BillName, so Chang(this.id) receives the BillName of the
                // table whose box was toggled.
                jgStr = jgStr + "<td><input id=\"" + dr["BillName"] + "\" type=\"checkbox\" name=\"checkSet\"  onchange=\"Chang(this.id)\"  " + isCheck + " />" + dr["FullName"] + "</td>";
                if (width == 3)
                {
                    jgStr = jgStr + "</tr><tr>";
                    width = 0;
                }
            }
            jgStr = jgStr + "</table>";
            return Content(jgStr);
        }

        public ActionResult UpdataSetIshied(string isHide, string BillName)
        {
            if (global::DBUtility.WEBEditionName.WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdatSetIsHide(isHide, BillName, DBName))
                return Content("ok");
            else
                return Content("err");
        }


    }
}
