/*
 * Reads production bills through the edition's phone interface and maps them into string-only
 * objects. GetWeiBTypeVisitListBll returns one page of bill lines matching the date, bill code,
 * WTypeID_, product, scanned barcode and comment filters. GetProductionBillDetailBll returns all
 * lines of one bill by BillID. Values are copied with ToString and, unlike the other report
 * classes in this namespace, are not trimmed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public class GetProductionBill
    {
        //数据列表
        public class GetProductionBillData
        {
            //单据ID
            public string BillID { get; set; }
            //单据日期
            public string BillDate { get; set; }
            //单据序号
            public string BillCode { get; set; }
            //生产类型编号
            public string WTypeID { get; set; }
            public string WShopCode { get; set; }
            public string WShopName { get; set; }
            //商品编号
            public string PTypeID { get; set; }
            //商品代码
            public string PTypeCode { get; set; }
            //商品名称
            public string PTypeName { get; set; }
            
            //拟单位编号
            public string UnitNum { get; set; }
            //单位
            public string UnitName { get; set; }
            //换算比例
            public string UnitRate { get; set; }
            public string Standard { get; set; }
            public string Type { get; set; }
            public string Area { get; set; }
            //数量
            public string Qty { get; set; }
            public string ToQty { get; set; }
            //往来单位编号
            public string BTypeID { get; set; }
            //往来单位名称
            public string BTypeName { get; set; }
            //下单类型编号
            public string InputNo { get; set; }
            //下单类型名称
            public string InputName { get; set; }
            //生产开始日期
            public string DateBegin { get; set; }
            //生产结束日期
            public string DateEnd { get; set; }
            public string PTypeComment { get; set; }
            //备注
            public string Comment { get; set; }
        }
        //获取未完成明细数据列表
        public List<GetProductionBillData> GetWeiBTypeVisitListBll(string DbName, 
            string EditionName, 
            string CountNub,
            string LoginID,
            string BeginDate,
            string EndDate,
            string BillCode,
            string WTypeID_,
            string PTypeID_,
            string ScanBar,
            string Comment)
        {
            // The interface is looked up and called in one expression. CountNub is not sent to the
            // interface; it only sets the page window below.
            List<GetProductionBillData> idList = new List<GetProductionBillData>();
            DataTable drt = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetProductionBillList(
                DbName,
                LoginID,
                BeginDate,
                EndDate,
                BillCode,
                WTypeID_,
                PTypeID_,
                ScanBar,
                Comment
                );

            int n = drt.Rows.Count;
            // int.Parse throws on a non-numeric CountNub. Page 1 is rows 0 to 17, and page p above
            // 1 is rows 20p-22 to 20p-3. With 30 rows, page 2 is clamped to rows 18 to 29, and
            // page 3 starts at 38, past the end, so it returns an empty list.
            int int_CountNub = int.Parse(CountNub);
            int i, j;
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
            if (i > n)
            {
                return idList;
            }
            if (j > n)
            {
                j = n;
            }
            // Every listed column must exist in the table, or the row indexer throws, and DBNull
            // cells become empty strings. Surrounding spaces are kept because nothing is trimmed.
            for (int k = i; k < j; k++)
            {
                idList.Add(new GetProductionBillData
                {
                      BillID = drt.Rows[k]["BillID"].ToString(),
                      BillDate = drt.Rows[k]["BillDate"].ToString(), 
                      BillCode = drt.Rows[k]["BillCode"].ToString(),
                      WTypeID = drt.Rows[k]["WTypeID"].ToString(),
                      WShopCode = drt.Rows[k]["WShopCode"].ToString(),
                      WShopName = drt.Rows[k]["WShopName"].ToString(),
                      PTypeID = drt.Rows[k]["PTypeID"].ToString(),
                      PTypeCode = drt.Rows[k]["PTypeCode"].ToString(), 
                      PTypeName = drt.Rows[k]["PTypeName"].ToString(),
                      UnitNum = drt.Rows[k]["UnitNum"].ToString(),
                      UnitName = drt.Rows[k]["UnitName"].ToString(), 
                      UnitRate = drt.Rows[k]["UnitRate"].ToString(),
                      Standard = drt.Rows[k]["Standard"].ToString(),
                      Type = drt.Rows[k]["Type"].ToString(), 
                      Area = drt.Rows[k]["Area"].ToString(),
                      Qty = drt.Rows[k]["Qty"].ToString(),
                      ToQty = drt.Rows[k]["ToQty"].ToString(),
                      BTypeID = drt.Rows[k]["BTypeID"].ToString(),
                      BTypeName = drt.Rows[k]["BTypeName"].ToString(), 
                      InputNo = drt.Rows[k]["InputNo"].ToString(),
                      InputName = drt.Rows[k]["InputName"].ToString(),
                      DateBegin = drt.Rows[k]["DateBegin"].ToString(),
                      DateEnd = drt.Rows[k]["DateEnd"].ToString(), 
                      PTypeComment = drt.Rows[k]["PTypeComment"].ToString(), 
                      Comment = drt.Rows[k]["Comment"].ToString()
                });
            }

            return idList;
        }


        //数据列表
        public class GetProductionBillDataDetail
        {
            //单据ID
            public string BillID { get; set; }

            //使用类型
            public string UsedType { get; set; }
            //显示顺序
            public string DlyOrder { get; set; }
            //商品编号
            public string PTypeID { get; set; }
            //商品代码
            public string PTypeCode { get; set; }
            //商品名称
            public string PTypeName { get; set; }
            public string Standard { get; set; }
            public string Type { get; set; }
            public string Area { get; set; }
            //单位编号
            public string UnitID_ { get; set; }
            //拟单位编号
            public string UnitNum { get; set; }
            //单位
            public string UnitName { get; set; }
            //换算比例
            public string UnitRate { get; set; }
            //数量
            public string Qty { get; set; }
            public string ToQty { get; set; }

            //备注
            public string Comment { get; set; }


        }
        //根据从表明细内码获取接受数据单明细数据列表
        public List<GetProductionBillDataDetail> GetProductionBillDetailBll(string DbName, string EditionName, string LoginID, string BillID)
        {
            // No paging here: every row of the detail table for BillID becomes one object, and an
            // empty table gives an empty list.
            List<GetProductionBillDataDetail> idList = new List<GetProductionBillDataDetail>();
            DataTable drt = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetProductionBillDetail(DbName,LoginID, BillID
                );

            for (int k = 0; k < drt.Rows.Count;k++)
            {
                // Detail lines add UnitID_, UsedType and DlyOrder. They leave out the list query's
                // bill date, code, WTypeID, workshop, partner, order-type and production-date
                // fields.
                idList.Add(new GetProductionBillDataDetail
                {
                     BillID = drt.Rows[k]["BillID"].ToString(),

                    UsedType = drt.Rows[k]["UsedType"].ToString(),
                    DlyOrder = drt.Rows[k]["DlyOrder"].ToString(),
                    PTypeID = drt.Rows[k]["PTypeID"].ToString(),
                    PTypeCode = drt.Rows[k]["PTypeCode"].ToString(),
                    PTypeName = drt.Rows[k]["PTypeName"].ToString(),
                    UnitID_ = drt.Rows[k]["UnitID_"].ToString(),
                    UnitNum = drt.Rows[k]["UnitNum"].ToString(),
                    UnitName = drt.Rows[k]["UnitName"].ToString(),
                    UnitRate = drt.Rows[k]["UnitRate"].ToString(),

                    Standard = drt.Rows[k]["Standard"].ToString(),
                    Type = drt.Rows[k]["Type"].ToString(),
                    Area = drt.Rows[k]["Area"].ToString(),

                    Qty = drt.Rows[k]["Qty"].ToString(),
                    ToQty = drt.Rows[k]["ToQty"].ToString(),
                    Comment = drt.Rows[k]["Comment"].ToString()
                });
            }

            return idList;
        }


    }
}
