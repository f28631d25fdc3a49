/*
 * Builds and runs the SQL for five operating reports: account balance totals, sales per stock
 * location, an account ledger with an opening balance, ARTotal/APTotal balances per trading
 * partner, and sales per customer. Each method first calls getUserPower to load permission flags
 * for the user and passes its string arguments through EscapeSql. It then concatenates query
 * fragments and runs the text through SQLDBManger.getDbHelper(DbName).sql_table. Permissions
 * follow one pattern: the user ID "00000", or a flag equal to "1", leaves the query unrestricted;
 * otherwise a Belrator_*Right table is joined and filtered on Etypeid. Branch and location filters
 * accept comma-separated code prefixes, which become OR'ed LIKE tests.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class FZNetII66 : BasePhoneInterface
    {

        /// <summary>
        /// 销售汇总表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName,
            string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // getUserPower takes these by ref. Here ANum is the method's own parameter, so the
            // ANum tested below is whatever getUserPower leaves in it, not the caller's value.
            // PNum, BNum, KNum, SNum and ENum are the class's fields.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSql(STypeID_);
            UserID = EscapeSql(UserID);
            StringBuilder sbsql = new StringBuilder();
            string OrdBy = "";
            // SortID "3" sorts the summed total descending and "4" sorts it ascending. Any other
            // value, including null, leaves OrdBy empty, so the rows come back without an ORDER
            // BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    OrdBy = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrdBy = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string WhereCharge = "";
            string From = "";
            // User "00000" and users whose ANum is "1" get no rights join. Otherwise
            // Belrator_ARight is grouped to collapse duplicate rows and left-joined on the account
            // TypeID, and WhereCharge keeps only this user's rights. Because the WHERE tests
            // wa.Etypeid, the left join behaves as an inner join, and accounts without a matching
            // right drop out.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    From = "    ";
                }
                else
                {
                    From = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    WhereCharge = " and wa.Etypeid='" + UserID + "'  ";
                }
            }
            string ATypeName = "";
            DataTable dt;

            // An empty STypeID_ gives LIKE '%', which matches every non-null BranchID. A single
            // code becomes one prefix test. A list such as "01,02,03" becomes "And (a.BranchID
            // like '01%' or a.BranchID like '02%' or a.BranchID like '03%' )": the parenthesis
            // opens on the first item and closes on the last, so the ORs stay grouped under the
            // And. An empty item, as from "01,", adds LIKE '%'.
            if (STypeID_.ToString().Trim() == "")
            {
                ATypeName = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] NeedStoreCode = STypeID_.Split(',');
                if (NeedStoreCode.Length == 1)
                {
                    ATypeName = "  And a.BranchId like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < NeedStoreCode.Length; i++)
                    {
                        if (i == 0)
                        {
                            ATypeName = ATypeName + "  And (a.BranchID like '" + NeedStoreCode[i] + "%'  ";
                        }
                        else if (i == NeedStoreCode.Length - 1)
                        {
                            ATypeName = ATypeName + "  or a.BranchID like '" + NeedStoreCode[i] + "%' ) ";
                        }
                        else
                        {
                            ATypeName = ATypeName + "  or a.BranchID like '" + NeedStoreCode[i] + "%'  ";
                        }
                    }
                }
            }
            // Only leaf accounts (sonnum '0') under two fixed TypeID prefixes are summed. Each row
            // contributes ttl00 plus total, and ISNULL turns an empty sum into 0.
            sbsql.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            // Both CASE branches produce the same text, the sum cast to decimal(18,2) and then to
            // varchar. A sum of 1234.5 therefore comes back as the string "1234.50", not as a
            // number.
            sbsql.Append("CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            sbsql.Append("THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            sbsql.Append("ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            // From must follow "Atype A" directly because the rights join refers to alias A.
            // WhereCharge and the branch clause both start with "and", so they append to the fixed
            // conditions.
            sbsql.Append("END as Total From Atype A  " + From + "  where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )   " + ATypeName + WhereCharge);
            sbsql.Append("Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + OrdBy);

            dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);
        }


        /// <summary>
        /// 商品销售统计表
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
        /// <param name="j"></param>
        /// <returns></returns>
        public override DataTable GetKTypeSaleReport(string DbName,
            string SortID, string STypeID_, string BeginDate,
            string EndDate, string KTypeID_, string PTypeID_, string ETypeID,
            string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // Here BNum, KNum and ENum are method parameters, while PNum, SNum and ANum are
            // fields. The flags tested below therefore come partly from parameters that
            // getUserPower rewrites and partly from class state.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref this.ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSql(STypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            UserId = EscapeSql(UserId);

            DataTable dt = new DataTable();
            StringBuilder sbsql = new StringBuilder();

            string From = "";
            string From1 = "";
            // For the root location "00000", j becomes 0, so the grouping key
            // SubString(B.Ktypeid,1,len(KTypeID_)+j) is just the first five characters. For other
            // nodes j widens the key: KTypeID_ "00001" with j 5 cuts each Ktypeid to 10
            // characters, which are then matched against stock.TypeID.
            if (KTypeID_ == "00000")
            {
                j = 0;
            }

            string st = "";
            string WhereCharge1 = "";
            string WhereCharge2 = "";
            // Permission fragments go to three places. From joins Belrator_BRight onto Dlyndx A,
            // From1 joins Belrator_PRight onto DlyData B, and st joins Belrator_KRight onto the
            // outer stock table. Each join refers to an alias, so each is appended right after
            // that alias is declared. WhereCharge1 filters the inner subquery and WhereCharge2
            // filters the outer query.
            if (UserId == "00000")
            {
                From = "   ";
                WhereCharge1 = "   ";
            }
            else
            {
                if (PNum == "1")
                {
                    From = From + "   ";
                }
                else
                {
                    From1 = From1 + " left join Belrator_PRight W    on W.RightID=b.PtypeId  ";
                    WhereCharge1 = WhereCharge1 + " and w.Etypeid='" + UserId + "' ";
                }
                if (BNum == "1")
                {
                    From = From ?? "";
                }
                else
                {
                    From = From + "  left join Belrator_BRight wb ON  wb.RightID=a.BtypeId  ";
                    WhereCharge1 = WhereCharge1 + " and wb.Etypeid='" + UserId + "' ";
                }

                if (KNum == "1")
                {
                    st = st + "   ";
                }
                else
                {
                    st = st + " left join Belrator_KRight WK    on WK.RightID=stock.typeId  ";
                    WhereCharge2 = WhereCharge2 + " and WK.Etypeid='" + UserId + "' ";
                }
            }
            #region 1
            string KTypeName = "";
            // Same prefix and comma-list expansion as elsewhere, applied to b.BranchID on the
            // DlyData detail rows.
            if (STypeID_.ToString().Trim() == "")
            {
                KTypeName = "  And b.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] NeedStoreCode = STypeID_.Split(',');
                if (NeedStoreCode.Length == 1)
                {
                    KTypeName = "  And b.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < NeedStoreCode.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeName = KTypeName + "  And (b.BranchID like '" + NeedStoreCode[i] + "%'  ";
                        }
                        else if (i == NeedStoreCode.Length - 1)
                        {
                            KTypeName = KTypeName + "  or b.BranchID like '" + NeedStoreCode[i] + "%' ) ";
                        }
                        else
                        {
                            KTypeName = KTypeName + "  or b.BranchID like '" + NeedStoreCode[i] + "%'  ";
                        }
                    }
                }
            }
            string Num0 = "";
            // Because kk is left-joined, locations without sales have NULL Qty, and NULL<>'0' is
            // not true. Setting NotZreo to 1 therefore drops those rows as well as rows whose
            // sales net to zero.
            if (NotZreo == 1)
            {
                Num0 = " and kk.Qty<>'0'  ";
            }
            sbsql.Append("   SELECT stock.FullName kTypeName,STOCK.UserCode KTypeCode, stock.SonNum Sonnum,stock.ParID ParID, kk.KtypeID KTypeID_,");
            sbsql.Append(" CAST(kk.Qty AS DECIMAL(10,2)) Qty,CAST(kk.price AS DECIMAL(10,2)) Price,CAST(kk.Total  AS  DECIMAL(10,2) ) Total,");
            // NULLIF turns a zero Total into NULL, so MlRate becomes NULL instead of raising a
            // division error. A Total of 200 with MTotal 50 gives MlRate 25.00.
            sbsql.Append(" CAST(kk.MTotal AS DECIMAL(10,2) ) MTotal,cast(kk.MTotal/NULLIF(kk.Total,0)*100 as dec(18,2))   AS MlRate FROM  stock " + st + " LEFT JOIN (");
            // Qty and Total are the negated sums of the detail rows. MTotal is that negated
            // Tax_total plus the summed CostTotal. Price divides Tax_total by Qty only when Qty is
            // nonzero, and is '0' otherwise.
            sbsql.Append("    Select SubString(B.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")   AS KtypeID,     -Sum(B.Qty) as Qty,  ");
            sbsql.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Tax_total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            sbsql.Append("  -Sum(B.Tax_total) as Total,-Sum(B.Tax_total)+SUM(CostTotal) MTotal From Dlyndx A  " + From + " ");
            // Only vouchers with one of six fixed vchtype codes, RedOld 'F' and Draft '2' are
            // counted.
            sbsql.Append("    ,DlyData B " + From1 + "  where (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24' Or A.vchtype='222' or a.vchtype='224' )");
            sbsql.Append("    and A.RedOld='F' and A.Draft='2'   " + WhereCharge1);
            #endregion

            // Dlyndx and DlyData are comma-joined, so this vchcode equality is the condition that
            // ties each voucher header to its detail lines.
            sbsql.Append(" and A.vchcode=B.vchcode  ");
            sbsql.Append("   and   a.[date] >='" + BeginDate + "' AND a.[date] <=   '" + EndDate + "'  " + KTypeName);
            // The partner, product and employee arguments are prefix filters, and an empty
            // argument matches every non-null value.
            sbsql.Append("    AND a.BtypeId LIKE '" + BTypeID_ + "%' AND b.PtypeId LIKE '" + PTypeID_ + "%' AND b.EtypeId LIKE '" + ETypeID + "%'   ");
            sbsql.Append("  GROUP BY SubString(B.Ktypeid,1,len('" + KTypeID_ + "')+" + j + ")  )kk ON kk.KtypeID=stock.TypeID ");
            // Outer rows are the requested location itself when it is a leaf (sonnum 0), or else
            // its direct children by parid. Codes starting with 99999 are excluded. Locations
            // without sales still appear with NULL figures unless Num0 removes them.
            sbsql.Append(" WHERE  ((stock.typeid ='" + KTypeID_ + "' AND   stock.sonnum = 0 ) OR stock.parid ='" + KTypeID_ + "')  " + WhereCharge2);
            sbsql.Append("  AND (stock.typeid  NOT LIKE '99999%')  " + Num0);
            dt = SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// 科目明细查询
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="ATypeID_"></param>
        /// <returns></returns> 
        public override DataTable GetATypeTotalDetailList(string DbName,
            string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // The ANum tested below is the field this.ANum as getUserPower leaves it.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref this.ANum, ref SNum, ref ENum);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            STypeID_ = EscapeSql(STypeID_);
            ATypeID_ = EscapeSql(ATypeID_);
            UserID = EscapeSql(UserID);

            StringBuilder sbsql = new StringBuilder();
            string from = "";

            string CustomerID = "";
            // "00000" and ANum "1" both read DlyA without restriction. Otherwise from carries the
            // grouped Belrator_ARight join and CustomerID keeps only this user's rights. Both
            // queries reuse from and CustomerID, so the opening total and the detail rows see the
            // same account rows.
            if (UserID == "00000")
            {
                from = " DlyA    ";
            }
            else if (ANum == "1")
            {
                from = " DlyA    ";
            }
            else
            {
                from = " DlyA   left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on DlyA.atypeid=wa.RightID    ";
                CustomerID = "  and wa.Etypeid='" + UserID + "'  ";
            }
            // The first query computes the opening balance. It sums total for rows dated before
            // BeginDate whose branch is in the set FN_GetPowerRangeBCList returns for this user,
            // and gives 0 when nothing matches.
            sbsql.Append(" SELECT ISNULL(SUM(total), 0) total  ");
            sbsql.Append(" FROM   " + from);
            sbsql.Append(" WHERE   EXISTS ( SELECT 1 ");
            sbsql.Append("  FROM   FN_GetPowerRangeBCList('" + UserID + "', '00001') ");
            sbsql.Append("  WHERE  BranchID = dlya.branchid ) ");
            sbsql.Append("  AND [date] < '" + BeginDate + "' " + CustomerID);
            // LEFT(atypeid, LEN(x)) = x is a prefix match, so account "00002" also sums every
            // account whose code starts with "00002".
            sbsql.Append("  AND LEFT(atypeid,  LEN('" + ATypeID_ + "')) = '" + ATypeID_ + "' ");
            // The return value is discarded, so this result reaches the caller only through the
            // dtTotal it passed in by ref.
            SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dtTotal);

            // The second query returns the detail lines dated from BeginDate to EndDate inclusive.
            // It comma-joins DlyA lines (da), non-deleted accounts (a) and voucher headers (dn),
            // and adds voucher type, employee and partner names through left joins.
            sbsql = new StringBuilder();
            sbsql.Append(" SELECT dn.BtypeId BtypeID,dbo.Btype.FullName BfullName , ISNULL(dn.[summary], '') AS comment , dn.Number Number, dn.EtypeId EtypeID,Employee.FullName EfullName,  da.AtypeId AtypeID, a.[fullname] AfullName, da.[vchcode] Vchcode, da.[vchtype]  ");
            // Each amount is split by sign. A total of 45 gives Increase 45.00 and Reduce 0; a
            // total of -30 gives Increase 0 and Reduce 30.00. Total keeps the signed value.
            sbsql.Append(" BillTypeID,VchType.Name BillTypeName,cast( ISNULL(da.total, 0) AS decimal(10,2)) AS Total, CASE WHEN da.total > 0 THEN cast( ISNULL(da.total, 0) AS decimal(10,2)) ");
            sbsql.Append("       ELSE 0 END AS Increase,CASE WHEN da.total < 0 THEN ABS(cast( ISNULL(da.total, 0) AS decimal(10,2)))   ELSE 0  END AS Reduce, da.[date], ");
            sbsql.Append("     ISNULL(dn.[number], '') AS number, dn.redold, da.redword,convert(varchar(10),dn.AccountTime,120)  Date ");
            sbsql.Append("  FROM    ( SELECT * FROM      atype  WHERE     [deleted] <> 1 ) a, ");
            sbsql.Append("          ( SELECT * FROM      " + from + "  WHERE     Date <= '" + EndDate + "' AND Date >= '" + BeginDate + "' " + CustomerID);
            sbsql.Append("                     AND (atypeid='0000299999'  OR  atypeid<>'0000299999') ) da LEFT JOIN dbo.VchType ON da.VchType=VchType.VchType, ");
            sbsql.Append("         ( SELECT    *  FROM      DlyNdx WHERE     Date <= '" + EndDate + "' AND Date >= '" + BeginDate + "') dn LEFT JOIN  dbo.Employee ON  ");
            sbsql.Append("         dn.EtypeId=dbo.Employee.TypeId LEFT JOIN btype ON dbo.Btype.TypeId=dn.BtypeId ");
            sbsql.Append("  WHERE   LEFT(da.[atypeId], LEN('" + ATypeID_ + "')) LIKE '" + ATypeID_ + "' ");
            // A line must match its account on both typeid and BranchID, lines with an empty
            // UsedType are dropped, and the branch must exist in Branch and start with STypeID_.
            // Unlike the report methods, this one uses STypeID_ as a single prefix and does not
            // split it on commas.
            sbsql.Append("          AND da.[vchcode] = dn.[vchcode] ");
            sbsql.Append("         AND a.[typeid] = da.[atypeid] ");
            sbsql.Append("         AND a.BranchID = da.BranchId  AND da.UsedType!='' ");
            sbsql.Append("         AND a.BranchID IN (SELECT Branchid FROM dbo.Branch) AND a.BranchID LIKE '" + STypeID_ + "%' ");
            // Rows are ordered by line date and then by the header's AccountTime.
            sbsql.Append(" ORDER BY da.date,dn.AccountTime ");
            DataTable dt = new DataTable();

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);

            return dt;
        }

        /// <summary>
        /// 往来汇总表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="BNum"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalReport(string DbName,
            string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is the parameter here, while PNum, KNum, ANum, SNum and ENum are fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref this.KNum, ref this.ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSql(STypeID_);
            BTypeID_ = EscapeSql(BTypeID_);
            UserId = EscapeSql(UserId);

            DataTable dt = new DataTable();
            StringBuilder sbsql = new StringBuilder();
            string From = "";
            string Where = "";
            string UserWhere = "";
            // Where must end ready for a predicate, because " BR.BtypeID Like '%'" follows it.
            // Unrestricted it is " where "; restricted it joins Belrator_BRight to BranchBtype and
            // ends with "and ". In the restricted case the outer From also starts at
            // Belrator_BRight and UserWhere limits it to this user, so partners are filtered both
            // in the aggregate and in the outer list.
            if (UserId == "00000")
            {
                From = " BType B ";
                Where = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    From = " BType B ";
                    Where = " where ";
                }
                else
                {
                    From = " Belrator_BRight w left join BType B on w.RightID=b.TypeId ";
                    UserWhere = "  and w.Etypeid='" + UserId + "'    ";
                    Where = "  left join Belrator_BRight w on w.RightID=BR.BTypeID  where    w.Etypeid='" + UserId + "' and  ";
                }
            }

            #region 1
            string BTypeName = "";
            // Same comma-list expansion, applied to BR.BranchId on BranchBtype.
            if (STypeID_.ToString().Trim() == "")
            {
                BTypeName = "  And BR.BranchId like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] NeedStoreCode = STypeID_.Split(',');
                if (NeedStoreCode.Length == 1)
                {
                    BTypeName = "  And BR.BranchId like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < NeedStoreCode.Length; i++)
                    {
                        if (i == 0)
                        {
                            BTypeName = BTypeName + "  And (BR.BranchId like '" + NeedStoreCode[i] + "%'  ";
                        }
                        else if (i == NeedStoreCode.Length - 1)
                        {
                            BTypeName = BTypeName + "  or BR.BranchId like '" + NeedStoreCode[i] + "%' ) ";
                        }
                        else
                        {
                            BTypeName = BTypeName + "  or BR.BranchId like '" + NeedStoreCode[i] + "%'  ";
                        }
                    }
                }
            }

            #endregion
            sbsql.Append("  Select distinct B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName, ");
            // For UserType '2', ARTotal is shown as ARTotal minus APTotal with NULLs counted as 0;
            // ARTotal 500 and APTotal 120 give "380.00". For UserType '1', APTotal is shown as
            // APTotal minus ARTotal. Other partners get the raw aggregate as a two-decimal string.
            sbsql.Append(" case when b.UserType='2' then  Cast(Cast(((IsNull(bb.ArTotal, 0)) - (IsNull(BB.ApTotal, 0)) ) as decimal(18,2)) as varchar(20))   else ");

            sbsql.Append(" CASE WHEN Cast(BB.ARTotal-(case when Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))='0.00' then BB.APTotal end) as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))   ");
            sbsql.Append(" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END  end  as ARTotal , ");
            sbsql.Append("  case when b.UserType='1' then     Cast(Cast(((IsNull(bb.APTotal, 0)) - (IsNull(BB.ARTotal, 0))) as decimal(18,2)) as varchar(20))   else ");
            sbsql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))  ");
            sbsql.Append("   ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  end APTotal  ,YPTotal, YRTotal    ");
            sbsql.Append(" From " + From + " ,(");
            // ARTotal and APTotal are reduced by deposit and prepayment, which are also returned
            // separately as YRTotal and YPTotal. Rows are grouped by the first Len(BTypeID_)+j
            // characters of BtypeID: "00001" with j 5 gives a 10-character key, compared against
            // B.TypeID.
            sbsql.Append(" Select SubString(BR.BtypeID,1,Len('" + BTypeID_ + "')+" + j + ") as TypeID,  ");
            sbsql.Append(" Sum(ARTotal-deposit) as ARTotal,Sum(APTotal-prepayment) as APTotal   ,  Sum(ISNULL(prepayment,0)) as YPTotal,Sum(ISNULL(deposit,0)) as YRTotal       ");
            sbsql.Append(" From BranchBtype BR " + Where + " BR.BtypeID Like '%'      " + BTypeName);
            // BB is comma-joined with the equality in WHERE. Partners with no BranchBtype rows
            // under the filter are therefore left out entirely rather than shown with zero.
            sbsql.Append(" Group By SubString(BR.BtypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB where BB.TypeID=B.TypeID    " + UserWhere);
            // Only non-deleted partners are kept: the direct children of BTypeID_, or BTypeID_
            // itself when it is a leaf.
            sbsql.Append(" and B.Deleted='0' and (B.ParID='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// 客户统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="ETypeID"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override DataTable GetBTypeSaleReport(string DbName,
                                    string SortID, string STypeID_,
                                    string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID,
                                    string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters here, while KNum, ANum and SNum are fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref this.KNum, ref this.ANum, ref SNum, ref ENum);
            STypeID_ = EscapeSql(STypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            UserId = EscapeSql(UserId);

            DataTable dt = new DataTable();
            StringBuilder sbsql = new StringBuilder();
            string From = "";
            string From1 = "";
            string WhereCharge = "";
            string WhereCharge1 = "";

            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            // From holds the outer BType BT; when BNum is not "1", it also left-joins
            // Belrator_BRight, and WhereCharge1 filters the outer result. From1 is comma-appended
            // inside each UNION branch and always declares PType P, which every branch needs for
            // p.TypeID=s.PtypeId. When PNum is not "1", From1 also adds Belrator_PRight Wp, and
            // WhereCharge, which ends in "and", prepends the rights tests. When both flags
            // restrict, w is also matched on s.BtypeId.
            if (UserId == "00000")
            {
                From = " BType BT ";
                From1 = "  ,PType P   ";
            }
            else
            {
                if (BNum == "1")
                {
                    From = " BType BT ";
                }
                else
                {
                    From = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId  ";
                    WhereCharge1 = WhereCharge1 + "   and w.Etypeid='" + UserId + "' ";
                }
                if (PNum == "1")
                {
                    From1 = "  ,PType P   ";
                }
                else
                    if (BNum == "1")
                {
                    From1 = " ,Belrator_PRight Wp,PType P   ";
                    WhereCharge = WhereCharge + "   Wp.RightID=P.typeId   and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    From1 = " ,Belrator_BRight w ,Belrator_PRight Wp,PType P   ";
                    WhereCharge = WhereCharge + "   Wp.RightID=P.typeId  and  w.RightID=s.BtypeId     and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }
            }

            #region 1
            string KTypeName = "";
            // Location codes filter s.KTypeID through the same comma-list expansion; BTypeName
            // below does the same for s.BranchId using STypeID_.
            if (KTypeID_.ToString().Trim() == "")
            {
                KTypeName = "  And s.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] NeedStoreCode = KTypeID_.Split(',');
                if (NeedStoreCode.Length == 1)
                {
                    KTypeName = "  And s.KTypeID like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < NeedStoreCode.Length; i++)
                    {
                        if (i == 0)
                        {
                            KTypeName = KTypeName + "  And (s.KTypeID like '" + NeedStoreCode[i] + "%'  ";
                        }
                        else if (i == NeedStoreCode.Length - 1)
                        {
                            KTypeName = KTypeName + "  or s.KTypeID like '" + NeedStoreCode[i] + "%' ) ";
                        }
                        else
                        {
                            KTypeName = KTypeName + "  or s.KTypeID like '" + NeedStoreCode[i] + "%'  ";
                        }
                    }
                }
            }
            string BTypeName = "";
            if (STypeID_.ToString().Trim() == "")
            {
                BTypeName = "  And s.BranchId like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] NeedStoreCode = STypeID_.Split(',');
                if (NeedStoreCode.Length == 1)
                {
                    BTypeName = "  And s.BranchId like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < NeedStoreCode.Length; i++)
                    {
                        if (i == 0)
                        {
                            BTypeName = BTypeName + "  And (s.BranchId like '" + NeedStoreCode[i] + "%'  ";
                        }
                        else if (i == NeedStoreCode.Length - 1)
                        {
                            BTypeName = BTypeName + "  or s.BranchId like '" + NeedStoreCode[i] + "%' ) ";
                        }
                        else
                        {
                            BTypeName = BTypeName + "  or s.BranchId like '" + NeedStoreCode[i] + "%'  ";
                        }
                    }
                }
            }
            string Num0 = "";
            // Customers without sales get NULL Qty from the left join, so setting NotZreo to 1
            // drops them as well as customers whose quantity nets to zero.
            if (NotZreo == 1)
            {
                Num0 = " and B.Qty<>'0'  ";
            }
            string Wheremytype = "";
            // "00000" means all customers, so no prefix test is added. Any other value keeps only
            // bills whose BtypeId starts with it.
            if (!(BTypeID_.ToString().Trim() == "00000"))
            {
                Wheremytype = " and s.BtypeId like '" + BTypeID_ + "%' ";
            }
            #endregion
            // Rows come from BType BT left-joined to the per-customer sums B. Customers without
            // sales therefore still appear, with Qty "0.00", Price '0' and Total 0.
            sbsql.Append("        Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,     ");
            sbsql.Append(" CASE WHEN Cast(ISNULL(B.Qty,0) as int)=ISNULL(B.Qty,0) THEN Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20))  ");
            sbsql.Append(" ELSE Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) END as Qty ,    ");
            // Price is bargaintotal divided by Qty when Qty is nonzero, so 300 over 12 gives 25.
            // MTotal is bargaintotal plus CostTotal. MlRate is MTotal divided by bargaintotal
            // times 100, and is NULL when bargaintotal is 0.
            sbsql.Append("   Case When B.Qty<>0 Then IsNull(B.bargaintotal/B.Qty,'0') Else '0' End as Price, ");
            sbsql.Append(" ISNULL(B.bargaintotal,0) Total,ISNULL((bargaintotal + CostTotal),0) AS MTotal,cast((bargaintotal + CostTotal)/NULLIF(B.bargaintotal,0)*100 as dec(18,2))   AS MlRate  From   " + From);
            sbsql.Append("   Left Join  (  ");

            // The inner UNION ALL collects four bill sources, each grouped by customer. This outer
            // level sums them again so that each customer ends up with one row.
            sbsql.Append(" SELECT bTypeID,SUM(qty) Qty,SUM(bargaintotal) bargaintotal,SUM(taxtotal) taxtotal,SUM(tax_total) tax_total,SUM(total) total, ");
            sbsql.Append(" SUM(CostTotal) CostTotal  FROM ( ");

            // In every branch qty, bargaintotal and total are negated, while taxtotal, tax_total
            // and CostTotal keep their stored sign. Each branch requires redold 'F', Draft 2 and a
            // date BETWEEN BeginDate and EndDate, inclusive at both ends.
            sbsql.Append(" SELECT  s.bTypeID,SUM(-ds.qty) Qty,SUM(-ds.bargaintotal) bargaintotal,SUM(ds.taxtotal) taxtotal,SUM(ds.tax_total) tax_total,SUM(-ds.total) total, ");
            sbsql.Append(" SUM(ds.CostTotal) CostTotal  ");
            sbsql.Append(" FROM      SaleBillData S INNER JOIN Salebilldatadetail ds ");
            sbsql.Append(" ON s.dlyorder = ds.dlyorder AND s.vchcode = ds.vchcode  " + From1);
            sbsql.Append("  WHERE   " + WhereCharge + "   p.TypeID=s.PtypeId  AND S.[date] between '" + BeginDate + "' and '" + EndDate + "'  ");
            sbsql.Append(" AND s.redold = 'F'  AND s.Draft=2    " + Wheremytype + " and  s.ETypeID like  '" + ETypeID + "%'   and s.pTypeID LIKE  '" + PTypeID_ + "%'   ");
            sbsql.Append(" AND s.Dtypeid LIKE '%' " + KTypeName + BTypeName);
            sbsql.Append(" GROUP BY  s.bTypeID ");
            sbsql.Append(" UNION ALL ");
            sbsql.Append(" SELECT s.bTypeID,SUM(-ds.qty) Qty,SUM(-ds.bargaintotal) bargaintotal,SUM(ds.taxtotal) taxtotal,SUM(ds.tax_total) tax_total,SUM(-ds.total) total, ");
            sbsql.Append(" SUM(ds.CostTotal) CostTotal  ");
            sbsql.Append(" FROM      RetailBillData S INNER JOIN Retailbilldatadetail ds ");
            sbsql.Append(" ON s.dlyorder = ds.dlyorder AND s.vchcode = ds.vchcode " + From1);
            sbsql.Append(" WHERE   " + WhereCharge + "   p.TypeID=s.PtypeId  AND S.[date] between '" + BeginDate + "' and '" + EndDate + "'  ");
            sbsql.Append(" AND s.redold = 'F'  AND s.Draft=2    " + Wheremytype + " and  s.ETypeID like  '" + ETypeID + "%'   and s.pTypeID LIKE  '" + PTypeID_ + "%'  ");
            sbsql.Append(" AND s.Dtypeid LIKE  '%' " + KTypeName + BTypeName);
            sbsql.Append(" GROUP BY  s.bTypeID ");
            sbsql.Append(" UNION ALL ");
            sbsql.Append(" SELECT  s.bTypeID,SUM(-ds.qty) Qty,SUM(-ds.bargaintotal) bargaintotal,SUM(ds.taxtotal) taxtotal,SUM(ds.tax_total) tax_total,SUM(-ds.total) total, ");
            sbsql.Append(" SUM(ds.CostTotal) CostTotal  ");
            // The third source counts only CommStockBillData vouchers with Vchtype 172, and the
            // fourth only SendBillData with vchtype 222 or 224. The sale and retail sources take
            // every voucher type.
            sbsql.Append("  FROM      dbo.CommStockBillData S INNER JOIN dbo.CommStockBillDataDetail ds ");
            sbsql.Append(" ON s.dlyorder = ds.dlyorder AND s.vchcode = ds.vchcode ");
            sbsql.Append(" \tLEFT JOIN dbo.CommStockBillData b ON s.OrdDlyorder=b.DlyOrder and s.OrdVchcode=b.vchcode ");
            sbsql.Append("  LEFT JOIN dbo.IniCommStockBillData c ON s.OrdDlyorder=c.DlyOrder and s.OrdVchcode=c.vchcode " + From1);
            sbsql.Append(" WHERE    " + WhereCharge + "   p.TypeID=s.PtypeId  AND S.[date] between '" + BeginDate + "' and '" + EndDate + "'  ");
            sbsql.Append(" AND s.redold = 'F'  AND s.Draft=2   " + Wheremytype + "  and  s.ETypeID like  '" + ETypeID + "%'   and s.pTypeID LIKE  '" + PTypeID_ + "%'  ");
            sbsql.Append(" AND s.Vchtype = 172 ");
            sbsql.Append(" AND s.Dtypeid LIKE  '%'  " + KTypeName + BTypeName);
            sbsql.Append(" GROUP BY  s.bTypeID ");
            sbsql.Append(" UNION ALL ");

            sbsql.Append(" SELECT s.bTypeID,SUM(-ds.qty) Qty,SUM(-ds.bargaintotal) bargaintotal,SUM(ds.taxtotal) taxtotal,SUM(ds.tax_total) tax_total,SUM(-ds.total) total, ");
            sbsql.Append(" SUM(ds.CostTotal) CostTotal  ");
            sbsql.Append(" FROM      SendBillData S INNER JOIN Sendbilldatadetail ds ");
            sbsql.Append(" ON s.dlyorder = ds.dlyorder AND s.vchcode = ds.vchcode " + From1);
            sbsql.Append(" WHERE  " + WhereCharge + "     p.TypeID=s.PtypeId  AND  S.[date] between '" + BeginDate + "' and '" + EndDate + "'  ");
            sbsql.Append(" AND s.redold = 'F'  AND s.Draft=2    " + Wheremytype + "   and  s.ETypeID like  '" + ETypeID + "%'   and s.pTypeID LIKE  '" + PTypeID_ + "%'  ");
            sbsql.Append(" AND s.vchtype IN(222,224) ");
            sbsql.Append(" AND s.Dtypeid LIKE  '%' " + KTypeName + BTypeName);
            sbsql.Append(" GROUP BY  s.bTypeID ");

            sbsql.Append(" ) t GROUP BY t.BtypeId ");

            sbsql.Append(" ) B On BT.TypeID=B.BTypeID  ");
            // Partners whose usertype is '0', '1', '6' or '7' are excluded. WhereCharge1 applies
            // the outer customer rights filter here, after Num0.
            sbsql.Append(" Where   bt.usertype!='1' and bt.usertype!='0' and bt.usertype!='6' and bt.usertype!='7' " + Num0 + WhereCharge1);

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);
            return dt;
        }
    }
}
