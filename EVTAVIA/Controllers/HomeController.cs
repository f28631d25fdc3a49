/*
 * Serves the pages shown after login and answers menu permission checks with plain text. Edition
 * and user values such as EditionName, DBName, LoginName and LoginId are inherited from
 * BaseController. The two private switches sort edition names into groups, and their results reach
 * the views through ViewBag. Database questions go to the object that WEBEditionNameManger returns
 * for the current edition.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Model;
using DBUtility;
using Newtonsoft.Json;
using BLL;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public class HomeController : BaseController
    {
        //
        // GET: /Home/

        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// 默认首页
        /// </summary>
        /// <returns></returns>
        public ViewResult Default()
        {
            // The edition-specific object chosen by EditionName decides, for the current database,
            // whether the high model applies.
            ViewBag.isHighModle = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).isHighModle(DBName);
            ViewBag.IsFzLimit = IsFzLimit();

            // The two switches list the same 19 edition names, but QPTopV40 is only in
            // isDealersView. So for QPTopV40 both flags are false. For the 19 shared names the
            // dealer view is false and the limit flag is true. For any other edition the dealer
            // view is true and the limit flag is false.
            ViewBag.isDealersView = isDealersView();

            ViewBag.LoginName = LoginName;
            // This fixed marker matches the value that LoginController.Default sets.
            ViewBag.WLTVERSION = "WLTGY";
            return View();
        }
        
         /// <summary>
        /// 是否代理商视角
        /// </summary>
        /// <returns></returns>
        private bool isDealersView()
        {
            // Matching is exact and case-sensitive, so any edition name not listed here falls to
            // the default branch and gets the dealer view.
            switch (EditionName)
            {
                case "FZNetII64":
                case "FZNetII66":
                case "FZNetII81":
                case "FZNetII90":
                case "FZNetII92":
                case "FZNetII93":
                case "FZNetII95":
                case "FZNetII96":
                case "FZNetII97":
                case "FZBANV30":
                case "FZBANV55":
                case "FZBANV58":
                case "FZPJ55":
                case "FZPJ58":
                case "FZSIIV30":
                case "FZSIIV54":
                case "FZSIIV80":
                case "FZSIIV87":
                case "FZSIIV88":
                case "QPTopV40":
                    return false;
                default:
                    return true;
            }
        }

        public ActionResult HomePage()
        {
            // Only the limit flag is passed here, unlike Default, which also sets the model,
            // dealer and login name values.
            ViewBag.IsFzLimit = IsFzLimit();
            return View();
        }


        /// <summary>
        /// 是否分销限制版
        /// </summary>
        /// <returns></returns>
        private bool IsFzLimit()
        {
            // Keep this list in step with isDealersView when adding an edition, or the two flags
            // will disagree for it.
            switch (EditionName)
            {
                case "FZNetII64":
                case "FZNetII66":
                case "FZNetII81":
                case "FZNetII90":
                case "FZNetII92":
                case "FZNetII93":
                case "FZNetII95":
                case "FZNetII96":
                case "FZNetII97":
                case "FZSIIV87":
                case "FZSIIV88":
                case "FZSIIV54":
                case "FZPJ55":
                case "FZSIIV30":
                case "FZSIIV80":
                case "FZPJ58":
                case "FZBANV58":
                case "FZBANV30":
                case "FZBANV55":
                    return true;
                default:
                    return false;
            }
        }

        //菜单权限
        public ActionResult Permissions()
        {
            try{
                 // The permission key comes from the "limit" request value; a missing or empty key
                 // returns the fixed error text instead of "yes" or "no".
                 if (!string.IsNullOrEmpty(Request["limit"]))
                {
                    // Any count above zero counts as granted, and zero or a negative count returns
                    // "no".
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).Permissions(Request["limit"], LoginId, DBName) > 0)
                    {
                        return Content("yes");
                    }
                    else
                    {
                        return Content("no");
                    }
                }

                return Content("处理异常，请联系管理员！");
            }
            catch (Exception ex)
            {
                // Failures return the exception message as the plain-text body, so callers should
                // treat any reply other than "yes" as not granted.
                return Content (ex.Message);
            }
        }
        
    }
}
