using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using Mono.Data.Sqlite;

namespace DBUtility.SQLite
{
    /// <summary>
    /// 手机端 SQLite 库：建库（表结构与 SQLiteFill 写入时用的 select 列一致）和从 SQL Server 导入数据。
    /// </summary>
    public static class DbTable
    {
        /// <summary>
        /// 基础资料库的表：表名(列,...)。列不声明类型，值按写入时的类型存放。
        /// Ralmevel_BRight/PRight/KRight 是 SQLiteFill.SQLServerReadToSQLite_Public 导入的权限表（没有 xiwamaxtime）。
        /// </summary>
        private static readonly string[] Tables = {
            "WorkShop(TypeID_,parid,leveal,sonnum,soncount,usercode,FullName,namepy,Comment,IxverixMaxNumber,tag)",
            "CargoInfo(KTypeID_,TypeID_,ParID,Leveal,Soncount,Sonnum,UserCode,FullName,NamePy,Comment,xiwamaxnumber,tag)",
            "Belrator_PricePriority(Num,PriceKey,PriceName,Sort,Comment)",
            "PosInfo(TypeID_,Leveal,ParID,Sonnum,Soncount,UserCode,FullName,NamePy,KTypeID,BTypeID,Tel,Comment)",
            "Belrator_WorkBenchBill(Num,Sort,BillName,FullName,isHide,Comment)",
            "Belrator_Comment(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Comment,deleted,RowIndex,tag)",
            "Belrator_CusPtypeAlarmSetting(Nub,BillNumberID,Btypeid,deleted,isstop,obligate)",
            "Belrator_CusPtypeAlarmSetting_list(Nub,BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop,obligate)",
            "Belrator_DealersUser(num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,BTypePriceType,ETypeID_,EFullName)",
            "Belrator_DealersPRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_DealersARight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_DealersSRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_DealersSysdata(SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,xiwamaxtime,image)",
            "Belrator_DealersUserLimit(Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,xiwamaxtime)",
            "Belrator_userkaoqindate(Num,KaoqinDate,Xiwamaxtime,Type)",
            "Belrator_userkaoqindata(Num,Kaoqinloginid,Xiwamaxtime,Kaoqinname)",
            "belrator_userkaoqinset(Num,KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,Kaoqincompanylat,Kaoqinrange,IfPhoto,Xiwamaxtime,KaoqinBeginTime)",
            "Belrator_UserRight(Num,LoginID,RightID,xiwamaxtime)",
            "Belrator_PMSmain(PMID,UserCode,PMName,Qty,SizeId,name,BarCode)",
            "Belrator_BtypeCusLode(Num,Btypeid,Lodeid,loginid,MonSignNum,xiwamaxtime)",
            "Belrator_Customer(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,CustomerID,ETypeID_,AreaID_,Rec,ParRec,Address,Tel,Person,Explain,BtypeLode,MonSignNum)",
            "Belrator_AutoSignSet(BillNumberID,SignBeginDate,SignEndDate,SignWeeks,Loginname,Loginid,xiwamaxtime)",
            "Belrator_RegisterUser(Num,Guid,Loginid,UserName,Imie,IsStop)",
            "Belrator_IndustryType(nub,typename,deleted,isstop)",
            "Belrator_Seal(nub,image)",
            "Belrator_PtypeImage(Nub,PtypeID_,NubCount,Image)",
            "Belrator_MyCustomerCommunicate(nub,LoginID,CustomName,tel,Content,Person,Date)",
            "Belrator_MyCustomerNetwork(nub,billnumberid,loginid,Person,loginname,customid,customname,Typeid,tel,address,longitude,latitude,deleted,isstop)",
            "Belrator_PromoRule(Nub,BillNumberID,billcode,PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,isstop,xiwamaxtime)",
            "Belrator_PromoRule_list(Nub,BillNumberID,PromoPrice,BuyCoditionQty,GiftId,GiftUsercode,GiftFullname,GiftQty,Commet,unitname,unitid,xiwamaxtime)",
            "Belrator_PromoPtype(Nub,BillNumberID,unitid,unitname,price,PtypeID,qty,xiwamaxtime)",
            "Belrator_PromoEtype(Nub,BillNumberID,EtypeID,xiwamaxtime,Type)",
            "Belrator_PromoStock(Nub,BillNumberID,KtypeID,xiwamaxtime,Type)",
            "Belrator_PromoBtype(Nub,BillNumberID,BtypeID,xiwamaxtime,Type)",
            "btype_credit(BtypeId,StypeId,Credit)",
            "SType(TypeID_,Type,TypeName,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,Person,Tel,MoPhone,NamePy,Comment,IxveRixMaxNumber)",
            "AType(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,Type)",
            "Income(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,Type)",
            "FeiYong(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber)",
            "Belrator_SignType(num,typeid,typeusercode,typename,comment,deleted,isstop)",
            "Belrator_Attendance(nub,EmployeeID,EmployeeName,DepartmentID,DepartmentName,SignType,Time,EndTime,longitude,latitude,Address,Comment)",
            "Units(UnitID_,UserCode,FullName,Comment,xiwamaxtime)",
            "Belrator_ImageType(Num,TypelId,Typeusercode,Typename,COMMENT,deleted,isstop)",
            "Belrator_HttpBillindex(num,BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)",
            "Belrator_HttpBillindex_list(Num,BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)",
            "Belrator_EmBaiCusPlan(num,BillId,ETypeid,Name,ETypeName,BillDate,comment,deleted,isstop,xiwamaxtime)",
            "Belrator_EmBaiCusPlan_list(num,BillId,Customerid,CustomerName,comment,deleted,isstop,image,xiwamaxtime)",
            "PriceType(PriceTypeID,PriceType,PriceName,Type,SaleOrBuy,FullName,Comment,isDiscount)",
            "PType(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,BarCode,FullName,Standard,Type,Area,NamePy,UseLifeDay,PerMitNo,ColorIdList,SizeIdList,Comment,RowIndex,IssueDate,IxveRixMaxNumber,Vendor,HaveStandard,NoStandard,SizeGroupid,ColorGroupid,BTypeID_,BarPlan)",
            "SIZE(SizeID,SizeName,BarCode,SysRow,Comment,IxveRixMaxNumber,tag)",
            "Color(ColorID,ColorName,BarCode,SysRow,Comment,IxveRixMaxNumber,tag)",
            "PTypeUnit(PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice)",
            "StypePTypeUnit(stypeid,PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice)",
            "PTypePrice(PTypeID_,UnitID_,PriceType,Price,Comment)",
            "PTypeBarCode(PTypeID_,FullBarCode,ColorID,ColorBar,SizeID,SizeBar,UnitID_,SysRow,Comment)",
            "BType(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,IsClient,Area,Tel,Person,MoPhone,PostCode,TaxNumber,BankAccount,BankName,Fax,Email,NamePy,PriceType,Comment,ROWINDEX,ARTotal,APTotal,ArApDate,Address,ZT,IxveRixMaxNumber,ETypeID,DiscountType,ARLimit)",
            "Employee(STypeID_,IsEmployee,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,Area,Birthday,NamePy,Comment,IxveRixMaxNumber,RowIndex)",
            "Stock(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,RowIndex,BRANCHTYPE)",
            "Department(STypeID_,TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,IxveRixMaxNumber,ROWINDEX)",
            "PriceTrack(BTypeID_,PTypeID_,Ucode,CostPrice,SalePrice,BuyDiscount,SaleDiscount,BuyDate,SaleDate)",
            "Belrator_User(num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysID,IsStop,Deleted,loginset,xiwamaxtime,BindingPnoneMode)",
            "Belrator_LimitType(Num,Sort,SortName,LimitType,LimitName,IsUsed,Comment)",
            "Belrator_UserLimit(Num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,xiwamaxtime)",
            "GoodsStocks(KTypeID_,PTypeID_,ColorID,SizeID,GoodsNumber,ProduceDate,ValidDate,InOutFactoryDate,GoodsOrder,IsPrivateAdd DEFAULT '0',Qty,Price,Total)",
            "Belrator_Sysdata(SysID,TypeClass,SysValues,TypeName,FullName,TypeValues,Comment,Say,xiwamaxtime,image)",
            "Belrator_Servers(SysID,FullName,SqlServer,SqlUser,SqlPwd,SqlDbs,Comment)",
            "Belrator_PDAConfig(Num,PdaRegID,PdaName,CfgType,CfgName,CfgValue,Deleted,Comment)",
            "Belrator_BasicInfoType(Num,Type,BasicInfoType,BasicInfoTable,BasicInfoName,EditionName,Comment)",
            "Belrator_ItemType(Num,SysType,Type,TypeName,ItemName,Deleted,Comment)",
            "Belrator_BillName(SysID,BillType,BillTypeID,BillName,Type,TypeName,InOutType,Say,Comment)",
            "Belrator_SaleBuyTrack(STypeID_,BTypeID_,PTypeID_,TrackType,TrackDate,UnitNum,UnitName,UnitRate,UnitQty,UnitPrice,Comment)",
            "SziePMMain(PMID,PMCode,PMName,Qty,Comment)",
            "SziePMDetail(PMID,SizeID,Qty,Comment)",
            "Belrator_PRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_KRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_BRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_ARight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_ERight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_SRight(Etypeid,RightID,RState,xiwamaxtime)",
            "Belrator_UserPriceLimit(LoginId,PriceType,xiwamaxtime)",
            "Belrator_VipCardType(VipTypeID,VipCardName,DisType,DisName,PriceType,PriceName,VipCardJF,Comment)",
            "Belrator_VipCardInfo(VipCardID,VipCardNO,VipPerson,VipTypeID,SexType,VipBirthday,VipTel,VipAddress,PostCode,VipIDCard,Distribute,CreateDate,VipCardName,EndDate,NamePy,BTypeID,Comment,xiwamaxnumber)",
            "Belrator_PtypeClass(nub,classname,classtype,comment,deleted,isstop,xiwamaxtime)",
            "Belrator_PtypeClass_Related(nub,Ptypeid_,PtypeclassId,comment,deleted,xiwamaxtime)",
            "Belrator_CustomerSetType(TypeId_,fullname,TypeImage,comment,deleted,obligate1,xiwamaxtime)",
            "Belrator_BtypeLode(num,UserCode,FullName,Comment,ETypeId,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6,Date,xiwamaxtime)",
            "Belrator_CustomerUnionType(BTypeid,TypeID,comment,obligate1,xiwamaxtime)",
            "Belrator_PtypeCollection(Nub,LoginId,Ptypeid_,Createdate,xiwamaxtime)",
            "Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)",
            "sizegroup(sizegroupid,name,remark,IxveRixMaxNumber,tag)",
            "SizeGroupRelation(sizegroupid,sizeid,rec)",
            "Ralmevel_BRight(Etypeid,RightID,RState)",
            "Ralmevel_PRight(Etypeid,RightID,RState)",
            "Ralmevel_KRight(Etypeid,RightID,RState)",
        };

        /// <summary>
        /// 图片库的表
        /// </summary>
        private static readonly string[] PicTables = {
            "Belrator_PtypeImage(Nub,PtypeID_,NubCount,Image,xiwamaxtime,tag)",
        };

        /// <summary>
        /// 创建基础资料 SQLite 库（文件已存在时覆盖为空库）
        /// </summary>
        public static void CreateSqliteDb(string fileName)
        {
            Create(fileName, Tables);
        }

        /// <summary>
        /// 创建图片 SQLite 库
        /// </summary>
        public static void CreateSqliteDbPic(string fileName)
        {
            Create(fileName, PicTables);
        }

        private static void Create(string fileName, string[] tables)
        {
            SqliteConnection.CreateFile(fileName);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + fileName))
            {
                connection.Open();
                using (SqliteTransaction trans = connection.BeginTransaction())
                {
                    foreach (string table in tables)
                    {
                        using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE " + table, connection, trans))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// 从 SQL Server 库 DbName 向 SQLite（connectstr，"Data Source=文件"）导入公共基础资料。
        /// VirtualName 是站点的虚拟目录名（不在虚拟目录中运行时为 ""），connectstr 已是完整路径，这里用不到。
        /// </summary>
        public static bool SQLServerReadToSQLite_Public(string EditionName, string DbName, string Type, string connectstr, string VirtualName)
        {
            return SQLiteFill.SQLServerReadToSQLite_Public(SQLDBManger.getDbHelper(DbName), Type, connectstr, EditionName);
        }

        /// <summary>
        /// 从 SQL Server 库 DbName 向 SQLite 图片库导入商品图片（图片转为 Base64 文本写入 Image 列）
        /// </summary>
        public static bool SQLServerReadToSQLitePic_Public(string DbName, string Type, string connectstr)
        {
            string sqlstr = " Select Nub,PtypeID_,NubCount,Image as ImagesAddress,'' as Image,xiwamaxtime,'0' tag From Belrator_PtypeImage";
            return SQLiteFill.SQLitePicDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_PtypeImage", connectstr);
        }
    }
}
