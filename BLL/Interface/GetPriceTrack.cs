/*
 * Fetches price history for a product and partner through the edition's phone interface and
 * returns every row as a PriceTrack object. Before mapping, GetPriceTrackOnLine adds whichever of
 * the four discount and date columns the returned table lacks. This lets the mapping read all of
 * them without an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetPriceTrack
    {
        public class PriceTrack
        {
            //单位内码
            public string UnitID_ { get; set; }
            //往来单位内码
            public string BTypeID_ { get; set; }
            //商品内码
            public string PTypeID_ { get; set; }
            //批次进货价
            public string BuyPrice { get; set; }
            //批次销售价
            public string SalePrice { get; set; }
            //批次进货折扣
            public string BuyDiscount { get; set; }
            //批次销售折扣
            public string SaleDiscount { get; set; }
            //进货日期
            public string BuyDate { get; set; }
            //销售日期
            public string SaleDate { get; set; }

        }

        public List<PriceTrack> GetPriceTrackOnLine(string DbName, string EditionName, string PTypeID, string BTypeID, string STYPEID, string CountNub)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            List<PriceTrack> idList = new List<PriceTrack>();
            DataTable dr = new DataTable();

            dr = userInterface.GetPriceTrackOnLine(DbName, PTypeID, BTypeID, STYPEID).Copy();


            int n = dr.Rows.Count;
            // A column added here holds DBNull on every existing row, and DBNull turns into an
            // empty string. So a table without discounts or dates yields "" for those fields,
            // while the row count taken above is unaffected.
            if (!dr.Columns.Contains("BuyDiscount"))
            {
                dr.Columns.Add("BuyDiscount", typeof(string));
            }
            if (!dr.Columns.Contains("BuyDate"))
            {
                dr.Columns.Add("BuyDate", typeof(string));
            }
            if (!dr.Columns.Contains("SaleDate"))
            {
                dr.Columns.Add("SaleDate", typeof(string));
            }
            if (!dr.Columns.Contains("SaleDiscount"))
            {
                dr.Columns.Add("SaleDiscount", typeof(string));
            }


            // There is no paging: all rows come back. BuyPrice comes from the CostPrice column.
            // The lower-case buydiscount and salediscount reads find their columns through
            // DataTable's case-insensitive name lookup.
            for (int k = 0; k < n;  k++)
            {
                idList.Add(new PriceTrack
                {
                    UnitID_ = dr.Rows[k]["UnitID_"].ToString().Trim(),
                    BTypeID_ = dr.Rows[k]["BTypeID_"].ToString().Trim(),
                    PTypeID_ = dr.Rows[k]["PTypeID_"].ToString().Trim(),
                    BuyPrice = dr.Rows[k]["CostPrice"].ToString().Trim(),
                    SalePrice = dr.Rows[k]["SalePrice"].ToString().Trim(),
                    BuyDiscount = dr.Rows[k]["buydiscount"].ToString().Trim(),
                    SaleDiscount = dr.Rows[k]["salediscount"].ToString().Trim(),
                    BuyDate = dr.Rows[k]["BuyDate"].ToString().Trim(),
                    SaleDate = dr.Rows[k]["SaleDate"].ToString().Trim(),
                }
                    );

            }
            return idList;
        }
    }
}
