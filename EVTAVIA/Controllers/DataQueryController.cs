/*
 * Serves the pages and AJAX endpoints that show field data sent from phones: uploaded photos,
 * attendance sign-ins, customer cards, stock alarms and sales price changes. Each action gets its
 * data-access object from WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) and passes
 * DBName on every call. It then returns a view, an HTML fragment, JSON text or an .xls workbook
 * built with NPOI. Photo browsing starts from a grouped summary (GetPhotoData), moves to per-group
 * detail tables or picture JSON, and bulk downloads go through ZipFile. ZipFile writes archives of
 * up to 800 files into ~/UserData, and down and DelZip later stream and remove them. Paged grids
 * usually return JsonHelper output with a total count, while several actions page in memory over a
 * full result table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using Model;
using EVTAVIA.DBUtility;
using System.IO;
using Newtonsoft.Json;
using System.Linq;
using DBUtility;
using DBUtility.WEBEditionName;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Text;
using System.Web.Configuration;
using System.Threading;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 手机版接口业务控制器(相关查看功能)
    /// </summary>
    public class DataQueryController : BaseController
    {
        /// <summary>
        /// 缓存绑定下拉框数据源
        /// </summary>
        public DataTable BindDdl;

        /// <summary>
        /// Default start date for the date pickers: today as yyyy-MM-dd, taken when this controller
        /// instance is created. Pages get it through ViewBag.pmStartDate.
        /// </summary>
        public string strDate = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// Default end date, set the same way as strDate, so the first range a page shows covers
        /// only today. Pages get it through ViewBag.pmEndDate.
        /// </summary>
        public string endDate = DateTime.Now.ToString("yyyy-MM-dd");

        /// <summary>
        /// One helper shared by all JSON actions. ToJson(dt, total) gives the grid form with a row
        /// total, ToJson(dt) gives the rows alone, and DataTableToPicJson gives the picture-list
        /// form.
        /// </summary>
        private EVTAVIA.DBUtility.JsonHelper DataToJson = new EVTAVIA.DBUtility.JsonHelper();

        /// <summary>
        /// 刷新图片
        /// 00001 货架
        /// 00002 堆头
        /// 00003 促销品
        /// 00004 门头
        /// 00005 竞品
        /// 00006 POP
        /// </summary>
        /// <returns></returns>
        public ActionResult RefreshImage()
        {
            // Each row is one uploaded-image record with ImageTypeID, the relative path imgin and
            // the record key num. The loop removes records whose folder or file is no longer on
            // disk, then the summary is redrawn.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).RefreshImage(DBName);
            string dirpath;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the six type codes handled below are checked. Rows with any other code fall
                // to default and keep their records.
                string ImageTypeID = dt.Rows[i]["ImageTypeID"].ToString();
                switch (ImageTypeID)
                {
                    // Each case resolves its own folder under UserData, relative to the current
                    // request path through "../". If the folder exists, each row's file is checked
                    // on its own. If it does not, the records are deleted by type.
                    case "00001":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/货架陈列");
                        // When the folder exists, the row's file is looked up as "../" plus imgin.
                        // imgin must therefore be relative to the level that "../" reaches.
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                // Removes only this record, identified by its type code and num.
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            // The folder is missing, so an empty num is passed with the fixed type
                            // code instead of a row key. The loop makes this same call again for
                            // every later row of this type.
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00001", "", DBName);
                        }
                        break;
                    // Type 00002 uses the 堆头陈列 folder. The steps are the same as in the 00001
                    // case.
                    case "00002":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/堆头陈列");
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00002", "", DBName);
                        }
                        break;
                    // Type 00003 uses the 促销品 folder. The steps are the same as in the 00001 case.
                    case "00003":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/促销品");
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00003", "", DBName);
                        }
                        break;
                    // Type 00004 uses the 门头 folder. The steps are the same as in the 00001 case.
                    case "00004":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/门头");
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00004", "", DBName);
                        }
                        break;
                    // Type 00005 uses the 竞品 folder. The steps are the same as in the 00001 case.
                    case "00005":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/竞品");
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00005", "", DBName);
                        }
                        break;
                    // Type 00006 uses the POP folder. The steps are the same as in the 00001 case.
                    case "00006":
                        //判断文件夹目录是否存在
                        dirpath = Server.MapPath(@"../UserData/POP");
                        if (Directory.Exists(dirpath))
                        {
                            //文件存在
                            if (System.IO.File.Exists(Server.MapPath("../" + dt.Rows[i]["imgin"].ToString())))
                            { }
                            else //文件不存在，删除
                            {
                                WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage(ImageTypeID, dt.Rows[i]["num"].ToString(), DBName);
                            }
                        }
                        else
                        {
                            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DeleteImage("00006", "", DBName);
                        }
                        break;
                    // Unknown type codes cause no file check and no database call.
                    default:
                        break;
                }
            }
            // After the cleanup, returns the summary grouped by customer with no filters, as an
            // HTML table fragment the page can put in place of its grid.
            return Content(SetTabSetings(GetPhotoData("btypename", "",
                                      "", "", "", "")));
        }

        /// <summary>
        /// 照片查询汇总显示
        /// 2013-09-17
        /// </summary>
        /// <returns></returns>
        public ActionResult PhotoSummary()
        {
            // Fills the summary page's filters: today's range, the salesman list for the salesman
            // dropdown, and the image types for the type filter.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            ViewBag.ddluser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            ViewBag.imgdt =WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetImgType(DBName);
            return View();
        }


        /// <summary>
        /// 合并行操作
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        [HttpPost]
        public string SetTabSetings(DataTable dt)
        {
            // Builds an HTML table of group tiles, one cell per row of dt and at most six cells
            // per table row.
            string TableValue = "<table class=\"table table-bordered table-striped table-hover\"><tr>";
            int i = 0;

            // Each tile shows a placeholder icon with the group's FullName, HTML-encoded. The
            // tile's orderid goes into the page's GetImgList script call, which opens that group's
            // photos.
            foreach (DataRow row in dt.Rows)
            {
                TableValue += "<td> <img onclick=GetImgList('" + row["orderid"].ToString() + "')  " +
                                "src='../BootStrap/img/demo/imagetip.png' alt='无法读取图片' width='100px' /> " +
                                 "<br/> <span style='text-align:center;'>" + HttpUtility.HtmlEncode(row["FullName"].ToString()) + "</span></td>";
                //当一行显示6个的时候需要换行
                i++;
                // i counts cells in the current row and wraps at 6. For 14 groups the rows hold 6,
                // 6 and 2 tiles.
                if (i == 6)
                {
                    TableValue += "</tr><tr>";
                    i = 0;
                }
            }
            // The last row is always closed. With zero rows, or a multiple of six, the table
            // therefore ends with an empty <tr></tr>.
            TableValue += "</tr></table>";
            return TableValue;
        }


        /// <summary>
        /// 照片汇总列表数据加载
        /// </summary>
        /// <param name="pagetype"></param>
        /// <param name="tdate"></param>
        /// <param name="endate"></param>
        /// <param name="btypeid"></param>
        /// <param name="userid"></param>
        /// <param name="imgType"></param>
        /// <returns></returns>
        public ActionResult PhotoList(string pagetype, string tdate, string endate,
                              string btypeid, string userid, string imgType)
        {
            // pagetype picks the grouping. GetPhotoData reads only the filter that matches it:
            // btypeid for customers, userid for salesmen, imgType for image types, or the two
            // dates for upload date. The other arguments are ignored.
            return Content(SetTabSetings(GetPhotoData(pagetype, tdate,
                                       endate, btypeid, userid, imgType)));
        }

        /// <summary>
        /// 选择统计类型
        /// </summary>
        /// <param name="pagetype"></param>
        /// <param name="tdate"></param>
        /// <param name="endate"></param>
        /// <param name="btypeid"></param>
        /// <param name="userid"></param>
        /// <param name="imgType"></param>
        /// <returns></returns>
        private DataTable GetPhotoData(string pagetype, string tdate, string endate,
                                       string btypeid, string userid, string imgType)
        {
            // Starts as an empty table, so an unknown pagetype gives no rows and SetTabSetings
            // renders an empty table.
            DataTable dt = new DataTable();
            // Grouping keys: btypename groups by customer, emporename by salesman, ptypetype by
            // image type and imagetime by upload date. Each helper turns its filter into an extra
            // SQL condition fragment.
            switch (pagetype)
            {
                case "btypename":
                    dt = GetDataByCus(btypeid);
                    break;
                case "emporename":
                    dt = GetDataByEmp(userid);
                    break;
                case "ptypetype":
                    dt = GetDataByType(imgType);
                    break;
                case "imagetime":
                    dt = GetDataByDate(tdate, endate);
                    break;
                default:
                    break;
            }
            return dt;
        }

        /// <summary>
        /// 客户类型汇总
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        private DataTable GetDataByCus(string btypeid)
        {
            // An empty fragment means no filter. Otherwise the fragment starts with " and " so the
            // data layer can append it to a condition it already has.
            string sWhere = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Single quotes are doubled before the value is quoted, so O'Neil becomes
                // 'O''Neil' in the SQL text. The alias list must match the query that receives
                // this fragment.
                sWhere = " and list.Btypeid='" + btypeid.Replace("'", "''") + "'";
            }
            return WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByCus(sWhere, DBName);
        }

        /// <summary>
        /// 业务员汇总
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        private DataTable GetDataByEmp(string userid)
        {
            string sWhere = "";
            if (!string.IsNullOrEmpty(userid))
            {
                // Salesman filter on the r.loginid column. Quotes are doubled the same way as in
                // the customer filter, and the alias r must match the receiving query.
                sWhere = " and r.loginid='" + userid.Replace("'", "''") + "'";
            }
            return WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByEmp(sWhere, DBName);
        }

        /// <summary>
        /// 图片类型汇总
        /// </summary>
        /// <param name="imageTypeID"></param>
        /// <returns></returns>
        private DataTable GetDataByType(string imageTypeID)
        {
            string sWhere = "";
            if (!string.IsNullOrEmpty(imageTypeID))
            {
                // Image-type filter on u.ImageTypeID, with the same quote doubling. The alias u
                // must exist in GetDataByImgType's query.
                sWhere = " and u.ImageTypeID='" + imageTypeID.Replace("'", "''") + "'";
            }
            return WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByImgType(sWhere, DBName);
        }

        /// <summary>
        /// 按上传日期汇总
        /// </summary>
        /// <param name="date"></param>
        /// <param name="endate"></param>
        /// <returns></returns>
        private DataTable GetDataByDate(string date, string endate)
        {
            string sWhere = "";
            if (!string.IsNullOrEmpty(date))
            {
                // In SQL Server, SUBSTRING(u.billdate,0,11) keeps the first ten characters, so a
                // value shaped yyyy-MM-dd HH:mm:ss is cut to its yyyy-MM-dd part. The comparison
                // is done as text, so the inputs must be yyyy-MM-dd as well for the order to hold.
                sWhere = " and SUBSTRING(u.billdate,0,11) >='" + date.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(endate))
            {
                // Either bound can be given alone. With both, the range includes both end days,
                // because both comparisons include equality.
                sWhere = sWhere + " and SUBSTRING(u.billdate,0,11) <='" + endate.Replace("'", "''") + "'";
            }
            return WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByDate(sWhere, DBName);
        }


        /// <summary>
        /// 照片详细
        /// 20130920
        /// 【modify】 升级统一调试
        /// </summary>
        /// <returns></returns>
        public ActionResult ImageData()
        {
            // Passes the grouping type and the group id from the query string to the view through
            // TempData. TempData keeps them until a later request reads them.
            TempData["btnType"] = Request["btnType"];
            TempData["pid"] = Request["id"];
            return View();
        }

        /// <summary>
        /// 合并行操作
        /// </summary>
        /// <param name="dtlist"></param>
        /// <returns></returns>
        [HttpPost]
        public string pSetTabSetings(List<Belrator_UpimageModel> dtlist)
        {
            // Renders grouped photos. Each group gets a full-width heading row with its
            // HTML-encoded viewName, followed by its images at six per row.
            string TableValue = "<table id='view' class=\"table table-bordered table-striped table-hover\">";
            // j counts image cells across all groups and is not reset when a new group heading is
            // written. After a group of 4 images, the next group's images break to a new row after
            // their second image.
            int j = 0;
            string imgname = string.Empty;
            // A null or empty list produces only the table's opening and closing tags, with one
            // closing row.
            if (dtlist != null && dtlist.Count != 0)
            {
                for (int i = 0; i < dtlist.Count; i++)
                {
                    TableValue += "<tr><td colspan='6'>" + HttpUtility.HtmlEncode(dtlist[i].viewName) + "</td></tr><tr>";
                    int groupcount = dtlist[i].Lupimage.Count;
                    if (groupcount != 0)
                    {
                        for (int k = 0; k < groupcount; k++)
                        {
                            // The alt text is the fourth "/"-separated part of ImgIn, so for a
                            // path shaped a/b/c/name.jpg the alt is name.jpg. ImgIn with fewer
                            // than four parts throws IndexOutOfRangeException here.
                            imgname = dtlist[i].Lupimage[k].ImgIn.ToString().Split(new char[] { '/' })[3];
                            // src and layer-src both hold "../" plus ImgIn, and each image is
                            // fixed at 100 by 120 pixels.
                            TableValue += "<td style='width:15%'> <img style='width:100px;height:120px'  " +
                                "src='../" + dtlist[i].Lupimage[k].ImgIn.ToString() + "' layer-src='../" + dtlist[i].Lupimage[k].ImgIn.ToString() + "'" +
                                " alt='" + imgname + "' /> </td> ";
                            j++;
                            if (j == 6)
                            {
                                TableValue += "</tr><tr>";
                                j = 0;
                            }
                        }
                    }
                }
            }
            TableValue += "</tr></table>";
            return TableValue;
        }

        /// <summary>
        /// 【Modify】修改照片明细查看方法
        /// 【Create】20131030
        /// 【Reason】精简查询步骤，因为涉及到图片位置更改问题。
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="btnType"></param>
        /// <param name="dateType"></param>
        /// <returns></returns>
        public ActionResult PhotoDetailList(string pid, string btnType, string dateType)
        {
            // btnType is passed as the grouping type and pid as the group ID. GetPhotoDetailData
            // returns the grouped models and pSetTabSetings turns them into the HTML table.
            return Content(pSetTabSetings(GetPhotoDetailData(btnType, dateType, pid)));
        }

        /// <summary>
        /// 【Create】20150506
        /// 取图片的方案改为先查询几张，图片加载到一定数量时，再查询后续图片显示，以加快面板数据库查询时
        /// 从图片表查询图片数据时太慢的问题。之前测试 图片库图片已超过8万张，其中通过客户搜索搜出3000张时，
        /// 测试超界面执行太慢了，通过更改方案解决该问题
        /// </summary>
        /// <param name="dateType"></param>
        /// <param name="pid"></param>
        /// <param name="pageType"></param>
        /// <returns></returns>
        public ActionResult DetailImageViewShow(string dateType, string pid, string pageType)
        {
            // Same four groupings as the detail list, but the rows come back as picture JSON
            // instead of HTML. The arguments are reordered to match GetImageDetailData(pagetype,
            // pid, dateType).
            DataTable dt = GetImageDetailData(pageType, pid, dateType);
            return Content(DataToJson.DataTableToPicJson(dt));
        }

        /// <summary>
        /// 【Create】 20150520
        /// 【Reason】 提取获取图片的方法
        /// </summary>
        /// <param name="pagetype"></param>
        /// <param name="pid"></param>
        /// <param name="dateType"></param>
        /// <returns></returns>
        private DataTable GetImageDetailData(string pagetype, string pid, string dateType)
        {
            // Starts empty, so an unknown pagetype gives an empty picture list.
            DataTable dt = new DataTable();
            switch (pagetype)
            {
                case "btypename":
                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetImageByCusDETAIL(pid, dateType, DBName);
                    break;
                case "emporename":
                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetImageByEmpDetail(pid, dateType, DBName);
                    break;
                case "ptypetype":
                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetImageByTypeDetail(pid, dateType, DBName);
                    break;
                case "imagetime":
                    dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetImageByDateDetail(pid, dateType, DBName);
                    break;
                default:
                    break;
            }
            return dt;
        }
        /// <summary>
        /// 选择照片类型
        /// </summary>
        /// <param name="pagetype"></param>
        /// <param name="dateType"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        private List<Belrator_UpimageModel> GetPhotoDetailData(string pagetype, string dateType,string ID)
        {
            // Starts as an empty list, so an unknown pagetype renders as an empty table. The
            // grouping type is also passed on to each data-layer call, together with the group ID
            // and dateType.
            List<Belrator_UpimageModel> dTableList = new List<Belrator_UpimageModel>();

            switch (pagetype)
            {
                case "btypename":
                    dTableList = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByCusDetail(ID, dateType, pagetype, DBName);
                    break;
                case "emporename":

                    dTableList = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByEmpDetail(ID, dateType, pagetype, DBName);
                    break;
                case "ptypetype":
                    dTableList = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByTypeDetail(ID, dateType, pagetype, DBName);
                    break;
                case "imagetime":
                    dTableList = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDataByDateDetail(ID, dateType, pagetype, DBName);
                    break;
                default:
                    break;
            }
            return dTableList;
        }


        /// <summary>
        /// 照片明细查询，点击 下一级菜单 进入照片明细URL查询功能
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="btnType"></param>
        /// <returns></returns>
        public ActionResult PhotoDetailListUrl(string pid, string btnType, string dateType)
        {
            // Collects every image path for one group and zips them into ~/UserData. It returns
            // the archive path or paths, or err, for the client to fetch through down.
            DataTable dt = new DataTable();

            dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPhotoDetailDataUrl(pid, dateType, btnType, DBName);

            // The row count decides the case: more than 800 rows means several archives, 1 to 800
            // means one archive, and none means err.
            int Z_Num = dt.Rows.Count; //条数
            // Each archive holds at most 800 files.
            string[] strUrl = new string[800];
            if (Z_Num > 800)
            {
                // Number of archives, rounded up. For 1700 rows, 1700 / 800.0 = 2.125, which
                // rounds up to 3.
                int YE = Convert.ToInt32(Math.Ceiling(Z_Num / 800d));
                string Url = string.Empty;
                for (int p = 0; p < YE; p++)
                {
                    // A new 800-slot array for each batch keeps paths from the previous batch out
                    // of this one. In the last batch the slots past the remaining rows stay null.
                    strUrl = new string[800];
                    string strDURl = string.Empty;
                    int j = p * 800;
                    int n = 0;
                    // The upper bound is (p+1)*800 for every batch except the last, and Z_Num for
                    // the last. With 1700 rows the batches cover rows 0–799, 800–1599 and
                    // 1600–1699, and n restarts at 0 each time.
                    while (j < (p != YE - 1 ? (p + 1) * 800 : Z_Num))
                    {
                        // The "~/" prefix makes each path app-relative so ZipFile can resolve it
                        // with Server.MapPath.
                        strUrl[n] = "~/" + dt.Rows[j]["ImgIn"].ToString();
                        j++;
                        n++;
                    }
                    // The archive name is the current time down to fractions of a second
                    // (yyyyMMddHHmmssffffff), with no password and compression level 6. This keeps
                    // the names of successive batches apart.
                    strDURl = ZipFile(strUrl, DateTime.Now.ToString("yyyyMMddHHmmssffffff"), "", 6);
                    // Successful archive paths are joined with ";" between them and nothing after
                    // the last one. A batch whose files were all missing returns err and is left
                    // out of the list.
                    if (p == YE - 1 && strDURl != "err")
                    {
                        Url = Url + strDURl;
                    }
                    if (p != YE - 1 && strDURl != "err")
                    {
                        Url = Url + strDURl + ';';
                    }

                }
                // If no batch produced an archive, the whole call answers err.
                return Content((Url == "" || Url == null) ? "err" : Url);
            }
            else if (Z_Num <= 800 && Z_Num > 0)
            {
                // All rows fit in one archive, so the array is sized exactly to the row count and
                // has no null slots.
                string[] pathURL = new string[Z_Num];
                for (int i = 0; i < Z_Num; i++)
                {
                    pathURL[i] = "~/" + dt.Rows[i]["ImgIn"].ToString();
                }
                return Content(ZipFile(pathURL, DateTime.Now.ToString("yyyyMMddHHmmssffffff"), "", 6));
            }
            else
            {
                // No rows for the group, so no archive is made.
                return Content("err");
            }
        }



        /// <summary>
        /// 照片查询，点击 下一级菜单 URL查询功能
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <returns></returns>
        public ActionResult GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid,
                   string imagetype, string chk1)
        {
            try
            {
                // Same batching as PhotoDetailListUrl, but over the rows matched by the
                // photo-query filters. Any exception during the query or the zipping is answered
                // as err by the catch below.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPhotoQueryUrl(bdate, edate, etypeid, btypeid, imagetype, chk1, DBName);
                int Z_Num = dt.Rows.Count; //条数
                string[] strUrl = new string[800];
                if (Z_Num > 800)
                {
                    int YE = Convert.ToInt32(Math.Ceiling(Z_Num / 800d));
                    string Url =string.Empty;
                    for (int p = 0; p < YE; p++)
                    {
                        strUrl = new string[800];
                        string strDURl = string.Empty;
                        int j = p * 800;
                        int n = 0;
                        while (j < (p != YE - 1 ? (p + 1) * 800 : Z_Num))
                        {
                            strUrl[n] = "~/" + dt.Rows[j]["ImgIn"].ToString();
                            j++;
                            n++;
                        }
                        strDURl = ZipFile(strUrl, DateTime.Now.ToString("yyyyMMddHHmmssffffff"), "", 6);
                        if (p == YE - 1 && strDURl != "err")
                        {
                            Url = Url + strDURl;
                        }
                        if (p != YE - 1 && strDURl != "err")
                        {
                            Url = Url + strDURl + ';';
                        }

                    }
                    return Content((Url == "" || Url == null) ? "err" : Url);
                }
                else if (Z_Num > 0 && Z_Num <= 800)
                {
                    // Here the single batch reuses the 800-slot array from above. Slots after
                    // Z_Num stay null when the array is handed to ZipFile.
                    for (int i = 0; i < Z_Num; i++)
                    {
                        strUrl[i] = "~/" + dt.Rows[i]["ImgIn"].ToString();
                    }
                    return Content(ZipFile(strUrl, DateTime.Now.ToString("yyyyMMddHHmmssffffff"), "", 6));
                }
                else
                {
                    return Content("err");
                }
            }
            catch (Exception)
            {
                // Every failure reaches the client as the same err text, with no detail.
                return Content("err");
            }
        }
       
        /// <summary>
        /// 将数组从指定的位置拆分为若干个新的数组
        /// </summary>
        /// <param name="Source">要拆分的原数组</param>
        /// <param name="StartIndex">开始位置,以0开始</param>
        /// <param name="EndIndex">结束位置,以0开始</param>
        /// <returns></returns>
        public string[] SplitArray(string[] Source, int StartIndex, int EndIndex)
        {
            //定义固定长度的数组,固定长度为开始位置和结束位置以及中间的长度
            try
            {
                // Copies Source[StartIndex..EndIndex] with both ends included, so StartIndex 2 and
                // EndIndex 4 give three elements. EndIndex below StartIndex - 1 makes a negative
                // length, which throws OverflowException outside the catch.
                string[] Res = new String[EndIndex - StartIndex + 1];
                //循环赋值
                for (int i = 0; i <= EndIndex - StartIndex; i++)
                {
                    Res[i] = Source[i + StartIndex];
                }
                //返回数组
                return Res;
            }
            catch (IndexOutOfRangeException ex)
            {
                // An index past either end of Source is thrown again as a plain Exception that
                // keeps only the original message.
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// 下载图片方法 2014-07-02
        /// </summary>
        /// <param name="filePath">查询路径</param>
        /// <param name="type">删除文件类型【 为空：只下载   del :下载并删除文件（只删 .zip 压缩包）】</param>
        public void down(string filePath, string type)
        {
            try
            {
                // filePath arrives app-relative, for example the ~/UserData/... path that ZipFile
                // returns. It is mapped to disk before the folder check.
                filePath = Server.MapPath(filePath);
                // Any path that resolves outside UserData gets a 404, so this action streams only
                // files inside that folder.
                if (!IsUnderUserData(filePath))
                {
                    throw new HttpException(404, "文件不存在");
                }
                FileInfo fileInfo = new FileInfo(filePath);
                Response.Clear();
                Response.ClearHeaders();
                // Buffering is turned off and earlier output and headers are cleared. The file is
                // then sent as an attachment with a UTF-8 URL-encoded name and its exact length.
                Response.Buffer = false;
                Response.ContentType = "application/octet-stream";
                Response.AppendHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(fileInfo.Name, System.Text.Encoding.UTF8));
                Response.AppendHeader("Content-Length", fileInfo.Length.ToString());
                Response.WriteFile(fileInfo.FullName);
                Response.Flush();
                // With type "del", the file is removed after Flush, and only when its extension is
                // .zip in any letter case. Other files are never deleted here.
                if (!string.IsNullOrEmpty(type))
                {
                    if (type == "del" && Path.GetExtension(filePath).Equals(".zip", StringComparison.OrdinalIgnoreCase))
                    {
                        System.IO.File.Delete(filePath);
                    }
                }
            }
            finally
            {
                //施放控制下图片的资源
                GC.Collect();
            }
        }

        /// <summary>
        /// 下载完毕后删除压缩包
        /// </summary>
        /// <returns></returns>
        public ActionResult DelZip(string url)
        {
            // url may hold several ";"-joined paths, as the zip actions return them. Each part is
            // cut to its bare file name and looked up directly in ~/UserData, so any folder part
            // in the input is dropped.
            foreach (var u in url.Split(';'))
            {
                string mapped = Server.MapPath("~/UserData/" + Path.GetFileName(u));
                // Deletes only .zip files that exist inside UserData. Other names are skipped
                // without an error.
                if (IsUnderUserData(mapped) && Path.GetExtension(mapped).Equals(".zip", StringComparison.OrdinalIgnoreCase) && System.IO.File.Exists(mapped)==true)
                {
                    System.IO.File.Delete(mapped);
                }
            }
            // Returning null makes MVC send an empty response.
            return null;
        }

        /// <summary>
        /// 判断路径是否位于 UserData 目录下
        /// </summary>
        private bool IsUnderUserData(string fullPath)
        {
            // root always ends with one separator, so a sibling folder such as UserDataOld fails
            // the prefix test. GetFullPath resolves ".." segments before the comparison, and
            // letter case is ignored.
            string root = Path.GetFullPath(Server.MapPath("~/UserData")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(fullPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 创建压缩文件
        /// </summary>
        /// <param name="files">要打包的文件列表</param> 
        /// <param name="zipedFileName">打包结果的zip文件名,如果成功创建返回文件名，不成功创建返回err</param>
        /// <param name="Password">密码</param>
        public string ZipFile(string[] files, string zipedFileName, string Password, int lv)
        {
            //移除空文件
            files = files.Where(f => System.IO.File.Exists(Server.MapPath(f))==true).ToArray();
            // files now holds only paths that exist on disk. The archive is written to
            // ~/UserData/<zipedFileName>.Zip; its capital-Z extension still passes the
            // case-insensitive .zip checks in down and DelZip.
            string fileDicStr = Server.MapPath("~/UserData/" + zipedFileName + ".Zip");
            //为空不压缩
            if (files.Length == 0)
            {
                // Nothing is left to pack, so no archive file is created and err is returned.
                return "err";
            }
            //压缩模块
            using (ZipOutputStream zipoutputstream = new ZipOutputStream(System.IO.File.Create(fileDicStr)))
            {
                // lv is passed straight through as the Deflate level from 0 to 9. All callers here
                // pass 6.
                zipoutputstream.SetLevel(lv);
                //判断密码
                if (!string.IsNullOrEmpty(Password.Trim()))
                {
                    // A blank or whitespace-only password leaves the archive unencrypted.
                    // Otherwise the trimmed password is set.
                    zipoutputstream.Password = Password.Trim();
                }
                // Entries must all be written before Finish writes the zip's central directory.
                // Close then also closes the file stream created above.
                ZipFileDictory(files, zipoutputstream);
                zipoutputstream.Finish();
                zipoutputstream.Close();
            }
            //文件不存在 则 返回 err 错误
            if (System.IO.File.Exists(fileDicStr)==false)
            {
                // The file is checked again after writing, and a missing archive is reported as
                // err. Otherwise the app-relative path is returned for down and DelZip.
                return "err";
            }
            else {
                return "~/UserData/" + zipedFileName + ".Zip"; 
            }  
        }

        /// <summary>  
        /// 将文件列表写入压缩流的方法  
        /// </summary>  
        /// <param name="files">要压缩的文件列表</param>
        public void ZipFileDictory(string[] files, ZipOutputStream s)
        {
            // Writes a root "/" folder entry, then each file as a flat entry named only by its
            // file name. Two inputs with the same name in different folders therefore become
            // entries with the same name.
            ZipEntry entry = null;
            FileStream fs = null;
            // One Crc32 instance is reset and reused for every file.
            Crc32 crc = new Crc32();
            
            try
            {
                //创建当前文件夹
                s.NameTransform = null;         //项名原样写入（SharpZipLib 1.x 默认的名称转换不接受 “/”）
                entry = new ZipEntry(@"/");     //加上 “/” 才会当成是文件夹创建
                s.PutNextEntry(entry);
                s.Flush();
                //循环文件列表并且添加文件
                foreach (string partFile in files)
                {
                    // Each file is read fully into a byte array sized to its length, so every file
                    // must fit in memory at once.
                    fs = System.IO.File.OpenRead(Server.MapPath(partFile));

                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    entry = new ZipEntry(Path.GetFileName(Server.MapPath(partFile)));

                    entry.DateTime = DateTime.Now;
                    // Size and CRC are set before PutNextEntry so the entry header carries them
                    // before the data.
                    entry.Size = fs.Length;
                    fs.Close();

                    crc.Reset();
                    crc.Update(buffer);

                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (entry != null)
                {
                    entry = null;
                }
                GC.Collect();
            }
        }


        /// <summary>
        /// 照片查询
        /// 20130920
        /// </summary>
        /// <returns></returns>
        public ActionResult PhotoQuery()
        {
            // The photo query page opens with today as both ends of the date range.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            return View();
        }

        /// <summary>
        /// 按选框搜索
        /// 20130927
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <returns></returns>
        public ActionResult GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid,
                                             string imagetype, int pagesize, int page, string chk1)
        {
            try
            {
                int totalCount = 0;
                // totalCount is filled by the data layer through ref and sent along with the page
                // rows. On any exception the exception text itself is returned in place of JSON.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPhotoQueryList(bdate, edate, etypeid, btypeid, imagetype, chk1,
                                                                           pagesize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
       

        /// <summary>
        /// 照片显示
        /// 20130920
        /// </summary>
        /// <returns></returns>
        public ActionResult ImageView()
        {
            return View();
        }

        /// <summary>
        /// 照片显示
        /// 20130922
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public ActionResult ImageViewShow(string Billid, string typeName)
        {
            // Loads pictures for one bill and type. When the request's operation field is
            // "commodities", that result is replaced by the wall photos selected by the nubconunt
            // and itypeid request fields.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ImageViewShow(Billid, typeName, DBName);
            if (Request["operation"] == "commodities")
            {
                dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetWallShowPhotoes(Request["nubconunt"], Request["itypeid"], DBName);
            }
            return Content(DataToJson.DataTableToPicJson(dt));
        }
        public ActionResult PhotoTypeManger()
        {
            return View();
        }
        /// <summary>
        /// 加载图片类型
        /// 20130926
        /// </summary>
        /// <returns></returns>
        public ActionResult GetImaType()
        {

            // The whole type list is sent with its own row count as the total, so the grid
            // receives a single page.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ImageType(DBName);
            string json = DataToJson.ToJson(dt, dt.Rows.Count);
            return Content(json);
        }
        [HttpPost]
        public ActionResult updateImgType(string isstop, string typeusercode)
        {

            // isstop and typeusercode are passed through unchanged. The reply is ok or err,
            // following the data layer's boolean.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdateImgType(isstop, typeusercode, DBName))
            {
                return Content("ok");
            }
            return Content("err");
        }
        /// <summary>
        /// 打开类型添加窗口
        /// 20130926
        /// </summary>
        /// <returns></returns>
        public ActionResult AddPhotoType()
        {
            return View();
        }
        /// <summary>
        /// 添加类型
        /// 20130926
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public ActionResult AddImgType(string typename)
        {
            // A type name that already exists is rejected with err before any insert is tried.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsImgType(typename, DBName))
            {
                return Content("err");
            }
            // The insert runs only for a new name. A failed insert also answers err, so the client
            // cannot tell it apart from a duplicate name.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddImgType(typename, DBName))
            {
                return Content("ok");
            }
            return Content("err");
        }
        public ActionResult UpdataTypeName(string typename, string num)
        {
            // Renames the type identified by num. The reply is ok or err, following the data
            // layer's boolean.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdataTypeName(typename, num, DBName))
            {
                return Content("ok");
            }
            return Content("err");
        }

        /// <summary>
        /// 客户选择
        /// 20130926
        /// </summary>
        /// <returns></returns>
        public ActionResult ClientName()
        {
            return View();
        }

        /// <summary>
        /// 加载客户选择
        /// 20130926
        /// 【Modify】获取客户过程修改，之前用yhzx 查询太慢
        /// 【Create】20150511
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetClientName(string selType, string nameORcode, string parid,
                                         int pagesize, int page)
        {
            // Two calls with the same filters. The overload with paging arguments returns the
            // requested page, and the one without returns the total row count placed in the JSON.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetcustomerSelect(selType, nameORcode, pagesize, page, parid, DBName);
            int totalCount = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetcustomerSelect(selType, nameORcode, parid, DBName);
            string json = DataToJson.ToJson(dt, totalCount);
            return Content(json);
        }

        /// <summary>
        /// 业务员列表
        /// 20130928
        /// </summary>
        /// <returns></returns>
        public ActionResult Salesman()
        {
            return View();
        }

        /// <summary>
        /// 根据客户编号和类型编号删除图片
        /// 20131025
        /// </summary>
        /// <param name="BillId"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult DeleteImgData(string BillId, string typeid)
        {
            // Deletes the images for this bill and type through the data layer and answers ok or
            // err.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).deleteImgData(BillId, typeid, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }

        /// <summary>
        /// 根据搜索条件，显示客户列表
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerLayout()
        {
            return View();
        }

        /// <summary>
        /// 搜索客户
        /// </summary>
        /// <returns></returns>
        public ActionResult SearchClientName()
        {
            return View();
        }
        /// <summary>
        /// 加载客户选择
        /// 【Modify】 客户搜索修改
        /// 【Create】 20150512
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetCustomer(string name, int pagesize, int page, string parid)
        { 
            // Page rows and total count come from two separate queries that use the same name and
            // parid filters.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomer
                (name, pagesize, page, parid,DBName),WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerCount
               (name,parid,DBName)));
        }

        /// <summary>
        /// 2014-02-14 获取省市查询的客户信息
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <returns></returns>
        public ActionResult GetCustomerBack(int pagesize, int page, string parid)
        {
            // Same two-query pattern as GetCustomer, filtered by the region id parid alone.
            return Content(DataToJson.ToJson(WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerBack
                 (pagesize, page, parid, DBName), WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerCountBack
                 (parid, DBName)));
        }
        /// <summary>
        /// 绑定客户名称
        /// </summary>
        [HttpPost]
        public ActionResult ddlCustomer()
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCusName(DBName);
            // The first option has value 0 and no text and acts as the blank choice. Ids and names
            // are HTML-encoded into each option.
            string strHTML = "<option value=\"0\"></option>";
            foreach (DataRow row in dt.Rows)
            {
                strHTML += string.Format("<option value='{0}'>{1}</option>", HttpUtility.HtmlEncode(row["CustomID"].ToString()), HttpUtility.HtmlEncode(row["CustomName"].ToString()));
            }
            return Content(strHTML);
        }
        /// <summary>
        /// 获取行业类别
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ddlGetIndustryType() 
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetIndustryType(DBName);
            // The blank first option here has an empty value, unlike the 0 used in ddlCustomer.
            string strHTML = "<option value=\"\"></option>";
            foreach (DataRow row in dt.Rows)
            {
                strHTML += string.Format("<option value='{0}'>{1}</option>", HttpUtility.HtmlEncode(row["Nub"].ToString()), HttpUtility.HtmlEncode(row["TypeName"].ToString()));
            }
            return Content(strHTML);
        }
        /// <summary>
        /// 获取业务员信息
        /// </summary>
        /// <returns></returns> 
        [HttpPost]
        public ActionResult ddlGetLoginUserList()
        {
            // Option values come from TypeID_ and the visible text from FullName. An empty option
            // leads the list.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            string strHTML = "<option value=\"\"></option>";
            foreach (DataRow row in dt.Rows)
            {
                strHTML += string.Format("<option value='{0}'>{1}</option>", HttpUtility.HtmlEncode(row["TypeID_"].ToString()), HttpUtility.HtmlEncode(row["FullName"].ToString()));
            }
            return Content(strHTML);
        }
        /// <summary>
        /// 业务提醒页面
        /// </summary>
        /// <returns></returns>
        public ActionResult BusinessOpportunities()
        {
            return View();  
        }
        /// <summary>
        /// 获取ExtGrip第一页
        /// </summary>
        /// <param name="nub">行业类别</param>
        /// <param name="cusname">客户名称</param>
        /// <param name="loginId">业务员</param>
        /// <param name="pagesize">页码大小</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetData(string nub, string cusname, string loginId, int pagesize, int page)
        {
            try
            {
                int totalCount = 0;
                // The data layer takes loginId, cusname and nub in that order, which differs from
                // this action's parameter order. totalCount comes back through ref.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetData(loginId, cusname, nub, pagesize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 读取Excel文件
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="cusname"></param>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public FileResult GetExcelData(string nub, string cusname, string loginId)
        {
            // Exports every matching row, without paging, into an .xls workbook with one header
            // row and a 1-based sequence column.
            DataTable dtdata = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetExcelData(loginId, cusname,nub, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("行业");
            row.CreateCell(2).SetCellValue("业务员");
            row.CreateCell(3).SetCellValue("客户");
            row.CreateCell(4).SetCellValue("联系人");
            row.CreateCell(5).SetCellValue("电话");
            row.CreateCell(6).SetCellValue("地址");
            for (int i = 0; i < dtdata.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dtdata.Rows[i]["TYPENAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dtdata.Rows[i]["LOGINNAME"].ToString());
                rowa.CreateCell(3).SetCellValue(dtdata.Rows[i]["CUSTOMNAME"].ToString());
                rowa.CreateCell(4).SetCellValue(dtdata.Rows[i]["PERSON"].ToString());
                rowa.CreateCell(5).SetCellValue(dtdata.Rows[i]["TEL"].ToString());
                rowa.CreateCell(6).SetCellValue(dtdata.Rows[i]["ADDRESS"].ToString());
            }
            // The stream is rewound to 0 so the file result starts sending from the first byte.
            // MVC's file stream result disposes the stream after writing it.
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "商机客户.xls");
        }

        /// <summary>
        /// 修改行业类型
        /// </summary>
        /// <returns></returns>
        public ActionResult UpdateTrade()
        {
            return View();
        }
        /// <summary>
        /// 加载商机行业类型
        /// </summary>
        /// <returns></returns>
        public ActionResult GetTrade()
        {
            // Same industry list as the dropdown, sent as grid JSON with its own row count as the
            // total.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetIndustryType(DBName);
            string json = DataToJson.ToJson(dt, dt.Rows.Count);
            return Content(json);
        }
        /// <summary>
        /// 删除行业类别
        /// </summary>
        /// <param name="Nub"></param>
        /// <returns></returns>
        public ActionResult DelTrade(int Nub)
        {
            // Nub is bound as an int, so a non-numeric value fails model binding before this call
            // is made.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelTrade(Nub, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }

        /// <summary>
        /// 添加行业类型
        /// </summary>
        /// <returns></returns>
        public ActionResult AddTradeType()
        {
            return View();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="tradeName"></param>
        /// <returns></returns>
        public ActionResult AddTrade(string tradeName)
        {
            // The name is trimmed before saving. A null tradeName throws NullReferenceException
            // here.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).AddTrade(tradeName.Trim(), DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }
        /// <summary>
        /// 跟进记录
        /// </summary>
        /// <returns></returns>
        public ActionResult ComContent()
        {
            return View();
        }
        /// <summary>
        /// Paged follow-up records filtered by industry, customer name and salesman. The data layer
        /// takes them in the order loginId, cusname, nub, and on failure the exception text is
        /// returned.
        /// </summary>
        public ActionResult GetContent(string nub, string cusname, string loginId, int pagesize, int page)
        {
            try
            {
                int totalCount = 0;
                // totalCount comes back through ref and is sent along with the page rows.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetContent(loginId, cusname, nub,
                                                             pagesize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 考勤统计
        /// </summary>
        /// <returns></returns>
        public ActionResult AttendanceStatistics()
        {
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            // Loads the user table for the employee dropdown, along with today's default range.
            ViewBag.DdlBind = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserDataTable(DBName);
            return View();
        }
        /// <summary>
        /// 默认绑定考勤统计数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetAttendanceStatisticsList(int pagesize, int page)
        {
            try
            {
                int totalCount = 0;
                // The date and employee filters are read from the request fields stardate, enddate
                // and employeeId, not from action parameters.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceStatisticsList(Request["stardate"],
                                         Request["enddate"], Request["employeeId"], pagesize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 导出EXECL 签到统计
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="employeeId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExeclAttendanceList(string stardate, string enddate, string employeeId, int pagesize, int page)
        {
            int totalCount = 0;
            // Exports only the page chosen by pagesize and page, the same slice the grid shows,
            // not every matching row.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceStatisticsList(
                                                              stardate, enddate, employeeId, pagesize, page, ref totalCount, DBName);

            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("业务员");
            row.CreateCell(2).SetCellValue("日期");
            row.CreateCell(3).SetCellValue("签到次数");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["EMPLOYEENAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["TIME"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["OBLIGATE"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "签到统计.xls");

        }
        /// <summary>
        /// 地图显示
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public ActionResult ShowSignMap(string employeeid, string time)
        {
            string EmployeeName = string.Empty;
            string str = string.Empty;
            // Builds one string for the map view. Each point is "longitude,latitude,yyyy-MM-dd
            // HH:mm", then the place name and its 1-based sequence number. Points of the same
            // employee in a row are joined with "|". Where the employee changes, "*previous name#"
            // is inserted.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceStatLat(employeeid, time, DBName);
            int rowscount = dt.Rows.Count;
            // With a single row, the place name follows the time with no spacing. The string then
            // ends with "*" and that employee's name.
            if (rowscount == 1)///当只有一行时
            {
                EmployeeName = dt.Rows[0]["EmployeeName"].ToString().Trim();
                str = dt.Rows[0]["longitude"].ToString().Trim() + "," + dt.Rows[0]["latitude"].ToString().Trim() +
                      "," + Convert.ToDateTime(dt.Rows[0]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + dt.Rows[0]["fullname"].ToString().Trim() + "   1   *" + EmployeeName;
            }
            else if (rowscount > 1)
            {
                // The first of several rows opens the string with sequence number 1 and no
                // separator in front.
                str = dt.Rows[0]["longitude"].ToString().Trim() + "," + dt.Rows[0]["latitude"].ToString().Trim() +
                       "," + Convert.ToDateTime(dt.Rows[0]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + "   " + dt.Rows[0]["fullname"].ToString().Trim() + "    1";
                // Handles only the middle rows, 1 to rowscount-2. The last row is added after the
                // loop so the closing name marker can follow it.
                for (int i = 1; i < rowscount - 1; i++)
                {
                    // Grouping compares each row only with the one before it, so rows must arrive
                    // ordered by employee. An ID that appears again after another employee starts
                    // a new group.
                    if (dt.Rows[i]["EmployeeID"].ToString().Trim() == dt.Rows[i - 1]["EmployeeID"].ToString().Trim())
                    {
                        int j = i + 1;
                        str = str + "|" + dt.Rows[i]["longitude"].ToString().Trim() + "," + dt.Rows[i]["latitude"].ToString().Trim() + "," + Convert.ToDateTime(dt.Rows[i]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") +
                              "   " + dt.Rows[i]["fullname"].ToString().Trim() + "    " + j;
                    }
                    else
                    {
                        str = str + "*" + dt.Rows[i - 1]["EmployeeName"].ToString().Trim() + "#" + dt.Rows[i]["longitude"].ToString().Trim() + "," + dt.Rows[i]["latitude"].ToString().Trim() +
                              "," + Convert.ToDateTime(dt.Rows[i]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + dt.Rows[i]["fullname"].ToString().Trim() + "   " + (i + 1) + "  ";
                    }
                }
                // Example with rows A, A, B: row 0 gives "p0 … 1", the loop adds "|p1 … 2", and
                // since B differs from A the tail adds "*nameA#p2 … 3  ★nameB". With zero rows str
                // stays empty.
                str = str + (dt.Rows[rowscount - 1]["EmployeeID"].ToString().Trim() == dt.Rows[rowscount - 2]["EmployeeID"].ToString().Trim() ? "|" : "*" + dt.Rows[rowscount - 2]["EmployeeName"].ToString().Trim() + "#") +
                      dt.Rows[rowscount - 1]["longitude"].ToString().Trim() + "," + dt.Rows[rowscount - 1]["latitude"].ToString().Trim() +
                      "," + Convert.ToDateTime(dt.Rows[rowscount - 1]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + "   " + dt.Rows[rowscount - 1]["fullname"].ToString().Trim() + "   " + rowscount + "  ★"
                    + dt.Rows[rowscount - 1]["EmployeeName"].ToString().Trim();
            }
            // The view receives the encoded point string through ViewBag.str.
            ViewBag.str = str;
            return View();
        }
        /// <summary>
        /// 打卡清单页面
        /// </summary>
        /// <returns></returns>
        public ActionResult AttendanceList()
        {
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            // Same employee dropdown source and default date range as the statistics page.
            ViewBag.DdlBind = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserDataTable(DBName);
            return View();
        }
        public ActionResult GetAttendanceList(string stardate, string enddate, string employeeId, string zt, int pagesize, int page)
        {
            try
            {
                int totalCount = 0;
                // zt is passed through as an extra filter. totalCount comes back through ref for
                // the grid.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceList(stardate, enddate, employeeId, zt, pagesize, page,
                                                                                ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 导出EXECL 签到明细
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="employeeId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelAttendanceDetailList(string stardate, string enddate, string employeeId, string zt, int pagesize, int page)
        {
            int totalCount = 0;
            // Like the statistics export, this writes only the requested page of rows.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceList(
                                                              stardate, enddate, employeeId, zt, pagesize, page, ref totalCount, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("业务员");
            row.CreateCell(2).SetCellValue("客户");
            row.CreateCell(3).SetCellValue("客户地址");
            row.CreateCell(4).SetCellValue("签到时间");
            row.CreateCell(5).SetCellValue("签到地点");
            row.CreateCell(6).SetCellValue("签退时间");
            row.CreateCell(7).SetCellValue("签退地点");
            row.CreateCell(8).SetCellValue("类型");
            row.CreateCell(9).SetCellValue("手机串号");
            row.CreateCell(10).SetCellValue("备注");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["EMPLOYEENAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["FULLNAME"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["cusAddress"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["TIME"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["ADDRESS"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["ENDTIME"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["LEAVEADDRESS"].ToString());
                rowa.CreateCell(8).SetCellValue(dt.Rows[i]["QIANTYPE"].ToString());
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["OBLIGATE"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["COMMENT"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "签到明细.xls");

        }
        /// <summary>
        /// 地图显示
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public ActionResult ShowSignDetailMap(string employeeid, string time)
        {
            string EmployeeName = string.Empty;
            string str = string.Empty;
            // Builds the same string format as ShowSignMap, except that the marker before the last
            // employee's name is "*" instead of "★".
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetAttendanceStatLat(employeeid, time, DBName);
            int rowscount = dt.Rows.Count;
            if (rowscount == 1)///当只有一行时
            {
                EmployeeName = dt.Rows[0]["EmployeeName"].ToString().Trim();
                str = dt.Rows[0]["longitude"].ToString().Trim() + "," + dt.Rows[0]["latitude"].ToString().Trim() +
                     "," + Convert.ToDateTime(dt.Rows[0]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + dt.Rows[0]["fullname"].ToString().Trim() + "   1   *" + EmployeeName;
            }
            else if (rowscount > 1)
            {
                str = dt.Rows[0]["longitude"].ToString().Trim() + "," + dt.Rows[0]["latitude"].ToString().Trim() +
                        "," + Convert.ToDateTime(dt.Rows[0]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + "   " + dt.Rows[0]["fullname"].ToString().Trim() + "    1";
                for (int i = 1; i < rowscount - 1; i++)
                {
                    if (dt.Rows[i]["EmployeeID"].ToString().Trim() == dt.Rows[i - 1]["EmployeeID"].ToString().Trim())
                    {
                        int j = i + 1;
                        str = str + "|" + dt.Rows[i]["longitude"].ToString().Trim() + "," + dt.Rows[i]["latitude"].ToString().Trim() + "," + Convert.ToDateTime(dt.Rows[i]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") +
                              "   " + dt.Rows[i]["fullname"].ToString().Trim() + "    " + j;
                    }
                    else
                    {
                        str = str + "*" + dt.Rows[i - 1]["EmployeeName"].ToString().Trim() + "#" + dt.Rows[i]["longitude"].ToString().Trim() + "," + dt.Rows[i]["latitude"].ToString().Trim() +
                              "," + Convert.ToDateTime(dt.Rows[i]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + dt.Rows[i]["fullname"].ToString().Trim() + "   " + (i + 1) + "  ";
                    }
                }
                str = str + (dt.Rows[rowscount - 1]["EmployeeID"].ToString().Trim() == dt.Rows[rowscount - 2]["EmployeeID"].ToString().Trim() ? "|" : "*" + dt.Rows[rowscount - 2]["EmployeeName"].ToString().Trim() + "#") +
                      dt.Rows[rowscount - 1]["longitude"].ToString().Trim() + "," + dt.Rows[rowscount - 1]["latitude"].ToString().Trim() +
                      "," + Convert.ToDateTime(dt.Rows[rowscount - 1]["Time"].ToString()).ToString("yyyy-MM-dd HH:mm") + "   " + dt.Rows[rowscount - 1]["fullname"].ToString().Trim() + "   " + rowscount + "  *"
                    + dt.Rows[rowscount - 1]["EmployeeName"].ToString().Trim();
            }
            ViewBag.str = str;
            return View();

        }
        /// <summary>
        /// 考签统计页面
        /// </summary>
        /// <returns></returns>
        public ActionResult NewKaoQianCount() 
        {
            // The default month is the current one, as yyyy-MM.
            ViewBag.Month = DateTime.Now.ToString("yyyy-MM");
            ViewBag.ddluser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            return View();
        }
        /// <summary>
        /// 获取考签统计数据
        /// </summary>
        /// <param name="month">月份</param>
        /// <param name="employeeid">业务员</param>
        /// <param name="pagesize">页码大小</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public ActionResult GetKaoQianCountList(string month, string employeeid,int pagesize, int page) 
        {
            try
            {
                int totalCount = 0;
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetKaoQianCountList(month, employeeid,
                                                                  pagesize, page, ref totalCount, DBName);
                // Clone copies only the columns. At most the first pagesize rows returned by the
                // data layer are then copied, so a longer result is cut to one page.
                DataTable dtdata = dt.Clone();
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < pagesize && i < dt.Rows.Count; i++)
                    {
                        dtdata.Rows.Add(dt.Rows[i].ItemArray);
                    }
                }
                // Serialized with Json.NET in the AjaxTableResult shape: dTable holds the rows,
                // Result is true and Total is the count from the data layer.
                AjaxTableResult<object> dTable = new AjaxTableResult<object>();
                dTable.dTable = dtdata;
                dTable.Result = true;
                dTable.Total = totalCount;
                return Content(JsonConvert.SerializeObject(dTable));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 导出考签统计数据
        /// </summary>
        /// <param name="month"></param>
        /// <param name="employeeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelKaoQianCountList(string month, string employeeid, int pagesize, int page) 
        {
            int totalCount = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetKaoQianCountList(month, employeeid,
                                                                  pagesize, page, ref totalCount, DBName);
            // Rebuilds each row with a 1-based ID, the name, Days, WorkDays and their difference.
            // Days 22 and WorkDays 20.5 give YCDAYS 1.5.
            DataTable dtdata = new DataTable();
            dtdata.Columns.Add("ID");
            dtdata.Columns.Add("BNAME");
            dtdata.Columns.Add("DAYS");
            dtdata.Columns.Add("ZCDAYS");
            dtdata.Columns.Add("YCDAYS");
            if (dt!=null && dt.Rows.Count>0)
            {
                for (int i=0;i<dt.Rows.Count;i++) 
                {
                    DataRow dr=dtdata.NewRow();
                    dr["ID"] = i+1;
                    dr["BNAME"] = dt.Rows[i]["username"].ToString();
                    dr["DAYS"] = dt.Rows[i]["Days"].ToString();
                    dr["ZCDAYS"] = dt.Rows[i]["WorkDays"].ToString();
                    // Both values go through double.Parse under the current culture, so a blank or
                    // non-numeric value throws FormatException.
                    dr["YCDAYS"] = double.Parse(dt.Rows[i]["Days"].ToString()) - double.Parse(dt.Rows[i]["WorkDays"].ToString());
                    dtdata.Rows.Add(dr);
                }
            }
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("业务员");
            row.CreateCell(2).SetCellValue("工作日天数");
            row.CreateCell(3).SetCellValue("工作日考勤正常天数");
            row.CreateCell(4).SetCellValue("工作日异常天数");
            for (int i = 0; i < dtdata.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i+1);
                rowa.CreateCell(1).SetCellValue(dtdata.Rows[i]["BNAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dtdata.Rows[i]["DAYS"].ToString());
                rowa.CreateCell(3).SetCellValue(dtdata.Rows[i]["ZCDAYS"].ToString());
                rowa.CreateCell(4).SetCellValue(dtdata.Rows[i]["YCDAYS"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "考勤统计.xls");
        }
        /// <summary>
        /// 获取周几
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public string Week(string days)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, which is the order of this array, so
            // a Monday date gives 周一. days must be a string DateTime.Parse accepts.
            string[] weekdays = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            int index = Convert.ToInt32(DateTime.Parse(days).DayOfWeek);
            return weekdays[index];
          
        }
        /// <summary>
        /// 获取工作天数
        /// </summary>
        /// <returns></returns>
        public int GetWorkDay() 
        {
            int days = 0;
            // zq is a setting string from the data layer. When it is "0", the method skips the
            // loop and returns 0.
            string zq = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetZHOUQI(DBName);
            if (zq != "0")
            {
                // Year and two-digit month of the current month. imo is the number of days in that
                // month from the UI culture's calendar.
                string[] riqi = DateTime.Now.ToString("yyyy-MM").Split('-');
                int Year = int.Parse(riqi[0]);
                string Month = riqi[1];
                int imo = Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(Year, int.Parse(Month));
                for (int i = 1; i <= imo; i++)
                {
                    // Days are counted one by one only when zq contains a comma. Otherwise every
                    // pass sets days to 1, so the result is 1.
                    if (zq.Contains(","))
                    {
                        string day1 = "";
                        if (i < 10)
                        {
                            // Pads days below 10 with a zero so day1 reads yyyy-MM-dd, as Week and
                            // the date checks expect.
                            day1 = Year + "-" + Month + "-0" + i;
                        }
                        else
                        {
                            day1 = Year + "-" + Month + "-" + i;
                        }
                        string week = Week(day1);
                        // A weekday listed in the schedule counts unless ifdate matches it, and
                        // counts once more if ifdatejiaban matches it. A weekday outside the
                        // schedule counts only when ifdatejiaban matches.
                        if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifweeks(week, DBName))
                        {
                            if (!WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifdate(day1, DBName))
                            {
                                days = days + 1;
                            }
                            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifdatejiaban(day1, DBName))
                            {
                                days = days + 1;
                            }
                        }
                        else if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ifdatejiaban(day1, DBName))
                        {
                            days = days + 1;
                        }
                    }
                    else
                    {
                        days = 1; 
                    }
                }
            }
            return days;
        }

        /// <summary>
        /// 客户卡单页面
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerCard()
        {
            // The customer card page opens with today as both ends of the date range.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            return View();
        }
        /// <summary>
        /// 客户卡单查询
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid"></param>
        /// <param name="loginid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetCustomerCard(string begindate,string enddate,string btypeid,
                                            string loginid, int pageSize, int page) 
        {
            try
            {
                int totalCount = 0;
                // Paged customer cards filtered by date range, customer and login user. totalCount
                // comes back through ref.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerCard(begindate, enddate, btypeid, loginid, pageSize, page,
                                                                     ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the customer card statistics page. Its data comes from GetCustomerCardStat.
        /// </summary>
        public ActionResult CustomerCardStat() 
        {
            return View();
        }

        /// <summary>
        /// Builds its SQL condition from the optional customer, login and date filters. Each
        /// fragment starts with " and " and doubles any single quotes.
        /// </summary>
        public ActionResult GetCustomerCardStat(string btypeid, string loginid, string begindate, string enddate) 
        {
            // dtTable is filled through ref along with the returned table. Only the returned table
            // is sent here.
            DataTable dtTable = new DataTable();
            string sWhere = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                sWhere = "  and  billindex.btypeid='" + btypeid.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sWhere = sWhere + "  and  billindex.loginid='" + loginid.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // CAST(billindex.date as date) drops the time part, so both date bounds compare
                // whole days and include the end days.
                sWhere = sWhere + " and CAST(billindex.date as date)>='" + begindate.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sWhere = sWhere + " and CAST(billindex.date as date)<='" + enddate.Replace("'", "''") + "' ";
            }
            DataTable dtcount = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerCardStat(sWhere, ref dtTable, DBName);
            string json = DataToJson.ToJson(dtcount);
            // The JSON text built above is handed to Json, so the response is a JSON string whose
            // content is JSON.
            return Json(json);

        }

        /// <summary>
        /// Exports the same statistics as GetCustomerCardStat and builds the same SQL condition
        /// from the same optional filters.
        /// </summary>
        public FileResult GetExcelCustomerCardStat(string btypeid, string loginid, string begindate, string enddate)
        {
            // exceldt is filled through ref. Its ptypename values label extra header columns from
            // index 5 onward, after the five fixed headers.
            DataTable exceldt = new DataTable();
            string sWhere = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                sWhere = "  and  billindex.btypeid='" + btypeid.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sWhere = sWhere + "  and  billindex.loginid='" + loginid.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                sWhere = sWhere + " and CAST(billindex.date as date)>='" + begindate.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sWhere = sWhere + " and CAST(billindex.date as date)<='" + enddate.Replace("'", "''") + "' ";
            }
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerCardStat(sWhere, ref exceldt, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("客户名称");
            row.CreateCell(2).SetCellValue("地址");
            row.CreateCell(3).SetCellValue("联系人");
            row.CreateCell(4).SetCellValue("电话");
            for (int i = 0; i < exceldt.Rows.Count; i++)
            {
                row.CreateCell(5 + i).SetCellValue(exceldt.Rows[i]["ptypename"].ToString());
            }
            // Each data row gets a 1-based counter in column 0, and dt's columns shift right by
            // one. dt's first four columns land under the fixed headers, then one column per
            // product type.
            DataRow[] rows = dt.Select();
            int columscount = dt.Columns.Count;
            int count = 0;
            foreach (DataRow rowdata in rows)
            {
                count = count + 1;
                IRow rowa = sheet.CreateRow(count);
                rowa.CreateCell(0).SetCellValue(count);
                for (int i = 0; i < columscount; i++)
                {
                    rowa.CreateCell(i + 1).SetCellValue(rowdata[i].ToString());
                }
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户卡单.xls");
        }
        /// <summary>
        /// 导出客户卡单
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="btypeid"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public FileResult GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid)
        {
            // Exports every matching card header without paging. Columns are taken from the data
            // layer's DATE, USERCODE, BFULLNAME, EFULLNAME, LOGINNAME and COMMENT fields.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetExcelCustomerCard(begindate, enddate,
                                                                 btypeid, loginid, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("日期");
            row.CreateCell(2).SetCellValue("客户编号");
            row.CreateCell(3).SetCellValue("客户名");
            row.CreateCell(4).SetCellValue("业务员");
            row.CreateCell(5).SetCellValue("制单人");
            row.CreateCell(6).SetCellValue("备注");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["DATE"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["USERCODE"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["BFULLNAME"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["EFULLNAME"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["LOGINNAME"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["COMMENT"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户卡单.xls");
        }

        /// <summary>
        /// 客户卡单明细查询
        /// </summary>
        /// <returns></returns>
        public ActionResult CustomerCardDetails() 
        {
            return View();
        }
        /// <summary>
        /// 客户卡单明细EXTGRID
        /// </summary>
        /// <param name="billnumberid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetDetails(string billnumberid, int pageSize, int page)
        {
            try
            {
                int totalCount = 0;
                // Paged detail lines for one card, keyed by billnumberid. totalCount comes back
                // through ref.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetDetails(billnumberid, pageSize, page,
                                                                 ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }

        }
        /// <summary>
        /// 标准打卡页面
        /// </summary>
        /// <returns></returns>
        public ActionResult PunchList() 
        {
            // The punch list page opens with today as both ends of the date range.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            return View();
        }
        /// <summary>
        /// 获取签到列表
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetUserKaoQin(string loginid, string aStrDate, string aEndDate, int pageSize, int page)
        {
            // Newest first: by date, then sign-in time, then sign-out time. The order clause is
            // passed to the data layer as text.
            string sOrder = " order by QDate desc, SignInTimer desc,SignOutTimer desc ";
            int mcount = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPunchListByUser(loginid, aStrDate, 
                                                        aEndDate, "1", pageSize, page, ref mcount, sOrder, DBName);
            
            // Serialized with Json.NET as dTable, Total and Result, the same shape the other
            // in-memory grids return.
            AjaxTableResult<object> dTable = new AjaxTableResult<object>();
            dTable.dTable = dt;
            dTable.Total = mcount;
            dTable.Result = true;
            return Content(JsonConvert.SerializeObject(dTable));
        }
        /// <summary>
        /// 打卡清单导出
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="aStrDate"></param>
        /// <param name="aEndDate"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelUserKaoQin(string loginid, string aStrDate, string aEndDate, int pageSize, int page) 
        {
            string sOrder = " order by QDate desc, SignInTimer desc,SignOutTimer desc ";
            // The export calls the data layer's unpaged method with the same ordering and the same
            // fixed argument as the grid.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetExcelPunchListByUser(loginid, aStrDate,
                                                                      aEndDate, "1", sOrder, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("姓名");
            row.CreateCell(2).SetCellValue("日期");
            row.CreateCell(3).SetCellValue("签到时间");
            row.CreateCell(4).SetCellValue("签到状态");
            row.CreateCell(5).SetCellValue("签到地点");
            row.CreateCell(6).SetCellValue("签到说明");
            row.CreateCell(7).SetCellValue("签退时间");
            row.CreateCell(8).SetCellValue("签退状态");
            row.CreateCell(9).SetCellValue("签退地点");
            row.CreateCell(10).SetCellValue("签退说明");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["FULLNAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["QDATE"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["SIGNINTIMER"].ToString());
                // Sign-in state codes become labels: empty means not signed in, 0 normal, 1 late,
                // 2 half a day absent, 3 a full day absent. Any other value is written as it is.
                string QType = dt.Rows[i]["SignInState"].ToString();
                if (QType == null || QType == "") { QType = " 未签到"; }
                if (QType == "1") { QType = " 迟到"; }
                if (QType == "0") { QType = " 正常"; }
                if (QType == "2") { QType = " 旷工半天"; }
                if (QType == "3") { QType = " 旷工一天"; }
                rowa.CreateCell(4).SetCellValue( QType);
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["QINADDRESS"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["SIGNINSAY"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["SIGNOUTTIMER"].ToString());
                // Sign-out uses the same codes, except that 1 means leaving early. An empty state
                // gets the same not-signed label as sign-in.
                string QOutType = dt.Rows[i]["SignOutState"].ToString();
                if (QOutType == null || QOutType == "") { QOutType = " 未签到"; }
                if (QOutType == "1") { QOutType = " 早退"; }
                if (QOutType == "0") { QOutType = " 正常"; }
                if (QOutType == "2") { QOutType = " 旷工半天"; }
                if (QOutType == "3") { QOutType = " 旷工一天"; }
                rowa.CreateCell(8).SetCellValue(QOutType);
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["QOUTADDRESS"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["SIGNOUTSAY"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "打卡清单.xls");
        }
        /// <summary>
        /// 绑定业务员
        /// </summary>
        /// <returns></returns>
        public ActionResult DdlUser()
        {
            // Unlike the other dropdown builders, this one adds no blank first option. Values come
            // from LoginID and text from LoginName.
            DataTable dtuser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetUserDataTable(DBName);
            string strHTML = string.Empty;
            foreach (DataRow row in dtuser.Rows)
            {
                strHTML += string.Format("<option value='{0}'>{1}</option>", HttpUtility.HtmlEncode(row["LoginID"].ToString()), HttpUtility.HtmlEncode(row["LoginName"].ToString()));
            }
            return Content(strHTML);
        }
        /// <summary>
        /// 获取照片信息
        /// </summary>
        /// <param name="loginID"></param>
        /// <param name="aQDate"></param>
        /// <param name="aFlag"></param>
        /// <returns></returns>
        public ActionResult InOutImg(string loginID, string aQDate, string aFlag) 
        {
            // aFlag is passed through with the login ID and date. The matching sign-in or sign-out
            // pictures come back in picture JSON form.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetInOutImg(loginID, aQDate, aFlag,DBName);
            return Content(DataToJson.DataTableToPicJson(dt));
        }

        /// <summary>
        /// 客户商品库存量预警查询
        /// </summary>
        /// <returns></returns>
        public ActionResult CusPtypeStockcs() 
        {
            // The stock warning page opens with today as both ends of the date range.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            return View();
        }
        /// <summary>
        /// 加载客户商品库存跟踪表
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="cusid"></param>
        /// <param name="empid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetPtypeStock(string StartTime,string EndTime,string cusid,string empid,int pageSize,int page) 
        {
            try
            {
                int totalCount = 0;
                // Paged stock tracking rows filtered by time range, customer and salesman.
                // totalCount comes back through ref.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeStock(StartTime, EndTime, cusid,
                                                                 empid, pageSize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 导出单据头
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="cusid"></param>
        /// <param name="empid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page) 
        {
            int totalCount = 0;
            // Exports only the requested page. The upper and lower limit differences come from the
            // data layer's MAXCHA and MINCHA columns.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeStock(StartTime, EndTime, cusid,
                                                                empid, pageSize, page, ref totalCount, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("日期");
            row.CreateCell(2).SetCellValue("业务员");
            row.CreateCell(3).SetCellValue("客户");
            row.CreateCell(4).SetCellValue("商品编号");
            row.CreateCell(5).SetCellValue("商品名");
            row.CreateCell(6).SetCellValue("单位");
            row.CreateCell(7).SetCellValue("库存量");
            row.CreateCell(8).SetCellValue("上限");
            row.CreateCell(9).SetCellValue("上限差额");
            row.CreateCell(10).SetCellValue("下限");
            row.CreateCell(11).SetCellValue("下限差额");
            row.CreateCell(12).SetCellValue("备注");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["BILLDATE"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["LOGINNAME"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["BFULLNAME"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["USERCODE"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["PFULLNAME"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["UNITNAME"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["QTY"].ToString());
                rowa.CreateCell(8).SetCellValue(dt.Rows[i]["MAXLIMIT"].ToString());
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["MAXCHA"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["MINLIMIT"].ToString());
                rowa.CreateCell(11).SetCellValue(dt.Rows[i]["MINCHA"].ToString());
                rowa.CreateCell(12).SetCellValue(dt.Rows[i]["COMMENT"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户商品库存量.xls");
        }
        /// <summary>
        /// 客户商品预警值设置
        /// </summary>
        /// <returns></returns>
        public ActionResult CusPtypeAlarmSet() 
        {
            // Calls DelPtypeAlarmSetNull on every load of the settings page, before the view
            // renders.
            WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPtypeAlarmSetNull(DBName);
            return View();
        }
        /// <summary>
        /// 加载客户商品预警值设置数据列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="ptypeid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetCusPtypeAlarmSet(string btypeid,string ptypeid, int pageSize, int page) 
        {
            // With no customer chosen, the view is returned instead of grid JSON.
            if (string.IsNullOrEmpty(btypeid)) 
            {
                return View();
            }
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCusPtypeAlarmSet(btypeid, ptypeid, DBName);
            DataTable dtdata = dt.Clone();
            // page is used as a zero-based row offset, not a page number. page 20 with pageSize 10
            // copies rows 20–29, and Total is the full row count.
            for (int i = page; i < page + pageSize && i < dt.Rows.Count; i++)
            {
                dtdata.Rows.Add(dt.Rows[i].ItemArray);
            }
            AjaxTableResult<object> dTable = new AjaxTableResult<object>();
            dTable.dTable = dtdata;
            dTable.Result = true;
            dTable.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(dTable));
        }
        /// <summary>
        /// 设置客户商品预警值
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldValue2"></param>
        /// <param name="type"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public ActionResult UpdatePtypeAlarmSetValue(string ptypeid,string fieldValue,string fieldValue2,string type,string billnumberid) 
        {
            // Answers ok when the data layer reports at least one affected row, and err for zero
            // or fewer.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).UpdatePtypeAlarmSetValue(ptypeid, fieldValue, fieldValue2, type,billnumberid, DBName) > 0)
            {
                return Content("ok");
            }
            else
            {
                return Content("err");  
            }
        }
        /// <summary>
        /// 按客户加载商品预警值列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetAlarmSetByPtype(string btypeid, int pageSize, int page)
        {
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPtypeById(btypeid, DBName);
            DataTable dtdata = dt.Clone();
            // Pages in memory with page used as a row offset, the same way as GetCusPtypeAlarmSet.
            for (int i = page; i < page + pageSize && i < dt.Rows.Count; i++)
            {
                dtdata.Rows.Add(dt.Rows[i].ItemArray);
            }
            AjaxTableResult<object> dTable = new AjaxTableResult<object>();
            dTable.dTable = dtdata;
            dTable.Result = true;
            dTable.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(dTable));
        }
        /// <summary>
        /// 客户商品预警值设置检查
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public ActionResult CheckCusPtypeAlarmSet(string btypeid) 
        {
            // Every row returned is treated as an incomplete setting.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).CheckCusPtypeAlarmSet(btypeid, DBName);
            string isNull = string.Empty;
            if (dt.Rows.Count > 0) 
            {
                for (int i = 0; i < dt.Rows.Count; i++) 
                {
                    isNull = isNull + dt.Rows[i]["fullname"].ToString() + ",";
                }
                // Cuts the trailing comma. With rows A and B the reply is "A,B" followed by the
                // incomplete-settings message. With no rows the success message is sent.
                isNull = isNull.Remove(isNull.Length - 1, 1);
            }
            if (!string.IsNullOrEmpty(isNull))
            {
                return Content(isNull + "设置不完整，请完善！");
            }
            return Content("保存成功！");
        }
        /// <summary>
        /// 删除客户预警商品
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public ActionResult DelCusPtypeAlarmSet(string btypeid,string billnumberid) 
        {
            // Removes the warning product for this customer and bill, answering ok or err.
            if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelCusPtypeAlarmSet(btypeid, billnumberid, DBName))
            {
                return Content("ok");
            }
            else
            {
                return Content("err");
            }
        }
        /// <summary>
        /// 客户照片签到统计
        /// </summary>
        /// <returns></returns>
        public ActionResult CusSignimageCountcs() 
        {
            // The customer photo sign-in page opens with today as both ends of the date range.
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            return View();
        }
        /// <summary>
        /// 加载客户照片签到统计
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="customerId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="flag"></param>
        /// <param name="chk1"></param>
        /// <param name="chk2"></param>
        /// <returns></returns>
        public ActionResult GetCusSignimageCountList(string stardate, string enddate, string customerId, int pagesize, int page, 
                                                     string flag, string chk1, string chk2,string type) 
        {
            try
            {
                // A missing flag is derived here. It becomes 1 when no customer is given or type
                // is "down". Otherwise it becomes 0, and the customer id is kept in ViewBag and
                // TempData.
                if (string.IsNullOrEmpty(flag))
                {
                    if (string.IsNullOrEmpty(customerId) || type=="down")
                    {
                        flag = "1";
                    }
                    else 
                    {
                        flag = "0";
                        ViewBag.hidBtypeid = customerId;
                        TempData["hidBtypeid"] = customerId;
                    }
                }
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCusSignimageCountList(stardate, enddate, customerId, flag, chk1, chk2, DBName);
               
                // The full table is stored in TempData so that GetExcelCusSignimageCountList can
                // export it without another query. The export therefore relies on this action
                // running first.
                TempData["dt"] = dt;
                DataTable dtdata = dt.Clone();
                AjaxTableResult<object> dTable = new AjaxTableResult<object>();
                // In-memory paging with page as a row offset. Total is the full row count.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dtdata.Rows.Add(dt.Rows[i].ItemArray);
                }
                dTable.dTable = dtdata;
                dTable.Result = true;
                dTable.Total = dt.Rows.Count;
                return Content(JsonConvert.SerializeObject(dTable));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 客户照片签到统计导出
        /// </summary>
        /// <returns></returns>
        public FileResult GetExcelCusSignimageCountList(string stardate, string enddate) 
        {
            // Reads the table stored by GetCusSignimageCountList. TempData entries are removed
            // once read, so a second export without a new search gets null and throws when Rows is
            // read.
            DataTable dt = (DataTable)TempData["dt"];
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("客户");
            row.CreateCell(2).SetCellValue("线路编号");
            row.CreateCell(3).SetCellValue("线路名称");
            row.CreateCell(4).SetCellValue("业务员");
            row.CreateCell(5).SetCellValue("签到数");
            row.CreateCell(6).SetCellValue("照片数");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["BNAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["LCODE"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["LNAME"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["LOGINNAME"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["SIGNCOUNT"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["IMAGECOUNT"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户照片签到汇总.xls");
        }

        public ActionResult GetTopCusSignimageCountList(string stardate, string enddate, string customerId, int pagesize, int page,
                                                     string chk1, string chk2) 
        {
            // Runs the same query as GetCusSignimageCountList. Here flag always follows
            // customerId, and nothing is stored in TempData.
            string flag = string.Empty;
            if (string.IsNullOrEmpty(customerId))
            {
                flag = "1";
            }
            else
            {
                flag = "0";
                ViewBag.hidBtypeid = customerId;
            }
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCusSignimageCountList(stardate, enddate, customerId, flag, chk1, chk2, DBName);
            DataTable dtdata = dt.Clone();
            AjaxTableResult<object> dTable = new AjaxTableResult<object>();
            // In-memory paging with page as a row offset, the same as the other signimage list.
            for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
            {
                dtdata.Rows.Add(dt.Rows[i].ItemArray);
            }
            dTable.dTable = dtdata;
            dTable.Result = true;
            dTable.Total = dt.Rows.Count;
            return Content(JsonConvert.SerializeObject(dTable));
        }
        /// <summary>
        /// 业务拜访行程页面
        /// </summary>
        /// <returns></returns>
        public ActionResult ServiceVisitSchedule() 
        {
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            // Fills the visit schedule page with today's range and the salesman list.
            ViewBag.ddluser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            return View();
        }
        /// <summary>
        /// 获取业务行程数据
        /// </summary>
        /// <param name="EtypeId"></param>
        /// <param name="customerId"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetBtypeSignList(string EtypeId, string customerId, string stardate, string enddate, int pagesize, int page,string maxAccuracy,
                                              string minAccuracy) 
        {
            try
            {
                int totalCount = 0;
                // The signed-in user's LoginId is passed before the filters. In this call page
                // comes before pagesize, and the accuracy bounds come after DBName.
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBtypeSignList(LoginId, EtypeId, customerId, stardate,
                                                                     enddate, page, pagesize, ref totalCount, DBName, 
                                                                     maxAccuracy, minAccuracy);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="EtypeId"></param>
        /// <param name="customerId"></param>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelBtypeSignList(string EtypeId, string customerId, string stardate, string enddate, int pagesize, int page, 
                                                string maxAccuracy, string minAccuracy) 
        {
            int totalCount = 0;
            // Exports the page chosen by page and pagesize with the same filters, including the
            // accuracy bounds.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetBtypeSignList(LoginId, EtypeId, customerId, stardate,
                                                                     enddate, page, pagesize, ref totalCount, DBName, 
                                                                     maxAccuracy, minAccuracy);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("线路名称");
            row.CreateCell(2).SetCellValue("客户名称");
            row.CreateCell(3).SetCellValue("客户地址");
            row.CreateCell(4).SetCellValue("业务员");
            row.CreateCell(5).SetCellValue("偏离差(米)");
            row.CreateCell(6).SetCellValue("到店地址");
            row.CreateCell(7).SetCellValue("到店时间");
            row.CreateCell(8).SetCellValue("离店时间");
            row.CreateCell(9).SetCellValue("服务时间");
            row.CreateCell(10).SetCellValue("在途时间");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["LNAME"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["BNAME"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["ADDRESS"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["ENAME"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["ACCURACY"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["BFADDRESS"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["TIME"].ToString());
                rowa.CreateCell(8).SetCellValue(dt.Rows[i]["ENDTIME"].ToString());
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["INTIME"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["OUTTIME"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "业务拜访行程.xls");
        }
        /// <summary>
        /// 显示高德地图
        /// </summary>
        /// <returns></returns>
        public ActionResult DisplayMap() 
        {
            return View();
        }
        /// <summary>
        /// 获取客户GPS信息
        /// </summary>
        /// <param name="parid"></param>
        /// <returns></returns>
        public ActionResult GetCustomerAdds(string parid) 
        {
            // Returns the customer location rows from the single-argument ToJson, with no total.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetCustomerAdds(parid, DBName);
            string json = DataToJson.ToJson(dt);
            return Content(json); 
        }

        /// <summary>
        /// 2014-08-09 销售变价统计页面
        /// </summary>
        /// <returns></returns>
        public ActionResult SaleReportPriceList()
        {
            ViewBag.pmStartDate = strDate;
            ViewBag.pmEndDate = endDate;
            // Fills the price-change page with today's range and the salesman list.
            ViewBag.ddluser = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetLoginUserList(DBName);
            return View();
        }

        /// <summary>
        /// 2014-08-09 变价查看是否已核对
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public ActionResult IsCheckReport(string billid)
        {
            try
            {
                // The reply text says the operation succeeded or failed, following the data
                // layer's boolean. An exception returns its own text.
                if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).IsCheckReport(billid, DBName))
                {
                    return Content("操作成功！");
                }
                else
                {
                    return Content("操作失败！");
                }
            }
            catch (Exception ex) 
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 2014-08-09 获取销售变价统计信息
        /// </summary>
        /// <param name="stardate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="userid">业务员</param>
        /// <param name="btypeId">往来单位</param>
        /// <param name="pagesize">页码大小</param>
        /// <param name="page">页码</param>
        /// <returns></returns>
        public ActionResult GetSaleReportPriceList(string stardate,string enddate,string userid,string btypeId,
                                                   int pagesize,int page) 
        {
            // The client can send the literal text "undefined" when no salesman is chosen. It is
            // treated as no salesman filter.
            if (userid == "undefined")
            {
                userid = "";
            }
            try
            {
                int totalCount = 0;
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSaleReportPriceList(stardate, enddate, userid,
                                                                      btypeId, pagesize, page, ref totalCount, DBName);
                string json = DataToJson.ToJson(dt, totalCount);
                return Content(json);
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 2014-08-11 导出销售变价
        /// </summary>
        /// <param name="stardate"></param>
        /// <param name="enddate"></param>
        /// <param name="userid"></param>
        /// <param name="btypeId"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public FileResult GetExcelSaleReportPriceList(string stardate, string enddate, string userid, string btypeId,
                                                   int pagesize, int page) 
        {
            // Same "undefined" handling as the grid action, so the export matches what the grid
            // showed.
            if (userid == "undefined")
            {
                userid = "";
            }
            int totalCount = 0;
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSaleReportPriceList(stardate, enddate, userid,
                                                                   btypeId, pagesize, page, ref totalCount, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("单据日期");
            row.CreateCell(2).SetCellValue("单据编号");
            row.CreateCell(3).SetCellValue("单据类型");
            row.CreateCell(4).SetCellValue("往来单位");
            row.CreateCell(5).SetCellValue("业务员");
            row.CreateCell(6).SetCellValue("仓库");
            row.CreateCell(7).SetCellValue("合计金额");
            row.CreateCell(8).SetCellValue("原价金额");
            row.CreateCell(9).SetCellValue("变价差额");
            row.CreateCell(10).SetCellValue("收款金额");
            row.CreateCell(11).SetCellValue("附加说明");
            row.CreateCell(12).SetCellValue("是否核对");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["BillDate"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["BillCode"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["BillName"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["BFullName"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["EFullName"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["KFullname"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["SaleTotal"].ToString());
                rowa.CreateCell(8).SetCellValue(dt.Rows[i]["NewTotal"].ToString());
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["Total"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["TotalMoney"].ToString());
                rowa.CreateCell(11).SetCellValue(dt.Rows[i]["Comment"].ToString());
                // State "1" is written as 是 (checked). Any other value, including empty, is
                // written as 否.
                if (dt.Rows[i]["State"].ToString() == "1")
                {
                    rowa.CreateCell(12).SetCellValue("是");
                }
                else
                {
                    rowa.CreateCell(12).SetCellValue("否");
                }
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户变价销售表.xls");
        }

        /// <summary>
        /// 2014-08-12  客户变价销售详情页面
        /// </summary>
        /// <returns></returns>
        public ActionResult SaleReportPriceDetail() 
        {
            return View();
        }

        /// <summary>
        /// 2014-08-12  客户变价销售详情列表
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public ActionResult GetSaleReportPriceDetail(string billid, int pagesize, int page) 
        {
            try
            {
                DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSaleReportPriceDetail(billid, DBName);
                DataTable dtdata = dt.Clone();
                AjaxTableResult<object> dTable = new AjaxTableResult<object>();
                // The data layer returns all lines of the bill. They are paged here with page as a
                // row offset, and Total is the full line count.
                for (int i = page; i < page + pagesize && i < dt.Rows.Count; i++)
                {
                    dtdata.Rows.Add(dt.Rows[i].ItemArray);
                }
                dTable.dTable = dtdata;
                dTable.Result = true;
                dTable.Total = dt.Rows.Count;
                return Content(JsonConvert.SerializeObject(dTable));
            }
            catch (Exception ex)
            {
                return Content(ex.ToString());
            }
        }

        /// <summary>
        /// 2014-08-24 导出销售变价详情
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public FileResult GetExcelSaleReportPriceDetail(string billid) 
        {
            // Exports every detail line of the bill without paging. Sales, original-price and
            // difference amounts are taken as they come.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSaleReportPriceDetail(billid, DBName);
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow row = sheet.CreateRow(0);
            row.CreateCell(0).SetCellValue("序号");
            row.CreateCell(1).SetCellValue("商品编号");
            row.CreateCell(2).SetCellValue("商品名称");
            row.CreateCell(3).SetCellValue("规格");
            row.CreateCell(4).SetCellValue("型号");
            row.CreateCell(5).SetCellValue("单位");
            row.CreateCell(6).SetCellValue("数量");
            row.CreateCell(7).SetCellValue("单价");
            row.CreateCell(8).SetCellValue("折扣");
            row.CreateCell(9).SetCellValue("销售金额");
            row.CreateCell(10).SetCellValue("原价金额");
            row.CreateCell(11).SetCellValue("变价差额");
            row.CreateCell(12).SetCellValue("备注");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                IRow rowa = sheet.CreateRow(i + 1);
                rowa.CreateCell(0).SetCellValue(i + 1);
                rowa.CreateCell(1).SetCellValue(dt.Rows[i]["UserCode"].ToString());
                rowa.CreateCell(2).SetCellValue(dt.Rows[i]["FullName"].ToString());
                rowa.CreateCell(3).SetCellValue(dt.Rows[i]["Standard"].ToString());
                rowa.CreateCell(4).SetCellValue(dt.Rows[i]["Type"].ToString());
                rowa.CreateCell(5).SetCellValue(dt.Rows[i]["UnitName"].ToString());
                rowa.CreateCell(6).SetCellValue(dt.Rows[i]["SaleQty"].ToString());
                rowa.CreateCell(7).SetCellValue(dt.Rows[i]["SalePrice"].ToString());
                rowa.CreateCell(8).SetCellValue(dt.Rows[i]["DiscountPrice"].ToString());
                rowa.CreateCell(9).SetCellValue(dt.Rows[i]["SaleTotal"].ToString());
                rowa.CreateCell(10).SetCellValue(dt.Rows[i]["NewTotal"].ToString());
                rowa.CreateCell(11).SetCellValue(dt.Rows[i]["Total"].ToString());
                rowa.CreateCell(12).SetCellValue(dt.Rows[i]["Comment"].ToString());
            }
            MemoryStream ms = new MemoryStream();
            book.Write(ms);
            ms.Seek(0, SeekOrigin.Begin);
            return File(ms, "application/vnd.ms-excel", "客户变价销售详情表.xls");
        }
    }
}
