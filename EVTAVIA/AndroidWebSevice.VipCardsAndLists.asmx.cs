/*
 * Each public web method here takes one JSON string, turns it into a request object of its own
 * type with Json.NET, passes that object's fields to a business-layer or data-utility object, and
 * returns the result serialized back to JSON. AddPtypeCollection is the exception and returns a
 * bool. No state is shared between calls, because every method builds its own request object and
 * its own service object. Many methods first compare a trimmed CodeWord with a fixed string and
 * return either an empty string or the JSON string "error" when they differ, before touching any
 * data. Several report methods also swap an empty type ID for "00000" and derive the _DisRoot
 * value passed to the query.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Model.JsonClass;
using BLL.Interface;
using System.Web.Script.Serialization;
using System.Web.Script.Services;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// 商品收藏增加
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品收藏增加")]
        public bool AddPtypeCollection(string BelratorValue)
        {
            // DeserializeObject with an explicit type returns object, so it is cast. If the body
            // is the JSON literal null, the cast yields null and the first member access below
            // throws NullReferenceException before any delete runs.
            PtypeCollectionAddObject _PtypeCollection = (PtypeCollectionAddObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PtypeCollectionAddObject));
            BLL.Interface.PtypeCollectionBLL _pblllist = new BLL.Interface.PtypeCollectionBLL();
            Model.Belrator_PtypeCollectionEntity entity = null;
            string LoginId = _PtypeCollection.LoginId;
            // The login's whole collection is removed before the inserts, so the call replaces the
            // saved list rather than appending to it. The delete's return value is not checked and
            // never feeds into result. With an empty PTypeIDList, the login ends up with no
            // collection rows and the method returns true.
            _pblllist.DeleteBelrator_PtypeCollection(_PtypeCollection.DbName, _PtypeCollection.EditionName, LoginId);
            // Starts as true so that a list with no IDs, which runs no inserts, reports success.
            bool result = true;
            // Count is read on every pass. If PTypeIDList is missing from the JSON and
            // deserializes as null, this throws after the delete above has already run.
            for (int i = 0; i < _PtypeCollection.PTypeIDList.Count; i++)
            {
                // A new entity is built for each ID instead of reusing one, because each instance
                // is handed to its own add call.
                entity = new Model.Belrator_PtypeCollectionEntity();
                // Nub gets a fresh GUID string per row, so a product ID that appears twice in the
                // list still produces two rows with distinct Nub values.
                entity.Nub = Guid.NewGuid().ToString();
                entity.Ptypeid_ = _PtypeCollection.PTypeIDList[i].ToString();
                entity.LoginId = LoginId;
                // Only the server's local date is stored, formatted yyyy-MM-dd with no time part,
                // and it is read again for each row.
                entity.Createdate = DateTime.Now.ToString("yyyy-MM-dd");
                // The add call sits on the left of &&, so it always runs. Every ID is attempted
                // even after an earlier insert has failed. For example, inserts returning true,
                // false, true leave result false, and it never turns back to true.
                result = _pblllist.AddBelrator_PtypeCollection(_PtypeCollection.DbName, _PtypeCollection.EditionName, entity) && result;
            }
            // True only if every insert returned true; the outcome of the delete does not count.
            return result;
        }

        /// <summary>
        /// 商品收藏信息获取
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品收藏信息获取")]
        public string GetPtypeCollection(string BelratorValue)
        {
            // The request type here is PtypeCollectionGetObject, separate from the
            // PtypeCollectionAddObject used by the add method, although both carry DbName,
            // EditionName and LoginId.
            PtypeCollectionGetObject _PtypeCollection = (PtypeCollectionGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PtypeCollectionGetObject));
            BLL.Interface.PtypeCollectionBLL _pblllist = new BLL.Interface.PtypeCollectionBLL();
            // A null LoginId becomes an empty string, and each single quote is doubled so the
            // value stays inside the quoted literal built on the next line. For example, a'b
            // becomes a''b and the filter reads loginid='a''b'.
            string safeLoginId = (_PtypeCollection.LoginId ?? "").Replace("'", "''");
            // The third argument is a raw filter fragment, " loginid='...'" with a leading space,
            // rather than a bare login ID. Whatever the BLL returns is serialized unchanged.
            return JsonConvert.SerializeObject(_pblllist.GetPtypeCollection(_PtypeCollection.DbName, _PtypeCollection.EditionName, " loginid='" + safeLoginId + "'"));
        }
        /// <summary>
        /// 会员的充值单
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "会员的充值单")]
        public string VipCardRecharge(string BelratorValue)
        {
            // VipCardRechargeoObject, spelled with the extra o, is a different request type from
            // VipCardRechargeObject in GetVipCardRecharge below. Fields added to one do not appear
            // in the other.
            VipCardRechargeoObject _VipCardRecharge = (VipCardRechargeoObject)JsonConvert.DeserializeObject(BelratorValue, typeof(VipCardRechargeoObject));
            BLL.Interface.GetVipCard _Vochbll = new BLL.Interface.GetVipCard();
            // The eleven values are passed by position, in the order DbName, EditionName, CardNO,
            // ETypeID_, STypeID_, PayAtypeID_, PayMoney, Preferential, Comment, LoginID, BillCode.
            // Any reordering must match the GetVipCard.VipCardRecharge parameter list exactly. No
            // CodeWord check comes first.
            return JsonConvert.SerializeObject(_Vochbll.VipCardRecharge(_VipCardRecharge.DbName, _VipCardRecharge.EditionName,
                                _VipCardRecharge.CardNO, _VipCardRecharge.ETypeID_, _VipCardRecharge.STypeID_,
                                _VipCardRecharge.PayAtypeID_, _VipCardRecharge.PayMoney, _VipCardRecharge.Preferential,
                                _VipCardRecharge.Comment, _VipCardRecharge.LoginID,_VipCardRecharge.BillCode));
        }

        /// <summary>
        /// 会员的充值明细
        /// </summary>
        /// <param name="BelratorValue"></param>
        [WebMethod(Description = "会员的充值明细")]
        public string GetVipCardRecharge(string BelratorValue)
        {
            // No CodeWord check is made, so the JSON carries the query inputs and nothing else.
            VipCardRechargeObject _VipCardRecharge = (VipCardRechargeObject)JsonConvert.DeserializeObject(BelratorValue, typeof(VipCardRechargeObject));
            BLL.Interface.GetVipCard _VipCardRechargeDal = new BLL.Interface.GetVipCard();
            // The card number, login, date range and CountNub are passed through unchanged. Any
            // defaulting of empty dates or of CountNub is left to the BLL call.
            return JsonConvert.SerializeObject(_VipCardRechargeDal.GetVipCardRecharge(_VipCardRecharge.DbName, _VipCardRecharge.EditionName,
                                                  _VipCardRecharge.CardNO, _VipCardRecharge.LoginId, _VipCardRecharge.StartDate,
                                                  _VipCardRecharge.EndDate, _VipCardRecharge.CountNub));
        }

        /// <summary>
        /// 会员的消费明细
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "会员的消费明细")]
        public string GetVipCardConsumption(string BelratorValue)
        {
            // This uses the same GetVipCard class as the recharge methods but its own request
            // type, which adds the card type, holder name and phone filters.
            VipCardConsumptionObject _VipCardConsumption = (VipCardConsumptionObject)JsonConvert.DeserializeObject(BelratorValue, typeof(VipCardConsumptionObject));
            BLL.Interface.GetVipCard _VipCardConsumptionDal = new BLL.Interface.GetVipCard();
            // Filters are passed in the order CardNO, LoginId, StartDate, EndDate, CardType,
            // VipCardName, VipCardPhone, CountNub after the two database selectors.
            return JsonConvert.SerializeObject(_VipCardConsumptionDal.GetVipCardConsumption(_VipCardConsumption.DbName, _VipCardConsumption.EditionName,
                                     _VipCardConsumption.CardNO, _VipCardConsumption.LoginId, _VipCardConsumption.StartDate,
                                     _VipCardConsumption.EndDate, _VipCardConsumption.CardType, _VipCardConsumption.VipCardName,
                                     _VipCardConsumption.VipCardPhone, _VipCardConsumption.CountNub));
        }

        /// <summary>
        /// 会员生日查询
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "会员生日查询")]
        public string GetVipCardBirthday(string BelratorValue)
        {
            // The birthday query takes a branch filter (STypeID_) and a date range, but no login
            // ID.
            GetVipCardBirthdayObject _VipCardBirthday = (GetVipCardBirthdayObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetVipCardBirthdayObject));
            BLL.Interface.GetVipCard _VipCardBirthdayDal = new BLL.Interface.GetVipCard();
            // BeginDate and EndDate are passed as received. How the birthday window is matched is
            // left to GetVipCard.GetVipCardBirthday.
            return JsonConvert.SerializeObject(_VipCardBirthdayDal.GetVipCardBirthday(_VipCardBirthday.DbName, _VipCardBirthday.EditionName,
                             _VipCardBirthday.STypeID_, _VipCardBirthday.BeginDate, _VipCardBirthday.EndDate, _VipCardBirthday.CountNub));
        }
        /// <summary>
        /// 经营历程单据查看相关附件
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "经营历程单据查看相关附件")]
        public string GetBillLookFujin(string BelratorValue)
        {
            // A single BillNumberID selects the bill whose attachments are returned.
            GetBillLookFujinObject _BillLook = (GetBillLookFujinObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBillLookFujinObject));
            BLL.Interface.GetBusinessBillListReport _BillLookList = new BLL.Interface.GetBusinessBillListReport();
            // Here EditionName comes before DbName, the reverse of the GetVipCard calls above.
            // Keep that order when editing calls to GetBusinessBillListReport.
            return JsonConvert.SerializeObject(_BillLookList.GetBillLookFujin(_BillLook.EditionName, _BillLook.DbName, _BillLook.BillNumberID));
        }
        /// <summary>
        /// 加入采购类报表，商品采购统计
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "加入采购类报表，商品采购统计")]
        public string GetProcurementGoodsStat(string BelratorValue)
        {
            // Deserialization happens before the CodeWord check. If CodeWord is absent from the
            // JSON, Trim on null throws instead of returning the empty string.
            GetProcurementGoodsStatObject _PGS = (GetProcurementGoodsStatObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetProcurementGoodsStatObject));
            // Surrounding spaces are ignored by the Trim, but the comparison is ordinal and
            // case-sensitive. A mismatch returns an empty string, not JSON.
            if (_PGS.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // _DisRoot stays 0 when no product ID is given and becomes 5 when one is. For example,
            // "  " trims to "" and gives PTypeID_ "00000" with _DisRoot 0, while "A01" stays
            // unchanged with _DisRoot 5.
            int _DisRoot = 0;
            if (_PGS.PTypeID_.Trim() == "")
            {
                // The request object itself is modified, so the replaced "00000" is the value
                // passed on below.
                _PGS.PTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            BLL.Interface.GetBusinessBillListReport _PGSlist = new BLL.Interface.GetBusinessBillListReport();
            // The property read here is beginDate in lower case, while EndDate is capitalised.
            // These are the names declared on the request type.
            return JsonConvert.SerializeObject(_PGSlist.GetProcurementGoodsStat(_PGS.EditionName, _PGS.DbName, _PGS.beginDate,
                             _PGS.EndDate, _PGS.PTypeID_, _PGS.BTypeID_, _PGS.ETypeID_, _PGS.KTypeID_, _PGS.STypeID_, _PGS.DTypeID_,
                             _DisRoot, _PGS.CountNub, _PGS.LoginID));
        }
        /// <summary>
        /// 加入采购类报表，供应商采购统计
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "加入采购类报表，供应商采购统计")]
        public string GetProcurementSupplierStat(string BelratorValue)
        {
            GetProcurementSupplierStatObject _PSS = (GetProcurementSupplierStatObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetProcurementSupplierStatObject));
            // This is the same CodeWord gate as the goods statistics, returning an empty string on
            // a mismatch.
            if (_PSS.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // The rule is the same as in GetProcurementGoodsStat, except that the empty check and
            // the "00000" default apply to BTypeID_. A product filter here never changes _DisRoot.
            int _DisRoot = 0;
            if (_PSS.BTypeID_.Trim() == "")
            {
                _PSS.BTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            BLL.Interface.GetBusinessBillListReport _PSSlist = new BLL.Interface.GetBusinessBillListReport();
            // STypeID_ comes before beginDate in this call, unlike the goods statistics where it
            // comes after the type filters. Each GetBusinessBillListReport method has its own
            // argument order.
            return JsonConvert.SerializeObject(_PSSlist.GetProcurementSupplierStat(_PSS.EditionName, _PSS.DbName, _PSS.STypeID_, _PSS.beginDate,
                             _PSS.EndDate, _PSS.KTypeID_, _PSS.PTypeID_, _PSS.ETypeID_, _PSS.BTypeID_, _PSS.DTypeID_, _DisRoot, _PSS.CountNub, _PSS.LoginID));
        }

        /// <summary>
        /// 采购明细报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "采购明细报表")]
        public string GetProcurementDetailStat(string BelratorValue)
        {
            GetProcurementDetailObject _GPS = (GetProcurementDetailObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetProcurementDetailObject));
            // A mismatch returns an empty string and no report object is created.
            if (_GPS.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // The detail report does not default any ID or compute _DisRoot. Empty filters reach
            // the BLL as they were sent, and SortID is forwarded as the first filter.
            BLL.Interface.GetBusinessBillListReport _GPSlist = new BLL.Interface.GetBusinessBillListReport();
            return JsonConvert.SerializeObject(_GPSlist.GetProcurementDetailStat(_GPS.EditionName, _GPS.DbName, _GPS.SortID, _GPS.STypeID_,
                            _GPS.BeginDate, _GPS.EndDate, _GPS.KTypeID_, _GPS.PTypeID_, _GPS.ETypeID_, _GPS.BTypeID_, _GPS.CountNub, _GPS.LoginID));
        }

        /// <summary>
        /// 手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户")]
        public string  GetPhotoList(string BelratorValue)
        {
            // Unlike the report methods, this one creates the UploadImage object before the
            // CodeWord check, so it is built even when the check fails.
            GetPhotoListObject _GetPhotoObject = (GetPhotoListObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetPhotoListObject));
            BLL.Interface.UploadImage phoneWorkBillDAL = new BLL.Interface.UploadImage();
            // On a mismatch the result is JsonConvert.SerializeObject("error"), which is the
            // quoted JSON string "error" rather than an empty string. Clients must handle both
            // failure shapes across this service.
            if (_GetPhotoObject.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // The photos are filtered by date range, image type, user and unit, then sorted by
            // SortID with CountNub applied.
            return JsonConvert.SerializeObject(phoneWorkBillDAL.GetPhotoList(_GetPhotoObject.EditionName, _GetPhotoObject.DbName, _GetPhotoObject.BeginDate,
                                                                            _GetPhotoObject.EndDate, _GetPhotoObject.ImageTypeID, _GetPhotoObject.UserID,_GetPhotoObject.BTypeID_,
                                                                            _GetPhotoObject.SortID,_GetPhotoObject.CountNub));
        }
        /// <summary>
        /// 手机签到汇总接口，在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数")]
        public string GetSignTotalData(string BelratorValue)
        {
            GetSignTotalDataObject _GetSignTotalObject = (GetSignTotalDataObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetSignTotalDataObject));
            BLL.Interface.Belrator_Signing DAL = new BLL.Interface.Belrator_Signing();
            // The same "error" JSON string is returned on a CodeWord mismatch, and the
            // Belrator_Signing object has already been created by then.
            if (_GetSignTotalObject.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return JsonConvert.SerializeObject("error");
            }
            // DbName comes before EditionName here. LoginID and UserID are passed separately, so
            // the caller identifies itself and the user whose sign-ins are totalled.
            return JsonConvert.SerializeObject(DAL.GetSignTotalDatadal(_GetSignTotalObject.DbName, _GetSignTotalObject.EditionName,
                                  _GetSignTotalObject.BeginDate, _GetSignTotalObject.EndDate, _GetSignTotalObject.LoginID, _GetSignTotalObject.UserID));
        }

        /// <summary>
        /// 获取经销商公告的接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "获取经销商公告的接口")]
        public string GetDealersNotice(string BelratorValue)
        {
            GetDealersNoticeObject _GetDealers = (GetDealersNoticeObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetDealersNoticeObject));
            // A mismatch returns an empty string.
            if (_GetDealers.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // This call goes straight to the DBUtility PhoneInterface class instead of a
            // BLL.Interface type. The global:: prefix resolves DBUtility from the root namespace.
            global::DBUtility.PhoneInterface.Belrator_DealersNotice _GBilllist = new global::DBUtility.PhoneInterface.Belrator_DealersNotice();
            // The call receives no EditionName, only the login, the date range and DbName, with
            // DbName last. The login field read here is LoginID_, with a trailing underscore.
            return JsonConvert.SerializeObject(_GBilllist.GetDealersNotice(_GetDealers.LoginID_,
                                               _GetDealers.BeginDate, _GetDealers.EndDate, _GetDealers.DbName));
        }

        /// <summary>
        /// 生产任务单查询
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "生产任务单查询")]
        public string GetProductionBillList(string BelratorValue)
        {
            GetProductionBillListObject _GetProductionBill = (GetProductionBillListObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetProductionBillListObject));
            // A mismatch returns an empty string before the BLL object is created.
            if (_GetProductionBill.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // The production bill list comes from GetWeiBTypeVisitListBll on GetProductionBill.
            // CountNub is passed third, ahead of the login and dates, followed by the bill code,
            // the two type filters, ScanBar and Comment.
            return JsonConvert.SerializeObject((new BLL.Interface.GetProductionBill().GetWeiBTypeVisitListBll(_GetProductionBill.DbName,
                                                _GetProductionBill.EditionName, _GetProductionBill.CountNub, _GetProductionBill.LoginID,
                                                _GetProductionBill.BeginDate, _GetProductionBill.EndDate, _GetProductionBill.BillCode,
                                                _GetProductionBill.WTypeID_, _GetProductionBill.PTypeID_, _GetProductionBill.ScanBar, _GetProductionBill.Comment
                                                )));
        }

        /// <summary>
        /// 生产任务单明细
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "生产任务单明细")]
        public string GetProductionBillDetail(string BelratorValue)
        {
            GetProductionBillDetailObject _GetProductionBill = (GetProductionBillDetailObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetProductionBillDetailObject));
            // This is the same gate as the production bill list.
            if (_GetProductionBill.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // Only the selectors, the login and one BillID are needed to fetch the bill's lines.
            return JsonConvert.SerializeObject((new BLL.Interface.GetProductionBill().GetProductionBillDetailBll(_GetProductionBill.DbName,
                                                _GetProductionBill.EditionName, _GetProductionBill.LoginID, _GetProductionBill.BillID
                                                )));
        }
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品信息")]
        public string GetPtypeList(string BelratorValue)
        {
            // PBSGetObject is shared by this and the stock, unit, employee, department and branch
            // lookups. Each method reads only the fields its WeChatBaseBll call needs, so the
            // others are ignored.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            // LoginID sits between DbName and EditionName in every WeChatBaseBll lookup in this
            // class. Parid is passed alongside the code, name, PY, Stand and Type filters, and
            // CountNub comes last.
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetPtypeList(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                                                                               _PhoneBillSearch.Parid, _PhoneBillSearch.UserCode,
                                                                                               _PhoneBillSearch.FullName, _PhoneBillSearch.PY, _PhoneBillSearch.Stand,
                                                                                               _PhoneBillSearch.Type, _PhoneBillSearch.CountNub
                                                                                               )));
        }

        /// <summary>
        /// 获取仓库信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取仓库信息")]
        public string GetStockList(string BelratorValue)
        {
            // None of the WeChatBaseBll lookups checks CodeWord. Only Parid and CountNub are used
            // as filters here.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetStockList(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                                                                               _PhoneBillSearch.Parid, _PhoneBillSearch.CountNub
                                                                                               )));
        }

        /// <summary>
        /// 获取往来单位信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取往来单位信息")]
        public string GetBtypeList(string BelratorValue)
        {
            // The unit lookup goes through GetCustomerWx and also forwards Tel, which no other
            // PBSGetObject method in this class reads.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetCustomerWx(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                            _PhoneBillSearch.Parid, _PhoneBillSearch.UserCode, _PhoneBillSearch.FullName, _PhoneBillSearch.Tel, _PhoneBillSearch.PY,
                                            _PhoneBillSearch.CountNub
                                              )));
        }

        /// <summary>
        /// 获取经手人信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取经手人信息")]
        public string GetEmployeeList(string BelratorValue)
        {
            // The employee lookup uses the same three selectors plus Parid and CountNub.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetEmployeeList(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                                                                               _PhoneBillSearch.Parid, _PhoneBillSearch.CountNub
                                                                                               )));
        }

        /// <summary>
        /// 获取门部信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取门部信息")]
        public string GetDepartmentList(string BelratorValue)
        {
            // The department lookup has the same shape as the employee lookup, differing only in
            // the BLL method called.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetDepartmentList(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                                                                               _PhoneBillSearch.Parid, _PhoneBillSearch.CountNub
                                                                                               )));
        }

        /// <summary>
        /// 获取单据类型信息
        /// </summary>
        ///<param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取单据类型信息")]
        public string GetBillTypeList(string BelratorValue)
        {
            // GetBillTypeObject replaces PBSGetObject here. Billtype, Type and Typename are the
            // filters, and there is no CountNub.
            GetBillTypeObject _GetBillType = (GetBillTypeObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBillTypeObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetBillTypeList(_GetBillType.DbName, _GetBillType.LoginID, _GetBillType.EditionName,
                                                                                                  _GetBillType.Billtype, _GetBillType.Type, _GetBillType.Typename)));
        }

        /// <summary>
        /// 获取分支机构信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取分支机构信息")]
        public string GetSTypeList(string BelratorValue)
        {
            // The branch lookup again uses Parid and CountNub.
            PBSGetObject _PhoneBillSearch = (PBSGetObject)JsonConvert.DeserializeObject(BelratorValue, typeof(PBSGetObject));
            return JsonConvert.SerializeObject((new BLL.Interface.WeChatBaseBll().GetSTypeList(_PhoneBillSearch.DbName, _PhoneBillSearch.LoginID, _PhoneBillSearch.EditionName,
                                                                                               _PhoneBillSearch.Parid, _PhoneBillSearch.CountNub
                                                                                               )));
        }

        /// <summary>
        /// 根据微信号取得用户id信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "根据微信号取得用户id信息")]
        public string GetUserInfoList(string BelratorValue)
        {
            // The user list is selected by WechatID alone. EditionName comes before DbName here,
            // unlike the other WeChatBaseBll lookups above.
            Belrator_UserObject _belratoruser = (Belrator_UserObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Belrator_UserObject));
            return JsonConvert.SerializeObject(new BLL.Interface.WeChatBaseBll().GetUserList(_belratoruser.EditionName, _belratoruser.DbName, _belratoruser.WechatID));
        }

        /// <summary>
        /// 今日抄单汇总数据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "今日抄单汇总数据")]
        public string GetReportDaySumMary(string BelratorValue)
        {
            // The request supplies only the selectors and a date range, and the BLL method that is
            // called is GetToDayReport.
            ReportDaySumObject _reportsummObj=(ReportDaySumObject)JsonConvert.DeserializeObject(BelratorValue, typeof(ReportDaySumObject));
            // BeginDate and EndDate are forwarded unchanged. Which day or days are summarised
            // depends on the values the client sends.
            return JsonConvert.SerializeObject(new BLL.Interface.WeChatBaseBll().GetToDayReport(_reportsummObj.EditionName, _reportsummObj.DbName, _reportsummObj.BeginDate,
                                                                                                _reportsummObj.EndDate));
        }

        /// <summary>
        /// 权限功能
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "权限功能")]
        public string GetReportPower(string BelratorValue)
        {
            GetReportPowerObject _reportObj=(GetReportPowerObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetReportPowerObject));

            // EditionName is used only to choose the implementation object below and is not passed
            // to the query itself.
            string strEditionName = _reportObj.EditionName;
            if (string.IsNullOrEmpty(strEditionName))
            {
                // A null or empty edition falls back to the fixed name "LanriRix", so the factory
                // call always gets a non-empty name.
                strEditionName = "LanriRix";
            }

            // PhoneInterfaceManger.getPhoneInterfaceVersion returns a BasePhoneInterface chosen by
            // edition name. GetListWeChat is called on that instance, so the edition decides which
            // implementation answers.
            global::DBUtility.PhoneInterface.BasePhoneInterface IPIObj = global::DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(strEditionName);
            
            // Only DbName, UserLimitType and YZM reach the query.
            return JsonConvert.SerializeObject(IPIObj.GetListWeChat(_reportObj.DbName, _reportObj.UserLimitType, _reportObj.YZM));       
        }

        /// <summary>
        /// ALL权限功能
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "ALL权限功能")]
        public string GetReportALLPower(string BelratorValue)
        {
            // The request type is the same as GetReportPower's, but UserLimitType is not read, and
            // an empty EditionName gets no default.
            GetReportPowerObject _reportObj=(GetReportPowerObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetReportPowerObject));
            
            // The call goes through WeChatBaseBll rather than the edition factory, with
            // EditionName passed through as received.
            return JsonConvert.SerializeObject(new BLL.Interface.WeChatBaseBll().GetALLListWeChat(_reportObj.EditionName, _reportObj.DbName, _reportObj.YZM));
        }

        /// <summary>
        /// 销售订单商品汇总报表 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "销售订单商品汇总报表 dranevel")]
        public string GetSaleOrderPTypeSumReport(string BelratorValue)
        {
            GetSaleOrderPTypeReportObject _GetSaleOrderPTypeReport = (GetSaleOrderPTypeReportObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetSaleOrderPTypeReportObject));
            // A mismatch returns an empty string. Summary and detail below use the same request
            // type and the same gate.
            if (_GetSaleOrderPTypeReport.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // The rule is the same as in the procurement goods report: an empty or blank PTypeID_
            // becomes "00000" with _DisRoot 0, and any other value is kept with _DisRoot 5.
            int _DisRoot = 0;
            if (_GetSaleOrderPTypeReport.PTypeID_.Trim() == "")
            {
                _GetSaleOrderPTypeReport.PTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            // Both the order dates (BeginDate, EndDate) and the JH dates (JHBeginDate, JHEndDate)
            // are forwarded. NotZreo is passed as received, just before _DisRoot, which comes
            // last.
            return JsonConvert.SerializeObject((new BLL.Interface.GetSaleOrderPTypeReport().GetSaleOrderPTypeSumReportList(_GetSaleOrderPTypeReport.EditionName,
                                                _GetSaleOrderPTypeReport.DbName, _GetSaleOrderPTypeReport.LoginID, _GetSaleOrderPTypeReport.BeginDate,
                                                _GetSaleOrderPTypeReport.EndDate, _GetSaleOrderPTypeReport.JHBeginDate, _GetSaleOrderPTypeReport.JHEndDate,
                                                _GetSaleOrderPTypeReport.STypeID_, _GetSaleOrderPTypeReport.KTypeID_, _GetSaleOrderPTypeReport.BTypeID_,
                                                _GetSaleOrderPTypeReport.ETypeID_, _GetSaleOrderPTypeReport.PTypeID_, _GetSaleOrderPTypeReport.CountNub,
                                                _GetSaleOrderPTypeReport.NotZreo, _DisRoot
                                                )));
        }

        /// <summary>
        /// 销售订单商品汇总明细报表 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "销售订单商品汇总明细报表 dranevel")]
        public string GetSaleOrderPTypeDetailReport(string BelratorValue)
        {
            GetSaleOrderPTypeReportObject _GetSaleOrderPTypeReport = (GetSaleOrderPTypeReportObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetSaleOrderPTypeReportObject));
            // The detail report repeats the summary's gate, so a request object accepted by one is
            // accepted by the other.
            if (_GetSaleOrderPTypeReport.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // The PTypeID_ default and the _DisRoot rule match the summary method, so summary and
            // detail see the same normalised product filter.
            int _DisRoot = 0;
            if (_GetSaleOrderPTypeReport.PTypeID_.Trim() == "")
            {
                _GetSaleOrderPTypeReport.PTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            // The arguments match the summary call one for one; only the BLL method differs.
            return JsonConvert.SerializeObject((new BLL.Interface.GetSaleOrderPTypeReport().GetSaleOrderPTypeDetailReportList(_GetSaleOrderPTypeReport.EditionName,
                                                _GetSaleOrderPTypeReport.DbName, _GetSaleOrderPTypeReport.LoginID, _GetSaleOrderPTypeReport.BeginDate,
                                                _GetSaleOrderPTypeReport.EndDate, _GetSaleOrderPTypeReport.JHBeginDate, _GetSaleOrderPTypeReport.JHEndDate,
                                                _GetSaleOrderPTypeReport.STypeID_, _GetSaleOrderPTypeReport.KTypeID_, _GetSaleOrderPTypeReport.BTypeID_,
                                                _GetSaleOrderPTypeReport.ETypeID_, _GetSaleOrderPTypeReport.PTypeID_, _GetSaleOrderPTypeReport.CountNub,
                                                _GetSaleOrderPTypeReport.NotZreo, _DisRoot
                                                )));
        }


        /// <summary>
        /// 服装库存分布接口 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "服装库存分布接口 dranevel")]
        public string GetFZStockAreaReport(string BelratorValue)
        {
            GetFZStockAreaReportObject _GetFZStockAreaReport = (GetFZStockAreaReportObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetFZStockAreaReportObject));
            // A mismatch returns an empty string.
            if (_GetFZStockAreaReport.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // An empty PTypeID_ becomes "00000" with _DisRoot 0, and any given product sets
            // _DisRoot 5.
            int _DisRoot = 0;
            if (_GetFZStockAreaReport.PTypeID_.Trim() == "")
            {
                _GetFZStockAreaReport.PTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            // The stock distribution has no date range, only branch, warehouse and product, plus
            // CountNub with _DisRoot last.
            return JsonConvert.SerializeObject((new BLL.Interface.GetFZStockReport().GetFZStockAreaReportList(
                                                _GetFZStockAreaReport.EditionName, _GetFZStockAreaReport.DbName, _GetFZStockAreaReport.LoginID,
                                                _GetFZStockAreaReport.STypeID_, _GetFZStockAreaReport.KTypeID_, _GetFZStockAreaReport.PTypeID_,
                                                _GetFZStockAreaReport.CountNub, _DisRoot
                                                )));
        }

        /// <summary>
        /// 服装库存分布明细接口 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "服装库存分布明细接口 dranevel")]
        public string GetFZStockAreaDetailReport(string BelratorValue)
        {
            // GetFZStockAreaDetailReportObject adds ColorID and SizeID to the fields of the
            // summary request.
            GetFZStockAreaDetailReportObject _GetFZStockAreaReport = (GetFZStockAreaDetailReportObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetFZStockAreaDetailReportObject));
            if (_GetFZStockAreaReport.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // This is the same PTypeID_ and _DisRoot rule as the summary, applied before ColorID
            // and SizeID are read.
            int _DisRoot = 0;
            if (_GetFZStockAreaReport.PTypeID_.Trim() == "")
            {
                _GetFZStockAreaReport.PTypeID_ = "00000";
            }
            else
            {
                _DisRoot = 5;
            }
            // ColorID and SizeID sit between PTypeID_ and CountNub. With _DisRoot they narrow the
            // summary to one colour and size.
            return JsonConvert.SerializeObject((new BLL.Interface.GetFZStockReport().GetFZStockAreaDetailReportList(
                                                _GetFZStockAreaReport.EditionName, _GetFZStockAreaReport.DbName, _GetFZStockAreaReport.LoginID,
                                                _GetFZStockAreaReport.STypeID_, _GetFZStockAreaReport.KTypeID_, _GetFZStockAreaReport.PTypeID_, _GetFZStockAreaReport.ColorID,
                                                _GetFZStockAreaReport.SizeID, _GetFZStockAreaReport.CountNub, _DisRoot
                                                )));
        }

        /// <summary>
        /// 会员消费明细 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "会员消费明细 dranevel")]
        public string GetFZVipCardConsumptionDetail(string BelratorValue)
        {
            VipCardFZConsumptionObject _VipCardFZConsumptionobj = (VipCardFZConsumptionObject)JsonConvert.DeserializeObject(BelratorValue, typeof(VipCardFZConsumptionObject));
            // A mismatch returns an empty string.
            if (_VipCardFZConsumptionobj.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // CountNub is converted with ToString before the call, so
            // GetFZVipCardConsumptionDetail receives it as text. BillType and BillID select which
            // consumption bill's lines are returned.
            return JsonConvert.SerializeObject((new BLL.Interface.GetVipCard().GetFZVipCardConsumptionDetail(_VipCardFZConsumptionobj.DbName, _VipCardFZConsumptionobj.EditionName,
                                                _VipCardFZConsumptionobj.LoginID, _VipCardFZConsumptionobj.BillType, _VipCardFZConsumptionobj.BillID,
                                                _VipCardFZConsumptionobj.CountNub.ToString()
                                                )));
        }

        /// <summary>
        /// 获取单据编号 dranevel
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(Description = "获取单据编号 dranevel")]
        public string GetBillCodeFromGrasp(string BelratorValue)
        {
            GetBillCodeFromGraspObject _GetBillCodeFromGrasp = (GetBillCodeFromGraspObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBillCodeFromGraspObject));
            // This is the same empty-string gate as the other report methods.
            if (_GetBillCodeFromGrasp.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER")
            {
                return "";
            }
            // nWork, BillType, oldBillCode and BillDate are passed through for the BLL to build
            // the bill code. This method changes none of them and returns whatever
            // GetGetBillCodeFromGrasp produces, serialized.
            return JsonConvert.SerializeObject((new BLL.Interface.GetVipCard().GetGetBillCodeFromGrasp(_GetBillCodeFromGrasp.DbName,
                                                _GetBillCodeFromGrasp.EditionName, _GetBillCodeFromGrasp.LoginID, _GetBillCodeFromGrasp.nWork,
                                                _GetBillCodeFromGrasp.BillType, _GetBillCodeFromGrasp.oldBillCode, _GetBillCodeFromGrasp.BillDate
                                                )));
        }
       
    }
}
