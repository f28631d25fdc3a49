/*
 * Builds and runs SQL Server queries that report quantity and cost totals from the DlyIni,
 * DlySale, DlyBuy and dlyother detail tables, account and customer balances, open order
 * quantities, and one stored setting. The report methods first call getUserPower to fill the PNum,
 * BNum, KNum and ANum right flags. They then double the quotes in the ids they embed and pick SQL
 * fragments. In the first two reports, login "00001" or a flag equal to "1" selects the plain
 * tables. Other users get joins to the Belrator_*Right tables keyed on their id. Finished strings
 * run through the helper from SQLDBManger.getDbHelper(DbName), and results come back as
 * DataTables.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            // getUserPower receives the login id before escaping and fills the right flags through
            // ref. Every branch below reads those flags, so this call must come first.
            getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Escaping comes after the rights lookup because from here on the id is only pasted
            // between single quotes in SQL text.
            Loginid = EscapeSqlValue(Loginid);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            DataTable dt1 = new DataTable();
            StringBuilder strMain = new StringBuilder();

            string strPType = "";
            string strBType = "";
            string strDlyIni = "";
            string strDlySale = "";
            string strDlyBuy = "";
            string strDlyother = "";

            // Login "00001" bypasses every rights join, so its detail fragments are the bare
            // tables followed by "where".
            if (Loginid == "00001")
            {
                strDlyIni = " DlyIni a where ";
                strDlySale = " DlySale a where ";
                strDlyBuy = " DlyBuy a where ";
                strDlyother = " dlyother a where ";
            }
            else
            {
                if (PNum == "1")
                    strPType = " PType P ";
                else
                    strPType = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + Loginid + "' ";


                // Each detail fragment ends with "where" or "and", so the predicate appended after
                // it in the query joins on directly. A new fragment must keep that ending.
                if (KNum == "1")
                {
                    strDlyIni = " DlyIni a where ";
                    strDlySale = " DlySale a where ";
                    strDlyBuy = " DlyBuy a where ";
                    strDlyother = " dlyother a where ";
                }
                else
                {
                    // Product rights only reach the detail tables when stock rights are limited
                    // too. With full product rights, only Belrator_KRight is joined. Otherwise
                    // Belrator_PRight (alias wp) is also matched on a.PtypeId.
                    if (PNum == "1")
                    {
                        strDlyIni = " Belrator_KRight W , DlyIni a where  w.RightID=a.KtypeId and w.Etypeid='" + Loginid + "' and ";
                        strDlySale = " Belrator_KRight W , DlySale a where  w.RightID=a.KtypeId and w.Etypeid='" + Loginid + "' and";
                        strDlyBuy = " Belrator_KRight W , DlyBuy a where  w.RightID=a.KtypeId and w.Etypeid='" + Loginid + "' and";
                        strDlyother = " Belrator_KRight W , dlyother a where  w.RightID=a.KtypeId and w.Etypeid='" + Loginid + "' and";

                    }
                    else
                    {
                        strDlyIni = " Belrator_KRight W , DlyIni a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + Loginid + "' and wp.Etypeid='" + Loginid + "' and";
                        strDlySale = " Belrator_KRight W , DlySale a ,Belrator_PRight wp  where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + Loginid + "' and wp.Etypeid='" + Loginid + "' and";
                        strDlyBuy = " Belrator_KRight W , DlyBuy a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + Loginid + "' and wp.Etypeid='" + Loginid + "' and";
                        strDlyother = " Belrator_KRight W , dlyother a,Belrator_PRight wp   where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + Loginid + "' and wp.Etypeid='" + Loginid + "' and";
                    }
                }
            }


            if (KTypeID_.ToString() != "")
            {
                strPType = " and KtypeId like '" + KTypeID_ + "%' ";
            }

            // The inner query unions four grouped reads: opening rows from DlyIni summed on total,
            // and sale, buy and other rows summed on costtotal. Each is grouped by the first 5
            // characters of the product id and by vchtype. The outer SELECT sums them again per
            // 5-character prefix, so each prefix yields one row of Qty and Total.
            strMain.Append("   SELECT sum(Qty) Qty,SUM(Total) Total,ptypeid FROM");
            strMain.Append(" (SELECT SUM(Qty) AS Qty,SUM(total) AS Total,SUM(QtyOther) AS QtyOther,LEFT(a.PTYPEID,5) ptypeid,vchtype");
            // KtypeID like 'X%' keeps rows whose stock id starts with KTypeID_, and an empty
            // KTypeID_ gives '%'. PtypeId like '%' matches any non-null product id.
            strMain.Append(" FROM " + strDlyIni + " KtypeID like '" + KTypeID_ + "%' AND PtypeId like '%' GROUP BY LEFT(a.PTYPEID,5),Vchtype UNION All");
            strMain.Append(" SELECT SUM(QTY) as QTY,SUM(costtotal) as TOTAL,SUM(QtyOther) as QtyOther,LEFT(a.PTYPEID,5) as PtypeID,vchtype ");
            // Convert(varchar(10),GETDATE(),120) gives today as 'yyyy-mm-dd', so rows dated after
            // today are left out of the sale, buy and other parts.
            strMain.Append(" FROM " + strDlySale + " date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '%' AND pdetail = 0 AND draft = 2");
            strMain.Append(" GROUP BY LEFT(a.PTYPEID,5),vchtype UNION ALL");
            strMain.Append(" SELECT SUM(qty) as QTY,SUM(CostTotal) AS TOTAL,SUM(QtyOther) as QtyOther,LEFT(a.PTYPEID,5) as PtypeID,vchtype ");
            strMain.Append(" FROM " + strDlyBuy + " date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '%' AND vchtype <> 38 AND pdetail =0 AND draft = 2");
            strMain.Append(" GROUP BY LEFT(a.PTYPEID,5),vchtype UNION ALL");
            strMain.Append(" SELECT SUM(qty)as QTY,SUM(costtotal) as TOTAL, SUM(QtyOther) AS QtyOther,LEFT(a.PTYPEID,5) as PtypeID,vchtype ");
            strMain.Append(" FROM " + strDlyother + " date<=Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '%' AND  pdetail=0 AND  vchtype not in(175,187,38,19,178) AND draft = 2");
            strMain.Append(" GROUP BY LEFT(a.PTYPEID,5),vchtype)  as stocks GROUP BY PTYPEID  ");

            // dt1 holds columns Qty, Total and ptypeid, one row per 5-character product prefix.
            // The account and customer totals below are added to it as extra columns.
            dt1 = SQLDBManger.getDbHelper(DbName).Query(strMain.ToString()).Tables[0];
            // The new column is typed string because it receives the formatted text from the
            // account query.
            if (!dt1.Columns.Contains("AccountTotal"))
            {
                dt1.Columns.Add("AccountTotal", typeof(string));
            }

            strMain = new StringBuilder();

            strPType = "";
            strBType = "";
            string strAType = "";
            string strArightLetf = "";

            // Account rights work like the stock rights. Without full rights, only accounts with a
            // Belrator_ARight row for this user remain, because the Etypeid test sits in the WHERE
            // clause.
            if (Loginid == "00001")
            {
                strAType = " ATypecw A  ";
                strArightLetf = "";
            }
            else
            {
                if (ANum == "1")
                {
                    strAType = " ATypecw A  ";
                    strArightLetf = "";
                }
                else
                {
                    strAType = " ATypecw A left join Belrator_ARight wa on a.typeid=wa.RightID ";
                    strArightLetf = " and wa.Etypeid='" + Loginid + "'  ";
                }
            }

            string sql = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // The SetMeeting setting is read, but each of its branches and the no-row case append
            // the same SQL. So the result does not depend on the stored value.
            if (dt3.Rows.Count > 0)
            {
                if (dt3.Rows[0][0].ToString() == "")
                {
                    strMain.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    // Both CASE arms produce the same thing: LendTTL cast to decimal(18,2) and
                    // then to text, so 1500 becomes '1500.00'.
                    strMain.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    // The filter keeps undeleted accounts whose id starts with one of the three
                    // listed prefixes. Each must also be a direct child of '00001', or '00001'
                    // itself when its sonnum is '0'. The alias ff wraps the select so the rights
                    // test in strArightLetf can follow.
                    strMain.Append(" From " + strAType + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='00001' Or (A.TypeID='00001' and A.sonnum='0'))" + strArightLetf + "   )ff  ");
                }
                else if (dt3.Rows[0][0].ToString() == "商品流通企业")
                {
                    strMain.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    strMain.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    strMain.Append(" From " + strAType + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='00001' Or (A.TypeID='00001' and A.sonnum='0'))" + strArightLetf + "   )ff  ");
                }
                else if (dt3.Rows[0][0].ToString() == "07会计准则")
                {
                    strMain.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    strMain.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    strMain.Append(" From " + strAType + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='00001' Or (A.TypeID='00001' and A.sonnum='0'))" + strArightLetf + "   )ff  ");
                }
                else
                {
                    strMain.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    strMain.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    strMain.Append(" From " + strAType + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='00001' Or (A.TypeID='00001' and A.sonnum='0'))" + strArightLetf + "   )ff  ");
                }
            }
            else
            {
                strMain.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                strMain.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                strMain.Append(" From " + strAType + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='00001' Or (A.TypeID='00001' and A.sonnum='0'))" + strArightLetf + "   )ff  ");

            }

            DataTable dt2 = SQLDBManger.getDbHelper(DbName).Query(strMain.ToString()).Tables[0];
            // Every stock row gets the Total of the first account row. If the account query
            // returns nothing, AccountTotal stays DBNull.
            if (dt2.Rows.Count > 0)
            {
                foreach (DataRow dr1 in dt1.Rows)
                {
                    dr1["AccountTotal"] = dt2.Rows[0]["Total"].ToString();
                }
            }


            if (!dt1.Columns.Contains("ARTotal"))
            {
                dt1.Columns.Add("ARTotal", typeof(string));
            }
            if (!dt1.Columns.Contains("APTotal"))
            {
                dt1.Columns.Add("APTotal", typeof(string));
            }

            // For customers and suppliers, strPType is reused as the start of the inner WHERE
            // clause. With limited rights it also adds a join to Belrator_BRight, which refers to
            // the table by its bare name BType.
            if (Loginid == "00001")
            {
                // strPType is pasted right after "From Btype" in the inner query, so with full
                // rights it just opens the WHERE clause.
                strBType = " BType B ";
                strPType = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strBType = " BType B ";
                    strPType = " where ";
                }
                else
                {
                    // The Etypeid test sits in the ON clause here. The outer WHERE on
                    // B.Deleted='0' then drops rights rows whose BType side is null, leaving only
                    // this user's customers.
                    strBType = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + Loginid + "' ";
                    // This fragment adds a second Belrator_BRight alias inside the subquery and
                    // refers to the table as BType, because that subquery reads Btype without an
                    // alias.
                    strPType = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + Loginid + "' and  ";
                }
            }


            strMain = new StringBuilder();
            strMain.Append(" Select B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // ARTotal and APTotal come out as decimal(18,2) whichever CASE arm applies.
            strMain.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strMain.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal  ");
            strMain.Append("  From " + strBType + " Left Join (  ");
            // Len('00000')+5 is 10, so each customer's receivable and payable sums are rolled up
            // to the first 10 characters of its id. The join keeps a total only where that prefix
            // equals B.typeId.
            strMain.Append("  Select SubString(typeId,1,Len('00000')+5) as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal  From Btype " + strPType + " Deleted='0' and typeId Like '%'  ");
            strMain.Append("  Group By SubString(typeId,1,Len('00000')+5) ) BB  On BB.BTypeID =B.typeId  ");
            // Only direct children of '00000' remain, or '00000' itself when its sonnum is '0'.
            strMain.Append(" Where B.Deleted='0' and (B.ParID ='00000' Or (B.typeId='00000' and B.sonnum='0'))  ");

            DataTable dt4 = SQLDBManger.getDbHelper(DbName).Query(strMain.ToString()).Tables[0];
            // The ARTotal and APTotal of the first customer row are copied into every stock row.
            // When dt4 is empty, both columns stay DBNull.
            if (dt4.Rows.Count > 0)
            {
                foreach (DataRow dr1 in dt1.Rows)
                {
                    dr1["ARTotal"] = dt4.Rows[0]["ARTotal"].ToString();
                    dr1["APTotal"] = dt4.Rows[0]["APTotal"].ToString();
                }
            }

            return dt1;
        }

        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlValue(UserId);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strMain = new StringBuilder();
            string sort = "";
            // A null SortID leaves the query without ORDER BY. Any value other than "1" to "6"
            // sorts by PTypeCode.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sort = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sort = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sort = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sort = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    // Sorts by unit price. Rows whose quantity casts to integer 0, such as 0.4,
                    // rank as price 0 so that no division by zero occurs.
                    sort = " order by case when cast(GS.Qty as int)=0 then 0 else isnull(GS.Total/GS.Qty,0) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    sort = " order by case when cast(GS.Qty as int)=0 then 0 else isnull(GS.Total/GS.Qty,0) end asc  ";
                }
                else
                    sort = " order by  PTypeCode ";
            }



            #region new
            string stronlyPType = "";
            // stronlyKType holds the product-id prefix used in "PtypeId like" below, not a stock
            // id.
            string stronlyKType = PTypeID_;
            // strlenop is the SQL length expression used to cut detail product ids. For example,
            // PTypeID_ "00001" with j = 5 gives "LEN('00001') + 5", which is 10. Detail rows are
            // then grouped by their first 10 characters, one level below the selected product.
            string strlenop = "LEN('" + PTypeID_ + "') + " + j + "" ?? "";
            string strDlyIni = "";
            string strDlySale = "";
            string strDlyBuy = "";
            string strDlyother = "";
            // For the root "00000", the prefix filter is dropped so every product matches, and ids
            // are cut to 5 characters.
            if (PTypeID_ == "00000")
            {
                stronlyKType = "";
                strlenop = "5";
            }
            if (UserId == "00001")
            {
                stronlyPType = " PType P ";
                strDlyIni = " DlyIni a where ";
                strDlySale = " DlySale a where ";
                strDlyBuy = " DlyBuy a where ";
                strDlyother = " dlyother a where ";
            }
            else
            {
                // stronlyPType is the FROM source for the product list itself. For limited users,
                // the outer WHERE on P.Deleted='0' drops rights rows with no matching PType, so
                // only this user's products are listed.
                if (PNum == "1")
                    stronlyPType = " PType P ";
                else
                    stronlyPType = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";

                if (KNum == "1")
                {
                    strDlyIni = " DlyIni a where ";
                    strDlySale = " DlySale a where ";
                    strDlyBuy = " DlyBuy a where ";
                    strDlyother = " dlyother a where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        strDlyIni = " Belrator_KRight W , DlyIni a where  w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                        strDlySale = " Belrator_KRight W , DlySale a where  w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and";
                        strDlyBuy = " Belrator_KRight W , DlyBuy a where  w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and";
                        strDlyother = " Belrator_KRight W , dlyother a where  w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and";

                    }
                    else
                    {
                        strDlyIni = " Belrator_KRight W , DlyIni a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and";
                        strDlySale = " Belrator_KRight W , DlySale a ,Belrator_PRight wp  where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and";
                        strDlyBuy = " Belrator_KRight W , DlyBuy a ,Belrator_PRight wp where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and";
                        strDlyother = " Belrator_KRight W , dlyother a,Belrator_PRight wp   where  w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and";
                    }

                }
            }

            // Each listed product carries its code, name, units and specification, and the stock
            // summary GS is joined by id prefix. A product with no detail rows gets Qty '0' and
            // Total 0 through IsNull.
            strMain.Append(" Select P.UserCode AS PTypeCode,P.typeId as PTypeID_,P.ParId as ParID_,P.sonnum as Sonnum,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,P.Unit1 as  Unit, p.Standard PStandard,p.type PType ,  ");
            strMain.Append(" CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,");
            strMain.Append(" p.unit2 AS Unit1,");
            // Qty1 splits the quantity into the second unit plus a remainder in Unit1. It is blank
            // when there is no unit2, when UnitRate1 casts to 0, or when the quantity divides
            // evenly. For example, with Qty 25, UnitRate1 12, unit2 'box' and Unit1 'pc', 25 % 12
            // = 1 gives '2box1pc'.
            strMain.Append("  CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1 AS INT)=0 THEN '' ELSE ");
            strMain.Append("  CASE when ");
            strMain.Append("  CAST(Cast( Cast( GS.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0' THEN '' ELSE ");
            strMain.Append(" CAST(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+ ");
            strMain.Append(" CASE WHEN Cast(IsNull(GS.Qty%p.UnitRate1,'0') as int)=IsNull(GS.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(GS.Qty%p.UnitRate1,'0') ");
            strMain.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(GS.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END end as Qty1,");
            // Price is Total/Qty to two decimals, or '0' when the quantity casts to integer 0.
            // Total is cast to decimal(18,2), with a missing summary treated as 0.
            strMain.Append(" CASE WHEN CAST(gs.qty AS INT)=0 THEN '0' ELSE  CASE WHEN Cast(IsNull(GS.Total/GS.Qty,'0') as int)=IsNull(GS.Total/GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Total/GS.Qty,'0') as decimal(18,2)) as varchar(20))    ELSE Cast(Cast(IsNull(GS.Total/GS.Qty,'0') as decimal(18,2)) as varchar(20)) END end as Price,      Cast(isnull(GS.Total,'0') as decimal(18,2)) as Total ");
            // GS has the same four-part union as the summary report. Here, though, product ids are
            // cut to strlenop characters and filtered by the stronlyKType prefix, so totals roll
            // up to the child level being shown.
            strMain.Append(" From  " + stronlyPType + "  left join (SELECT sum(Qty) Qty,SUM(Total) Total,ptypeid FROM");
            strMain.Append(" (SELECT SUM(Qty) AS Qty,SUM(total) AS Total,SUM(QtyOther) AS QtyOther,LEFT(a.PTYPEID," + strlenop + ") ptypeid,vchtype");
            strMain.Append(" FROM " + strDlyIni + " KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + stronlyKType + "%' GROUP BY LEFT(a.PTYPEID," + strlenop + "),Vchtype UNION All");
            strMain.Append(" SELECT SUM(QTY) as QTY,SUM(costtotal) as TOTAL,SUM(QtyOther) as QtyOther,LEFT(a.PTYPEID," + strlenop + ") as PtypeID,vchtype ");
            strMain.Append(" FROM " + strDlySale + " date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + stronlyKType + "%' AND pdetail = 0 AND draft = 2");
            strMain.Append(" GROUP BY LEFT(a.PTYPEID," + strlenop + "),vchtype UNION ALL");
            strMain.Append(" SELECT SUM(qty) as QTY,SUM(CostTotal) AS TOTAL,SUM(QtyOther) as QtyOther,LEFT(a.PTYPEID," + strlenop + ") as PtypeID,vchtype ");
            strMain.Append(" FROM " + strDlyBuy + " date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + stronlyKType + "%' AND vchtype <> 38 AND pdetail =0 AND draft = 2");
            strMain.Append(" GROUP BY LEFT(a.PTYPEID," + strlenop + "),vchtype UNION ALL");
            strMain.Append(" SELECT SUM(qty)as QTY,SUM(costtotal) as TOTAL, SUM(QtyOther) AS QtyOther,LEFT(a.PTYPEID," + strlenop + ") as PtypeID,vchtype ");
            strMain.Append(" FROM " + strDlyother + " date<=Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + stronlyKType + "%' AND  pdetail=0 AND  vchtype not in(175,187,38,19,178) AND draft = 2");
            // The outer filter lists the undeleted direct children of PTypeID_, or PTypeID_ itself
            // when its sonnum is '0'. The sort clause chosen above goes last.
            strMain.Append(" GROUP BY LEFT(a.PTYPEID," + strlenop + "),vchtype)  as stocks GROUP BY PTYPEID )  GS on SubString(GS.PTypeID,1,len('" + PTypeID_ + "')+" + j + ")=P.TypeID    where P.Deleted='0'   and (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "'  and P.sonnum='0')) " + sort + "");

            #endregion

            return SQLDBManger.getDbHelper(DbName).sql_table(strMain.ToString(), dt);
        }

        public override string GetTimes(string DbName)
        {
            // The DbDateTimer row of Belrator_Sysdata is read as text through column 0.
            string sql = " SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'";
            string times = SQLDBManger.getDbHelper(DbName).sqltoname(sql, 0);
            // An empty lookup result is returned as "-1" instead of an empty string.
            if (times.Length == 0)
            {
                return "-1";
            }
            else
                return times;
        }

        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // KNum and PNum are this method's own parameters passed by ref. getUserPower can
            // therefore replace the values the caller passed before they reach XNStockRightsWhere.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strMain = new StringBuilder();

            string sort = "";
            // Only SortID values "1" to "6" add an ORDER BY. Anything else, or null, leaves the
            // rows in the order the database returns them.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sort = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sort = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sort = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sort = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    sort = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    sort = " order by Price asc  ";
                }
            }

            string tj = "";
            string thetype = "";
            string thktype = "";
            // Non-blank product and stock ids become exact-match conditions on the grouped rows c.
            // The LIKE prefixes built below only narrow the inner reads.
            if (PTypeID_.Trim() != "")
            {
                tj = tj + " and c.ptypeId='" + PTypeID_ + "'";
            }
            if (KTypeID_.Trim() != "")
            {
                tj = tj + " and c.KtypeId='" + KTypeID_ + "'";
            }
            // The rights condition comes from XNStockRightsWhere, built for the c.ptypeId and
            // c.KtypeId columns, and is appended after the id filters.
            tj = tj + XNStockRightsWhere("c.ptypeId", "c.KtypeId", LoginID, PNum, KNum);

            // "00000" for either id turns its inner LIKE pattern into '%', which matches any
            // non-null id.
            if (PTypeID_.Trim() == "00000")
            {
                thetype = "%";
            }
            else
            {
                thetype = PTypeID_ + "%";
            }

            if (KTypeID_.Trim() == "00000")
            {
                thktype = "%";
            }
            else
            {
                thktype = KTypeID_ + "%";
            }

            strMain.Append(" select c.ptypeid PTypeID_,p.FullName PTypeName,s.typeId KTypeID_,s.FullName KTypeName,p.Unit1 Unit, ");
            strMain.Append(" p.Standard PStandard,p.Type PType,cast(c.Qty as DECIMAL(10,2)) Qty,cast(c.total as DECIMAL(10,2))  total, ");
            // Price is total divided by quantity to two decimals. When the quantity is 0 or null,
            // '0.00' is returned instead.
            strMain.Append(" case when isnull(c.qty,'0')='0' then '0.00' else cast((total)/(c.Qty) as DECIMAL(10,2)) end price  from ( ");
            strMain.Append("  \t   SELECT ptypeid ptypeid,s.KtypeId, \tSUM(qty) Qty, sum(total) total,\t\tSUM(InOrderQty) AS InOrderQty,\tSUM(OutOrderQty) ");
            strMain.Append(" AS OutOrderQty \tFROM ( ");
            // Current stock rows from V_Goodsstocks carry their quantity and total with zero order
            // quantities. The order part below adds zero quantity but its own totals, so c.total
            // includes open-order totals while c.Qty does not.
            strMain.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty,g.Total FROM   ");
            strMain.Append(" V_Goodsstocks g where   (g.ptypeid LIKE '" + thetype + "%')  \tAND ( g.Ktypeid LIKE '" + thktype + "%')   and g.ktypeid not in  ");
            // Both parts skip any stock id listed in KRights for ETypeID '00001'.
            strMain.Append(" ( select  ktypeid from    KRights \twhere   ETypeID = '00001')   ");
            strMain.Append(" UNION ALL ");
            // Within the order rows, vchtype 150 contributes its outstanding Qty - ToQty to
            // InOrderQty, and 151 contributes it to OutOrderQty.
            strMain.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  \tSum(Case When t.VchType=150 Then Qty - ToQty Else 0 End) ");
            strMain.Append(" as Inorderqty, \tSum(Case When t.VchType=151 Then Qty - ToQty Else 0 End) as OutOrderQty,sum(t.total) total ");
            strMain.Append("  FROM(  ");
            strMain.Append("  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,b.Vchtype,sum(b.total) total From bakdlyorder b ,  ");
            strMain.Append(" dlyndxorder o  Where b.vchcode = o.vchcode \tand b.Vchtype in (150,151) \tand  (b.Ptypeid LIKE '" + thetype + "%')  ");
            strMain.Append(" \tand  ( b.Ktypeid LIKE '" + thktype + "%')  \tand b.redword = 'F' and o.orderover = 0 and o.userover = 0   ");
            strMain.Append(" \tand b.ktypeid not in ( select  ktypeid\tfrom    KRights  where   ETypeID = '00001') Group BY ");
            // Order lines are first summed per voucher, product, stock and vchtype. Only groups
            // with Qty still above ToQty are kept, after the redword, orderover and userover
            // filters, and are then regrouped per product and stock.
            strMain.Append(" \t b.PTypeID,b.vchcode,b.Vchtype,b.ktypeid  ) t    where   t.Qty>t.ToQty  GROUP BY ptypeID,t.ktypeid ");
            strMain.Append(" )s  \t ");
            // The grouped rows c are joined to stock and ptype by id to get names and units,
            // followed by the id filters, the rights condition and the sort.
            strMain.Append(" \t GROUP BY ptypeid,s.KtypeId) c,stock s,ptype p where s.typeId=c.KtypeId and p.typeId=c.ptypeid " + tj + "  " + sort);
            return SQLDBManger.getDbHelper(DbName).sql_table(strMain.ToString(), dt);
        }

        /// <summary>
        /// Each single quote is doubled so the value can sit inside a '...' SQL literal, for
        /// example a'b becomes a''b. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
