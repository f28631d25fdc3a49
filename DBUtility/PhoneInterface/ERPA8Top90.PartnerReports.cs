/*
 * Builds and runs two partner reports for the phone interface: leaf partners with their receivable
 * and payable totals, and sales plus collected payments for the partners directly under a chosen
 * partner. Both methods first call getUserPower. They then assemble T-SQL text in a StringBuilder
 * from permission-dependent table and WHERE fragments and run it through
 * SQLDBManger.getDbHelper(DbName).sql_table. The user "00001" and a permission flag of "1" skip
 * the Belrator_*Right joins; any other user is limited to rows whose right table has an Etypeid
 * equal to UserId. Every user-supplied value goes into the SQL through EscapeSql.
 */
using System;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Newtonsoft.Json;
using System.Web;
using System.Web.Security;


namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        #region 客户往来统计表（通用走势）


       

        //客户往来统计表（通用走势）
        public override System.Data.DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum is a parameter but goes in by ref, so getUserPower can replace it before the
            // BNum == "1" check below; PNum, KNum, ANum, SNum and ENum are class members.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt_b = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string sTableBType = "";

            string sWhereBType = "";
            string sWhereUser = "";
            string order = "";
                 // "00000" means no prefix filter; any other value keeps only partners whose ID
                 // starts with it, for example "00001" matches "0000100002".
                 if (BTypeID_ == "00000")
                {
                    order = "  ";
                }
                else
                {
                    order = " and B.BTypeID like '" + EscapeSql(BTypeID_) + "%'  ";
                }
            // A restricted user gets three fragments. The outer FROM joins Belrator_BRight.
            // sWhereUser filters it by UserId. sWhereBType adds the same right check inside the
            // totals subquery.
            if (UserId == "00001")
            {
                sTableBType = " BType B ";
                sWhereBType = " where ";

            }
            else if (BNum == "1")
            {
                sTableBType = " BType B ";
                sWhereBType = " where ";
            }
            else
            {
                sTableBType = "Belrator_BRight w left join BType B on w.RightID=b.BTypeId   ";
                sWhereUser = "  and w.Etypeid='" + EscapeSql(UserId) + "'  ";
                sWhereBType = " ,Belrator_BRight w where  w.RightID=BType.BTypeID and w.Etypeid='" + EscapeSql(UserId) + "' and  ";
            }
            strSql.Append(" Select B.BTypeID as BTypeID_,B.ParID,B.BSonnum as Sonnum, B.BFullName as BTypeName, ");

            // Each total is returned as text rounded to two decimals by decimal(18,2), for example
            // 1500 becomes "1500.00" and 12.345 becomes "12.35".
            strSql.Append("  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal , ");

            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal, ");

            strSql.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal, ");

            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal ");


            strSql.Append("  From " + sTableBType + "Left Join ( ");
            // Groups by BTypeID alone, so each output row carries the summed totals of the
            // matching BType rows with that ID; the LEFT JOIN leaves the totals NULL for partners
            // the subquery filtered out.
            strSql.Append("  Select BTypeID as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YRTotal) as YRTotal    ,Sum(YPTotal) as YPTotal ");
            strSql.Append("  From BType " + sWhereBType + " Deleted='0' and BTypeID Like '%' ");
            strSql.Append("  Group By BTypeID ) BB On BB.BTypeID=B.BTypeID ");
            strSql.Append("  Where B.Deleted='0' " + order);
            // Bsonnum='0' keeps only partners with no children, so parent rows never appear.
            strSql.Append( sWhereUser + " and B.Bsonnum='0' ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt_b);
        }
        #endregion

        #region
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId,
                        string PNum, string BNum, string DTypeID_, string ENum,
            int NotZreo)
        {
            // PNum, BNum and ENum arrive as parameters but are passed by ref, so the permission
            // checks below use whatever getUserPower leaves in them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt_b = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string sTableBType = "";
            string sTableUser = "";
            string sWhereBType = "";
            string sWhereUser = "";
            string orderSql = "";
            //排序
            if (SortID != null)
            {
                // Only "1" to "6" set an order; a null or other SortID leaves the rows unsorted.
                // The columns are varchar by then, so they are cast back to DECIMAL for a numeric
                // sort, which puts "9.00" before "10.00" ascending.
                if (SortID.ToString().Trim() == "1")
                {
                    orderSql = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    orderSql = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    orderSql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderSql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderSql = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    orderSql = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string sWhereBTypeKType = "";
            string sWhereBTypeSType = "";
            #region 仓库
            // A null KTypeID_ throws here. An empty string gives LIKE '%', which matches every
            // non-null warehouse ID.
            if (KTypeID_.ToString().Trim() == "")
            {
                sWhereBTypeKType = "   And A.KTypeID like  '" + EscapeSql(KTypeID_) + "%'  ";
            }
            else
            {
                if (!KTypeID_.Contains(","))
                {
                    sWhereBTypeKType = "   And A.KTypeID like  '" + EscapeSql(KTypeID_) + "%'  ";
                }
                else
                {
                    // A comma list becomes one bracketed OR group, e.g. "01,02,03" gives and
                    // (A.KTypeID Like '01%' or ... '02%' or ... '03%' ); an empty item such as in
                    // "01," turns into LIKE '%'.
                    string[] sKTypeID = KTypeID_.Split(',');
                    for (int i = 0; i < sKTypeID.Length; i++)
                    {
                        if (i == 0)
                        {
                            sWhereBTypeKType = sWhereBTypeKType + "  and (A.KTypeID Like  '" + EscapeSql(sKTypeID[i]) + "%' ";
                        }
                        else if (i == sKTypeID.Length - 1)
                        {
                            sWhereBTypeKType = sWhereBTypeKType + "  or A.KTypeID like '" + EscapeSql(sKTypeID[i]) + "%' ) ";
                        }
                        else
                        {
                            sWhereBTypeKType = sWhereBTypeKType + "  or A.KTypeID like '" + EscapeSql(sKTypeID[i]) + "%'  ";
                        }
                    }
                }
            }
            #endregion
            #region 供应商

            // Same construction as the warehouse filter, applied to STypeID of the InOutstocktable
            // rows aliased B.
            if (STypeID_.ToString().Trim() == "")
            {
                sWhereBTypeSType = "   and B.STypeID like  '" + EscapeSql(STypeID_) + "%'  ";
            }
            else
            {
                if (!STypeID_.Contains(","))
                {
                    sWhereBTypeSType = "   and B.STypeID like  '" + EscapeSql(STypeID_) + "%'  ";
                }
                else
                {
                    string[] sSTypeID = STypeID_.Split(',');
                    for (int i = 0; i < sSTypeID.Length; i++)
                    {
                        if (i == 0)
                        {
                            sWhereBTypeSType = sWhereBTypeSType + "  And ( B.STypeID like '" + EscapeSql(sSTypeID[i]) + "%'  ";
                        }
                        else if (i == sSTypeID.Length - 1)
                        {
                            sWhereBTypeSType = sWhereBTypeSType + "  or B.STypeID like '" + EscapeSql(sSTypeID[i]) + "%' ) ";
                        }
                        else
                        {
                            sWhereBTypeSType = sWhereBTypeSType + "  or B.STypeID like '" + EscapeSql(sSTypeID[i]) + "%'  ";
                        }
                    }
                }
            }

            #endregion
            string sWhereBRight = "";

            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            // The admin user gets no partner, employee or product right joins, so sTableUser,
            // sWhereUser and sWhereBRight stay empty.
            if (UserId == "00001")
            {
                sTableBType = " BType BT ";
                sWhereBType = " ,PType P where ";

            }
            else
            {
                if (BNum == "1")
                {
                    sTableBType = " BType BT ";
                }
                else
                {
                    sTableBType = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId  ";
                    sWhereBRight = " and w.Etypeid='" + EscapeSql(UserId) + "'  ";
                }
                if (PNum == "1")
                {
                    sWhereBType = " ,PType P where ";
                }
                else
                {
                    // Without product rights the inner FROM adds Belrator_PRight; when partner
                    // rights are also restricted it adds Belrator_BRight as well, matched against
                    // the detail rows' bTypeID.
                    if (BNum == "1")
                    {
                        sWhereBType = " ,Belrator_PRight Wp, PType P where Wp.RightID=P.typeId and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                    }
                    else
                    {
                        sWhereBType = " ,Belrator_BRight w ,Belrator_PRight Wp, PType P where Wp.RightID=P.typeId and w.RightID=b.bTypeID and w.Etypeid='" + EscapeSql(UserId) + "' and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                    }
                }
                if (ENum == "1")
                {
                    sTableUser = "  ";
                }
                else
                {
                    // Restricts the sales bills to those whose employee the user has a
                    // Belrator_ERight row for.
                    sTableUser = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    sWhereUser = " and WE.Etypeid='" + EscapeSql(UserId) + "' ";
                }

            }
            strSql.Append("   Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            strSql.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit, ");
            // Same two-decimal text formatting as the first report; ISNULL turns partners with no
            // sales into "0.00".
            strSql.Append(" CASE WHEN Cast(ISNULL(B.Qty,0) as int)=ISNULL(B.Qty,0) THEN Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) END as Qty ,");
            strSql.Append(" CASE WHEN Cast(ISNULL(B.Price,0) as int)=ISNULL(B.Price,0) THEN Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) END as Price, ");
            strSql.Append(" CASE WHEN Cast(ISNULL(B.Total,0) as int)=ISNULL(B.Total,0) THEN Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) END as Total ,");
            
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal, ");
            
            strSql.Append(" CASE WHEN Cast(IsNull(BTT.HK,'0') as int)=IsNull(BTT.HK,'0') THEN Cast(Cast(IsNull(BTT.HK,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BTT.HK,'0') as decimal(18,2)) as varchar(20)) END  as HK,BTT.Counts ");
            
            strSql.Append("  From " + sTableBType + " Left Join ( Select SubString(B.bTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,  ");
            // Quantity and total are negated; the price divides the un-negated sums, so the signs
            // cancel: rows with Qty -2 and -3 and Total -20 and -40 give Qty 5, Total 60, Price
            // 12.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price, -Sum(B.Total) as Total,-Sum(B.Total-CostTotal) as MTotal  ");
            strSql.Append("  From billindex A  " + sTableUser + ",InOutstocktable B" + sWhereBType + "  ");
            // Only non-draft bills of types 11, 45, 305 and 160 count as sales.
            strSql.Append("  (A.BillType='11' Or A.BillType='45' or A.BillType='305' Or A.BillType='160') and A.Draft='0'  " + sWhereUser);
            strSql.Append("  and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID   ");
            // Dates are compared as text and both ends are inclusive.
            strSql.Append("  and A.BillDate>='" + EscapeSql(BeginDate) + "' and A.BillDate<='" + EscapeSql(EndDate) + "' AND A.DTypeId like  '" + EscapeSql(DTypeID_) + "%'  and P.TypeID LIKE  '" + EscapeSql(PTypeID_) + "%'   " + sWhereBTypeKType + sWhereBTypeSType);
            strSql.Append("    and A.ETypeID like  '" + EscapeSql(ETypeID) + "%'  and B.Qty<>0   Group By SubString(B.bTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ")   ");
            strSql.Append("  ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + EscapeSql(BTypeID_) + "')+" + j + ") ");
            
           // BTT sums payment amounts (HK) and bill counts per partner shown in the report, taken
           // from non-draft, non-red, non-initial, non-year-end bills of type 4 with a positive
           // totalinmoney and STypeID '00001' in the same date range.
           strSql.Append(" LEFT JOIN (SELECT \tBT.TypeID,BT.UserCode,BT.FullName,BT.SonNum,SUM(ISNULL(A.HK,0)) AS HK,SUM(ISNULL(A.Counts,0)) AS Counts, ");
		   strSql.Append(" SUM(ISNULL(A.XS,0)) AS XS FROM \t"+ sTableBType+" LEFT JOIN (  ");
           strSql.Append(" SELECT\tR.BTypeID,SUM(R.Counts) AS Counts,SUM(R.HK) AS HK,SUM(R.XS) AS XS FROM( ");
           //1 会款
            strSql.Append("  SELECT Bil.BTypeId, COUNT(draft) AS Counts, SUM(bil.totalinmoney )  AS HK, 0 AS XS  ");
            strSql.Append("FROM \tBillIndex Bil ");
            strSql.Append("  WHERE ");
            strSql.Append("  Bil.BillType IN (4)  ");
            strSql.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0  ");
            strSql.Append(" AND Bil.isini<>1 AND Bil.IfYearBill = 0  AND totalinmoney >0  ");
            strSql.Append("  And STypeID='00001'  and Bil.BillDate>='" + EscapeSql(BeginDate) + "' and Bil.BillDate<='" + EscapeSql(EndDate) + "' ");
            strSql.Append("  GROUP BY \t Bil.BTypeId  ");
             // Matching by LIKE TypeId+'%' lets each partner row collect the payments of all
             // partners whose IDs start with its own, so a parent shows its descendants' totals.
             strSql.Append(" ) R GROUP BY R.BTypeId ) A ON   A.BTypeId LIKE bT.TypeId+'%' ");
		     strSql.Append(" WHERE\t1 = 1  "); 
			 strSql.Append("AND (BT.ParId = '" + EscapeSql(BTypeID_) + "' or bt.typeid='"+ EscapeSql(BTypeID_) + "') " + sWhereBRight);
             strSql.Append(" GROUP BY BT.TypeID, BT.UserCode, BT.FullName,\t\t ");
			 strSql.Append("  BT.SonNum) BTT ON BTT.typeId=BT.typeId ");
            
            
            // Lists the children of BTypeID_, plus BTypeID_ itself only when it has no children,
            // so a leaf partner still returns its own row.
            strSql.Append("  Where  (BT.ParID ='" + EscapeSql(BTypeID_) + "' Or (BT.TypeID='" + EscapeSql(BTypeID_) + "'  and BT.Sonnum='0'))    " + sWhereBRight + orderSql);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt_b);
        }
        #endregion

    }
}
