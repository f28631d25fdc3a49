/*
 * Builds and runs the ERP reporting queries behind a phone interface: sales by employee, stock by
 * batch, a monthly sales summary, unapproved bills, purchase detail lines and purchase totals by
 * product. The three user-filtered reports call getUserPower first to load the rights flags PNum,
 * BNum, KNum and ENum. Whenever a flag is not "1", they add joins to the matching Belrator_*Right
 * table keyed on UserId. They pass text filters through SqlText, build the SQL in a StringBuilder
 * and run it with SQLDBManger.getDbHelper(DbName). The two summary reports roll bill lines up to
 * the children of a chosen node by grouping on a code prefix whose length is the node code length
 * plus j. The monthly summary and unapproved-bill methods call stored procedures with parameter
 * collections instead of building SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Data.OleDb;
using System.Web;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        #region 取员工销售
        /// <summary>
        /// 取员工销售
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
        /// <returns></returns>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            // getUserPower receives the rights flags by reference. In this method PNum, BNum, KNum
            // and ENum are the method's own parameters, while ANum and SNum are members of the
            // class. The branches below read the flags after this call, and a value of "1" skips
            // that rights join.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each text filter passes through SqlText before it is spliced into the SQL. SortID is
            // only compared with fixed strings and j is an int, so neither goes through SqlText.
            STypeID_ = SqlText(STypeID_);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            ETypeID = SqlText(ETypeID);
            BTypeID_ = SqlText(BTypeID_);
            UserId = SqlText(UserId);
            DataTable table = new DataTable();
            StringBuilder strSql = new StringBuilder();

            #region 排序方式
            // Qty, Total and Price come out of the query as varchar text, so each sort casts them
            // back to DECIMAL(10,2); as text, "9.00" would sort after "10.00". Odd SortID values
            // sort descending and even values ascending. A null or unknown SortID leaves this
            // empty, which triggers the default order below.
            string strOrderBy = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrderBy = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrderBy = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrderBy = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            #endregion


            string strEtypeID = "";
            string strDelETypeID = "";
            string strLeft = "";
            string strWhereETypeID = "";

            // An empty product id adds no filter. Otherwise the inner bill lines must match this
            // product id exactly, not as a prefix like the other filters.
            string strPType = PTypeID_.Trim().Length == 0 ? "" : " and B.ptypeid= '" + PTypeID_.Trim() + "'";

            // User id "00001" gets no rights joins or conditions at all.
            if (UserId == "00001")
            {
                strLeft += " ";
            }
            else
            {
                // For other users, each flag that is not "1" adds a RIGHT JOIN and an Etypeid =
                // UserId condition. The rows that the RIGHT JOIN adds without a bill have null A
                // columns, so the bill-type condition on A drops them. What remains are bill lines
                // whose customer, product and warehouse appear in this user's rights.
                if (BNum == "1")
                    strLeft += " ";
                else
                {
                    strLeft += " RIGHT JOIN Belrator_BRight wb ON B.btypeid = wb.RightID  ";
                    strWhereETypeID = " and wb.Etypeid='" + UserId + "'  ";
                }
                if (PNum == "1")
                    strLeft += " ";
                else
                {
                    strLeft += " RIGHT JOIN Belrator_PRight wp ON wp.RightID=b.ptypeid  ";
                    strWhereETypeID += " and wp.Etypeid='" + UserId + "'  ";
                }
                if (KNum == "1")
                    strLeft += " ";
                else
                {
                    strLeft += " RIGHT JOIN Belrator_KRight wk ON B.ktypeid = wk.RightID   ";
                    strWhereETypeID += " and wk.Etypeid='" + UserId + "'  ";
                }
                // The employee-rights LEFT JOIN is placed directly after billindex A in the FROM
                // clause and matches A.ETypeID. strDelETypeID then keeps only bills whose employee
                // is listed for this user.
                if (ENum == "1")
                    strEtypeID = "";
                else
                {
                    strEtypeID = "  LEFT JOIN Belrator_ERight wkE ON A.ETypeID = wkE.RightID   ";
                    strDelETypeID = " and wkE.Etypeid='" + UserId + "'  ";
                }
            }


            // With no recognised SortID, employees are listed in code order.
            if (strOrderBy.Trim() == "")
                strOrderBy = " ORDER BY e.typeId ASC ";
            // The outer query starts from employee and left-joins the aggregates, so employees
            // without matching sales still appear, with Isnull supplying 0 for every figure.
            strSql.Append(" Select e.TypeID AS eTypeID_,e.ParID as ParID,e.Sonnum as Sonnum,e.UserCode as ETypeCode,e.FullName as ETypeName,e.Department,  ");
            // Both CASE branches produce the same text: the value rounded to decimal(18,2). For
            // example, 3 becomes "3.00" and 2.456 becomes "2.46".
            strSql.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,     ");

            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");

            strSql.Append(" CASE WHEN Cast(IsNull(B.ZheQianTotal,'0') as int)=IsNull(B.ZheQianTotal,'0') THEN Cast(Cast(IsNull(B.ZheQianTotal,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.ZheQianTotal,'0') as decimal(18,2)) as varchar(20)) END  as ZheQianTotal,    ");

            strSql.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total,    ");

            strSql.Append(" CASE WHEN Cast(Isnull(B.CostPrice,'0') as int)=Isnull(B.CostPrice,'0') THEN Cast(Cast(Isnull(B.CostPrice,'0') as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(Isnull(B.CostPrice,'0') as decimal(18,2)) as varchar(20)) END  as CostPrice,   ");

            strSql.Append(" CASE WHEN Cast(IsNull(B.CostTotal,'0') as int)=IsNull(B.CostTotal,'0') THEN Cast(Cast(IsNull(B.CostTotal,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.CostTotal,'0') as decimal(18,2)) as varchar(20)) END  as CostTotal,    ");

            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal    ");

            strSql.Append(" From   employee E Left Join  (       ");

            // Bill lines are grouped by the first len(ETypeID)+j characters of the bill's employee
            // id. With ETypeID "00001" and j = 5 the key is 10 characters long, so every id below
            // one child node falls into that child's group. The sums are negated: lines with Qty
            // -4 and Total -100 give Qty 4, Total 100 and Price 100/4 = 25. The price is 0 when
            // the quantity sum is 0, which avoids dividing by zero.
            strSql.Append(" SELECT substring(a.etypeid,1,len('" + ETypeID + "')+" + j + ")  AS etypeid,   -Sum(B.Qty) as Qty,   Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0')   ");
            strSql.Append(" Else '0' End as Price, -SUM(b.NSaleTotal) AS ZheQianTotal,  -Sum(B.Total) as Total, Case When Sum(B.Qty)<>'0' Then IsNull(Sum(CostTotal)/Sum(B.Qty),'0')   ");
            // MTotal is the negated sum of Total minus CostTotal. For example, Total -100 and
            // CostTotal -60 give -40, which is shown as 40.
            strSql.Append(" Else '0' End as CostPrice,-SUM(CostTotal) AS CostTotal, -Sum(B.Total-CostTotal) as MTotal   ");
            strSql.Append(" From billindex A  " + strEtypeID + ",InOutstocktable B    ");
            strSql.Append(" " + strLeft + " ");
            // Only non-draft bills of types 11, 45, 305 and 160 are counted. The rights conditions
            // follow straight after the bill-to-line join condition.
            strSql.Append(" where (A.BillType='11' Or A.BillType='45' or A.BillType='305' Or A.BillType='160') and A.Draft='0'   and A.billNumberId=B.billNumberId     " + strDelETypeID + strWhereETypeID);
            strSql.Append("and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%' and B.STypeID like   '" + STypeID_ + "%'     ");
            // When ETypeID is exactly 5 characters, the employee filter uses the fixed prefix
            // "0000" instead of ETypeID. Longer ids are used as their own prefix.
            strSql.Append(" And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + (ETypeID.Length == 5 ? "0000" : ETypeID) + "%' " + strPType + " Group By substring(a.etypeid,1,len('" + ETypeID + "')+" + j + ")  ");
            strSql.Append(" )   ");
            // Groups join to employees by the grouped prefix, and groups whose quantity sums to 0
            // are left out of the join. The outer WHERE keeps non-deleted employees that are
            // direct children of ETypeID, or ETypeID itself when its sonnum is '0'.
            strSql.Append(" B    On  substring(B.etypeid,1,len('" + ETypeID + "')+" + j + ") =e.typeId and B.Qty<>0  Where  e.Deleted='0' and (e.ParID ='" + ETypeID + "'  Or (e.TypeID='" + ETypeID + "'  and e.sonnum='0'))  " + strOrderBy);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
        }
        #endregion

        #region 取仓库商品资金表
        /// <summary>
        /// Lists stock quantity per warehouse, product and batch, with cost price and location
        /// taken from GoodsStocks.
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable table = new DataTable();
            string strWhere = "";
            StringBuilder strSql = new StringBuilder();
            // Both filters are exact typeId matches and are appended after the base WHERE. An
            // empty or blank value adds no filter, and the argument must not be null because
            // ToString is called on it.
            if (PTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + " AND P.typeId = '" + SqlText(PTypeid) + "'     ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + " AND S.typeId = '" + SqlText(KTypeid) + "'  ";
            }
            // stockuniqueid is always returned as an empty string. Qty is the sum of
            // GOODSSTOCKS_QTY rows within each group.
            strSql.Append(" SELECT GSQ.KTypeID AS KTypeID_,'' stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,GSQ.PTypeID as PTypeID_, ");
            strSql.Append(" p.UserCode AS PUserCode,p.FullName AS PFullName,Cast(Sum(GSQ.Qty) as decimal(18,2)) as Qty, ");
            strSql.Append("Cast(GS.Price as decimal(16,2)) as CostPrice,GSQ.GoodsNumber,   ");

            strSql.Append(" convert(varchar(100),GSQ.ProduceDate,120) as ProduceDate,  Convert(varchar(100),GSQ.ValidDate,120) as ValidDate,  ");
            strSql.Append(" gs.GoodsOrder   ");//货位
            strSql.Append("  FROM Stock S,ptype p,GOODSSTOCKS_QTY GSQ ");
            strSql.Append(" LEFT JOIN GoodsStocks GS ON GS.PtypeId=GSQ.PTypeID AND GS.KtypeId=GSQ.KTypeID   ");
            // The 'costing' value in sysdata is read on every call. When it is not "0",
            // GoodsStocks rows must also match the batch number, cost price, produce date and
            // valid date. That pairs each quantity row with its own batch's price rather than with
            // every GoodsStocks row for the same product and warehouse.
            if (SQLDBManger.getDbHelper(DbName).sqltoname("SELECT SubValue FROM dbo.sysdata WHERE SubName='costing'", 0) != "0")//按批号进销存
                strSql.Append(" AND GS.GoodsNumber=GSQ.GoodsNumber AND GS.Price=GSQ.GoodsCostPrice   AND GSQ.ProduceDate = GS.ProduceDate AND GSQ.ValidDate = GS.ValidDate  ");
            // Stock and ptype are comma-joined through this WHERE, and rows with zero quantity are
            // skipped.
            strSql.Append("  WHERE S.typeId=GSQ.KTypeID  AND p.typeId=GSQ.PTypeID and GSQ.Qty<>0"); //库存数量不为0时才去查询
            strSql.Append("      " + strWhere);
            // GS.Price and gs.GoodsOrder are part of the grouping, so quantities matching
            // GoodsStocks rows with different prices or locations come out as separate rows.
            strSql.Append(" Group by S.STypeID,GSQ.KTypeID,GSQ.PTypeID,S.FullName,GSQ.GoodsNumber,GSQ.ProduceDate,  ");
            strSql.Append(" GSQ.ValidDate,GS.OutFactoryDate,GS.Price,s.UserCode,s.FullName,p.FullName,p.UserCode,gs.GoodsOrder ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
        }
        #endregion

        #region 销售统计
        /// <summary>
        /// Runs pr_MonthSaleInfo with mostly fixed settings. Only the subsidiary id, input mode,
        /// operator and extra WHERE text come from the caller.
        /// </summary>
        public DataTable ExecProcedure(string DbName, string stypeid, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable table = new DataTable();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            string DateMonth = "";
            // startDate and endDate are both the current month in "yyyy-MM" form, taken from the
            // server clock.
            DateMonth = DateTime.Now.ToString("yyyy-MM");
            parameters["inputType"] = Cmode;
            parameters["chkDiscountQuery"] = "0";
            parameters["startDate"] = DateMonth;
            parameters["endDate"] = DateMonth;
            parameters["parid"] = "";
            parameters["ptypeid"] = "";
            parameters["btypeid"] = "";
            parameters["dealbtypeid"] = "";
            parameters["etypeid"] = "";
            parameters["ktypeid"] = "";
            parameters["userCode"] = "";
            parameters["fullName"] = "";
            parameters["sortfield"] = "";
            parameters["sorttype"] = "";
            // Only the first page, with a page size of 100, is requested.
            parameters["intPageNo"] = "1";
            parameters["intPageSize"] = "100";
            parameters["chvOperatorID"] = Operatorid;
            parameters["delView"] = "0";
            parameters["chkDx"] = "0";
            parameters["chkXs"] = "0";
            parameters["chkPf"] = "0";
            parameters["chkPe"] = "0";
            parameters["chkRed"] = "0";
            // The bill types passed are fixed.
            parameters["billType"] = "11,305,45,141,160,215";
            parameters["PriceMode"] = "0";
            parameters["dtypeid"] = "";
            parameters["atypeid"] = "";
            parameters["chrFlag"] = "1";
            parameters["stypeid"] = stypeid;
            parameters["Explain"] = "";
            parameters["Comment"] = "";
            parameters["unitconvert"] = "0";
            parameters["ptypeproperty"] = "0";
            parameters["strwhere"] = StrWhere;
            // Copy returns a separate DataTable with the same schema and rows as the one
            // sql_table_erpv filled.
            table = SQLDBManger.getDbHelper(DbName).sql_table_erpv("pr_MonthSaleInfo", table, parameters).Copy();
            return table;
        }
        #endregion

        #region 取未审核单据
        /// <summary>
        /// 取未审核单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="AudState"></param>
        /// <returns></returns>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID whose lookup through Billtype.GetBillTypeid comes back blank is
            // turned into an empty string before the code mapping.
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            // Caller bill codes are mapped to the codes passed to the procedure: 35 to 158, 8 to
            // 300, 7 to 301, 141 to 201 and 145 to 202. Codes 66 and 34 map to themselves, and
            // other codes pass unchanged. No mapped result equals a code tested later, so each
            // value changes at most once.
            if (BillTypeID == "35")//调账单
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
            IDataParameter[] parameters = new IDataParameter[8];
            // The inputs go to PR_BelratorQueryDraft as SqlParameter values, not as spliced text,
            // so they are not passed through SqlText.
            parameters[0] = new SqlParameter("@OperatorId", OperatorId);
            parameters[1] = new SqlParameter("@StartDate", StartDate);
            parameters[2] = new SqlParameter("@EndDate", EndDate);
            parameters[3] = new SqlParameter("@BillCode", BillCode);
            parameters[4] = new SqlParameter("@BillTypeID", BillTypeID);
            parameters[5] = new SqlParameter("@Comment", Comment);
            parameters[6] = new SqlParameter("@AudState", AudState);
            DataTable Table = new DataTable();
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, Table);
        }
        #endregion

        #region 采购明细统计
        /// <summary>
        /// 采购明细统计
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
        /// <returns></returns>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // Here PNum, BNum, KNum, ANum, SNum and ENum are not parameters. getUserPower
            // therefore writes class members that the other methods of this partial class also
            // use, and the flags read below come from this call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = SqlText(STypeID_);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            ETypeID = SqlText(ETypeID);
            BTypeID_ = SqlText(BTypeID_);
            UserId = SqlText(UserId);
            DataTable table = new DataTable();
            StringBuilder strSql = new StringBuilder();
            #region 排序方式
            // Unlike the employee report, this one adds no default ORDER BY, so a null or unknown
            // SortID leaves the outer query without one.
            string strOrderBy = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrderBy = " order by cast(Qty as DECIMAL(10,2))  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrderBy = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrderBy = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            #endregion

            string strEtypeID = "";
            string strDelETypeID = "";
            string strArea = "";
            string strDelPTypeID = "";
            string strKTypeID = "";
            string strERight = "";
            string strDelERight = "";
            string strDelSTypeID = "";

            // An empty STypeID_ gives LIKE '%', which matches every non-null STypeID, and a single
            // id is used as a prefix. A comma list becomes one bracketed OR group: "01,02,03"
            // gives "And ( B.STypeID like '01%' or B.STypeID like '02%' or B.STypeID like '03%'
            // )". This path needs at least two items, because the last one closes the bracket.
            if (STypeID_.ToString() == "")
            {
                strDelSTypeID = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] str = STypeID_.Split(',');
                if (str.Length == 1)
                {
                    strDelSTypeID = "   and B.STypeID like  '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            strDelSTypeID = strDelSTypeID + "  And ( B.STypeID like '" + str[i] + "%'  ";
                        }
                        else if (i == str.Length - 1)
                        {
                            strDelSTypeID = strDelSTypeID + "  or B.STypeID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            strDelSTypeID = strDelSTypeID + "  or B.STypeID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }
            // Warehouse ids follow the same scheme: empty matches all, one id is a prefix, and a
            // comma list becomes a bracketed OR group on A.KTypeID.
            if (KTypeID_.ToString().Trim() == "")
            {
                strKTypeID = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] str = KTypeID_.Split(',');
                if (str.Length == 1)
                {
                    strKTypeID = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            strKTypeID = strKTypeID + "  and (A.KTypeID Like  '" + str[i] + "%' ";
                        }
                        else if (i == str.Length - 1)
                        {
                            strKTypeID = strKTypeID + "  or A.KTypeID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            strKTypeID = strKTypeID + "  or A.KTypeID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }

            string strAnd = string.Empty;

            // strDelPTypeID is the table the outer query starts from, strArea is the ON condition
            // for the derived table BB, and strAnd is the outer WHERE. With no product rights
            // limit, these pair PType W with BB.TypeID.
            if (UserId == "00001")
            {
                strDelPTypeID = " PType W ";
                strArea = " BB.TypeID=w.typeId";
                strAnd = "BB.TypeID=W.typeId";
                strEtypeID = "  ";
                strDelETypeID = "";
            }
            else
            {
                #region UserID≠"00001"
                if (PNum == "1")
                {
                    strDelPTypeID = " PType W ";
                    strArea = " BB.TypeID=w.typeId";
                    strAnd = "BB.TypeID=W.typeId";
                }
                else
                {
                    // With limited product rights, the outer query starts from Belrator_PRight
                    // rows, and PType is joined only for this user's rows. BB joins on the right
                    // id, and the WHERE requires BB.TypeID to equal the joined PType id, so only
                    // lines for products in this user's rights remain.
                    strDelPTypeID = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    strArea = " BB.TypeID=w.rightid";
                    strAnd = "BB.TypeID=p.typeId";
                }
                if (BNum == "1")
                {
                    strEtypeID = "  ";
                    strDelETypeID = "";
                }
                else
                {
                    // This text follows the ON condition of BB, adding Belrator_BRight and btype
                    // as a comma join. strDelETypeID then compares BB's settlement unit BJSTypeID
                    // with bbb.typeId, keeping lines whose BJSTypeID is in this user's rights.
                    strEtypeID = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    strDelETypeID = " and bb.BJSTypeID=bbb.typeId";
                }
                if (ENum == "1")
                    strERight = "";
                else
                {
                    // The employee-rights join sits inside the derived table, after billindex A.
                    // strDelERight limits it to this user's rows, so bills by other employees drop
                    // out.
                    strERight = "  left join  Belrator_eRight we   on a.etypeId=we.RightID ";
                    strDelERight = " and we.Etypeid='" + UserId + "'  ";
                }
                #endregion
            }
            // Because the outer WHERE compares BB.TypeID, product rows without any matching bill
            // line drop out. The result therefore holds one row per bill line, not per product.
            strSql.Append(" Select BB.BillCode,CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BillName,BB.BWLTypeID AS BTypeID_,BB.BWLUserCode as BTypeCode,BB.BWLFullName as BTypeName,  BB.BJSTypeID AS BJSTypeID_,BB.BJSUserCode as BJSTypeCode,BB.BJSFullName as BJSTypeName, BB.STtypeId,BB.STUserCode,BB.STFullName,  ");
            strSql.Append(" BB.TypeID AS PTypeID_,BB.Area,BB.PStandard,BB.PType,BB.UserCode as PTypeCode,BB.FullName as PTypeName, BB.EtypeID AS EtypeID,BB.EUserCode AS EUserCode,BB.EFullname AS EFullname,  ");
            strSql.Append(" BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From  " + strDelPTypeID + " ");
            // TOP 100 PERCENT is what lets SQL Server accept an ORDER BY inside a derived table.
            // The order of the final rows is set only by strOrderBy.
            strSql.Append(" left join  ( select top 100 percent  A.BillCode,A.BillDate,BT.TypeID AS BJSTypeID,BT.UserCode AS BJSUserCode,BT.FullName AS BJSFullName, BB.TypeID AS BWLTypeID,BB.UserCode AS BWLUserCode,BB.FullName AS BWLFullName,ee.typeId AS EtypeID,ee.UserCode AS EUserCode,ee.FullName AS EFullname,bn.BillName,sss.typeId AS STtypeId,sss.UserCode AS STUserCode,sss.FullName AS STFullName, P.TypeID,P.UserCode,p.Area, p.Standard AS PStandard,p.Type AS PType,P.FullName,    ");
            // Bill type 34 gets one label and the other three purchase bill types get the other.
            strSql.Append(" Case A.BillType  When '34' Then '进货'  Else '退货' End as Type,  P1.FullName Unit1,  ");
            // Qty, Price and Total become two-decimal text in the same way as the summary reports,
            // and Unit is the name of the unit in B.MunitId.
            strSql.Append(" CASE WHEN Cast(B.Qty  as int)=B.Qty  THEN Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(B.Price as int)=B.Price THEN Cast(Cast(B.Price as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append(" CASE WHEN Cast(B.total  as int)=B.total  THEN Cast(Cast(B.total  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.total  as decimal(18,2)) as varchar(20)) END as Total ");
            strSql.Append("  from billindex A  " + strERight + "  ,InOutstocktable B,PType P,PType_Units p1,BType BT,btype bb,dbo.employee ee,billname bn,stock sss   ");
            // Only non-draft bills of types 34, 6, 161 and 145 with RedWord '0' are included.
            strSql.Append(" Where B.MunitId=p1.UnitsId and (A.BillType='34' Or A.BillType='6' or A.BillType='161' Or A.BillType='145' )  ");
            strSql.Append(" and A.RedWord='0' and A.Draft='0'   and A.billNumberId=B.billNumberId AND sss.typeId=a.ktypeid  " + strDelERight);
            // BT is the bill's BTypeID and feeds the BJS* columns, while the inner alias bb is the
            // bill's DEALBTYPEID and feeds the BWL* columns.
            strSql.Append(" and B.PTypeID=P.TypeID And P.Deleted='0'   and  BT.typeId=A.BTypeID  AND bb.typeId=a.DEALBTYPEID  AND a.etypeid=ee.typeId AND bn.Billtype=a.BillType ");
            strSql.Append(" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            // Product and customer ids act as prefixes, and the warehouse and subsidiary fragments
            // built above follow them.
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + strKTypeID + strDelSTypeID);
            strSql.Append("    and A.ETypeID like  '" + ETypeID + "%'     ORDER BY  a.BillDate ASC   ");
            strSql.Append(" ) BB  on " + strArea + " " + strEtypeID + " ");
            strSql.Append(" where " + strAnd + " " + strDelETypeID + "   " + strOrderBy);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
        }
        #endregion

        #region 采购商品统计
        /// <summary>
        /// 采购商品统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // As in the detail report, this call sets the class-level rights flags that the
            // branches below read.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            PTypeID_ = SqlText(PTypeID_);
            BTypeID_ = SqlText(BTypeID_);
            ETypeID = SqlText(ETypeID);
            KTypeID_ = SqlText(KTypeID_);
            STypeID_ = SqlText(STypeID_);
            DTypeID_ = SqlText(DTypeID_);
            UserId = SqlText(UserId);
            DataTable table = new DataTable();
            StringBuilder strSql = new StringBuilder();

            #region 变量
            string strEtypeID = "";
            string strArea = "";
            string strDelPTypeID = "";
            string strKTypeID = "";
            string strDelKTypeID = "";
            string strDelSTypeID = "";
            string str3 = "";
            string str4 = "";
            #endregion

            // Here even a single warehouse id goes through the loop, and the bracket is closed at
            // once when there is one item: "K1" gives "and (A.KTypeID like 'K1%'  ) ". An empty
            // value gives LIKE '%'.
            if (KTypeID_.ToString().Trim() == "")
            {
                strKTypeID = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] str = KTypeID_.Split(',');
                for (int i = 0; i < str.Length; i++)
                {
                    if (i == 0)
                    {
                        strKTypeID = strKTypeID + " and (A.KTypeID like  '" + str[i] + "%'  " + (str.Length == 1 ? ") " : "");
                    }
                    else if (i == str.Length - 1)
                    {
                        strKTypeID = strKTypeID + "  or A.KTypeID like '" + str[i] + "%' ) ";
                    }
                    else
                    {
                        strKTypeID = strKTypeID + "  or A.KTypeID like '" + str[i] + "%'  ";
                    }
                }
            }
            // Only values containing a comma take the OR-group path. A null or empty STypeID_
            // gives LIKE '%', and a single id is used as a prefix.
            if (string.IsNullOrEmpty(STypeID_))
            {
                strDelSTypeID = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                if (!STypeID_.Contains(","))
                {
                    strDelSTypeID = "   and B.STypeID like  '" + STypeID_ + "%'  ";
                }
                else
                {
                    string[] str = STypeID_.Split(',');
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            strDelSTypeID = strDelSTypeID + "  And ( B.STypeID like '" + str[i] + "%'  ";
                        }
                        else if (i == str.Length - 1)
                        {
                            strDelSTypeID = strDelSTypeID + "  or B.STypeID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            strDelSTypeID = strDelSTypeID + "  or B.STypeID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }

            // With limited product rights, the outer query starts from this user's Belrator_PRight
            // rows. str3 adds w.Etypeid = UserId to the outer WHERE, which removes product rows
            // that are not in the rights.
            if (PNum == "1")
            {
                strDelPTypeID = " PType P ";
            }
            else
            {
                strDelPTypeID = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                str3 = "  and w.Etypeid='" + UserId + "' ";
            }
            // strEtypeID also supplies the inner WHERE keyword, because the bill-type condition
            // follows it directly. Every variant must therefore end in "where" or "and". Limited
            // customer rights add Belrator_BRight, and limited product rights also add
            // Belrator_PRight, matched on B.BTypeID and B.PTypeID for this user.
            if (BNum == "1")
            {
                strEtypeID = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    strEtypeID = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strEtypeID = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and  ";
                }
            }
            // With limited employee rights, bills are kept only when their employee appears in
            // this user's Belrator_ERight rows.
            if (ENum == "1")
            {
                strArea = "  ";
            }
            else
            {
                strArea = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                str4 = " and WE.Etypeid='" + UserId + "' ";
            }
            // The outer query lists products with their default unit name, and left-joins the
            // purchase aggregates so that products without purchases show 0 values.
            strSql.Append(" Select p.Standard PStandard,p.Type PType,P.TypeID AS PTypeID_,P.ParID as ParID,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName, c.FullName as Unit,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            strSql.Append(" From " + strDelPTypeID + "  Left Join  (  ");
            // Lines are grouped by the first len(PTypeID_)+j characters of B.PTypeID. With
            // PTypeID_ "00001" and j = 5, product "000010000200007" counts under "0000100002".
            // These sums are not negated. Price is Total/Qty, or 0 when Qty sums to 0, and MTotal
            // is Total minus CostTotal.
            strSql.Append(" Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   Sum(B.Qty) as Qty,  ");
            strSql.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            strSql.Append(" Sum(B.Total) as Total,Sum(B.Total-CostTotal) as MTotal From billindex A  " + strArea + ",InOutstocktable B " + strEtypeID + "(A.BillType='34' Or A.BillType='6' or A.BillType='161' Or A.BillType='145') and A.Draft='0'  ");
            strSql.Append(" and A.billNumberId=B.billNumberId  " + str4);
            strSql.Append(" and A.BillDate>='" + BeginDate + "'  and A.BillDate<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%'  " + strKTypeID + strDelSTypeID);
            strSql.Append("  and A.ETypeID like  '" + ETypeID + "%' AND A.DTypeId like  '" + DTypeID_ + "%' ");
            strSql.Append(" Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            // Groups whose quantity sums to 0 are left out of the join, so those products show 0
            // values.
            strSql.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID and B.Qty<>0 ");
            // Only units flagged IsDefaultUnit '1' are joined, so a product without such a row
            // does not appear.
            strSql.Append(" ,PType_Units_Ext e  ,PType_Units c");
            // The outer WHERE keeps non-deleted direct children of PTypeID_, or PTypeID_ itself
            // when its sonnum is '0', together with the product-rights condition from str3.
            strSql.Append(" Where P.typeid=e.ptypeid and e.IsDefaultUnit='1' and e.unitsid=c.unitsid and P.Deleted='0' and (P.ParID ='" + PTypeID_ + "'  Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))       " + str3 + "  " + strDelKTypeID);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
        }
        #endregion
    }
}
