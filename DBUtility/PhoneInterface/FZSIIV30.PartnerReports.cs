/*
 * Builds and runs a per-customer sales summary for a date range and returns it as a DataTable. It
 * first loads the caller's rights flags. It then turns those flags, the warehouse list and the
 * zero-quantity option into SQL fragments and splices them into one nested query. The inner query
 * sums voucher detail rows by a prefix of the customer ID. The outer query maps those sums onto
 * the children of the requested customer node and derives margin, margin rate and average price.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {

        /// <summary>
        /// Returns one row per child of BTypeID_, or for the node itself when it has no children; j
        /// is the number of extra ID characters kept in the grouping key.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_,
                       string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // Fills PNum, BNum and ENum and the class fields KNum, ANum and SNum with the user's
            // rights, so the PNum and BNum tested below come from this call, not from the caller.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlEscape(UserId);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            KTypeID_ = SqlEscape(KTypeID_);
            PTypeID_ = SqlEscape(PTypeID_);
            ETypeID = SqlEscape(ETypeID);
            BTypeID_ = SqlEscape(BTypeID_);
            DataTable dtRed = new DataTable();
            StringBuilder sb = new StringBuilder();

            string _Btable = "";
            string _postion = "";
            string _UserRight_Ptable = "";
            string _UserRigth_Pwhere = "";
            // With this ID the grouping key is cut to exactly the length of BTypeID_, so every
            // customer sharing that prefix folds into one key.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }


            // This user ID gets no rights joins on customers or products.
            if (UserId == "00001")
            {
                _Btable = " BType BT ";
                _postion = " PType P where";
            }
            else
            {
                if (BNum == "1")
                {
                    _Btable = " BType BT ";
                }
                else
                {
                    // Without full customer rights, only customers listed in Belrator_BRight for
                    // this user take part.
                    _Btable = " BType BT  inner join Belrator_BRight W on W.RightID=BT.typeId and w.Etypeid='" + UserId + "' ";
                }

                // Every branch of _postion ends in "where" or "and", because the date condition is
                // appended straight after it.
                if (PNum == "1")
                {
                    _postion = " where ";
                }
                else
                {
                    if (BNum == "1")
                    {
                        _postion = ", Belrator_PRight Wp  where Wp.RightID=a.typeId and wp.Etypeid='" + UserId + "' and  ";
                    }
                    else
                    {
                        _postion = " ,Belrator_BRight w ,Belrator_PRight Wp  where Wp.RightID=a.typeId and D.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                    }

                }
            }

            string _strKtypeID_ = "";
            // An empty list gives like '%', which matches every warehouse.
            if (KTypeID_.ToString().Trim() == "")
            {
                _strKtypeID_ = " and  d.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                // For example, "01,02,03" yields " and (d.KTypeID like '01%' or d.KTypeID like
                // '02%' or d.KTypeID like '03%' )". The parentheses keep the OR list apart from
                // the other AND conditions.
                string[] arrStr = KTypeID_.Split(',');
                if (arrStr.Length == 1)
                {
                    _strKtypeID_ = " and d.KTypeID like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < arrStr.Length; i++)
                    {
                        if (i == 0)
                        {
                            _strKtypeID_ = _strKtypeID_ + "  and  (d.KTypeID like '" + arrStr[i] + "%'  ";
                        }
                        else if (i == arrStr.Length - 1)
                        {
                            _strKtypeID_ = _strKtypeID_ + "  or d.KTypeID like '" + arrStr[i] + "%' ) ";
                        }
                        else
                        {
                            _strKtypeID_ = _strKtypeID_ + "  or d.KTypeID like '" + arrStr[i] + "%'  ";
                        }
                    }
                }
            }

            string _num = "";
            if (NotZreo == 1)
            {
                // This also drops customers without vouchers, because their Qty is NULL and
                // NULL<>'0' is not true.
                _num = " where  A.Qty<>'0'  ";
            }
            // NULLIF turns a zero quantity into NULL, so price becomes NULL instead of raising a
            // divide-by-zero error.
            sb.Append("  SELECT A.*,Cast((a.Total/NULLIF(a.Qty,0)) AS decimal(18,2)) AS price FROM (  ");
            sb.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,      ");
            // Net quantity is sales minus both return kinds plus supply, e.g. 10 - 2 - 1 + 3 = 10.
            sb.Append("  SUM(qty) - SUM(Tqty) - SUM(Bqty) + SUM(SupplyQty) as Qty ,     ");
            // For example, SaleMoney 200 and CostTotal 150 give MTotal 50 and MlRate 25.00; zero
            // sales give a NULL rate.
            sb.Append("  SUM(SaleMoney) as Total, SUM(SaleMoney) - SUM(CostTotal) AS  MTotal ,cast((SUM(SaleMoney) - SUM(CostTotal))/NULLIF(SUM(SaleMoney),0)*100 as dec(18,2))   AS MlRate  ");
            sb.Append("  From  " + _Btable + "    ");
            sb.Append("  Left Join (    ");
            // The key keeps the first len(BTypeID_)+j characters; BTypeID_ "00001" with j 5 keeps
            // 10, rolling deeper customers up to that level.
            sb.Append("  SELECT   SubString(d.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")  Btypeid ,         ");
            // Sale lines carry negative qty, so negating the negative ones gives a positive sold
            // quantity; positive lines are counted below as returns, split by BarTerType.
            sb.Append("  -SUM(CASE WHEN ifSupply = 0 AND ds.qty < 0 THEN ds.[qty] ELSE 0 END) AS [Qty] ,        ");

            sb.Append("  SUM(CASE WHEN (d.BarTerType = 0) AND ds.qty > 0 THEN ds.[qty] ELSE 0 END) AS Tqty,       ");
            sb.Append("  \tSUM(CASE WHEN (d.BarTerType = 1) AND ds.qty > 0 THEN ds.[qty] ELSE 0 END) AS BQty,    ");
            sb.Append("  Cast(SUM(CASE WHEN (d.BarTerType = 1) AND ds.qty > 0 THEN ds.[bargaintotal] ELSE 0 END) AS decimal(18,2))  AS BTotal,       ");
            sb.Append("  -SUM(CASE WHEN ifSupply = 1 AND ds.qty < 0 THEN ds.[qty] ELSE 0 END) AS SupplyQty ,    ");

            // Cost and amount are negated for the same sign reason, so sales come out positive.
            sb.Append("  -Cast(SUM(ds.CostTotal) AS decimal(18,2)) AS CostTotal ,    ");
            sb.Append("  -Cast(SUM(ds.[bargaintotal]) AS decimal(18,2)) AS SaleMoney   ");

            sb.Append("   FROM   dbo.DlyNdx d     ");
            sb.Append("  \tINNER  JOIN Btype AS FilterB ON d.BtypeId = FilterB.TypeId    ");
            sb.Append("  \tINNER  JOIN Employee AS FilterE ON d.EtypeId = FilterE.TypeId   " + _UserRight_Ptable + "");
            sb.Append("  \tINNER  JOIN VchType AS FilterV ON d.vchtype = FilterV.vchtype   ");
            sb.Append("  \tINNER JOIN DlyData S ON s.Vchcode = d.Vchcode    ");
            sb.Append("  \tINNER  JOIN Stock AS Filterk ON d.ktypeId = Filterk.typeId    ");
            sb.Append("  \tINNER JOIN ptype a ON s.ptypeid = a.typeid  \t\t  ");
            sb.Append("  \tINNER JOIN dlydatadetail ds ON s.dlyorder = ds.dlyorder    " + _postion + "");
            sb.Append("       d.[date] >= '" + BeginDate + "'  AND d.[date] <= '" + EndDate + "'    ");
            sb.Append("  AND d.BillType = 2  AND d.Redold = 'F'     AND s.[date] >= '" + BeginDate + "'  AND s.[date] <= '" + EndDate + "'    ");
            sb.Append("     and a.TypeID LIKE  '" + PTypeID_ + "%'    and d.ETypeID like  '" + ETypeID + "%' " + _strKtypeID_ + "");
            sb.Append("    AND (s.usedtype = 1 or d.vchtype NOT IN (222, 224))    " + _UserRigth_Pwhere + "");
            sb.Append("    group by SubString(d.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // The left join keeps customers with no matching vouchers; their sums come out NULL.
            sb.Append("   ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // The Sonnum '0' case lets a leaf customer report its own totals.
            sb.Append("  Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0')) and bt.usertype!='1' and bt.usertype!='0' and bt.usertype!='6' and bt.usertype!='7'   ");
            sb.Append("   GROUP BY bt.typeid ,  usertype  ,BT.ParID ,BT.Sonnum,    BT.UserCode ,BT.FullName) A   " + _num + "");
            // Runs the query on the helper chosen by DbName and returns the filled table.
            dtRed = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dtRed);
            return dtRed;
        }
    }
}
