/*
 * Builds SQL text by string concatenation and runs it through
 * DBManager.SQLDBManger.getDbHelper(DbName), returning DataTables or an id string. It covers a
 * store operating statistics report (GetListFZ), customer registration with audit, location and
 * line follow-ups (AddBtype), a price lookup, a product image fetched as base64, and incremental
 * sync lists that return rows whose updatetag exceeds a caller-supplied mark. Caller text is
 * spliced into SQL only through EscapeSql, SqlValue and SqlValueList at the end. GetListFZ needs
 * getUserPower to fill the shared PNum, KNum, BNum and related fields before its permission joins
 * are built.
 */
using System.Data;
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
 
namespace DBUtility.PhoneInterface
{
	partial class FZNetII66:BasePhoneInterface
	{
		/// <summary>
		/// 门店经营统计表
		/// </summary>
		/// <param name="DbName"></param>
		/// <param name="StartTime"></param>
		/// <param name="EndTime"></param>
		/// <param name="type"></param>
		/// <param name="dt"></param>
		/// <param name="dts"></param>
		/// <returns></returns>
		// <param name="editionname"></param> 版本名称(带有F)
		// <param name="stypeid"></param>    部门ID
		// <param name="StartTime"></param>  开始时间
		// <param name="EndTime"></param>    结束时间
		public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
		{
			// getUserPower fills the permission flags passed by ref. Below, a value of "1" in
			// PNum, KNum or BNum means no join or filter is added for that dimension; any other
			// value limits rows to this login's rights.
			getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// Overwrites whatever getUserPower wrote into ENum.
			ENum = "1";

			// r gathers extra JOIN clauses and r1 gathers the matching AND conditions. All three
			// report queries append both, so every query gets the same permission limits.
			String r = "";  
			String r1 = "";  
			String r2 = "";  
			if (PNum == "1")
			{
				r += "  ";
			}
			else
			{
				// Assignment rather than append works because this is the first block and r is
				// still empty. The WHERE test on wp.Etypeid in r1 drops the NULL rows of this left
				// join, so it acts like an inner join on Belrator_PRight.
				r = "  left join Belrator_PRight wp on wp.RightID=a.PtypeId    ";
				r1 = " and wp.Etypeid='" + EscapeSql(LoginID) + "'   ";

			}
			if (KNum == "1")
			{
				r += "  ";
			}
			else
			{
				// Same pattern for the stock id through Belrator_kRight. Example: PNum "1", KNum
				// "0" and BNum "0" leave r holding the kRight and bRight joins and r1 holding two
				// Etypeid conditions.
				r += "  left join Belrator_kRight wk on wk.RightID=a.ktypeId     ";
				r1 = r1 + " and wk.Etypeid='" + EscapeSql(LoginID) + "'   ";
			}
			if (BNum == "1")
			{
				r += "  ";
			}
			else
			{
				// Same pattern for the btype id through Belrator_bRight.
				r += "  left join Belrator_bRight wb on wb.RightID=a.btypeId     ";
				 r1 = r1 + " and wb.Etypeid='" + EscapeSql(LoginID) + "'   ";
			}

			string str = "";
			// Both branches build the same inclusive date range, so type does not change the SQL.
			if (type == "1")
			{ 
				// The dates go into quoted literals after EscapeSql, so they are compared in
				// whatever form the caller sends.
				str = " AND a.Date>='" + EscapeSql(StartTime) + "' AND a.DATE<='" + EscapeSql(EndTime) + "'";
			}
			else
			{
				str = " AND a.Date>='" + EscapeSql(StartTime) + "' AND a.DATE<='" + EscapeSql(EndTime) + "'";
			}

            // An empty stypeid skips the branch filter. A null stypeid passes this test, and
            // SqlValueList then throws a NullReferenceException on Split.
            if (stypeid != "")
            {
                // SqlValueList keeps already-quoted items and quotes non-numeric ones. For
                // example, "'00001', 7" becomes "'00001',7".
                str = str + " and a.branchid in(" + SqlValueList(stypeid) + ") ";
            }

            StringBuilder sb = new StringBuilder();
           // First query: the distinct accounts (AtypeId with Atype FullName) that have any
           // nonzero category amount in the range. It fills atypeDt, which pairs with the per-day
           // rows in dts.
           sb.Append(" SELECT p.AtypeId,a.FullName FROM  ");
            // The inner select splits each dlya row into twelve columns. Sales-side types are 11,
            // 24, or 12 with b.total >= 0. Return-side types are 13, 45, or 12 with b.total < 0.
            sb.Append(" (select  b.KtypeId  ,a.date,a.AtypeId, a.BranchId, ");
            // Each rule checks left(comment,7) against 'zfbpay_' and left(comment,6) against
            // 'wxpay_', so each length must match its prefix if a prefix changes. A NULL comment
            // is read as empty, so that row still reaches xjSum or yhSum.
            sb.Append(" (case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0))  and a.atypeid like '0000100003%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as xjSum, ");
            // yhSum uses the same test as xjSum but for atypeid prefix 0000100004.
            sb.Append("\t(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0))  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as yhSum,   ");
            // djqSum uses "not return-side" rather than a list of sale types. Any other vchtype,
            // for example 34, counts here.
            sb.Append(" (case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '000040000300006' then a.total else 0 end ) as djqSum, ");
            // czkSum is the negated total, while ReturnczkSum is left unnegated, so this category
            // enters every net with the opposite sign to the others.
            sb.Append("  -(case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '0000299999' then a.total else 0 end \t) as czkSum,   ");
            // zfbSum and wxSum have no vchtype test and no isnull. A NULL comment makes left()
            // NULL, the comparison fails, and the row gives 0.
            sb.Append("  (case when   (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as zfbSum,   ");
            sb.Append(" (case when  (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,6) = 'wxpay_' then a.total else 0 end ) as wxSum  , ");
            // The return columns are negated totals, so in a net such as xjSum - ReturnxjSum a
            // negative return total is added back in.
            sb.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid like '0000100003%'and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnxjSum, ");
            sb.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnyhSum, ");
            sb.Append(" -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid = '000040000300006' then a.total else 0 end ) as ReturndjqSum, ");
            sb.Append(" \t(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )   and a.atypeid = '0000299999' then a.total else 0 end ) as ReturnczkSum, ");
            sb.Append(" \t-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))   and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as ReturnzfbSum, ");
            sb.Append(" \t-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))    and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,6) = 'wxpay_'  then a.total else 0 end ) as ReturnwxSum ");
            // dlyndx supplies b.total, b.KtypeId and b.EtypeId for each row. The permission joins
            // in r refer to alias a, which here is dlya.
            sb.Append(" from dlya a   join dlyndx b on a.vchcode =b.vchcode " + r);
            // "1=1" lets str and r1 be appended as they are, each starting with AND.
            sb.Append("      where  1=1    " + str + r1);
            sb.Append(" and exists(select 1  from dbo.Employee FilterE  where b.EtypeId = FilterE.TypeId)    ");
            sb.Append(" AND EXISTS(SELECT 1 FROM dbo.VchType vt WHERE vt.vchtype = a.vchtype) AND b.KtypeId!='' ) p  ");
            // The outer alias a is Atype, not the inner dlya a, and it joins on both BranchId and
            // TypeID.
            sb.Append(" INNER JOIN Atype a ON p.BranchId=a.BranchID AND p.AtypeId=a.TypeID  ");
            // Keeps a row when any of the twelve columns is nonzero; rows with all zeros are
            // excluded.
            sb.Append("   WHERE    p.xjSum <> 0  OR p.yhSum<>0   OR p.djqSum<>0  OR p.czkSum<>0 OR p.zfbSum<>0 OR p.wxSum<>0 ");
            sb.Append("   OR p.ReturnxjSum <> 0  OR p.ReturnyhSum<>0   OR p.ReturndjqSum<>0  OR p.ReturnczkSum<>0 OR p.ReturnzfbSum<>0 OR p.ReturnwxSum<>0   ");
            // Grouping collapses the rows to one per account, giving the distinct list.
            sb.Append(" group by p.AtypeId,a.FullName ");
            // sql_table receives atypeDt and its result is assigned back, so the caller's ref
            // variable holds the returned table.
            atypeDt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), atypeDt);

            // Second query: the same subquery and filters, grouped by date, KtypeId and AtypeId
            // into one total per group, stored in dts.
            sb = new StringBuilder();
            // total adds the nets of every category for a date/KtypeId/AtypeId group.
            sb.Append("\tSELECT p.KtypeId,p.Date,p.AtypeId,a.FullName,  SUM(xjSum-ReturnxjSum)     ");
            // Example for one account: a sale row of 100 and a return row of -30 give xjSum 100
            // and ReturnxjSum 30, so the net is 70.
            sb.Append("\t+ SUM(yhSum-ReturnyhSum)     ");
            sb.Append("\t+ SUM(djqSum-ReturndjqSum)     ");
            // Example for account 0000299999: sale 100 and return -30 give czkSum -100 and
            // ReturnczkSum -30, so the net is -70.
            sb.Append("\t+ SUM(czkSum-ReturnczkSum)     ");
            sb.Append("\t+ SUM(zfbSum-ReturnzfbSum)    ");
            sb.Append("\t+ SUM(wxSum-ReturnwxSum)  AS total     ");
            sb.Append("\tFROM (select  b.KtypeId  ,a.date,a.AtypeId, a.BranchId,    ");
            // These case expressions repeat the first query. A change here must be mirrored there,
            // or atypeDt and dts will disagree on which accounts appear.
            sb.Append("\t(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0))  and a.atypeid like '0000100003%' and left(isnull(a.comment,''),7) <> 'zfbpay_'   ");
            sb.Append("\t  and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as xjSum,    ");
            sb.Append("\t(case when (a.vchtype in(11,24) or (a.vchtype =12 and b.total >= 0))  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as yhSum,   ");
            sb.Append(" (case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '000040000300006' then a.total else 0 end ) as djqSum, ");
            sb.Append("  -(case when not (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0)) and a.atypeid = '0000299999' then a.total else 0 end \t) as czkSum,   ");
            sb.Append("  (case when   (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as zfbSum,   ");
            sb.Append(" (case when  (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,6) = 'wxpay_' then a.total else 0 end ) as wxSum  , ");
            sb.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid like '0000100003%'and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnxjSum, ");
            sb.Append("  -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid like '0000100004%' and left(isnull(a.comment,''),7) <> 'zfbpay_' and left(isnull(a.comment,''),6) <> 'wxpay_' then a.total else 0 end ) as ReturnyhSum, ");
            sb.Append(" -(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )  and a.atypeid = '000040000300006' then a.total else 0 end ) as ReturndjqSum, ");
            sb.Append(" \t(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0) )   and a.atypeid = '0000299999' then a.total else 0 end ) as ReturnczkSum, ");
            sb.Append(" \t-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))   and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,7) = 'zfbpay_'  then a.total else 0 end ) as ReturnzfbSum, ");
            sb.Append(" \t-(case when (a.vchtype in(13,45) or (a.vchtype =12 and b.total < 0))    and (a.atypeid like '0000100003%' or a.atypeid like '0000100004%' ) and left(a.comment,6) = 'wxpay_'  then a.total else 0 end ) as ReturnwxSum ");
            sb.Append(" from dlya a  join dlyndx b on a.vchcode =b.vchcode  " + r);
            sb.Append("      where  1=1  " + str + r1);
            sb.Append(" and exists(select 1  from dbo.Employee FilterE  where b.EtypeId = FilterE.TypeId)    ");
            sb.Append(" AND EXISTS(SELECT 1 FROM dbo.VchType vt WHERE vt.vchtype = a.vchtype) AND b.KtypeId!=''  ) p  ");
            sb.Append(" INNER JOIN Atype a ON p.BranchId=a.BranchID AND p.AtypeId=a.TypeID  ");
            sb.Append("   WHERE    p.xjSum <> 0  OR p.yhSum<>0   OR p.djqSum<>0  OR p.czkSum<>0 OR p.zfbSum<>0 OR p.wxSum<>0 ");
            sb.Append("   OR p.ReturnxjSum <> 0  OR p.ReturnyhSum<>0   OR p.ReturndjqSum<>0  OR p.ReturnczkSum<>0 OR p.ReturnzfbSum<>0 OR p.ReturnwxSum<>0   ");
            sb.Append(" \tgroup by p.date ,p.KtypeId ,p.AtypeId,a.FullName ");
            // dts is filled the same way as atypeDt and handed back through the ref parameter.
            dts = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dts);

            sb = new StringBuilder();


            // Third query: per date and stock id, quantities and totals for purchases, sales and
            // both kinds of return from DlyData. abs makes every column positive whatever the
            // stored sign.
            sb.Append("   SELECT A.Date BillDate,A.KtypeId KtypeID,stock.FullName KtypeName  ,SUM(abs(A.SALEQYT)) saleqty ,SUM(abs(A.SALETOTAL)) saletotal,  ");
            sb.Append(" SUM(abs(A.JINQYT)) purchaseqty,SUM(abs(A.JINTOTAL)) purchasetotal,sum(abs(A.saletuiqty)) saletuiqty,sum(abs(a.saletuitotal)) saletuitotal, ");
            sb.Append(" sum(abs(A.purtuiqty))  purchasetuiqty,sum(abs(a.purtuitotal))  purchasetuitotal, ");
			// TrueTotal is the sale amount minus the sale return amount. Example: saletotal 500
			// and saletuitotal 80 give 420.
			sb.Append(" SUM(abs(A.SALETOTAL))-sum(abs(A.saletuitotal))  TrueTotal ");
            sb.Append(" From ");
            sb.Append(" ( ");
            // Each UNION branch fills one pair of columns and puts '0' in the rest. UNION matches
            // columns by position, so all four branches must keep this column order.
            sb.Append(" SELECT DATE,KtypeId,SUM(Qty) JINQYT,SUM(Tax_total) JINTOTAL,'0' SALEQYT,'0' SALETOTAL,'0' saletuiqty, '0' saletuitotal,'0' purtuiqty, '0' purtuitotal  FROM ");
            // Purchases are vchtype 34, or vchtype 6 with Usedtype '1'. DlyData is aliased a so
            // the permission joins and date filter resolve against its columns.
            sb.Append("  DlyData a " + r + "  WHERE  (Vchtype='34'  or (Vchtype='6' and Usedtype='1' ))      " + str + r1);
            sb.Append(" GROUP BY  DATE,KtypeId ");
            sb.Append(" UNION ");
            sb.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL,SUM(Qty) SALEQYT,SUM(Tax_total) SALETOTAL,'0' saletuiqty, '0' saletuitotal,'0' purtuiqty, '0' purtuitotal ");
            // Sales are vchtype 11, vchtype 24 with Usedtype '2', or vchtype 12.
            sb.Append(" FROM DlyData a " + r + " WHERE (Vchtype='11'      OR (vchtype='24'   and Usedtype='2'  )   or Vchtype='12'     )        " + str + r1);
            sb.Append(" GROUP BY  DATE,KtypeId ");
            sb.Append(" UNION ");
            sb.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL, '0'  SALEQYT,'0' SALETOTAL,SUM(Qty) saletuiqty, SUM(Tax_total) saletuitotal ,'0' purtuiqty, '0' purtuitotal ");
            // Sale returns are vchtype 24 with Usedtype '1', or vchtype 45. Here r1 comes before
            // str, which does not change the AND result.
            sb.Append(" FROM DlyData a " + r + " WHERE ( (Vchtype='24' and Usedtype='1' )    or Vchtype='45'        )        " + r1 + str);
            sb.Append(" GROUP BY  DATE,KtypeId ");
            sb.Append(" UNION ");
            sb.Append(" SELECT DATE,KtypeId,'0' JINQYT,'0' JINTOTAL, '0'  SALEQYT,'0' SALETOTAL,'0' saletuiqty,  '0' saletuitotal ,SUM(Qty) purtuiqty, SUM(Tax_total) purtuitotal");
            // vchtype 6 is split by Usedtype. '1' counts as a purchase above, and anything else
            // counts here as a purchase return, with NULL treated as '0'.
            sb.Append(" FROM DlyData a " + r + " WHERE Vchtype='6' and isnull(Usedtype,'0')<>'1'      " + str + r1);
            sb.Append(" GROUP BY  DATE,KtypeId ");
            // The left join on stock keeps a stock id that has no stock row, with a NULL
            // KtypeName.
            sb.Append(" ) A  left join stock on stock.typeid=A.KtypeId Group BY A.Date,A.KtypeId,stock.FullName ");
            DataTable dt = new DataTable();
            dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
            // Only the stock table is returned; the account list and per-day totals reach the
            // caller through atypeDt and dts.
            return dt;
        }

        /// <summary>
		/// 	客户登记
        ///     <param name="editionname"></param> 版本名称(带有F)
		///		新增客户资料  新增客户资料登账  新增修改审核表
		///		<param name="DbName"></param>     数据库
        ///     <param name="Parid"></param>      父级ID 
        ///     <param name="UserCode"></param>   客户编码
        ///     <param name="FullName"></param>   客户名称
        ///     <param name="LinkTel1"></param>   固定电话
        ///     <param name="LinkMan1"></param>   联系人
        ///     <param name="LinkMobile1"></param>联系人电话
        ///     <param name="LinkComment1"></param>备注
        ///     <param name="UpdateReason"></param>修改原因
		/// </summary>
		public override string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName,
                                                 string TelAndAddress, string LinkMan1, string LinkMobile1,
                                                 string LinkTel1, string LinkComment1, string pricetype, string ETypeID,
                                                 string UpdateReason,string Image1,string Image2,string Image3,string Longitude,
												 string Latitude, string Distance, string LineID,string loginid,string GatherBTypeID
            )
		{
			// dic maps column names to values for the new customer and is passed with Parid to
			// sql_table_fz under the name FzInsertB. Most entries are fixed defaults rather than
			// caller input.
			Dictionary<string, object> dic = new Dictionary<string, object>();
			DataTable dt = new DataTable();
			dic["FullName"] = FullName;
			dic["UserCode"] = UserCode;
			dic["Name"] = FullName;
			// NamePy is derived from FullName by GetChineseSpell.Convert.
			dic["NamePy"] = GetChineseSpell.Convert(FullName);
			// TelAndAddress is stored as Address, LinkTel1 as Tel1 and LinkMobile1 as Tel2.
			dic["Address"] = TelAndAddress;
			dic["Tel1"] = LinkTel1;
			dic["Tel2"] = LinkMobile1;
			dic["netAddress"] = string.Empty;
			dic["Email"] = string.Empty;
			dic["FaxNo"] = string.Empty;
			dic["PostCode"] = string.Empty;
			dic["Person"] = LinkMan1;
			dic["Bank"] = string.Empty;
			dic["Account"] = string.Empty;
			dic["BarterRate"] = "0";
			dic["BarterTerm"] = "0";
			dic["usertype"] = "0";
			dic["discount"] = "1";
			dic["CanChang"] = string.Empty;
			dic["IniChang"] = "0";
			dic["TaxNo"] = "";
			dic["Comment"] = LinkComment1;
			dic["PriceChoose"] = "0";
			dic["LimitBrow"] = 0;
			dic["MarketDiscount"] = 0;
			dic["CheckAndAccept"] = 0;
			dic["ArUp"] = 0;
			dic["ApUp"] = 0;
			dic["ifSubstitute"] = 0;
			dic["DiscountChoose"] = 0;
			// 行标原来是大写 为了兼容需要特殊处理
			if (pricetype == "RetailPrice") pricetype = "LSSJ1";
			// After the mapping above, "RetailPrice" is stored as "LSSJ1". GetBTypeCYList maps
			// LSSJ1 back to RetailPrice when it reads the value.
			dic["BuyPricetype"] = pricetype;
			dic["SalePriceid"] = string.Empty;
			dic["discountid"] = string.Empty;
			dic["MarketDiscountID"] = string.Empty;
			dic["TaxRate"] = 0d;
			// Every customer registered here is given branch "00001", whatever the caller passes.
			dic["BranchID"] = "00001";
			dic["OpID"] = 0;
			dic["Days"] = 0;
			dic["InRate"] = 100;
			dic["OutRate"] = 100;
			dic["RateFlag"] = 0;

			dic["Custom1"] = "";
			dic["Custom2"] = "";
			dic["Custom3"] = "";
			dic["Custom4"] = "";
			dic["Custom5"] = "";
			dic["Stop"] = 0;


		    string btypeId = "";
		    // Copy() gives a table that is separate from the one the helper filled.
		    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_fz("FzInsertB", dt, dic, Parid).Copy();
			if (dt.Rows.Count > 0)
			{
				if (dt.Rows[0][0].ToString() == Parid) //父级不存在
				{
				    btypeId = "-1";
				}
				else
				{
				    // The new id is found by matching both UserCode and FullName. If no row comes
				    // back, btypeId stays "" and the follow-up steps below still run, because ""
				    // is not "-1".
				    btypeId = DBManager.SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + EscapeSql(UserCode) + "' and fullname='" + EscapeSql(FullName) + "' ", 0);
				}
			}
			// Any exception in the audit, location or line steps is swallowed, so the id is
			// returned even when those saves fail.
			try
			{
				// FZ版26号修改:当客户登记保存登账的时候，保存经纬度记录
				// 如果是新增客户  就判断客户信息是否已经存在审核表中 如果存在 修改  木有就新增审核
					
					if (btypeId != "-1")
					{
						// The existence check and the update go through the instance for
						// editionname, while the insert path below runs on this instance.
						// TelAndAddress is passed in two argument positions.
						BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
						if (phoneInterface.UpdateCustomerifexists(DbName, btypeId))
						{
							// 修改审核
							if (phoneInterface.UpdateCustomerupdate(DbName, btypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
							{
							}
						}
						else
						{
							//新增修改审核表
							UpdateCustomerinsertdatashenhe(DbName, "", btypeId, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
						}
				        // Only Longitude is checked before saving coordinates. A null Longitude
				        // throws here, and the empty catch absorbs it.
				        if (Longitude.ToString() != "")
				        {
				            savedata(DbName, btypeId, Longitude, Latitude);
				        }

                        if (!String.IsNullOrEmpty(LineID))
				        {
				            // Links the new customer to LineID only when one was given.
				            insertnewbtypeid(DbName, btypeId, LineID, loginid);
				        }
				    }
			}
			catch
			{
			}

			return btypeId;
		}

        /// <summary>
        /// 获取商品价格
        /// </summary>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="STYPEID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt = new DataTable();

			// Turns a comma list into a quoted IN list, escaping first so doubled quotes survive.
			// For example, "P1,P2" becomes "'P1','P2'", while spaces stay inside the quotes: "P1,
			// P2" becomes "'P1',' P2'".
			PTypeID = EscapeSql(PTypeID).Replace(",", "','");
			PTypeID= "'"+PTypeID+"'";

            // The left join on Belrator_PTypeUnits yields one row per unit, with saleprice scaled
            // by UnitRate. With no unit row, the product is NULL and ISNULL turns it into "0.00".
            // STYPEID is not used in the query.
            string sqlcmd = "  SELECT WPU.UnitID_, BtypeID AS BTypeID_,PtypeID AS PTypeID_ ,cast( buydiscount as decimal(18,2)) buydiscount,cast(salediscount  as decimal(18,4)) salediscount,   Cast(Cast(ISNULL(costprice,'0') as decimal(18,2)) as varchar(20))  as CostPrice,   Cast(Cast(ISNULL(saleprice*WPU.UnitRate,'0') as decimal(18,2)) as varchar(20))  AS SalePrice  FROM  PriceTrace  LEFT JOIN Belrator_PTypeUnits WPU ON  PriceTrace.Ptypeid=WPU.PTypeID_ WHERE    BtypeID='" + EscapeSql(BTypeID) + "' and  PtypeID in(" + PTypeID + ") ";

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sqlcmd.ToString(), dt);
        }

        /// <summary>
        /// 获取是否审核 
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Returns true for every caller; ETypeID_ is not read.
            return true;
        }

		public override string images(string DbName, string ptypeid)
        {
            string str = "";
            str = "SELECT Graph FROM PTypeGraph WHERE ptypeId = '" + EscapeSql(ptypeid) + "'";
            DataTable dt = new DataTable();
            // A failing query is swallowed and leaves dt empty, which leads to the "-1" result.
            try
            {
                 DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str, dt);
            }
            catch (Exception)
            {
            }
       
            if (dt.Rows.Count > 0)
            {
                // Returns the first row's Graph bytes as base64. A NULL Graph value fails the
                // byte[] cast and throws here.
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            return "-1";

        }

        /// <summary>
        /// 商品信息表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder mySb = new StringBuilder();
            // DISTINCT removes duplicate rows that the two left joins may produce. updatetag is
            // returned as IxveRixMaxNumber, the same column the filter compares with strWhere.
            mySb.Append(" Select DISTINCT p.TypeID as TypeID_,p.ParID,p.Leveal,p.Sonnum,p.Soncount,p.UserCode,rtrim(ltrim(p.BarCode)) as BarCode,p.FullName,p.Standard,  ");
            mySb.Append(" p.Type,p.Area,p.NamePy,p.Unit1,'0' as UseLifeDay,'' as PerMitNo,p.ColorIdList,p.SizeIdList,'0' as Preprice1,'0' as Preprice2,'0' as Preprice3,  ");
            mySb.Append(" RetailPrice,recprice AS BuyPrice,'0' AS MinSalePrice,p.Comment,wp.obligate2 AS Imagestr,P.Porder RowIndex, p.IssueDate,p.updatetag IxveRixMaxNumber,'' Vendor,'' HaveStandard,'' NoStandard,SizeGroupid,ColorGroupid ,p.btypeid1 BTypeID_,BarCodePlan.PlanDetail BarPlan  From  PType p LEFT join dbo.Belrator_PType wp  ");
            // Skips the root id '00000' and stopped or deleted products. strWhere goes through
            // SqlValue, so a number stays bare and other text is quoted.
            mySb.Append(" ON p.TypeID =wp.TypeID_  LEFT JOIN BarCodePlan ON  p.FormatID=BarCodePlan.PlanId where TypeID<>'00000' and stop='0' and deleted='0' AND p.updatetag>" + SqlValue(strWhere));
            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 经纬度
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder mySb = new StringBuilder();
            // Compares BType.xiwamaxnumber with strWhere and returns xiwamaxtime. The WHERE tests
            // on b columns drop rows where the left join found no BType row.
            mySb.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + SqlValue(strWhere));
            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }
        /// <summary>
        /// 往来单位表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder mySb = new StringBuilder();
            mySb.Append("  Select b.BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address as Area,tel1 as Tel,Person,tel2 as MoPhone,PostCode,taxno as TaxNumber,Account as BankAccount,");
            mySb.Append("  Bank as BankName,faxno as Fax,Email,NamePy,Case bb.PriceTypeid When 'LSSJ1' Then 'RetailPrice' ELSE bb.PriceTypeid   End  AS PriceType,Comment,ARTotal,APTotal,'0' AS ArApDate,'0' as IsClient ");
            // ZT is '2' for ids under 00001, '1' under 00002, and '3' otherwise, which among the
            // kept prefixes means 00006 and 00007.
            mySb.Append("  ,CASE WHEN typeid LIKE '00001%' THEN '2' WHEN typeid LIKE '00002%' THEN '1' ELSE  '3' END AS ZT ,0 ROWINDEX,Address,b.updatetag IxveRixMaxNumber,'' ETypeID,b.ARWarnUp ARLimit From BType b LEFT JOIN BtypeDistribute bb  ON b.TypeId=bb.BtypeId    where TypeID<>'00000' and (  TypeId LIKE '00001%' OR TypeId LIKE '00002%' ");
			// The parentheses keep the four prefix tests together, so deleted, stop and updatetag
			// apply to all of them.
			mySb.Append("  OR TypeId LIKE '00006%'OR TypeId LIKE '00007%') and deleted='0' and stop='0'  AND b.updatetag>  " + SqlValue(strWhere));
            DataTable dt = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

		/// <summary>
		///  账号表
		/// </summary>
		/// <param name="DbName"></param>
		/// <param name="strWhere"></param>
		/// <returns></returns>
		public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
			DataTable dt = new DataTable();
			string str = "";
			 // Returns every dealer user that is not stopped, not deleted and not SysType '8';
			 // strWhere is not used, so each call returns the full set.
			 str = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";
			 return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
		}
        /// <summary>
        /// 尺码组商品关系信息表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            // Returns the whole SizeGroupRelation table on every call; strWhere is not used.
            mySb.Append("   select sizegroupid,sizeid,rec  from SizeGroupRelation");
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 尺码组信息表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            // Incremental like the other lists: only size groups with updatetag above strWhere,
            // with updatetag returned as xiwamaxnumber.
            mySb.Append("  select sizegroupid,name,remark,  updatetag xiwamaxnumber from sizegroup where updatetag>"+SqlValue(strWhere));
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 颜色信息表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            // Same incremental filter on Color, with UpdateTag returned as xiwamaxnumber.
            mySb.Append("  Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,UpdateTag xiwamaxnumber From Color where updatetag>" + SqlValue(strWhere));
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 尺码信息表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            // Same incremental filter on SIZE.
            mySb.Append("  Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,  updatetag xiwamaxnumber From SIZE where updatetag>" + SqlValue(strWhere));
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 商品颜色尺码条码表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            mySb.Append("  select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, ");
            mySb.Append(" c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment");
            // The comma joins are inner joins, so a barcode whose color, size or product unit row
            // is missing is dropped. Each barcode repeats once per unit of its product.
            mySb.Append(" from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e ");
            mySb.Append(" where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID ");
            mySb.Append(" and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND A.updatetag>" + SqlValue(strWhere));
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// 商品单位关系表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder mySb = new StringBuilder();
            // Units are picked by their product's updatetag through a correlated subquery, so all
            // units of a changed product come back, not only changed units.
            mySb.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + SqlValue(strWhere) + ")");
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mySb.ToString(), dt);
        }

        /// <summary>
        /// Doubles single quotes, so O'Neil becomes O''Neil. null stays null, and concatenating it
        /// adds nothing to the SQL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns a trimmed number or hex literal bare, for example " 42 " gives 42 and "0x1F"
        /// gives 0x1F. Other text is quoted from the untrimmed value, so " abc " gives ' abc '.
        /// Empty or whitespace input gives "", which leaves nothing after the operator it follows.
        /// </summary>
        private static string SqlValue(string value)
        {
            if (value == null) return value;
            string v = value.Trim();
            if (v.Length == 0) return v;
            if (Regex.IsMatch(v, @"^[-+]?\d+(\.\d+)?$") || Regex.IsMatch(v, @"^0[xX][0-9A-Fa-f]+$"))
            {
                return v;
            }
            return "'" + EscapeSql(value) + "'";
        }

        private static string SqlValueList(string list)
        {
            // Works item by item on a comma split, so commas inside quoted values are split too.
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // An item already in quotes is unwrapped, its doubled quotes are undone, and
                    // it is escaped and quoted again. 'a''b' comes back unchanged, and a lone
                    // quote inside is doubled.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                    items[i] = "'" + EscapeSql(item) + "'";
                }
                else
                {
                    // Other items go through SqlValue. Example: "12, x" gives 12,'x', while an
                    // empty item between two commas stays empty.
                    items[i] = SqlValue(item);
                }
            }
            return string.Join(",", items);
        }
    }
}
