/*
 * Serves phone clients from a SQL Server database: it lists open production bills and their lines,
 * and builds the mobile copy of basic data. Every method gets a helper through
 * SQLDBManger.getDbHelper(DbName) and runs SQL text assembled in a StringBuilder. Caller values
 * are pasted into that text only after SqlText doubles their single quotes. The seeding method
 * must run in order: price types, then user price limits, then unit names, then the stored
 * procedure, then the SQLite copy. Each step needs rows written by the one before it.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides only the production-bill queries and the basic-data seeding. Anything not
    /// overridden here comes from CMBV165.
    /// </summary>
    internal class GMBV165 : CMBV165
    {
        /// <summary>   SQL 字符串转义   /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. A null input returns null, which the string concatenation in
            // the callers then treats as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>   卷烟：生产单详情   /// </summary>
        public override DataTable GetProductionBillDetail(string DbName, string LoginID,string BillId)
        {
            // Returns the Usedtype '2' lines of one bill, ordered by Dlyorder. The bill is matched
            // on Vchcode equal to BillId.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT SC.Vchcode AS BillID,SC.Usedtype AS UsedType,SC.Dlyorder AS DlyOrder, ");
            strSql.Append(" SC.PtypeID AS PTypeID,P.UserCode AS PTypeCode,P.FullName AS PTypeName, ");
            strSql.Append("  P.Standard,P.Type,P.Area, ");
            // Belrator_Units is left-joined on the unit's display name, so a unit without a
            // matching name still returns its line, with UnitID_ as ''.
            strSql.Append("  ISNULL(WU.UnitID_,'') AS UnitID_,PU.nUnit AS UnitNum,PU.UnitName,PU.UnitRate, ");
            // Quantities are stored in base units and are shown here in the line's own unit. For
            // example, Qty 500 with UnitRate 50 gives 10.000000, and ToQty is converted the same
            // way.
            strSql.Append(" CAST(SC.Qty/PU.UnitRate AS DECIMAL(18,6)) AS Qty, ");
            strSql.Append(" CAST(SC.ToQty/PU.UnitRate AS DECIMAL(18,6)) AS ToQty, ");
            strSql.Append(" SC.Comment ");
            strSql.Append(" FROM DlySC SC,PType P,T_Jxc_PtypeUnit PU ");
            // Only T_Jxc_PtypeUnit is the left side of this LEFT JOIN. The other comma-joined
            // tables are inner-joined by the WHERE conditions below.
            strSql.Append(" LEFT JOIN Belrator_Units WU ON WU.FullName=PU.UnitName ");
            strSql.Append(" WHERE SC.PtypeID=P.typeId AND SC.Unit=PU.nUnit ");
            strSql.Append(" AND P.typeId=PU.PtypeId ");
            strSql.Append(" AND SC.Usedtype='2' ");
            strSql.Append(" AND SC.Vchcode='"+SqlText(BillId)+"' ");
            strSql.Append("  ORDER BY Dlyorder ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }


        public override DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment)
        {
            // Collects optional filters as a string of " AND ..." fragments appended after the
            // fixed conditions. A blank or whitespace-only argument adds no filter.
            string where = "";
            //扫码
            if (ScanBar.ToString().Trim()!="")
            {
                where = where + " AND (ndx.Number='" + SqlText(ScanBar) + "' OR EXISTS (SELECT DSC.Vchcode FROM DlySC DSC,T_Jxc_PtypeUnit TPU WHERE TPU.BarCode='" + SqlText(ScanBar) + "' AND TPU.PtypeId=DSC.PtypeID AND ndx.Vchcode=DSC.Vchcode GROUP BY DSC.Vchcode)) ";
            }
            //单号
            if (BillCode.ToString().Trim()!="")
            {
                where = where + " AND (ndx.Number='" + SqlText(BillCode) + "' OR EXISTS (SELECT DSC.Vchcode FROM DlySC DSC,T_Jxc_PtypeUnit TPU WHERE TPU.BarCode='" + SqlText(BillCode) + "' AND TPU.PtypeId=DSC.PtypeID AND ndx.Vchcode=DSC.Vchcode GROUP BY DSC.Vchcode)) ";
            }
            //开始日期
            if (BeginDate.ToString().Trim()!="")
            {
                where = where + "  AND ndx.Date>='" + SqlText(BeginDate.ToString()) + "'  ";
            }
            //截止日期
            if (EndDate.ToString().Trim()!="")
            {
                where = where + "  AND ndx.Date<='" + SqlText(EndDate.ToString()) + "'  ";
            }
            //工作间
            if (WTypeID_.ToString().Trim()!="")
            {
                where = where + "  AND ndx.WtypeID='" + SqlText(WTypeID_.ToString()) + "'  ";
            }
            //品名
            if (PTypeID_.ToString().Trim()!="")
            {
                where = where + "  AND SC.PtypeID='" + SqlText(PTypeID_.ToString()) + "'  ";
            }
            //备注
            if (Comment.ToString().Trim()!="")
            {
                where = where + "  AND ndx.Summary LIKE '%" + SqlText(Comment.ToString()) + "%'  ";
            }

            StringBuilder strSql = new StringBuilder();
            // Returns one row per matching bill line, with bill header, workshop, product, unit,
            // partner and entering-employee columns.
            strSql.Append(" SELECT ndx.Vchcode AS BillID,ndx.Date AS BillDate,ndx.Number AS BillCode,  ");
            strSql.Append(" WS.typeid AS WTypeID,WS.usercode AS WShopCode,WS.FullName AS WShopName,  ");
            strSql.Append(" P.typeId AS PTypeID,P.UserCode AS PTypeCode,P.FullName AS PTypeName,  ");
            strSql.Append(" PU.nUnit AS UnitNum,PU.UnitName,PU.UnitRate,P.Standard,P.Type,P.Area,  ");
            strSql.Append(" SC.Qty,SC.ToQty,ndx.BtypeID AS BTypeID,ISNULL(B.FullName,'') AS BTypeName,  ");
            strSql.Append(" ndx.InputNo,Emp.FullName AS InputName,  ");
            strSql.Append(" ndx.DateBegin,ndx.DateEnd,SC.Comment AS PTypeComment,  ");
            strSql.Append(" ndx.Summary AS Comment  ");
            // Employee and WorkShop are inner-joined, so a bill whose InputNo or line WtypeID has
            // no matching row is left out. Btype is the only optional join.
            strSql.Append(" FROM DlySC SC,PType P,T_Jxc_PtypeUnit PU,WorkShop WS,Employee Emp,DlyndxSC ndx  ");
            strSql.Append(" LEFT JOIN Btype B ON ndx.BtypeID=B.typeId  ");
            // The list uses the Usedtype '1' lines, while the detail method reads the Usedtype '2'
            // lines.
            strSql.Append(" WHERE ndx.Vchcode=SC.Vchcode AND SC.Usedtype='1'  ");
            strSql.Append(" AND SC.PtypeID=P.typeId AND SC.WtypeID=WS.typeid  ");
            // Only the nUnit '1' row of T_Jxc_PtypeUnit is joined, so each line appears once, with
            // that unit's name and rate.
            strSql.Append(" AND P.typeId=PU.PtypeId AND PU.nUnit='1'  ");
            strSql.Append(" AND ndx.InputNo=Emp.typeId  ");
            // The assembled filter text is inserted after the fixed bill-type and Draft conditions
            // and before the closing conditions.
            strSql.Append(" AND ndx.Vchtype='171' AND ndx.Draft='2' "+where);
            // Keeps only lines that still have quantity outstanding (Qty greater than ToQty).
            // Results are ordered newest bill date first.
            strSql.Append(" AND UserOver='0'  AND SC.Qty>SC.ToQty  ORDER BY ndx.Date DESC ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
       
#region  卷烟保存在手机端
        /// <summary>   生成默认价格类型表  GMBV165卷烟价格不允许修改     /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false until the stored procedure succeeds, so every early return before that
            // point reports failure.
            bool ReturnReslut = false;//返回状态
            StringBuilder strSql = new StringBuilder();
            // Clears the table and re-inserts a fixed set of eight price types in one batch, so
            // repeated calls do not add duplicates.
            strSql.Append(" Delete From Belrator_PriceType;");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '00001','PrePrice1','Sale','批发价1';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '00002','PrePrice2','Sale','批发价2';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '00003','PrePrice3','Sale','批发价3';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '00004','PrePrice4','Sale','批发价4';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '00005','PrePrice5','Sale','批发价5';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '88888','RetailPrice','Sale','零售价';");
            strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
            strSql.Append(" Select '11111','BuyPrice','Sale','最近进价';");

            // A negative count from ExecuteSql is treated as failure and stops the whole seeding.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0) { return ReturnReslut; }
            strSql.Length = 0;
            // PriceTypeID is filled from PriceType after the inserts. The permission insert below
            // orders by PriceTypeID, so this update must run first.
            strSql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0) { return ReturnReslut; }

            //添加价格权限表
            strSql = new StringBuilder();
            // Replaces the price permissions of login '00001' with every price type just written.
            // The result of this step is not checked.
            strSql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            strSql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            strSql.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            
            strSql = new StringBuilder();
            strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime)");
            // Adds each distinct trimmed Unit1 name not already in Belrator_Units. Every new row
            // gets a NewID() key, an empty UserCode and the current local time as text. GROUP BY
            // keeps one row per name, so repeated names across products are inserted once.
            strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName   ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            strSql.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
            strSql.Append(" (Select Distinct FullName From Belrator_Units)");
            strSql.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0) { return ReturnReslut; }

            strSql.Length = 0;
            // Runs the same step for Unit2 after Unit1, so a name already added by the Unit1 pass
            // is skipped here.
            strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime)");
            strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName   ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            strSql.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
            strSql.Append(" (Select Distinct FullName From Belrator_Units)");
            strSql.Append(" Group By LTrim(RTrim(Unit2));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0) { return ReturnReslut; }

            #region  计算标价
            // Runs the stored procedure through sql_table_run, and its boolean result becomes the
            // method's result. A false result stops the method before any mobile copy.
            ReturnReslut = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!ReturnReslut) { return ReturnReslut; }
            #endregion

            #region  同步数据库
            // The SQLite copy runs only when typeid is "2". For any other value the method returns
            // true once the server-side tables are prepared.
            if (typeid == "2")
            {
                // ATypecw
                string mobileSqlstring = "";
                //只允许选择卷烟和二级类型，不允许选择其他
                mobileSqlstring = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='000010001600001' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '00004%' or TypeID like '0000200007' or typeid like '000010001600001')  and Deleted='0' and sonnum='0';";
                // Each SQLiteDataFill call gets the source helper, the query, the target table
                // name, the connection string and the edition. The first call that returns false
                // ends the method with false.
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "AType", connectstr, EditionName); if (!ReturnReslut) { return false; }
                // For editions other than the three named here, the Income query is reassigned to
                // the same text as the AType query. In every case, Income is filled from that
                // account query.
                if (EditionName != "CMBV13" && EditionName != "CMBNETV135" && EditionName != "GMBV13")
                {
                   mobileSqlstring = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='000010001600001' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '00004%' or TypeID like '0000200007' or typeid like '000010001600001')  and Deleted='0' and sonnum='0';";
                }
                 ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "Income", connectstr, EditionName); if (!ReturnReslut) { return false; }
                // The left join keeps products that have no stock-standards row. Preprice4 is
                // exposed as RetailPrice and recprice as BuyPrice. Root type '00000' and deleted
                // products are excluded.
                mobileSqlstring = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON ptype.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "PType", connectstr, EditionName); if (!ReturnReslut) { return false; }

                mobileSqlstring = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "PTypeUnit", connectstr, EditionName); if (!ReturnReslut) { return false; }

                // Takes only products with a non-empty barcode, and only their unit-1 rows, so
                // SysRow is always '1' in this result.
                mobileSqlstring = " Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar, '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From  PType A,Belrator_PTypeUnits B where A.BarCode<>'' and A.TypeID=B.PTypeID_ And B.UnitNum='1';";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "PTypeBarCode", connectstr, EditionName); if (!ReturnReslut) { return false; }

                // PrePrice codes '2' to '6' map to price types '00001' to '00005', '7' maps to
                // '88888' and '0' maps to ''. Any other code yields NULL, because the CASE has no
                // ELSE. ZT is '1' for clients and '2' for all other rows.
                mobileSqlstring = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,Case PrePrice When '0' Then '' WHEN '2' THEN '00001' WHEN '3' THEN '00002' WHEN '4' THEN '00003' WHEN '5' THEN '00004' WHEN '6' THEN '00005'  WHEN '7' THEN '88888'  End  AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "BType", connectstr, EditionName); if (!ReturnReslut) { return false; }

                mobileSqlstring = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "Employee", connectstr, EditionName); if (!ReturnReslut) { return false; }


                mobileSqlstring = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "Stock", connectstr, EditionName); if (!ReturnReslut) { return false; }
                mobileSqlstring = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "Department", connectstr, EditionName); if (!ReturnReslut) { return false; }


                // Copies per-partner product prices. Cost price, unit code, buy discount and dates
                // are sent as fixed values.
                mobileSqlstring = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "PriceTrack", connectstr, EditionName); if (!ReturnReslut) { return false; }
                
                #region 商品库存表
                // GS.ProDate is sent as ValidDate with CONVERT style 120, which gives text in the
                // form yyyy-mm-dd hh:mi:ss.
                mobileSqlstring = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.KtypeId=GSC.KTypeID  AND GS.BlockNo=GSC.BlockNo; ";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "GoodsStocks", connectstr, EditionName); if (!ReturnReslut) { return false; }
                #endregion

                #region 收支摘要表
                // Flattens the abstract tree: parent '0' becomes '00000'. Sonnum counts the rows
                // whose parid equals this id, so an id with two children gets 2 and a leaf gets
                // '0' through isnull.
                mobileSqlstring = @"select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "Belrator_Comment", connectstr, EditionName); if (!ReturnReslut) { return false; }

                #endregion

                #region   工作间表
                // Sends only workshops that are not deleted. The last successful fill falls
                // through to the unconditional true below.
                mobileSqlstring = "SELECT typeid TypeID_,parid,leveal,sonnum,soncount,usercode,FullName,namepy,Comment,UpdateTag IxverixMaxNumber,'0' tag  FROM WorkShop WHERE deleted='0' ";
                ReturnReslut = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), mobileSqlstring, "WorkShop", connectstr, EditionName); if (!ReturnReslut) { return false; }
                #endregion
            }
            #endregion
            return true;
        }
#endregion
    }
}
