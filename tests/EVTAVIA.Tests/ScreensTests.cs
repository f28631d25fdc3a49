using System.Collections.Generic;
using System.Net;
using Xunit;

namespace EVTAVIA.Tests
{
    /// <summary>The site's screens (Views/&lt;Controller&gt;/&lt;Action&gt;.cshtml) open after logging in.</summary>
    [Collection("site")]
    public class ScreensTests
    {
        // Each controller's screens, as the menu or the list page opens them: with the query the action reads (rows of seed/v8.sql).
        // DealerEdition/SaveRegSoftware is left out: its view answers only a registration the registration server accepts.
        static readonly Dictionary<string, string> Screens = new Dictionary<string, string> {
            { "CommonSelector", "ClientSelector ClientSelectorMore SalesmanSelector SalesmanSelectorMore?strWhere= EmployeeSelectorMore "
                + "EmployeeSelector?operation=1 StoreSelector StoreSelectorMore BranchSelector BranchSelectorMore "
                + "CommoditySelector CommoditySelectorMore SelectorMore BrokerageSelector OriginatorSelector "
                + "TagSelectorMore?select=1" },
            { "DataQuery", "PhotoSummary ImageData?btnType=1&id=B1 PhotoQuery ImageView PhotoTypeManger AddPhotoType ClientName Salesman "
                + "CustomerLayout SearchClientName BusinessOpportunities UpdateTrade AddTradeType ComContent AttendanceStatistics "
                + "ShowSignMap?employeeid=00001&time=2026-01-05 AttendanceList ShowSignDetailMap?employeeid=00001&time=2026-01-05 "
                + "NewKaoQianCount CustomerCard CustomerCardStat CustomerCardDetails PunchList CusPtypeStockcs CusPtypeAlarmSet "
                + "GetCusPtypeAlarmSet?pageSize=20&page=0 CusSignimageCountcs ServiceVisitSchedule DisplayMap SaleReportPriceList "
                + "SaleReportPriceDetail" },
            { "DealerEdition", "DealerUserConfiguration UpdataUserConfiguration FimgUpload DealerUserRights "
                + "UpdateDealerUserRights?LoginID=00001 DealerRightsSetting?LoginID=00001 DealerMessageRights?LoginID=00001 "
                + "CopyDealerRights?LoginID=00001&LoginName=admin DealerSetUsers DealerSetBrokerages DealerSetProducer "
                + "DealerRegistrInfo GetDealerRegistrInfo?pagesize=20&page=0 jihuosavedata DealerRegusers DealerLoginInformation "
                + "jiebang?jiebangstring=g1,s1,imei1,admin Notice UpdateNotice?noticeid=N1&edit=1" },
            { "Help", "RemoteAssistance" },
            { "Home", "Index Default HomePage" },
            { "Login", "Default" },
            { "RALMEVELManage", "WaysOfGiving NewWaysOfGiving CommodityInformation SetStandard UpLoadImages?ptypeid=00001 "
                + "UpdateTags?operation=update&nub=1" },
            { "Register", "RegistrationInformation GetRegisteList?pagesize=20&page=0 RegSoftware SaveRegSoftware jihuosavedata "
                + "LoginInformation" },
            { "Shop", "V_Distribution AddHttpBill HttpBillSee V_LineSetting V_NewOrUpdateBtypeLode?Operation=update&Num=1 "
                + "V_CustomerLine V_CallPlanning V_CallPlanningDetail?etypeid=00001&billdate=2026-01-05 "
                + "V_NewCallPlanning?billid=P1&etypeid=00001&date=2026-01-05&loginid=00001 V_NewCallCustomer "
                + "V_SelectCallPlanning?etypeid=00001&date=2026-01-05 V_SimpleCallPlanning V_SimpleCallPlanningDetail?billid=P1 "
                + "V_NewSimpleCallPlanning?billid=P1&startDate=2026-01-05&endDate=2026-01-11&etypeid=00001 "
                + "V_SimpleSelectCallPlanning?etypeid=00001&begindate=2026-01-05&enddate=2026-01-11 V_ViewVisit "
                + "V_CustomerVisitDetail?billid=P1&billdate=2026-01-05&enddate=2026-01-11 V_Jurisdiction" },
            { "Users", "Index AdminList AdminEdit?id=00001 AdminEditByRights?id=00001" },
            { "WLTManage", "NewUserRights?Operation=update&LoginID=00001 WLTRightsSetting?LoginID=00001 "
                + "WLTPriceRightsSetting?LoginID=00001 WLTMessageRightsSetting?LoginID=00001 "
                + "WLTCopyRights?LoginID=00001&LoginName=admin RightsGroupSetting NewGroupUserRights SelectGroupUserRights "
                + "CommodityGroupSetting SelectCommodity AutoCheckIn NewCheckInPerson AttendanceSetting PersonList SelectHoliday "
                + "KQShowMap PeriodPromotion NewPeriodPromotion SelectPeriodPromotion CustomerInformation UpdateMap "
                + "ShowMap?longitude=116.40&latitude=39.90 ModifyCustomer UpdateBtypeModify?typeid=00001 CollectionInformation "
                + "UserConfiguration AlertUserConfiguration FrontDeskGlobalConfiguration FZGlobalConfiguration PricePriority "
                + "UserRights BindingPnoneMode" },
            { "WeChatAssistant", "InformationSetting Companyinformation AddCustomer?wxuserid=W1" },
            { "WorkBench", "TableSetting SetTabSetting" },
        };

        [Fact]
        public void EveryScreenOpensAfterLogin()
        {
            Site.Db("RalmevelSystemData", "DELETE FROM Belrator_ZT WHERE ZTCode='V8'");
            Site.Db("RalmevelSystemData", "INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('V8', 'V8 screens', 'LanriRix', 'V8Data', '0', '')");
            Site.Seed("V8Data", "v8.sql");
            var http = Site.Browser("V8", "admin", "123");
            var failed = new List<string>();
            int opened = 0;
            foreach (var controller in Screens)
                foreach (var screen in controller.Value.Split(' '))
                {
                    var answer = http.GetAsync("/" + controller.Key + "/" + screen).Result;
                    var page = answer.Content.ReadAsStringAsync().Result;
                    var title = controller.Key == "Login" ? "Login" : screen.Split('?')[0];
                    if (answer.StatusCode != HttpStatusCode.OK || !page.Contains("<h2>" + title + "</h2>")) failed.Add(controller.Key + "/" + screen + " " + (int)answer.StatusCode);
                    opened++;
                }
            Assert.Equal(142, opened);
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }
    }
}
