/*
 * Builds and runs SQL Server report queries for product sales, sales detail by customer, color and
 * size, and stock by warehouse and product. Each querying method escapes its text filters with
 * EscapeSql, has getUserPower set the permission flags by ref, and then picks SQL fragments from
 * those flags. It assembles one statement in a StringBuilder and runs it on the helper from
 * SQLDBManger.getDbHelper(DbName), returning a DataTable. A login of "00000" skips the Belrator
 * rights tables, and a flag other than "1" joins the matching rights table filtered by the user's
 * Etypeid. ID filters are prefix LIKE matches, and some take comma-separated lists that become OR
 * groups.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30:BasePhoneInterface
        {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rolls up sales per product node: detail rows are grouped by a product-ID prefix of
        /// length len(PTypeID_)+j and joined back to PType, so each child of PTypeID_ carries the
        /// totals of everything under its prefix.
        /// </summary>
        public override System.Data.DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // The flags go by ref, so the PNum, BNum, KNum and ENum values tested below are
            // whatever getUserPower leaves in them, not what the caller passed; PNum here is the
            // class member because no parameter has that name.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            STypeID_ = EscapeSql(STypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            DataTable dtj = new DataTable();
            StringBuilder str1 = new StringBuilder();
            string where1 = "";
            string where2 = "";

            string aa = string.Empty;
            string bb = string.Empty;
            string CC = string.Empty;
            string dd = string.Empty;
            string ee = string.Empty;
            // With the "00000" login, PType is read directly and no rights join or Etypeid filter
            // is added to either the outer or inner query.
            if (UserId == "00000")
            {
                where1 = " PType P ";
                where2 = "  ";

            }
            else
            {
                if (PNum == "1")
                {
                    where1 = " PType P ";

                }
                else
                {
                    // Reaching PType through Belrator_PRight, with dd later restricting w.Etypeid,
                    // limits listed products to the user's rights; ee and CC apply the same rule
                    // to the detail rows in the subquery under the alias wp.
                    where1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId  ";
                    dd = "  and w.Etypeid='" + UserId + "'  ";
                    ee = "   left join Belrator_PRight wp on  wp.RightID=b.PtypeId  ";
                    CC = " and wp.Etypeid='" + UserId + "'  ";
                }

                if (BNum == "1")
                {
                    where2 = "   ";
                }
                else
                {
                    // Customer rights join under alias w inside the subquery; since CC puts the
                    // Etypeid test in the WHERE, detail rows without a matching right row drop out
                    // like an inner join.
                    ee = ee + "    left join Belrator_BRight w on  w.RightID=b.BTypeID    ";
                    CC = CC + "  and w.Etypeid='" + UserId + "'";
                }
            }
            string where3 = "";
            // STypeID_ must not be null, as ToString is called on it; when blank the pattern
            // becomes '%', which matches every non-null BranchID.
            if (STypeID_.ToString().Trim() == "")
            {
                where3 = "  And a.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] str = STypeID_.Split(',');
                if (str.Length == 1)
                {
                    where3 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // Turns a list into one bracketed OR group, e.g. "01,02,03" gives And
                    // (a.BranchID like '01%' or a.BranchID like '02%' or a.BranchID like '03%' );
                    // with two items there is no middle term.
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            where3 = where3 + "  And (a.BranchID like '" + str[i] + "%'  ";
                        }
                        else if (i == str.Length - 1)
                        {
                            where3 = where3 + "  or a.BranchID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            where3 = where3 + "  or a.BranchID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }
            string where4 = "";
            // NotZreo of 1 hides products whose summed sales quantity is zero; products with no
            // sales at all keep a null B.Qty, and null<>'0' is not true, so they are dropped as
            // well.
            if (NotZreo == 1)
            {
                where4 = " and B.Qty<>'0'  ";
            }
            str1.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            // Both CASE branches give two decimals, so each value comes back as text, e.g. 3
            // becomes '3.00'; Isnull turns products without sales into '0.00'.
            str1.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            str1.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            str1.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total ");
            // MlRate is MTotal as a percentage of Total, e.g. Total 200 and MTotal 50 give 25.00;
            // nullif makes it null instead of a divide error when Total is 0.
            str1.Append(" ,cast(B.MTotal AS DECIMAL(30,2)) MTotal,cast(B.MTotal*100/nullif(B.Total,0) as dec(18,2))   AS MlRate   From " + where1 + " Left Join  (  ");
            // The prefix length is len(PTypeID_)+j, e.g. PTypeID_ "00001" with j 5 keeps the first
            // 10 characters of each detail product ID, which must equal a P.TypeID to join.
            str1.Append(" Select SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  as PTypeID,   -Sum(B.Qty) as Qty,  ");
            str1.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.BargainTotal)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            // Quantity and bargain total are negated, so a stored quantity of -3 reports as 3;
            // MTotal is that negated total plus summed CostTotal. Only the listed vchtype values
            // with RedOld='F' and Draft='2' are counted.
            str1.Append(" -Sum(B.BargainTotal) as Total ,-Sum(B.BargainTotal)+SUM(CostTotal) MTotal From Dlyndx A  " + bb + "  ,DlyData B  " + where2 + ee + "  where (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24' Or A.vchtype='222' or a.vchtype='224' ) and A.RedOld='F' and A.Draft='2'  " + CC);
            str1.Append(" and A.vchcode=B.vchcode  " + aa + where3);
            str1.Append(" and A.Date>='" + BeginDate + "'  and A.Date<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%'  ");
            str1.Append(" And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'  ");
            str1.Append(" Group By SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")  ");
            str1.Append(" ) B On SubString(B.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID   ");
            str1.Append(" Where  P.Deleted='0'  " + where4 + dd);
            // Keeps the direct children of PTypeID_, or PTypeID_ itself when its sonnum is '0',
            // sorted by user code.
            str1.Append(" and (P.ParID ='" + PTypeID_ + "'  Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0')) ORDER BY usercode asc ");

            return SQLDBManger.getDbHelper(DbName).Query(str1.ToString()).Tables[0];
        }

        /// <summary>
        /// Lists sales per day, customer, product, color and size from the per-size rows in
        /// DlyDataDetail; unlike the roll-up report, product and customer filters are plain prefix
        /// matches with no depth argument.
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            DataTable dtj = new DataTable();
            StringBuilder str1 = new StringBuilder();
            string whre = "";
            string where1 = "";
            string where2 = "";
            string AA;
            string bb;
            // With PNum "1" all products are visible; otherwise PType comes through
            // Belrator_PRight and bb ties each sale line to a right row, so only the user's
            // products remain.
            if (PNum == "1")
            {
                AA = " PType p ";
                bb = " ";
            }
            else
            {

                AA = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                bb = "AND B.PTypeID=w.rightid";
            }

            string DD;
            string CC1;
            // BNum works the same way for customers: wb's Etypeid test sits in the join and CC1
            // requires the sale's BTypeID to match a right row.
            if (BNum == "1")
            {
                DD = "  ,BType BT";
                CC1 = "";
            }
            else
            {
                DD = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                CC1 = " and A.BTypeID=wb.RightID ";
            }
            string where4 = "";
            if (NotZreo == 1)
            {
                // Applied to the outer SELECT because Qty is only known after grouping; the text
                // Qty is cast back to decimal for the comparison.
                where4 = " where  cast(a.Qty as decimal(18,2))<>0 ";
            }
            str1.Append("SELECT * FROM (  ");
            str1.Append(" Select CONVERT(varchar(10),A.Date,121) AS BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            str1.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            str1.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            str1.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Average price is summed sale money over summed quantity, both negated; '0' when the
            // quantity sum is zero. A whole result gets two decimals (4 becomes '4.00'), otherwise
            // one (2.5 stays '2.5').
            str1.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            str1.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            str1.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            // MTotal gives each size row its share of the line margin, scaled by c.Qty/B.Qty, e.g.
            // 4 of 10 units take 40 percent; nullif turns a zero line quantity into null. MlRate
            // is MTotal as a percent of sale money, or 0 when that is zero.
            str1.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total,Sum((-B.DiscountTotal+B.CostTotal)*c.Qty/nullif(B.Qty,0)) MTotal,CASE WHEN sum(-c.SaleMoney) =0 THEN 0 ELSE  cast(Sum((-B.DiscountTotal+B.CostTotal)*c.Qty/nullif(B.Qty,0))/(sum(-c.SaleMoney) )*100 as dec(18,2))  end AS  MlRate         ");
            str1.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E," + AA + DD + "  " + where1);
            str1.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'    ");
            str1.Append(" and  B.PTypeID=P.TypeID " + bb + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + where2);
            str1.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + CC1 + "  ");
            str1.Append(" and A.Date>= '" + BeginDate + "' and A.Date<='" + EndDate + "' ");
            str1.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            str1.Append("  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'    ");
            str1.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            str1.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,a.Date,BT.TypeId,BT.UserCode,BT.FullName " + whre);
            str1.Append("  )a " + where4 + " order by PTypeID_,ColorID,SizeID ");

            return SQLDBManger.getDbHelper(DbName).Query(str1.ToString()).Tables[0];
        }

        /// <summary>
        /// Reports stock per warehouse, product, color and size from GoodsStocks and
        /// Goodsstockdetail, checked against the product's own color and size lists through
        /// PtypeColor and PtypeSize.
        /// </summary>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            LoginID = EscapeSql(LoginID);
            DataTable dtj = new DataTable();
            StringBuilder str1 = new StringBuilder();

            string where = "";
            // An empty PTypeID_ adds no product filter; otherwise it keeps items whose parent ID
            // starts with it, or leaf items whose own ID does.
            if (!String.IsNullOrEmpty(PTypeID_))
            {
                where = where + " and (P.ParID like '" + PTypeID_ + "%'  Or (P.TypeID like '" + PTypeID_ + "%' and P.sonnum='0')) ";
            }

            string where1 = "";
            string BB = "";
            string where2 = "";
            string AA = "";

            if (LoginID == "00000")
            {
                where1 = "  ";
                BB = "   ";

            }
            else
            {
                // With KNum other than "1", Belrator_KRight joins on the stock's warehouse and
                // AA's WHERE test keeps only warehouses granted to LoginID.
                if (KNum == "1")
                {

                    BB = "     ";

                }
                else
                {
                    BB = "   left join   Belrator_KRight WK  on  Wk.RightID=gs.ktypeid  ";
                    AA = "   and WK.Etypeid='" + LoginID + "'  ";
                }
            }

            str1.Append("  Select    stock.TypeID  KTypeID_,stock.FullName KTypeName,Cast(sum(gss.total)  as decimal(18,2)) Total,   Cast(sum(gss.Qty)  as decimal(18,2))  Qty, P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName,c.ColorID,c.Name AS ColorName,s.SizeId,s.Name as SizeName, P.Unit1 as  Unit,    ");
            // Price is total over quantity; '0' when the quantities, each cast to int before
            // summing, add up to 0.
            str1.Append("  CASE WHEN sum(CAST(gss.Qty AS int))=0 THEN '0' ELSE  sum( CAST(gss.Total  as decimal(18,1)) ) /sum(Cast(gss.qty  as decimal(18,1)))end    as Price,   ");
            str1.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0')  THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))         ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice,   ");
            // AveTotal is summed quantity times the product's retail price, e.g. 12 units at 5
            // give '60.00', since a whole number keeps two decimals and any other value keeps one.
            str1.Append("  CASE WHEN Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as int)=IsNull(sum(gss.Qty)*p.RetailPrice ,'0')  THEN Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,1)) as varchar(20)) END as  AveTotal     ");
            str1.Append("  From Color c,Size s,PtypeSize ps,  PtypeColor Pc , PType P  " + where1 + " ,GoodsStocks gs  " + BB + ", Goodsstockdetail gss ,stock     ");
            str1.Append("  Where  stock.TypeID=gs.KtypeId AND P.Deleted='0' and gss.orderid=gs.orderid and  ps.SizeID=gss.SizeID and pc.ColorID=gss.ColorID and gs.ptypeid=p.typeid and gs.KTypeID   like '" + KTypeID_ + "%'   " + AA + where2);
            str1.Append("  and pc.PtypeID=p.TypeID and ps.PtypeID=p.TypeID and pc.ColorID=c.ColorID and ps.SizeID=s.SizeId  " + where + "       group by  stock.TypeID   ,stock.FullName  , P.TypeID  ,P.ParID ,P.sonnum  ,p.UserCode  ,P.FullName  ,s.SizeId,c.ColorID,c.Name  ,s.Name  , P.Unit1  ,p.RetailPrice  order by  stock.TypeID ,c.ColorID ");
            return SQLDBManger.getDbHelper(DbName).Query(str1.ToString()).Tables[0];
        }

        public override System.Data.DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            DataTable dtj = new DataTable();
            StringBuilder str1 = new StringBuilder();
            return dtj;
        }

        /// <summary>
        /// Lists stock per product, color and size with every color and size the product allows, so
        /// combinations without stock still show, with Qty 0.00 from ISNULL.
        /// </summary>
        public override DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ColorID = EscapeSql(ColorID);
            SizeID = EscapeSql(SizeID);
            LoginID = EscapeSql(LoginID);
            string wherePType = "";
            StringBuilder str1 = new StringBuilder();
            // A product ID of "00000" is treated like an empty one and adds no product filter;
            // color, size and warehouse filters are added only when given.
            if (!string.IsNullOrEmpty(PTypeID_) && PTypeID_ != "00000")
            {
                wherePType = wherePType + " and (P.ParID like '" + PTypeID_ + "%'  Or (P.TypeID like '" + PTypeID_ + "%' and P.sonnum='0')) ";
            }
            if (!string.IsNullOrEmpty(ColorID))
            {
                wherePType = wherePType + " and c.colorid='" + ColorID + "' ";
            }
            if (!string.IsNullOrEmpty(SizeID))
            {
                wherePType = wherePType + " and s.sizeid='" + SizeID + "' ";
            }
            if (!String.IsNullOrEmpty(KTypeID_))
            {
                wherePType = wherePType + " and gs.KTypeID   like '" + KTypeID_ + "%'  ";
            }
            string where1 = "";
            string BB = "";
            string AA = "";
            string CC = "";
            if (LoginID == "00000")
            {
                where1 = "  ";
                BB = "   ";
            }
            else
            {
                if (PNum == "1")
                {
                    // Here the rights joins go after PType and the stock joins, and their Etypeid
                    // tests are added to the WHERE through CC and AA.
                    where1 = "  "; ;
                }
                else
                {
                    where1 = "   left join   Belrator_PRight Wp  on  Wp.RightID=p.typeid   ";
                    CC = " and Wp.Etypeid='" + LoginID + "'  ";
                }
                if (KNum == "1")
                {
                    BB = "     ";
                }
                else
                {
                    BB = "   left join   Belrator_KRight WK  on  Wk.RightID=gs.ktypeid  ";
                    AA = "   and WK.Etypeid='" + LoginID + "'  ";
                }
            }
            string where4 = "";
            if (NotZreo == 1)
            {
                // Applied to the outer SELECT so it compares the summed quantity of each product,
                // color and size group.
                where4 = " where a.Qty<>'0'  ";
            }
            str1.Append("  Select * from ( ");
            str1.Append("  Select   Cast(sum(ISNULL(gss.total,'0'))  as decimal(18,2)) Total,   Cast(sum(ISNULL(gss.Qty,'0'))  as decimal(18,2))  Qty, P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName,c.ColorID,c.Name AS ColorName,s.SizeId,s.Name as SizeName, P.Unit1 as  Unit,    ");
            str1.Append("  CASE WHEN sum(CAST(gss.Qty AS int))=0 THEN '0' ELSE  sum( CAST(gss.Total  as decimal(18,1)) ) /sum(Cast(gss.qty  as decimal(18,1)))end    as Price,   ");
            str1.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0')  THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))         ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice,   ");
            str1.Append("  CASE WHEN Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as int)=IsNull(sum(gss.Qty)*p.RetailPrice ,'0')  THEN Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,1)) as varchar(20)) END as  AveTotal     ");
            str1.Append("  From  ptype P " + where1);
            // Wrapping both sides in commas makes an ID match a whole list entry only: color 3 is
            // found in ',1,3,5,' but not in ',13,' .
            str1.Append(" LEFT JOIN color c ON CHARINDEX(',' + CAST(c.colorid AS VARCHAR) + ',', ',' + p.coloridlist + ',') > 0 ");
            str1.Append(" LEFT JOIN size s ON CHARINDEX(',' + CAST(s.sizeid AS VARCHAR) + ',', ',' + p.sizeidlist + ',') > 0 ");
            // GoodsStocks rows whose Ktypeid starts with '00004' are left out before the join.
            str1.Append(" LEFT JOIN ( SELECT  * FROM    GoodsStocks WHERE   LEFT(Ktypeid, 5) <> '00004') gs ON gs.PtypeID = P.TypeId ");
            // Detail rows must match the same color and size as the row built from the product's
            // lists, so each quantity lands on its own combination.
            str1.Append(" LEFT  JOIN goodsStockdetail gss ON gss.orderid = gs.orderid  AND gss.ColorID = c.ColorId  AND gss.SizeID = s.SizeID " + BB);
            str1.Append("  Where  P.Deleted='0'   " + wherePType + AA + CC);
            str1.Append("  group by P.TypeID  ,P.ParID ,P.sonnum  ,p.UserCode  ,P.FullName  ,s.SizeId,c.ColorID,c.Name  ,s.Name  , P.Unit1  ,p.RetailPrice    ");
            str1.Append("  )a  " + where4);
            DataTable dtj = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(str1.ToString(), dtj);
        }

        /// <summary>
        /// Rolls up stock per product node as GetPTypeSaleReport does for sales: GoodsStocks rows
        /// are grouped by an ID prefix of length len(PTypeID_)+j and joined back to PType.
        /// </summary>
        public override System.Data.DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            STypeID_ = EscapeSql(STypeID_);
            UserId = EscapeSql(UserId);
            DataTable dtj = new DataTable();
            StringBuilder str1 = new StringBuilder();

            string where1 = "";
            string where2 = "";
            string area = "";
            // For "00000" the depth is forced to 0, so stock groups by the 5-character prefix and
            // only matches a PType row whose TypeID is that prefix.
            if (PTypeID_ == "00000")
            {
                j = 0;
            }
            if (UserId == "00000")
            {
                where1 = " PType P ";
                // Each where2 form ends in "where" or "and" so the warehouse condition in where5
                // can follow it directly; where2 and where5 must stay together in that order.
                where2 = " GoodsStocks GS  left join PType  p on p.TypeID=gs.PtypeId  where ";

            }
            else
            {
                if (PNum == "1")
                {
                    where1 = " PType P ";

                }
                else
                {
                    where1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId  ";
                    area = " and w.Etypeid='" + UserId + "' ";
                }
                if (KNum == "1")
                {
                    where2 = " GoodsStocks GS  left join PType  p on p.TypeID=gs.PtypeId  where ";
                }
                else if (PNum == "1")
                {
                    // With restricted warehouses but all products visible, only the warehouse
                    // rights table is joined, through the WHERE.
                    where2 = "  Belrator_KRight WK , GoodsStocks GS  left join PType  p on p.TypeID=gs.PtypeId  where wK.RightID=GS.KtypeId and wK.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    // With both restricted, the subquery also requires each stock product to be in
                    // the user's product rights, in addition to the area filter on the outer
                    // PType.
                    where2 = "  Belrator_KRight WK , GoodsStocks GS  left join PType  p on p.TypeID=gs.PtypeId ,Belrator_PRight wp where wK.RightID=GS.KtypeId and GS.PtypeId=wp.RightID and wK.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }


            }
            string where3 = "";
            if (STypeID_.ToString().Trim() == "")
            {
                // With no branch given, the filter defaults to branch IDs starting with '00001'
                // instead of matching all branches.
                where3 = "  And st.BranchID like '00001%'  ";
            }
            else
            {
                string[] str = STypeID_.Split(',');
                if (str.Length == 1)
                {
                    where3 = "  And st.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            where3 = where3 + "  And (st.BranchID like '" + str[i] + "%'  ";
                        }
                        else if (i == str.Length - 1)
                        {
                            where3 = where3 + "  or st.BranchID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            where3 = where3 + "  or st.BranchID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }
            string where4 = "";

            // A list of product IDs gives one OR group of parent-or-leaf tests, e.g. "01,02" gives
            // and ((P.ParID like '01%' Or (...)) or (P.ParID like '02%' Or (...))).
            if (PTypeID_.ToString().Trim() == "")
            {
                where4 = "   and (P.ParID like '" + PTypeID_ + "%'  Or (P.TypeID like '" + PTypeID_ + "%' and P.sonnum='0'))   ";
            }
            else
            {
                string[] str = PTypeID_.Split(',');
                if (str.Length == 1)
                {
                    where4 = "   and (P.ParID like '" + PTypeID_ + "%'  Or (P.TypeID like '" + PTypeID_ + "%' and P.sonnum='0'))   ";
                }
                else
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            where4 = where4 + "     and ((P.ParID like '" + str[i] + "%'  Or (P.TypeID like '" + str[i] + "%' and P.sonnum='0'))     ";
                        }
                        else if (i == str.Length - 1)
                        {
                            where4 = where4 + "  or (P.ParID like '" + str[i] + "%'  Or (P.TypeID like '" + str[i] + "%' and P.sonnum='0')))    ";
                        }
                        else
                        {
                            where4 = where4 + "  or (P.ParID like '" + str[i] + "%'  Or (P.TypeID like '" + str[i] + "%' and P.sonnum='0'))     ";
                        }
                    }
                }
            }
            string where5 = "";
            if (KTypeID_.ToString().Trim() == "")
            {
                // A blank warehouse ID gives like '%', which matches every non-null KTypeID; a
                // list becomes a bracketed OR group as for branches.
                where5 = "   GS.KTypeID like '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] str = KTypeID_.Split(',');
                if (str.Length == 1)
                {
                    where5 = "  GS.KTypeID like '" + KTypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        if (i == 0)
                        {
                            where5 = where5 + "    (GS.KTypeID like '" + str[i] + "%'  ";
                        }
                        else if (i == str.Length - 1)
                        {
                            where5 = where5 + "  or GS.KTypeID like '" + str[i] + "%' ) ";
                        }
                        else
                        {
                            where5 = where5 + "  or GS.KTypeID like '" + str[i] + "%'  ";
                        }
                    }
                }
            }

            string where6 = "";
            if (NotZreo == 1)
            {
                where6 = " and GS.Qty<>'0'  ";
            }
            str1.Append("   Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.BarCode,P.FullName as PTypeName, P.Unit1 as  Unit, ");
            str1.Append("   CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ");
            str1.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,1)) as varchar(20)) END as Qty,      ");
            str1.Append(" P.Unit2 as  Unit1, ");
            // Qty1 expresses the quantity in the second unit by dividing by UnitRate1, e.g. 24
            // with a rate of 12 gives '2.00'; a rate of 0 returns '0'.
            str1.Append(" CASE WHEN p.UnitRate1=0 THEN '0' WHEN Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int)=IsNull(GS.Qty*(1/p.UnitRate1),'0') THEN Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,2)) as varchar(20))   ");
            str1.Append(" ELSE Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,1)) as varchar(20)) END as Qty1,      ");
            str1.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            str1.Append("   ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,");
            str1.Append("    CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            str1.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as  Total , ");
            // RetailPrice is the retail total divided by quantity, or the retail total itself when
            // the quantity is '0'.
            str1.Append("    Cast(IsNull(GS.RetailTotal,'0')  as decimal(18,2))  AveTotal,case when GS.Qty='0' then  Cast(gs.Retailtotal as decimal(18,2)) else Cast(gs.Retailtotal/GS.Qty as decimal(18,2)) end  RetailPrice ");
            str1.Append("  From " + where1 + "  Left Join  ");
            str1.Append(" ( Select SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ") as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty,     ");
            str1.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            // RetailTotal sums retail price times quantity at 10 decimal places, then rounds to a
            // whole number.
            str1.Append(" ISnull(Sum(Total),'0') as Total, ROUND(CONVERT(NUMERIC(24,10),SUM(CONVERT(NUMERIC(24,10),p.retailprice)*CONVERT(NUMERIC(24,10),Qty))),0) AS RetailTotal  From stock st, " + where2 + where5 + "      and gs.ktypeid=st.typeid            " + where3);
            str1.Append("  Group By SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")   )GS On SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID  Where  P.Deleted='0'    " + area);
            str1.Append(where4 + where6 + "  group by    P.UserCode,P.TypeID,P.ParID,P.sonnum ,p.BarCode,P.FullName ,P.Unit1, p.Unit2,GS.Qty ,p.UnitRate1 , GS.Price , GS.Total, GS.RetailTotal   order by P.TypeID   ");

            // sql_table receives the empty table dtj, and its result is returned.
            dtj = SQLDBManger.getDbHelper(DbName).sql_table(str1.ToString(), dtj);

            return dtj;
        }
    }
}
