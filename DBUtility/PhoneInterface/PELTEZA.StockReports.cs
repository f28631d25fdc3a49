/*
 * Builds SQL Server report queries for the phone interface and returns their results as
 * DataTables. The reports cover stock by product category, a stored system value, active member
 * cards, stock per warehouse and product, and stock adjusted by open orders and draft bills. The
 * stock methods first settle the rights values PNum and KNum, either through getUserPower, which
 * takes them by reference, or from the caller. They then splice a matching join or where fragment
 * into the SQL text. A user id of "00000" or a rights value of "1" leaves the corresponding rights
 * table out of the query.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA : BasePhoneInterface
    {

        #region 商品业务处理
        /// <summary>
        /// 获取库存盘点信息
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            #region 封装序烈使用的【权利】
            // Must run before the SQL is built, because the PNum and KNum it leaves behind decide
            // which rights tables are joined below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref  SNum, ref  ENum);
            #endregion

            // Only these escaped copies are concatenated into the SQL below; SortID is only
            // compared and selects one of the fixed ORDER BY clauses.
            UserId = EscapeSqlLiteral(UserId);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);

            DataTable dt = new DataTable();
            StringBuilder MySql = new StringBuilder();
            string order = "";
            // SortID "1"/"2" sorts by Qty descending or ascending, "3"/"4" by Total and "5"/"6" by
            // Price, and any other value sorts by PTypeCode. A null SortID leaves order empty, so
            // no ORDER BY is added. The casts make "10.00" sort above "9.00" numerically rather
            // than as text.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    order = " order by  PTypeCode ";
                }
            }
            string PType = "";
            string KType = "";
            // p is later passed to dbo.fn_BTypeRight. It stays 1 unless the lookup below finds a
            // row whose first value parses as an int.
            int p = 1;
            // Takes the ETypeID_ of the first active, non-deleted Belrator_User row for this login
            // and reads the REC of the employee with that typeid.
            string sql = @" select REC from employee where typeid=(SELECT  TOP 1 ETypeID_ from  Belrator_User  where LoginID='" + UserId + "' AND IsStop='0'  AND Deleted='0') ";
            DataTable getuDt = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (getuDt.Rows.Count > 0)
            {
                try
                {
                    p = int.Parse(getuDt.Rows[0][0].ToString());
                }
                catch (Exception)
                {
                    // A null or non-numeric REC falls back to 1 instead of failing the report.
                    p = 1;
                }
            }
            else
            {
                p = 1;
            }
            // For the root code "00000", the grouping prefix below becomes len('00000') + 0 = 5
            // characters, whatever depth j the caller passed.
            if (PTypeID_ == "00000")
            {
                j = 0;
            }
            #region
            // The "00000" user reads PType and GoodsStocks directly, with no rights tables.
            if (UserId == "00000")
            {
                PType = " PType P ";
                KType = " GoodsStocks GS where ";
            }
            else
            {
                if (PNum == "1")//如果没有商品权限
                {
                    PType = " PType P ";
                }
                else
                {
                    // With product rights, categories come from PType rows that match this user's
                    // Belrator_PRight entries; rows without a match carry null P columns and fail
                    // the later P.Deleted='0' test.
                    PType = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";//有权限读权限表中的商品类别
                }
                // Each KType value ends in "where " or "and " because the text appended after it
                // supplies the rest of the conditions, so these endings must match what follows.
                if (KNum == "1")//如果没有仓库权限
                {
                    KType = " GoodsStocks GS where ";
                }
                else if (PNum == "1")
                {
                    // Warehouse rights only: a GoodsStocks row is kept when its stock's typeId is
                    // in this user's Belrator_KRight entries.
                    KType = " Belrator_KRight W ,stock S , GoodsStocks GS where w.RightID=S.typeId and S.Rec=GS.KRec and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    // Both rights apply: a GoodsStocks row must match one of this user's warehouse
                    // rights and one of its product category rights.
                    KType = " Belrator_KRight W ,stock S ,ptype pt," + " GoodsStocks GS,Belrator_PRight wp where w.RightID=S.typeId and S.Rec=GS.KRec and " +
                        "pt.typeId=wp.RightID and pt.Rec=GS.PRec and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";//有权限读权限表中的商品类别
                }
            }
            #endregion

            //信息列表
            MySql.Append(@" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,
                            p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,P.Unit1 as  Unit,");
            // Qty is returned as text: the quantity as decimal(18,2), with null read as 0. For
            // example, 12.5 becomes "12.50" and a category with no stock becomes "0.00".
            MySql.Append(@" CASE WHEN Cast( ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') THEN 
                            Cast(Cast(ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(
                            ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Qty,");
            MySql.Append(@" P.Unit2 as  Unit1, ");
            // Qty1 splits the quantity into Unit2 and Unit1 using UnitRate1. Qty 25 with rate 12
            // gives "2" + Unit2 + "1" + Unit1. It is empty when Unit2 is blank, when the integer
            // rate is 0, or when the integer quantity divides evenly, as with 24.
            MySql.Append(@"  CASE WHEN LEN(ISNULL(P.Unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1 AS INT)=0 THEN '' ELSE  
                             CASE when  
                             CAST(Cast( Cast( GS.Qty AS DECIMAL(18,2))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(18,2)) as int) AS  varchar(20))='0' THEN '' ELSE  
                            CAST(Cast(IsNull(GS.Qty/p.UnitRate1,'0') as int) AS  varchar(20)) +p.unit2+
                             CAST(Cast( Cast( GS.Qty AS DECIMAL(18,2))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(18,2)) as int) AS  varchar(20)) + 
                             P.Unit1 end end as Qty1, ");
            // Price and Total are formatted to text the same way as Qty.
            MySql.Append(@" CASE WHEN Cast( ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') THEN 
                            Cast(Cast(ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(
                            ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Price,");
            MySql.Append(@" CASE WHEN Cast( ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') THEN
                             Cast(Cast(ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(
                             ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Total ");
            // Left-joining the grouped stock keeps categories that have no stock, and the
            // formatting above turns their null values into "0.00".
            MySql.Append(" From " + PType + " left join  ( ");
            // Stock is grouped by the first len(PTypeID_) + j characters of each product TypeID,
            // which rolls descendants up to their ancestor at that depth. With PTypeID_ "00001"
            // and j 5, product "000010000100003" counts under "0000100001", which joins to the
            // category with that typeId.
            MySql.Append(@" Select SubString(P.TypeID,1,len('" + PTypeID_ + @"')+" + j + @") as PTypeID,
                            ISnull(CONVERT(VARCHAR(20), Sum(GS.Qty)),'0') as Qty, ");
            // Price is the average Sum(Total)/Sum(Qty), so 100 over 4 gives 25. When the
            // quantities net to zero, Price is 0, which avoids a division by zero.
            MySql.Append(@" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, 
                            ISnull(CONVERT(VARCHAR(20), Sum(Total)),'0') as Total ");
            // ProviderId must be among the non-deleted Recs that dbo.fn_BTypeRight returns for p.
            MySql.Append(" From Stock K,Ptype P, " + KType + @"    
                          GS.KRec=K.Rec and p.Rec=GS.PRec and   ProviderId in  
                          ((select Rec  from dbo.fn_BTypeRight(" + p + ") where deleted=0 )) ");
            // Zero-quantity rows are dropped, and warehouses match by prefix, so an empty KTypeID_
            // matches every warehouse.
            MySql.Append(@"  and GS.Qty<>0 and K.TypeID Like  '" + KTypeID_ + @"%' 
                            Group By SubString(P.TypeID,1,len('" + PTypeID_ + @"')+" + j + @")" + @"
                            )GS on p.typeId=gs.PTypeID");
            // Lists non-deleted direct children of PTypeID_, or PTypeID_ itself when it has no
            // children (sonnum '0').
            MySql.Append(" where  P.Deleted='0'" + @"
                               and (P.ParID ='" + PTypeID_ + @"'  Or (P.TypeID='" + PTypeID_ + @"' and P.sonnum='0')) " + order);

            // Returns the first table of the query result.
            return SQLDBManger.getDbHelper(DbName).Query(MySql.ToString()).Tables[0];
        }
        #endregion

        public override string GetTimes(string DbName)
        {
            // Reads column 0 of the DbDateTimer entry in Belrator_Sysdata.
            string strRet = SQLDBManger.getDbHelper(DbName).sqltoname(" SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'", 0);
            // An empty string is reported to the caller as "-1"; any other text is returned as
            // stored.
            if (strRet.Length == 0)
            {
                return "-1";
            }
            else
            {
                return strRet;
            }
        }

        /// <summary>
        /// 获取客户卡信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName,string VipCardPhone,
                                          string BeginDate, string EndDate, string STypeID_, string CardType,string CardZT)
        {
            DataTable dt = new DataTable();
            StringBuilder MyStr = new StringBuilder();

            // Code, name and phone are escaped before they are quoted into the filter text.
            VipCardCode = EscapeSqlLiteral(VipCardCode);
            VipCardName = EscapeSqlLiteral(VipCardName);
            VipCardPhone = EscapeSqlLiteral(VipCardPhone);

			// Each non-blank value adds an exact-match AND condition, and a blank one adds
			// nothing, so with all three blank every active card is listed.
			string str = string.Empty; //条件绹参数化串
            if (VipCardCode.Trim().Length != 0)
                str += "AND ISNULL(VS.CardNo,'') = '" + VipCardCode + "' ";
            if (VipCardName.Trim().Length != 0)
                str += "AND ISNULL(VS.Name,'') = '" + VipCardName + "' ";
            if (VipCardPhone.Trim().Length != 0)
                str += "AND Vs.tel = '" + VipCardPhone + "' ";

            // The discount is divided by 100 before the cast to four decimals; UndoIntegral and
            // SaveMoney are raw columns.
            MyStr.Append(" SELECT  CAST(  vp.discount/100 AS DECIMAL(10,4))  discount,vs.IntegralTotal AS UndoIntegral,vs.cztotal as SaveMoney,CardNo AS VipCardCode,vs.id as CardID,vp.TypeName,");
            // Deleted status codes 0 to 3 map to text labels, and any other code yields null.
            MyStr.Append(" VS.Name AS BName, CASE VS.Deleted WHEN 0 THEN '启用' WHEN 1 THEN '删除' WHEN 2 THEN '停用' WHEN 3 THEN '挂失' END AS Deleted, ");
            MyStr.Append(" '' FullName,");
            // LjTotal and LjJf use absolute values and drop the decimals from whole numbers, so
            // 120 gives "120" and -12.5 gives "12.50".
            MyStr.Append(" CASE WHEN Cast( abs(VS.BuyTotal) as int)= abs(VS.BuyTotal) THEN Cast(Cast(abs(VS.BuyTotal) as decimal(18,0)) as varchar(20))  ELSE Cast(Cast( abs(VS.BuyTotal) as decimal(18,2)) as varchar(20)) END as LjTotal,");
            MyStr.Append(" CASE WHEN Cast( abs(VS.IntegralTotal) as int)= abs(VS.IntegralTotal) THEN Cast(Cast(abs(VS.IntegralTotal) as decimal(18,0)) as varchar(20))  ELSE Cast(Cast( abs(VS.IntegralTotal) as decimal(18,2)) as varchar(20)) END AS LjJf,ISNULL(VS.Comment,'') AS Comment,   ");
            MyStr.Append(" '' BeginMoney,'' BeginCent  ");
            // VipType is matched through CardType = CTypeId in the WHERE clause, while BType is
            // left-joined so that cards without a matching BRec still appear.
            MyStr.Append(" FROM VipType VP,VipCard VS LEFT JOIN BType B ON B.Rec=VS.BRec  ");
            // Only cards with LOSE '0' and deleted '0' are returned.
            MyStr.Append(" WHERE VS.LOSE='0' AND VS.deleted='0' AND VS.CardType=vp.CTypeId "); 
			MyStr.Append(" " + str + "  ");
            // The query text and the empty table dt go to sql_table, and its return value is the
            // result.
            return SQLDBManger.getDbHelper(DbName).sql_table(MyStr.ToString(), dt);
            }


        #region 商品业务处理
        /// <summary>
        /// 分区统计
        /// </summary>
        /// <param name="SortID">排序规则</param>
        /// <param name="STypeID_">用户编码</param>
        /// <param name="KTypeID_">分区编码</param>
        /// <param name="PTypeID_">商品类型编码</param>
        /// <param name="KNum">分区权限</param>
        /// <param name="PNum">商品类型权限</param>
        /// <param name="LoginID">用户登录ID</param>
        /// <returns></returns>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // PNum and KNum are passed to getUserPower by reference, so the rights filter uses
            // whatever values it leaves in them, not necessarily the ones passed in.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder MySql = new StringBuilder();

            // Both codes are used as LIKE prefixes, so an empty code matches all products or all
            // warehouses.
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);

            // Returns one row per warehouse and product; products that are deleted or have status
            // 1 are excluded. Price is total/qty to two decimals, or the total itself when the
            // summed quantity truncates to 0: qty 4 with total 10 gives 2.50, while qty 0.5 gives
            // the total. XNStockRightsWhere adds the rights condition, built from the product and
            // warehouse typeId columns, LoginID, PNum and KNum, ahead of the GROUP BY.
            MySql.Append(@"    SELECT   k.typeid KTypeID_,p.typeId PTypeID_, p.FullName PTypeName,  k.FullName KTypeName,'' Unit,
 CASE WHEN  CAST(sum(g.qty) AS int )=0 THEN   cast(isnull(sum(g.total),0) 
     as numeric(18,4)) ELSE  CAST( cast(isnull(sum(g.total),0)as numeric(18,4))/cast(isnull(sum(g.qty),0) as numeric(18,4)) AS DECIMAL(10,2)) END  Price,  
 cast(isnull(sum(g.qty),0) as numeric(18,4)) as qty,  cast(isnull(sum(g.total),0) as numeric(18,4)) as total   
                           from goodsstocks g inner join ptype p on g.prec = p.rec and p.deleted=0  and p.status<>1   
                           inner join Stock k on g.krec = k.rec    
                            WHERE p.typeId LIKE '" + PTypeID_ + "%' AND k.typeId LIKE '" + KTypeID_ + "%' " + XNStockRightsWhere("p.typeId", "k.typeId", LoginID, PNum, KNum) + " group by k.typeid ,k.FullName ,p.typeId ,p.FullName ");
            DataTable dt = new DataTable();

            return SQLDBManger.getDbHelper(DbName).sql_table(MySql.ToString(), dt);
        }


        /// <summary>
        /// 获取库存报表信息
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // MySql will hold a query with an inner Tmp set, one row per product. Qty is
            // GoodsStocks stock excluding types T and D. QtyCG and QtyXS are the outstanding Qty -
            // ReachQty of checked order lines with billtype 301 and 300. QtyList sums draft bill
            // lines with OrderId 0, skipping types 705, 203 and 206 and negating the listed types.
            // QtyDD = Qty + QtyCG - QtyXS, and QtyVM adds QtyList, so 10, 5, 3 and 2 give 12 and
            // 14.
            StringBuilder MySql = new StringBuilder();

            // These escaped values are the ones quoted into the SQL below.
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            UserId = EscapeSqlLiteral(UserId);

            // These three fragments stay a single space, adding nothing, unless KTypeID_ names
            // exactly one warehouse.
            string subSql = " ";
            string subSql1 = " ";
            string subSql2 = " ";
            #region 封装SQL
            if (KTypeID_.Trim() != "")
            {
                // The warehouse code must match a typeId exactly; zero or several matching rows
                // leave the report covering all warehouses.
                string recSql = " 	select Rec from Stock where typeId='" + KTypeID_ + "' ";
                DataTable StockBill_Rec = SQLDBManger.getDbHelper(DbName).Query(recSql).Tables[0];
                if (StockBill_Rec.Rows.Count == 1)
                {
                    string Macro_P = "";

                    // Macro_P joins ptype and stock to MoveBill, and applies the rights tables
                    // under the same rules as the other bill fragments below.
                    if (UserId == "00000")
                    {
                        Macro_P = " ,ptype,stock where ptype.Rec=MoveBill.PRec and Stock.Rec=MoveBill.KRec ";
                    }
                    else if (KNum == "1")//如果没有权限
                    {
                        Macro_P = " ,ptype,stock where ptype.Rec=MoveBill.PRec and Stock.Rec=MoveBill.KRec ";
                    }
                    else if (PNum == "1")
                    {
                        Macro_P = " ,ptype,stock,Belrator_KRight W where  w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=MoveBill.PRec and Stock.Rec=MoveBill.KRec ";
                    }
                    else
                    {
                        Macro_P = " ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=MoveBill.PRec and Stock.Rec=MoveBill.KRec ";
                    }
                    // Limits the GoodsStocks part to the chosen warehouse's Rec.
                    subSql = " and s.Rec = " + StockBill_Rec.Rows[0][0].ToString();
                    // Appended straight after the SaleBill branch of the bill union. MoveBill
                    // lines enter once at KRec with their Qty, and again at KRec2 with -Qty when
                    // KRec2 is the chosen warehouse, or 0 otherwise.
                    subSql1 = "	union all select BillID,PRec,KRec,Qty,total from MoveBill " + Macro_P +
                               " union all select BillID,PRec,KRec2,case when  (KRec2 = " + StockBill_Rec.Rows[0][0].ToString() +
                               ") then -Qty else 0 end ,total from MoveBill " + Macro_P;
                    // Keeps only bill lines whose KRec is the chosen warehouse.
                    subSql2 = " and exists(Select * from stock k where MX.kRec = k.rec and ( k.Rec = " + StockBill_Rec.Rows[0][0].ToString() + ")) ";

                }
            }
            #endregion
            #region

            // str1 and str2 are the inner and outer product sources, and str3 is the warehouse
            // source for GoodsStocks, ending in "where " or "and ". str4 filters both order
            // subqueries, and str5 to str9 filter the five bill tables. Every branch below assigns
            // all nine.
            string str1, str2, str3, str4, str5, str6, str7, str8, str9;

            //只能看本部门的数据
            if (UserId == "00000")
            {
                // The "00000" user gets no rights tables.
                str2 = @" select * from ptype  ";
                str1 = @" ptype P  ";
                str3 = @" stock s where ";
                str4 = @" ,ptype,stock where 1=1 and ptype.Rec=ff.PRec and stock.Rec=ff.krec  ";
                str5 = @" ,ptype,stock where ptype.Rec=BuyBill.PRec and Stock.Rec=buybill.KRec ";
                str6 = @" ,ptype,stock where ptype.Rec=StockBill.PRec and Stock.Rec=StockBill.KRec ";
                str7 = @" ,ptype,stock where ptype.Rec=SaleBill.PRec and Stock.Rec=SaleBill.KRec ";
                str8 = @" ,ptype,stock where ptype.Rec=SendBill.PRec and Stock.Rec=SendBill.KRec ";
                str9 = @" ,ptype,stock where ptype.Rec=CommissionBill.PRec and Stock.Rec=CommissionBill.KRec ";
            }
            else
            {
                // PNum "1" leaves products unrestricted; otherwise both product sources are
                // inner-joined to this user's Belrator_PRight entries.
                if (PNum == "1")//如果没有商品权限
                {
                    str2 = @" select * from ptype ";
                    str1 = @" ptype P  ";
                }
                else
                {
                    str2 = @" select * from ptype inner join Belrator_PRight W on W.RightID=ptype.typeId  and w.Etypeid='" + UserId + "' ";//有权限读权限表中的商品类别
                    str1 = "  PType P  inner join Belrator_PRight W on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";//有权限读权限表中的商品类别
                }
                // KNum "1" leaves warehouses unrestricted, whatever PNum is.
                if (KNum == "1")//如果没有权限
                {
                    str3 = @" stock s where ";
                    str4 = @" ,ptype,stock where 1=1 and ptype.Rec=ff.PRec and stock.Rec=ff.krec ";
                    str5 = @" ,ptype,stock where ptype.Rec=BuyBill.PRec and Stock.Rec=buybill.KRec ";
                    str6 = @" ,ptype,stock where ptype.Rec=StockBill.PRec and Stock.Rec=StockBill.KRec ";
                    str7 = @" ,ptype,stock where ptype.Rec=SaleBill.PRec and Stock.Rec=SaleBill.KRec ";
                    str8 = @" ,ptype,stock where ptype.Rec=SendBill.PRec and Stock.Rec=SendBill.KRec ";
                    str9 = @" ,ptype,stock where ptype.Rec=CommissionBill.PRec and Stock.Rec=CommissionBill.KRec ";

                }
                else if (PNum == "1")//如果没有商品权限
                {

                    // Warehouse rights only: each source adds this user's Belrator_KRight entries
                    // on stock.typeId.
                    str8 = @" ,ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=SendBill.PRec and Stock.Rec=SendBill.KRec ";
                    str9 = @" ,ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=CommissionBill.PRec and Stock.Rec=CommissionBill.KRec ";
                    str7 = @" ,ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=SaleBill.PRec and Stock.Rec=SaleBill.KRec ";
                    str6 = @" ,ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=StockBill.PRec and Stock.Rec=StockBill.KRec ";
                    str5 = @" ,ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=BuyBill.PRec and Stock.Rec=buybill.KRec ";
                    str4 = @",ptype,stock,Belrator_KRight W where w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and 1=1 and ptype.Rec=ff.PRec and stock.Rec=ff.krec ";
                    str3 = @"  stock s, Belrator_KRight W  where w.RightID=s.typeId and w.Etypeid='" + UserId + "' and ";

                }
                else //两个权限都加上
                {
                    // Both rights: each source must match this user's warehouse and product
                    // rights.
                    str6 = @" ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=StockBill.PRec and Stock.Rec=StockBill.KRec ";
                    str8 = @" ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=SendBill.PRec and Stock.Rec=SendBill.KRec ";
                    str9 = @" ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=CommissionBill.PRec and Stock.Rec=CommissionBill.KRec ";
                    str7 = @" ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=SaleBill.PRec and Stock.Rec=SaleBill.KRec ";
                    str5 = @" ,ptype,stock,Belrator_KRight W ,Belrator_PRight wp where ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and ptype.Rec=BuyBill.PRec and Stock.Rec=buybill.KRec ";
                    str4 = @",ptype,stock,Belrator_KRight W,Belrator_PRight wp where  ptype.typeId=wp.RightID and wp.Etypeid='" + UserId + "' and w.RightID=stock.typeId and w.Etypeid='" + UserId + "' and 1=1 and ptype.Rec=ff.PRec and stock.Rec=ff.krec ";
                    str3 = @"  stock s,Belrator_KRight W  where w.RightID=S.typeId  and w.Etypeid='" + UserId + "' and ";
                }

            }



            #endregion
            //信息列表
            #region
            MySql.Append(@"   select P.typeId as PTypeID_,p.FullName PTypeName,p.UserCode PTypeCode,p.Standard PStandard,p.Type PType,p.unit1 Unit,p.unit2 Unit2,
 P.ParId ParID_,P.sonnum Sonnum,sum(Qty)	as Qty11,sum(QtyCG)	as QtyCG,sum(QtyXS)	as QtyXS, 
sum(QtyDD)	as QtyDD,sum(QtyList)as QtyList,cast(sum(QtyVM) as decimal(10,2))	as Qty,
cast(sum(Tmp.kctotal+Tmp.cgtotal+Tmp.xstotal+Tmp.listtotal) as decimal(10,2)) total  
,CASE WHEN CAST( sum(QtyVM) as decimal(10,0)) =0 THEN  cast(sum(Tmp.kctotal+Tmp.cgtotal+Tmp.xstotal+Tmp.listtotal) as decimal(10,2))  
ELSE CAST(cast(sum(Tmp.kctotal+Tmp.cgtotal+Tmp.xstotal+Tmp.listtotal) as decimal(18,8))/CAST( sum(QtyVM) as decimal(18,8))  AS DECIMAL(12,2)) END Price" +
@" from (" + str2 + @") P, ( " +
@" select typeId as TypeID,p.FullName, " +
" isnull(Qty,0) as Qty, " +
" isnull(QtyCG,0) as QtyCG,isnull(kc.total,0) kctotal, isnull(cg.total,0) cgtotal, isnull(xs.total,0) xstotal, isnull(list.total,0) listtotal,  " +
" isnull(QtyXS,0) as QtyXS, " +
" isnull(Qty,0) + isnull(QtyCG,0) - isnull(QtyXS,0) as QtyDD, " +
" QtyList, " +
" QtyVM = isnull(Qty,0) + isnull(QtyCG,0) - isnull(QtyXS,0) + isnull(QtyList,0) " +
" from  " + str1 +
" left join ( " +
" Select PRec,SUM(Qty) as Qty,sum(i.Total) total  " +
" from GoodsStocks i, " + str3 +
" 1=1 " + subSql + @" and " +
" i.KRec=s.Rec and " +
" (0 = 0 or exists(Select 1 from ptype P where P.Rec = i.PRec and P.typeId like  '" + PTypeID_ + @"%')) " +
" and i.type not in ('T','D') " +
" group by PRec  " +
" 			) KC on P.Rec = KC.PRec  " +
@" 			left join ( 
		select ff.* from (	select PRec,ss.krec,sum(ss.total) total, sum(Qty) as QtyCG  from (select PRec,OB.KRec,ob.total, case when qty > ReachQty then Qty - ReachQty else 0 end as Qty,OI.billtype  " +
@" from OrderIndex OI,OrderBill OB  " +
@" where OI.BillID = OB.BillID and billtype in(300,301) and qty > ReachQty and checked = 1 " +
@" and (0 = 0 or exists(Select 1 from ptype P where P.Rec = PRec and P.typeId like '" + PTypeID_ + @"%')) " +
@" )ss where billtype = 301 group by PRec,ss.krec  )ff " + str4 +
@"	)   CG on P.Rec = CG.Prec " +
@"	left join ( " +
@" select ff.* from (	select PRec,krec,sum(mm.total) total, sum(Qty) as QtyXS  from ( " +
@" select PRec,oi.krec,ob.total, case when qty > ReachQty then Qty - ReachQty else 0 end as Qty,OI.billtype  " +
@" from OrderIndex OI,OrderBill OB  " +
@" where OI.BillID = OB.BillID and billtype in(300,301) and qty > ReachQty and checked = 1 " +
@" and (0 = 0 or exists(Select 1 from ptype P where P.Rec = PRec and P.typeId like '" + PTypeID_ + @"%')) " +
@" )mm where billtype = 300 group by PRec,mm.KRec )ff " + str4 +
@"	) XS on P.Rec = XS.Prec " +
@"	left join ( " +
@"	select PRec,sum(total) total,SUM(case when BI.BillType in (6,9,92,422,17,21,211,704,708,201,205,11,151) then -Qty else Qty end) as QtyList  " +
@" from BillIndex BI, 	( " +
@"	select BillID,PRec,KRec,Qty,total from BuyBill " + str5 +
@"		union all " +
@"	select BillID,PRec,KRec,Qty,total from StockBill " + str6 +
@"		union all " +
@"	select BillID,PRec,KRec,Qty,total from SaleBill  " + str7 + subSql1 +
@"		union all " +
@"	select BillID,PRec,KRec,Qty,total from SendBill " + str8 +
@"		union all " +
@"	select BillID,PRec,KRec,Qty,total from CommissionBill " + str9 +
@"		union all " +
@"	select BillID,PRec,KRec,total,Qty = case when inorout = 'I' then Qty else -Qty end from DisassembleBill" +
@"	) MX " +
@" where BI.BillID = MX.BillID " +
@" and BI.draft = 1 " +
@" and OrderId = 0" +
@" and not(BI.BillType in (705,203,206)) " + subSql2 + @" and " +
@" 	(0 = 0 or exists(Select 1 from ptype P where P.Rec = MX.PRec and P.typeId like  '" + PTypeID_ + @"%')) " +
@" group by PRec " +
@"	) List on P.Rec = List.Prec " +
@" ) Tmp " +
@"	where Tmp.TypeID like P.typeId + '%'  " +
@"	and (0 = 0 or exists(Select 1 from ptype i where i.Rec = P.Rec and P.typeId like  '" + PTypeID_ + @"%')) " +
@"	and ((P.ParId = '" + PTypeID_ + @"') or (p.typeid='" + PTypeID_ + @"' and P.sonnum='0')) " +
@"	and deleted = 0 " +
@"	group by P.typeId,P.ParId,P.sonnum,p.FullName,p.UserCode ,p.Standard ,p.Type,p.unit1,p.unit2");
            #endregion
            // Outer rows are PTypeID_'s children, or PTypeID_ itself when it is a leaf. Each row
            // sums every Tmp row whose TypeID starts with its typeId, so "00001" also counts
            // "0000100001". Price is total over QtyVM, or the total itself when QtyVM rounds to 0.
            return SQLDBManger.getDbHelper(DbName).Query(MySql.ToString()).Tables[0];
        }
        #endregion

    }
}
