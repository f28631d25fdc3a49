/*
 * Implements this database's overrides of BasePhoneInterface: saving a new customer, reading
 * prices, product images, transfer bills and a sales-detail report, and returning catalog tables
 * for a client to sync. Every query runs through the helper that SQLDBManger.getDbHelper returns
 * for DbName. Caller text reaches the SQL through SqlEscape, and numeric sync cursors through
 * SqlNumber. Most list methods read incrementally, returning only rows whose updatetag (or
 * xiwamaxnumber) is above the number the caller sends, and several also return that tag. AddBtype
 * is the method that writes: it inserts through a stored procedure, resolves the new id, then
 * records follow-up data through the interface chosen by edition name.
 */
using System;
using System.Collections.Generic;
using DBUtility.DBManager;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Globalization;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// FZSIIV30类
    /// </summary>
    internal partial class FZSIIV30: BasePhoneInterface
    {
        #region 交易操作

        /// <summary>
        /// 上传客户资料
        /// </summary>
        /// <param name="DbName">Db名称</param>
        /// <param name="editionname">版本号</param>
        /// <param name="Parid">Par的Id</param>
        /// <param name="UserCode">UserCode</param>
        /// <param name="FullName">FullName</param>
        /// <param name="TelAndAddress">地址</param>
        /// <param name="LinkMan1">联系人</param>
        /// <param name="LinkMobile1">联系手机</param>
        /// <param name="LinkTel1">联系电话</param>
        /// <param name="LinkComment1">备注</param>
        /// <param name="pricetype">价格类型</param>
        /// <param name="ETypeID">职员id</param>
        /// <param name="UpdateReason">说明</param>
        /// <param name="Image1">信封照片</param>
        /// <param name="Image2">门头照片</param>
        /// <param name="Image3">营业执照</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        /// <param name="Distance">距离</param>
        /// <param name="LineID">片区ID</param>
        /// <param name="loginid">登录ID</param>
        /// <param name="GatherBTypeID"></param>
        /// <returns></returns>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName,
            string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype,
            string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude,
            string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // sql_table_fz passes every key in this dictionary to FzInsertB. Only the name, code,
            // address, phones, contact, comment and price type come from the caller; the rest are
            // fixed defaults.
            Dictionary<string, object> sqlParamsdefault = new Dictionary<string, object>();


            System.Data.DataTable dt = new System.Data.DataTable();
            sqlParamsdefault["FullName"] = FullName;
            sqlParamsdefault["UserCode"] = UserCode;
            sqlParamsdefault["Name"] = FullName;
            // NamePy is not supplied by the caller. GetChineseSpell.Convert derives it from
            // FullName, so it always follows the name being saved.
            sqlParamsdefault["NamePy"] = GetChineseSpell.Convert(FullName);
            sqlParamsdefault["Address"] = TelAndAddress;
            sqlParamsdefault["Tel1"] = LinkTel1;
            sqlParamsdefault["Tel2"] = LinkMobile1;
            sqlParamsdefault["netAddress"] = string.Empty;
            sqlParamsdefault["Email"] = string.Empty;
            sqlParamsdefault["FaxNo"] = string.Empty;
            sqlParamsdefault["PostCode"] = string.Empty;
            sqlParamsdefault["Person"] = LinkMan1;
            sqlParamsdefault["Bank"] = string.Empty;
            sqlParamsdefault["Account"] = string.Empty;
            sqlParamsdefault["BarterRate"] = "0";
            sqlParamsdefault["BarterTerm"] = "0";
            sqlParamsdefault["usertype"] = "0";
            sqlParamsdefault["discount"] = "1";
            sqlParamsdefault["CanChang"] = string.Empty;
            sqlParamsdefault["IniChang"] = "0";
            sqlParamsdefault["TaxNo"] = "";
            sqlParamsdefault["Comment"] = LinkComment1;
            sqlParamsdefault["PriceChoose"] = "0";
            sqlParamsdefault["LimitBrow"] = 0;
            sqlParamsdefault["MarketDiscount"] = 0;
            sqlParamsdefault["CheckAndAccept"] = 0;
            sqlParamsdefault["ArUp"] = 0;
            sqlParamsdefault["ApUp"] = 0;
            sqlParamsdefault["ifSubstitute"] = 0;
            sqlParamsdefault["DiscountChoose"] = 0;
            // The client value "RetailPrice" is stored as LSSJ1, and GetBTypeCYList maps LSSJ1
            // back to RetailPrice, so the two mappings must change together. The mapped value is
            // also what UpdateCustomerupdate receives below.
            if (pricetype == "RetailPrice")
            {
                pricetype = "LSSJ1";
            }
            sqlParamsdefault["BuyPricetype"] = pricetype;
            sqlParamsdefault["SalePriceid"] = string.Empty;
            sqlParamsdefault["discountid"] = string.Empty;
            sqlParamsdefault["MarketDiscountID"] = string.Empty;
            sqlParamsdefault["TaxRate"] = 17.00;
            // BranchID "00001" matches the constant STypeID_ '00001' that GetBTypeCYList reports
            // for every customer.
            sqlParamsdefault["BranchID"] = "00001";
            sqlParamsdefault["OpID"] = 0;
            sqlParamsdefault["Days"] = 0;
            sqlParamsdefault["InRate"] = 100;
            sqlParamsdefault["OutRate"] = 100;
            sqlParamsdefault["MaxDays"] = 0;
            sqlParamsdefault["RateFlag"] = 0;
            sqlParamsdefault["CatchSMsg"] = 0;
            sqlParamsdefault["Custom1"] = "";
            sqlParamsdefault["Custom2"] = "";
            sqlParamsdefault["Custom3"] = "";
            sqlParamsdefault["Custom4"] = "";
            sqlParamsdefault["Custom5"] = "";
            sqlParamsdefault["Stop"] = 0;
            sqlParamsdefault["Birthday"] = "";
            sqlParamsdefault["BirthType"] = "2";
            string b = "";
            // Parid goes to the procedure as a separate argument. Copy() returns a table detached
            // from the one the helper filled.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_fz("FzInsertB", dt, sqlParamsdefault, Parid).Copy();
            // If the procedure returns no rows, b stays "" and the follow-up block still runs with
            // an empty id, because only "-1" is excluded there.
            if (dt.Rows.Count > 0)
            {
                // A first cell equal to Parid is treated as a failed insert. b becomes "-1", which
                // skips all follow-up work and is what the caller gets back. Otherwise the id is
                // not read from the procedure result but looked up by the exact UserCode and
                // FullName pair.
                if (dt.Rows[0][0].ToString() == Parid)
                {
                    b = "-1";
                }
                else
                {
                    b = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlEscape(UserCode) + "' and fullname='" + SqlEscape(FullName) + "' ", 0);
                }
            }
            // Exceptions in the follow-up steps are swallowed. The caller still receives b even
            // when the update, insert, location or line step failed.
            try
            {

                if (b != "-1")
                {

                    // The existence check and the update go to the interface registered for
                    // editionname. The insert, savedata and insertnewbtypeid calls below run on
                    // this instance instead.
                    BasePhoneInterface phoneRequest = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    // An existing record for b is updated; otherwise
                    // UpdateCustomerinsertdatashenhe creates one. TelAndAddress fills both address
                    // arguments and LinkMobile1 fills both phone arguments. The bool the update
                    // returns changes nothing.
                    if (phoneRequest.UpdateCustomerifexists(DbName, b))
                    {
                        if (phoneRequest.UpdateCustomerupdate(DbName, b, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {

                        }
                    }
                    else
                    {
                        UpdateCustomerinsertdatashenhe(DbName, "", b, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // Coordinates are saved only when Longitude is non-empty; Latitude is not
                    // tested on its own. A null Longitude throws here, the catch swallows it, and
                    // the LineID step is skipped as well.
                    if (Longitude.ToString() != "")
                    {
                        savedata(DbName, b, Longitude, Latitude);
                    }

                    // The line link needs a non-empty LineID. Because it runs after savedata, an
                    // exception in savedata prevents it.
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        insertnewbtypeid(DbName, b, LineID, loginid);
                    }
                }
            }
            catch
            {

            }
            return b;
        }


        /// <summary>
        /// 商品档案客户档案价格
        /// </summary>
        /// <param name="DbName">Db名称</param>
        /// <param name="PTypeID">商品ID</param>
        /// <param name="BTypeID">客户ID</param>
        /// <param name="STYPEID">门店ID</param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // The comma list becomes a quoted IN list, so "P1,P2" turns into 'P1','P2'. Quotes
            // inside the ids are doubled first, so the quotes added here are not escaped
            // themselves.
            PTypeID = SqlEscape(PTypeID).Replace(",", "','");
            PTypeID = "'" + PTypeID + "'";

            // The left join repeats each price row once per unit of the product and gives a null
            // UnitID_ when the product has no unit rows. CostPrice and SalePrice come back as text
            // with two decimals, and missing prices become 0.00.
            string appSql = (" SELECT WPU.UnitID_ ,cast( buydiscount as decimal(18,2)) buydiscount,cast(salediscount  as decimal(18,4)) salediscount, BtypeID AS BTypeID_,"
                           + " PtypeID AS PTypeID_,   Cast(Cast(ISNULL(costprice,'0') as decimal(18,2)) as varchar(20))  as CostPrice, "
                           + " Cast(Cast(ISNULL(saleprice,'0') as decimal(18,2)) as varchar(20))  AS SalePrice"
                           + " FROM "
                           + " PriceTrace left join Belrator_PTypeUnits WPU on PriceTrace.PtypeID=WPU.PTypeID_ " +
                              "where BtypeID='" + SqlEscape(BTypeID) + "' and  PtypeID in(" + PTypeID + ") ");


            return SQLDBManger.getDbHelper(DbName).sql_table(appSql.ToString(), dt);
        }

        /// <summary>
        /// 是否开启审核
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Returns true for every database and employee, without running a query.
            return true;
        }

        /// <summary>
        /// 图片转文本
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override string images(string DbName, string ptypeid)
        {
            string strSql = "";
            // Only the Graph of the first matching row is used.
            strSql = "SELECT Graph FROM PTypeGraph WHERE ptypeId = '" + SqlEscape(ptypeid) + "'";
            DataTable dt = new DataTable();
            // If the query fails, dt stays empty and the method answers "-1", the same as when no
            // image exists.
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(strSql, dt);
            }
            catch (Exception ex)
            { }

            if (dt.Rows.Count > 0)
            {
                // The stored bytes are returned as Base64 text. "-1" is the only other result.
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            else
            {
                return "-1";
            }
        }


        #endregion

        #region 初始化操作

        /// <summary>
        /// 门商品档案
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {

            
                System.Text.StringBuilder sbSql = new StringBuilder();
                // DISTINCT removes duplicate rows the two left joins could add. Several output
                // columns are constants rather than stored values, such as the '0' preset prices
                // and the empty PerMitNo.
                sbSql.Append(" Select DISTINCT p.TypeID as TypeID_,p.ParID,p.Leveal,p.Sonnum,p.Soncount,p.UserCode,rtrim(ltrim(p.BarCode)) as BarCode,p.FullName,p.Standard,  ");
                
                
                sbSql.Append(" p.Type,p.Area,p.NamePy,p.Unit1,'0' as UseLifeDay,'' as PerMitNo,p.ColorIdList,p.SizeIdList,'0' as Preprice1,'0' as Preprice2,'0' as Preprice3,  ");
                
                // Imagestr comes from wp.obligate2 and RowIndex from Porder. BarPlan is null when
                // the product's FormatID has no BarCodePlan row.
                sbSql.Append(" RetailPrice,recprice AS BuyPrice,'0' AS MinSalePrice,p.Comment,wp.obligate2 AS Imagestr,P.Porder RowIndex, p.IssueDate,p.updatetag IxveRixMaxNumber,'' Vendor,'' HaveStandard,'' NoStandard,SizeGroupid,ColorGroupid ,p.btypeid1 BTypeID_,BarCodePlan.PlanDetail BarPlan  From  PType p LEFT join dbo.Belrator_PType wp  ");
                // This is an incremental sync. The caller passes the highest IxveRixMaxNumber it
                // already holds, and only rows with a larger updatetag come back. updatetag is
                // returned as IxveRixMaxNumber, so the next call resumes from there. Holding 1500
                // returns rows tagged 1501 and up.
                sbSql.Append(" ON p.TypeID =wp.TypeID_  LEFT JOIN BarCodePlan ON  p.FormatID=BarCodePlan.PlanId where TypeID<>'00000' and stop='0' and deleted='0' AND p.updatetag>" + SqlNumber(strWhere));

            // SqlNumber throws on a non-numeric strWhere before any SQL is sent.
            return SQLDBManger.getDbHelper(DbName).Query(sbSql.ToString()).Tables[0];


        } 

        /// <summary>
        /// Returns customer coordinates from Belrator_Latitude. The WHERE clause tests BType
        /// columns, so latitude rows without a matching BType row are dropped despite the left
        /// join. The cursor is compared with b.xiwamaxnumber, not with b.updatetag as in
        /// GetBTypeCYList.
        /// </summary>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + SqlNumber(strWhere));


            System.Data.DataTable dt = new System.Data.DataTable();

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }

        /// <summary>
        /// 门客户档案
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {

            System.Text.StringBuilder sbSql = new StringBuilder();

            // STypeID_ is the constant '00001' for every customer row.
            sbSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address as Area,tel1 as Tel,Person,tel2 as MoPhone,PostCode,taxno as TaxNumber,Account as BankAccount,");
            // PriceType turns LSSJ1 back into RetailPrice, reversing AddBtype. Any other
            // PriceTypeid passes through unchanged, and it is null when the customer has no
            // BtypeDistribute row.
            sbSql.Append(" Bank as BankName,faxno as Fax,Email,NamePy,Case bb.PriceTypeid When 'LSSJ1' Then 'RetailPrice' ELSE bb.PriceTypeid   End  AS PriceType,Comment,0 ROWINDEX,ARTotal,APTotal,'0' AS ArApDate,'0' as IsClient ");
            // ZT is chosen by id prefix: an id starting 00001 gives '2', one starting 00002 gives
            // '1', and any other gives '3'. For example, 00002005 yields '1'. updatetag leaves as
            // IxveRixMaxNumber.
            sbSql.Append(" ,'' Address ,CASE WHEN typeid LIKE '00001%' THEN '2' WHEN typeid LIKE '00002%' THEN '1' ELSE '3' END AS ZT ,0 ROWINDEX ,Address,b.updatetag IxveRixMaxNumber,b.ARWarnUp ARLimit ");
            // The GROUP BY covers every selected source column, so it collapses duplicate rows
            // from the BtypeDistribute join. A customer with several different PriceTypeid values
            // still yields one row per value.
            sbSql.Append("  From BType b LEFT JOIN BtypeDistribute bb  ON b.TypeId=bb.BtypeId    where TypeID<>'00000' and deleted='0' and stop='0'    and b.updatetag>" + SqlNumber(strWhere) + "    group by TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,tel1,Person,tel2,PostCode,taxno,Account  ");
            sbSql.Append("  ,Bank,faxno,Email,NamePy ,bb.PriceTypeid,Comment,ARTotal,APTotal,typeid ,UpdateTag,b.ARWarnUp ");
            return SQLDBManger.getDbHelper(DbName).Query(sbSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 门登录用户
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string appSql = "";
            // No cursor filter applies here, so every call returns all active users whose SysType
            // is not '8'. BTypePriceType is always empty.
            appSql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";
            return SQLDBManger.getDbHelper(DbName).sql_table(appSql.ToString(), dt); ;
        }

        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // The whole relation table is returned on each call, without an updatetag filter.
            sbSql.Append("   select sizegroupid,sizeid,rec  from SizeGroupRelation");
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // Size groups are read incrementally by updatetag, which is returned as xiwamaxnumber
            // for the next call.
            sbSql.Append("  select sizegroupid,name,remark,  updatetag xiwamaxnumber from sizegroup where updatetag>"+SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }

        /// <summary>
        /// 门颜色档案
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // Colors use the same cursor rule. Name is returned as ColorName and Remark as
            // Comment.
            sbSql.Append("  Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,UpdateTag xiwamaxnumber From Color where updatetag>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }

        /// <summary>
        /// 门尺码档案
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // Sizes follow the same pattern as colors: updatetag cursor, Name as SizeName, Remark
            // as Comment.
            sbSql.Append("  Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,updatetag xiwamaxnumber  From SIZE where updatetag>" + SqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }

        /// <summary>
        /// 门商品条码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // All joins are inner joins written in WHERE. Each barcode of an active product is
            // repeated once per unit row. A product with no unit rows, or a barcode whose color or
            // size row is missing, returns nothing.
            sbSql.Append(" select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_,  ");
            sbSql.Append(" c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  ");
            sbSql.Append(" from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e ");
            sbSql.Append(" where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID ");
            // Only the product's updatetag is compared with the cursor, so barcodes come back only
            // for products whose own tag has passed it.
            sbSql.Append(" and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND A.updatetag>" + SqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }


        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            // The correlated subquery keeps the units of products whose updatetag exceeds the
            // cursor. Unlike the barcode list, stopped or deleted products are not excluded here.
            sbSql.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + SqlNumber(strWhere) + ")");
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt); ;
        }

        /// <summary>
        /// 调出单明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Vchcode"></param>
        /// <returns></returns>
        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            //工号 单号 	商品ID 商品编号	商品名称 颜色ID 	SizeID 尺码名称 	订单行号 	订单列号 	订单行列Id  	订单行Id 
            //订单颜色id 	订单尺码id 	业务类型 	作废标记 	门店id 	供应商id 	往来单位id 	职员id 	调出仓库id 商品类型id 
            //成本方式 	颜色id 	折扣 	会员卡id 	会员卡折扣 	折后单价 	含税单价 	零售单价成本计价单价 	数量 零售金额 
            //成本金额 含税金额 折后金额 折扣金额 	税额 	优惠款 	増加费用 	业务日期 	票据用途 提前多少天通知 	单位 	多单位换算 
            //是否带附属单位 	销售费用 	返利 	返利2	发货类型 	自定义字段1 	自定义字段2 	自定义字段3 	自定义字段4 	自定义字段5 	自定义字段6 管理员	
            //颜色条码 	尺码条码 	系统条码	多条码	实收金额(含运费)	零售总金额 	成本类型 	批发价 	行颜色	UniqueCode 	PackCode 	PackName 	PackZS 	Packqty 	总基本数量 	换算系数 产品大类 产品中类  产品小类 委托代销批次 是否赠品 	计价公式 	单据主题 	板号 		单对多行号	关联发货ID	    关联发货明细ID 	总询盘数量 	内部订单号 	单位数量 	定单数 	业务数量 	业务数量2 	换算系数 	基本数量 
            sbSql.Append("   SELECT a.DlyOrder,a.Vchcode, a.PtypeId PtypeId,p.UserCode pusercode,p.FullName pfullname,b.ColorId ColorID,Color.Name colorname, ");
            // The order* columns copy the detail row's phrows, dlyorder, color and size under
            // separate names beside the plain ones.
            sbSql.Append(" size.SizeId SizeId,size.Name sizename,b.phrows as orderPhrows,b.dlyorder as orderDlyorder,b.ColorId as orderColorid,b.sizeid as orderSizeid ");
            sbSql.Append("  ,a.BillType,a.VchType,a.BranchID,a.AtypeId,a.BtypeId,a.EtypeId,a.KtypeId,a.Dtypeid,   ");
            sbSql.Append("   a.CostMode,b.ColorId,a.Discount,a.VipCardID,a.VipDiscount,     ");
            sbSql.Append("   a.DiscountPrice  as DiscountPrice, a.TaxPrice  as TaxPrice, a.Price  as Price, b.Qty  as Qty, ");
            sbSql.Append("  a.retailprice  as retailprice,   a.JoinCostPrice  as JoinCostPrice,  b.CostTotal,b.Total,b.TaxTotal,b.Tax_Total,b.BargainTotal,b.DiscountTotal,     ");

            sbSql.Append("  a.Tax,a.[Date],a.UsedType,a.Period,a.Unit,b.[Convert],   b.JoinCostTotal,a.MarketDiscount, ");
            sbSql.Append("   a.MarketDiscount1,b.SaleMoney,convert(int,a.IfSupply) as IfSupply,a.Comment,     ");
            sbSql.Append("   a.dlyorder as roworder,a.SaleMode,a.CustValue1,a.CustValue2,a.CustValue3,a.CustValue4,a.CustValue5,a.CustValue6,opid,     ");
            // Color and size ids are padded to five characters: 7 becomes '00007'. Longer ids keep
            // only their last five characters, so 123456 becomes '23456'.
            sbSql.Append("  right('00000'+cast(b.ColorId as varchar),5) as PCTYPEID,  ");
            sbSql.Append("   right('00000'+cast(b.SIZEid as varchar),5)  as PSTYPEID,   ");
            sbSql.Append("  CAST(' 'AS VARCHAR(50)) as SysBar,   CAST(' 'AS VARCHAR(50)) as MutiBar,  b.SaleMoney as ExactMoney,(a.retailprice*b.Qty) as RetailTotal,' ' as CostType,0.00 as RecPrice,0 as RowColor,     ");
            // The condition compares two different constants and is false, so Assist1 always comes
            // from dbo.GetptypeuniquecodeStr for the line and size.
            sbSql.Append("    case when '2' = '3' then  CAST(''AS VARCHAR(50)) else  dbo.GetptypeuniquecodeStr(b.dlyorder,b.sizeid) end as Assist1,      ");
            sbSql.Append("  pmm.usercode as PackCode,pmm.PMName as PackName,cast(pmm.qty as varchar) AS PackZS,a.packqty,pmm.pmid, pmd.qty as pmqty,packrate, ");
            // hsl is the reciprocal of UnitRate1 rounded to six places: a rate of 12 gives
            // 0.083333. A zero rate makes SQL Server raise a divide-by-zero error.
            sbSql.Append("   round(1/UnitRate1,6)  as hsl,     ");
            // SingleUnit takes the product's value only when the voucher type appears in vt;
            // otherwise it is 0.
            sbSql.Append("      case when vt.vchtype is null then 0 else p.SingleUnit end as SingleUnit, 1 as UseBaseUnit,   ");
            sbSql.Append("    p.unit1  as unit1,        p.unit2  as unit2,p.sizegroupid as psgid,'100.00' as cxzk     ");

            sbSql.Append("     ,CAST(' 'AS VARCHAR(50)) as zhsl,0.00 as qty2   FROM dlydatadetail b inner join dlydata a on a.dlyorder = b.dlyorder ");

            sbSql.Append("  inner join ptype p on a.ptypeid = p.typeid      ");

            // AND binds tighter than OR, so vt lists voucher types that have a displayed self
            // column numbered 13, 14, 15 or 16. DISTINCT keeps the join from multiplying detail
            // lines.
            sbSql.Append("   left join ( select distinct vchtype from vchcon where display = 1 and self = 1 and columnno = 13 ");
            sbSql.Append("   or display = 1  and self = 1 and columnno = 14  or display = 1 and self = 1 and columnno = ");
            sbSql.Append("   15 or display = 1 and self = 1 and columnno = 16 ");
            sbSql.Append("    ) vt on a.vchtype = vt.vchtype ");
            sbSql.Append("  left join pmmain pmm on a.packcode = pmm.pmid     ");

            // Pack details are matched on the line's size, so pmqty is the pack quantity for that
            // size. It is null when the line has no pack.
            sbSql.Append("    left join pmdetail pmd on pmm.pmid = pmd.pmid and b.sizeid = pmd.pstypeid   ");
            sbSql.Append("   left join Color on Color.ColorID=b.ColorID left join size on size.SizeId=b.SizeID   ");

            // Only detail lines with positive Qty from rows with Usedtype '3' of this single
            // voucher are returned.
            sbSql.Append("  WHERE a.vchcode = '" + SqlEscape(Vchcode) + "'  and  b.Qty >0   and a.Usedtype='3'    ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);


        }

        /// <summary>
        /// 获取调出单列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="State"></param>
        /// <param name="EtypeID_"></param>
        /// <param name="BillCode"></param>
        /// <param name="KtypeID_"></param>
        /// <param name="KtypeID2_"></param>
        /// <param name="PtypeID_"></param>
        /// <param name="SaveBeginDate"></param>
        /// <param name="SaveEnddate"></param>
        /// <param name="LoginID"></param>
        /// <param name="StypeID_"></param>
        /// <returns></returns>
        public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            Dictionary<string, object> sqlParamsdefault = new Dictionary<string, object>();
            // The caller's values fill only the dates, branch, store, state, product, employee,
            // bill number and save dates. Every other procedure parameter is fixed here.
            sqlParamsdefault["BillCenterType"] = "3";
            sqlParamsdefault["vchtype"] = "0";
            sqlParamsdefault["begindate"] = BeginDate;
            sqlParamsdefault["enddate"] = EndDate;
            sqlParamsdefault["BranchId"] = StypeID_;
            sqlParamsdefault["Ktypeid"] = KtypeID_;
            sqlParamsdefault["Btypeid"] = "";
            sqlParamsdefault["BillState"] = State;
            sqlParamsdefault["Ptypeid"] = PtypeID_;
            sqlParamsdefault["Etypeid"] = EtypeID_;
            sqlParamsdefault["InputNo"] = "";
            sqlParamsdefault["Atypeid"] = "";
            sqlParamsdefault["number"] = BillCode;
            sqlParamsdefault["summary"] = "";
            sqlParamsdefault["Comment"] = "";
            sqlParamsdefault["CustField"] = "";
            sqlParamsdefault["InputNo2"] = "";
            sqlParamsdefault["InputNo3"] = "";
            sqlParamsdefault["InputNo4"] = "";
            sqlParamsdefault["InputNo5"] = "";
            sqlParamsdefault["PHID"] = "0";
            sqlParamsdefault["ExpandId"] = "-1";
            sqlParamsdefault["CurrOperatorID"] = "00000";
            sqlParamsdefault["AuditStatus"] = "100";
            sqlParamsdefault["dlyndxcomment"] = "";
            // SaveEnddate must not be null, because the next statement calls Trim on it.
            sqlParamsdefault["savebegindate"] = SaveBeginDate;
            // Without a SaveEnddate the save-date upper bound is 9999-12-12.
            // KtypeID2_ and LoginID are not passed to the procedure.
            sqlParamsdefault["saveenddate"] = SaveEnddate.Trim().Length != 0 ? SaveEnddate : "9999-12-12";
            sqlParamsdefault["accounttime"] =  "";
            // The parameter set is passed to pr_belratorFZGetBillCourse_CS through
            // sql_table_erpfzyaohuo.
            return SQLDBManger.getDbHelper(DbName).sql_table_erpfzyaohuo("pr_belratorFZGetBillCourse_CS", dt, sqlParamsdefault);
           
        }


        /// <summary>
        /// 报表-销售明细查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="ENum"></param>
        /// <returns></returns>
        public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref, so the tests below use whatever getUserPower
            // leaves in them, not necessarily the caller's values.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sbSql = new StringBuilder();
            string strOrderBy = " order by d.colorid ";
            string strTable1 = "";
            string strTable2 = "";
            string strTable3 = "";
            string strTable4 = "";
            string strUserTable = "";
            string strTableModel = string.Empty;

            // PNum "1" adds no product-right join. Any other value joins Belrator_PRight and keeps
            // only products with a right row for UserId, because the WHERE test on w.Etypeid
            // discards the null rows the left join adds.
            if (PNum == "1")
            {
                strTable1 = "   ";
                strTable3 = " ";
            }
            else
            {
                strTable1 = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                strTable3 = " and w.Etypeid='" + SqlEscape(UserId) + "'  ";
            }
            // BNum works the same way for customers through Belrator_BRight.
            if (BNum == "1")
            {
                strTable2 = "   ";
                strTable4 = "";
            }
            else
            {
                strTable2 = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                strTable4 = " and wb.Etypeid='" + SqlEscape(UserId) + "'";
            }
            string strwhere6 = "";
            // An empty STypeID_ gives like '%', which matches every branch. A null STypeID_ throws
            // here.
            if (STypeID_.ToString().Trim() == "")
            {
                strwhere6 = "  And a.BranchID like '" + SqlEscape(STypeID_) + "%'  ";
            }
            else
            {
                string[] temp;
                temp = STypeID_.Split(',');
                // A single id is a prefix match, so '01' also matches branch 010.
                if (temp.Length == 1)
                {
                    //单门店权限
                    strwhere6 = "  And a.BranchID like '" + SqlEscape(STypeID_) + "%'  ";

                }

                else
                {
                    // A list such as "01,02,03" becomes And (a.BranchID like '01%' or a.BranchID
                    // like '02%' or a.BranchID like '03%' ). This branch always has at least two
                    // items, so the opening and the closing parenthesis are both written.
                    for (int index = 0; index < temp.Length; index++)
                    {
                        if (index == 0)
                        {
                            strwhere6 = strwhere6 + "  And (a.BranchID like '" + SqlEscape(temp[index]) + "%'  ";
                        }
                        else if (index == temp.Length - 1)
                        {
                            strwhere6 = strwhere6 + "  or a.BranchID like '" + SqlEscape(temp[index]) + "%' ) ";
                        }
                        else
                        {
                            strwhere6 = strwhere6 + "  or a.BranchID like '" + SqlEscape(temp[index]) + "%'  ";
                        }
                    }
                }
            }

            // Rows are grouped by bill, date, product, unit, size, color and customer, giving one
            // line per combination.
            sbSql.Append(" Select  a.number BillCode,p.unit1,bt.usercode busercode,bt.fullname bfullname,a.date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,e.sizeid SizeID,e.name Size, d.colorid ColorID,d.name ColorName,    ");
            sbSql.Append("   '' Type,    ");
            // Quantities and money are negated sums. A whole-number result is shown with two
            // decimals, otherwise with one, rounded by SQL Server: 12 becomes "12.00" and 12.35
            // becomes "12.4".
            sbSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            sbSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is the negated DlyData money divided by the negated DlyData quantity, and '0'
            // when that quantity sums to zero so no division by zero occurs. Qty and Total come
            // from DlyDataDetail instead.
            sbSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            sbSql.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            sbSql.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            sbSql.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");
            sbSql.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + strTable1 + " ,BType BT  " + strTable2);
            // Only the six listed voucher types count, and only when Redold is 'F' and Draft is
            // '2'.
            sbSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'    ");
            sbSql.Append(" and  B.PTypeID=P.TypeID    AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + strTable3 + strTable4 + strTableModel);
            sbSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID   ");
            // Both date bounds are inclusive and are compared with the text the caller supplies.
            sbSql.Append(" and A.Date>= '" + SqlEscape(BeginDate) + "' and A.Date<='" + SqlEscape(EndDate) + "' " + strwhere6);
            // The product, customer, store and employee filters are prefix LIKE tests. An empty or
            // null value becomes like '%' and matches all.
            sbSql.Append(" and P.TypeID LIKE '" + SqlEscape(PTypeID_) + "%'  and BT.TypeID  Like  '" + SqlEscape(BTypeID_) + "%'   ");
            sbSql.Append("  And A.KTypeID like '" + SqlEscape(KTypeID_) + "%' and A.ETypeID like  '" + SqlEscape(ETypeID) + "%'    ");
            sbSql.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName,a.number ,e.sizeid,p.unit1,d.colorid,e.name,a.date,d.name,bt.usercode,bt.fullname ");
            // Rows are ordered only by color id, so lines from different bills can interleave.
            sbSql.Append("  " + strOrderBy);

            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Null is returned as null. When it is concatenated into SQL text, C# writes nothing,
            // so a null filter behaves like an empty one.
            if (value == null)
            {
                return null;
            }
            // Every single quote is doubled, so O'Brien becomes O''Brien, which SQL Server reads
            // as one quote inside the literal.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 将数值字符串规范为SQL数值文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlNumber(string value)
        {
            // Float allows surrounding spaces, a sign, a decimal point and an exponent, but no
            // thousands separator. So " 1500 " becomes "1500", "1,500" throws FormatException, and
            // null throws ArgumentNullException. The invariant culture keeps '.' as the decimal
            // point on any server culture, and the decimal keeps its scale, so "10.50" stays
            // "10.50".
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

    }
}
