/*
 * Builds and runs purchase and sales statistics queries against the database that DbName selects,
 * and returns each result as a DataTable. Every method first calls getUserPower to fill permission
 * flags such as PNum and BNum for the user. It then passes text parameters through EscapeSqlText
 * before splicing them into one SQL string. In most branches a flag other than "1" joins the
 * Belrator_*Right tables for that user, so only rows the user is granted are counted. Quantities,
 * prices and totals come back as varchar text, and the query runs through the helper from
 * SQLDBManger.getDbHelper.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    internal partial class FZNetII66 : BasePhoneInterface
    {

        /// <summary>
        /// Sums purchase quantity and amount per product, colour and size. It counts vouchers of
        /// type 6, 7 or 34 with RedWord 'F' and Draft '2' that fall in the date range and belong
        /// exactly to branch STypeID_.
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // The permission lookup runs first and receives the raw UserId. It sets the
            // class-level PNum and BNum that choose the joins below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Escaping happens after the permission lookup and before any value is concatenated.
            // SortID is not escaped because it is only compared with fixed strings.
            STypeID_ = EscapeSqlText(STypeID_);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            UserId = EscapeSqlText(UserId);

            DataTable Dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string desk = "";

            // SortID chooses the ORDER BY clause. "1" and "2" sort by total quantity, descending
            // and ascending. "3" and "4" sort by amount. "5" and "6" sort by the average price
            // sum(SaleMoney)/sum(qty), with zero quantity ranked as price 0. Null or any other
            // value leaves desk empty, so the server returns rows in whatever order its grouping
            // produces.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    desk = " order by SUM(c.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    desk = " order by SUM(c.Qty)  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    desk = " order by sum(c.SaleMoney) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    desk = " order by sum(c.SaleMoney) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    desk = " order by case when sum(b.qty)=0 then 0 else sum(B.SaleMoney)/sum(B.qty) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    desk = " order by case when sum(b.qty)=0 then 0 else sum(B.SaleMoney)/sum(B.qty) end asc  ";
                }
            }

            string wStr = "";
            string where = string.Empty;


            string sPMHJoin, sPMJoin, sBMJoin;

            // With PNum "1", products are read straight from PType. Otherwise PType is reached
            // through this user's Belrator_PRight rows, and sBMJoin ties each voucher line's
            // product to a granted right. Lines for products without a right then drop out.
            if (PNum == "1")
            {
                sPMHJoin = " PType P ";
                sBMJoin = " ";

            }
            else
            {
                sPMHJoin = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                sBMJoin = "AND B.PTypeID=w.rightid ";
            }

            string sBMJoin_;

            // Counterparties follow the same pattern. BNum "1" uses BType directly. Otherwise
            // BType is joined through this user's Belrator_BRight, and sBMJoin_ requires A.BTypeID
            // to be a granted right. The leading comma in sPMJoin continues the comma-separated
            // FROM list.
            if (BNum == "1")
            {
                sPMJoin = " ,BType BT ";
                sBMJoin_ = "";

            }
            else
            {
                sPMJoin = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                sBMJoin_ = " and A.BTypeID=wb.RightID";
            }


            strSql.Append(" Select P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            strSql.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            // A whole-number quantity is printed with two decimals, so 12 becomes '12.00'. A
            // fractional sum is cast to decimal(18,1), which rounds, so 12.35 becomes '12.4'.
            strSql.Append(" CASE WHEN Cast(SUM(c.Qty)  as int)=SUM(c.Qty)    THEN Cast(Cast(SUM(c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is summed line money divided by summed line quantity. When quantity totals
            // zero it is '0', so no division by zero reaches the server. Whole and fractional
            // results are formatted as for Qty.
            strSql.Append(" case when sum(b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(B.qty) as int)=sum(B.SaleMoney)/sum(B.qty) THEN Cast(Cast(sum(B.SaleMoney)/sum(B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(B.SaleMoney)/sum(B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            strSql.Append(" CASE WHEN Cast(sum(c.SaleMoney) as int)=sum(c.SaleMoney)    ");
            strSql.Append(" THEN Cast(Cast(sum(c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            strSql.Append(" ELSE Cast(Cast(sum(c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");
            // The joins are implicit and sit in the WHERE text. A rows meet B rows on vchcode. C
            // rows meet each B row on vchcode plus DlyOrder, so Qty and SaleMoney taken from C are
            // split by colour and size.
            strSql.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E ," + sPMHJoin + sPMJoin + "  " + wStr);
            strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34'  ) and A.RedWord='F' and A.Draft='2'    " + where);
            strSql.Append(" and  B.PTypeID=P.TypeID " + sBMJoin + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
            strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + sBMJoin_);
            // Dates are compared as quoted strings. BeginDate and EndDate must therefore be text
            // that SQL Server can convert to the Date column's type.
            strSql.Append(" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' ");
            // Product, counterparty, warehouse and employee ids are prefix filters. An empty value
            // matches every row, and "0001" matches "000100" or "000123". The branch, by contrast,
            // must equal STypeID_ exactly.
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append("  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%' and A.BranchId='" + STypeID_ + "'   ");
            strSql.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            strSql.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name " + desk);
            // sql_table receives the empty Dt, and its return value becomes the method result.
            Dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), Dt);

            return Dt;


        }

        /// <summary>
        /// Rolls purchase totals up to one level of the product tree under PTypeID_. Each voucher
        /// line's PTypeID is cut to len(PTypeID_)+j characters and matched to PType rows whose
        /// ParID is PTypeID_. PTypeID_ itself is matched when it has no children. For example, with
        /// PTypeID_ "00001" and j 5, line ids are grouped by their first 10 characters. Through the
        /// left join, child products without purchases still appear with 0.
        /// </summary>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            KTypeID_ = EscapeSqlText(KTypeID_);
            STypeID_ = EscapeSqlText(STypeID_);
            UserId = EscapeSqlText(UserId);

            DataTable Dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string sPMHJoin = "", strInventory = "", sPMWhere = "", sGsWhere = "";

            // User "00001" skips all rights tables. Any other user gets joins chosen by PNum and
            // BNum.
            if (UserId == "00001")
            {
                sPMHJoin = " PType P ";
                sPMWhere = " where ";

            }
            else
            {

                if (PNum == "1")
                {
                    sPMHJoin = " PType P ";
                }
                else
                {
                    sPMHJoin = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                }

                // sPMWhere holds the tail of the inner FROM plus the start of its WHERE. It always
                // ends in "where" or "and", so the voucher-type condition appended later follows
                // directly. Unless BNum is "1", the inner query adds this user's Belrator_BRight
                // rows, and also Belrator_PRight when PNum is not "1".
                if (BNum == "1")
                {
                    sPMWhere = " where ";
                }
                else if (PNum == "1")
                {
                    sPMWhere = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    sPMWhere = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }

            }


            string strBranchID = "";

            // An empty STypeID_ gives "like '%'", which matches every branch. One value gives a
            // prefix match. "01,02,03" gives "And (a.BranchID like '01%' or a.BranchID like '02%'
            // or a.BranchID like '03%' )". Only the last element closes the parenthesis, so the
            // loop needs at least two elements, which the Length == 1 branch guarantees.
            if (STypeID_.ToString().Trim() == "")
            {
                strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] list = STypeID_.Split(new char[] { ',' });
                if (list.Length == 1)
                {
                    strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (i == 0)
                        {
                            strBranchID = strBranchID + "  And (a.BranchID like '" + list[i] + "%'  ";
                        }
                        else if (i == list.Length - 1)
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%' ) ";
                        }
                        else
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%'  ";
                        }
                    }
                }
            }



            strSql.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard  , P.Type  PType,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,1)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,1)) as varchar(20)) END  as Price,  ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,1)) as varchar(20)) END  as Total ");
            strSql.Append(" From " + sPMHJoin + strInventory + " Left Join  (  ");
            // SQL len ignores trailing spaces in PTypeID_, so the cut length counts only its
            // significant characters plus j.
            strSql.Append(" Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   Sum(B.Qty) as Qty,  ");
            // The inner price is Sum(Tax_total)/Sum(Qty), or '0' when quantity sums to zero.
            strSql.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Tax_total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            // Only vouchers of type 6, 7 or 34 with RedOld 'F' and Draft '2' are counted.
            strSql.Append(" Sum(B.Tax_total) as Total From Dlyndx A  " + strInventory + "  ,DlyData B  " + sPMWhere + " (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34' ) and A.RedOld='F' and A.Draft='2'  ");
            strSql.Append(" and A.vchcode=B.vchcode  " + sGsWhere);
            strSql.Append(" and A.Date>='" + BeginDate + "'  and A.Date<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%'  ");
            strSql.Append(" And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'   " + strBranchID);
            strSql.Append(" Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            // Grouped rows whose truncated id matches no PType row are dropped by the left join.
            strSql.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID  ");
            strSql.Append(" Where  P.Deleted='0'  ");
            // The outer filter keeps only direct children of PTypeID_, or PTypeID_ itself when its
            // sonnum is '0', that are not deleted.
            strSql.Append(" and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))  ORDER BY Total DESC ");
            Dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), Dt);
            return Dt;
        }

        /// <summary>
        /// Rolls purchase totals up to one level of the counterparty tree under BTypeID_. Line
        /// counterparty ids are cut to len(BTypeID_)+j characters. BType rows with usertype 0, 1, 6
        /// or 7 are excluded from the output.
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            STypeID_ = EscapeSqlText(STypeID_);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            UserId = EscapeSqlText(UserId);

            DataTable Dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string slBJoin, sPWehere, gsWhere = string.Empty, gjWehere = string.Empty;

            // For the root "00000", j is forced to 0. Line ids are then cut to five characters and
            // compared with BType rows whose ParID is "00000".
            if (BTypeID_ == "00000")
            {
                j = 0;
            }

            // User "00001" skips rights tables. For other users, a BNum other than "1" inner-joins
            // Belrator_BRight into the outer source, so only granted counterparties are listed.
            if (UserId == "00001")
            {
                slBJoin = " BType BT ";
                sPWehere = " PType P where";
            }
            else
            {

                if (BNum == "1")
                {
                    slBJoin = " BType BT ";
                }
                else
                {
                    slBJoin = " BType BT  inner join Belrator_BRight W on W.RightID=BT.typeId and w.Etypeid='" + UserId + "' ";
                }

                // sPWehere ends in "where" or "and", so the voucher conditions appended afterwards
                // continue it. Its last branch refers to b.bTypeID, the dlydata alias B of the
                // inner query.
                if (PNum == "1")
                {
                    sPWehere = " PType P where ";
                }
                else if (BNum == "1")
                {
                    sPWehere = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and  ";
                }
                else
                {
                    sPWehere = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
            }
            // This is the same comma-list branch filter as in GetProcurementGoodsStat.
            string strBranchID = "";
            if (STypeID_.ToString().Trim() == "")
            {
                strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] list = STypeID_.Split(new char[] { ',' });
                if (list.Length == 1)
                {
                    strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (i == 0)
                        {
                            strBranchID = strBranchID + "  And (a.BranchID like '" + list[i] + "%'  ";
                        }
                        else if (i == list.Length - 1)
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%' ) ";
                        }
                        else
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%'  ";
                        }
                    }
                }
            }



            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            strSql.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // Both CASE branches cast to decimal(18,2), so Qty, Price and Total always show two
            // decimals here: 3 gives '3.00' and 2.5 gives '2.50'.
            strSql.Append("  CASE WHEN Cast(ISNULL(B.Qty,0) as int)=ISNULL(B.Qty,0) THEN Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) END as Qty , ");
            strSql.Append("  CASE WHEN Cast(ISNULL(B.Price,0) as int)=ISNULL(B.Price,0) THEN Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) END as Price ,");
            strSql.Append("  CASE WHEN Cast(ISNULL(B.Total,0) as int)=ISNULL(B.Total,0) THEN Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) END as Total ");
            strSql.Append("  From " + slBJoin + " Left Join ( Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(B.Qty) as Qty,  ");
            // nullif turns a zero quantity into NULL, so the division yields NULL rather than an
            // error. The CASE then returns '0'.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/nullif(Sum(B.Qty),0),'0') Else '0' End as Price, Sum(B.Total) as Total  ");
            strSql.Append("  From Dlyndx A  " + gjWehere + ",dlydata B," + sPWehere + "  ");
            strSql.Append("  (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34' ) and A.RedOld='F' and A.Draft='2'  " + gsWhere);
            strSql.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + strBranchID);
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "'  and P.TypeID LIKE  '" + PTypeID_ + "%'   ");
            strSql.Append("  And A.KTypeID like  '" + KTypeID_ + "%'  and A.ETypeID like  '" + ETypeID + "%'    Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // No ORDER BY is added, so row order is left to the server.
            strSql.Append("  ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + BTypeID_ + "')+" + j + ") Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0')) and bt.usertype!='1' and bt.usertype!='0' and bt.usertype!='6' and bt.usertype!='7' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), Dt);
        }

        /// <summary>
        /// Rolls sales up by product level, using voucher types 11, 12, 45, 24, 222 and 224.
        /// Quantity and Total are negated sums. MTotal is -Sum(BargainTotal)+Sum(CostTotal), and
        /// MlRate is MTotal*100/Total. For example, lines summing to BargainTotal -500 and
        /// CostTotal -300 give Total 500, MTotal 200 and MlRate 40.00.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum,int NotZreo)
        {
            // BNum, KNum and ENum here are this method's own parameters passed by ref. Whatever
            // getUserPower writes to them replaces the caller's values for the rest of the method,
            // while PNum, ANum and SNum are class fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            STypeID_ = EscapeSqlText(STypeID_);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            UserId = EscapeSqlText(UserId);

            DataTable Dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string sPWehere = "";
            string gjWehere = "";
            string gsWehere = "";
            string gswstr = "";
            string gjwstr = "";



            string sPMHJoin, sBmJoin = "";
            #region 用户权限控制限制
            // User "00000" skips rights. For other users, the Belrator tables are left-joined, but
            // their Etypeid conditions sit in WHERE text, in gsWehere for the outer query and
            // gswstr for the inner one. Rows lacking a right for this user are therefore filtered
            // out as with an inner join.
            if (UserId == "00000")
            {
                sPMHJoin = " PType P ";
                sBmJoin = "   ";
            }
            else
            {
                if (PNum == "1")
                {
                    sPMHJoin = " PType P ";
                }
                else
                {
                    sPMHJoin = " Belrator_PRight W left join PType P on W.RightID=P.typeId  ";
                    gsWehere = "  and w.Etypeid='" + UserId + "'  ";
                    sPWehere = "   left join Belrator_PRight wppp on  wppp.RightID=b.PtypeId  ";
                    gswstr = " and wppp.Etypeid='" + UserId + "'  ";
                }

                if (BNum == "1")
                {
                    sBmJoin = "   ";
                }
                else
                {
                    sPWehere = sPWehere + "    left join Belrator_BRight w on  w.RightID=b.BTypeID    ";
                    gswstr = gswstr + "  and w.Etypeid='" + UserId + "'";
                }
            }
            #endregion
            string strBranchID = "";

            if (STypeID_.ToString().Trim() == "")
            {
                strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] list = STypeID_.Split(new char[] { ',' });
                if (list.Length == 1)
                {
                    strBranchID = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (i == 0)
                        {
                            strBranchID = strBranchID + "  And (a.BranchID like '" + list[i] + "%'  ";
                        }
                        else if (i == list.Length - 1)
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%' ) ";
                        }
                        else
                        {
                            strBranchID = strBranchID + "  or a.BranchID like '" + list[i] + "%'  ";
                        }
                    }
                }
            }
            #region BJKTYPE

            // Warehouse ids accept a comma list and build the same OR group as the branch filter.
            // For example, "01,02" gives "And (A.KTypeID like '01%' or A.KTypeID like '02%' )".
            string wKtypeID = "";
            if (KTypeID_.ToString().Trim() == "")
            {
                wKtypeID = "  And A.KTypeID  like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] list = KTypeID_.Split(new char[] { ',' });
                if (list.Length == 1)
                {
                    wKtypeID = "  And A.KTypeID  like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (i == 0)
                        {
                            wKtypeID = wKtypeID + "  And (A.KTypeID  like '" + list[i] + "%'  ";
                        }
                        else if (i == list.Length - 1)
                        {
                            wKtypeID = wKtypeID + "  or A.KTypeID  like '" + list[i] + "%' ) ";
                        }
                        else
                        {
                            wKtypeID = wKtypeID + "  or A.KTypeID  like '" + list[i] + "%'  ";
                        }
                    }
                }
            }
            #endregion

            string JJZero = string.Empty;//去0
            // NotZreo 1 adds B.Qty<>'0' to the outer WHERE. This drops products with zero net
            // sales. It also drops products with no sales at all, because their B.Qty is NULL and
            // the comparison is not true.
            if (NotZreo == 1)
            {
                JJZero = string.Format(@" and B.Qty<>'0'  ");

            }

            strSql.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total ");
            strSql.Append("  ,cast(B.MTotal AS DECIMAL(30,2)) MTotal,cast(B.MTotal*100/nullif(B.Total,0) as dec(18,2))   AS MlRate From " + sPMHJoin + " Left Join  (  ");
            strSql.Append(" Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,  -sum(isnull(b.[qty], 0)) AS Qty,    ");
            // Price divides the un-negated sums, so the two signs cancel. -500 over -5 gives 100.
            strSql.Append("  Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.BargainTotal)/nullif(Sum(B.Qty),0),'0') Else '0' End as Price,    ");
            strSql.Append(" -Sum(B.BargainTotal) as Total,-Sum(B.BargainTotal)+SUM(b.CostTotal) MTotal  ");
            // The inner WHERE starts with the voucher-type list, and the user rights conditions in
            // gswstr follow immediately.
            strSql.Append(" From Dlyndx A   " + gjWehere + "  ,DlyData B  " + sBmJoin + sPWehere + "  where  (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'Or A.vchtype='222' or a.vchtype='224')  " + gswstr);
            strSql.Append("  and A.RedOld='F' and A.Draft='2'   and A.vchcode=B.vchcode " + gjwstr + " and A.Date>='" + BeginDate + "'  and A.Date<='" + EndDate + "'   ");
            strSql.Append("  and A.BTypeID LIKE '" + BTypeID_ + "%'  " + wKtypeID + " and A.ETypeID like  '" + ETypeID + "%'    " + strBranchID);
            strSql.Append("   Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")   ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID  ");
            strSql.Append(" Where  P.Deleted='0'  " + JJZero + gsWehere);
            // Rows are sorted by product user code ascending.
            strSql.Append(" and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0'))  ORDER BY usercode asc ");
            // Query returns a DataSet, and the first table holds the single SELECT result.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        ///销售明细 
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // Lists sales per day, counterparty, product, colour and size, with margin columns.
            // PNum, BNum and ENum are parameters passed by ref, so the permission lookup overrides
            // what the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            STypeID_ = EscapeSqlText(STypeID_);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            BTypeID_ = EscapeSqlText(BTypeID_);
            UserId = EscapeSqlText(UserId);

            DataTable Dt = new DataTable();

            StringBuilder strSql = new StringBuilder();


            string sPWehere = "";
            string gjWehere = "";
            string gsWehere = "";
            string gswstr = "";
            string gjwstr = "";
            string gkwstr = "";
            string sPJoin = "";
            string sBJoin = "";



            string sLunchJoin, sGjHjoin;
            #region 用户权限控制限制
            // User "00000" reads PType and BType directly. For other users, PNum, BNum and KNum
            // each add a Belrator join. Their user conditions are collected in gswstr and gkwstr
            // and appended to the WHERE.
            if (UserId == "00000")
            {
                sLunchJoin = " PType P ";
                sGjHjoin = " ,BType BT ";
            }
            else
            {
                if (PNum == "1")
                {
                    sLunchJoin = " PType P ";
                    sPJoin = " ";
                }
                else
                {
                    sLunchJoin = " Belrator_PRight W left join PType P on W.RightID=P.typeId";
                    sPJoin = "AND B.PTypeID=w.rightid ";
                    gswstr = "  and w.Etypeid='" + UserId + "'";
                }

                if (BNum == "1")
                {
                    sGjHjoin = " ,BType BT ";
                    sBJoin = "";
                }
                else
                {
                    sGjHjoin = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID  ";
                    sBJoin = " and A.BTypeID=wb.RightID";
                    gswstr = gswstr + " and wb.Etypeid='" + UserId + "' ";
                }

                if (KNum == "1")
                {
                    gjWehere = "   ";
                    gkwstr = "";
                }
                else
                {
                    // The LEFT JOIN is placed right after "Dlyndx A" so that it binds to A before
                    // the comma-separated tables. The warehouse right is matched on A.KtypeId.
                    gjWehere = "  LEFT JOIN Belrator_KRight wK  ON  A.KtypeId=wK.RightID  ";
                    gkwstr = gkwstr + " and wK.Etypeid='" + UserId + "' ";
                }
            }
            #endregion



            string JJZero = string.Empty;//去0
            if (NotZreo == 1)
            {
                // Qty is the formatted varchar column, so it is cast back to decimal to compare
                // numerically. '0.00' and '0.0' both count as zero.
                JJZero = string.Format(@" where  cast(a.Qty as decimal(18,2))<>0 ");

            }

            // The query is wrapped in a derived table so the zero filter can refer to the computed
            // Qty alias.
            strSql.Append("SELECT * FROM (  ");
            strSql.Append(" Select CONVERT(varchar(10),A.Date,121) AS BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            strSql.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            // Sales quantities are stored with the opposite sign, so they are negated. Formatting
            // matches the purchase detail: whole values get two decimals and others one.
            strSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            strSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            strSql.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            strSql.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            // MlRate is MTotal divided by negated sales money times 100. nullif makes it NULL when
            // sales money sums to zero.
            strSql.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total ,-Sum(B.DiscountTotal)+SUM(B.CostTotal) MTotal ,cast((-Sum(B.DiscountTotal)+SUM(B.CostTotal))/nullif(sum(-c.SaleMoney),0)*100 as dec(18,2))   AS MlRate       ");
            strSql.Append(" From Dlyndx A " + gjWehere + ",DlyData B,DlyDataDetail C,Color D,Size E ," + sLunchJoin + sGjHjoin + "  " + sPWehere);
            strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'    " + gjwstr);
            strSql.Append(" and  B.PTypeID=P.TypeID " + gkwstr + sPJoin + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
            strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + sBJoin);
            strSql.Append(" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' ");
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + gswstr);
            strSql.Append("  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%' and A.BranchId='" + STypeID_ + "'   ");
            // Rows group by the full A.Date value. BillDate shows it as yyyy-mm-dd through style
            // 121 truncated to 10 characters.
            strSql.Append(" GROUP BY  A.Date,BT.TypeId ,BT.UserCode ,BT.FullName ,P.TypeID,P.UserCode,P.FullName, ");
            strSql.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name " + gsWehere);
            // The outer query applies the optional zero filter and sorts by product, colour and
            // size.
            strSql.Append("  )a " + JJZero + " order by PTypeID_,ColorID,SizeID ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
    }
}
