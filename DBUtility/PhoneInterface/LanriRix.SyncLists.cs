/*
 * Builds SQL text for the phone interface's data and sync lists, runs it through the helper that
 * DBManager.SQLDBManger.getDbHelper(DbName) returns, and hands back the first result table or a
 * value derived from it. Caller text reaches the SQL through two helpers. SqlEscape doubles quotes
 * for values placed inside quoted literals. SqlNumberChecked admits only a plain number, for the
 * unquoted updatetag or xiwamaxnumber comparisons that make many list methods return just rows
 * above the passed number. No instance state is shared, so each call builds and runs its own query
 * and the methods can be called in any order.
 */
using System; 
using System.Data; 
using System.Globalization;
using System.Data.SqlClient; 
using System.Web;

namespace DBUtility.PhoneInterface 
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal; for example
        /// O'Neil becomes O''Neil. A null value is passed through as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Guards values that are appended unquoted into numeric comparisons.
        /// </summary>
        private static string SqlNumberChecked(string value)
        {
            decimal number;
            // Only an optional leading sign, digits and one decimal point are accepted, under
            // invariant culture, after trimming. So " 1024 " and "-3.5" pass, while "1,024",
            // "1e3", an empty string or null fail because thousands separators and exponents are
            // not allowed.
            if (value == null || !decimal.TryParse(value.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                // The exception message is the literal text strWhere, matching the parameter name
                // the list methods pass in.
                throw new ArgumentException("strWhere");
            }
            // Returns the trimmed original text rather than the parsed decimal, so the SQL
            // receives exactly the digits the caller sent, leading zeros included.
            return value.Trim();
        }

        /// <summary>
        /// Returns one row per product unit from Belrator_PTypeUnits joined to ptype. Price data
        /// comes from xw_P_PriceFollow through four left joins on product and unit: PRTypeId '0007'
        /// gives SalePrice, '0008' salediscount, '0006' buydiscount and '0005' CostPrice. PTypeID
        /// may be one ID or a comma-separated list. A non-blank BTypeID narrows the price rows and
        /// is also echoed as the BTypeID_ column.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable dt = new DataTable(); 
            string strWherePriPrice = "";
            string strWherePType = "";
            // With a blank PTypeID both filters stay empty, so every product that has units is
            // considered.
            if (PTypeID.Trim() != "")
            {
                // Quotes are doubled and parentheses stripped, so the bracket rewrite below only
                // sees the parentheses this method adds itself.
                string safePTypeID = SqlEscape(PTypeID).Replace("(", "").Replace(")", "");

                try
                {

                    if (PTypeID.Split(',').Length == 1)
                    {
                        strWherePriPrice = " and  pf.PTypeId='" + safePTypeID + "' ";
                        strWherePType = " and  ptype.PTypeId='" + safePTypeID + "' ";
                    }
                    else
                    {
                        strWherePriPrice = " and pf.PTypeId in(" + safePTypeID + ") ";
                        strWherePType = " and  ptype.PTypeId in(" + safePTypeID + ") ";
                    }
                    // Quotes each list item. For example, PTypeID "A,B" first gives " and
                    // pf.PTypeId in(A,B) ", which becomes " and pf.PTypeId in('A','B') ".
                    if (strWherePriPrice.Contains(","))
                    {
                        strWherePriPrice = strWherePriPrice.Replace("(", "('").Replace(",", "','").Replace(")", "')");
                        strWherePType = strWherePType.Replace("(", "('").Replace(",", "','").Replace(")", "')");

                    }
                }
                catch
                {
                    // If building the list filter throws, the whole value is used as a single
                    // quoted ID instead.
                    strWherePriPrice = " and  pf.PTypeId='" + safePTypeID + "' ";
                    strWherePType = " and  ptype.PTypeId='" + safePTypeID + "' ";
                }
            }
            // The BTypeID filter is added only to the price subqueries, not to the product filter,
            // so products without prices for that BType still form the base set.
            if (BTypeID.Trim() != "")
            {
                strWherePriPrice = strWherePriPrice + " and pf.BtypeID='" + SqlEscape(BTypeID) + "' ";
            }
            strSql = new System.Text.StringBuilder();
            strSql.Append(" SELECT ptype.UnitID_, ptype.ptypeid PTypeID_,'" + SqlEscape(BTypeID) + "' BTypeID_ ,  ");
            // A missing discount becomes 1.00 through isnull, while the two price columns have no
            // default and stay NULL.
            strSql.Append(" isnull( Cast(buydiscountdt.buydiscount as decimal(18,2)),'1.00') buydiscount ,  ");
            strSql.Append(" isnull( Cast( salediscountdt.salediscount as decimal(18,2)),'1.00') salediscount,  ");
            strSql.Append("  Cast(buypricedt.CostPrice as decimal(18,4))  CostPrice,  ");
            strSql.Append(" Cast( salepricedt.SalePrice as decimal(18,4))    SalePrice,salepricedt.SaleDate,buypricedt.BuyDate  ");
            // Base set: every Belrator_PTypeUnits unit whose product exists in ptype, narrowed by
            // strWherePType.
            strSql.Append(" FROM  (SELECT ptypeid,UnitID_ FROM   Belrator_PTypeUnits, dbo.ptype   WHERE   ptype.ptypeid=Belrator_PTypeUnits.PTypeID_  ");
            strSql.Append("    " + strWherePType + ")ptype  ");
            strSql.Append("  LEFT JOIN (  ");

            // Each price subquery maps a price row to Belrator_Units through xw_PtypeUnit: the
            // unit ordinal must match Ordid, and Unit1 must match FullName. varchar(11) keeps only
            // the date part of style 120.
            strSql.Append(" SELECT  wn.UnitID_, pf.PTypeId AS PTypeID_,pf.BTypeId AS BTypeID_, price SalePrice, convert(varchar(11),pf.BillDt,120)   ");
            strSql.Append(" SaleDate   FROM  xw_PtypeUnit xp, Belrator_Units wn,xw_P_PriceFollow pf  WHERE pf.UnitID=xp.Ordid AND pf.PTypeId=xp.PTypeId AND xp.Unit1=wn.FullName   ");
            // "1=1" lets strWherePriPrice, which starts with " and", be appended whether it is
            // empty or not.
            strSql.Append("  and 1=1   " + strWherePriPrice + " AND PRTypeId='0007' )salepricedt ON ptype.ptypeid=salepricedt.PTypeID_  ");
            strSql.Append(" AND ptype.UnitID_=salepricedt.UnitID_  ");
            strSql.Append("  LEFT JOIN (  ");

            strSql.Append(" SELECT  wn.UnitID_, pf.PTypeId AS PTypeID_,pf.BTypeId AS BTypeID_, price salediscount    FROM  xw_PtypeUnit xp, Belrator_Units wn,xw_P_PriceFollow pf  WHERE pf.UnitID=xp.Ordid AND pf.PTypeId=xp.PTypeId AND xp.Unit1=wn.FullName   ");
            strSql.Append(" and 1=1   " + strWherePriPrice + " AND PRTypeId='0008' )salediscountdt ON ptype.ptypeid=salediscountdt.PTypeID_  ");
            strSql.Append("  AND ptype.UnitID_=salediscountdt.UnitID_  ");
            strSql.Append("  LEFT JOIN (  ");

            strSql.Append(" SELECT  wn.UnitID_, pf.PTypeId AS PTypeID_,pf.BTypeId AS BTypeID_, price buydiscount    FROM  xw_PtypeUnit xp, Belrator_Units wn,xw_P_PriceFollow pf  WHERE pf.UnitID=xp.Ordid AND pf.PTypeId=xp.PTypeId AND xp.Unit1=wn.FullName     ");
            strSql.Append(" and 1=1   " + strWherePriPrice + " AND PRTypeId='0006' )buydiscountdt ON ptype.ptypeid=buydiscountdt.PTypeID_   ");
            strSql.Append("  AND ptype.UnitID_=buydiscountdt.UnitID_  ");
            strSql.Append("    LEFT JOIN (  ");

            strSql.Append(" SELECT  wn.UnitID_, pf.PTypeId AS PTypeID_,pf.BTypeId AS BTypeID_, price CostPrice, convert(varchar(11),pf.BillDt,120)   ");
            strSql.Append(" BuyDate   FROM  xw_PtypeUnit xp, Belrator_Units wn,xw_P_PriceFollow pf  WHERE pf.UnitID=xp.Ordid AND pf.PTypeId=xp.PTypeId AND xp.Unit1=wn.FullName     ");
            strSql.Append("  and 1=1  " + strWherePriPrice + " AND PRTypeId='0005' )buypricedt ON ptype.ptypeid=buypricedt.PTypeID_  ");
            strSql.Append("  AND ptype.UnitID_=buypricedt.UnitID_  ");
            // Drops product units that have neither a cost price nor a sale price, so a unit with
            // only discounts is not returned. When a unit has several price rows of one type, the
            // left joins yield one row per combination.
            strSql.Append(" WHERE     CostPrice IS NOT  NULL OR SalePrice IS not NULL   ");
            // Query returns a DataSet; only its first table is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();
            DataTable dtNew = new DataTable();
            // An AudState of "1" is sent as an empty @IfAudit; any other value is sent unchanged.
            if (AudState == "1") { AudState = ""; }
            IDataParameter[] param ={
                           new SqlParameter("@cMode","MYAUDIT"),
                             new SqlParameter("@vchcode","0"),
                              new SqlParameter("@OperatorID",OperatorId),
                             new SqlParameter("@lpower","1"),
                             new SqlParameter("@IfAudit",AudState),
                             new SqlParameter("@vcchcode",BillCode)
                            };
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAddDataToAuditingBill", param, dt);

            return dt;
        }
        /// <summary>
        /// Returns true for every input without querying the database.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            return true;
           
        }
        /// <summary>
        /// 查询图片信息
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string sql = "";
            // Reads the Graph column of PTypeGraph for the product and returns the first row's
            // bytes as Base64. It returns "-1" when no row was loaded, which includes a query that
            // threw, because the exception is caught and left empty.
            sql = "SELECT Graph FROM PTypeGraph WHERE ptypeId = '" + SqlEscape(ptypeid) + "'";
            System.Data.DataTable dt = new DataTable();
            try
            {
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
                
            }
            catch (Exception)
            {
            }

            if (dt.Rows.Count > 0)
            {
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            else
            {
                return "-1";
            }
        }
        /// <summary>
        /// Returns dealer logins that are neither stopped nor deleted and whose SysType is not '8'.
        /// Each row carries the BType's price type found through xw_P_PtypeBPrice, or '' when there
        /// is none.
        /// </summary>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string sql = "";
            sql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,A.Btypeid,Btypename,isnull(B.PRTypeID,'') as BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser A  left join xw_P_PtypeBPrice C on C.BTypeID=A.Btypeid left join xw_P_PriceType B on B.PRTypeID=C.PRTypeID  Where  IsStop ='0' and deleted='0' and SysType<>'8'";
            System.Data.DataTable dt = new DataTable();
            return  DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt); 
        }
        /// <summary>
        /// Returns every GoodsStocks row with STypeID_ fixed to '00001'. GoodsOrder appears twice,
        /// once renamed Qty.
        /// </summary>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("  Select '00001' as STypeID_,PtypeId,KtypeId,JobNumber GoodsNumber,OutFactoryDate InOutFactoryDate,GoodsOrder Qty,Price,Total,GoodsOrder from GoodsStocks ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);  
        }
        /// <summary>
        /// DisType is 'VipPrice' when VipPrice='1', otherwise 'Discount' when DiscountCard='1',
        /// otherwise ''. VipPrice wins when both flags are set. DisName gives the matching Chinese
        /// label, and the price-type columns are empty constants.
        /// </summary>
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = "SELECT CardTypeID AS VipTypeID,CardTypeName AS VipCardName, CASE WHEN VipPrice='1' THEN 'VipPrice' WHEN DiscountCard='1' THEN 'Discount' ELSE '' END AS DisType, CASE WHEN VipPrice='1' THEN '会员价' WHEN DiscountCard='1' THEN '折扣卡' ELSE '无优惠' END AS DisName,'' as PriceType,'' as PriceName, Integral AS VipCardJF,Comment FROM VIPCardTypes;";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns only cards with CardState '0'. NamePy, PostCode, Distribute and VipCardName are
        /// empty constants and SexType is a fixed literal, so those columns never reflect stored
        /// data.
        /// </summary>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            strSql = "SELECT CardID AS VipCardID,CardNo AS VipCardNO,HolderName AS VipPerson,'' as NamePy, BTypeID,CardTypeID AS VipTypeID,'男' AS SexType,HolderBirthday as VipBirthday, HolderTel AS VipTel,HolderAdd AS VipAddress,'' AS PostCode,HolderID AS VipIDCard,'' AS Distribute, HandOutDate as CreateDate,ValidDate AS EndDate,''as VipCardName,'' as VipCardName,Comment,updatetag FROM VIPCards WHERE CardState='0'  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns undeleted AType rows whose ID starts with '0000400003'. A ParId of '00004' is
        /// reported as '00000', and other parents pass through.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string sql = "";
            System.Data.DataTable dt = new DataTable();
            sql = " Select '00001' as STypeID_,ATypeID as TypeID_,case when ParId='00004' then '00000' else parid end as ParID,Leveal,ASonnum as Sonnum,Soncount,AUserCode as UserCode,AFullName as FullName,ANamePy AS NamePy,AComment as Comment,updatetag IxveRixMaxNumber From AType  Where (ATypeID like '0000400003%'  ) and Deleted='0'  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt); 
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new DataTable();
            string sql = "";
            // Unlike the numeric list methods, updatetag is compared with >= against a quoted
            // string that has been escaped, not number-checked. Type is '1' for ATypeID
            // 0000200005, '2' for 0000100009 and '0' for every other row.
            sql = " Select '00001' as STypeID_,ATypeID as TypeID_,case when ParId='00001' then '00000' else parid end as ParID,Leveal,ASonnum as Sonnum,Soncount,AUserCode as UserCode,AFullName as FullName,ANamePy AS NamePy,AComment as Comment,updatetag IxveRixMaxNumber,case when ATypeID='0000200005'  then '1' when ATypeID='0000100009' then '2' else '0' end Type From AType  Where (ATypeID like '0000100003%' or ATypeID like '0000100004%') and Deleted='0'  and updatetag>='" + SqlEscape(strWhere) + "'  ";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        /// <summary>
        /// Returns barcodes of products whose updatetag exceeds strWhere. Each barcode row is tied
        /// to its unit by ordinal and by the trimmed Unit1 name, and SysRow is '1' only for barcode
        /// ordinal '0'.
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("   Select B.PTypeID as PTypeID_,C.BarCode as FullBarCode,'' as ColorID,'' as ColorBar,'' as SizeID,'' as SizeBar,A.UnitID_, Case C.OrdID When '0' Then '1' Else '0' End AS SysRow, '' AS Comment From Belrator_Units A,xw_PtypeUnit B,xw_PtypeBarCode C   where A.FullName = LTrim(RTrim(B.Unit1))  and B.PTypeID=C.PTypeID and B.OrdID=C.UnitID AND C.PTypeID IN (SELECT PTypeID FROM   PTYPE where PTYPE.PTypeID=C.PTypeID AND PTYPE.updatetag>" + SqlNumberChecked(strWhere) + ") ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns every unit of products whose updatetag exceeds strWhere. Each unit name is
        /// matched against the trimmed Unit1 text, so a unit whose name has no Belrator_Units entry
        /// is left out.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // UnitNum is OrdID + 1, so ordinal 0 becomes 1. Units with no Belrator_PTypeUnits row
            // still appear, with a NULL unitprice.
            strSql.Append("  select  kk.*,f.unitprice from (Select A.PTypeID as PTypeID_,B.UnitID_,OrdID+1 as UnitNum,B.FullName as UnitName, C.URate as UnitRate,'0' as RateType,IsBase as IsDefault,C.Comment as Comment From PType A,Belrator_Units B,xw_PtypeUnit C where A.PTypeID = C.PTypeID and a.updatetag>" + SqlNumberChecked(strWhere) + "  And B.FullName = LTrim(RTrim(C.Unit1)))kk left join Belrator_PTypeUnits f on kk.PTypeID_=f.PTypeID_ and kk.UnitID_=f.UnitID_  ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Data.DataTable dt = new DataTable();
            // Returns departments that are not deleted, whose ParID is not '0' and whose updatetag
            // exceeds strWhere.
            strSql.Append(" Select '00001' as STypeID_,DTypeID as TypeID_,ParID,Leveal,Dsonnum as Sonnum,Soncount,DUserCode as UserCode,DFullName as FullName,DNamePy AS NamePy,DComment AS Comment,updatetag  IxveRixMaxNumber,ROWINDEX From Department where deleted='0' and parid<>'0' and updatetag> " + SqlNumberChecked(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Data.DataTable dt = new DataTable();
            // Returns one row per product with its base unit (IsBase='1'), excluding ID '00000'
            // and stopped or deleted products. BarCode comes from unit '0', ordinal '0', or is ''
            // when absent. All price columns are the constant '0'.
            strSql.Append(" Select A.PTypeID as TypeID_,ParID,Leveal,psonnum as Sonnum,Soncount,pUserCode as UserCode,IsNull(C.BarCode,'') as BarCode,pFullName as FullName,Standard,Type,  Area,pnamepy AS NamePy,B.Unit1 as Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,'0' as Preprice1,'0' as Preprice2,  '0' as Preprice3,'0' AS RetailPrice,'0' as BuyPrice,'0' as MinSalePrice,PComment AS Comment,a.ROWINDEX,'' IssueDate,A.updatetag  IxveRixMaxNumber   From PType A   Left Join xw_PtypeBarCode C On C.PTypeID=A.PTypeID and C.UnitID='0' and C.OrdID='0' ,xw_PtypeUnit B  where A.PTypeID<>'00000'  and B.IsBase='1' and a.PTypeID=b.PTypeID and A.isstop='0' and A.deleted='0' AND A.updatetag>" + SqlNumberChecked(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The number is compared with BType.xiwamaxnumber, not updatetag. Because the WHERE
            // clause tests b columns, location rows with no matching BType are dropped despite the
            // left join.
            strSql.Append(" select a.btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.btypeId WHERE b.bTypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + SqlNumberChecked(strWhere));
            System.Data.DataTable dt = new DataTable();
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Data.DataTable dt = new DataTable();
            // IsClient is emitted twice, both as '0'. PriceType comes from the BType's price-type
            // link, or '' when there is none.
            strSql.Append(" Select '00001' as STypeID_,A.BTypeID as TypeID_,ParID,Leveal,Bsonnum as Sonnum,Soncount,BUserCode as UserCode,BFullName as FullName,'0' as IsClient, Area,Telandaddress as Tel,");
            strSql.Append(" Person,MoPhone MoPhone,PostCode,TaxNumber,BankAccounts as BankAccount,BankAndAcount as BankName,Fax,Email,bNamePy as NamePy,");
            strSql.Append(" isnull(B.PRTypeID,'') as PriceType,BComment as Comment,ARTotal,APTotal,SKQX AS ArApDate,'0' as IsClient,A.updatetag  IxveRixMaxNumber,Area address ,RowIndex,DefInput ETypeID From BType A");
            strSql.Append(" left join xw_P_PtypeBPrice C on C.BTypeID=A.BTypeID left join xw_P_PriceType B on B.PRTypeID=C.PRTypeID ");
            // Excludes BType '00000' and deleted rows, and keeps only rows whose updatetag exceeds
            // strWhere.
            strSql.Append(" where A.BTypeID<>'00000' and A.deleted='0' and A.updatetag>" + SqlNumberChecked(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            System.Data.DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns warehouses that are not deleted or stopped and whose updatetag exceeds
            // strWhere.
            strSql.Append(" Select '00001' as STypeID_,KTypeID as TypeID_,ParID,Leveal,Ksonnum as Sonnum,Soncount,KUserCode as UserCode,KFullName as FullName,KNamePy AS NamePy,KComment AS Comment,updatetag  IxveRixMaxNumber,RowIndex From Stock where deleted='0' and isStop='0' and updatetag>" + SqlNumberChecked(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Data.DataTable dt = new DataTable();
            // IsEmployee is '0' only for ETypeID '00000', and every other employee gets '1'.
            strSql.Append(" Select '00001' as STypeID_,Case when ETypeID='00000' Then '0' Else '1' End as IsEmployee,");
            strSql.Append(" ETypeID as TypeID_,ParID,Leveal,Esonnum as Sonnum,Soncount,EUserCode as UserCode,EFullName as FullName,Tel,address as Area,Birthday,eNamePy AS NamePy,EComment AS Comment,updatetag  IxveRixMaxNumber,RowIndex From Employee where deleted='0' and isStop='0' AND updatetag>" + SqlNumberChecked(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
    }
}
