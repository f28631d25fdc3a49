namespace Model
{
    // The classes in this file are filled by UpdateWltCYDatabase.SetGetList<T>, which sets each
    // property from the column of the same name (case-insensitive) as a trimmed string, except
    // ARTotal, APTotal, ARLimit and APLimit, which it sets as decimal. So every property here is a
    // string unless it has one of those four names. A property whose column a given edition does
    // not select stays null.

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetATypeCYList (edition reader), account types.
    /// </summary>
    public class AType
    {
        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PRight.GetCYATYPEList.
    /// </summary>
    public class Belrator_ARight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from belrator_autosignset (DbBelrator_AutoSignSet.GetCYList).
    /// </summary>
    public class Belrator_AutoSignSet
    {
        public string Num { get; set; }
        public string BillNumberID { get; set; }
        public string SignBeginDate { get; set; }
        public string SignEndDate { get; set; }
        public string SignWeeks { get; set; }
        public string Loginname { get; set; }
        public string Loginid { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GetwltbrightCYList.
    /// </summary>
    public class Belrator_BRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GetAllCYCusLodeList.
    /// </summary>
    public class Belrator_BtypeCusLode
    {
        public string Num { get; set; }
        public string Btypeid { get; set; }
        public string Lodeid { get; set; }
        public string MonSignNum { get; set; }
        public string loginid { get; set; }
        public string xiwamaxtime { get; set; }
        public string Deleted { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GetAllCYLodeList.
    /// </summary>
    public class Belrator_BtypeLode
    {
        public string Num { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Comment { get; set; }
        public string ETypeId { get; set; }
        public string Date { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorCustomerSetTypeCYList.
    /// </summary>
    public class Belrator_CustomerSetType
    {
        public string TypeId_ { get; set; }
        public string fullname { get; set; }
        public string TypeImage { get; set; }
        public string comment { get; set; }
        public string deleted { get; set; }
        public string obligate1 { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorCustomerUnionTypeCYList.
    /// </summary>
    public class Belrator_CustomerUnionType
    {
        public string BTypeid { get; set; }
        public string TypeID { get; set; }
        public string comment { get; set; }
        public string obligate1 { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.BelratorDealersARightDealers.
    /// </summary>
    public class Belrator_DealersARight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.BelratorDealersPRightGetCYList.
    /// </summary>
    public class Belrator_DealersPRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.Belrator_DealersSRightDealers (select *; columns as in SQLiteFill).
    /// </summary>
    public class Belrator_DealersSRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GetBelrator_DealersSysdataListDealers. The dealer settings page
    /// (GetDealersSysdata) also lists this table, reading TypeName, FullName, TypeValues, Comment
    /// and Feld1 to Feld3.
    /// </summary>
    public class Belrator_DealersSysData
    {
        public string SysID { get; set; }
        public string TypeClass { get; set; }
        public string SysValue { get; set; }
        public string ValueType { get; set; }
        public string TypeName { get; set; }
        public string FullName { get; set; }
        public string TypeValues { get; set; }
        public string Comment { get; set; }
        public string Feld1 { get; set; }
        public string Feld2 { get; set; }
        public string Feld3 { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetCYListDealers (edition reader).
    /// </summary>
    public class Belrator_DealersUser
    {
        public string num { get; set; }
        public string STypeID_ { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string TypeID_ { get; set; }
        public string PassWord { get; set; }
        public string SysID { get; set; }
        public string IsStop { get; set; }
        public string LoginSet { get; set; }
        public string Deleted { get; set; }
        public string xiwamaxtime { get; set; }
        public string Btypeid { get; set; }
        public string Btypename { get; set; }
        public string BTypePriceType { get; set; }
        public string ETypeID_ { get; set; }
        public string EFullName { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.BelratorDealersUserlimitGetCYList (select *; columns as in
    /// SQLiteFill).
    /// </summary>
    public class Belrator_DealersUserlimit
    {
        public string Num { get; set; }
        public string TypeID_ { get; set; }
        public string Sort { get; set; }
        public string SortName { get; set; }
        public string LimitType { get; set; }
        public string LimitName { get; set; }
        public string LimitValue { get; set; }
        public string Comment { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorEmBaiCusPlanCYList.
    /// </summary>
    public class Belrator_EmBaiCusPlan
    {
        public string Num { get; set; }
        public string BillId { get; set; }
        public string ETypeid { get; set; }
        public string Name { get; set; }
        public string ETypeName { get; set; }
        public string BillDate { get; set; }
        public string comment { get; set; }
        public string deleted { get; set; }
        public string isstop { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorEmBaiCusPlanlistCYList.
    /// </summary>
    public class Belrator_EmBaiCusPlan_list
    {
        public string Num { get; set; }
        public string BillId { get; set; }
        public string Customerid { get; set; }
        public string CustomerName { get; set; }
        public string comment { get; set; }
        public string deleted { get; set; }
        public string isstop { get; set; }
        public string image { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PRight.GetCYeTYPEList.
    /// </summary>
    public class Belrator_ERight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from Belrator_HttpBillindex (Belrator_HttpBillindexx.GetWltCYList; columns as in
    /// SQLiteFill).
    /// </summary>
    public class Belrator_Httpbillindex
    {
        public string num { get; set; }
        public string BillId { get; set; }
        public string Billhttpname { get; set; }
        public string BTypeid { get; set; }
        public string BillDate { get; set; }
        public string BillArriveDate { get; set; }
        public string Etypeid { get; set; }
        public string comment { get; set; }
        public string deleted { get; set; }
        public string isstop { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from Belrator_HttpBillindex_list (Belrator_HttpBillindex_listt.GetWltCYList; columns
    /// as in SQLiteFill).
    /// </summary>
    public class Belrator_Httpbillindex_list
    {
        public string Num { get; set; }
        public string BillId { get; set; }
        public string PTypeid { get; set; }
        public string httpprice { get; set; }
        public string httpqty { get; set; }
        public string comment { get; set; }
        public string deleted { get; set; }
        public string isstop { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PRight.GetCYkTYPEList.
    /// </summary>
    public class Belrator_KRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetBelratorLatitudeCYList (edition reader).
    /// </summary>
    public class Belrator_Latitude
    {
        public string btypeid { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PRight.GetCYList.
    /// </summary>
    public class Belrator_PRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from Belrator_PromoBtype (columns as in SQLiteFill, like Belrator_PromoEtype).
    /// </summary>
    public class Belrator_PromoBtype
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string BtypeID { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPromoEtypeCYList.
    /// </summary>
    public class Belrator_PromoEtype
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string EtypeID { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPromoPtypeCYList.
    /// </summary>
    public class Belrator_PromoPtype
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string price { get; set; }
        public string unitid { get; set; }
        public string unitname { get; set; }
        public string comment { get; set; }
        public string PtypeID { get; set; }
        public string QTY { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPromoRuleCYList.
    /// </summary>
    public class Belrator_PromoRule
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string BillCode { get; set; }
        public string PromoName { get; set; }
        public string PromoType { get; set; }
        public string Loginid { get; set; }
        public string CreateDate { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string PromoDays { get; set; }
        public string PromoDayDetail { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string PromoPtypeQty { get; set; }
        public string Commet { get; set; }
        public string deleted { get; set; }
        public string isstop { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPromoRulelistCYList.
    /// </summary>
    public class Belrator_PromoRule_list
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string PromoPrice { get; set; }
        public string BuyCoditionQty { get; set; }
        public string GiftId { get; set; }
        public string GiftUsercode { get; set; }
        public string GiftFullname { get; set; }
        public string GiftQty { get; set; }
        public string Commet { get; set; }
        public string unitname { get; set; }
        public string unitid { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPromoStockCYList.
    /// </summary>
    public class Belrator_PromoStock
    {
        public string Nub { get; set; }
        public string BillNumberID { get; set; }
        public string KtypeID { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorPtypeClassCYList.
    /// </summary>
    public class Belrator_PtypeClass
    {
        public string Nub { get; set; }
        public string Classname { get; set; }
        public string Classtype { get; set; }
        public string Comment { get; set; }
        public string Deleted { get; set; }
        public string Isstop { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetPtypeCollectionCYList.
    /// </summary>
    public class Belrator_PtypeCollection
    {
        public string Nub { get; set; }
        public string LoginId { get; set; }
        public string Ptypeid_ { get; set; }
        public string Createdate { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from Belrator_PtypeImage (Belrator_PtypeImage.CYGetList; columns as in SQLiteFill).
    /// </summary>
    public class Belrator_PtypeImage
    {
        public string Nub { get; set; }
        public string PtypeID_ { get; set; }
        public string NubCount { get; set; }
        public string Image { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PRight.GetCYsTYPEList.
    /// </summary>
    public class Belrator_SRight
    {
        public string Etypeid { get; set; }
        public string RightID { get; set; }
        public string RState { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DBBelrator_Sysdata.GetCYList and WltBtype.GetBelratorSysdataCYList.
    /// </summary>
    public class Belrator_SysData
    {
        public string SysID { get; set; }
        public string TypeClass { get; set; }
        public string SysValue { get; set; }
        public string ValueType { get; set; }
        public string TypeName { get; set; }
        public string FullName { get; set; }
        public string TypeValues { get; set; }
        public string Comment { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GetBelratorUnitsCYList.
    /// </summary>
    public class Belrator_Units
    {
        public string Num { get; set; }
        public string UnitID_ { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Comment { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from WltBtype.GebelratorusertCYList.
    /// </summary>
    public class Belrator_User
    {
        public string num { get; set; }
        public string STypeID_ { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string TypeID_ { get; set; }
        public string PassWord { get; set; }
        public string SysID { get; set; }
        public string IsStop { get; set; }
        public string LoginSet { get; set; }
        public string Deleted { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_UserLimit.GetPriceCYList.
    /// </summary>
    public class Belrator_UserPriceLimit
    {
        public string LoginId { get; set; }
        public string xiwamaxtime { get; set; }
        public string PriceType { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from DbBelrator_PromoBtype.GetBelratorUserRightCYList.
    /// </summary>
    public class Belrator_UserRight
    {
        public string Num { get; set; }
        public string LoginID { get; set; }
        public string RightID { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetBelratorVipCardInfoCYList (edition reader).
    /// </summary>
    public class Belrator_VipCardInfo
    {
        public string VipCardID { get; set; }
        public string VipCardNO { get; set; }
        public string VipPerson { get; set; }
        public string NamePy { get; set; }
        public string BTypeID { get; set; }
        public string VipTypeID { get; set; }
        public string SexType { get; set; }
        public string VipBirthday { get; set; }
        public string VipTel { get; set; }
        public string VipAddress { get; set; }
        public string PostCode { get; set; }
        public string VipIDCard { get; set; }
        public string Distribute { get; set; }
        public string CreateDate { get; set; }
        public string EndDate { get; set; }
        public string VipCardName { get; set; }
        public string Comment { get; set; }
        public string updatetag { get; set; }
        public string xiwamaxnumber { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetBelratorVipCardTypeCYList (edition reader).
    /// </summary>
    public class Belrator_VipCardType
    {
        public string VipTypeID { get; set; }
        public string VipCardName { get; set; }
        public string DisType { get; set; }
        public string DisName { get; set; }
        public string PriceType { get; set; }
        public string PriceName { get; set; }
        public string VipCardJF { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetBTypeCYList (edition reader).
    /// </summary>
    public class BType
    {
        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string IsClient { get; set; }
        public string Area { get; set; }
        public string Tel { get; set; }
        public string Person { get; set; }
        public string MoPhone { get; set; }
        public string PostCode { get; set; }
        public string TaxNumber { get; set; }
        public string Account { get; set; }
        public string Bank { get; set; }
        public string BankAccount { get; set; }
        public string BankName { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string NamePy { get; set; }
        public string PriceType { get; set; }
        public string Comment { get; set; }
        public string ROWINDEX { get; set; }
        public decimal ARTotal { get; set; }
        public decimal APTotal { get; set; }
        public string ArApDate { get; set; }
        public string Address { get; set; }
        public string ZT { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string ETypeID { get; set; }
        public decimal ARLimit { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetColorCYList (edition reader).
    /// </summary>
    public class Color
    {
        public string ColorID { get; set; }
        public string ColorName { get; set; }
        public string BarCode { get; set; }
        public string SysRow { get; set; }
        public string Comment { get; set; }
        public string xiwamaxnumber { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetDepartmentCYList (edition reader).
    /// </summary>
    public class Department
    {
        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string RowIndex { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetEmployeeCYList (edition reader).
    /// </summary>
    public class Employee
    {
        public string STypeID_ { get; set; }
        public string IsEmployee { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Tel { get; set; }
        public string Area { get; set; }
        public string Birthday { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string RowIndex { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetFeiYongCYList (edition reader).
    /// </summary>
    public class Feiyong
    {
        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetGoodsstocksCYList (edition reader).
    /// </summary>
    public class GoodsStocks
    {
        public string STypeID_ { get; set; }
        public string KtypeId { get; set; }
        public string PtypeId { get; set; }
        public string GoodsNumber { get; set; }
        public string InOutFactoryDate { get; set; }
        public string StockUniqueid { get; set; }
        public string Qty { get; set; }
        public string Price { get; set; }
        public string Total { get; set; }
        public string GoodsOrder { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetPTypeCYList (edition reader).
    /// </summary>
    public class PType
    {
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string BarCode { get; set; }
        public string FullName { get; set; }
        public string Standard { get; set; }
        public string Type { get; set; }
        public string Area { get; set; }
        public string NamePy { get; set; }
        public string Unit1 { get; set; }
        public string UseLifeDay { get; set; }
        public string PerMitNo { get; set; }
        public string ColorIdList { get; set; }
        public string SizeIdList { get; set; }
        public string Preprice1 { get; set; }
        public string Preprice2 { get; set; }
        public string Preprice3 { get; set; }
        public string RetailPrice { get; set; }
        public string BuyPrice { get; set; }
        public string MinSalePrice { get; set; }
        public string Comment { get; set; }
        public string Imagestr { get; set; }
        public string RowIndex { get; set; }
        public string IssueDate { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string Vendor { get; set; }
        public string HaveStandard { get; set; }
        public string NoStandard { get; set; }
        public string SizeGroupid { get; set; }
        public string ColorGroupid { get; set; }
        public string BTypeID_ { get; set; }
        public string BarPlan { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetPTypeBarCodeCYList (edition reader).
    /// </summary>
    public class PTypeBarCode
    {
        public string PTypeID_ { get; set; }
        public string FullBarCode { get; set; }
        public string ColorID { get; set; }
        public string ColorBar { get; set; }
        public string SizeID { get; set; }
        public string SizeBar { get; set; }
        public string UnitID_ { get; set; }
        public string SysRow { get; set; }
        public string Comment { get; set; }
        public string ColorName { get; set; }
        public string SizeName { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from PTypePrice (columns as in SQLiteFill; no reader fills it yet).
    /// </summary>
    public class PTypePrice
    {
        public string PTypeID_ { get; set; }
        public string UnitID_ { get; set; }
        public string PriceType { get; set; }
        public string Price { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetPTypeUnitCYList (edition reader).
    /// </summary>
    public class PTypeUnit
    {
        public string PTypeID_ { get; set; }
        public string UnitID_ { get; set; }
        public string UnitNum { get; set; }
        public string UnitName { get; set; }
        public string UnitRate { get; set; }
        public string RateType { get; set; }
        public string IsDefault { get; set; }
        public string Comment { get; set; }
        public string unitprice { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetSIZECYList (edition reader).
    /// </summary>
    public class SIZE
    {
        public string SizeID { get; set; }
        public string SizeName { get; set; }
        public string BarCode { get; set; }
        public string SysRow { get; set; }
        public string Comment { get; set; }
        public string xiwamaxnumber { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetSizeGroupCYList (edition reader).
    /// </summary>
    public class SizeGroup
    {
        public string sizegroupid { get; set; }
        public string name { get; set; }
        public string remark { get; set; }
        public string xiwamaxnumber { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetSizeGroupRelationCYList (edition reader).
    /// </summary>
    public class SizeGroupRelation
    {
        public string sizegroupid { get; set; }
        public string sizeid { get; set; }
        public string rec { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetStockCYList (edition reader).
    /// </summary>
    public class Stock
    {
        public string STypeID_ { get; set; }
        public string TypeID_ { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
        public string RowIndex { get; set; }
    }

    /// <summary>
    /// Row sent to the phone by UpdateWltCYDatabase.GetWltCYDatabase, filled by SetGetList.
    /// Columns from GetSTypeCYList (edition reader).
    /// </summary>
    public class SType
    {
        public string TypeID_ { get; set; }
        public string Type { get; set; }
        public string TypeName { get; set; }
        public string ParID { get; set; }
        public string Leveal { get; set; }
        public string Sonnum { get; set; }
        public string Soncount { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string Address { get; set; }
        public string Person { get; set; }
        public string Tel { get; set; }
        public string MoPhone { get; set; }
        public string NamePy { get; set; }
        public string Comment { get; set; }
        public string IxveRixMaxNumber { get; set; }
    }
}
