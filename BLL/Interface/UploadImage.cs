/*
 * Returns one page of gallery photo records. It fetches all rows matching the date range,
 * imagetype, userid, btypeid and sortid filters from the edition-specific interface. It then takes
 * the rows for the requested page and maps them to GetPhotoListData objects of trimmed strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using Model;
namespace BLL.Interface
{
    /// <summary>
    /// 图库
    /// </summary>
    public class UploadImage : BaseInterfaceBLL
    {
        public List<GetPhotoListData> GetPhotoList(string EditionName, string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid, string CountNub)
        {
            List<GetPhotoListData> timinglist = new List<GetPhotoListData>();
            BasePhoneInterface interfaces = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
              DataTable GetSalesRoutingLine = new DataTable();
              GetSalesRoutingLine = interfaces.GetPhotoList(DbName, bdate, edate, imagetype, userid, btypeid, sortid);
            int jshshu = GetSalesRoutingLine.Rows.Count;
            // CountNub must be integer text, otherwise int.Parse throws before any row is read.
            int CountNubb = int.Parse(CountNub);
            int strNub;int endNub;
            // Page 1 covers rows 0 to 17 (18 rows). Page n above 1 starts at 20(n-1)-2 and stops
            // before 20n-2. So page 2 covers rows 18 to 37 and page 3 covers rows 38 to 57, 20
            // rows each.
            if (CountNubb == 1) { strNub = 0; endNub = 18; }
            else{
                strNub = 20 * (CountNubb - 1) - 1 - 1; endNub = 20 * CountNubb - 1 - 1;
            }
            // A start past the row count returns an empty list. A start equal to the count also
            // yields nothing, because the loop does not run.
            if (strNub > jshshu)
                return timinglist;
            // The end is clamped to the row count, so the last page can be short. For example, 25
            // rows on page 2 give rows 18 to 24.
            if (endNub > jshshu)
                endNub = jshshu;
            for (int j = strNub; j < endNub; j++)
            {
              timinglist.Add(new GetPhotoListData()
                 {
                     BillID = GetSalesRoutingLine.Rows[j]["BillId"].ToString().Trim(),
                     BillDate = GetSalesRoutingLine.Rows[j]["billdate"].ToString().Trim(),
                     Address = GetSalesRoutingLine.Rows[j]["address"].ToString().Trim(),
                     BTypeID = GetSalesRoutingLine.Rows[j]["Btypeid"].ToString().Trim(),
                     BTypeName = GetSalesRoutingLine.Rows[j]["cusname"].ToString().Trim(),
                     ImageTypeID = GetSalesRoutingLine.Rows[j]["ImageTypeID"].ToString().Trim(),
                     ImageTypeName = GetSalesRoutingLine.Rows[j]["Typename"].ToString().Trim(),
                     Times = GetSalesRoutingLine.Rows[j]["Times"].ToString().Trim(),
                     UserID = GetSalesRoutingLine.Rows[j]["etypeid"].ToString().Trim(),
                     UserName = GetSalesRoutingLine.Rows[j]["fullname"].ToString().Trim(),
                     ImageUrl = GetSalesRoutingLine.Rows[j]["ImgIn"].ToString().Trim()
                 }
              );
            }
            return timinglist;
        }
        /// <summary>
        /// Output shape for one photo row. Every value is the trimmed text of one source column.
        /// </summary>
        public class GetPhotoListData
        {
            public string BillID { get; set; }

            public string BillDate { get; set; }

            public string Address { get; set; }

            public string BTypeID { get; set; }

            public string BTypeName { get; set; }

            public string ImageTypeID { get; set; }

            public string ImageTypeName { get; set; }

            public string Times { get; set; }

            public string UserID { get; set; }

            public string UserName { get; set; }

            public string ImageUrl { get; set; }
        }

    }
}
