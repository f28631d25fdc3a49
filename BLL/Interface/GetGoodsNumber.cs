/*
 * Reads batch stock and batch movement data through the edition's phone interface and maps each
 * row into flat, trimmed string objects. GetList returns every batch row for a warehouse and
 * product. GetListTrack returns every movement row for a warehouse, product and batch number
 * within a date range, with a login id passed along. Neither method pages its result, and both
 * dispose the table only after its values have been copied out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetGoodsNumber
    {

        #region GetGoodsNumber
        /// <summary>
        /// One batch stock row for a warehouse and product.
        /// </summary>
        public class GoodsNumbers
        {
            //仓库编号
            public string KTypeID_ { get; set; }
            //仓库代码
            public string KUserCode { get; set; }
            //仓库名称
            public string SFullName { get; set; }
            //商品内码
            public string PTypeID_ { get; set; }  
            //商品编号
            public string PUserCode { get; set; }
            //商品名称
            public string PFullName { get; set; }
            //数量信息
            public string Qty { get; set; }
            //单价信息
            public string CostPrice { get; set; }
            //商品批次
            public string GoodsNumber { get; set; }
            //生产日期
            public string ProduceDate { get; set; }
            //有效日期
            public string ValidDate { get; set; }

            public string StockUniqueID { get; set; }
            //商品序列号
            public string GoodsOrder { get; set; }
        }


        /// <summary>
        /// Every column named below must exist in the returned table, or the row indexer throws.
        /// StockUniqueID is read from a lower-case stockuniqueid column, and an empty table gives
        /// an empty list.
        /// </summary>
        public List<GoodsNumbers> GetList(string DbNamee,string editionname, string KTypeid, string PTypeid)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GoodsNumbers> idList = new List<GoodsNumbers>();
            DataTable dr = userInterface.GetGoodsNumber(DbNamee, KTypeid, PTypeid);
            int n = dr.Rows.Count;
            for (int i = 0; i < n; i++)
            {
                idList.Add(new GoodsNumbers
                {
                    KTypeID_ = dr.Rows[i]["KTypeID_"].ToString().Trim(),
                    KUserCode = dr.Rows[i]["KUserCode"].ToString().Trim(),
                    SFullName = dr.Rows[i]["SFullName"].ToString().Trim(),
                    PTypeID_ = dr.Rows[i]["PTypeID_"].ToString().Trim(),
                    PUserCode = dr.Rows[i]["PUserCode"].ToString().Trim(),
                    PFullName = dr.Rows[i]["PFullName"].ToString().Trim(),
                    Qty = dr.Rows[i]["Qty"].ToString().Trim(),
                    CostPrice = dr.Rows[i]["CostPrice"].ToString().Trim(),
                    GoodsNumber = dr.Rows[i]["GoodsNumber"].ToString().Trim(),
                    ProduceDate = dr.Rows[i]["ProduceDate"].ToString().Trim(),
                    ValidDate = dr.Rows[i]["ValidDate"].ToString().Trim(),
                    StockUniqueID = dr.Rows[i]["stockuniqueid"].ToString().Trim(),
                    GoodsOrder = dr.Rows[i]["GoodsOrder"].ToString().Trim()
                });

            }
            // Disposal comes after the loop, when every field has already been copied out as a
            // string.
            dr.Dispose();
            return idList;
        }
        #endregion

        #region GetGoodsNumberTrack
        /// <summary>
        /// One bill line that moved a batch, with its partner, bill and date details.
        /// </summary>
        public class GoodsNumbersTrack
        {
            //仓库编号
            public string KTypeID_ { get; set; }
            //往来单位内码
            public string BTypeID_ { get; set; }
            //往来单位名称
            public string BTypeName { get; set; }
            //仓库用户代码
            public string KUserCode { get; set; }
            //仓库名称
            public string SFullName { get; set; }
            //商品编号
            public string PTypeID_ { get; set; }
            //商品用户代码
            public string PUserCode { get; set; }
            //商品名称
            public string PFullName { get; set; }
            //单据日期
            public string BillDate { get; set; }
            //单据编号
            public string BillCode { get; set; }
            //单据号
            public string BillNumberID { get; set; }
            //批次号
            public string JobNumber { get; set; }
            //单据类型编号
            public string BillTypeID { get; set; }
            //单据名称
            public string BillTypeName { get; set; }
            //生产日期
            public string ProcudeDate { get; set; }
            //数量
            public string Qty { get; set; }
            //有效日期
            public string ValiditEDate { get; set; }
        }
        /// <summary>
        /// 得到最新实体列表
        /// </summary>
        public List<GoodsNumbersTrack> GetListTrack(string DbName,string editionname, string KTypeid, string PTypeid, string JobNumber,
            string BeginDate, string EndDate, string LoginId)
        {
            BasePhoneInterface userInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
            List<GoodsNumbersTrack> idList = new List<GoodsNumbersTrack>();
            // The interface takes the same filters in this method's order. editionname is only
            // used to pick the interface.
            DataTable dr = userInterface.GetListTrack(DbName,KTypeid, PTypeid, JobNumber, BeginDate, EndDate, LoginId);
            int n = dr.Rows.Count;
            for (int i = 0; i < n; i++)
            {
                // Track columns are lower case and often named differently from the properties:
                // KUserCode comes from susercode, BillNumberID from billid, BillTypeID from
                // billtype, ProcudeDate from outfactorydate, and ValiditEDate from validityperiod.
                idList.Add(new GoodsNumbersTrack
                {
                    PTypeID_=dr.Rows[i]["ptypeid"].ToString().Trim(),
                    PUserCode =dr.Rows[i]["pusercode"].ToString().Trim(),
                    PFullName =dr.Rows[i]["pfullname"].ToString().Trim(),
                    KTypeID_=dr.Rows[i]["ktypeid"].ToString().Trim(),
                    KUserCode=dr.Rows[i]["susercode"].ToString().Trim(),
                    SFullName =dr.Rows[i]["sfullname"].ToString().Trim(),
                    BillDate = dr.Rows[i]["billdate"].ToString().Trim(),
                    BillCode =dr.Rows[i]["billcode"].ToString().Trim(),
                    BillNumberID=dr.Rows[i]["billid"].ToString().Trim(),
                    JobNumber=dr.Rows[i]["jobnumber"].ToString().Trim(),
                    BillTypeID=dr.Rows[i]["billtype"].ToString().Trim(),
                    BillTypeName =dr.Rows[i]["BILLNAME"].ToString().Trim(),
                    ProcudeDate =dr.Rows[i]["outfactorydate"].ToString().Trim(),
                    Qty =dr.Rows[i]["qty"].ToString().Trim(),
                    BTypeID_ =dr.Rows[i]["btypeid"].ToString().Trim(),
                    BTypeName =dr.Rows[i]["btypeName"].ToString().Trim(),
                    ValiditEDate =dr.Rows[i]["validityperiod"].ToString().Trim()
                });

            }
            // As in GetList, the table is disposed only after all rows have been copied into the
            // list.
            dr.Dispose();
            return idList;
        }
        #endregion
     
    }
}
