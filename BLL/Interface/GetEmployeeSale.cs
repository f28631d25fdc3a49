/*
 * Loads an employee sales summary through the edition's phone interface and returns one page of it
 * as GetEmployeeSalee objects. GetList passes the filters to the interface, takes the whole table,
 * then copies only the rows of the page given by CountNub. It uses the same window as the other
 * paged reports here: 18 rows on page 1 and 20 rows on each later page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetEmployeeSale
    {

        public class GetEmployeeSalee
        {
            public string STypeID { get; set; }
            //员工内码
            public string ETypeID_ { get; set; }
            //上级类内码
            public string ParID_ { get; set; }
            //后代数
            public string Sonnum { get; set; }
            //员工代码
            public string ETypeCode { get; set; }
            //员工名称
            public string ETypeName { get; set; }
            //单位
            public string Unit { get; set; }
            //总数
            public string Qty { get; set; }
            //金额
            public string Price { get; set; }
            public string Total { get; set; }
            //毛利
            public string MTotal { get; set; }
        }

        /// <summary>
        /// The filters go to the interface in its own order, with KTypeID_ ahead of PTypeID_,
        /// ETypeID and BTypeID_. A new filter must match the interface's order, not the order of
        /// this method's parameters.
        /// </summary>
        public List<GetEmployeeSalee> GetList(string EditionName, string SortID, string STypeID_, string BeginDate, string EndDate,
            string PTypeID_,
             string ETypeID, string BTypeID_, string KTypeID_, string CountNub, string UserId,int j, string PNum, string BNum, string KNum,
            string ENum, string DbName)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetEmployeeSalee> idList = new List<GetEmployeeSalee>();
            DataTable dr = new DataTable();
            dr = userInterface.GetEmployeeSale(DbName, SortID, STypeID_, BeginDate, EndDate, KTypeID_, PTypeID_, ETypeID, BTypeID_,
                UserId,
                "1",
                "1",
                "1", j, "1");
            int n = dr.Rows.Count;
            if (!dr.Columns.Contains("STypeID"))
            {
                dr.Columns.Add("STypeID", typeof(string));
            }
            int int_CountNub = int.Parse(CountNub);
            // The page end is named j1 because j is already the parameter passed to the interface.
            // Page 1 is rows 0 to 17, and page p above 1 is rows 20p-22 to 20p-3, e.g. page 2 is
            // rows 18 to 37.
            int i, j1;
            if (int_CountNub == 1)
            {
                i = 0;
                j1 = 18;
            }
            else
            {
                i = 20 * (int_CountNub - 1) - 1 - 1;
               j1 = 20 * int_CountNub - 1 - 1;
            }
            // A non-numeric CountNub makes int.Parse throw, and a start at or past the row count
            // yields an empty list.
            if (i > n)
            {
                return idList;
            }
            // The end is clamped to the row count so the last page can be short without reading
            // past the table.
            if (j1 > n)
            {
                j1 = n;
            }

            for (int k = i; k < j1; k++)
            {
              
                // ParID_ is read from the column ParID, not ParID_. STypeID and Unit are always
                // set to empty strings, whatever the table holds.
                idList.Add(new GetEmployeeSalee
                {
                    ETypeID_ =dr.Rows[k]["ETypeID_"].ToString().Trim(),
                    ParID_ = dr.Rows[k]["ParID"].ToString().Trim(),
                    Sonnum = dr.Rows[k]["Sonnum"].ToString().Trim(),
                    ETypeCode = dr.Rows[k]["ETypeCode"].ToString().Trim(),
                    ETypeName = dr.Rows[k]["ETypeName"].ToString().Trim(),
                    STypeID = "",
                    Unit = "",
                    Qty = dr.Rows[k]["Qty"].ToString().Trim(),
                    Price = dr.Rows[k]["Price"].ToString().Trim(),
                    Total = dr.Rows[k]["Total"].ToString().Trim(),
                    MTotal = dr.Rows[k]["MTotal"].ToString().Trim(),
                }
                    );

            }
            return idList;
        }
    }
}
