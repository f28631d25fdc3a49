/*
 * Builds and runs one SQL query that totals sales per customer node, one level below a given
 * customer-tree node. The caller's rights come from getUserPower, which can overwrite PNum, BNum
 * and ENum through ref before they are read. Those values decide which rights tables are joined.
 * Filter values are quote-escaped and spliced into the text. The finished query goes to the helper
 * for DbName.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 中性ii号
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
       
        /// <summary>
        /// 商品销售统计表
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName,string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum,int NotZreo)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dtt = new DataTable();
            System.Text.StringBuilder Sql = new StringBuilder();
            string leftStr = "";
            string ControlStr = "";
            string ControlStr2 = "";
            string OrderByStr = "";
            string ERightJoinStr = "";
            string ERightWhereStr = "";
            // Only "1" to "6" set a sort; null or any other value leaves the rows unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // Qty, Price and Total come out of the query as varchar, so they are cast back
                    // to numbers to sort by value instead of as text.
                    OrderByStr = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    OrderByStr = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    OrderByStr = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderByStr = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }

                else if (SortID.ToString().Trim() == "5")
                {
                    OrderByStr = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    OrderByStr = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            // For this user id no rights tables are joined, so every customer and product is
            // visible.
            if (UserId == "00000")
            {
                leftStr = " BType BT ";
                ControlStr2 = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    leftStr = " BType BT ";
                }
                else
                {
                    leftStr = " BType BT  left join Belrator_BRight W on W.RightID=BT.BtypeId  ";

                    // Filtering on the left-joined rights table drops customers that have no
                    // rights row for this user.
                    ControlStr = " and w.Etypeid='" + EscapeSqlTextOrEmpty(UserId) + "'   ";

                }
                if (PNum == "1")
                {
                    ControlStr2 = " PType P Where";
                }
                else if (BNum == "1")
                {
                    ControlStr2 = " Belrator_PRight wp , PType P where wp.RightID=P.PtypeId and wp.Etypeid='" + EscapeSqlTextOrEmpty(UserId) + "' and ";
                }
                else
                {
                    // Here b is the DlySale alias that is declared just before this text in the
                    // FROM list.
                    ControlStr2 = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.PtypeId and b.bTypeID=w.RightID and w.Etypeid='" + EscapeSqlTextOrEmpty(UserId) + "' and wp.Etypeid='" + EscapeSqlTextOrEmpty(UserId) + "' and ";
                }



                if (ENum == "1")
                {
                    ERightJoinStr = "  ";
                }
                else
                {
                    ERightJoinStr = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    // The condition on the left-joined WE table keeps only documents whose
                    // employee has a rights row for this user.
                    ERightWhereStr = " and WE.Etypeid='" + EscapeSqlTextOrEmpty(UserId) + "' ";
                }
            }
            Sql.Append("Select BT.BTypeID AS BTypeID_,BT.ParID as ParID,BT.BSonnum as Sonnum, ");
            Sql.Append("  BT.BUserCode as BTypeCode,BT.BFullName as BTypeName,'' as Unit, ");
            // Each figure defaults to 0 when the customer has no sales and is returned as a
            // decimal(18,2) string.
            Sql.Append("  CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty, ");
            Sql.Append("  CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price, ");
            Sql.Append("  CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total,  ");
            Sql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            Sql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // With a left join, customers that have no matching sales still appear, with zeros.
            Sql.Append("  From " + leftStr + " Left Join ( ");
            Sql.Append("  Select SubString(B.bTypeID,1,len('" + EscapeSqlTextOrEmpty(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty, ");
            // Price is the total divided by the quantity. For example, a quantity sum of -4 and a
            // discount total of -100 give 25. Quantity 4 and Total 100 come out because of the
            // negations.
            Sql.Append(" Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.DiscountTotal)/Sum(B.Qty),'0') Else '0' End as Price, ");
            Sql.Append("  -Sum(B.DiscountTotal) as Total,(-Sum(B.DiscountTotal)-(-Sum(B.CostTotal))) as MTotal ");
            // Only documents with these fixed VchType, RedOld and Draft codes are counted.
            Sql.Append("  From DlyNdx A  " + ERightJoinStr + " ,DlySale B," + ControlStr2 + " (A.VchType='11' Or A.VchType='45' or A.VchType='142') and RedOld='F' and A.Draft='2' ");
            Sql.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0' " + ERightWhereStr);
            // The dates are compared as text. An empty id filter gives LIKE '%', which matches
            // every row.
            Sql.Append("  and A.Date>='" + EscapeSqlTextOrEmpty(BeginDate) + "' and A.Date<='" + EscapeSqlTextOrEmpty(EndDate) + "' and P.PTypeID LIKE '" + EscapeSqlTextOrEmpty(PTypeID_) + "%' ");
            Sql.Append("  And A.KTypeID like '" + EscapeSqlTextOrEmpty(KTypeID_) + "%' AND A.DeptID LIKE '" + EscapeSqlTextOrEmpty(DTypeID_) + "%' and A.ETypeID like '" + EscapeSqlTextOrEmpty(ETypeID) + "%' ");
            Sql.Append("  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + EscapeSqlTextOrEmpty(BTypeID_) + "')+" + j + ") ");
            Sql.Append("  ) B On BT.BTypeID=SubString(B.bTypeID,1,len('" + EscapeSqlTextOrEmpty(BTypeID_) + "')+" + j + ")  ");
            // The rows kept are the direct children of BTypeID_, plus the node itself when it has
            // no children.
            Sql.Append("  Where  (BT.ParID ='" + EscapeSqlTextOrEmpty(BTypeID_) + "' Or (BT.BTypeID='" + EscapeSqlTextOrEmpty(BTypeID_) + "' and BT.Bsonnum='0'))  " + ControlStr + OrderByStr);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(Sql.ToString(), dtt);
           
        }

        private static string EscapeSqlTextOrEmpty(string value)
        {
            // A null value becomes empty, and single quotes are doubled so the value stays inside
            // its SQL string literal.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
