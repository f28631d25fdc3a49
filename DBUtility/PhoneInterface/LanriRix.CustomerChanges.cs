using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 接口类：BLL 固定按 LanriRix 调用的单位资料与拜访方法
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 单位资料修改中保存的三张门头照片
        /// </summary>
        public override DataTable GetData(string DbName, string BTypeid)
        {
            return SQLDBManger.getDbHelper(DbName).Query("select Image1,Image2,Image3 from Belrator_UpdateCustomer where Btypeid=@Btypeid",
                new SqlParameter("@Btypeid", (object)BTypeid ?? DBNull.Value)).Tables[0];
        }

        /// <summary>
        /// 提交单位资料修改（Belrator_UpdateCustomer，待网页审核）：已有待审记录则改写，否则新增。
        /// 该表没有价格类型列，priceType、oldPriceType 不保存。
        /// </summary>
        public override bool UploadData(string DbName, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason,
            string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance,
            string LineID, string btypename, string phone, string priceType, string oldPriceType)
        {
            if (UpdateCustomerifexists(DbName, BTypeID))
            {
                return UpdateCustomerupdate(DbName, BTypeID, ETypeID, OldAddress, NewAddress, UpdateReason, Person, Mobile, Image1, Image2, Image3,
                    Longitude, Latitude, Distance, LineID, btypename, phone, priceType);
            }
            UpdateCustomerinsertdatashenhe(DbName, "", BTypeID, ETypeID, OldAddress, NewAddress, UpdateReason, Person, Mobile, Image1, Image2, Image3,
                Longitude, Latitude, Distance, LineID, ETypeID, btypename, phone);
            return UpdateCustomerifexists(DbName, BTypeID);
        }

        /// <summary>
        /// 新增拜访：从 begindate 到 enddate 的拜访计划，单号 BillNumberID，业务员 UserID；"SUC" 或 "FAI"
        /// </summary>
        public override string AddBTypeVisit(string DbName, string begindate, string enddate, string BillDate, string BillNumberID, string UserID, string UserName, List<Model.JsonClass.AddBTypeVisitLisit> Visitplan)
        {
            string begin = string.IsNullOrEmpty(begindate) ? BillDate : begindate;
            return SaveVisitPlan(DbName, BillNumberID, UserID, UserName, "", begin, string.IsNullOrEmpty(enddate) ? begin : enddate, "",
                Visitplan ?? new List<Model.JsonClass.AddBTypeVisitLisit>());
        }
    }
}
