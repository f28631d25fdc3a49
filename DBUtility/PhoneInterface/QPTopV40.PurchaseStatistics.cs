/*
 * Builds SQL Server queries for purchase, sales and receivable reports and for incremental
 * product, barcode and unit lists, runs them through the helper returned by
 * SQLDBManger.getDbHelper(DbName), and returns the resulting DataTable. GetReview instead runs an
 * auditing stored procedure and returns its success flag. String arguments spliced into SQL text
 * first pass through EscapeSqlText, while the numeric change marker used by the list methods goes
 * through ToSqlNumberPlain. Four report methods first call getUserPower, which fills rights flags
 * such as PNum, BNum and ENum by ref, and those flags decide which right tables are joined in.
 * Category grouping works on id prefixes whose length is the filter id's length plus j.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{

	public partial class QPTopV40 : BasePhoneInterface
	{
	    /// <summary>
	    /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Hara
	    /// becomes O''Hara. Null comes back as null, and concatenating null into the SQL text
	    /// yields an empty literal.
	    /// </summary>
	    private static string EscapeSqlText(string value)
	    {
	        return value == null ? null : value.Replace("'", "''");
	    }

	    /// <summary>
	    /// Parses the text as an invariant-culture decimal and writes it back out, so only a sign,
	    /// digits and one decimal point reach the SQL. Surrounding spaces are dropped, so ' -12.50
	    /// ' becomes -12.50. Thousands separators, exponents or other text throw FormatException,
	    /// too large a value throws OverflowException and null throws ArgumentNullException, so the
	    /// calling list method fails before any query runs.
	    /// </summary>
	    private static string ToSqlNumberPlain(string value)
	    {
	        NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
	        return decimal.Parse(value, styles, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
	    }

	    /// <summary>
	    /// Normalises BillIndexType to one of two codes and runs PR_BelratorBillAuditingDeal with
	    /// the operator, bill id, audit state, explanation, code and return-bill code. The result
	    /// is exactly what IsRunProcedure reports.
	    /// </summary>
	    public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
	    {

	        if (DBUtility.Billtype.GetBillTypeid(BillIndexType, EditionName).Trim() == "")
	        {

	        }
	        // 300, 301 and 0 collapse to 0 and every other value becomes 2, so the procedure only
	        // ever receives one of these two codes.
	        if (BillIndexType == "300" || BillIndexType == "301" || BillIndexType == "0") //0采购
	        {
	            BillIndexType = "0";
	        }
	        else
	        {
	            BillIndexType = "2";
	        }
	        // Values reach the procedure as SqlParameters rather than spliced text, so no quote
	        // escaping is applied here.
	        IDataParameter[] parameters2 = {

                                               new SqlParameter("@OperatorId", OperatorId),
                                               new SqlParameter("@nBillID", nBillID),

                                               new SqlParameter("@AudStat", AudStat),
                                               new SqlParameter("@AudExplain",AudExplain),
                                               new SqlParameter("@BillIndexType",BillIndexType),
                                               new SqlParameter("@strReturnBillCode",strReturnBillCode)
                                              };
	        if ((SQLDBManger.getDbHelper(DbName)).IsRunProcedure("PR_BelratorBillAuditingDeal", parameters2))
	        {

	            return true;
	        }
	        else
	        {
	            return false;
	        }
	    }

        /// <summary>
        /// Returns one row per audited bill of the given BType within the inclusive date range that
        /// posts to AtypeId '0000100005'. Each row has ifYearBill 0 and RedWord 0, carries addtotal
        /// and rectotal split from the posted amounts, and gets a running balance computed in C#.
        /// </summary>
        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            // Both dates and the BType id are quoted into the SQL text, so their quotes are
            // doubled first.
            starttime = EscapeSqlText(starttime);
            endtime = EscapeSqlText(endtime);
            BTypeID_ = EscapeSqlText(BTypeID_);
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();
            // addtotal takes the full Total for bill types 45, 11 and 160 whatever its sign, and
            // for other types only positive amounts. rectotal takes the negative amounts of the
            // other types as positive figures. Example: a type-11 line of -30 adds -30 to
            // addtotal, while a -30 line on any other type adds 30 to rectotal. Because the WHERE
            // keeps only RedWord = 0, the rows reaching these sums follow the RedWord in(0,1)
            // branches. There is no ORDER BY, so the row order comes from the server.
            strSql.Append(@"   SELECT 	bi.billnumberid,bi.billdate,L.stypeid, b.usercode,b.fullname, 
  bi.billcode,bi.billtype,bi.comment,n.BillName BilllTypeName,n.BillName ,b.typeid btypeid,   
  SUM(CASE  WHEN l.billtype=45 and l.AtypeId='0000100005'   and bi.RedWord in(0,1) THEN l.Total    WHEN l.BillType=11  and l.AtypeId='0000100005'   
    and bi.RedWord in(0,1) THEN l.Total    WHEN l.billtype=160  and l.AtypeId='0000100005'     and bi.RedWord in(0,1) THEN l.Total   
  WHEN  l.AtypeId='0000100005' and     l.Total>0 and l.BillType not IN(45,11,160) and bi.RedWord in(0,1) THEN l.Total    
  WHEN l.billtype=45 and l.AtypeId='0000100005' and     bi.RedWord=2 THEN l.Total    WHEN l.BillType=11  and l.AtypeId='0000100005' and   
  bi.RedWord=2 THEN l.Total    WHEN l.billtype=160  and l.AtypeId='0000100005' and      bi.RedWord=2 THEN l.Total    
  WHEN  l.AtypeId='0000100005' and     l.Total<0 and l.BillType not IN(45,11,160) and bi.RedWord=2 THEN l.Total else 0  END) as addtotal, 
  SUM(case WHEN  l.AtypeId='0000100005' and   l.Total<0 and  l.BillType not IN(45,11,160) and bi.redword in(0,1)   	THEN abs(l.Total)   
  WHEN  l.AtypeId='0000100005' and   	l.Total>0 and  l.BillType not IN(45,11,160) and bi.redword in(2)   			THEN -l.Total  else 0   
  END) as rectotal,bi.redword,'' cfullname   FROM	ListTable L INNER JOIN btype b ON b.typeid=L.btypeid   
   inner join stype s on L.StypeId=s.typeid    INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid   
  left join billname n on bi.billtype=n.billtype   
   WHERE	  L.BillDate>='" + starttime + "'and l.BillDate<='" + endtime + "'  AND L.ATypeId IN ('0000100005')and b.typeid='" + BTypeID_ + "'  "
                + @"    AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0  GROUP BY bi.billnumberid,bi.billdate,L.stypeid,bi.billcode, "
                + @"   bi.billtype,bi.comment,L.atypeid,bi.redword  , b.usercode,b.fullname,n.BillName,b.typeid ");
            // sql_table receives dt and its returned table replaces dt. The loop below reads the
            // addtotal and rectotal columns this query produces.
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);


            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            // Adding a column whose name already exists would throw, hence the Contains checks
            // before each of the three derived columns.
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            if (!dt.Columns.Contains("naddtotal"))
            {
                dt.Columns.Add("naddtotal", typeof(decimal));
            }
            // k carries the running balance through the rows in their returned order. For example,
            // addtotal 100 with rectotal 0 followed by addtotal 0 with rectotal 40 gives nystotal
            // 100 and then 60. BeforeData receives j, which stays 0, and naddtotal copies addtotal
            // as a decimal. The ToString/Parse round trip uses the current culture both ways, so
            // it keeps the value.
            decimal k;
            k = 0;
            decimal j;
            j = 0;
            foreach (DataRow item in dt.Rows)
            {
                k += decimal.Parse(item["addtotal"].ToString()) - decimal.Parse(item["rectotal"].ToString());
                item["nystotal"] = k;
                item["BeforeData"] = j;
                item["naddtotal"] = decimal.Parse(item["addtotal"].ToString());
            }
            return dt;
        }

        /// <summary>
        /// Groups lines of bill types 11, 45, 305 and 160 under the children of PTypeID_ and
        /// returns one row per child category, subject to the user's rights. Each row carries
        /// negated quantity, total and Total minus CostTotal, plus an average price.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum,int NotZreo)
        {
            // The rights flags are passed by ref, so getUserPower can replace the caller's BNum,
            // KNum and ENum arguments as well as the PNum, ANum and SNum members before the checks
            // below. Num is not among them and is used as passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            DTypeID_ = EscapeSqlText(DTypeID_);
            DataTable dt = new DataTable();
        
            StringBuilder strSql = new StringBuilder();
            string ryright = "";
            string hsright = "";
            string orderby = "";
            // SortID 1 to 6 picks Qty, Total or Price, descending for odd values and ascending for
            // even ones. Null or any other value leaves orderby empty. The columns are cast to
            // DECIMAL(10,2) because the query returns them as varchar, which would otherwise sort
            // as text.
            if (SortID != null)
            {
                if ((SortID.ToString().Trim() == "1"))
                {
                    orderby = @" order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    orderby = @" order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    orderby = @" order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderby = @" order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderby = @" order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    orderby = @" order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string etyper = "";
            string btyper = "";
            string eright = "";
            // User 00001 reads PType without any right table. Other users get a Belrator_PRight
            // join filtered by their id unless Num is 1, and a Belrator_ERight join on the bill's
            // EtypeId unless ENum is 1.
            if (UserId == "00001")
            {
                ryright = " PType P ";
                btyper = " PType P  ";
            }
            else
            {
                if (Num == "1")
                {
                    ryright = " PType P ";

                }
                else
                {

                    // The user id is spliced into both the join text and etyper, which is why it
                    // was escaped above.
                    ryright = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    etyper = " and w.Etypeid='" + UserId + "'  ";
                }

                // btyper lands at {10}, the last FROM item of the inner query, directly before its
                // WHERE. Its right-table variants refer to the InOutstocktable alias b.
                if (BNum == "1")
                {
                    btyper = " PType P   ";
                }
                else
                {
                    if (Num == "1")
                    {
                        btyper = " Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";

                    }
                    else
                    {
                        btyper = " Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                    }

                }
                if (ENum == "1")
                {
                    hsright = @"  ";
                }
                else
                {
                    hsright = @" left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    eright += (" and WE.Etypeid='" + UserId + "' ");
                }
            }
            // Placeholders: {0} and {1} are the dates, {2} is PTypeID_, {3} to {6} are prefix
            // filters on BType, KType, EType and DType, {7} is the outer product source, {8} its
            // user filter, {9} the sort text, {10} the inner FROM item, {11} the ERight join and
            // {12} is j. The inner query cuts each line's PTypeID to len(PTypeID_)+j characters.
            // With a 5-character PTypeID_ and j = 5, item 000010000300002 rolls up into
            // 0000100003. The outer WHERE keeps the children of PTypeID_, or PTypeID_ itself when
            // its sonnum is '0'. Rows without movement keep a NULL join, which IsNull shows as
            // 0.00.
            strSql.AppendFormat(@" Select P.TypeID AS PTypeID_,P.Standard PStandard  , P.Type  PType,P.ParID as ParID,P.Sonnum as Sonnum, 
                                            P.UserCode as PTypeCode,P.FullName as PTypeName,B.Unit as Unit,   CASE WHEN Cast(Isnull(B.Qty,'0') as int)
                                            =Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE 
                                            Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,   CASE WHEN Cast(Isnull(B.Price,'0') 
                                            as bigint)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) 
                                            ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,   CASE WHEN 
                                            Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) 
                                            as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total,  
                                            CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') 
                                            as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) 
                                            END  as MTotal  From  {7}  Left Join  (   select g.PTypeID,sum(g.Qty) qty,Case When Sum(g.Qty)<>'0' 
                                            Then IsNull(Sum(g.Total)/Sum(g.Qty),'0') Else '0' End as Price  ,sum(g.Total) Total,sum(g.MTotal) mtotal,
                                            g.Unit  from (  Select SubString(B.PTypeID,1,len('{2}')+{12})  as PTypeID,   -Sum(B.Qty) as Qty,   
                                            -Sum(B.Total) as Total,-Sum(B.Total-CostTotal) as MTotal,case when p.Sonnum!='0' then '' 
                                            else p.FullName end as Unit  From billindex A  {11}  ,InOutstocktable B,{10}  
                                            where    P.TypeID='00000' and (A.BillType='11' Or A.BillType='45' 
                                            or A.BillType='305' Or A.BillType='160') and A.Draft='0' and A.RedWord='0'  
                                            and A.billNumberId=B.billNumberId   and A.BillDate>='{0}'  and A.BillDate<='{1}'  
                                            and A.BTypeID LIKE  '{3}%'   And A.KTypeID like '{4}%' and A.ETypeID like  '{5}%' AND A.DTypeId like  '{6}%'  
                                            Group By SubString(B.PTypeID,1,len('{2}')+{12}),p.FullName,p.Sonnum   )g group by g.PTypeID,g.Unit  )
                                            B On SubString(B.PTypeID,1,len('{2}')+{12})=P.TypeID and B.Qty<>0    Where  P.Deleted='0'   
                                            and (P.ParID ='{2}'  Or (P.TypeID='{2}'  and P.sonnum='0')) {8}  {9}  order by P.UserCode  ",
                                                BeginDate, EndDate, PTypeID_, BTypeID_, KTypeID_, ETypeID, DTypeID_, ryright, etyper, orderby, btyper, hsright, j);
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
         
            return dt;
        }

        /// <summary>
        /// Returns every non-deleted PType row except TypeID 00000 whose updatetag exceeds the
        /// number in strWhere, renamed to the client's column set. Fields with no source are sent
        /// as empty strings or 0, and updatetag comes back as IxveRixMaxNumber.
        /// </summary>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            strSql.Append(@" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            // strWhere must be numeric text. ToSqlNumberPlain throws on anything else, so no query
            // runs for a malformed marker.
            strSql.Append(@" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment,p.RowIndex ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber  From PType  where TypeID<>'00000'  and deleted='0' AND updatetag>" + ToSqlNumberPlain(strWhere));
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;

        }
        
        /// <summary>
        /// Returns the trimmed barcode of each changed product with a non-empty BarCode, together
        /// with its Belrator_PTypeUnits row where UnitNum is '1'. Because of that filter, the
        /// SysRow CASE yields '1' on every row, and the colour and size fields are empty.
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"  Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar, ");
            strSql.Append(@"  '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From ");
            strSql.Append(@" PType A,Belrator_PTypeUnits B where A.BarCode<>'' and A.TypeID=B.PTypeID_ And B.UnitNum='1' AND A.updatetag>" + ToSqlNumberPlain(strWhere));
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Lists individual bill lines of types 34, 6, 161 and 145 with bill date, BType, product,
        /// quantity, price and total as two-decimal text. Type 34 is labelled with one fixed text
        /// and the other types with another, and SortID picks the order.
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            DataTable dt = new DataTable();
        
            StringBuilder strSql = new StringBuilder();
            string orderby = "";
            if (SortID != null)
            {
                if ((SortID.ToString().Trim() == "1"))
                {
                    orderby = @" order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    orderby = @" order by cast(Qty as DECIMAL(10,2))  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    orderby = @" order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderby = @" order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderby = @" order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    orderby = @" order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            // ryright is the outer product source and bl the ON condition to the bill subquery BB.
            // h is a WHERE condition on BB, eright an extra comma-joined BType rights source, and
            // hsr and hsl are user filters. User 00001 gets the unrestricted variants.
            string ryright = "";
            string bl = "";
            string eright = "";
            string h = "";
            string hsl="";
            string hsr="";
            if (UserId == "00001")
            {
                ryright = " PType W ";
                bl = " BB.TypeID=w.typeId";
                h = "BB.TypeID=W.typeId";
                eright = "  ";
                hsr = "";
            }
            else
            {
                // Here PNum is the member filled by getUserPower. When it is not 1, BB is joined
                // through this user's Belrator_PRight rows and must also match a PType row in the
                // WHERE.
                if (PNum == "1")
                {
                    ryright = " PType W ";
                    bl = " BB.TypeID=w.typeId";
                    h = "BB.TypeID=W.typeId";
                }
                else
                {
                    ryright = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    bl = " BB.TypeID=w.rightid";
                     h="BB.TypeID=p.typeId";

                }
                if (BNum == "1")
                {
                    eright = "  ";
                    hsr = "";
                }
                else
                {
                    eright = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    hsr = " and bb.BTypeID=bbb.typeId";
                }
                if (ENum == "1")
                {
                }
                else
                {
                    hsl = "  and wbe.Etypeid='" + UserId + "'   ";
                }
            }
            // CONVERT style 121 cut to 10 characters renders BillDate as yyyy-mm-dd.
            strSql.Append(@" Select CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,BB.BFullName as BTypeName,  ");
            strSql.Append(@" BB.TypeID AS PTypeID_,BB.UserCode as PTypeCode,BB.PStandard,BB.PType,BB.FullName as PTypeName,    BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total     ");
            strSql.Append(@" From   " + ryright + "   left join  ( select A.BillDate,BT.TypeID AS BTypeID,BT.UserCode AS BUserCode,BT.FullName AS BFullName,P.TypeID,P.UserCode, ");
            strSql.Append(@" p.Standard AS PStandard,p.Type AS PType,P.FullName,     Case A.BillType  When '34' Then '进货'  Else '退货' End as Type,   ");
            // Both unitRate1 branches produce the same two-decimal text, so a quantity of 3 shows
            // as 3.00 whatever the unit rate.
            strSql.Append(@" p.Unit1,    case when CAST(p.unitRate1 as numeric(10,2))='0.00'  then      CASE WHEN Cast(B.Qty  as int)=B.Qty   ");
            strSql.Append(@" THEN Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20))  ELSE     Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) END  else          ");
            strSql.Append(@" CASE WHEN Cast(B.Qty  as int)=B.Qty  THEN Cast(Cast(B.Qty  as decimal(18,2))  ");
            strSql.Append(@" as varchar(20))  ELSE     Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) end     end  as Qty,       ");
            strSql.Append(@" case when CAST(p.unitRate1 as numeric(10,2))='0.00'  then   CASE WHEN Cast(B.Price as bigint)=B.Price THEN    ");
            strSql.Append(@" Cast(Cast(B.Price as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END   else   ");
            strSql.Append(@"  CASE WHEN Cast(B.Price as bigint)=B.Price THEN Cast(Cast(B.Price as decimal(18,2)) as varchar(20))      ");
            strSql.Append(@"  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END end  as Price,   CASE WHEN Cast(B.total  as bigint)=B.total   ");
            strSql.Append(@"  THEN Cast(Cast(B.total  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.total  as decimal(18,2)) as varchar(20)) END as Total   from billindex A     ");
            strSql.Append(@"  ,InOutstocktable B,PType P,BType BT   Where  (A.BillType='34' Or A.BillType='6'  or A.BillType='161' Or A.BillType='145' )   and A.RedWord='0'  ");
            strSql.Append(@"  and A.Draft='0'   and A.billNumberId=B.billNumberId  " + hsl + " and B.PTypeID=P.TypeID And P.Deleted='0'   and  BT.TypeID=A.BTypeID    ");
            // Date bounds are inclusive and compared as given. The id filters are prefix LIKEs, so
            // an empty id matches every row and a category id matches all ids beginning with it.
            strSql.Append(@" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            strSql.Append(@" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append(@"  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'   ");
            strSql.Append(" ) BB  on " + bl + " " + eright + " ");
            // h repeats a condition on BB in the WHERE, so products without matching bill lines
            // are removed and the LEFT JOIN keeps only matched rows.
            strSql.Append(" where " + h + " " + hsr + "  " + orderby);
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Same shape as GetPTypeSaleReport, but over bill types 34, 6, 161 and 145 with positive
        /// sums and Unit taken from the product's Unit1. The {9} sort slot is passed empty, so rows
        /// follow P.UserCode.
        /// </summary>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            DTypeID_ = EscapeSqlText(DTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string ryright = "";
            string btyper = "";
            string etyper = "";
            string hsright = "";
            string eright = "";
            // Rights selection mirrors the sale report, except that the product decision uses the
            // PNum member set by getUserPower and the inner-source variant is chosen by ENum.
            if (UserId == "00001")
            {
                ryright = " PType P ";
                btyper = " PType P  ";
            }
            else
            {
                if (PNum == "1")
                {
                    ryright = " PType P ";

                }
                else
                {

                    ryright = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                    etyper = " and w.Etypeid='" + UserId + "'  ";
                }

                if (BNum == "1")
                {
                    btyper = " PType P   ";
                }
                else
                {
                    if (ENum == "1")
                    {
                        btyper = " Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";

                    }
                    else
                    {
                        btyper = " Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                    }

                }
                if (ENum == "1")
                {
                    hsright = @"  ";
                }
                else
                {
                    hsright = @" left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    eright += (" and WE.Etypeid='" + UserId + "' ");

                }
            }
            // The placeholders match GetPTypeSaleReport. {12} = j again sets how many characters
            // beyond PTypeID_ form the grouping prefix, so j = 0 groups every line under an id
            // exactly as long as PTypeID_.
            strSql.AppendFormat(@" Select P.TypeID AS PTypeID_,P.Standard PStandard  , P.Type  PType,P.ParID as ParID,P.Sonnum as Sonnum, 
                                            P.UserCode as PTypeCode,P.FullName as PTypeName,p.Unit1 as Unit,   CASE WHEN Cast(Isnull(B.Qty,'0') as int)
                                            =Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE 
                                            Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,   CASE WHEN Cast(Isnull(B.Price,'0') 
                                            as bigint)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) 
                                            ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,   CASE WHEN 
                                            Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) 
                                            as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total,  
                                            CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') 
                                            as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) 
                                            END  as MTotal  From  {7}  Left Join  (   select g.PTypeID,sum(g.Qty) qty,Case When Sum(g.Qty)<>'0' 
                                            Then IsNull(Sum(g.Total)/Sum(g.Qty),'0') Else '0' End as Price  ,sum(g.Total) Total,sum(g.MTotal) mtotal,
                                            g.Unit  from (  Select SubString(B.PTypeID,1,len('{2}')+{12})  as PTypeID,   Sum(B.Qty) as Qty,   
                                            Sum(B.Total) as Total,Sum(B.Total-CostTotal) as MTotal,case when p.Sonnum!='0' then '' 
                                            else p.FullName end as Unit  From billindex A  {11}  ,InOutstocktable B,{10}  
                                            where    P.TypeID='00000' and (A.BillType='34' Or A.BillType='6' 
                                            or A.BillType='161' Or A.BillType='145') and A.Draft='0' and A.RedWord='0'  
                                            and A.billNumberId=B.billNumberId   and A.BillDate>='{0}'  and A.BillDate<='{1}'  
                                            and A.BTypeID LIKE  '{3}%'   And A.KTypeID like '{4}%' and A.ETypeID like  '{5}%' AND A.DTypeId like  '{6}%'  
                                            Group By SubString(B.PTypeID,1,len('{2}')+{12}),p.FullName,p.Sonnum   )g group by g.PTypeID,g.Unit  )
                                            B On SubString(B.PTypeID,1,len('{2}')+{12})=P.TypeID and B.Qty<>0    Where  P.Deleted='0'   
                                            and (P.ParID ='{2}'  Or (P.TypeID='{2}'  and P.sonnum='0')) {8}  {9}   order by  P.UserCode",
                                             BeginDate, EndDate, PTypeID_, BTypeID_, KTypeID_, ETypeID, DTypeID_, ryright, etyper, "", btyper, hsright, j);
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Groups lines of bill types 34, 6, 161 and 145 by the first len(BTypeID_)+j characters of
        /// their BTypeID. It returns one row per child of BTypeID_, or BTypeID_ itself when its
        /// Sonnum is '0', with quantity, average price, total and Total minus CostTotal.
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            DTypeID_ = EscapeSqlText(DTypeID_);
            DataTable dt = new DataTable();
        
            StringBuilder strSql = new StringBuilder();
            string ryright = "";
            string btyper = "";
            string etyper = "";
            string ptypeper = "";
            string hsright = "";
            string btyper1 = "";
            // For BTypeID_ 00000 the grouping prefix becomes exactly that id's five characters.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            // btyper ends with 'where' or 'and' because the bill-type condition appended after it
            // continues that WHERE clause. When BNum is not 1, ryright adds a Belrator_BRight join
            // and btyper1 filters the outer WHERE by this user.
            if (UserId == "00001")
            {
                ryright = " BType BT ";
                btyper = " PType P where";
            }
            else
            {
                if (BNum == "1")
                {
                    ryright = " BType BT ";

                }
                else
                {

                    ryright = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId and w.Etypeid='" + UserId + "' ";
                    btyper1 = "   and w.Etypeid='" + UserId + "' ";
                }

                if (PNum == "1")
                {
                    btyper = " PType P where ";
                }
                else
                {
                    if (BNum == "1")
                    {
                        btyper = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and  ";

                    }
                    else
                    {
                        btyper = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                    }

                }
                // When ENum is not 1, bills are left-joined to Belrator_ERight on their EtypeId,
                // and etyper adds this user's filter to the inner WHERE.
                if (ENum == "1")
                {
                    hsright = @"  ";
                }
                else
                {
                    hsright = @" left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    etyper += (" and WE.Etypeid='" + UserId + "' ");

                }
            }
            strSql.Append(@"   Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            strSql.Append(@"  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,IsNull(B.Qty,'0') as Qty,  ");
            strSql.Append(@"  IsNull(B.Price,'0') as Price,IsNull(B.Total,'0') as Total , ");
            strSql.Append(@" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(@" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // The same prefix expression appears in the SELECT, the GROUP BY and the outer ON, so
            // each group meets exactly one BT row at that length. Price divides Total by Qty only
            // when the summed Qty is non-zero and is 0 otherwise, so Qty 4 with Total 10 gives
            // 2.50.
            strSql.Append(@" From " + ryright + " Left Join ( Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Cast(Sum(B.Qty) as decimal(18,2)) as Qty,  ");
            strSql.Append(@"  Case When Sum(B.QTY)<>0 Then Cast(IsNull(Sum(B.Total)/Sum(B.Qty),'0') as decimal(18,2)) Else '0' End as Price, Cast(Sum(B.Total) as decimal(18,2)) as Total ,Sum(B.Total-CostTotal) as MTotal  ");
        
            strSql.Append(@"  From billindex A  " + hsright + "  ,InOutstocktable B," + btyper + "  ");
            strSql.Append(@"  (A.BillType='34' Or A.BillType='6'  or A.BillType='161' Or A.BillType='145') and A.Draft='0' and RedWord='0' " + etyper);
            strSql.Append(@"  and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID And P.Deleted='0' ");
            strSql.Append(@"  and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "'  and P.TypeID LIKE  '" + PTypeID_ + "%'   ");
        
            // Lines with zero quantity are excluded before grouping.
            strSql.Append(@"  And A.KTypeID like  '" + KTypeID_ + "%' AND A.DTypeId like  '" + DTypeID_ + "%'  and A.ETypeID like  '" + ETypeID + "%'  and B.Qty<>0  Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            strSql.Append(@"  ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + BTypeID_ + "')+" + j + ") Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0')) " + btyper1 + ptypeper + " order by BT.UserCode");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;
        }//采购供应商统计
        /// <summary>
        /// Returns the Belrator_PTypeUnits rows of products whose updatetag exceeds the number in
        /// strWhere, matched through a correlated subquery on PTypeID_. A non-numeric strWhere
        /// throws before the query runs.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"  Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + ToSqlNumberPlain(strWhere) + ")");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;

        }

	}
}
