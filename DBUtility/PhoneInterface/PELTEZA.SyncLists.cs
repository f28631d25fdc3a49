/*
 * Serves a phone client's queries against a SQL Server database picked by DbName, returning
 * DataTables and a few single values. Each method either builds SQL text and runs it through
 * SQLDBManger.getDbHelper(DbName), or passes SqlParameters to a stored procedure. The three
 * private helpers shape user text before it is spliced in: EscapeSqlText for quoted literals,
 * BuildSqlTextList for IN lists, and SqlNumber for the numeric change markers compared with
 * updatetag. The stock and account reports first call getUserPower, then read the rights flags it
 * leaves behind (KNum, BNum) to choose whether to join the Belrator_KRight or Belrator_BRight
 * tables.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value stays one SQL string literal once it is wrapped
        /// in quotes. Null passes through as null, and C# string concatenation then adds nothing
        /// for it.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns comma-separated text into a quoted SQL list for IN (...). Each item is trimmed. An
        /// item already wrapped in quotes is unwrapped and un-doubled first, so it is not quoted
        /// twice. Example: " a, 'b''c' ,d" splits into "a", "'b''c'", "d", and gives
        /// 'a','b''c','d'. An empty item still yields ''. The values must not be null, because
        /// Split is called on them.
        /// </summary>
        private static string BuildSqlTextList(string values)
        {
            string[] items = values.Split(',');
            StringBuilder list = new StringBuilder();
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length test keeps a lone "'" from being read as both the opening and the
                // closing quote.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                if (list.Length > 0)
                {
                    list.Append(',');
                }
                list.Append('\'').Append(EscapeSqlText(item)).Append('\'');
            }
            return list.ToString();
        }

        /// <summary>
        /// Rebuilds a number in invariant form, so only digits, a sign and a dot reach the SQL
        /// text. Example: " -12.50 " parses to -12.50 and returns "-12.50". Thousands separators,
        /// exponents, empty text and null all make decimal.Parse throw. That exception leaves the
        /// calling download method without running any query.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number = decimal.Parse(value,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 获取商品跟踪
        /// </summary>
        /// <param name="DbName">数据库连接字符串</param>
        /// <param name="PTypeID">商品代码</param>
        /// <param name="BTypeID">往来代码</param>
        /// <param name="STYPEID">账套ID</param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // Looks up tracked sale prices for products and customers, each price scaled by the
            // unit rate of every unit row, and joins the matching tracked buy price when there is
            // one. PTypeID and BTypeID must not be null, because Trim is called on them.
            DataTable dt = new DataTable();

            string strWhere = "";

            if (PTypeID.Trim() != "")//多个商品数据
            {
                try
                {
                    // A single id is used as given, with no trimming and no unquoting. Only a list
                    // with commas goes through BuildSqlTextList.
                    if (PTypeID.Split(',').Length == 1)
                    {
                        strWhere = " and  p.typeid='" + EscapeSqlText(PTypeID) + "' ";
                    }
                    else
                    {
                        strWhere = " and p.typeid in(" + BuildSqlTextList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    // If building the list throws, the whole PTypeID text is used as one quoted id
                    // instead.
                    strWhere = " and  p.typeid='" + EscapeSqlText(PTypeID) + "' ";
                }
            }
            else strWhere = "";


            if (BTypeID.Trim() != "")
            {
                // The customer filter is added after the product filter, so both parts land in the
                // same strWhere.
                strWhere = strWhere + " and b.typeid='" + EscapeSqlText(BTypeID) + "' ";
            }
            // strWhere is spliced into both the sale and the buy subqueries, so both sides are
            // filtered alike. The left join keeps each sale row and matches on unit, product and
            // customer together. Where no buy price exists, CostPrice and buydiscount come back
            // NULL. A missing price becomes 0, and a missing discount becomes 1.00.
            string sql = "   select sale.*,buy.CostPrice,buy.buydiscount from "
    + "    (SELECT WPU.UnitID_, p.typeid AS PTypeID_,B.typeid AS BTypeID_,"
    + "    Cast(Cast(ISNULL(T.Price*WPU.UnitRate ,"
    + "    '0') as decimal(18,2)) as decimal(18,2))  AS SalePrice"
    + "     ,isnull(cast(t.DisCount as decimal(18,2)),'1.00') salediscount"
    + " From TrackSalePrice T,BType B,PType P,Belrator_PTypeUnits     WPU Where T.PRec=P.Rec and p.typeid=WPU.PTypeID_"
    + "     AND T.BRec=B.Rec " + strWhere + ")    sale"
    + " left join"
    + " ("
    + "  SELECT WPU.UnitID_, p.typeid AS PTypeID_,B.typeid AS BTypeID_,"
    + "    Cast(Cast(ISNULL(T.Price*WPU.UnitRate ,'0')        as decimal(18,2)) as decimal(18,2)) AS CostPrice,        isnull(cast(t.DisCount as decimal(18,2)),       '1.00')  buydiscount"
    +   "    From TrackBuyPrice T,       BType B,PType P,Belrator_PTypeUnits WPU Where T.PRec=P.Rec"
    +    "    and p.typeid=WPU.PTypeID_"
    +    "    AND T.BRec=B.Rec   " + strWhere + "      )buy"
    +    " on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_      and sale.BTypeID_=buy.BTypeID_ ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        /// <summary>
        /// 查询草稿
        /// </summary>
        /// <param name="DbName">数据库连接字符串</param>
        /// <param name="STypeID_">账套ID</param>
        /// <param name="billtypeid">单据类型</param>
        /// <param name="Etypeid">登录ID</param>
        /// <param name="Billid">单据ID</param>
        /// <returns></returns>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            // Runs pr_belratorGetAuditingBillDetail for one bill of one operator, with the audit
            // flags fixed to "1".
            DataTable dt = new DataTable();
            // The procedure receives a bill index type, not the caller's bill type. Types 300 and
            // 301 become "0", and every other value, null included, becomes "2".
            if (billtypeid == "300" || billtypeid == "301")
            {
                billtypeid = "0";
            }
            else
            {
                billtypeid = "2";
            }

            IDataParameter[] parm = new IDataParameter[6];
            parm[0] = new System.Data.SqlClient.SqlParameter("@OperatorId", Etypeid);
            parm[1] = new System.Data.SqlClient.SqlParameter("@BillNumberId", Billid);
            parm[2] = new System.Data.SqlClient.SqlParameter("@BillIndexType", billtypeid);
            parm[3] = new System.Data.SqlClient.SqlParameter("@IfAudit", "1");
            parm[4] = new System.Data.SqlClient.SqlParameter("@IsPlateAlready", "1");

            dt = SQLDBManger.getDbHelper(DbName).RunProcedure("pr_belratorGetAuditingBillDetail", parm, dt);

            return dt;
        }
        /// <summary>
        /// 未审核单据查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">账套ID</param>
        /// <param name="editionname">版本</param>
        /// <param name="OperatorId">登录ID</param>
        /// <param name="StartDate">开始日期</param>
        /// <param name="EndDate">截止日期</param>
        /// <param name="BillCode">往来户</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="Comment">单据编号</param>
        /// <param name="AudState">单据状态</param>
        /// <returns></returns>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // Lists draft or unapproved bills through PR_BelratorQueryDraft, after mapping the
            // client's bill type code to the code used on the database side.
            DataTable dt = new DataTable();

            // The checks run in sequence, but none of the new values (158, 300, 301, 201, 202) is
            // tested again further down. So each code is remapped at most once. For example, "7"
            // becomes "301" and keeps it. Codes not listed pass through unchanged.
            if (BillTypeID == "35")
                BillTypeID = "158";
            if (BillTypeID == "8")
                BillTypeID = "300";
            if (BillTypeID == "66")
                BillTypeID = "66";
            if (BillTypeID == "34")
                BillTypeID = "34";
            if (BillTypeID == "7")
                BillTypeID = "301";
            if (BillTypeID == "141")
                BillTypeID = "201";
            if (BillTypeID == "145")
                BillTypeID = "202";

            IDataParameter[] parm = new IDataParameter[7];
            parm[0] = new System.Data.SqlClient.SqlParameter("@OperatorId", OperatorId);
            parm[1] = new System.Data.SqlClient.SqlParameter("@StartDate", StartDate);
            parm[2] = new System.Data.SqlClient.SqlParameter("@EndDate", EndDate);
            parm[3] = new System.Data.SqlClient.SqlParameter("@BillCode", BillCode);
            parm[4] = new System.Data.SqlClient.SqlParameter("@BillTypeID", BillTypeID);
            parm[5] = new System.Data.SqlClient.SqlParameter("@Comment", Comment);
            parm[6] = new System.Data.SqlClient.SqlParameter("@AudState", AudState);

            // The date, customer, number and state filters go to the procedure as given, with no
            // parsing here.
            dt = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parm, dt);

            return dt;
        }
        /// <summary>
        /// 是否存在未审核的单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Counts the audit-flow rows waiting at step 0 for this employee, on bills whose
            // ifaudit is still '0'. The Boolean returned is whatever the helper's Exists reports
            // for that count query.
            string sqlIsAudit = "";

            sqlIsAudit = "select count(*) FROM AuditingFlowDetail a,AuditingBill b WHERE a.ETypeID = '" + EscapeSqlText(ETypeID_) + "' AND a.AuditingID = b.AuditingID AND a.AuditingStep = '0' and b.ifaudit='0'";
            return SQLDBManger.getDbHelper(DbName).Exists(sqlIsAudit.ToString());


        }
        /// <summary>
        /// 商品图片base64
        /// </summary>
        /// <param name="DbName">数据库连接字符串</param>
        /// <param name="ptypeid">商品编号</param>
        /// <returns></returns>
        public override string images(string DbName, string ptypeid)
        {
            // Returns the first picture stored for a product as Base64 text, or "-1" when there is
            // no row.
            string sql = "";
            sql = "SELECT pic as Graph FROM PType_Picture  WHERE ptypeId = '" + EscapeSqlText(ptypeid) + "'";

            DataTable dt = new DataTable();
            // Any exception from the query is swallowed. The table then stays empty, and the
            // method returns "-1" just as it does when no picture exists.
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
            }
            catch (System.Exception)
            {

            }

            if (dt.Rows.Count > 0)
            {
                // Only the first row is used. A NULL pic arrives as DBNull, and the byte[] cast
                // then throws.
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            return "-1";
        }


        /*-----------------------------------下载接口---------------------------------------------------*/

        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            // Returns every active dealer login (not stopped, not deleted, SysType not '8') with
            // its customer name. The query has a fixed filter, so it returns the full set on every
            // call.
            DataTable dt = new DataTable();
            string sql = "";

            sql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";


            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            // Returns every GoodsStocks row, each tagged with the constant account set '00001'.
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append(" Select '00001' as STypeID_,KRec KtypeId,PRec PtypeId, JobNumber GoodsNumber,OutFactoryDate InOutFactoryDate,StockUniqueid,qty,price,Total from GoodsStocks");

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)//会员类型
        {
            // Reads every VipType row. VipPriceType becomes a price column name (16 retail, 17
            // VIP, 1 to 4 the preset prices) together with a display label. Any other code yields
            // empty strings for both. The stored discount is divided by 100 in SQL.
            DataTable dt = new DataTable();

            string sql = "";
            sql = "SELECT CTypeId AS VipTypeID,TypeName AS VipCardName,Discount/100 AS DisType,'折扣值' AS DisName,"
    + "CASE WHEN VipPriceType='16' THEN 'RetailPrice' "
    + " WHEN VipPriceType='17' THEN 'VipPrice'"
    + " WHEN VipPriceType='1' THEN 'Preprice1'"
    + " WHEN VipPriceType='2' THEN 'Preprice2' "
    + " WHEN VipPriceType='3' THEN 'Preprice3'"
    + " WHEN VipPriceType='4' THEN 'Preprice4'"
    + " ELSE ''"
    + " END AS PriceType,"

    + "  CASE WHEN VipPriceType='16'"
    + " THEN '零售价'"
    + " WHEN VipPriceType='17'Then'会员价' "
    + " WHEN VipPriceType='1' THEN '预设售价'"
    + " WHEN VipPriceType='2' THEN '预设售价' "
    + " WHEN VipPriceType= '3' THEN '预设售价'"
    + " WHEN VipPriceType= '4' THEN '预设售价'"
    + " ELSE ''"
    + " END AS PriceName,"

    + "AutoIntegral AS VipCardJF,"
    + "  Comment FROM VipType; ";


            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)//会员信息
        {
            // Returns the member cards that are neither lost nor deleted. The left join keeps a
            // card whose BRec matches no customer, and its BTypeID then becomes ''. Sex code '0'
            // maps to one label and every other value, NULL included, maps to the other.
            DataTable dt = new DataTable();

            string sql = "";
            sql = "SELECT VS.ID AS VipCardID,CardNo AS VipCardNO,VS.Name AS VipPerson,VS.PYZJM AS NamePy,ISNULL(B.typeId,'') AS BTypeID,CardType AS VipTypeID,"
    + "  CASE WHEN VS.sex='0' Then'男'Else'女'END AS SexType,Birthday AS VipBirthday,VS.TEL AS VipTel,B.Address AS VipAddress,''AS PostCode,IdentityCard AS VipIDCard,"
    + "  ''AS Distribute,BulidDate AS CreateDate,ValidityDate AS EndDate, "
    + " ''as VipCardName,'' as VipCardName,VS.Comment,updatetag  xiwamaxnumber"
    + "  FROM VipCard VS LEFT JOIN BType B ON B.Rec=VS.BRec "
    + " WHERE VS.LOSE='0' AND VS.deleted='0'  ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetFeiYongCYList(string DbName, string strWhere)//费用
        {
            // Returns expense accounts whose ids start with 0000400003. Parent '00004' is
            // rewritten as '00000' so these accounts appear as roots on the client.
            DataTable dt = new DataTable();

            string sql = "";
            sql = "Select '' AS STypeID_,A.Typeid as TypeID_,case when  parid='00004' then '00000' else parid end as ParID,'1' as Leveal,'0' as Sonnum,"
    + "           '0' as Soncount,A.UserCode,FullName,Name as NamePy,Comment,a.updatetag IxveRixMaxNumber"
    + "              From atype A Where   (A.Typeid like '0000400003%'"
    + "              )  and deleted='0' ;  ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Same shape as the expense list, for account ids under the listed prefixes, with
            // parent '00001' rewritten as '00000'.
            DataTable dt = new DataTable();

            string sql = "";
            sql = "Select '' AS STypeID_,A.Typeid as TypeID_,case when  parid='00001' then '00000' else parid end as ParID,'1' as Leveal,'0' as Sonnum,"
    + "       '0' as Soncount,A.UserCode,FullName,Name as NamePy,Comment,a.updatetag IxveRixMaxNumber"
    + "         From atype A Where   (A.Typeid like '0000100003%' or  A.Typeid like '0000100004%'"
    + "         or  A.Typeid like '0000290000')  and deleted='0' ;  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {

            // Incremental barcode download: only products whose updatetag is above the number in
            // strWhere, only their first unit (UnitNum '1'), and only non-empty barcodes, trimmed
            // on both sides.
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append("  Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar, ");
            sql.Append("  '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From ");
            sql.Append(" PType A,Belrator_PTypeUnits B where A.BarCode<>'' and A.TypeID=B.PTypeID_ And B.UnitNum='1' AND A.updatetag>" + SqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {

            // Returns all unit rows of the products changed after the strWhere marker. The
            // correlated subquery ties each unit row to its own product.
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append("  Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + SqlNumber(strWhere) + ")");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)//部门
        {
            // The incremental pattern of every list below: rows not deleted, the root '00000'
            // excluded, and updatetag strictly greater than the number the client sends. A client
            // that sends 0 gets all rows with a positive updatetag.
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            sql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Name AS NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX  From Department Where TypeID<>'00000' and deleted='0' and updatetag>" + SqlNumber(strWhere));


            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetPTypeCYList(string DbName, string strWhere)//商品
        {
            // Products changed after the marker. Preprice4 is sent as the retail price and
            // recprice as the buy price, while the minimum sale price is always 0.
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            sql.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            sql.Append(" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            sql.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment,p.RowIndex ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber  From PType p  where TypeID<>'00000'  and deleted='0' AND updatetag>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {

            // Customer coordinates, filtered on the customer's xiwamaxnumber rather than on
            // updatetag.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + SqlNumber(strWhere));

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        public override DataTable GetBTypeCYList(string DbName, string strWhere)//往来
        {
            // Customers changed after the marker. ZT is '1' for rows with isclient = '1', and '2'
            // for any other value.
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            sql.Append("Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, address as Area, ");
            sql.Append("  Tel,Person,LinkPhone as MoPhone, PostCode,TaxNumber,Account,Bank,Fax,Email, ");
            sql.Append(" '' as NamePy,'' AS PriceType,Comment,btype.ARTotal,btype.APTotal,'' AS ArApDate,'0' as IsClient, address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber,RowIndex RowIndex,btype.erec ETypeID ");
            sql.Append(" From BType where TypeID<>'00000' and deleted='0' and updatetag>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)//仓库
        {
            // Warehouses changed after the marker, with rec sent as the row index.
            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();
            sql.Append("  Select '' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Name AS NamePy,Comment,updatetag IxveRixMaxNumber,rec RowIndex  From Stock Where TypeID<>'00000' and deleted='0'  and updatetag>" + SqlNumber(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)//雇员
        {
            // Employees changed after the marker. IsEmployee is '0' only for TypeID '00001'.
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            sql.Append(" Select '' as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            sql.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,Name AS NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee");
            sql.Append(" where TypeID<>'00000' and deleted='0' AND updatetag>" + SqlNumber(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();
            // Must run before the query is built, because KNum, read below, is one of the fields
            // getUserPower receives by ref.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder sql = new StringBuilder();

            string strOrder = "";
            // SortID 1 and 2 sort by total quantity, 3 and 4 by total amount, and 5 and 6 by
            // average price, each pair descending then ascending. Null or any other value adds no
            // ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by cast(Sum(Total) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Sum(Total) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
            }

            // A warehouse right flag of "1" means every warehouse. Any other value joins the
            // Belrator_KRight rows of this login, so only its warehouses are listed.
            string strKRight = "";
            if (KNum != "1")
            {
                strKRight = " inner join  Belrator_KRight W on w.RightID=s.TypeID and w.Etypeid='" + EscapeSqlText(LoginID) + "' ";
            }

            // Stock per product and warehouse, summed over GoodsStocks rows with non-zero
            // quantity. Price is Sum(Total)/Sum(Qty): a total of 30 over a quantity of 4 gives
            // 7.50. Each figure is returned as text with two decimals.
            sql.Append("   Select  P.TypeID as PTypeID_,P.FullName as PTypeName, s.TypeID as KTypeID_,s.FullName as KTypeName,P.Standard PStandard  , P.Type  PType,p.unit1  as Unit,   ");
            sql.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
            sql.Append("  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,    CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  ");
            sql.Append("  THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END as Price,   ");
            sql.Append("  CASE WHEN Cast(Sum(Total) as int)=Sum(Total)  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END  as Total    ");
            sql.Append("  From GoodsStocks GS,PType P,Stock S  " + strKRight);
            // The product and warehouse ids act as prefixes. An empty or null id leaves just '%',
            // which matches every id.
            sql.Append("  Where GS.PRec=P.Rec and GS.KRec=s.Rec And P.Deleted='0' and ((P.TypeID Like '" + EscapeSqlText(PTypeID_) + "%' and P.sonnum='0')   ");
            sql.Append("  Or (P.TypeID Like '" + EscapeSqlText(PTypeID_) + "%' and P.sonnum<>'0')) and s.TypeID Like  '" + EscapeSqlText(KTypeID_) + "%'  and GS.Qty!='0'   ");
            sql.Append("  Group By P.TypeID,s.TypeID,s.FullName,P.FullName,p.unit1,P.Standard , P.Type   " + strOrder);

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum is passed by ref here, so the value tested below is whatever getUserPower
            // leaves in it, not necessarily the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();

            StringBuilder sql = new StringBuilder();

            string strJoin = "", strJoinWhere = "", strBTypeIDWhere = "", strUserWhere = "";
            // "00000" means no customer filter. Any other id keeps customers whose id starts with
            // it.
            if (BTypeID_ == "00000")
            {
                strBTypeIDWhere = "  ";
            }
            else
            {
                strBTypeIDWhere = " and B.TypeID like '" + EscapeSqlText(BTypeID_) + "%' ";
            }
            // The admin user 00001 and users with BNum 1 see every customer. Everyone else is
            // limited to the ids listed for them in Belrator_BRight.
            if (UserId == "00001")//admin用户
            {
                strJoin = " BType B ";
                strJoinWhere = " where ";
            }
            else if (BNum == "1")
            {
                strJoin = " BType B ";
                strJoinWhere = " where ";

            }
            else
            {
                // Restricted users are handled in two places. The outer query starts from this
                // user's Belrator_BRight rows and filters them by Etypeid. The totals subquery
                // joins the same rights table through strJoinWhere. For open access, strJoinWhere
                // is just " where ", so the subquery reads "From Btype where Deleted='0' ...".
                strJoin = "Belrator_BRight w left join BType B on w.RightID=b.TypeId  ";
                strUserWhere = "  and w.Etypeid='" + EscapeSqlText(UserId) + "' ";
                strJoinWhere = " ,Belrator_BRight w where  w.RightID=Btype.TypeID and w.Etypeid='" + EscapeSqlText(UserId) + "' and  ";
            }
            // Only leaf customers (sonnum '0') are listed, with receivable, payable and the two
            // prepaid totals formatted to two decimals. The subquery's YSTotal is published as
            // YRTotal and YFTotal as YPTotal.
            sql.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            sql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal,  ");
            sql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal,  ");
            sql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal  ");
            sql.Append(" From " + strJoin + " Left Join (  ");
            sql.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YSTotal) as YRTotal  ,Sum(YFTotal) as YPTotal  From Btype " + strJoinWhere + " Deleted='0' and typeId Like '%'  ");
            sql.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            sql.Append("  Where B.Deleted='0' " + strBTypeIDWhere + strUserWhere + "  and B.sonnum='0'   ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 查客户轨迹
        /// </summary>
        /// <param name="ename">职员</param>
        /// <param name="edate">日期</param>
        /// <param name="DbName">链接参数</param>
        /// <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            // Lists the planned customers an employee actually signed in at on the given day. It
            // pairs plan rows with sign-in rows by employee, customer and day, then adds customer
            // details. ename must not be null, because Trim is called on it.
            DataTable dt = new DataTable();

            string sql = "";

            string planWhere = "";
            string signWhere = "";
            // Days are matched on the first 11 characters of BillDate and Time, so edate must be
            // written exactly like that prefix.
            edate = EscapeSqlText(edate);
            // An empty ename leaves both filters empty, so every employee's plans and sign-ins
            // take part.
            if (ename.Trim() != "")
            {
                planWhere = " and a.ETypeid='" + EscapeSqlText(ename) + "'  ";
                signWhere = " and  EmployeeID ='" + EscapeSqlText(ename) + "' ";
            }
            // The sign-in side is grouped by employee, customer and day, so several sign-ins at
            // one customer still yield a single pair. The outer GROUP BY then removes duplicate
            // plan rows.
            sql = "      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + edate + "' " + planWhere + ") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + edate + "' " + signWhere + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            // Lists the planned customers not yet visited on the given day, with customer details.
            // Unlike GetXuyifang, plans are matched on the whole BillDate.
            DataTable dt = new DataTable();

            string sql = "";
            string planWhere = "";
            string signWhere = "";
            string signCheckWhere = "";
            edate = EscapeSqlText(edate);

            if (ename.Trim() != "")
            {
                planWhere = " and aa.ETypeid ='" + EscapeSqlText(ename) + "' ";
                signCheckWhere = " and EmployeeID ='" + EscapeSqlText(ename) + "' ";
                signWhere = " and  EmployeeID ='" + EscapeSqlText(ename) + "' ";
            }

            // This pre-query only chooses between the SQL variants below: whether any non-empty
            // sign-in exists for that day (and employee).
            string sql2 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + signCheckWhere + "  and btypeid!='' ";
            DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(sql2).Tables[0];
            // With no sign-ins, or an empty first BtypeID, the whole plan for the day is returned
            // unfiltered.
            if (dt2.Rows.Count > 0)
            {
                if (dt2.Rows[0][0].ToString() != "")
                {
                    // Planned customers with a sign-in that day are removed. Here BillDate is
                    // compared whole, not by its first 11 characters.
                    sql = " select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from("
                           + " SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + planWhere + "  "
                           + " and aa.BillDate='" + edate + "'   "
                           + " and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + signWhere + " and btypeid!='')"
                           + "  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID "
                           + "left join Belrator_Signing s  on s.EmployeeID=c.ETypeid and SUBSTRING(s.[Time],1,11)='" + edate + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  "
                           + "";
                }
                else
                {
                    sql = " select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from("
                           + " SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + planWhere + " "
                           + " and aa.BillDate='" + edate + "'   "

                           + "  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID "
                       + " group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress "
                           + "";
                }
            }
            else
            {
                sql = " select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from("
    + " SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + planWhere + " "
    + " and aa.BillDate='" + edate + "'   "

    + "  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID "
    + "   group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress "
    + "";
            }



            // Whichever variant was chosen runs through the same helper. The columns match across
            // the variants, so the client gets one result shape.
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);

        }
    }
}
