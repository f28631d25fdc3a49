/*
 * Answers report and lookup requests by building SQL text from the caller's arguments and running
 * it on the database helper that SQLDBManger.getDbHelper returns for DbName. Each method hands
 * back the resulting DataTable. Most string arguments pass through EscapeSqlLiteral before they
 * are spliced into quoted literals, while GetSplit sends its values as stored-procedure
 * parameters. GetPayableList and GetStockARTotalReport run several queries and merge them in C#:
 * the first into a running balance per bill, the second into extra columns on a one-row stock
 * total. GetStockARTotalReport chooses its joins from the permission members PNum, KNum, ANum and
 * BNum without calling getUserPower, so it depends on values set by an earlier call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
	public partial class QPTopV40 : DBUtility.PhoneInterface.BasePhoneInterface
	{
		/// <summary>
		/// Lists the bills of one BType in a date range with a running balance in nystotal. The
		/// balance is an opening figure from BType_ArApTotal, plus the net of every bill before
		/// starttime, plus each listed bill's net in turn.
		/// </summary>
		public override System.Data.DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
		{
			// These three values are spliced into quoted literals below; the store is fixed to
			// '00001' inside the SQL rather than taken from STypeID_.
			BTypeID_ = EscapeSqlLiteral(BTypeID_);
			starttime = EscapeSqlLiteral(starttime);
			endtime = EscapeSqlLiteral(endtime);

			DataTable dtTemp = new DataTable();
			StringBuilder sbTemp = new StringBuilder();
			// Placeholders map as {0}=BTypeID_, {1}=endtime and {2}=starttime, so both ends of the
			// range are inclusive. The WHERE keeps only RedWord = 0, so only the redword IN (0,1)
			// branches can match. addtotal sums positive Total lines plus every line of bill types
			// 6, 34 and 161; rectotal sums the absolute value of negative lines of other types.
			// Lines of 100 and -30 on another type give addtotal 100 and rectotal 30. Both CASE
			// branches yield the same two-decimal text, so 12 becomes "12.00".
			string sqlstr = string.Format(@"    SELECT ABC.BillNumberId,ABC.BillDate,ABC.STypeID,ABC.UserCode,ABC.FullName,ABC.BillCode,ABC.BillType,abc.BillName,abc.Comment,ABC.BtypeId,  
                                      CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as decimal(18,2)) as varchar(20))  
                                      ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal,  CASE WHEN 
                                      Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))  
                                      ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal,  CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal 
                                      THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) 
                                      END AS rectotal,   abc.addtotal,abc.FullName  FROM   
                                      (  SELECT	bi.billnumberid,CONVERT(varchar(10),bi.billdate,121) BillDate,L.stypeid,s.UserCode,s.FullName,bi.billcode,bi.billtype,
                                      bn.BillName, bi.comment, l.btypeid,  SUM( CASE  WHEN l.billtype IN (6,34,161) AND AC.UserCode='2121'  THEN l.Total WHEN 
                                       AC.UserCode='2121' AND l.Total>0 AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)  THEN l.Total    WHEN  
                                       AC.UserCode='2121' AND l.Total<0 AND l.BillType NOT IN(6,212,34,161) AND bi.redword=2  THEN l.Total ELSE 0 END) AS addtotal,  
                                       SUM( CASE  WHEN l.billtype IN(6,34,161) AND AC.UserCode='2121'  THEN l.CostTotal  WHEN  AC.UserCode='2121' AND l.CostTotal>0 
                                       AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)   THEN l.CostTotal  WHEN  AC.UserCode='2121' AND l.CostTotal<0 AND 
                                       l.BillType NOT IN(6,34,161,212) AND bi.redword=2  THEN l.CostTotal  ELSE 0 END) AS naddtotal,  SUM(case WHEN  AC.UserCode='2121' 
                                       AND l.Total<0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword IN (0,1) THEN abs(l.Total)   WHEN  AC.UserCode='2121' 
                                       AND l.Total>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2  THEN -l.Total  else 0 END) as rectotal,  
                                       SUM(CASE WHEN  AC.UserCode='2121' AND l.CostTotal<0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword IN (0,1)  
                                       THEN ABS(l.CostTotal)  WHEN  AC.UserCode='2121' AND l.CostTotal>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2   
                                       THEN -l.CostTotal  ELSE 0 END) AS nrectotal  
                                       FROM	ListTable L   INNER JOIN AType AC ON L.AtypeId=AC.typeId   
                                       INNER JOIN btype b ON b.typeid=L.btypeid  AND b.typeId ='{0}'  
                                       INNER JOIN stype s on L.StypeId=s.typeid  
                                       AND s.TypeId='00001'  INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid  LEFT JOIN BillName bn ON bn.Billtype=bi.BillType  
                                        WHERE	L.BillDate<='{1}'AND l.BillDate>='{2}'  AND AC.UserCode IN ('2121')   AND bi.ifYearBill= 0  
                                        AND L.Audited = 1  AND bi.RedWord = 0  GROUP BY  bi.billnumberid, bi.billdate, L.stypeid, bi.billcode, bi.billtype, 
                                        bi.comment,  L.atypeid, bi.redword, ac.fullname, L.BillType   ,l.BtypeId,s.UserCode,s.FullName,bn.BillName  ) ABC  ",BTypeID_,endtime,starttime);	
			dtTemp = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstr, dtTemp);

			// Reads the opening balance as one two-decimal string, APTotal00 minus ARTotal00. No
			// row, or a NULL result, leaves the balance at zero below.
			string sqlstr2 = "select Cast(Cast((APTotal00-ARTotal00) as decimal(18,2)) as varchar(20)) as inidata from BType_ArApTotal where BTypeID='" + BTypeID_ +"'";
			DataTable dt2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr2).Tables[0];

            // Computes the same per-bill sums as the first query, but for every bill strictly
            // before starttime with no lower bound. Together with the opening balance they give
            // the balance at the start of the range. The placeholders are {0}=BTypeID_ and
            // {1}=starttime.
            string str = @" SELECT ABC.BillNumberId,ABC.BillCode,ABC.BtypeId,  CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as 
                                         decimal(18,2)) as varchar(20))     ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal,      
                                         CASE WHEN Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))    
                                         ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal,  CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal 
                                         THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) END AS rectotal   
                                         FROM    (  SELECT	bi.billnumberid,bi.billcode,  l.btypeid,   SUM( CASE  WHEN l.billtype IN (6,34,161) AND AC.UserCode='2121'  THEN l.Total 
                                         WHEN  AC.UserCode='2121' AND l.Total>0  AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)  THEN l.Total    WHEN  AC.UserCode='2121' 
                                         AND l.Total<0 AND  l.BillType NOT IN(6,212,34,161) AND bi.redword=2  THEN l.Total ELSE 0 END) AS addtotal,  SUM( CASE  WHEN l.billtype  
                                         IN(6,34,161) AND AC.UserCode='2121'  THEN l.CostTotal  WHEN  AC.UserCode='2121' AND l.CostTotal>0 AND l.BillType NOT  IN(6,212,34,161) 
                                         AND bi.redword IN (0,1)   THEN l.CostTotal  WHEN  AC.UserCode='2121' AND l.CostTotal<0 AND l.BillType  NOT IN(6,34,161,212) AND bi.redword=2  
                                         THEN l.CostTotal  ELSE 0 END) AS naddtotal,  SUM(case WHEN  AC.UserCode='2121' AND  l.Total<0 AND  l.BillType NOT IN(6,34,161,212) 
                                         AND bi.redword IN (0,1) THEN abs(l.Total)   WHEN  AC.UserCode='2121'  AND l.Total>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2  
                                         THEN -l.Total  else 0 END) as rectotal   FROM	ListTable L   INNER JOIN Atype AC ON L.AtypeId=AC.typeId   INNER JOIN btype b ON b.typeid=L.btypeid 
                                         AND b.typeId ='{0}'  INNER JOIN stype s on L.StypeId=s.typeid   
                                         AND s.TypeId='00001'  INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid  LEFT JOIN BillName bn   ON bn.Billtype=bi.BillType   
                                         WHERE	L.BillDate<'{1}'  AND AC.UserCode IN ('2121')    AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0  GROUP BY  
                                         bi.billnumberid,bi.BillCode   ,l.BtypeId) ABC ";

			sqlstr = string.Format(str,BTypeID_,starttime);	
			DataTable dt1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];

            
			// bfyf carries the running balance through both loops. The loop over earlier bills
			// must run first so that the listed rows start from the balance at starttime.
			decimal bfyf;bfyf = 0;
			if (!dtTemp.Columns.Contains("BeforeData"))
			{
				dtTemp.Columns.Add("BeforeData",typeof(decimal));
			}
			// The column that receives the running balance has to exist before the loop below
			// writes into it.
			if (!dtTemp.Columns.Contains("nystotal"))
			{
				dtTemp.Columns.Add("nystotal",typeof(decimal));
			}
			// A NULL difference reads back as empty text through ToString, and this check keeps it
			// away from Decimal.Parse.
			if (dt2.Rows.Count > 0 && dt2.Rows[0][0].ToString() != "")
			{
				bfyf = System.Decimal.Parse(dt2.Rows[0][0].ToString());
			}

			// Each earlier bill adds addtotal and subtracts rectotal; both are the two-decimal
			// strings from SQL, parsed back to decimal.
			foreach (DataRow dr in dt1.Rows)
			{
				bfyf = bfyf + System.Decimal.Parse(dr["addtotal"].ToString()) - System.Decimal.Parse(dr["rectotal"].ToString());
			}

			// Opening 100.00 and one earlier bill with addtotal 50 and rectotal 20 give 130. A
			// listed bill with addtotal 10 then gets nystotal 140, and a next one with rectotal 30
			// gets 110. The first query has no ORDER BY, so the balance builds in the order the
			// rows arrive.
			foreach (DataRow dr in dtTemp.Rows)
			{
				bfyf = bfyf + System.Decimal.Parse(dr["addtotal"].ToString()) - System.Decimal.Parse(dr["rectotal"].ToString());
				dr["nystotal"] = bfyf;
                // naddtotal is overwritten with the addtotal value, so callers see the same figure
                // in both columns.
                dr["naddtotal"] = System.Decimal.Parse(dr["addtotal"].ToString());
			}

			return dtTemp;
		}

		/// <summary>
		/// Returns one summary row for the date range. It holds the count, quantity, amount and
		/// profit of sales bills, plus collection and payment totals drawn from BillIndex.
		/// </summary>
		public override System.Data.DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
		{
			BeginDate = EscapeSqlLiteral(BeginDate);
			EndDate = EscapeSqlLiteral(EndDate);

			DataTable dtTemp = new DataTable();
			StringBuilder sbTemp = new StringBuilder();
			// The outer select cross-joins three derived tables: fffg, ffff and ggg. Each
			// aggregates without GROUP BY and so has exactly one row, which makes the final GROUP
			// BY saleCount yield one row.
			sbTemp.Append(@"   selecT fffg.saleCount,isnull( cast( sum(fffg.saleqty) as DECIMAL(10,2)),'0') saleqty,  ");
			sbTemp.Append(@"   isnull(cast(sum(fffg.saletotal) as DECIMAL(10,2)),'0') saletotal,   ");
			sbTemp.Append(@"   isnull(cast(sum(ffff.CollectionTotal) as DECIMAL(10,2)) ,'0') CollectionTotal,   ");
            sbTemp.Append(@"   isnull(cast( sum(ggg.payTotal) as DECIMAL(10,2))  ,'0')  payTotal  ");
            sbTemp.Append(@"   ,isnull(cast(sum(fffg.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit    from (   ");
			sbTemp.Append(@"    selecT count(*) saleCount,isnull( cast( sum(ff.saleqty) as DECIMAL(10,2)),'0') saleqty,   ");
            sbTemp.Append(@"   isnull(cast(sum(ff.saletotal) as DECIMAL(10,2)),'0') saletotal ,isnull(cast(sum(ff.SaleProfit) as DECIMAL(10,2)) ,'0')  SaleProfit  from(   ");
			// Per-bill sums cover non-draft bills of types 11, 45, 305 and 160. Quantity, total
			// and profit are negated, so a bill whose lines sum to Qty -5 and Total -500 reports 5
			// and 500. Profit is the negated sum of Total minus CostTotal.
			sbTemp.Append(@"    Select   a.BillNumberId  Vchcode, -Sum(B.Qty) as saleqty,   ");
			sbTemp.Append(@" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,    ");
			sbTemp.Append(@"  -Sum(B.Total) as saletotal,-Sum(B.Total-CostTotal) as SaleProfit From billindex A,InOutstocktable B  Where (A.BillType='11' Or A.BillType='45'   ");
			sbTemp.Append(@"  or A.BillType='305' Or A.BillType='160') and A.Draft='0'    ");
			sbTemp.Append(@"  and A.billNumberId=B.billNumberId     ");
			sbTemp.Append(@" and A.BillDate>='"+BeginDate+@"'  and A.BillDate<='"+EndDate+@"'   group by  a.BillNumberId ");
			sbTemp.Append(@"    )ff)fffg,   ");
			// CollectionTotal adds abs(totalmoney) of non-draft bills of types 4, 11, 142, 6 and
			// 93 in the range. The isnull on each branch makes a range with no such bills still
			// come out as 0.
			sbTemp.Append(@"    (select sum(total) CollectionTotal from (    ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)),'0') total from BillIndex  where    billtype='4' and  draft='0'   AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'   ");
			sbTemp.Append(@"  union all  ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='11' and  draft='0'   AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'  ");
			sbTemp.Append(@"  union all  ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)) ,'0') total from BillIndex where billtype='142' and  draft='0'    AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'   ");
			sbTemp.Append(@"  union all  ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='6'  and  draft='0'   AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'   ");
			sbTemp.Append(@"  union all  ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='93' and  draft='0'    AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'  ");
			sbTemp.Append(@"  )fff)ffff,   ");
			// payTotal does the same over types 66, 34 and 45. Type 45 also counts as a sales bill
			// above, so its amounts appear in both figures.
			sbTemp.Append(@"  (select sum(total) payTotal from (   ");
			sbTemp.Append(@"  select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='66'  and  draft='0'   AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'  ");
			sbTemp.Append(@"   union all  ");
			sbTemp.Append(@"    select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='34' and  draft='0'   AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'  ");
			sbTemp.Append(@"   union all  ");
			sbTemp.Append(@"   select isnull(sum(abs(totalmoney)),'0') total from BillIndex where billtype='45' and  draft='0'  AND BillDate>='"+BeginDate+@"' and BillDate<='"+EndDate+@"'  ");
			sbTemp.Append(@"   )gg)ggg group by fffg.saleCount ");

			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbTemp.ToString(), dtTemp);
		}

		/// <summary>
		/// Looks up one serial number under one KtypeId among gp_CruPtypeSerial rows whose Flag and
		/// State are both '1'. An unknown pair returns an empty table.
		/// </summary>
		public override System.Data.DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
		{
			Serial = EscapeSqlLiteral(Serial);
			KtypeId = EscapeSqlLiteral(KtypeId);
			string sqlstr = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,Serial From gp_CruPtypeSerial where Flag='1' and State='1' and Serial = '" + Serial + "' and KtypeId='" + KtypeId + "' ";
			
			DataTable dt2 = new DataTable();
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstr.ToString(),dt2);
		}

		/// <summary>
		/// Traces one serial through every gp_inoutPtypeSerial entry with IfCheck 't', with the
		/// oldest bill date first.
		/// </summary>
		public override System.Data.DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
		{
			PTypeSerial = EscapeSqlLiteral(PTypeSerial);
			// BFullName joins the two optional BType names, and ISNULL turns a missing side into
			// empty text. KTypeId takes InKtypeID when it is non-empty, otherwise OutKtyeID. The
			// Stock join matches either ID, so an entry whose two IDs name different Stock rows
			// comes back twice. The inner joins to PType, Employee and BillName drop entries that
			// lack a match in any of them.
			string sqlstr = @"  Select A.BillDate,N.BillName,ISNULL(B.FullName,'')+ISNULL(BB.FullName,'') as BFullName, CASE WHEN ISNULL(Se.InKtypeID,'') <> '' THEN Se.InKtypeID ELSE Se.OutKtyeID END AS KTypeId, S.FullName as SFullName,P.FullName as PFullName From Billindex A,PType P,Employee E,BillName N, Stock S,gp_inoutPtypeSerial Se LEFT JOIN BType B ON B.TypeID=Se.BTypeID1 LEFT JOIN BType BB ON BB.TypeID=Se.BTypeID2 where A.BillType=N.BillType and A.BillNumberID=Se.BillNumberID and (S.TypeID=Se.InKtypeID or S.TypeID=Se.OutKtyeID) and Se.PTypeID=P.TypeID and E.TypeID=A.ETypeID AND Se.IfCheck='t' and Se.Serial='" + PTypeSerial + "'  Order By A.BillDate";
			DataTable dt2 = new DataTable();
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlstr,dt2);
		}

		/// <summary>
		/// Runs PR_BelratorAuditingBillDetails with the operator, the bill number and the bill
		/// index type. The values travel as SqlParameter objects rather than in SQL text, so they
		/// skip EscapeSqlLiteral.
		/// </summary>
		public override System.Data.DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
		{
			string sBillTypeId = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();

			DataTable dt = new DataTable();
			var P0067 = new SqlParameter("@OperatorId", OperatorId);
			var P0068 = new SqlParameter("@BillNumberId", BillNumberId);
			var P0069 = new SqlParameter("@BillIndexType", BillIndexType);
			

			IDataParameter[] commandParameters = new IDataParameter[] { P0067, P0068, P0069 };
			dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAuditingBillDetails", commandParameters, dt);
			return dt;
		}

		/// <summary>
		/// Lists stock per PType and Stock row under a product ID and a KTypeID_ prefix. Qty, Price
		/// and Total are returned as text, with an optional sort chosen by SortID.
		/// </summary>
		public override System.Data.DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
		{
			
			// getUserPower receives the permission members by ref. Here KNum is the method's
			// parameter, which shadows the member of that name, so the member KNum is not what
			// gets passed.
			getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			PTypeID_ = EscapeSqlLiteral(PTypeID_);
			KTypeID_ = EscapeSqlLiteral(KTypeID_);
			
			DataTable dt = new DataTable();
			StringBuilder sbTemp = new StringBuilder();
			string sqlstr = "";

			
				// Any SortID other than "1" to "6", or a null one, leaves sqlstr empty and applies
				// no ORDER BY.
				if (SortID != null)
				{
					if (SortID.ToString().Trim() == "1")
					{
						// Qty, Total and Price are varchar here, so the sort uses the sums behind them;
						// as text "10" would sort before "9". Total and Price sort as 0 where they show '0'.
						sqlstr = " order by Sum(GS.Qty) desc ";
					}
					else if (SortID.ToString().Trim() == "2")
					{
						sqlstr = " order by Sum(GS.Qty) asc  ";
					}
					else if (SortID.ToString().Trim() == "3")
					{
						// The cast to int truncates, so a summed quantity such as 0.5 or -0.4
						// counts as zero here. The same guard keeps Sum(Total)/Sum(GS.Qty) from
						// dividing by zero.
						sqlstr = " order by case when Cast(Sum(GS.Qty) AS int)=0 then 0 else Sum(Total) end desc  ";
					}
					else if (SortID.ToString().Trim() == "4")
					{
						sqlstr = " order by case when Cast(Sum(GS.Qty) AS int)=0 then 0 else Sum(Total) end asc  ";
					}
					else if (SortID.ToString().Trim() == "5")
					{
						sqlstr = " order by case when Cast(Sum(GS.Qty) AS int)=0 then 0 else Sum(Total)/Sum(GS.Qty) end desc  ";
					}
					else if (SortID.ToString().Trim() == "6")
					{
						sqlstr = " order by case when Cast(Sum(GS.Qty) AS int)=0 then 0 else Sum(Total)/Sum(GS.Qty) end asc  ";
					}
				}
				sbTemp.Append(@"Select   P.TypeID as PTypeID_,P.FullName as PTypeName, P.Standard PStandard  , P.Type  PType,  s.TypeID as KTypeID_,s.FullName as KTypeName,    ");
				sbTemp.Append(@"p.Unit1 as Unit,   CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
				// Price is Sum(Total)/Sum(GS.Qty), so 300 over 4 gives "75.00". When the truncated
				// quantity is 0, both Price and Total come out as the text '0'.
				sbTemp.Append(@" ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,     CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN  '0' else    ");
				sbTemp.Append(@"CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty) THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))   ");
				sbTemp.Append(@" ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END end as Price,   CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN    ");
				sbTemp.Append(@" '0' else  CASE WHEN Cast(Sum(Total) as int)=Sum(Total) THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)  ");
				sbTemp.Append(@"  as decimal(18,2)) as varchar(20)) END end  as Total    From PType P,Stock S  ,GoodsStocks GS where    ");
				sbTemp.Append(@" GS.PTypeID=P.TypeID and GS.KTypeID=s.TypeID And P.Deleted='0'   ");
				// A PType whose sonnum is '0' must match PTypeID_ exactly, while one with another
				// sonnum matches by prefix. An empty KTypeID_ becomes LIKE '%' and does not narrow
				// the KTypeID.
				sbTemp.Append(@"and ((GS.PTypeID ='"+PTypeID_+@"' and P.sonnum='0')  Or (GS.PTypeID Like '"+PTypeID_+@"%' and P.sonnum<>'0')) and GS.KTypeID Like '"+KTypeID_+@"%'  ");
				// GS.Qty is in the GROUP BY, so stock rows of one product and Stock row with
				// different quantities, say 5 and 3, stay as two output rows. The sort clause is
				// appended last.
				sbTemp.Append(@" Group By P.TypeID,s.TypeID,s.FullName,P.FullName,p.Unit1,P.standard , P.Type ,GS.Qty  "+sqlstr);
            
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbTemp.ToString(), dt);
		}

		/// <summary>
		/// Builds one row of stock quantity and value, then attaches an account total and summed AR
		/// and AP totals as string columns. Each query is narrowed by the login's permission
		/// members unless Loginid is "00000".
		/// </summary>
		public override System.Data.DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
		{
			Loginid = EscapeSqlLiteral(Loginid);
			KTypeID_ = EscapeSqlLiteral(KTypeID_);

			DataTable dtTemp = new DataTable();
			StringBuilder sbTemp = new StringBuilder();
			string strWhereTemp = "";
			string sTemp = "";
			string sJoin = "";
		
			// Loginid "00000", or KNum "1", gives no restriction. Otherwise stock rows must appear
			// in Belrator_KRight for this login, and when PNum is not "1" the product must also
			// appear in Belrator_PRight. With PNum "0" and KNum "1", no product restriction
			// applies.
			if (Loginid == "00000")
			{
				sJoin = " stock, GoodsStocks GS where ";
			}
			else
			{
                if (PNum == "1")
				{
                    if (KNum == "1")
                    {
                        sJoin = " stock, GoodsStocks GS where ";
                    }
                    else
                    {
                        sJoin = " stock,  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "' where ";
                    }
				}
				else
				{

                    if (KNum == "1")
                    {

                        sJoin = " stock, GoodsStocks GS where ";
                    }
                    else
                    {

                        sJoin = "  stock,  GoodsStocks GS inner join  Belrator_KRight W on w.RightID=GS.KtypeId and w.Etypeid='" + Loginid + "'";
                        sJoin += "  inner join Belrator_PRight wp on    GS.PtypeId=wp.RightID  and wp.Etypeid='" + Loginid + "' where ";
                    }
				}
			}
			// An empty KTypeID_ adds no KtypeId filter at all.
			if (KTypeID_.ToString() != "")
			{
				sTemp = " and KtypeId like '"+KTypeID_+"%' ";
			}

            // The "1=1" lets sJoin end with "where" and every following condition start with
            // "and". SUM without GROUP BY returns exactly one row, holding NULLs when nothing
            // matches, so dtTemp has a row to receive the columns added next.
            sbTemp.Append(" select SUM(Qty) qty,sum(Total) Total from   " + sJoin + "  1=1 and stock.typeId=GS.KtypeId   "+sTemp+strWhereTemp);
			dtTemp = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sbTemp.ToString()).Tables[0];

			if (!dtTemp.Columns.Contains("AccountTotal"))
			{
				dtTemp.Columns.Add("AccountTotal",typeof(string));
			}
			sbTemp = new StringBuilder();
			sTemp = "";
			sJoin = "";
			// The same rule applies to accounts. "00000" or ANum "1" reads every atype row;
			// otherwise only rows whose NID appears in Belrator_ARight for the login are read.
			if (Loginid == "00000")
			{
				sJoin = " atype A     ";
			}
			else if (ANum == "1")
			{
				sJoin = "  atype A     ";
			}
			else
			{
				sJoin = "  atype  A inner join  Belrator_ARight W on w.RightID=A.NID and w.Etypeid='"+Loginid+"'    ";
			}
			// Sums AType_Total.Total over leaf account types (SonNum '0') under the two TypeID
			// prefixes. The result is one value, which is NULL if nothing matched.
			sbTemp.Append(@"   SELECT sum(AT.Total)   From   "+sJoin+@"   LEFT JOIN AType_Total AT ON A.TypeID=AT.ATypeID WHERE (TypeID LIKE '0000100003%' OR TypeID  LIKE '0000100004%') AND A.SonNum='0'  ");
			DataTable dtTemp1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sbTemp.ToString()).Tables[0];
			if (dtTemp1.Rows.Count > 0)
			{
				foreach (DataRow dr in dtTemp.Rows)
				{
					// Copies the account sum into the stock row; a NULL sum becomes empty text
					// through ToString.
					dr["AccountTotal"] = dtTemp1.Rows[0][0].ToString();
				}
			}


			if (!dtTemp.Columns.Contains("ARTotal"))
			{
				dtTemp.Columns.Add("ARTotal",typeof(string));
			}
			if (!dtTemp.Columns.Contains("APTotal"))
			{
				dtTemp.Columns.Add("APTotal",typeof(string));
			}
			sbTemp = new StringBuilder();
			sTemp = "";
			sJoin = "";
			// For BTypes, "00000" or BNum "1" reads all rows. Otherwise the left join to
			// Belrator_BRight plus the Etypeid test added to the WHERE keeps only BTypes that have
			// a right row for this login.
			if (Loginid == "00000")
			{
				sJoin = "  BType B   ";
			}
			else if (BNum == "1")
			{
				sJoin = "   BType B   ";
			}
			else
			{
				sJoin = "   BType B  left join  Belrator_BRight W on w.RightID=B.typeId     ";
				sTemp = " and w.Etypeid='"+Loginid+"' ";
			}
			// A NULL total in BB fails the int comparison and falls to the ELSE branch, where
			// IsNull makes it "0.00". That way no NULL reaches the C# sums below.
			sbTemp.Append(@"     Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal  ");
			sbTemp.Append(@"    THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))      ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20))   ");
			sbTemp.Append(@"    END as ARTotal ,     CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))     ");
			sbTemp.Append(@"     ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal     From "+sJoin+@"  Left Join (     ");
			// Len('00000') is 5, so totals are grouped by the first five characters of BTypeID and
			// joined to the top-level BType with that ID. With strWhereTemp empty the LIKE is '%',
			// which takes every non-NULL BTypeID. The outer WHERE keeps BTypes whose ParID is
			// '00000', plus '00000' itself when it has no children.
			sbTemp.Append(@"      Select SubString(BTypeID,1,Len('00000')+0) as TypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal    ");
			sbTemp.Append(@"      From BType_ArApTotal  where  BTypeID Like '%" + strWhereTemp + @"' Group By SubString(BTypeID,1,Len('00000')+0) ) BB On BB.TypeID=B.TypeID   ");
			sbTemp.Append(@"     Where B.Deleted='0' and (B.ParID ='00000'  Or (B.TypeID='00000'  and B.sonnum='0'))   "+sTemp);
			   
			DataTable dtTemp2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sbTemp.ToString()).Tables[0];
			  
			if (dtTemp2.Rows.Count > 0)
			{
				decimal arSum = 0, apSum = 0;
				foreach (DataRow r in dtTemp2.Rows)
				{
					// The text totals are parsed with the invariant culture, which matches the '.'
					// decimal point the SQL writes. For example, "1200.50" and "-300.00" add up to
					// 900.50.
					arSum += Convert.ToDecimal(r["ARTotal"], System.Globalization.CultureInfo.InvariantCulture);
					apSum += Convert.ToDecimal(r["APTotal"], System.Globalization.CultureInfo.InvariantCulture);
				}
				// The sums go into every dtTemp row as invariant-culture text. If no BType row
				// came back, ARTotal and APTotal stay NULL.
				foreach (DataRow dr in dtTemp.Rows)
				{
					dr["ARTotal"] = arSum.ToString(System.Globalization.CultureInfo.InvariantCulture);
					dr["APTotal"] = apSum.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
			}

            
			return dtTemp;
		}

		/// <summary>
		/// Returns the non-deleted Stock rows other than '00000' whose updatetag exceeds strWhere,
		/// with columns renamed for the caller.
		/// </summary>
		public override System.Data.DataTable GetStockCYList(string DbName, string strWhere)
		{
			strWhere = EscapeSqlLiteral(strWhere);

			DataTable dt = new DataTable();
			StringBuilder sbTemp = new StringBuilder();
			
			// strWhere is compared against updatetag as a quoted value. Passing the largest
			// IxveRixMaxNumber from an earlier result returns only rows with a higher tag.
			sbTemp.Append(@" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,updatetag IxveRixMaxNumber,rec RowIndex  From Stock Where TypeID<>'00000' and deleted='0' and updatetag>'" + strWhere + "'" );
            
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbTemp.ToString(), dt);
		}
	}
}
