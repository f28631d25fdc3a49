/*
 * Handles image uploads posted to one action, using the operation request field to choose between
 * product pictures and a notice picture. For products, each file is written under
 * UserData/CommoditiesImages, read back into bytes and stored through the edition-specific
 * interface that WEBEditionNameManger returns. The first slots, up to three, go to NewSeal and the
 * rest to NewCommoditiesPhotoes. For notices, one picture is saved under UserData/NoticeImages and
 * its relative path is attached to a new or updated notice. A static lock runs calls to the action
 * one at a time, and replies are short JSON-like text strings.
 */
using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Web;
using System.Web.Mvc;
using EVTAVIA.DBUtility;
using DBUtility.WEBEditionName;
using DBUtility;


namespace EVTAVIA.Controllers
{
    // 图片上传处理
    public class UploaderController : BaseController
    {
        /// <summary>
        /// Static, so one lock object is shared by every controller instance in the process.
        /// </summary>
        private static object objs = new object();
        // 产品图片上传处理
        /// <summary>
        /// 产品图片上传处理
        /// </summary>
        public ActionResult ImagesUploader()
        {
            // Any exception, including one from a database call or a bad file name, is caught
            // below and its message is returned as the response body.
            try
            {
                // The existing photo count is read before the files are inserted. Holding the lock
                // keeps two uploads from reading the same count and saving files at the same time.
                lock (objs)
                {
                    string basePath = Server.MapPath("~/UserData/CommoditiesImages/");
                    string basePath2 = Server.MapPath("~/UserData/NoticeImages/");
                    // Counts files whose database insert returned a positive value. It decides
                    // which reply is sent at the end.
                    int upTotal = 0;

                    //获取上传的文件集合
                    HttpFileCollection hfcUpFiles = System.Web.HttpContext.Current.Request.Files;
                    if (hfcUpFiles != null)
                    {
                        #region 产品图片
                        // If operation is neither value, no branch runs, upTotal stays 0 and the
                        // error reply is sent.
                        if (Request["operation"] == "commodities")
                        {
                            // Number of rows already on the photo wall for this ptypeid. It
                            // decides which store call each file uses.
                            int bussinessnum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPhotosWallList(Request["ptypeid"], DBName).Rows.Count;
                            if (!Directory.Exists(basePath))
                            {
                                Directory.CreateDirectory(basePath);
                            }
                            for (int i = 0; i < hfcUpFiles.Count; i++)
                            {


                                // Example: with 1 existing row and 4 files, the first two go to
                                // NewSeal as slots 2 and 3 if both succeed. After that
                                // bussinessnum is 3, so the last two go to NewCommoditiesPhotoes.
                                if (bussinessnum < 3)
                                {
                                    string fileName = Path.GetFileName(hfcUpFiles[i].FileName);
                                    // The extension keeps its dot, such as ".png". A name with no
                                    // dot gives LastIndexOf -1, so Substring throws and the catch
                                    // returns the message.
                                    string fileExtension = fileName.Substring(fileName.LastIndexOf('.'), (fileName.Length - fileName.LastIndexOf('.')));
                                    // The match is by substring on the upper-cased extension.
                                    // ".jpeg" does not contain "JPG", so it is replaced with
                                    // "jpg". For example, "photo.tiff" is saved as "photojpg".
                                    if (!fileExtension.ToUpper().Contains("BMP") && !fileExtension.ToUpper().Contains("JPG") && !fileExtension.ToUpper().Contains("PNG") && !fileExtension.ToUpper().Contains("GIF"))
                                        fileExtension = "jpg";
                                    string s1 = fileName.Substring(0, fileName.LastIndexOf('.')) + fileExtension;
                                    hfcUpFiles[i].SaveAs(basePath + s1);//以原始格式存储

                                    // The saved file is reopened to get its bytes, because the
                                    // database call takes a byte array rather than the upload
                                    // stream.
                                    FileStream fst = new FileStream(basePath + s1, FileMode.Open);
                                    byte[] byteData = new byte[fst.Length];
                                    byteData = new BinaryReader(fst).ReadBytes(Convert.ToInt32(fst.Length));
                                    // The slot number is passed as a string, one past the current
                                    // count.
                                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewSeal(Request["ptypeid"].ToString(), (bussinessnum + 1) + "", byteData, DBName) > 0)
                                    {
                                        upTotal++;
                                        // Only a successful insert moves the count forward, so a
                                        // failed one does not use up a slot.
                                        bussinessnum++;
                                    }
                                    fst.Dispose();
                                }
                                else
                                {
                                    string fileName = Path.GetFileName(hfcUpFiles[i].FileName);
                                    string fileExtension = fileName.Substring(fileName.LastIndexOf('.'), (fileName.Length - fileName.LastIndexOf('.')));
                                    if (!fileExtension.ToUpper().Contains("BMP") && !fileExtension.ToUpper().Contains("JPG") && !fileExtension.ToUpper().Contains("PNG") && !fileExtension.ToUpper().Contains("GIF"))
                                        fileExtension = "jpg";
                                    string s1 = fileName.Substring(0, fileName.LastIndexOf('.')) + fileExtension;
                                    hfcUpFiles[i].SaveAs(basePath + s1);//以原始格式存储

                                    FileStream fst = new FileStream(basePath + s1, FileMode.Open);
                                    byte[] byteData = new byte[fst.Length];
                                    byteData = new BinaryReader(fst).ReadBytes(Convert.ToInt32(fst.Length));
                                    // Once three slots exist, files are stored without a slot
                                    // number.
                                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewCommoditiesPhotoes(Request["ptypeid"].ToString(), byteData, DBName) > 0)
                                    {
                                        upTotal++;
                                    }
                                    fst.Dispose();
                                }
                            }
                        }
                        else if (Request["operation"] == "notices")
                        {
                            if (!Directory.Exists(basePath2))
                            {
                                Directory.CreateDirectory(basePath2);
                            }

                            for (int i = 0; i < hfcUpFiles.Count; i++)
                            {
                                // Reads index 0 instead of i, so only the first posted file is
                                // used.
                                string fileName = Path.GetFileName(hfcUpFiles[0].FileName);
                                string fileExtension = fileName.Substring(fileName.LastIndexOf('.'), (fileName.Length - fileName.LastIndexOf('.')));
                                if (!fileExtension.ToUpper().Contains("BMP") && !fileExtension.ToUpper().Contains("JPG") && !fileExtension.ToUpper().Contains("PNG") && !fileExtension.ToUpper().Contains("GIF"))
                                    fileExtension = "jpg";
                                // The name comes from the current time down to seven
                                // fractional-second digits, so the client's file name is not kept.
                                string s1 = DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss-fffffff") + "." + fileExtension;
                                hfcUpFiles[0].SaveAs(basePath2 + "/" + s1);//以原始格式存储

                                // A path relative to the page, stored with the notice instead of
                                // the disk path.
                                string s11 = "../UserData/NoticeImages/" + s1;

                                string edit = Request["edit"];
                                string newtitle = Request["newtitle"];
                                string title = Request["title"];
                                string begindate = Request["begindate"];
                                string enddate = Request["enddate"];
                                string content = Request["content"];
                                string createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string createuser = LoginId;
                                // A non-empty edit value means an existing notice is updated;
                                // otherwise a new id is generated and a notice is inserted.
                                if (!string.IsNullOrEmpty(edit))
                                {
                                    WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateNotice(null, edit, title, begindate, enddate, content, createuser, s11, DBName);
                                }
                                else
                                {
                                    string id = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GenerateId();
                                    WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).NewNotice(id, title, begindate, enddate, createtime, content, createuser, s11, DBName);
                                }
                                // Returns during the first pass of the loop, so upTotal is never
                                // used on this branch.
                                return Content("{}");
                            }
                        }
                        #endregion
                    }
                    // An empty file collection or an unrecognised operation also ends here, with
                    // the error reply.
                    if (upTotal > 0)
                    {
                        return Content("{}");
                    }
                    else
                    {
                        return Content("{error: '上传失败！'}");
                    }
                }
            }
            catch (Exception ex)
            {
                return Content(ex.Message);
            }

        }
        #region 公共
        // 数据转JSON 对像
        /// <summary>
        /// 数据转JSON 对像
        /// </summary>
        JsonHelper DataToJson = new JsonHelper();
        #endregion
    }
}
