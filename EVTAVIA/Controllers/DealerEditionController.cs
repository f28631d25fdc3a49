/*
 * Serves the dealer edition's back-office pages and the AJAX calls behind them: dealer login
 * accounts and their rights over the commodity, bank and warehouse trees, the three home-page
 * slide images and the logo kept under UserData, notices, and software registration and device
 * unbinding through a remote SOAP service. Nearly every action asks
 * WEBEditionNameManger.getPhoneInterfaceVersion for the data layer matching the inherited
 * EditionName and passes the inherited DBName, so the logged-in account, not the request, decides
 * which database is touched. Replies are a view, a short status text, or a Json.NET string
 * wrapping a DataTable page. Registration, unbinding and recovery share one chain: readataVirual
 * finds the hosting name, GetPCMACaddress turns it into a hardware string, and each SOAP reply is
 * joined from its child nodes and split on colons into a status and a payload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Xml;
using ClassLibraryMD;
using DBUtility;
using DBUtility.WEBEditionName;
using Microsoft.Win32;
using Model;
using Newtonsoft.Json;
using EVTAVIA.DBUtility;
using EVTAVIA.Models;


namespace EVTAVIA.Controllers
{
    /// <summary>
    /// Controller actions run once per request; the only instance field is the JsonHelper, and all
    /// other context comes from the inherited EditionName, DBName, LoginId and ZTCode.
    /// </summary>
    public class DealerEditionController : BaseController
    {
        /// <summary>
        /// 用户配置
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerUserConfiguration()
        {
            return View();
        }
        /// <summary>
        /// 获取交易客户资料
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDealersSysdata()
        {
            // The data layer returns the dealer system rows as a DataTable and SqlHelper.ToList
            // maps its columns onto Belrator_DealersSysData objects; Result is set true without a
            // check, because there is no catch here and any failure surfaces as an exception
            // rather than as a false flag.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersSysdata(DBName);
            AjaxListResult<Belrator_DealersSysData> list = new AjaxListResult<Belrator_DealersSysData>();
            list.List = SqlHelper.ToList<Belrator_DealersSysData>(dt).ToList();
            list.Result = true;
            return Content(JsonConvert.SerializeObject(list));
        }
        /// <summary>
        /// 操作配置
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdataUserConfiguration()
        {
            return View();
        }
        /// <summary>
        /// 首页图片上传
        /// </summary>
        /// <returns></returns>
        public ActionResult FimgUpload()
        {
            return View();
        }
        /// <summary>
        /// One JsonHelper per controller instance; MVC builds a new controller for each request, so
        /// the helper is not shared between requests. GetFirstImgs and GetDealerRegusers use it to
        /// turn a DataTable into JSON text.
        /// </summary>
        JsonHelper DataToJson = new JsonHelper();
        public ActionResult GetFirstImgs()
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).seleceMainImage(DBName);
            // Json() is called without JsonRequestBehavior.AllowGet, so MVC refuses this action
            // for GET requests and the page has to POST to read the slide row.
            return Json(DataToJson.ToJson(dt));
        }
        //保存首页图片
        public ActionResult UplodaFirstImg()
        {
            try
            {
                // i is the number of posted form fields, and the branches below treat it as the
                // number of new images sent as img0, img1, img2; any extra form field changes i
                // and therefore which branch runs.
                int i = Request.Form.Count;
                //判断服务器端数据库是否已经存在数据了
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).seleceMainImage(DBName);
                // A null table answers "err"; a table with no rows passes this test, throws on
                // Rows[0] below, and the catch returns that exception's message instead.
                if (dt == null)
                {
                    return Content("err");
                }
                //判断有几张图片
                int i1 = 0;
                // i1 counts how many of Feld1, Feld2 and Feld3 in the first row are filled, i.e.
                // how many slide images are already stored; a DBNull value prints as an empty
                // string and so counts as empty.
                if (!string.IsNullOrEmpty(dt.Rows[0]["Feld1"].ToString()))
                {
                    i1 = i1 + 1;
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["Feld2"].ToString()))
                {
                    i1 = i1 + 1;
                }
                if (!string.IsNullOrEmpty(dt.Rows[0]["Feld3"].ToString()))
                {
                    i1 = i1 + 1;
                }
                // All accounts share the MainImage folder; files are kept apart by name, DBName
                // followed by the slot number 1 to 3, e.g. shop1.jpg, shop2.jpg, shop3.jpg for an
                // account named shop.
                if (!Directory.Exists(Server.MapPath("~/UserData/MainImage")))
                {
                    Directory.CreateDirectory(Server.MapPath("~/UserData/MainImage"));
                }
                //3个 覆盖  图片相同
                if (i == 3 || i1 == 0)
                {
                    // Three new images, or none stored yet: image n goes to slot n+1 and replaces
                    // whatever was there. With i=2 and i1=0 this writes slots 1 and 2, and the
                    // i==2 block below then matches none of its i1 cases, so nothing is written
                    // twice.
                    for (int n = 0; n < i; n++)
                    {

                        // A missing or empty field is skipped, which leaves its slot untouched and
                        // its slot number unreported.
                        string base64 = Request.Form["img" + n];
                        if (!string.IsNullOrEmpty(base64))
                        {

                            // Everything up to the first comma is dropped to strip a data URL
                            // header such as data:image/png;base64,; with no comma IndexOf gives
                            // -1, the offset becomes 0 and the whole string is decoded. Text that
                            // is not valid base64 makes FromBase64String throw, and the catch
                            // returns the message.
                            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                            Bitmap Img = new Bitmap(mStream);
                            // Removing the old file first means Save always writes a fresh file at
                            // the slot path.
                            if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 1) + ".jpg")))
                            {
                                System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 1) + ".jpg"));
                            }
                            // With no format argument Image.Save keeps the decoded image's own
                            // format, so the .jpg name alone does not force JPEG encoding.
                            Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 1) + ".jpg"));
                            mStream.Close();
                            // After each file is written the data layer is called with the slot
                            // number just filled, 1 to 3.
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, (n + 1));
                        }
                    }
                }
                //2个 
                if (i == 2)
                {
                    // Two new images with one stored: the stored image stays in slot 1 and the new
                    // ones go to slots 2 and 3, giving three in all.
                    if (i1 == 1)
                    {
                        for (int n = 0; n < i; n++)
                        {
                            string base64 = Request.Form["img" + n];
                            if (!string.IsNullOrEmpty(base64))
                            {
                                MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                                Bitmap Img = new Bitmap(mStream);
                                if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg")))
                                {
                                    System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                }
                                Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                mStream.Close();
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, (n + 2));
                            }

                        }
                    }
                    // Two new images with two stored: slot 1 is dropped, slot 2 moves down to 1,
                    // and the new images take slots 2 and 3, so the oldest stored image is the one
                    // discarded and the total stays three.
                    if (i1 == 2)
                    {
                        // The delete has to run before the move, because File.Move throws when the
                        // destination file already exists.
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg")))
                        {
                            System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }
                        for (int n = 0; n < i; n++)
                        {

                            string base64 = Request.Form["img" + n];
                            if (!string.IsNullOrEmpty(base64))
                            {

                                MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                                Bitmap Img = new Bitmap(mStream);
                                if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg")))
                                {
                                    System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                }
                                Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                mStream.Close();
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, (n + 2));
                            }
                        }
                    }
                    // Two new images with three stored: slots 1 and 2 are deleted, slot 3 moves
                    // down to 1, and the new images fill slots 2 and 3; the newest stored image
                    // survives.
                    if (i1 == 3)
                    {
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg")))
                        {
                            System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }


                        for (int n = 0; n < i; n++)
                        {

                            string base64 = Request.Form["img" + n];
                            if (!string.IsNullOrEmpty(base64))
                            {

                                MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                                Bitmap Img = new Bitmap(mStream);
                                if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg")))
                                {
                                    System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                }
                                Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + (n + 2) + ".jpg"));
                                mStream.Close();
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, (n + 2));
                            }
                        }
                    }
                }
                //1个
                if (i == 1)
                {
                    // One new image with one or two stored: it goes to the first free slot, i1+1;
                    // e.g. i1=2 writes shop3.jpg and reports slot 3. No delete runs before this
                    // Save, because the slot after the stored ones is expected to be free.
                    if (i1 == 1 || i1 == 2)
                    {
                        string base64 = Request.Form["img0"];
                        if (!string.IsNullOrEmpty(base64))
                        {
                            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                            Bitmap Img = new Bitmap(mStream);
                            Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + (i1 + 1) + ".jpg"));
                            mStream.Close();
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, (i1 + 1));
                        }
                    }
                    // One new image with three stored: the set shifts down (slot 1 deleted, 2 to
                    // 1, 3 to 2) and the new image takes slot 3, so the three slots behave like a
                    // queue keeping the latest three images.
                    if (i1 == 3)
                    {
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg")))
                        {
                            // The moves run in ascending order so each destination has just been
                            // freed by the step before it.
                            System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg")))
                        {
                            System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"));
                        }
                        string base64 = Request.Form["img0"];
                        if (!string.IsNullOrEmpty(base64))
                        {
                            MemoryStream mStream = new MemoryStream(Convert.FromBase64String(base64.Substring(base64.IndexOf(',') + 1)));
                            Bitmap Img = new Bitmap(mStream);
                            Img.Save(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"));
                            mStream.Close();
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 3);
                        }
                    }
                }
                // "ok" also comes back when a posted field was empty or when i and i1 matched no
                // branch, e.g. four fields with one stored image, in which case nothing was
                // written.
                return Content("ok");
            }
            catch (Exception ex)
            {
                // Any exception, from decoding, GDI+ or the file system, is sent back as its
                // message text, so the page can tell it apart from "ok" and "err" only by its
                // content.
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 上传Logo图片
        /// </summary>
        /// <returns></returns>
        public ActionResult UplodaLogoImg()
        {
            try
            {
                // The upload must use the field name logofileImg; if it is absent FileImg is null,
                // the next line throws, and the catch answers with the failure message.
                var FileImg = System.Web.HttpContext.Current.Request.Files["logofileImg"];
                //图片上传
                if (FileImg.ContentLength > 0)
                {
                    // The limit is 300 × 1024 = 307200 bytes; a larger file is rejected before
                    // anything is written to disk.
                    if (FileImg.ContentLength > (300 * 1024))
                    {
                        // Every reply is a script snippet calling parent.layer.msg, so the upload
                        // form posts into a frame and the parent page shows the result as a toast.
                        return Content("<script> parent.layer.msg('上传图片不能大于300Kb',{icon:2,time:2000}) </script>");
                    }
                    if (!Directory.Exists(Server.MapPath("~/UserData/" + DBName)))
                    {
                        DirectoryInfo No = Directory.CreateDirectory(Server.MapPath("~/UserData/" + DBName));
                        // Clears all attributes on the newly created account folder.
                        No.Attributes = 0;
                    }
                    // Removes an earlier logo that has the uploaded file's own extension. A file
                    // name without a dot makes LastIndexOf return -1 and Substring throw, which
                    // the catch reports as a failed upload.
                    if (System.IO.File.Exists(Server.MapPath("~/UserData/" + DBName + "/" + "loginimage") + FileImg.FileName.Substring(FileImg.FileName.LastIndexOf("."))))
                    {
                        System.IO.File.Delete(Server.MapPath("~/UserData/" + DBName + "/" + "loginimage") + FileImg.FileName.Substring(FileImg.FileName.LastIndexOf(".")));
                    }
                    string kzm = FileImg.FileName.Substring(FileImg.FileName.LastIndexOf("."));
                    // The check is a substring test on the upper-cased extension, so .JPG, .png or
                    // .Gif keep their extension while anything else, .jpeg included, is saved as
                    // .jpg; e.g. logo.jpeg is stored as loginimage.jpg.
                    if (!kzm.ToUpper().Contains("BMP") && !kzm.ToUpper().Contains("JPG") && !kzm.ToUpper().Contains("PNG") && !kzm.ToUpper().Contains("GIF"))
                    {
                        kzm = ".jpg";
                    }
                    FileImg.SaveAs(Server.MapPath("~/UserData/" + DBName + "/" + "loginimage") + kzm);
                    System.IO.File.SetAttributes(Server.MapPath("~/UserData/" + DBName + "/" + "loginimage") + kzm, FileAttributes.Normal);
                    // The database keeps the path relative to UserData, DBName/loginimage plus the
                    // extension; only a true result from UpdateMainLog counts as success, and the
                    // saved file stays on disk either way.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateMainLog(DBName, DBName + "/" + "loginimage" + kzm))
                    {
                        return Content("<script> parent.layer.msg('上传成功',{icon:1,time:2000}) </script>");
                    }
                    else
                    {
                        return Content("<script> parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                    }

                }
                else
                {
                    return Content("<script> parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
                }

            }
            catch
            {
                return Content("<script> parent.layer.msg('上传失败',{icon:2,time:2000}) </script>");
            }
        }
        /// <summary>
        /// 删除首页图片
        /// </summary>
        /// <returns></returns>
        public ActionResult DelFirstImg(string imgname)
        {
            if (!string.IsNullOrEmpty(imgname))
            {
                // The slot is the single character just before the last dot: shop2.jpg gives 2. A
                // non-digit there makes Convert.ToInt32 throw, a name without a dot makes
                // Substring throw, and neither is caught in this action. A digit outside 1 to 3
                // changes nothing and still returns "ok".
                int i = Convert.ToInt32(imgname.Substring(imgname.LastIndexOf(".") - 1, 1));
                // Deleting slot 1 shifts slot 2 to 1 and slot 3 to 2 so the stored images stay
                // packed from slot 1; the delete is reported to the data layer with 0 and each
                // move with its destination slot, 1 then 2.
                if (i == 1)
                {

                    if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg")))
                    {
                        System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 0);
                    }
                    if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg")))
                    {
                        System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 1 + ".jpg"));
                        WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 1);
                    }
                    if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg")))
                    {
                        System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"));
                        WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 2);
                    }
                }
                else
                    if (i == 2)
                    {
                        // For slot 2 the delete is reported with 1 and the move of slot 3 to 2
                        // with 2; for slot 3 only the delete runs, reported with 2. When the slots
                        // were packed from 1, the last value sent in each case equals the highest
                        // slot still holding an image.
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg")))
                        {
                            System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"));
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 1);
                        }
                        if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg")))
                        {
                            System.IO.File.Move(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"), Server.MapPath("~/UserData/MainImage/" + DBName + 2 + ".jpg"));
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 2);
                        }
                    }
                    else
                        if (i == 3)
                        {
                            if (System.IO.File.Exists(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg")))
                            {
                                System.IO.File.Delete(Server.MapPath("~/UserData/MainImage/" + DBName + 3 + ".jpg"));
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).LoadMainImage(DBName, 2);
                            }
                        }
                // "err" is returned only when no name was sent.
                return Content("ok");
            }
            return Content("err");
        }
        /// <summary>
        /// 删除Logo
        /// </summary>
        /// <returns></returns>
        public ActionResult DelUplodaLogoImg(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    // The page sends the logo URL as it displayed it, e.g.
                    // ../UserData/shop/loginimage.png?t=5; each ".." becomes "~" and the text from
                    // the last "?" on is cut, giving ~/UserData/shop/loginimage.png. Without a "?"
                    // LastIndexOf gives -1, Substring throws and the catch answers "err".
                    string filepath = path.Replace("..", "~");
                    filepath = filepath.Substring(0, filepath.LastIndexOf("?"));
                    string fullpath = Path.GetFullPath(Server.MapPath(filepath));
                    // The account folder gets exactly one trailing separator so the prefix test
                    // below cannot match a sibling folder whose name merely begins with DBName,
                    // such as shop2 when DBName is shop.
                    string logodir = Path.GetFullPath(Server.MapPath("~/UserData/" + DBName)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    // GetFullPath has already collapsed any relative segments, so a path that
                    // resolves anywhere outside UserData\DBName is refused before a file is
                    // touched; the comparison ignores case as Windows paths do.
                    if (!fullpath.StartsWith(logodir, StringComparison.OrdinalIgnoreCase))
                    {
                        return Content("err");
                    }
                    if (System.IO.File.Exists(fullpath))
                    {
                        System.IO.File.Delete(fullpath);
                    }
                }
            }
            catch (Exception)
            {
                return Content("err");
            }
            // The stored logo path is cleared whenever no exception occurred, including when path
            // was empty or the file did not exist, so the record can be cleared without a file.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelUplodaLogoImg(DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }

        }
        /// <summary>
        /// 保存用户配置
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult SaveUserConfiguration(string store, string usePriceTrack, string ifNewDataUpdate, string dpriceW, string price, string UserPower, string StockStandards, string IsDefaultPrice)
        {
            // The eight settings strings are passed to the data layer unchanged along with DBName,
            // and only its boolean result decides between "ok" and "err".
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SaveUserConfiguration(store, usePriceTrack, ifNewDataUpdate, dpriceW, price, UserPower, StockStandards, IsDefaultPrice, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }
        /// <summary>
        /// 购进价权限
        /// </summary>
        /// <returns></returns>
        private string IsUserPower()
        {
            // Returns the text "true" or "false" for the view rather than a bool.
            string DLPrice = string.Empty;
            //单位配置购进价
            if (EditionName == "FZNetII66" || EditionName == "FZSIIV54" || EditionName == "FZNetII64" || EditionName == "FZNetII81")
            {
                // For the four listed editions the default is "false", but this value only
                // survives when the account switch is on and the user lookup finds no rows; in
                // that same case every other edition returns an empty string. All other paths
                // overwrite DLPrice.
                DLPrice = "false";
            }
            // Two levels decide the purchase-price right: IsDealerUserPower must return "1" for
            // the account, and then the first column of the user's first row must be "1"; e.g. an
            // account switch of "1" with a user value of "0" gives "false".
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsDealerUserPower(DBName) == "1")
            {
                DataTable powerdt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsUserLimit(LoginId, DBName);
                if (powerdt.Rows.Count > 0)
                {
                    if (powerdt.Rows[0][0].ToString() == "1")
                    {
                        DLPrice = "true";
                    }
                    else
                    {
                        DLPrice = "false";
                    }
                }
            }
            else
            {
                DLPrice = "false";
            }
            return DLPrice;
        }
        /// <summary>
        /// 用户权限视图
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerUserRights()
        {
            // The view receives the string from IsUserPower, so its checks compare text, not a
            // boolean.
            ViewBag.isUserPower = IsUserPower();
            return View();
        }
        /// <summary>
        /// 获取表列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetDealerTableList(int page, int pagesize)
        {
            try
            {
                // The whole list is loaded and paged in memory, so every call reads all rows.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerEditionTableList(DBName);
                DataTable dt1 = dt.Clone();
                AjaxTableResult<object> ajax = new AjaxTableResult<object>();
                // page is a zero-based row offset, not a page number: page=20 with pagesize=10
                // copies rows 20 to 29, and an offset past the end gives an empty page while Total
                // still holds the full count. Clone copies only the schema, so the page has the
                // same columns as the full table.
                for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
                {
                    dt1.Rows.Add(dt.Rows[i].ItemArray);
                }
                ajax.dTable = dt1;
                ajax.Total = dt.Rows.Count;
                ajax.Result = true;
                return Content(JsonConvert.SerializeObject(ajax));
            }
            catch (Exception ex)
            {
                // On error the raw exception message comes back as plain text instead of JSON, so
                // the page must cope with a non-JSON body.
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 设置登陆和停用
        /// </summary>
        /// <returns></returns>
        public ActionResult LoginSetAndIsStop()
        {
            try
            {
                // Only operation "verification" changes the login setting; any other value, a
                // missing one included, goes to DealerIsStop with the same loginsetorisstop value.
                if (!string.IsNullOrEmpty(Request["loginid"]))
                {
                    if (Request["operation"] == "verification")
                    {
                        // A positive affected-row count is taken as success; zero means no
                        // matching account was changed.
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DealerLoginSet(Request["loginid"], Request["loginsetorisstop"], DBName) > 0)
                        {
                            return Content("操作成功！");
                        }
                        else
                        {
                            return Content("操作失败！");
                        }
                    }
                    else
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DealerIsStop(Request["loginid"], Request["loginsetorisstop"], DBName) > 0)
                        {
                            return Content("操作成功！");
                        }
                        else
                        {
                            return Content("操作失败！");
                        }
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 删除用户账户
        /// </summary>
        /// <returns></returns>
        public ActionResult DelDealerEdition()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["loginid"]))
                {
                    // The guard checks only loginid; num is passed on as sent, which may be null.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelDealerEditions(Request["num"], Request["loginid"], DBName) > 0)
                    {
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 设置客户
        /// </summary>
        /// <returns></returns>
        public ActionResult SetDealerUsers()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["btypeid"]))
                {
                    // The customer is looked up by btypeid and its rows are handed whole to
                    // InsertDealerUsers, so the new user records are built from the customer table
                    // rather than from request fields.
                    DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerById(Request["btypeid"], DBName);
                    if (dt.Rows.Count > 0)
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).InsertDealerUsers(dt, DBName) > 0)
                        {
                            return Content("保存成功！");
                        }
                        else
                        {
                            // A zero-row insert and an unknown customer both return the completed
                            // text rather than an error, which the page sees as distinct from the
                            // success text.
                            return Content("保存完成！");
                        }
                    }
                    else
                    {
                        return Content("保存完成！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 设置业务员
        /// </summary>
        /// <returns></returns>
        public ActionResult SetNextDealerUsers()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["btypeid"]) && !string.IsNullOrEmpty(Request["fullname"]))
                {
                    // Both btypeid and fullname are required; a zero-row result is reported as
                    // completed, not as failed.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SetNextDealerUsers(Request["btypeid"], Request["fullname"], DBName) > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存完成！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 设置生产商
        /// </summary>
        /// <returns></returns>
        public ActionResult SetProducer()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["btypeid"]) && !string.IsNullOrEmpty(Request["fullname"]))
                {
                    // Same pattern as SetNextDealerUsers, aimed at the producer: both values
                    // required, zero rows reported as completed.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SetDealerProducer(Request["btypeid"], Request["fullname"], DBName) > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存完成！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        public ActionResult UpdateDealerUserRights()
        {
            // The edit dialog is filled from the values the list row sent back; the page sends the
            // literal text "null" for an empty producer, which is turned into an empty string for
            // both name and id.
            ViewBag.LoginName = Request["loginname"];
            ViewBag.NextUser = Request["loginusername"];
            ViewBag.NextUserID = Request["loginuserid"];
            string fullname = Request["fullname"];
            if (fullname == "null")
            {
                ViewBag.Productor = "";
            }
            else
            {
                ViewBag.Productor = fullname;
            }
            string TypeID = Request["TypeID_"];
            if (TypeID == "null")
            {
                ViewBag.ProductorID = "";
            }
            else
            {
                ViewBag.ProductorID = TypeID;
            }
            ViewBag.BtypeName = Request["Btypename"];
            ViewBag.BtypeID = Request["Btypeid"];
            // The stored password is read with a parameterized query against Belrator_DealersUser,
            // limited to rows with Deleted '0'; a missing LoginID becomes an empty parameter, and
            // GetSingle's result goes to the view as it is, null when no row matches.
            ViewBag.PassWord = global::DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetSingle("select PassWord from Belrator_DealersUser where LoginID=@LoginID and Deleted='0'", new System.Data.SqlClient.SqlParameter("@LoginID", Request["LoginID"] ?? ""));
            ViewBag.Comment = Request["Comment"];
            ViewBag.LoginID = Request["LoginID"];
            return View();
        }
        /// <summary>
        /// 交易权限修改
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateUserRights()
        {
            try
            {
                // All nine request values go to UpdateDealerUserRights in this order with DBName;
                // only a positive row count counts as saved.
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealerUserRights(Request["LoginID"], Request["empid"], Request["empname"], Request["salid"], Request["salname"], Request["clientid"], Request["clientname"], Request["password"], Request["comment"], DBName) > 0)
                {
                    return Content("保存成功！");
                }
                return Content("保存失败！");
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 权限设置
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerRightsSetting()
        {
            ViewBag.LoginID = Request["LoginID"];
            // Both trees are flattened into parallel comma lists for the view: mobilename and
            // mobilevalue line up by index, and so do sername and servalue.
            DataTable dtmobile = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerMobileTree(DBName);
            DataTable dtservice = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerSerTree(DBName);
            string mobilename = "";
            string mobilevalue = "";
            string sername = "";
            string servalue = "";
            // The last row gets no trailing comma: rows A, B, C give "A,B,C"; an empty table gives
            // an empty string.
            for (int i = 0; i < dtmobile.Rows.Count; i++)
            {
                if (i == dtmobile.Rows.Count - 1)
                {
                    mobilename += dtmobile.Rows[i]["SortName"].ToString();
                    mobilevalue += dtmobile.Rows[i]["sort"].ToString();
                }
                else
                {
                    mobilename += dtmobile.Rows[i]["SortName"].ToString() + ",";
                    mobilevalue += dtmobile.Rows[i]["sort"].ToString() + ",";
                }
            }
            for (int i = 0; i < dtservice.Rows.Count; i++)
            {
                if (i == dtservice.Rows.Count - 1)
                {
                    sername += dtservice.Rows[i]["SortName"].ToString();
                    servalue += dtservice.Rows[i]["sort"].ToString();
                }
                else
                {
                    sername += dtservice.Rows[i]["SortName"].ToString() + ",";
                    servalue += dtservice.Rows[i]["sort"].ToString() + ",";
                }
            }
            ViewBag.mobilename = mobilename;
            ViewBag.mobilevalue = mobilevalue;
            ViewBag.sername = sername;
            ViewBag.servalue = servalue;
            return View();
        }
        /// <summary>
        /// 获取权限树列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetRightsTableList()
        {
            try
            {
                // LoginID and parid go straight to the data layer; the whole result is returned
                // unpaged, with Total equal to its row count.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetRightsTableLists(Request["LoginID"], Request["parid"], DBName);
                AjaxTableResult<object> list = new AjaxTableResult<object>();
                list.Result = true;
                list.dTable = dt;
                list.Total = dt.Rows.Count;
                return Content(JsonConvert.SerializeObject(list));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 权限细化
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerMessageRights()
        {
            ViewBag.LoginID = Request["LoginID"];
            // IsOrStopBranch receives EditionName, not DBName, so its answer depends on the
            // edition only.
            ViewBag.ISORSTOP = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsOrStopBranch(EditionName);
            return View();
        }
        /// <summary>
        /// 选择器表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDealerCommoditiesSelector(int page, int pagesize)
        {
            try
            {
                string pcode = "";
                // The page may send the literal text "undefined" for an unset parent; it is
                // treated like empty, which selects the top level.
                if (string.IsNullOrEmpty(Request["parid"]) || Request["parid"] == "undefined")
                {
                    pcode = "";
                }
                else
                {
                    pcode = Request["parid"];
                }
                // The first two arguments are always empty here; only the parent code and LoginID
                // narrow the list.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerCommoditiesSelector("", "", pcode, Request["LoginID"], DBName);
                DataTable dt1 = dt.Clone();
                AjaxTableResult<object> list = new AjaxTableResult<object>();
                for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
                {
                    dt1.Rows.Add(dt.Rows[i].ItemArray);
                }
                list.dTable = dt1;
                list.Total = dt.Rows.Count;
                list.Result = true;
                return Content(JsonConvert.SerializeObject(list));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 银行账户
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetDealerBankSelector(int page, int pagesize, string parid, string typeid)
        {
            try
            {
                // For both parid and typeid, empty and "undefined" become an empty string before
                // the call.
                if (string.IsNullOrEmpty(parid) || parid == "undefined")
                {
                    parid = "";
                }
                if (string.IsNullOrEmpty(typeid) || typeid == "undefined")
                {
                    typeid = "";
                }
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBankSelector(typeid, Request["LoginID"], parid, DBName);
                DataTable dt1 = dt.Clone();
                AjaxTableResult<object> list = new AjaxTableResult<object>();
                for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
                {
                    dt1.Rows.Add(dt.Rows[i].ItemArray);
                }
                list.dTable = dt1;
                list.Total = dt.Rows.Count;
                list.Result = true;
                return Content(JsonConvert.SerializeObject(list));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 获取仓库
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <returns></returns>
        public ActionResult GetDealerBranchSelector(int page, int pagesize)
        {
            // Same flow as the commodity selector but without a try, so an exception reaches MVC's
            // own error handling instead of coming back as text.
            string pcode = "";
            if (string.IsNullOrEmpty(Request["parid"]) || Request["parid"] == "undefined")
            {
                pcode = "";
            }
            else
            {
                pcode = Request["parid"];
            }
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBranchSelector("", "", pcode, Request["LoginID"], DBName);
            DataTable dt1 = dt.Clone();
            AjaxTableResult<object> list = new AjaxTableResult<object>();
            for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
            {
                dt1.Rows.Add(dt.Rows[i].ItemArray);
            }
            list.dTable = dt1;
            list.Total = dt.Rows.Count;
            list.Result = true;
            return Content(JsonConvert.SerializeObject(list));
        }
        /// <summary>
        /// 权限细化返回事件
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerReturn(int page, int pagesize)
        {
            try
            {
                // Moves the selector one level up. Codes are handled in 5-character segments, so
                // the parent of a code is that code minus its last five characters.
                if (!string.IsNullOrEmpty(Request["loginid"]) && !string.IsNullOrEmpty(Request["parid"]))
                {
                    string parid = Request["parid"];
                    string loginid = Request["loginid"];
                    DataTable dt = new DataTable();
                    if (Request["operation"] == "commodity")
                    {
                        if (parid.Length == 0)
                        {
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerCommoditiesSelector("", "", "", loginid, DBName);
                        }
                        // A five-character code other than 00000 reloads the list under 00000;
                        // 00000 itself reloads with an empty code, the unfiltered top level.
                        if (parid.Length == 5)
                        {
                            if (parid == "00000")
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerCommoditiesSelector("", "", "", loginid, DBName);
                            }
                            else
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerCommoditiesSelector("", "", "00000", loginid, DBName);
                            }
                            parid = "";
                        }
                        else
                        {
                            try
                            {
                                // Worked example: 0000300007 becomes 00003 and that node's
                                // children are listed. A code of one to four characters gives
                                // Substring a negative length and throws, and the catch falls back
                                // to an empty code, the top level.
                                parid = parid.Substring(0, parid.Length - 5);
                            }
                            catch (Exception)
                            {
                                parid = "";
                            }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerCommoditiesSelector("", "", parid, loginid, DBName);
                        }
                    }
                    else
                        if (Request["operation"] == "bank")
                        {
                            string pcode = "";
                            // The bank branch computes the parent the same way but passes it as
                            // the first argument, the typeid position used by the
                            // GetDealerBankSelector action, with an empty parid.
                            if (parid.Length == 0 || parid == "00000")
                            {
                                pcode = "";
                            }
                            else
                                if (parid.Length == 5)
                                {
                                    pcode = "00000";
                                }
                                else
                                {
                                    try
                                    {
                                        pcode = parid.Substring(0, parid.Length - 5);
                                    }
                                    catch
                                    {
                                        pcode = "";
                                    }
                                }
                            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBankSelector(pcode, loginid, "", DBName);
                        }
                        else
                        {
                            if (parid.Length == 0)
                            {
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBranchSelector("", "", "", loginid, DBName);
                            }
                            if (parid.Length == 5)
                            {
                                if (parid == "00000")
                                {
                                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBranchSelector("", "", "", loginid, DBName);
                                }
                                else
                                {
                                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBranchSelector("", "", "00000", loginid, DBName);
                                }
                                parid = "";
                            }
                            else
                            {
                                try
                                {
                                    parid = parid.Substring(0, parid.Length - 5);
                                }
                                catch (Exception)
                                {
                                    parid = "";
                                }
                                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerBranchSelector("", "", parid, loginid, DBName);
                            }
                        }
                    // Paged as in the other list actions: page is a row offset into the full
                    // result and Total is the full row count.
                    DataTable dt1 = dt.Clone();
                    AjaxTableResult<object> list = new AjaxTableResult<object>();
                    for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
                    {
                        dt1.Rows.Add(dt.Rows[i].ItemArray);
                    }
                    list.dTable = dt1;
                    list.Total = dt.Rows.Count;
                    list.Result = true;
                    return Content(JsonConvert.SerializeObject(list));
                }
                else
                {
                    // Both loginid and parid must be non-empty; otherwise the generic error text
                    // is returned.
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 选择器权限设置
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateDealerMessage()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["pcode"]) && !string.IsNullOrEmpty(Request["userid"]))
                {
                    int num = 0;
                    string iswritebak = "";
                    string operation = Request["operation"];
                    string pcode = Request["pcode"];
                    string userid = Request["userid"];
                    // zt maps to the flag as follows: "2" gives an empty flag; "1", "0", empty,
                    // "null" or "undefined" give "2"; any other value keeps the initial empty
                    // flag, so e.g. zt=3 acts like zt=2.
                    string zt = Request["zt"];
                    // operation "commodity" and "bank" choose their rights tables; any other
                    // value, a missing one included, updates warehouse rights. Each call also
                    // receives EditionName.
                    if (operation == "commodity")
                    {
                        if (zt == "2")
                        {
                            iswritebak = "";
                        }
                        else
                            if (zt == "1")
                            {
                                iswritebak = "2";
                            }
                            else
                                if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                                {
                                    iswritebak = "2";
                                }
                        num = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateCommoditiesRights(EditionName, pcode, iswritebak, userid, DBName);
                    }
                    else
                        if (operation == "bank")
                        {
                            if (zt == "2")
                            {
                                iswritebak = "";
                            }
                            else
                                if (zt == "1")
                                {
                                    iswritebak = "2";
                                }
                                else
                                    if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                                    {
                                        iswritebak = "2";
                                    }
                            num = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateBankRights(EditionName, pcode, iswritebak, userid, DBName);
                        }
                        else
                        {
                            if (zt == "2")
                            {
                                iswritebak = "";
                            }
                            else
                                if (zt == "1")
                                {
                                    iswritebak = "2";
                                }
                                else
                                    if (zt == "" || zt == "null" || zt == "undefined" || zt == "0")
                                    {
                                        iswritebak = "2";
                                    }
                            num = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateBranchRights(EditionName, pcode, iswritebak, userid, DBName);
                        }
                    if (num > 0)
                    {
                        return Content("操作成功！");
                    }
                    else
                    {
                        return Content("操作失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 权限复制页面
        /// </summary>
        /// <returns></returns>
        public ActionResult CopyDealerRights()
        {
            ViewBag.LoginID = Request["LoginID"];
            ViewBag.LoginName = Request["LoginName"];
            return View();
        }
        /// <summary>
        /// 复制权限增加业务名称查询
        /// </summary>
        /// <returns></returns>
        public ActionResult GetCopyRightsList()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The filter is built as SQL text: single quotes in LoginID are doubled, O'Neil
                // becoming O''Neil, so the value stays one string literal. The fragment starts
                // with "and", so it extends an existing condition, excluding the current login and
                // the 超级用户 account from the copy list.
                sb.Append("and a.loginid != '" + (Request["LoginID"] ?? "").Replace("'", "''") + "' and a.loginname != '超级用户'");
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCopyDealerRightsList(sb.ToString(), DBName);
                AjaxTableResult<object> list = new AjaxTableResult<object>();
                list.Result = true;
                list.dTable = dt;
                list.Total = dt.Rows.Count;
                return Content(JsonConvert.SerializeObject(list));
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 批量保存Copy权限
        /// </summary>
        /// <returns></returns>
        public ActionResult SaveDealerCopyRights()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["sel"]) && !string.IsNullOrEmpty(Request["LoginID"]))
                {
                    // sel is a comma list of login ids; each is handled on its own, so a duplicate
                    // id is processed twice.
                    string[] sel = Request["sel"].Split(',');
                    string LoginID = Request["LoginID"];
                    string mobile = Request["mobile"];//移动应用
                    string basic = Request["basic"];//基础信息
                    int num = 0;
                    for (int i = 0; i < sel.Length; i++)
                    {
                        // mobile and basic act as switches: only whether they are non-empty
                        // matters. With both set, every selected login makes two calls.
                        if (!string.IsNullOrEmpty(mobile))
                        {
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteCopyRights(sel[i], LoginID, DBName) > 0)
                            {
                                num++;
                            }
                        }
                        if (!string.IsNullOrEmpty(basic))
                        {
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).CopyBasicRights(sel[i], LoginID, DBName) > 0)
                            {
                                num++;
                            }
                        }
                    }
                    // num counts successful calls, so one success among many failures still
                    // reports that copying completed.
                    if (num > 0)
                    {
                        return Content("复制权限完成！");
                    }
                    else
                    {
                        return Content("复制权限失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }
        /// <summary>
        /// 批量保存权限
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateDealerRights()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["selval"]))
                {
                    int num = 0;
                    string[] sel = Request["selval"].Split(',');
                    foreach (string s in sel)
                    {
                        // Each item has the form a:b:c; the data layer receives the second part
                        // first, then the first, then the third. An item with fewer than three
                        // parts throws IndexOutOfRangeException, items before it are already
                        // saved, and the catch returns the message.
                        string[] vals = s.Split(':');
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealerRights(vals[1], vals[0], vals[2], DBName) > 0)
                        {
                            num++;
                        }
                    }
                    // num > 0 means at least one item changed rows.
                    if (num > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 设置客户
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerSetUsers()
        {
            return View();
        }
        /// <summary>
        /// 佣金设置
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerSetBrokerages()
        {
            return View();
        }
        /// <summary>
        /// 设置生产商
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerSetProducer()
        {
            return View();
        }
        /// <summary>
        /// 注册信息
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerRegistrInfo()
        {
            return View();
        }


        public ActionResult GetDealerRegistrInfo(int pagesize, int page)
        {
            DataTable dhardctab = new DataTable();
            //判断服务器数据库中是否齐了
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsHaveDealersData("master"))
            {
                // readataVirual supplies the hosting name so the query finds the record for this
                // deployment.
                dhardctab = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersData(readataVirual(), "master");
                if (dhardctab.Rows.Count > 0)
                {
                    // A record without an end time returns the view, i.e. HTML, instead of JSON.
                    if (dhardctab.Rows[0]["RegisterEndTime"].ToString() == "")
                    {
                        return View();
                    }
                    else
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("RegisterTime");
                        dt.Columns.Add("RegisterUsercount");
                        dt.Columns.Add("RegisterEndTime");
                        dt.Columns.Add("FeeType");
                        // At most one row is built; an empty type leaves the table empty.
                        if (dhardctab.Rows[0]["type"].ToString() != "")
                        {
                            DataRow dr = dt.NewRow();
                            dr["RegisterTime"] = dhardctab.Rows[0]["RegisterTime"].ToString();
                            dr["RegisterUsercount"] = dhardctab.Rows[0]["RegisterUsercount"].ToString();
                            dr["RegisterEndTime"] = dhardctab.Rows[0]["RegisterEndTime"].ToString();

                            // The two literal type codes map to their two fee labels; every other
                            // non-empty code gets the third label.
                            if (dhardctab.Rows[0]["type"].ToString() == "0000200002")
                            {
                                dr["FeeType"] = "年费";
                            }
                            else
                                if (dhardctab.Rows[0]["type"].ToString() == "0000200007")
                                {
                                    dr["FeeType"] = "买断";
                                }
                                else
                                {
                                    dr["FeeType"] = "延期";
                                }
                            dt.Rows.Add(dr);
                        }
                        DataTable dt1 = dt.Clone();
                        AjaxTableResult<object> list = new AjaxTableResult<object>();
                        for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
                        {
                            dt1.Rows.Add(dt.Rows[i].ItemArray);
                        }
                        list.dTable = dt1;
                        list.Result = true;
                        // Total here is the row count of the returned page, not of the full table
                        // as in the other list actions; both are at most one.
                        list.Total = dt1.Rows.Count;
                        return Content(JsonConvert.SerializeObject(list));
                    }
                }
            }
            return View();

        }
        /// <summary>
        /// 激活前读取文件
        /// </summary>
        /// <returns></returns>
        private string readataVirual()
        {
            //判断是不是虚拟机，如果是虚拟机返回文件名，如果不是返回空值
            //读取目标共享文件地址信息
            string sloaclpath = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');//sevice项目路径   
            // Compares the last folder of the application path ("~/") with the last folder of the
            // site root ("/"); trailing backslashes are trimmed first so LastIndexOf finds the
            // separator in front of the name.
            string sservicepath = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');    //service所在站点跟路径
            //截取绝对路径的站点名
            int splocal = sloaclpath.LastIndexOf("\\");
            int spservice = sservicepath.LastIndexOf("\\");
            //获取的  
            string sloalpath = sloaclpath.Substring(splocal + 1);
            string servicepath = sservicepath.Substring(spservice + 1);

            // Different names mean the application runs below the site root, and its folder name
            // is returned: a site root D:\web\Main with the app at D:\web\Main\Shop gives Shop.
            // The test ignores case and surrounding spaces; equal names give an empty string.
            if (sloalpath.ToUpper().Trim() != servicepath.ToUpper().Trim())
            {
                return sloalpath;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 激活
        /// </summary>
        /// <returns></returns>
        public ActionResult jihuosavedata()
        {
            try
            {
                #region 赋值
                string[] rturnString = null;
                string subnumber = "";
                string rstrue = string.Empty;
                // Each form field is read with ToString, so a missing field throws
                // NullReferenceException; the outer catch swallows it and the action returns the
                // view.
                string usercodes = Request.Form["usercode"].ToString();
                string username = Request.Form["userfullname"].ToString();
                string persons = Request.Form["person"].ToString();
                string percontel = Request.Form["persontel"].ToString();
                string countnum = Request.Form["zcnum"].ToString(); //激活用户数
                string zctypes = Request.Form["zctype"].ToString();//终端激活类型   
                string zrytype = Request.Form["regtype"].ToString();
                string shi = Request.Form["province"].ToString();
                string shiname = Request.Form["city"].ToString();
                string chksBObjs = Request.Form["chkObjs"].ToString();
                #endregion

                //判断服务端是否具备相关数据 内部有详细判断是否虚拟机如果是虚拟机则读取相关文件
                DataTable dhardctab = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersRegisterInfo(readataVirual(), "master");//只能注册前从master中获取数据
                // An existing register record supplies the sub-number from its first column and is
                // refreshed with the posted details before anything is sent.
                if (dhardctab != null && dhardctab.Rows.Count != 0)
                {
                    subnumber = dhardctab.Rows[0][0].ToString();
                    WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersRegisterInfo(usercodes, username, shi, shiname, zctypes, persons, percontel, countnum, zrytype, chksBObjs, subnumber, readataVirual(), "master");
                }
                else
                {
                    if (zctypes == "0001000003" && zctypes == "0001000001")//直接默认为全新激活为虚拟机没有调取的文件时，生成子编号
                    {
                        subnumber = GenerateId();
                    }
                    else
                    {
                        //判断master为部分使用激活数据时
                        DataTable drdt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerstRegisterIstop(readataVirual(), "master");
                        // A sub-number can also come from the first cell of
                        // GetDealerstRegisterIstop; the register record is then refreshed in the
                        // same way.
                        if (drdt.Rows.Count > 0)
                        {
                            subnumber = drdt.Rows[0][0].ToString();
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersRegisterInfo(usercodes, username, shi, shiname, zctypes, persons, percontel, countnum, zrytype, chksBObjs, subnumber, readataVirual(), "master");
                        }
                    }
                }

                //根据Usercode 查询激活申请信息如果数据为空返回层，如果不为空返回客户，判断 
                if (subnumber.ToString().Trim() == "")
                {
                    // Without a sub-number no request is sent; the registration details must be
                    // submitted first.
                    return Content("请先提交注册信息,再点击激活！");
                }


                // The hardware string depends on how the site is hosted: with an application
                // folder name it is the getmac MACs plus a comma and that name, otherwise the
                // registry GUID plus PCI adapter MACs. The JXSZC prefix is added either way and
                // must match what the server later sends back.
                string hardws = GetPCMACaddress(readataVirual());
                hardws = "JXSZC" + hardws;//激活硬件信息


                #region 请求激活地址  (返HashTable< FasleFAL/Sucess(ZCMD)>)  8888
                //调用申请注册的WEB service
                try
                {
                    Dictionary<string, object> parameters = new Dictionary<string, object>();
                    // Registcode carries the hardware string DES-encrypted and hex-encoded by
                    // MD5Encrypt; it returns encrypted in the ZCMD payload and is decrypted and
                    // compared below.
                    parameters.Add("Registcode", MD5Encrypt(hardws.ToString().Trim(), "CHANGEME"));//终端激活硬件信息//jxs
                    parameters.Add("Btypeid", usercodes);//客户编号
                    parameters.Add("Compary", username);//公司名称
                    parameters.Add("Area", shi + "-" + shiname);//地区
                    parameters.Add("Version", "V6.2.0");//序列号
                    parameters.Add("Skey", "YOUR_SKEY");//加密字符
                    parameters.Add("Purchase", zrytype);//购买类型
                    parameters.Add("Mobile", percontel);//手机
                    parameters.Add("Subnumber", subnumber);//子编号
                    parameters.Add("Person", persons);//业务联系人
                    parameters.Add("Num", countnum);//注册用户数
                    parameters.Add("Series", chksBObjs);//版本系列
                    parameters.Add("RegType", zctypes);


                    // The host comes straight from the RegServiceHost setting; unlike
                    // SaveRegSoftware, there is no fallback to the backup host here.
                    XmlNodeList retList = SeviceHelperr.QuerySoapWebService("http://" + System.Configuration.ConfigurationManager.AppSettings["RegServiceHost"] + "/MD5Decrypt.asmx", "RegMessSixTwoData", parameters).DocumentElement.ChildNodes;
                    string str = string.Empty;
                    // The reply's child-node texts are joined and split on ':', so the first part
                    // is the status and any following part is the payload.
                    foreach (XmlNode ret in retList)
                    {
                        str += ret.InnerText;
                    }
                    rturnString = str.Split(':');
                }
                catch
                {
                    // Any failure of the call or of reading its XML gives the same network error
                    // text.
                    return Content("注册时发生网络错误，请重试！");
                }
                #endregion

                //判断授权是否到期
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsHaveDealersData("master"))
                {
                    DataTable dtss = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersUserLife(readataVirual(), "master");
                    try
                    {
                        if (dtss.Rows.Count > 0)
                        {
                            if (dtss.Rows[0][0].ToString() != "")
                            {
                                string datedate = dtss.Rows[0][0].ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                #region 处理返回数据类型  与分支


                // FAL means the request is still awaiting approval on the server.
                if (rturnString[0].ToString() == "FAL")//激活 正在提交审核中,请等待！ 激活站点的注册信息
                {
                    return Content("注册申请正在提交，请稍后！");

                }
                else if (rturnString[0].ToString() == "ZCMD") //拿到激活数据
                {
                    //以下处理只能申请时过来
                    try
                    {
                        bool bIret = false;
                        //声明变量接收  即将为激活用户的
                        string[] sGetall = RSAHelper.DecryptString(rturnString[1].ToString()).Split('_');
                        int usernum = int.Parse(sGetall[2].ToString());//授权注册用户
                        string HardWorn = MD5Decrypt(sGetall[0].ToString(), "CHANGEME");//硬件信息
                        string sdate = sGetall[1];
                        zctypes = sGetall[3];

                        //判断硬件时候相同
                        if (HardWorn.ToString() != hardws)
                        {
                            // The decrypted hardware string must equal the one computed for this
                            // server, so a licence issued for another machine or another hosting
                            // layout is refused.
                            return Content("注册服务器与此不符，请重新注册！");
                        }
                        //调用激活 表进行激活 并保存
                        Model.Belrator_Register dHard = new Model.Belrator_Register();
                        // The previous hardware value is taken from the first cell of
                        // GetDealersData; if that lookup fails the field is left unset and
                        // activation carries on.
                        try
                        {
                            //父编号
                            DataTable dhardutab = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersData(readataVirual(), "master");

                            dHard.Pchardware = dhardutab.Rows[0][0].ToString();
                        }
                        catch
                        {
                        }
                        // RegisterTime is today's date as yyyy-MM-dd; RegisterEndTime is the
                        // server's value exactly as sent.
                        dHard.RegisterTime = DateTime.Now.ToString("yyyy-MM-dd");
                        dHard.RegisterEndTime = sdate;
                        dHard.RegisterUsercount = usernum.ToString();
                        dHard.RegisterHardWareInfo = HardWorn.ToString();
                        dHard.Type = zctypes.ToString();
                        //如果里边已经存在数据了
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsHaveDealersData("master"))
                        {
                            bIret = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersData(dHard, readataVirual(), "master");
                            bIret = true;
                        }
                        // i is the number of users currently registered in the account database,
                        // checked against the licensed count.
                        int i = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersRegisterUserCount(readataVirual(), DBName);
                        if (bIret)
                        {
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelDealersImieInfo(hardws, subnumber, readataVirual(), "master"))
                            {
                                // Only when more users are registered than licensed and the end
                                // date is empty are the registered users removed through
                                // DelDealersRegisterUser; if that returns false no message is
                                // produced here and the action ends with the view. The other
                                // branches all report success.
                                if (i > usernum)
                                {
                                    if (sdate == "")
                                    {
                                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelDealersRegisterUser(readataVirual(), DBName))
                                        {
                                            return Content("激活成功，感谢您使用物联通产品！");
                                        }
                                    }
                                    else
                                    {
                                        return Content("激活成功，感谢您使用物联通产品！");
                                    }
                                }
                                else
                                {
                                    return Content("激活成功，感谢您使用物联通产品！");
                                }
                            }
                            else
                            {
                                return Content("激活成功，感谢您使用物联通产品！");
                            }
                        }
                        else
                        {
                            // This text comes back when the master database had no register record
                            // to update.
                            return Content("注册时数据保存失败！");
                        }
                    }
                    catch (Exception)
                    {
                        return Content("注册失败！");
                    }

                }
                else if (rturnString[0].ToString() == "Stop")//停用
                {
                    // Stop means the account is disabled on the server; any other status falls
                    // through to the view.
                    return Content("此账户已停用,请联系开发商！");
                }
                #endregion
            }
            catch
            {

            }

            return View();
        }

        public ActionResult SaveRegSoftware()
        {

            // Same form fields as jihuosavedata, read the same way, so a missing field throws;
            // here chkObjs must also be non-empty.
            string usercodes = Request.Form["usercode"].ToString();
            string username = Request.Form["userfullname"].ToString();
            string persons = Request.Form["person"].ToString();
            string percontel = Request.Form["persontel"].ToString();
            string countnum = Request.Form["zcnum"].ToString(); //激活用户数
            string zctypes = Request.Form["zctype"].ToString();//终端激活类型   
            string zrytype = Request.Form["regtype"].ToString();
            string shi = Request.Form["province"].ToString();
            string shiname = Request.Form["city"].ToString();
            string chksBObjs = Request.Form["chkObjs"].ToString();
            if (string.IsNullOrEmpty(chksBObjs))
            {
                //将是否选择的信息改为错误提示
                return Content("请选择管家婆版本！");
            }
            string[] rturnString = null;
            string subnumber = "";
            string rstrue = string.Empty;
            //判断服务端是否具备相关数据 内部有详细判断是否虚拟机如果是虚拟机则读取相关文件


            DataTable dhardctab = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersRegisterInfo(readataVirual(), "master");
            if (dhardctab != null && dhardctab.Rows.Count != 0)
            {
                subnumber = dhardctab.Rows[0][0].ToString();
                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersRegisterInfo(usercodes, username, shi, shiname, zctypes, persons, percontel, countnum, zrytype, chksBObjs, subnumber, readataVirual(), "master");
            }
            else
            {
                // With no existing record, either of the two listed register types gets a fresh
                // sub-number from GenerateId; other types take it from GetDealerstRegisterIstop
                // when that has rows.
                if (zctypes == "0001000003" || zctypes == "0001000001")//直接默认为全新激活为虚拟机没有调取的文件时，生成子编号
                {
                    subnumber = GenerateId();
                }
                else
                {
                    //判断master为部分使用激活数据时
                    DataTable drdt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealerstRegisterIstop(readataVirual(), "master");
                    if (drdt.Rows.Count > 0)
                    {
                        subnumber = drdt.Rows[0][0].ToString();
                        WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersRegisterInfo(usercodes, username, shi, shiname, zctypes, persons, percontel, countnum, zrytype, chksBObjs, subnumber, readataVirual(), "master");
                    }
                }
            }

            // Built exactly as in activation, so both requests identify this server the same way.
            string hardws = GetPCMACaddress(readataVirual());//硬件信息
            hardws = "JXSZC" + hardws;
            #region 注册
            //调用申请注册的WEB service
            try
            {
                // The same parameters as activation in a Hashtable; the service method called is
                // RegMessData.
                Hashtable hashzc = new Hashtable();
                hashzc.Add("Registcode", MD5Encrypt(hardws.ToString().Trim(), "CHANGEME"));//终端激活硬件信息//jxs
                hashzc.Add("Btypeid", usercodes);//客户编号
                hashzc.Add("Compary", username);//公司名称
                hashzc.Add("Area", shi + "-" + shiname);//地区
                hashzc.Add("Version", "V6.2.0");//序列号
                hashzc.Add("Skey", "YOUR_SKEY");//加密字符
                hashzc.Add("Purchase", zrytype);//购买类型
                hashzc.Add("Mobile", percontel);//手机
                hashzc.Add("Subnumber", subnumber);//子编号
                hashzc.Add("Person", persons);//业务联系人
                hashzc.Add("Num", countnum);//注册用户数
                hashzc.Add("Series", chksBObjs);//版本系列
                hashzc.Add("RegType", zctypes);//版本系列

                // The host comes from isping, primary then backup; when neither answers isping
                // returns the text false, which then becomes the host name in this URL.
                XmlNodeList retList = SeviceHelper.QuerySoapWebService("http://" + isping() + "/MD5Decrypt.asmx", "RegMessData", hashzc).DocumentElement.ChildNodes;
                string str = string.Empty;
                foreach (XmlNode ret in retList)
                {
                    str += ret.InnerText;
                }
                rturnString = str.Split(':');
            }
            catch
            {
                return Content("注册时发生网络错误，请重试！");
            }
            #endregion

            #region 获取返回结果
            // FAL: the request was accepted for review, and the posted details with sub-number and
            // hardware string are stored in master through UpdateDealersImieInfo.
            if (rturnString[0].ToString() == "FAL")
            {
                //提交信息到数据库中
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersImieInfo(zctypes, subnumber, hardws, usercodes, username, shi, shiname, persons, percontel, countnum, zrytype, chksBObjs, "master"))
                {
                    return Content("正在提交审核中,请等待！");
                }
                else
                {
                    return Content("保存失败,错误原因：保存注册信息失败！");
                }
            }
            else if (rturnString[0].ToString() == "ZCMD")
            {
                // ZCMD: already approved, so the details can no longer be changed from here.
                return Content("信息已被审核，不可修改！");
            }
            else if (rturnString[0].ToString() == "Stop")//停用
            {
                return Content("账户已停用,请联系开发商！");
            }
            #endregion
            return View();
        }

        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        private static string MD5Encrypt(string CDKEY, string sKey)
        {
            // Encrypts with DES, not a hash: key and IV are both the ASCII bytes of sKey, which
            // must be exactly 8 bytes or the Key setter throws.
            DESCryptoServiceProvider desCryptor = new DESCryptoServiceProvider();
            // 加密必须是8字节
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(CDKEY);
            desCryptor.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            desCryptor.IV = System.Text.Encoding.ASCII.GetBytes(sKey);

            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream,
                 desCryptor.CreateEncryptor(), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block, so the ciphertext is a whole number of
            // 8-byte blocks: a 13-byte input gives 16 bytes.
            cStream.FlushFinalBlock();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (byte b in mStream.ToArray())
            {
                // Each byte becomes two uppercase hex digits, so 16 bytes give 32 characters.
                stringBuilder.AppendFormat("{0:X2}", b);
            }
            stringBuilder.ToString();
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <returns></returns>
        private string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider desCryptor = new DESCryptoServiceProvider();

            // Reverses MD5Encrypt: hex pairs become bytes again; an odd trailing character is
            // ignored and a non-hex pair throws FormatException.
            byte[] byte_str = new byte[CDKEY.Length / 2];
            for (int i = 0; i < CDKEY.Length / 2; i++)
            {
                int intTemp = Convert.ToInt32(CDKEY.Substring(i * 2, 2), 16);
                byte_str[i] = (byte)intTemp;
            }

            desCryptor.Key = Encoding.ASCII.GetBytes(sKey);
            desCryptor.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, desCryptor.CreateDecryptor(), CryptoStreamMode.Write);
            cStream.Write(byte_str, 0, byte_str.Length);
            // A wrong key or damaged input fails the padding check here with a
            // CryptographicException.
            cStream.FlushFinalBlock();
            StringBuilder stringBuilder = new StringBuilder();
            // Decodes with Encoding.Default to match the encrypting side.
            return Encoding.Default.GetString(mStream.ToArray());
        }

        /// <summary>
        /// ping地址检测
        /// </summary>
        /// <returns></returns>
        public string isping()
        {
            //判断当前访问域名可用性
            try
            {
                // Probes the primary registration host by calling GetDate; "false" or an empty
                // reply counts as unreachable and the backup host is tried. Returns the host
                // setting itself, not an address, or the text "false" when both fail.
                string getIP = GetDate(System.Configuration.ConfigurationManager.AppSettings["RegServiceHost"]);
                if (getIP == "false" || getIP == "")
                {
                    string getIP1 = GetDate(System.Configuration.ConfigurationManager.AppSettings["RegServiceBackupHost"]);
                    if (getIP1 == "false" || getIP1 == "")
                    {
                        return "false";
                    }
                    else
                    {
                        return System.Configuration.ConfigurationManager.AppSettings["RegServiceBackupHost"];
                    }
                }
                else
                {
                    return System.Configuration.ConfigurationManager.AppSettings["RegServiceHost"];
                }
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// 访问webservice 获取时间
        /// </summary>
        /// <returns></returns>
        public string GetDate(string url)
        {
            // Calls GetDatetime on the host's MD5Decrypt.asmx with no parameters and joins the
            // child texts; any exception gives "false", which isping reads as the host being down.
            string re = "http://" + url + "/MD5Decrypt.asmx";
            try
            {
                Hashtable hash = new Hashtable();
                XmlNodeList retList = Lineway.QuerySoapWebService(re, "GetDatetime", hash).DocumentElement.ChildNodes;
                string str = string.Empty;
                foreach (XmlNode ret in retList)
                {
                    str += ret.InnerText;
                }
                return str;
            }
            catch (Exception)
            {
                return "false";
            }

        }


        /// <summary>
        /// 生成省份集合
        /// </summary>
        /// <returns></returns>
        public List<Province> Provincelist()
        {
            List<Province> Plist = new List<Province>();
            XmlDocument xmldocument = new XmlDocument();
            // With XmlResolver null, external DTDs and entities referenced by the file are not
            // fetched.
            xmldocument.XmlResolver = null;
            // The province file is read from the application root on every call; a missing file,
            // or a missing ProvinceCity root below, throws and nothing here catches it.
            xmldocument.Load(System.Web.HttpContext.Current.Server.MapPath("~/") + "省市区.xml");

            XmlNode xmlnode1 = xmldocument.SelectSingleNode("/ProvinceCity");
            XmlNodeList xmlnodelist1 = xmlnode1.ChildNodes;

            foreach (XmlNode xmlnode in xmlnodelist1)
            {
                // Each child element of ProvinceCity is a province whose element name serves as
                // both id and display name.
                Plist.Add(new Province() { PID = xmlnode.Name, ProvinceName = xmlnode.Name });
            }
            return Plist;
        }
        /// <summary>
        /// 生成城区集合
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public List<City> Citylist(string pid)
        {
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.XmlResolver = null;
            List<City> Clist = new List<City>();
            xmldocument.Load(System.Web.HttpContext.Current.Server.MapPath("~/") + "省市区.xml");
            // pid becomes an XPath step, e.g. /ProvinceCity/X/City; a value that is not a valid
            // element name throws XPathException. Each City element must carry a Name attribute,
            // used as both id and name.
            string Path = string.Format("/ProvinceCity/{0}/City", pid);
            foreach (XmlNode xmlnode2 in xmldocument.SelectNodes(Path))
            {
                Clist.Add(new City()
                {
                    CID = xmlnode2.Attributes["Name"].Value,
                    PID = pid,
                    CityName = xmlnode2.Attributes["Name"].Value
                });

            }
            return Clist;
        }

        public JsonResult GetProvincelist()
        {
            List<Province> Plist = Provincelist();
            // AllowGet lets the province dropdown load through a GET request.
            return Json(Plist, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetCitylist(string pid)
        {
            // Each city becomes a SelectListItem whose text and value are both the city name.
            List<City> Clist = Citylist(pid).Where(m => m.PID == pid).ToList();
            List<SelectListItem> list = new List<SelectListItem>();
            foreach (var item in Clist)
            {
                list.Add(new SelectListItem() { Text = item.CityName, Value = item.CID.ToString() });
            }
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 注册用户
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerRegusers()
        {
            return View();
        }
        /// <summary>
        /// 获取注册申请信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDealerRegusers()
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDealersRegisterInfo(readataVirual(), "master");
            if (dt != null && dt.Rows.Count > 0)
            {
                // With nothing stored the action returns null, which MVC sends as an empty
                // response.
                return Json(DataToJson.ToJson(dt));
            }
            return null;
        }
        /// <summary>
        /// 登录信息
        /// </summary>
        /// <returns></returns>
        public ActionResult DealerLoginInformation()
        {
            return View();
        }
        /// <summary>
        /// 获取用户登录信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetDealerLoginInfo(string username, string telxno, string telnumber, string telno, int pagesize, int page)
        {
            string extra = "";
            DataTable dt = new DataTable();
            // Without master registration data the empty table yields an empty page and Total 0.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsHaveDealersData("master"))
            {
                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserRegisterInfo(telnumber, username, telxno, telno, extra, readataVirual(), DBName);
            }
            DataTable dt1 = dt.Clone();
            AjaxTableResult<object> list = new AjaxTableResult<object>();
            for (int i = page; i < (page + pagesize) && i < dt.Rows.Count; i++)
            {
                dt1.Rows.Add(dt.Rows[i].ItemArray);
            }
            list.dTable = dt1;
            list.Result = true;
            list.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(list));
        }
        public ActionResult jiebang(string jiebangstring)
        {
            string typeurl = "";
            // Works out the hosting name as readataVirual does, except that one fixed folder name
            // is treated like the site root and gives an empty string.
            string loaclUrl = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');//当前站点绝对路径
            string serviceUrl = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');//service绝对路径
            int splocal = loaclUrl.LastIndexOf("\\");
            int spservice = serviceUrl.LastIndexOf("\\");
            string localName = loaclUrl.Substring(splocal + 1);
            string serviceName = serviceUrl.Substring(spservice + 1);
            //判断是不是用的虚拟文件
            if (localName == "管家婆物联通")
            {
                typeurl = "";
            }
            else
            {
                if (localName.ToUpper().Trim() != serviceName.ToUpper().Trim())
                {
                    typeurl = localName;
                }
                else
                {
                    typeurl = "";
                }
            }
            string uservz = "";
            string uperid = "";
            string gouid = "";
            string uuidd = "";
            // jiebangstring must hold four comma-separated parts, read as uservz, uuidd, uperid
            // and gouid from index 0, 1, 2 and 3; fewer parts throw IndexOutOfRangeException,
            // which is not caught here.
            string[] vszzu = jiebangstring.Split(',');
            uuidd = vszzu[1];
            uservz = vszzu[0];
            uperid = vszzu[2];
            gouid = vszzu[3];
            //根据子编号查询业务表信息和修改标识 查询
            if (string.IsNullOrEmpty(uuidd))
            {
                // An empty sub-number is replaced with a fresh GenerateId value before it is sent.
                uuidd = GenerateId();
            }
            else
            {
                uuidd = vszzu[1];
            }
            // tijiaozc receives uuidd as the system id, uperid as the device number and gouid as
            // the login name, with state "1".
            string[] usetyty = tijiaozc(uuidd, uservz,uperid,gouid,"1");
            // FAL: the server released the binding and the local record is updated through
            // UpdateDealersUserUpID; ACCESS: UpdateDealersOne is called with the device number.
            // The second reply part prefixes the message, so a reply without ':' throws here; any
            // other status returns the view.
            if (usetyty[0].ToString() == "FAL")
            {
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersUserUpID(uservz, uuidd, typeurl, DBName))
                {
                    return Content(usetyty[1] + "设备解除成功！");
                }
                else
                {
                    return Content(usetyty[1] + "设备解除失败！");
                }

            }
            else if (usetyty[0].ToString() == "ACCESS")
            {
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateDealersOne(uperid, typeurl, DBName))
                {
                    return Content(usetyty[1] + "设备解除成功！");
                }
                else
                {
                    return Content(usetyty[1] + "设备解除失败！");
                }
            }
            return View();
        }

        /// <summary>
        /// 回收接口
        /// </summary>
        /// <returns></returns>
        private string[] tijiaozc(string billnumberid, string guuid, string imiee, string loginname,string state)
        {
            //服务器数据库中存储的硬件号
            string localmac = GetPCMACaddress(readataVirual()).Trim();
            // Builds its own hardware string: the raw hardware value, prefixed with WLTGY only
            // when EditionName contains FZ, whereas activation always prefixes JXSZC.
            if (EditionName.Contains("FZ"))
            {
                localmac = "WLTGY" + localmac;
            }
            #region 调用web service
            Hashtable hashzc = new Hashtable();
            hashzc.Add("Registcode", localmac.Trim());//终端激活硬件信息,客户端本地读取
            // Btypeid, Compary and zctype are the fixed text "1"; ztcode comes from the inherited
            // ZTCode.
            hashzc.Add("Btypeid", "1");//客户编号 服务器本地读取
            hashzc.Add("Compary", "1");//公司名称 服务器本地读取
            hashzc.Add("MobileNumber",imiee);//原有激活用户的IMEI号码    客戶端读取 
            hashzc.Add("Username", loginname);//整体升级账户 服务器本地获取
            hashzc.Add("Sysid", billnumberid.Trim());//本地获取的系统ID
            hashzc.Add("ztcode", ZTCode);
            hashzc.Add("states", state);
            hashzc.Add("zctype", "1");
            // Calls ExchangeMobileSixTwo on the primary host only and returns the colon-split
            // reply; a failed call throws to the caller.
            XmlNodeList retList = Lineway.QuerySoapWebService("http://" + System.Configuration.ConfigurationManager.AppSettings["RegServiceHost"] + "/MD5Decrypt.asmx", "ExchangeMobileSixTwo", hashzc).DocumentElement.ChildNodes;
            string strr = string.Empty;
            foreach (XmlNode ret in retList)
            {
                strr += ret.InnerText;
            }
            return strr.Split(':');
            #endregion
        }

        /// <summary>
        /// 单机离职
        /// </summary>
        /// <returns></returns>
        public ActionResult Leaving(string jiebangstring, string delete)
        {
            // Works out the hosting name the same way as jiebang, including the fixed folder name
            // that counts as the site root.
            string localUrl = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd('\\');//当前站点绝对路径
            string serviceUrl = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd('\\');//service绝对路径
            int splocal = localUrl.LastIndexOf("\\");
            int spservice = serviceUrl.LastIndexOf("\\");
            string localName = localUrl.Substring(splocal + 1);
            string serviceName = serviceUrl.Substring(spservice + 1);

            string uservz = "";
            string uperid = "";
            string gouid = "";
            string uuidd = "";
            string[] vszzu = jiebangstring.Split(',');
            uuidd = vszzu[1];
            uservz = vszzu[0];
            uperid = vszzu[2];
            gouid = vszzu[3];
            string retore = "";
            if (localName == "管家婆物联通")
            {
                retore = "";
            }
            else
            {
                //判断代码使用的路径是否是虚拟机中
                if (localName.ToUpper().Trim() != serviceName.ToUpper().Trim())
                {
                    retore = localName;
                }
                else
                {
                    retore = "";
                }
            }
            //根据子编号查询业务表信息和修改标识 查询
            if (string.IsNullOrEmpty(uuidd))
            {
                uuidd = GenerateId();
            }
            else
            {
                uuidd = vszzu[1];
            }
            bool sstats = false;
            // delete "0" marks the user as leaving: the server is told with state "2" and the
            // local flag is set to "1". Any other value restores: Recovery informs the server and
            // the flag returns to "0". The message reflects only the local DealersLeavingorRestore
            // result.
            if (delete == "0")
            {
                string[] usetyty = tijiaozc(uuidd, uservz,uperid,gouid,"2");
                sstats = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DealersLeavingorRestore(uservz, "1", retore, DBName);
            }
            else
            {
                Recovery(jiebangstring);
                sstats = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DealersLeavingorRestore(uservz, "0", retore, DBName);
            }
            if (sstats)
            {
                return Content("操作成功！");
            }
            else
            {
                return Content("操作失败！");
            }
        }
        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="jiebangstring"></param>
        private void Recovery(string jiebangstring)
        {
            // Reads index 2 of the same four-part string as the device number sent as
            // MobileNumber, matching the uperid position in jiebang.
            string sloallmac = "";
            string uuidd = "";
            string[] sstringall = jiebangstring.Split(',');//得到解绑的字符串
            //得到入参的编号和硬件信息
            uuidd = sstringall[1];
            string uservz = sstringall[0];
            sloallmac = sstringall[2];
            string uperid = sstringall[3];
            if (uuidd == null || uuidd.ToString().Trim() == "")
            {
                uuidd = GenerateId();
            }
            else
            {
                uuidd = sstringall[1];
            }
            //获取服务器硬件编码
            string sserviceall = GetPCMACaddress(readataVirual()).Trim();//包括编码和地址   类型key常量
            // Uses the JXSZC prefix, like activation.
            sserviceall = "JXSZC" + sserviceall;
            #region 调用web service
            Hashtable hashzc = new Hashtable();
            hashzc.Add("Registcode", sserviceall.Trim());//终端激活硬件信息 服务器编码,客户端本地读取
            hashzc.Add("MobileNumber", sloallmac);
            hashzc.Add("ztcode", ZTCode);
            hashzc.Add("zctype", "1");
            // Calls RecoveryExchangeMobile on the primary host; a failed call throws into Leaving,
            // which has no catch.
            XmlNodeList retList = Lineway.QuerySoapWebService("http://" + System.Configuration.ConfigurationManager.AppSettings["RegServiceHost"] + "/MD5Decrypt.asmx", "RecoveryExchangeMobile", hashzc).DocumentElement.ChildNodes;
            string str = string.Empty;
            foreach (XmlNode ret in retList)
            {
                str += ret.InnerText;
            }
            str.Split(':');
            #endregion

        }
        /// <summary>
        /// 生成解绑的GUUID
        /// </summary>
        /// <returns></returns>
        private string GenerateId()
        {
            // Multiplies byte+1 over all 16 GUID bytes; the product exceeds the long range and
            // wraps in C#'s default unchecked arithmetic, giving a scrambled 64-bit value.
            // Subtracting the current Ticks and formatting with {0:x} gives lowercase hex, and a
            // negative result prints as its 16-digit two's-complement form.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        /// <summary>
        /// 获取mac HardWare(不能直接拿)
        /// </summary>
        /// <returns></returns>
        public string GetPCMACaddress(string virtualname)
        {
            #region  获取MAC硬件信息

            string uNameMac = "";

            // A hosting name switches to the getmac tool; an empty one uses the
            // registry-and-adapter method in the overload below.
            if (!string.IsNullOrEmpty(virtualname))
            {
                Process getmac = new Process();
                // getmac /v runs hidden with its output redirected; the output is read to the end,
                // lower-cased and split into lines.
                getmac.StartInfo = new ProcessStartInfo("getmac", "/v");
                getmac.StartInfo.CreateNoWindow = true;
                getmac.StartInfo.UseShellExecute = false;
                getmac.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                getmac.StartInfo.RedirectStandardOutput = true;
                getmac.Start();

                string[] getmacresults = Regex.Split(getmac.StandardOutput.ReadToEnd().ToLower(), "\r\n");

                for (int i = 0; i < getmacresults.Length; i++)
                {
                    // Only lines containing the adapter label 本地连接 are used; where adapters carry
                    // other names nothing matches and the MAC part stays empty.
                    if (getmacresults[i].Contains("本地连接"))
                    {

                        try
                        {
                            // The pattern takes the dash-separated MAC, e.g. 00-1a-2b-3c-4d-5e
                            // becomes 001a2b3c4d5e; several matching lines are concatenated in
                            // output order, and a line with no match adds an empty string.
                            uNameMac += Regex.Match(getmacresults[i], @"\w+\-\w+\-\w+\-\w+\-\w+\-\w\w").Value.Replace("-", "");
                        }
                        catch
                        {
                        }
                    }
                }
                // The result ends with a comma and the hosting name, so two applications on the
                // same machine produce different strings.
                return uNameMac + "," + virtualname;
            }
            return GetPCMACaddress();
             #endregion

        }
        /// <summary>
        /// 获取硬件信息
        /// </summary>
        /// <returns></returns>
        private string GetPCMACaddress()
        {
            string uNameMac = "";
            try
            {
                #region 获取唯一码
                // CreateSubKey opens the key under HKEY_CURRENT_USER, creating it when missing, so
                // the value depends on the account the site runs as; the GUID value is prepended
                // only when present and non-empty.
                RegistryKey key4 = Registry.CurrentUser.CreateSubKey(@"Software\WGUID\WID");
                if (key4 != null)
                {
                    object value = key4.GetValue("GUID");
                    if (value == null)
                    {
                        uNameMac = (uNameMac ?? "");
                    }
                    else if (value.ToString() != "")
                    {
                        uNameMac += value.ToString();
                    }
                }
                #endregion

                #region 获取物理网卡硬件地址
                string regStr_4d36e972_e325_11ce_bfc1_08002be10318 = @"SYSTEM\CurrentControlSet\Control\Network\{4D36E972-E325-11CE-BFC1-08002BE10318}\";
                string str4 = string.Empty;
                try
                {
                    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only Ethernet and wireless adapters with a non-empty physical address
                        // are considered, and of those only ones whose Connection key has a
                        // PnpInstanceID containing PCI.
                        if ((adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) && adapter.GetPhysicalAddress().ToString().Length != 0)
                        {
                            string fRegistryKey = regStr_4d36e972_e325_11ce_bfc1_08002be10318 + adapter.Id + @"\Connection";
                            RegistryKey rk = Registry.LocalMachine.OpenSubKey(fRegistryKey, false);
                            if (rk != null)
                            {
                                string fPnpInstanceID = rk.GetValue("PnpInstanceID", "").ToString();
                                int fMediaSubType = Convert.ToInt32(rk.GetValue("MediaSubType", -0));//常规0[有线] 2[无线]                               
                                if (fPnpInstanceID.Length > 3 && fPnpInstanceID.IndexOf("PCI") >= 0)
                                {
                                    // PhysicalAddress.ToString gives twelve hex digits without
                                    // separators; several adapters are concatenated in enumeration
                                    // order.
                                    str4 += adapter.GetPhysicalAddress().ToString();
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }

                // Errors while reading adapters are swallowed, keeping whatever GUID and MACs were
                // gathered, so the result may be empty.
                uNameMac = uNameMac + str4.Replace(":", "");
                #endregion
            }
            catch
            {
            }
            return uNameMac;
        }

        #region 公告信息
        /// <summary>
        /// 公告
        /// </summary>
        /// <returns></returns>
        public ActionResult Notice()
        {
            return View();
        }
        /// <summary>
        /// 获取公告列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetNoticesList(int page, int pagesize, string begindate, string enddate, string title)
        {

            // Missing dates default to today; the start gets 00:00:00 and the end 23:59:59
            // appended, so a single-day filter covers the whole day. Sent dates must already be in
            // a form the data layer parses.
            if (!string.IsNullOrEmpty(begindate))
            {
                begindate = begindate + " 00:00:00";
            }
            else
            {
                begindate = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                enddate = enddate + " 23:59:59";
            }
            else
            {
                enddate = DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59";
            }
            int total=0;
            // page and pagesize go to the data layer, which pages the result itself and fills
            // total through ref.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DealersNoticesList(page, pagesize, ref total, begindate, enddate, title, DBName);
            AjaxTableResult<Object> list = new AjaxTableResult<Object>();
            list.dTable = dt;
            list.Total = total;
            list.Result = true;
            return Content(JsonConvert.SerializeObject(list));
        }
        /// <summary>
        /// 公告编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateNotice()
        {
            if (!string.IsNullOrEmpty(Request["noticeid"]))
            {
                ViewBag.noticeid = Request["noticeid"];
            }
            if (!string.IsNullOrEmpty(Request["image"]))
            {
                ViewBag.url = Request["image"];
            }
            if (!string.IsNullOrEmpty(Request["createtime"]))
            {
                ViewBag.createtime = Request["createtime"];
            }
            if (!string.IsNullOrEmpty(Request["begindate"]))
            {
                ViewBag.begindate = Request["begindate"];
            }
            if (!string.IsNullOrEmpty(Request["enddate"]))
            {
                ViewBag.enddate = Request["enddate"];
            }
            if (!string.IsNullOrEmpty(Request["content"]))
            {
                ViewBag.content = Request["content"];
            }
            if (!string.IsNullOrEmpty(Request["title"]))
            {
                ViewBag.title = Request["title"];
            }
            if (!string.IsNullOrEmpty(Request["loginid"]))
            {
                ViewBag.loginid = Request["loginid"];
            }
            ViewBag.image = false;
            ViewBag.edit = false;
            ViewBag.see = false;
            // The image flag needs a notice id whose record has a non-empty image column; an id
            // with no record makes Rows[0] throw.
            if (!string.IsNullOrEmpty(Request["noticeid"]) && !string.IsNullOrEmpty(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetNoticeById(Request["noticeid"], DBName).Rows[0]["image"].ToString()))
            {
                ViewBag.image = true;
            }
            // edit and see become true for any non-empty value.
            if (!string.IsNullOrEmpty(Request["edit"]))
            {
                ViewBag.edit = true;
            }
            if (!string.IsNullOrEmpty(Request["see"]))
            {
                ViewBag.see = true;
            }
            ViewBag.EditionName = EditionName;
            ViewBag.DBName = DBName;
            return View();
        }
        /// <summary>
        /// 更新或者保存公告
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateNoticeFunction()
        {
            try
            {
                // A noticeid means an update of that notice; without one a new notice is created.
                if (!string.IsNullOrEmpty(Request["noticeid"]))
                {
                    string title = Request["title"];
                    string begindate = Request["begindate"];
                    string enddate = Request["enddate"];
                    string content = Request["content"];
                    string id = Request["noticeid"];
                    // A non-empty delimage calls UpdateNotice with YES and an empty image value;
                    // otherwise UpdateNoticeWithNoImage is called, which takes no image argument.
                    if (!string.IsNullOrEmpty(Request["delimage"]))
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateNotice("YES", id, title, begindate, enddate, content, LoginId, "", DBName) > 0)
                        {
                            return Content("保存成功！");
                        }
                        else
                        {
                            return Content("保存失败！");
                        }
                    }
                    else
                    {
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateNoticeWithNoImage(id, title, begindate, enddate, content, LoginId, DBName) > 0)
                        {
                            return Content("保存成功！");
                        }
                        else
                        {
                            return Content("保存失败！");
                        }
                    }
                }
                else
                {
                    // createtime is server time as yyyy-MM-dd HH:mm:ss, and the id comes from the
                    // data layer's GenerateId, not this controller's.
                    string createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    string title = Request["title"];
                    string begindate = Request["begindate"];
                    string enddate = Request["enddate"];
                    string content = Request["content"];
                    string no = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewNotice(no, title, begindate, enddate, createtime, content, LoginId, "", DBName) > 0)
                    {
                        return Content("保存成功！");
                    }
                    else
                    {
                        return Content("保存失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        /// <summary>
        /// 删除公告
        /// </summary>
        /// <returns></returns>
        public ActionResult DelNoticeFunction()
        {
            try
            {
                if (!string.IsNullOrEmpty(Request["noticeid"]))
                {
                    // A positive row count counts as deleted; zero means no notice had that id.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelNotice(Request["noticeid"], DBName) > 0)
                    {
                        return Content("删除成功！");
                    }
                    else
                    {
                        return Content("删除失败！");
                    }
                }
                else
                {
                    return Content("处理异常，请联系管理员！");
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }
        }
        #endregion
    }
}
