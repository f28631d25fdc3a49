/*
 * Fetches a cost report table through the phone interface picked by edition name and turns one
 * page of its rows into GetCostReportt objects. GetList takes the whole table from the interface,
 * works out a row window from the page number in CountNub, and copies only those rows as trimmed
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetCostReport
    {
        /// <summary>
        /// One cost report row, with every value kept as a trimmed string.
        /// </summary>
        public class GetCostReportt
        {
            //费用属性编号
            public string ATypeID_ { get; set; }
            //费用属性代号
            public string UserCode { get; set; }
            //费用属性名称
            public string ATypeName { get; set; }
            //上级费用属性内码
            public string ParID_ { get; set; }
            //后代数
            public string Sonnum { get; set; }
            //合计
            public string Total { get; set; }
        }

        /// <summary>
        /// CountNub must parse as an int, or int.Parse throws a FormatException.
        /// </summary>
        public List<GetCostReportt> GetList(string DbName,string editionname, string STypeid,
             string StartTime, string EndTime,
            string Etypeid_,
             string ATypeID_, string CountNub, string loginid)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GetCostReportt> idList = new List<GetCostReportt>();
            DataTable dr = new DataTable();
            dr = null;
            dr = userInterface.GetCostReport(DbName, STypeid,
              StartTime, EndTime, 
             Etypeid_, 
              ATypeID_, loginid).Copy();
            int n = dr.Rows.Count;
            int int_CountNub = int.Parse(CountNub);
            int i, j;
            // Page 1 covers rows 0 to 17 (18 rows), and page p above 1 covers rows 20p-22 to
            // 20p-3, so page 2 is rows 18 to 37 and page 3 is rows 38 to 57, each following the
            // one before without gap or overlap.
            if (int_CountNub == 1)
            {
                i = 0;
                j = 18;
            }
            else
            {
                i = 20 * (int_CountNub - 1) - 1 - 1;
                j = 20 * int_CountNub - 1 - 1;
            }
            // A start at or past the row count leaves the loop empty, so the caller gets an empty
            // list.
            if (i > n)
            {
                return idList;
            }
            // Clamping the end to the row count keeps a short last page, e.g. 45 rows on page 3
            // yields rows 38 to 44.
            if (j > n)
            {
                j = n;
            }

            for (int k = i; k < j; k++)
            {
                idList.Add(new GetCostReportt
                {
                    ATypeID_ = dr.Rows[k]["ATypeID_"].ToString().Trim(),
                    UserCode = dr.Rows[k]["UserCode"].ToString().Trim(),
                    ATypeName = dr.Rows[k]["ATypeName"].ToString().Trim(),
                    ParID_ = dr.Rows[k]["ParID_"].ToString().Trim(),
                    Sonnum = dr.Rows[k]["Sonnum"].ToString().Trim(),
                    Total = dr.Rows[k]["Total"].ToString().Trim()
                });
            }
            return idList;
        }
    }
}
