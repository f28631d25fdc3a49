/*
 * Exposes ASMX web methods that mobile clients call for finance reports, sales and stock reports,
 * business bill queries, and data package and image downloads. Every method takes one JSON string,
 * BelratorValue, and deserializes it with Newtonsoft.Json into a request class. Most methods then
 * compare the request's CodeWord (and, for package methods, its Version) against fixed literals
 * and replace blank IDs with default codes. Each calls one query object from BLL or
 * DBUtility.PhoneInterface and returns that object's result serialized back into a JSON string. No
 * fields are kept, and each call builds its own request and query objects, so calls share no state
 * and need no order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using Model;
using BLL;
using DBUtility;
using System.Web.Script.Serialization;
using System.Data.OleDb;
using Model.JsonClass;
using Newtonsoft.Json;
using BLL.Interface;
using UpdateWltDatabase = global::DBUtility.PhoneInterface.UpdateWltDatabase;
namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region  --------财务相关-------- 

        /// <summary>
        /// Serves the receivable/payable total report. A request is refused with an empty string
        /// unless its trimmed CodeWord matches. A blank counterparty ID is replaced by a default
        /// code, and IsStop records whether the client supplied an ID. With ResponseFormat.Json,
        /// script callers get the returned JSON text wrapped as a string value, so they have to
        /// parse it a second time.
        /// </summary>
        [WebMethod(Description = "应收应付报表")]  
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeAPTotalReport(string BelratorValue)
        {              
            GetBTypeAPTotalReportRootObject Json = new GetBTypeAPTotalReportRootObject();
            // DeserializeObject returns null when BelratorValue is empty or the JSON literal null.
            // In that case, or when CodeWord is absent, the Trim on the next lines throws a
            // NullReferenceException instead of returning the empty refusal string. The same holds
            // for every method that reads the request this way.
            Json = JsonConvert.DeserializeObject<GetBTypeAPTotalReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            // The comparison is ordinal and case-sensitive after trimming. " WltWord " passes,
            // while "wltword" or an empty value returns "" with no JSON body, so clients must read
            // an empty response as a refusal.
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            string SupplyID = "1";
            int IsStop = 0;
            // Example: BTypeID_ "" becomes "00000" and IsStop stays 0. BTypeID_ "00123" is kept
            // and IsStop becomes 5. An explicit "00000" also gives 5, because only a blank value
            // takes the first branch.
            if (Json.BTypeID_.Trim() == "")
            {
                Json.BTypeID_ = "00000"; //往来单位     
            }
            else
            {
                IsStop = 5 ;
            } 
            // SupplyID is always "1" here and is passed next to LoginID. The argument order must
            // match GetStockReport.GetBTypeAPTotalReport positionally, because every value is a
            // string or int, so a swap would still compile.
            return JsonConvert.SerializeObject(new GetStockReport().GetBTypeAPTotalReport(Json.EditionName, Json.STypeID_, Json.BTypeID_, IsStop, Json.CountNub, Json.LoginID, SupplyID, Json.DbName));
        }
        /// <summary>
        /// Linear variant of the receivable/payable totals. It uses the same CodeWord refusal and
        /// the same BTypeID_ defaulting and IsStop rule as GetBTypeAPTotalReport, but calls
        /// GetBTypeAPTotalLinerReport without a SupplyID argument.
        /// </summary>
        [WebMethod(Description = "应收应付报线性表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeAPTotalLinearReport(string BelratorValue)
        {
            GetBTypeAPTotalLinearReportRootObject Json = new GetBTypeAPTotalLinearReportRootObject();
            Json = JsonConvert.DeserializeObject<GetBTypeAPTotalLinearReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            int IsStop = 0;
            if (Json.BTypeID_.Trim() == "")
            {
                Json.BTypeID_ = "00000"; //往来单位     
            }
            else
            {
                IsStop = 5;
            }
            return JsonConvert.SerializeObject(new GetStockReport().GetBTypeAPTotalLinerReport(Json.EditionName, Json.STypeID_, Json.BTypeID_, IsStop, Json.CountNub, Json.LoginID, Json.DbName));
        }
        /// <summary>
        /// Receivable detail list. After the CodeWord check the request goes through untouched: a
        /// blank BTypeID_ is not defaulted, and BeginDate and EndDate are passed as the strings the
        /// client sent. Any date validation therefore happens inside
        /// GetStockReport.GetReceivableList.
        /// </summary>
        [WebMethod(Description = "应收明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetReceivableListReport(string BelratorValue)
        {   
            GetReceivableListReportRootObject Json = new GetReceivableListReportRootObject();
            Json = JsonConvert.DeserializeObject<GetReceivableListReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetStockReport().GetReceivableList(Json.EditionName, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.BTypeID_, Json.CountNub, Json.DbName));
        }
        /// <summary>
        /// Clothing variant of the receivable detail list. It reads the same request class and
        /// passes the same seven values in the same order, but calls GetReceivableListfz.
        /// </summary>
        [WebMethod(Description = " 服装应收明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetReceivableListReportfz(string BelratorValue)
        {
            GetReceivableListReportRootObject Json = new GetReceivableListReportRootObject();
            Json = JsonConvert.DeserializeObject<GetReceivableListReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetStockReport().GetReceivableListfz(Json.EditionName, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.BTypeID_, Json.CountNub, Json.DbName));
        }
        /// <summary>
        /// Payable detail list. It deserializes into the receivable request class, so clients send
        /// the same JSON shape for payables as for receivables; only the GetStockReport method
        /// called differs.
        /// </summary>
        [WebMethod(Description = "应付明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPayableListReport(string BelratorValue)
        {
            GetReceivableListReportRootObject Json = new GetReceivableListReportRootObject();
            Json = JsonConvert.DeserializeObject<GetReceivableListReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetStockReport().GetPayableListReport(Json.EditionName, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.BTypeID_, Json.CountNub, Json.DbName));
        }
        /// <summary>
        /// Clothing variant of the payable detail list. It uses the receivable request class and
        /// has no ID defaulting, like GetPayableListReport.
        /// </summary>
        [WebMethod(Description = " 服装应付明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPayableListReportfz(string BelratorValue)
        {
            GetReceivableListReportRootObject Json = new GetReceivableListReportRootObject();
            Json = JsonConvert.DeserializeObject<GetReceivableListReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetStockReport().GetPayableListfz(Json.EditionName, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.BTypeID_, Json.CountNub, Json.DbName));
        }
        /// <summary>
        /// Cash and bank balance report. Only ATypeID_ is defaulted, and when it is blank it
        /// becomes "00001" rather than the "00000" used for other IDs. No IsStop flag is computed,
        /// and a fixed "1" is passed before LoginID.
        /// </summary>
        [WebMethod(Description = "现金银行余额报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetATypeTotalReport(string BelratorValue)
        {
            GetATypeTotalReportRootObject Json = new GetATypeTotalReportRootObject();
            Json = JsonConvert.DeserializeObject<GetATypeTotalReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            if (Json.ATypeID_.Trim() == "")
            {
                Json.ATypeID_ = "00001"; //账户须有参数，需要需要从后台取默认参数参数
            }
            return JsonConvert.SerializeObject(new GetATypeTotalReport().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.ATypeID_, Json.CountNub, "1", Json.LoginID, Json.DbName));
        }
        /// <summary>
        /// Bank account detail ledger. It uses the same ATypeID_ default as the balance report. In
        /// the GetDetailList call, CountNub sits between BeginDate and EndDate, so keep that
        /// positional order when editing the argument list.
        /// </summary>
        [WebMethod(Description = "银行帐户明细帐功能")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetATypeDetailTotalReport(string BelratorValue)
        {
            GetATypeTotalDetailReportRootObject Json = new GetATypeTotalDetailReportRootObject();
            Json = JsonConvert.DeserializeObject<GetATypeTotalDetailReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            if (Json.ATypeID_.Trim() == "")
            {
                Json.ATypeID_ = "00001"; //账户须有参数，需要需要从后台取默认参数参数
            }
            return JsonConvert.SerializeObject(new GetATypeTotalReport().GetDetailList(Json.EditionName, Json.BeginDate, Json.CountNub, Json.EndDate, Json.STypeID_, Json.ATypeID_, "1", Json.LoginID, Json.DbName));
        }
        #endregion

        #region  --------进销存相关-------- 

        /// <summary>
        /// Product sales statistics. Defaulting and IsStop depend on PTypeID_ only: blank becomes
        /// "00000" with IsStop 0, and anything else gives IsStop 5. The other IDs, including
        /// BTypeID_ and KTypeID_, go through unchanged, along with the NotZreo flag and three fixed
        /// "1" arguments.
        /// </summary>
        [WebMethod(Description = "商品销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeSaleReport(string BelratorValue)
        {
            GetPTypeSaleReportRootObject Json = new GetPTypeSaleReportRootObject();
            Json = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            int IsStop = 0;
            if (Json.PTypeID_.Trim() == "")
            {
                Json.PTypeID_ = "00000"; //商品     
            }
            else
            {
                IsStop = 5 ;
            } 
            return JsonConvert.SerializeObject(new GetPTypeSaleReport().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, IsStop, Json.CountNub, Json.LoginID, "1", "1", Json.DTypeID_, "1", Json.DbName, Json.NotZreo));
        }

        /// <summary>
        /// Customer sales statistics. It reuses the product-sales request class, but the default
        /// and IsStop depend on BTypeID_. A client can therefore send the same JSON to both methods
        /// and get different filtering.
        /// </summary>
        [WebMethod(Description = "客户销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBTypeSaleReport(string BelratorValue)
        {
            GetPTypeSaleReportRootObject Json = new GetPTypeSaleReportRootObject();
            Json = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            int IsStop = 0;
            if (Json.BTypeID_.Trim() == "")
            {
                Json.BTypeID_ = "00000"; //往来单位     
            }
            else
            {
                IsStop = 5 ;
            } 
            return JsonConvert.SerializeObject(new GetBTypeSaleReport().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, IsStop, Json.CountNub, Json.LoginID, "1", "1", Json.DTypeID_, "1", Json.DbName, Json.NotZreo));
        }

        /// <summary>
        /// Employee sales statistics. Unlike the other sales reports, an explicit "00000" is
        /// treated the same as a blank ETypeID_. Blank becomes "00000" with IsStop 0, "00000" gives
        /// IsStop 0, and "00007" gives IsStop 5.
        /// </summary>
        [WebMethod(Description = "职员销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetEmployeeSaleReport(string BelratorValue)
        {
            GetEmployeeSaleReportRootObject Json = new GetEmployeeSaleReportRootObject();
            Json = JsonConvert.DeserializeObject<GetEmployeeSaleReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }

            int IsStop = 0;
            if (Json.ETypeID_.Trim() == "")
            {
                Json.ETypeID_ = "00000"; //职员     
                IsStop = 0;
            }
            else if (Json.ETypeID_ == "00000")
            {
                IsStop = 0;
            }
            else
            {
                IsStop = 5 ;
            } 
            // In GetEmployeeSale.GetList, IsStop comes after LoginID and is followed by four fixed
            // "1" values. This order differs from the product and customer reports, where IsStop
            // precedes CountNub.
            return JsonConvert.SerializeObject(new GetEmployeeSale().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, Json.KTypeID_, Json.CountNub, Json.LoginID, IsStop, "1", "1", "1", "1", Json.DbName));
        }

        /// <summary>
        /// Warehouse sales statistics. It uses the product-sales request class, sets the default
        /// and IsStop from KTypeID_, and calls GetStockList, which takes one more fixed "1"
        /// argument than GetList before DbName.
        /// </summary>
        [WebMethod(Description = "仓库销售统计表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockSaleReport(string BelratorValue)
        {
            GetPTypeSaleReportRootObject Json = new GetPTypeSaleReportRootObject();
            Json = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            int IsStop = 0;
            if (Json.KTypeID_.Trim() == "")
            {
                Json.KTypeID_ = "00000"; //仓库     
            }
            else
            {
                IsStop = 5 ;
            } 
            return JsonConvert.SerializeObject(new GetPTypeSaleReport().GetStockList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, IsStop, Json.CountNub, Json.LoginID, "1", "1", Json.DTypeID_, "1", "1", Json.DbName, Json.NotZreo));
        }

        /// <summary>
        /// Sales detail report. There is no ID defaulting, so blank IDs reach
        /// GetSaleDetailReport.GetList as empty strings, together with NotZreo and three fixed "1"
        /// values.
        /// </summary>
        [WebMethod(Description = "销售明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleDetailReport(string BelratorValue)
        {
            GetSaleDetailReportRootObject Json = new GetSaleDetailReportRootObject();
            Json = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            } 
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, Json.CountNub, Json.LoginID, "1", "1", "1", Json.DbName, Json.NotZreo));
        }
        /// <summary>
        /// Historical sales list. It reads the same request class as the sales detail report, but
        /// GetlxList takes only two fixed "1" values and no NotZreo.
        /// </summary>
        [WebMethod(Description = "历销")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleReport(string BelratorValue)
        {
            GetSaleDetailReportRootObject Json = new GetSaleDetailReportRootObject();
            Json = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetlxList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, Json.CountNub, Json.LoginID, "1", "1", Json.DbName));
        }

        /// <summary>
        /// Clothing sales data. It passes the same fields as the sales detail report, minus
        /// NotZreo, to GetFZList.
        /// </summary>
        [WebMethod(Description = "服装商品销售数据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZSaleDetailReport(string BelratorValue)
        {
            GetSaleDetailReportRootObject Json = new GetSaleDetailReportRootObject();
            Json = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetFZList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, Json.CountNub, Json.LoginID, "1", "1", "1", Json.DbName));
        }

        /// <summary>
        /// Clothing historical sales. It has the same shape as GetFZSaleDetailReport but calls
        /// GetFZlxList.
        /// </summary>
        [WebMethod(Description = "服装--历销")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZlxSaleDetailReport(string BelratorValue)
        {
            GetSaleDetailReportRootObject Json = new GetSaleDetailReportRootObject();
            Json = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetFZlxList(Json.EditionName, Json.SortID, Json.STypeID_, Json.BeginDate, Json.EndDate, Json.KTypeID_, Json.PTypeID_, Json.ETypeID_, Json.BTypeID_, Json.CountNub, Json.LoginID, "1", "1", "1", Json.DbName));
        }

        /// <summary>
        /// Queries store requisition bills in the clothing edition. Its request class spells
        /// several IDs with lowercase letters (EtypeID_, KtypeID_, KtypeID2_, PtypeID_, StypeID_),
        /// and client JSON must match those property names for Newtonsoft to fill them. The request
        /// carries two date ranges: bill dates and save dates.
        /// </summary>
        [WebMethod(Description = "服装查询门店要货单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FZSearchFZGetBillCourse(string BelratorValue)
        {
            FZSearchFZGetBillCourseRootObject Json = new FZSearchFZGetBillCourseRootObject();
            Json = JsonConvert.DeserializeObject<FZSearchFZGetBillCourseRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetFZFZGetBillCourse(Json.EditionName,Json.BeginDate, Json.EndDate, Json.State, Json.EtypeID_, Json.BillCode, Json.KtypeID_, Json.KtypeID2_, Json.PtypeID_, Json.SaveBeginDate, Json.SaveEnddate,Json.CountNub,Json.LoginID,Json.StypeID_,Json.DbName));
        }

        /// <summary>
        /// Detail lines for one clothing distribution bill, selected by Vchcode and paged by
        /// CountNub. Only the CodeWord check runs before the query.
        /// </summary>
        [WebMethod(Description = "服装查询配货单验收查询明细接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FZSearchFZGetBillCourseDetail(string BelratorValue)
        {
            GetFZFZGetBillCourseDetailRootObject Json = new GetFZFZGetBillCourseDetailRootObject();
            Json = JsonConvert.DeserializeObject<GetFZFZGetBillCourseDetailRootObject>(BelratorValue);
            string WltWord = Json.CodeWord;//验证0：不合法--加密代码
            if (WltWord.Trim() != "WltWord")
            {
                return "";
            }
            return JsonConvert.SerializeObject(new GetSaleDetailReport().GetFZFZGetBillCourseDetail(Json.EditionName, Json.Vchcode, Json.CountNub,  Json.DbName));
        }


        #endregion

        #region------------        //经营历程分析接口       //------------
       

        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="SortID">Int.     "1"为按商品编号排列、“2”为按英文助记符排列--默认“1”</param>
        /// <param name="STypeID_">String店面号——空则显示所有门店,有则显示对应门店</param>
        /// <param name="IsBusiness">查询业务还是单据 “1”为业务单据 “2”为草稿 “3”为订单</param>
        /// <param name="BTypeID_">往来单位 可为空</param>
        /// <param name="ETypeID_">职员ID 可为空</param>
        /// <param name="ETypeID2_">经办人ID   可为空</param>
        /// <param name="KTypeID_">仓库ID     可为空</param>
        /// <param name="DTypeID_">部门ID     可为空</param>
        /// <param name="BillCode">单号--支持模糊查询可为空</param>
        /// <param name="BillType">单据类型--可为空</param>
        /// <param name="Comment">备注--支持模糊查询可为空</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="JHBeginDate">交货开始时间--只在订单查询有效</param>
        /// <param name="JHEndDate">交货结束时间--只在订单查询有效</param>
        /// <param name="ZT">状态--只在订单查询有效</param>
        /// <param name="DJTQ">订货提前--只在订单查询有效</param>
        /// <param name="CountNub">索引返回记录</param>
        /// <param name="LoginID">职员登录ID</param>
        /// <param name="PTypeID_">商品ID--可为空</param>
        /// <returns></returns>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessInReport(string BelratorValue)
        {
            // The deserialized request goes directly to GetBusinessInReport.GetList, without a
            // CodeWord comparison or ID defaulting. Blank filters therefore arrive as empty
            // strings, and null fields arrive as null.
            GetBusinessInReportRootObject Json = new GetBusinessInReportRootObject();
            Json = JsonConvert.DeserializeObject<GetBusinessInReportRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new GetBusinessInReport().GetList(Json.EditionName, Json.SortID, Json.STypeID_, Json.IsBusiness, Json.BTypeID_, Json.ETypeID_, Json.ETypeID2_, Json.KTypeID_, Json.DTypeID_, Json.BillCode, Json.BillType, Json.Comment, Json.BeginDate, Json.EndDate, Json.JHBeginDate, Json.JHEndDate, Json.ZT, Json.DJTQ, Json.CountNub, Json.LoginID, Json.PTypeID_, Json.DbName));
        }
        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第二部分--根据类型ID和单据ID查表头
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="SortID">Int.     "1"为按商品编号排列、“2”为按英文助记符排列--默认“1”</param>
        /// <param name="IsBusiness">查询业务还是单据 “1”为业务单据 “2”为草稿 “3”为订单</param>
        /// <param name="BillTypeID">String类型ID  从GetBusinessInReport(经营历程状况报表)查询列表BillType数组里面提取</param>
        /// <param name="BillNumberID">String单据ID  从GetBusinessInReport(经营历程状况报表)查询列表VchCode数组里面提取</param>
        /// <returns></returns>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第二部分--根据类型ID和单据ID查表头")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessBillReport(string BelratorValue)
        {
            // Header lookup for a single bill. It passes IsBusiness, BillTypeID and BillNumberID
            // unchanged, and runs no CodeWord comparison.
            GetBusinessBillReportRootObject Json = new GetBusinessBillReportRootObject();
            Json = JsonConvert.DeserializeObject<GetBusinessBillReportRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new GetBusinessBillReport().GetList(Json.EditionName, Json.SortID, Json.IsBusiness, Json.BillTypeID, Json.BillNumberID,Json.DbName));
        }
        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第三部分---------根据类型ID和单据ID查表身
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="SortID">Int.     "1"为按商品编号排列、“2”为按英文助记符排列--默认“1”</param>
        /// <param name="UsedType">类型ID    例:2401  从GetBusinessInReport(经营历程状况报表)查询列表BillType数组里面提取</param>
        /// <param name="IsBusiness">查询业务还是单据 “1”为业务单据 “2”为草稿 “3”为订单</param>
        /// <param name="BillTypeID">单据ID 从GetBusinessInReport(经营历程状况报表)查询列表VchCode数组里面提取</param>
        /// <param name="VchCode">单据ID 例: 1201000000000010     从GetBusinessInReport(经营历程状况报表)查询列表VchCode数组里面提取</param>
        /// <returns></returns>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第三部分---------根据类型ID和单据ID查表身")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessBillListReport(string BelratorValue)
        {
            // Body lines for a single bill. The call passes BillNumberID, CountNub for paging and
            // UsedType straight from the request.
            GetBusinessBillListReportRootObject Json = new GetBusinessBillListReportRootObject();
            Json = JsonConvert.DeserializeObject<GetBusinessBillListReportRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new GetBusinessBillListReport().GetList(Json.EditionName, Json.SortID, Json.UsedType, Json.IsBusiness, Json.BillTypeID, Json.BillNumberID, Json.CountNub,  Json.DbName));
        }
        /// <summary>
        /// 商品图片数据包更新接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "商品图片数据包更新接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateWltPicDatabase(string BelratorValue)
        {
            // Picture package update. Version must trim to exactly "1" and CodeWord must match;
            // otherwise the reply is a one-element JSON array whose Success is "-1". For example,
            // Version "2" with a correct CodeWord is still refused.
            UpdateWltDatabaseRootObject Json = JsonConvert.DeserializeObject<UpdateWltDatabaseRootObject>(BelratorValue);
            List<Successs> SuccessList = new List<Successs>();
            if (Json.Version.Trim() != "1" || Json.CodeWord.Trim() != "WltWord")
            {
                //如果程序版本不匹配 或者 CodeWord不一样 -1 返回。
                SuccessList.Add(new Successs() { Success = "-1" });
                return JsonConvert.SerializeObject(SuccessList);
            }
            // Through the file's using alias, UpdateWltDatabase here names the
            // DBUtility.PhoneInterface type, even though this class also has a method with that
            // name, because a name after new is looked up only as a type. The result string is put
            // into the Success field unchanged.
            string Result = new UpdateWltDatabase().UpdateWltPicDatabases(Json.DbName, Json.EditionName);
            SuccessList.Add(new Successs() { Success = Result });
            return JsonConvert.SerializeObject(SuccessList);
        }
        /// <summary>
        /// 数据包更新接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "数据包更新接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateWltDatabase(string BelratorValue)
        {
            // Full data package update. The Version and CodeWord rule and the "-1" refusal are the
            // same as the picture package, but it calls UpdateWltDatabases.
            UpdateWltDatabaseRootObject Json = JsonConvert.DeserializeObject<UpdateWltDatabaseRootObject>(BelratorValue);
            List<Successs> SuccessList = new List<Successs>();
            if (Json.Version.Trim() != "1" || Json.CodeWord.Trim() != "WltWord")
            {
                //如果程序版本不匹配 或者 CodeWord不一样 -1 返回。
                SuccessList.Add(new Successs() { Success = "-1" });
                return JsonConvert.SerializeObject(SuccessList);
            }
            string Result = new UpdateWltDatabase().UpdateWltDatabases(Json.DbName, Json.EditionName);
            SuccessList.Add(new Successs() { Success = Result });
            return JsonConvert.SerializeObject(SuccessList);
        }
        /// <summary>
        /// 数据差异化下载
        /// </summary>
        /// <param name="EditionName">string--版本名称</param>
        /// <param name="XiwamaxTime">string类型日期--16：54：30..64 最大时间与3并使用；可为空</param>
        /// <param name="XiwamaxNumber">int最大ID--例:2011...36 与12并使用；可为空</param>
        /// <param name="Table">表名字</param>
        /// <returns>wltversion  版本名称 xiwalinecurrency  IxverixMax位最大时间  xiwawlVarchar IxverixMax位最大ID
        ///          xiwaidentity   Xiwa流水字段xiwatemporary IxverixMax位临时字段在Format获取到调用名称；
        //           如果调用的是日期类型前面自动加Xiw；如果是变长类型则前面加Xiwawl如果是整数类型则加Xiwai</returns>
        [WebMethod(Description = "数据差异化下载")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateWltCYDatabase(string BelratorValue)
        {
            // Differential download for one table. XiwamaxTime and XiwamaxNumber carry the
            // client's last-seen time and ID and are forwarded as received. There is no Version or
            // CodeWord comparison.
            UpdateWltCYDatabaseRootObject Json = new UpdateWltCYDatabaseRootObject();
            Json = JsonConvert.DeserializeObject<UpdateWltCYDatabaseRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new UpdateWltDatabase().GetWltCYDatabase(Json.EditionName, Json.XiwamaxTime, Json.XiwamaxNumber, Json.Table, Json.DbName));
        }
        /// <summary>
        /// 增加获取某个商品图片的接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "增加获取某个商品图片的接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeImage(string BelratorValue)
        {
            // Returns pictures for one product. PtypeID_ and NubCount are passed along with DbName
            // and EditionName, and there is no CodeWord comparison.
            GetPTypeImageRootObject Json = new GetPTypeImageRootObject();
            Json = JsonConvert.DeserializeObject<GetPTypeImageRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new UpdateWltDatabase().GetPTypeImage(Json.DbName, Json.EditionName, Json.PtypeID_, Json.NubCount));
        }
        /// <summary>
        /// 获取DB包生成时间
        /// </summary>
        /// <param name="BelratorValue">1、String版本名称 2、codeword:"WltWord"，来控制客户端的请求</param>
        /// <returns></returns>
        [WebMethod(Description = "获取DB包生成时间")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDBtime(string BelratorValue)
        {
            // Reports when the DB package was generated. A refusal here returns Success "-2", not
            // the "-1" used by the update methods, so clients can tell which endpoint turned them
            // away.
            GetDBtimeRootObject Json = new GetDBtimeRootObject();
            Json = JsonConvert.DeserializeObject<GetDBtimeRootObject>(BelratorValue);
            List<Successs> SuccessList = new List<Successs>();
            string Result = string.Empty; 
            if (Json.Version.Trim() != "1" || Json.CodeWord.Trim() != "WltWord")
            {
                //如果程序版本不匹配 或者 CodeWord不一样 -2 返回。
                Result = "-2";
                SuccessList.Add(new Successs() { Success = Result });
                return JsonConvert.SerializeObject(SuccessList);
            }
            // GetTimes receives only DbName. EditionName is not passed even though the request may
            // contain it.
            Result = new GetDBtime().GetTimes( Json.DbName );
            SuccessList.Add(new Successs() { Success = Result });
            return JsonConvert.SerializeObject(SuccessList);
        }
        /// <summary>
        /// 经销商获取DB包生成时间
        /// </summary>
        /// <param name="BelratorValue">
        /// 1、String版本名称 
        /// 2、codeword:"WltWord"，来控制客户端的请求</param>
        /// <returns></returns>
        [WebMethod(Description = "经销商获取DB包生成时间")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDBtimeDealers(string BelratorValue)
        {
            // Dealer variant of GetDBtime. It has the same "-2" refusal rule but reads the time
            // through GetTimesDealers.
            GetDBtimeRootObject Json = new GetDBtimeRootObject();
            Json = JsonConvert.DeserializeObject<GetDBtimeRootObject>(BelratorValue);
            List<Successs> SuccessList = new List<Successs>();
            string Result = string.Empty;
            if (Json.Version.Trim() != "1" || Json.CodeWord.Trim() != "WltWord")
            {
                //如果程序版本不匹配 或者 CodeWord不一样 -2 返回。
                Result = "-2";
                SuccessList.Add(new Successs() { Success = Result });
                return JsonConvert.SerializeObject(SuccessList);
            } 
            Result = new GetDBtime().GetTimesDealers(Json.DbName);
            SuccessList.Add(new Successs() { Success = Result });
            return JsonConvert.SerializeObject(SuccessList);
        }

       /// <summary>
       /// 获取图片
       /// </summary>
       /// <param name="BelratorValue"></param>
       /// <returns></returns>
        [WebMethod(Description = "获取图片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetImages(string BelratorValue)
        {
            // Image fetch by product ID. The result of UpdateWltDatabase.images is serialized
            // directly, without a CodeWord comparison or a Success wrapper.
            GetImagesRootObject Json = new GetImagesRootObject();
            Json = JsonConvert.DeserializeObject<GetImagesRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(new UpdateWltDatabase().images(Json.EditionName, Json.DbName,Json.PtypeID_));
        }
        #endregion
    }
}
