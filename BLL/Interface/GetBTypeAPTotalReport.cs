/*
 * Turns report tables from an edition-specific data interface into paged lists of string-only row
 * objects, and labels bill rows with type names. The two list methods pick an interface object by
 * EditionName through PhoneInterfaceManger and copy the table it returns. They then make sure the
 * optional YPTotal and YRTotal columns exist, cut one page chosen by the CountNub page number, and
 * trim the needed cells into BTypeAPTotalReport objects. The two naming methods take a table the
 * caller already holds, add a name column and fill it for each row from a numeric bill-type code,
 * using a separate code table for each group of edition names. None of the methods keeps state
 * between calls.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using System;


namespace BLL.Interface
{
    /// <summary>
    /// Has no fields, so each call works only on its arguments and the tables it receives or
    /// fetches.
    /// </summary>
    public class GetBTypeAPTotalReport
    {
        /// <summary>
        /// Fetches a totals table through GetDealersBTypeAPTotalReport and returns only one page of
        /// it. Page 1 yields at most 18 rows and each later page at most 20, taken back to back in
        /// the table's row order, so the data layer's ordering decides which rows land on which
        /// page.
        /// </summary>
        public List<GetBTypeAPTotalReport.BTypeAPTotalReport> DealersGetList(string DbName, string EditionName, string STypeID_, string BTypeID_,
           int j, string CountNub, string UserId)
        {
            // This list is still returned, empty and not null, when the page starts past the end
            // of the table.
            List<GetBTypeAPTotalReport.BTypeAPTotalReport> list = new List<GetBTypeAPTotalReport.BTypeAPTotalReport>();
            // Copy() gives a detached table with the same schema and rows, so the columns added
            // below go onto this copy and not onto the table the interface object returned. The
            // EditionName lookup runs first, so it decides which implementation answers the query.
            DataTable dt = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetDealersBTypeAPTotalReport(DbName, STypeID_, BTypeID_,
                 j, UserId).Copy();

            // Bounds the page slice below; adding columns afterwards does not change the row
            // count.
            int dtCount = dt.Rows.Count;


            // The row loop reads YPTotal and YRTotal by name, and DataRow's string indexer throws
            // ArgumentException for a missing column. When the source lacks one, the added string
            // column leaves every cell DBNull, whose ToString() is an empty string, so those
            // properties come out as "" instead of failing.
            if (!dt.Columns.Contains("YPTotal"))
            {
                dt.Columns.Add("YPTotal", typeof(System.String));
            }
            if (!dt.Columns.Contains("YRTotal"))
            {
                dt.Columns.Add("YRTotal", typeof(System.String));
            }

            // CountNub is the page number as text, counted from 1. Int32.Parse throws on null,
            // non-numeric or out-of-range text, and nothing here catches it, so the exception
            // reaches the caller.
            int ssh = Int32.Parse(CountNub);

            int Rows, Rowssum;
            // The first page is shorter: Rowssum is an exclusive end, so it covers rows 0 to 17,
            // which is 18 rows.
            if (ssh == 1)
            {
                Rows = 0;
                Rowssum = 18;
            }
            else
            {
                // For page n above 1 the slice is [20(n-1)-2, 20n-2). Page 2 gives [18, 38) and
                // page 3 gives [38, 58), so these pages follow page 1 with no gap or overlap and
                // hold 20 rows each.
                Rows = 20 * (ssh - 1) - 1 - 1;
                Rowssum = 20 * ssh - 1 - 1;

            }
            // A start past the end returns an empty list. A start exactly equal to the row count
            // passes this check, but the loop then runs zero times and the result is empty as
            // well. For example, with 18 rows, page 2 starts at 18 and returns nothing.
            if (Rows > dtCount)
            {
                return list;
            }
            // Clamps the last page. With 25 rows, page 2 computes [18, 38) and is cut to [18, 25),
            // giving 7 rows.
            if (Rowssum > dtCount)
            {
                Rowssum = dtCount;
            }

            // Reads rows by absolute index in the table's current order.
            for (var i = Rows; i < Rowssum; i++)
            {
                // The parent id is read from the column ParID while the property is ParID_; the
                // other names match their columns. Every value goes through ToString().Trim(), so
                // numbers become text in the current culture's format and DBNull becomes an empty
                // string. If any of the first six columns is missing from the source table, this
                // line throws.
                list.Add(new GetBTypeAPTotalReport.BTypeAPTotalReport()
                {
                    BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                    ParID_ = dt.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim(),
                    BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    ARTotal = dt.Rows[i]["ARTotal"].ToString().Trim(),
                    APTotal = dt.Rows[i]["APTotal"].ToString().Trim(),
                    YPTotal = dt.Rows[i]["YPTotal"].ToString().Trim(),
                    YRTotal = dt.Rows[i]["YRTotal"].ToString().Trim()
                }); 
            }
            return list;

        }

        /// <summary>
        /// Uses the same paging and row mapping as DealersGetList and differs only in fetching the
        /// table through GetDealersBTypeAPTotalLinearReport. A change to the page sizes or the row
        /// mapping has to be made in both methods to keep their results consistent.
        /// </summary>
        public List<GetBTypeAPTotalReport.BTypeAPTotalReport> DealersGetLineList(string DbName, string EditionName, string stypeid_, string BTypeID_,
           int j, string CountNub, string UserId)
        {
            List<GetBTypeAPTotalReport.BTypeAPTotalReport> list = new List<GetBTypeAPTotalReport.BTypeAPTotalReport>();
            // Copied for the same reason as in DealersGetList: the optional columns are added to
            // this copy only.
            DataTable dt = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetDealersBTypeAPTotalLinearReport(DbName, stypeid_, BTypeID_,
                 j, UserId).Copy();

            int dtCount = dt.Rows.Count;

            // Guarantees the two optional columns so the loop below can read them; when added here
            // they read back as "".
            if (!dt.Columns.Contains("YPTotal"))
            {
                dt.Columns.Add("YPTotal", typeof(System.String));
            }
            if (!dt.Columns.Contains("YRTotal"))
            {
                dt.Columns.Add("YRTotal", typeof(System.String));
            }

            // Parsed the same way as in DealersGetList; bad text throws to the caller.
            int ssh = Int32.Parse(CountNub);

            int Rows, Rowssum;
            // Page 1 covers [0, 18).
            if (ssh == 1)
            {
                Rows = 0;
                Rowssum = 18;
            }
            else
            {
                // Page n above 1 covers [20n-22, 20n-2); for example, page 4 covers [58, 78).
                Rows = 20 * (ssh - 1) - 1 - 1;
                Rowssum = 20 * ssh - 1 - 1;

            }
            // Returns an empty result when the start is past the end. A start equal to the row
            // count also yields an empty list, through the loop running zero times.
            if (Rows > dtCount)
            {
                return list;
            }
            // Shortens the final page; for example, 60 rows on page 4 gives [58, 60).
            if (Rowssum > dtCount)
            {
                Rowssum = dtCount;
            }

            for (var i = Rows; i < Rowssum; i++)
            {
                // Uses the same column-to-property mapping as DealersGetList, including the ParID
                // column feeding ParID_.
                list.Add(new GetBTypeAPTotalReport.BTypeAPTotalReport()
                {
                    BTypeID_ = dt.Rows[i]["BTypeID_"].ToString().Trim(),
                    ParID_ = dt.Rows[i]["ParID"].ToString().Trim(),
                    Sonnum = dt.Rows[i]["Sonnum"].ToString().Trim(),
                    BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                    ARTotal = dt.Rows[i]["ARTotal"].ToString().Trim(),
                    APTotal = dt.Rows[i]["APTotal"].ToString().Trim(),
                    YPTotal = dt.Rows[i]["YPTotal"].ToString().Trim(),
                    YRTotal = dt.Rows[i]["YRTotal"].ToString().Trim()
                });
            }
            return list;

        }

        /// <summary>
        /// Adds an English bill-type name to each row of a caller-supplied table by looking up the
        /// row's BillType code in the code table for EditionName's group. It changes the table in
        /// place and returns the same instance. The same code can mean different things in
        /// different groups: "21" becomes DistinctMove under ERPA8Top82 but SameMove under CMBV88,
        /// and "12" becomes Sale under FZNetII90, Retail under CMBV88 and nothing under FZSIIV54.
        /// </summary>
        public DataTable GetBillTypesaleName(string EditionName, DataTable dt)
        {

            // The column is spelled BilllTypeName with three l's, and readers must use that
            // spelling. Because it is added only when missing, the method can run again on the
            // same table; a rerun overwrites cells whose code matches and leaves the rest as they
            // were.
            if (!dt.Columns.Contains("BilllTypeName"))
            {
                dt.Columns.Add("BilllTypeName", typeof(System.String));
            }

            // EditionName does not change between rows, so every row takes the same case. An
            // edition name that matches no case leaves every row's name unset.
            foreach (DataRow dr in dt.Rows)
            {
                switch (EditionName)
                {
                    // C# forbids duplicate case labels, so each edition name belongs to exactly
                    // one code table below.
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV30":
                    case "FZBANV55":
                    case "FZSIIV87":
                    case "FZSIIV88":
                        // Codes are compared as text through ToString(), so the BillType column
                        // may hold integers or strings, and a DBNull code becomes "" and matches
                        // nothing. A table without a BillType column throws ArgumentException
                        // here. Codes missing from this chain, such as "36" in this group, leave
                        // the name cell unchanged.
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "7")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "8")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "24")
                        {
                            dr["BilllTypeName"] = "SaleBackChange";
                        }
                        break;
                    // This group extends the FZSIIV54 table: besides the same codes, it also maps
                    // "12" to Sale, "234" to SaleBack and "222" to DistinctPick.
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII92":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "11" || dr["BillType"].ToString() == "12")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45" || dr["BillType"].ToString() == "234")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "222")
                        {
                            dr["BilllTypeName"] = "DistinctPick";
                        }
                        else if (dr["BillType"].ToString() == "7")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "8")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "24")
                            dr["BilllTypeName"] = "SaleBackChange";

                        break;
                    // Code table for the ERPA8Top editions. Orders use "301" and "300" instead of
                    // "7" and "8", CashBill is "158", SaleBackChange is "160" and "305" is Retail.
                    // It also covers MoneyBill "36", PayBill "66", OtherInBill "201", OtherOutBill
                    // "202" and DistinctMove "21".
                    case "ERPA8Top82":
                    case "ERPA8Top90":
                    case "ERPA8Top91":
                    case "ERPA8Top92":
                    case "ERPA8Top97":
                    case "ERPA8Top98":
                    case "ERPA8Top981":
                    case "ERPA8Top94":
                    case "ERPA8Top95":
                    case "ERPA8Top96":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "36")
                        {
                            dr["BilllTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillType"].ToString() == "201")
                        {
                            dr["BilllTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillType"].ToString() == "202")
                        {
                            dr["BilllTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillType"].ToString() == "21")
                        {
                            dr["BilllTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "66")
                        {
                            dr["BilllTypeName"] = "PayBill";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "301")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "300")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "158")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "160")
                        {
                            dr["BilllTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillType"].ToString() == "305")
                        {
                            dr["BilllTypeName"] = "Retail";
                        }
                        break;
                    // Code table for LanriRix and the listed IxreDex, TellaVo and HH editions. It
                    // keeps "7" and "8" for orders and "35" for CashBill like the FZ groups, and
                    // adds PayBill "66", MoneyBill "36" and DistinctMove "21". It uses its own
                    // codes "139", "126" and "142" for OtherOutBill, OtherInBill and
                    // SaleBackChange.
                    case "LanriRix":
                    case "IxreDex125":
                    case "IxreDex126":
                    case "IxreDex102":
                    case "IxreDex103":
                    case "IxreDex105":
                    case "IxreDex106":
                    case "IxreDexOnline103":
                    case "IxreDex107":
                    case "IxreDex110":
                    case "IxreDex120":
                    case "TellaVo120":
                    case "TellaVo916":
                    case "IxreDexOnline100":
                    case "HH366系列92":
                    case "HH366系列81":
                    case "HH2008V60":
                    case "HH2005J45":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "66")
                        {
                            dr["BilllTypeName"] = "PayBill";
                        }
                        else if (dr["BillType"].ToString() == "139")
                        {
                            dr["BilllTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillType"].ToString() == "126")
                        {
                            dr["BilllTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillType"].ToString() == "36")
                        {
                            dr["BilllTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillType"].ToString() == "21")
                        {
                            dr["BilllTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "7")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "8")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "142")
                        {
                            dr["BilllTypeName"] = "SaleBackChange";
                        }
                        break;
                    // Has the same codes and names as the ERPA8Top case above but is kept as a
                    // separate case list, so a change to one table does not reach the other.
                    case "ERPV3IITop90":
                    case "ERPV3IITop91":
                    case "ERPV3IITop92":
                    case "ERPV3IITop94":
                    case "ERPV3IITop95":
                    case "ERPV3IITop97":
                    case "ERPV3IITop98":
                    case "ERPV3IITop981":
                    case "ERPV3IITop96":
                    case "ERPV3IITop815":
                    case "ERPV3IITop82":
                    case "ERPV3II60":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "36")
                        {
                            dr["BilllTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillType"].ToString() == "201")
                        {
                            dr["BilllTypeName"] = "OtherInBill";
                        }
                        else if (dr["BillType"].ToString() == "202")
                        {
                            dr["BilllTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillType"].ToString() == "21")
                        {
                            dr["BilllTypeName"] = "DistinctMove";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "66")
                        {
                            dr["BilllTypeName"] = "PayBill";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "301")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "300")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "158")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "160")
                        {
                            dr["BilllTypeName"] = "SaleBackChange";
                        }
                        else if (dr["BillType"].ToString() == "305")
                        {
                            dr["BilllTypeName"] = "Retail";
                        }
                        break;
                    // Code table for the SyraNix, SYLSV90, PELTEZA and CALVATIA80 editions. Orders
                    // use "301" and "300" like the ERP groups, CashBill keeps "35" and Retail is
                    // "1511". There is no entry for MoneyBill, PayBill, OtherInBill, OtherOutBill
                    // or SaleBackChange.
                    case "SyraNixV81":
                    case "SyraNixV82":
                    case "SyraNixV85":
                    case "SyraNixV94":
                    case "SYLSV90":
                    case "PELTEZA":
                    case "CALVATIA80":
                        if(dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "301")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "300")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "1511")
                        {
                            dr["BilllTypeName"] = "Retail";
                        }
                        break;
                    // Code table for the CMB, GMB and CMNET editions. Orders are "150" and "151",
                    // "21" means SameMove rather than DistinctMove, "12" is Retail, and "140" and
                    // "141" are OtherOutBill and OtherInBill. Code "17" gets no name in this
                    // group.
                    case "CMBV111PLUSPLUS":
                    case "CMBV111PLUS":
                    case "CMBV111":
                    case "CMBV88":
                    case "CMBV12":
                    case "CMBV13":
                    case "CMBNETV135":
                    case "GMBV13":
                    case "GMBV148":
                    case "CMBV145":
                    case "CMBV148":
                    case "CMBV151":
                    case "CMBV155":
                    case "CMBV158":
                    case "CMBV160":
                    case "CMBV165":
                    case "CMBV170":
                    case "CMBV145J":
                    case "CMNET148":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "150")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "151")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "21")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "66")
                        {
                            dr["BilllTypeName"] = "PayBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "36")
                        {
                            dr["BilllTypeName"] = "MoneyBill";
                        }
                        else if (dr["BillType"].ToString() == "12")
                        {
                            dr["BilllTypeName"] = "Retail";
                        }
                        else if (dr["BillType"].ToString() == "140")
                        {
                            dr["BilllTypeName"] = "OtherOutBill";
                        }
                        else if (dr["BillType"].ToString() == "141")
                        {
                            dr["BilllTypeName"] = "OtherInBill";
                        }
                        break;
                    // Single-edition table for QPTopV40: it uses the FZSIIV54 codes, except that
                    // "12" maps to Retail and "24" has no entry.
                    case "QPTopV40":
                        if (dr["BillType"].ToString() == "34")
                        {
                            dr["BilllTypeName"] = "Buy";
                        }
                        else if (dr["BillType"].ToString() == "6")
                        {
                            dr["BilllTypeName"] = "BuyBack";
                        }
                        else if (dr["BillType"].ToString() == "11")
                        {
                            dr["BilllTypeName"] = "Sale";
                        }
                        else if (dr["BillType"].ToString() == "45")
                        {
                            dr["BilllTypeName"] = "SaleBack";
                        }
                        else if (dr["BillType"].ToString() == "7")
                        {
                            dr["BilllTypeName"] = "BuyOrder";
                        }
                        else if (dr["BillType"].ToString() == "8")
                        {
                            dr["BilllTypeName"] = "SaleOrder";
                        }
                        else if (dr["BillType"].ToString() == "17")
                        {
                            dr["BilllTypeName"] = "SameMove";
                        }
                        else if (dr["BillType"].ToString() == "4")
                        {
                            dr["BilllTypeName"] = "CollectionBill";
                        }
                        else if (dr["BillType"].ToString() == "35")
                        {
                            dr["BilllTypeName"] = "CashBill";
                        }
                        else if (dr["BillType"].ToString() == "12")
                        {
                            dr["BilllTypeName"] = "Retail";
                        }
                        break;
                }
            }
            // Returns the instance it received, so the caller's table already holds the new column
            // even if the return value is ignored.
            return dt;
        }

        /// <summary>
        /// Adds a Chinese display name to each row from its vchtype code, for the FZSIIV and
        /// FZNetII edition groups only; under any other edition every row keeps a null name. Both
        /// groups use one identical table, so the FZNetII codes "12", "234" and "222", which
        /// GetBillTypesaleName names, get no name here.
        /// </summary>
        public DataTable GetBillTypeName(string EditionName, DataTable dt)
        {
            // The column is added without a Contains check, so calling this on a table that
            // already has BillTypeName throws DuplicateNameException. Each table can go through
            // this method once.
            dt.Columns.Add("BillTypeName", typeof(System.String));

            foreach (DataRow dr in dt.Rows)
            {
                switch (EditionName)
                {
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV30":
                    case "FZBANV55":
                    case "FZSIIV87":
                    case "FZSIIV88":
                        // Reads vchtype, not BillType as GetBillTypesaleName does, so the two
                        // methods expect differently shaped tables. Unlike GetBillTypesaleName,
                        // this method also names code "36" for this group.
                        if (dr["vchtype"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "采购入库单";
                        }
                        else if (dr["vchtype"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "采购退货单";
                        }
                        else if (dr["vchtype"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "销售出库单";
                        }
                        else if (dr["vchtype"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "销售退货单";
                        }
                        else if (dr["vchtype"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "采购订单";
                        }
                        else if (dr["vchtype"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "销售订单";
                        }
                        else if (dr["vchtype"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "同价调拨单";
                        }
                        else if (dr["vchtype"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "收款单";
                        }
                        else if (dr["vchtype"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "现金费用单";
                        }
                        else if (dr["vchtype"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "一般费用单";
                        }
                        else if (dr["vchtype"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "销售换货单";
                        }
                        break;
                    // Uses the same codes and labels as the case above but is kept as a separate
                    // case list, so both lists need the same edit when a code changes.
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII92":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                        if (dr["vchtype"].ToString() == "34")
                        {
                            dr["BillTypeName"] = "采购入库单";
                        }
                        else if (dr["vchtype"].ToString() == "6")
                        {
                            dr["BillTypeName"] = "采购退货单";
                        }
                        else if (dr["vchtype"].ToString() == "11")
                        {
                            dr["BillTypeName"] = "销售出库单";
                        }
                        else if (dr["vchtype"].ToString() == "45")
                        {
                            dr["BillTypeName"] = "销售退货单";
                        }
                        else if (dr["vchtype"].ToString() == "7")
                        {
                            dr["BillTypeName"] = "采购订单";
                        }
                        else if (dr["vchtype"].ToString() == "8")
                        {
                            dr["BillTypeName"] = "销售订单";
                        }
                        else if (dr["vchtype"].ToString() == "17")
                        {
                            dr["BillTypeName"] = "同价调拨单";
                        }
                        else if (dr["vchtype"].ToString() == "4")
                        {
                            dr["BillTypeName"] = "收款单";
                        }
                        else if (dr["vchtype"].ToString() == "35")
                        {
                            dr["BillTypeName"] = "现金费用单";
                        }
                        else if (dr["vchtype"].ToString() == "36")
                        {
                            dr["BillTypeName"] = "一般费用单";
                        }
                        else if (dr["vchtype"].ToString() == "24")
                        {
                            dr["BillTypeName"] = "销售换货单";
                        }
                        break;
                }
            }
            // Returns the same table instance, modified in place.
            return dt;
        }

        /// <summary>
        /// Row shape returned by both paging methods. Every value is the trimmed text of one table
        /// cell, so numeric totals must be parsed wherever they are needed as numbers.
        /// </summary>
        public class BTypeAPTotalReport
    {
        /// <summary>
        /// 往来业务编号
        /// </summary>
        public string BTypeID_ { get; set; }
        /// <summary>
        /// Filled from the source column ParID, not ParID_.
        /// </summary>
        public string ParID_ { get; set; }
        /// <summary>
        /// 树节点编号
        /// </summary>
        public string Sonnum { get; set; }
        /// <summary>
        /// 往来业务名称
        /// </summary>
        public string BTypeName { get; set; }
        /// <summary>
        /// 应收总额
        /// </summary>
        public string ARTotal { get; set; }
        /// <summary>
        /// 应付总额
        /// </summary>
        public string APTotal { get; set; }

        /// <summary>
        /// Empty string when the source table has no YPTotal column, because the paging methods add
        /// that column blank.
        /// </summary>
        public string YPTotal { get; set; }

        /// <summary>
        /// Behaves like YPTotal: blank unless the source supplies a YRTotal column.
        /// </summary>
        public string YRTotal { get; set; }
    }

      

        /// <summary>
        /// String-only row shape for bill detail lines; dates, amounts and rates are held as text
        /// and need parsing before any arithmetic.
        /// </summary>
        public class BTypeDetailReport
        {
            public string BillNumberId { get; set; }
            public string BillDate { get; set; }
            public string STypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }
            public string BillName { get; set; }
            public string Comment { get; set; }
            public string BtypeId { get; set; }
            public string Addtotal { get; set; }
            public string Naddtotal { get; set; }
            public string Rectotal { get; set; }
            public string Nystotal { get; set; }
            public string BeforeData { get; set; }
            public string Rate { get; set; }
            public string RedWord { get; set; }
            public string Cfullname { get; set; }

            public string YPTotal { get; set; }

            public string YRTotal { get; set; }
        }
    }
}
