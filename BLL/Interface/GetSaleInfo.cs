/*
 * Turns the day's and the month's sales rows into lists of records whose fields are all trimmed
 * strings. Each query method picks the BasePhoneInterface implementation for the edition name,
 * asks it for a table, copies that table and maps each row that is not marked deleted to a nested
 * record class. The daily and monthly paths are the same except for the record type and the column
 * read into the last field.
 */
using System;
using System.Collections.Generic;


using System.Data.SqlClient;



using System.Data;
using DBUtility.PhoneInterface;
using DBUtility;

namespace BLL.Interface
{
    public class GetSaleInfo
    {
        public List<GetSaleInfoo> GetTodaySaleInfo(string DbName, string editionname, string stypeid, string Cmode, string Operatorid)
        {

            // The edition name selects which BasePhoneInterface implementation answers the query;
            // the other arguments are passed through unchanged.
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GetSaleInfo.GetSaleInfoo> List = new List<GetSaleInfoo>();
            DataTable Data = new DataTable();

            Data = interfa.GetTodaySaleInfo(DbName, stypeid, Cmode, Operatorid).Copy();
            int SingleQty = Data.Rows.Count;
           
            for (int i = 0; i < SingleQty; i++)
            {
                // A row marked Deleted has no current values, and reading a field from it throws,
                // so such rows are left out. Every other row becomes one record, even when all of
                // its fields are empty.
                if (Data.Rows[i].RowState != DataRowState.Deleted)
                {
                    // Each value goes through ToString and Trim, so a DBNull field becomes an
                    // empty string rather than null.
                    List.Add(new GetSaleInfoo
                    {
                        TodayPtypeId_ = Data.Rows[i]["PTYPEID"].ToString().Trim(),
                        TodayFullName = Data.Rows[i]["pfullname"].ToString().Trim(),
                        TodayTotal = Data.Rows[i]["TOTAL"].ToString().Trim(),
                        TodayQty = Data.Rows[i]["QTY"].ToString().Trim(),
                        TodaymAX = Data.Rows[i]["ToadymAX"].ToString().Trim(),
                    });
                }
            }
            return List;

        }

        /// <summary>
        /// Holds one day's row as text, exactly as trimmed from the table; no numeric conversion is
        /// done on the quantity or total.
        /// </summary>
        public class GetSaleInfoo
        {
            //当日销售信息
            public string TodayPtypeId_ { get; set; }
            public string TodayFullName { set; get; }
            public string TodayQty { get; set; }
            public string TodayTotal { get; set; }
            public string TodaymAX { get; set; }

        }

        public List<GetMonthSaleInfoo> GetMonthSaleInfo(string DbName, string EditionName, string StypeId, string Cmode, string Operatorid)
        {
            BasePhoneInterface interfa = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<GetSaleInfo.GetMonthSaleInfoo> List = new List<GetMonthSaleInfoo>();
            DataTable Data = new DataTable();

            Data = interfa.GetMonthSaleInfo(DbName, StypeId, Cmode, Operatorid).Copy();
            int SingleQty = Data.Rows.Count;

            for (int i = 0; i < SingleQty; i++)
            {
                // Same deleted-row filter as the daily query; here the last field comes from the
                // MonthmAX column.
                if (Data.Rows[i].RowState != DataRowState.Deleted)
                {
                    List.Add(new GetMonthSaleInfoo
                    {
                        MonthPtypeId_ = Data.Rows[i]["PTYPEID"].ToString().Trim(),
                        MonthFullName = Data.Rows[i]["pfullname"].ToString().Trim(),
                        MonthTotal = Data.Rows[i]["TOTAL"].ToString().Trim(),
                        MonthQty = Data.Rows[i]["QTY"].ToString().Trim(),
                        MonthmAX = Data.Rows[i]["MonthmAX"].ToString().Trim(),
                    });
                }
            }
            return List;
        }

        public class GetMonthSaleInfoo
        {
            //当月销售信息
            public string MonthPtypeId_ { get; set; }
            public string MonthFullName { set; get; }
            public string MonthQty { get; set; }
            public string MonthTotal { get; set; }
            public string MonthmAX { get; set; }
        }


    }
}
