/*
 * Fetches visit records (times, addresses, mileage, coordinates) from the data layer that
 * EditionName selects and returns one page of them. The single method takes the DataTable that the
 * data layer returns and works out a row range from the page number. It then copies each row in
 * that range into a flat record of trimmed strings.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using Model;

namespace BLL.Interface
{
    public class GetBtypeSignDataBLL
    {
        //获取往来拜访表
        public List<GetTableByDataa> GetTableByData(string DbName,string EditionName,string starttime , string endtime, string EtypeId, string BtypeId, string CountNub, string loginid)
        {
            List<GetTableByDataa> listall = new List<GetTableByDataa>();
            // The table must hold every column read below. A DataRow lookup by a column name the
            // table lacks throws ArgumentException.
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetBtypeSignData(DbName, starttime, endtime, EtypeId, BtypeId, loginid);
            int count = dt.Rows.Count;
            // int.Parse throws if the page number is null or not an integer. Pages are numbered
            // from 1.
            int CountNub1 = int.Parse(CountNub);
            int startCount;
            int endCount;
            // Page 1 is rows 0 to 17 (18 rows). Page n above 1 runs from 20(n-1)-2 up to 20n-2
            // exclusive, so page 2 is rows 18 to 37 and page 3 is rows 38 to 57. Each page follows
            // straight on from the one before.
            if (CountNub1 == 1)
            {
                startCount = 0;
                endCount = 18;
            }
            else
            {
                startCount = 20 * (CountNub1 - 1) - 1 - 1;
                endCount = 20 * CountNub1 - 1 - 1;
            }
            // A start equal to the row count passes this test, but the loop then runs zero times,
            // so both cases give an empty list.
            if (startCount > count)
            {
                return listall;
            }
            // Clamping lets a short last page through: with 25 rows, page 2 returns rows 18 to 24.
            if (endCount > count)
            {
                endCount = count;
            }
            for (int i = startCount; i < endCount; i++)
            {
                // Date and StartTime both come from the Time column, and Distance comes from
                // ACCURACY. DBNull cells become empty strings through ToString.
                listall.Add(new GetTableByDataa()
                {
                    Date = dt.Rows[i]["Time"].ToString().Trim(),
                    LodeName = dt.Rows[i]["LName"].ToString().Trim(),
                    BtypeName = dt.Rows[i]["BName"].ToString().Trim(),
                    LoginName = dt.Rows[i]["EName"].ToString().Trim(),
                    StartTime = dt.Rows[i]["Time"].ToString().Trim(),
                    EndTime = dt.Rows[i]["EndTime"].ToString().Trim(),
                    LeaveAddress = dt.Rows[i]["LeaveAddress"].ToString().Trim(),
                    Mileage = dt.Rows[i]["Mileage"].ToString().Trim(),
                    DayMileage = dt.Rows[i]["DayMileage"].ToString().Trim(),
                    BetweenTime = dt.Rows[i]["BetweenTime"].ToString().Trim(),
                    LoadTime = dt.Rows[i]["LoadTime"].ToString().Trim(),
                    Address = dt.Rows[i]["ADDRESS"].ToString().Trim(),
                    BtypeId = dt.Rows[i]["BtypeId"].ToString().Trim(),
                    Longitude = dt.Rows[i]["Longitude"].ToString().Trim(),
                    Latitude = dt.Rows[i]["Latitude"].ToString().Trim(),
                    Distance = dt.Rows[i]["ACCURACY"].ToString().Trim()
                });
            }
            return listall;
        }
        /// <summary>
        /// Plain string holder for one visit row, filled field by field in GetTableByData above.
        /// </summary>
        public class GetTableByDataa
        {
           public string Date;
           public string LodeName;
           public string BtypeName;
           public string LoginName;
           public string StartTime;
           public string EndTime;
           public string BetweenTime;
           public string LoadTime;
           public string Address;
           public string Distance;
           public string Longitude;
           public string Latitude;
           public string BtypeId;
           public string LeaveAddress;
           public string Mileage;
           public string DayMileage;


        }
    }
}
