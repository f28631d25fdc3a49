/*
 * Builds and runs a partner statistics query for one level of the partner tree. For each child of
 * the given partner, or for the partner itself when its Sonnum is '0', it sums quantity, amount,
 * average price and a margin figure from sales bills in a date range. Goods, warehouse, department
 * and handler prefixes filter those bills. The user's browse flags pick the outer table and any
 * right-list joins. One SQL string, with a grouped subquery left-joined to the partner table, then
 * goes to the helper for DbName.
 */
using System;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;


namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA : BasePhoneInterface
    {


        /// <summary>
        /// 往来单位统计表（22031）
        /// </summary>
        /// <param name="DbName">[string]数据库名(必填项)</param>
        /// <param name="SortID">[string]按钮点击(上一页、下一页 1 、首页2 、尾页3)(必填项)</param>
        /// <param name="STypeID_">[string]商品类别(必填项)</param>
        /// <param name="BeginDate">[string]查询开始日期(必填项)</param>
        /// <param name="EndDate">[string]查询结束日期(必填项)</param>
        /// <param name="KTypeID_">[string]仓库编号(必填项)</param>
        /// <param name="PTypeID_">[string]商品编码(必填项)</param>
        /// <param name="ETypeID">[string]经手人(必填项)</param>
        /// <param name="BTypeID_">[string]往来单位(必填项)</param>
        /// <param name="j">当前级数(必填项)</param>
        /// <param name="UserId">[string]用户编中(必填项)</param>
        /// <param name="PNum">[string]是否允许浏览商品权限(必填项)</param>
        /// <param name="BNum">[string]是否允许浏览往来单位权限(必填项)</param>
        /// <param name="DTypeID_">[string]部门编码(必填项)</param>
        /// <param name="ENum">[string]是否允许浏览经手人权限</param>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum,int  NotZreo)
        {
            // dt_ is passed to sql_table at the end, and that call's result is returned.
            DataTable dt_ = new DataTable();
            StringBuilder stb = new StringBuilder();
            string table = "";
            string where = "";
            string order = "";
            // SortID only picks the ordering, by the numeric cast of a result column: 1/2 sort Qty
            // desc/asc, 3/4 sort Total and 5/6 sort Price. Any other non-empty value leaves order
            // empty, so no ORDER BY is emitted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            string Belrator = "";
            // For code "00000", j is forced to 0, so the grouping prefix below is exactly
            // len('00000') = 5 characters.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            // User "00000" gets no right-list joins in either the outer table or the subquery.
            if (UserId == "00000")
            {
                table = " BType BT ";
                where = " PType P where";
            }
            else
            {
                if (BNum == "1")
                {
                    table = " BType BT ";
                }
                else
                {
                    // Without partner browsing rights, the outer query joins the user's partner
                    // right list; Belrator repeats the user filter in the final Where.
                    table = " Belrator_BRight W left join BType BT on W.RightID=BT.typeId and w.Etypeid='" + SqlText(UserId) + "' ";
                    Belrator = "  and w.Etypeid='" + SqlText(UserId) + "' ";
                }
                // Each where text ends in "where" or "and" because the bill conditions appended
                // below continue it. PNum=1 adds no goods rights. Otherwise BNum=1 limits goods
                // through Belrator_PRight. Otherwise ENum=1 limits both partners and goods.
                // Otherwise handler rights through Belrator_eRight are also required.
                if (PNum == "1")
                {
                    where = " PType P where ";
                }
                else if (BNum == "1")
                {
                    where = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid='" + SqlText(UserId) + "' and  ";
                }
                else if (ENum == "1")
                {
                    where = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and bt.TypeID=w.RightID and w.Etypeid='" + SqlText(UserId) + "' and wp.Etypeid='" + SqlText(UserId) + "' and ";
                }
                else
                {
                    where = " Belrator_BRight w ,Belrator_PRight Wp,Belrator_eRight we ,PType P where We.RightID=e.typeId and Wp.RightID=P.typeId and bt.TypeID=w.RightID and w.Etypeid='" + SqlText(UserId) + "' and wp.Etypeid='" + SqlText(UserId) + "' and we.Etypeid='" + SqlText(UserId) + "' and ";
                }
            }
            // A null or empty SortID falls back to partner code order.
            if (SortID == null || SortID.ToString() == "")
            {
                order = "  order by BT.UserCode ";
            }
            stb.Append("   Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            // Partners with no matching sales still appear, with '0' values from IsNull. MTotal is
            // Total rounded to whole units minus CostPrice*Qty rounded. For example, Total 50,
            // CostPrice 2 and Qty 5 give 50 - 10 = 40.
            stb.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,IsNull(B.Qty,'0') as Qty,  " +
                "  IsNull(B.Price,'0') as Price,IsNull(B.Total,'0') as Total,  Cast( Cast( ISNULL(CAST(B.Total AS DECIMAL(10,0)),'0') as decimal(18,2))-cast(b.CostPrice*b.Qty AS DECIMAL(10,0)) as varchar(20))  MTotal  ");
            // The subquery groups sales by the first len(BTypeID_)+j characters of the partner
            // TypeID. With BTypeID_ "00001" and j 5, that is the first 10 characters, so deeper
            // partners roll up into that prefix.
            stb.Append("  From " + table + " Left Join ( Select SubString(BT.TypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ") as ETypeID,'' as Unit1,Cast(Sum(-B.Qty) as decimal(18,2)) as Qty,  ");
            // Qty and Total are negated sums, but Price divides the raw sums, so the signs cancel.
            // Rows with Qty -2 and -3 and Total -20 and -30 give Qty 5, Total 50 and Price 10. A
            // zero quantity sum yields '0' instead of a division.
            stb.Append("  Case When Sum(B.QTY)<>0 Then Cast(IsNull(Sum(B.Total)/Sum(B.Qty),'0') as decimal(18,2)) Else '0' End as Price, Cast(-Sum(B.Total) as decimal(18,2)) as Total, Case When Sum(B.QTY)<>0 Then Cast(IsNull(Sum(b.costtotal)/Sum(B.Qty),'0') as decimal(18,6)) Else '0' End AS CostPrice");
            stb.Append("  From billindex A,InOutstocktable B,Btype BT,Stock S,Employee E, " + where);
            // Only the listed bill types count, and only bills with Draft '0' and RedWord '0'.
            stb.Append("  (A.BillType='11' Or A.BillType='45' or  A.BillType='203' or  A.BillType='707'  or  A.BillType='151' or  A.BillType='152' ) and A.Draft='0' and RedWord='0' ");
            stb.Append("  and A.billId=B.billId and B.PRec=P.Rec AND B.BRec=BT.Rec And A.KRec=S.Rec And A.ERec=E.Rec And P.Deleted='0' ");
            // The date bounds are inclusive string comparisons. The ID filters are prefix LIKEs,
            // so an empty value matches every row.
            stb.Append("  and A.BillDate>='" + SqlText(BeginDate) + "' and A.BillDate<='" + SqlText(EndDate) + "'  and P.TypeID LIKE  '" + SqlText(PTypeID_) + "%'   ");
            stb.Append("  And S.TypeID like  '" + SqlText(KTypeID_) + "%'  AND A.Department like  '" + SqlText(DTypeID_) + "%' and E.TypeID like  '" + SqlText(ETypeID) + "%'  and B.Qty<>0  Group By SubString(BT.TypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ")   ");
            // The outer rows are the direct children (ParID = BTypeID_) plus the node itself when
            // its Sonnum is '0'. The user right filter and the order clause are appended last.
            stb.Append("  ) B On BT.TypeID=SubString(B.ETypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ")  Where  (BT.ParID ='" + SqlText(BTypeID_) + "' Or (BT.TypeID='" + SqlText(BTypeID_) + "'  and BT.Sonnum='0'))    " + Belrator + order + "");


            return SQLDBManger.getDbHelper(DbName).sql_table(stb.ToString(), dt_);
        }
    }
}
