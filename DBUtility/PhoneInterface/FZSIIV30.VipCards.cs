/*
 * Builds and runs SQL Server queries about member cards, their purchases and top-ups, product
 * stock and uploaded photos, and adds new member cards. Each query method turns its non-empty
 * arguments into extra AND clauses. It escapes single values with EscapeSql and comma lists with
 * SqlInList, appends them as text to a fixed SELECT, and passes the SQL with an empty DataTable to
 * the helper that getDbHelper returns for DbName. GetLinearList first calls getUserPower with the
 * instance fields PNum and KNum by reference; their values then decide which rights tables join
 * in. InsertVipCard hands a parameter dictionary to a stored routine, falls back to a lookup to
 * find the new card id, and can then store a photo.
 */
namespace DBUtility.PhoneInterface
{
    using DBUtility.DBManager;
    using Model;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    internal partial class FZSIIV30 : BasePhoneInterface
    {   //查询会员选项
        /// <summary>
        /// Lists non-deleted member cards with their type and branch. All string arguments are read
        /// with Trim(), so each must be non-null; an empty or blank argument adds no filter.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable table = new DataTable();
            StringBuilder builder = new StringBuilder();
            // Collects the optional filters; every clause starts with AND because it is appended
            // after the fixed WHERE condition built below.
            string str = string.Empty;
            // The card-code argument matches either the card number or the holder phone, so a
            // partial phone number typed as a code still finds the card.
            if (VipCardCode.Trim().Length != 0)
            {
                object obj2 = str;
                str = string.Concat(new object[] { obj2, "AND ( ISNULL(VS.CardNo,'') like '%", EscapeSql(VipCardCode), "%' or   Vs.HolderTel like '%", EscapeSql(VipCardCode), "%' ) " });
            }
            if (VipCardName.Trim().Length != 0)
            {
                object obj3 = str;
                str = string.Concat(new object[] { obj3, "AND ISNULL(VS.HolderName,'') like  '%", EscapeSql(VipCardName), "%' " });
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                object obj4 = str;
                str = string.Concat(new object[] { obj4, "AND Vs.HolderTel like '%", EscapeSql(VipCardPhone), "%' " });
            }
            // The date bounds compare HandOutDate against the text as given, and each bound is
            // inclusive; either may be used alone.
            if (BeginDate.Trim().Length != 0)
            {
                object obj5 = str;
                str = string.Concat(new object[] { obj5, "AND vs.HandOutDate >= '", EscapeSql(BeginDate), "' " });
            }
            if (EndDate.Trim().Length != 0)
            {
                object obj6 = str;
                str = string.Concat(new object[] { obj6, "AND vs.HandOutDate <= '", EscapeSql(EndDate), "' " });
            }
            if (CardZT.Trim().Length != 0)
            {
                object obj7 = str;
                str = string.Concat(new object[] { obj7, "AND vs.CardState= '", EscapeSql(CardZT), "' " });
            }
            if (CardType.Trim().Length != 0)
            {
                object obj8 = str;
                str = string.Concat(new object[] { obj8, "AND  vs.CardTypeID= '", EscapeSql(CardType), "' " });
            }
            // STypeID_ is a comma list of branch ids, turned into an IN list by SqlInList, for
            // example 00001,00002 gives IN (00001,00002).
            if (STypeID_.Trim().Length != 0)
            {
                object obj9 = str;
                str = string.Concat(new object[] { obj9, " AND  vt.BranchID in  (", SqlInList(STypeID_), ") " });
            }
            // The first Discount column depends on the card type. When TYPE is '2' it uses
            // pricetypeid divided by 100, and otherwise the stored Discount divided by 100, both
            // as DECIMAL(10,4); a stored 85 yields 0.8500.
            builder.Append("  SELECT   CASE WHEN vt.TYPE='2' THEN     CAST(CAST(   vt.pricetypeid AS DECIMAL(10,4))/100 AS DECIMAL(10,4))   ELSE  CAST(vt.Discount/100 AS DECIMAL(10,4))  END  Discount , vs.HandOutDate CardActivateDate,VS.Birthday Birthday,VS.HolderTel VipCardPhone,VT.Discount Discount,VT.BranchID  STypeID_,  Branch.FullName STypeName, cast(vs.UndoIntegral as Float) as UndoIntegral,vs.SaveMoney,vs.CardNo AS VipCardCode,vs.CardID,vt.Name AS TypeName, vs.HolderName AS BName,   ");
            builder.Append("  '启用' AS Deleted,'' FullName,Cast(Cast( vs.AllIntegral as decimal(18,2)) as varchar(20))   AS LjJf,  vs.CardState,   ");
            // Total consumption is shown without decimals when it is a whole number and with two
            // otherwise, so 120 becomes '120' and 120.5 becomes '120.50'.
            builder.Append("  CASE WHEN Cast( vs.AllConsume as int)= vs.AllConsume THEN Cast(Cast(vs.AllConsume as decimal(18,0)) as varchar(20))  ");
            builder.Append("  ELSE Cast(Cast( vs.AllConsume as decimal(18,2)) as varchar(20)) END AS LjTotal,ISNULL(VS.Comment,'') AS Comment,'' BeginMoney,'' BeginCent    ");
            // The comma join with VipCards is an inner join through the WHERE condition below, so
            // cards whose type id has no VipCardTypes row are left out; Branch is outer-joined, so
            // a type without a branch still appears with a null name.
            builder.Append("  FROM VipCardTypes VT left join Branch on Branch.BranchID=vt.BranchID,VipCards VS   ");
            builder.Append("  WHERE VT.OrderID=VS.CardTypeID and VS.Deleted='0' ");
            // The filter text is appended last; with no filters the query returns every
            // non-deleted card.
            builder.Append(" " + str + "  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(builder.ToString(), table);
        }

        /// <summary>
        /// Lists cards whose birthday falls in a month-day range, optionally limited to issuing
        /// departments.
        /// </summary>
        public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            DataTable table = new DataTable();
            string str = "";
            string str2 = string.Empty;
            if (BeginDate.Trim().Length != 0)
            {
                object obj2 = str;
                // SQL SUBSTRING starting at 6 for a birthday shaped yyyy-MM-dd yields MM-dd, so
                // BeginDate and EndDate are compared as month-day text and the year is ignored.
                str = string.Concat(new object[] { obj2, "    and substring(Birthday,6,11)>='", EscapeSql(BeginDate), "' " });
            }
            if (EndDate.Trim().Length != 0)
            {
                object obj3 = str;
                str = string.Concat(new object[] { obj3, "    and substring(Birthday,6,11)<='", EscapeSql(EndDate), "' " });
            }
            if (STypeID_.Trim().Length != 0)
            {
                object obj4 = str;
                // Here the branch list filters HandOutDept on the card itself, not the card type's
                // branch used by GetVipCard.
                str = string.Concat(new object[] { obj4, "  and VipCards.HandOutDept in ( ", SqlInList(STypeID_), ") " });
            }
            // The 1=1 condition lets every optional clause start with and, whether or not any
            // filter was added.
            str2 = " select CardNo VipCardCode,HandOutDate CardActivateDate,HolderName VipCardName,HolderTel VipCardPhone,  CardTypeID CardType,CardState CardState,HolderAdd CardholderAddress,HolderID CardholderID,Birthday Birthday, Holderwork CardholderOrganization   from VipCards  left join  VipCardTypes on vipcards.CardTypeID =VipCardTypes.OrderID     where 1=1  " + str;
            return SQLDBManger.getDbHelper(DbName).sql_table(str2.ToString(), table);
        }

        /// <summary>
        /// Lists bills tied to member cards, with each bill's total quantity and amount plus the
        /// card's saved money and total consumption. Unlike GetVipCard, a null argument is accepted
        /// here, because IsNullOrEmpty skips it.
        /// </summary>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable table = new DataTable();
            string str = "";
            string date2_1121 = string.Empty;
            string str2 = "";
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                object obj2 = str2;
                str2 = string.Concat(new object[] { obj2, " and d.cardno like '%", EscapeSql(VipCardCode), "%' " });
            }
            if (!string.IsNullOrEmpty(VipCardName))
            {
                object obj3 = str2;
                str2 = string.Concat(new object[] { obj3, " and d.HolderName like '%", EscapeSql(VipCardName), "%'  " });
            }
            if (!string.IsNullOrEmpty(VipCardPhone))
            {
                object obj4 = str2;
                str2 = string.Concat(new object[] { obj4, " and d.HolderTel like '%", EscapeSql(VipCardPhone), "%'  " });
            }
            if (!string.IsNullOrEmpty(CardType))
            {
                object obj5 = str2;
                str2 = string.Concat(new object[] { obj5, " and d.CardTypeID='", EscapeSql(CardType), "'  " });
            }
            // The date range is applied only when both bounds are given; one bound alone adds no
            // filter. Style 20 cut to ten characters gives yyyy-mm-dd, and BETWEEN includes both
            // ends.
            if ((!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate)))
            {
                object obj6 = str2;
                str2 = string.Concat(new object[] { obj6, " and CONVERT(varchar(10), b.Date, 20)  between '", EscapeSql(StratDate.ToString()), "' and '", EscapeSql(EndDate.ToString()), "' " });
            }
            // Four SELECTs with the same columns are joined by UNION ALL. The first three read
            // Dlyndx bills of vchtype '11', '12' and '45'. Each sums its lines from dlydata per
            // vchcode, and abs makes Qty and Total positive. The last reads PosRetailBill with
            // BillTypeID 0 and a fixed bill name, and sums retailtotal from PosRetailBillDetail.
            // The same filter text goes into every branch. For the last branch, Replace turns
            // b.Date into b.BillDate because that table's date column has another name. Only bills
            // with vipCardID above 0 appear.
            str = "  select b.vchcode BillID,b.VchType BillTypeID,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid  join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  join vchtype bn on b.vchtype=bn.vchtype left join VipCardTypes bb on d.CardTypeID=bb.OrderID  where  b.vchtype='11' and  b.vipCardID>0 " + str2 + "  UNION ALL   select b.vchcode BillID,b.VchType BillTypeID,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid  join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  join vchtype bn on b.vchtype=bn.vchtype left join VipCardTypes bb on d.CardTypeID=bb.OrderID  where  b.vchtype='12' and  b.vipCardID>0 " + str2 + "  UNION ALL   select b.vchcode BillID,b.VchType BillTypeID,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid  join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  join vchtype bn on b.vchtype=bn.vchtype left join VipCardTypes bb on d.CardTypeID=bb.OrderID  where  b.vchtype='45' and  b.vipCardID>0 " + str2 + "  UNION ALL  select b.vchcode BillID,0 BillTypeID,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.BillDate,121) as BillDate,    'POS小票销售单' as BillName,b.vchnumber as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,''as comment    from PosRetailBill b    left join VipCards d on b.vipcardid=d.cardid  left join VipCardTypes bb on d.CardTypeID=bb.OrderID   join (select sum(qty)as qty,sum(retailtotal) as total,vchcode from PosRetailBillDetail group by vchcode) f on b.vchcode=f.vchcode  where 1=1 and  b.vipCardID>0 " + str2.Replace("Date", "BillDate");
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), table);
        }

        /// <summary>
        /// Lists top-up records for active cards, optionally filtered by card number and by top-up
        /// date. LoginId is not used in the query.
        /// </summary>
        public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            DataTable table = new DataTable();
            string str = "";
            string date2_1121 = string.Empty;
            string str2 = "";
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                object obj2 = str2;
                str2 = string.Concat(new object[] { obj2, " and a.cardno like '%", EscapeSql(VipCardCode), "%' " });
            }
            // As in GetVipCardConsumption, both dates must be present for the date filter to
            // apply, and the range is inclusive on yyyy-mm-dd text.
            if ((!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate)))
            {
                object obj3 = str2;
                str2 = string.Concat(new object[] { obj3, " and CONVERT(varchar(10), b.filltime, 20)  between '", EscapeSql(StratDate.ToString()), "' and '", EscapeSql(EndDate.ToString()), "' " });
            }
            // Only rows with FillType '1' on cards whose state is not 0 are returned. The inner
            // join to Employee drops fills whose EtypeId has no matching employee. The amount is
            // cast to numeric(10,0), which rounds, while floor truncates the saved balance, so
            // 10.6 becomes 11 and 10 respectively.
            str = " SELECT CAST(b.money as numeric(10,0)) cztotal,CONVERT(varchar(10),b.FillTime,121) as billdate,a.cardno,'' as CardType,floor(a.savemoney) as total,b.comment  FROM VipCards a join CardFillList b on a.CardID=b.CardId  join Employee c on b.EtypeId=c.TypeId where  b.FillType='1' and a.cardstate!=0 " + str2;
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), table);
        }

        /// <summary>
        /// 商品明细
        /// </summary>
        /// <param name="STypeID_"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {   /*
             * SortID(产品类别2,往来单位类别3,员工类别4,库房类别5,业务类型6)
             */
            getUserPower(DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            // The product list comes from PType, left-joined to a per-product stock summary, so
            // products with no stock still appear with zero values.
            DataTable table = new DataTable();
            StringBuilder builder = new StringBuilder();
            string str = "";
            string str2 = "";
            string str3 = "";
            if ((((SortID != null) && !(SortID.ToString().Trim() == "1")) && (!(SortID.ToString().Trim() == "2") && !(SortID.ToString().Trim() == "3"))) && (!(SortID.ToString().Trim() == "4") && !(SortID.ToString().Trim() == "5")))
            {
                bool flag = SortID.ToString().Trim() == "6";
            }
            // The code 00000 selects all products and adds no product filter. A code longer than
            // five characters keeps only leaf products (sonnum 0) whose TypeID starts with it. Any
            // other code of five characters or fewer also adds no filter.
            if (PTypeID_ == "00000")
            {
                j = 0;
            }
            else if (PTypeID_.Length > 5)
            {
                object obj2 = str3;
                str3 = string.Concat(new object[] { obj2, " and (  (P.TypeID like '", EscapeSql(PTypeID_), "%' and P.sonnum='0'))  " });
            }
            // User 00001 skips every rights table. For other users, a PNum of 1 gives all
            // products, and otherwise the product source is the user's Belrator_PRight rows
            // left-joined to PType.
            if (UserId == "00001")
            {
                str = " PType P ";
                str2 = " GoodsStocks GS where ";
            }
            else
            {
                if (this.PNum == "1")
                {
                    str = " PType P ";
                }
                else
                {
                    str = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + EscapeSql(UserId) + "' ";
                }
                // The stock source str2 ends with either 'where ' or 'and ', because the text
                // appended after it in the subquery starts directly with a condition. Any new
                // branch must keep that ending. KNum 1 gives all warehouses. Otherwise warehouses
                // are limited to the user's Belrator_KRight rows, and when products are also
                // restricted, the user's Belrator_PRight rows are added too.
                if (this.KNum == "1")
                {
                    str2 = " GoodsStocks GS where ";
                }
                else if (this.PNum == "1")
                {
                    str2 = "  Belrator_KRight W , GoodsStocks GS where w.RightID=GS.KtypeId and w.Etypeid='" + EscapeSql(UserId) + "' and ";
                }
                else
                {
                    str2 = "  Belrator_KRight W , GoodsStocks GS,Belrator_PRight wp where w.RightID=GS.KtypeId and GS.PtypeId=wp.RightID and w.Etypeid='" + EscapeSql(UserId) + "' and wp.Etypeid='" + EscapeSql(UserId) + "' and ";
                }
            }
            string str4 = "";
            // With NotZreo set to 1, products without stock drop out as well: their summary Qty is
            // null after the left join, and null compared with '0' is not true.
            if (NotZreo == 1)
            {
                str4 = " and GS.Qty<>'0'  ";
            }
            builder.Append("   Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.BarCode,P.FullName as PTypeName, P.Unit1 as  Unit, ");
            // Each amount column uses the same pattern. A whole value is cast to decimal(18,2) and
            // a fractional one to decimal(18,1), so 5 becomes '5.00' and 2.46 becomes '2.5'.
            builder.Append("   CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ");
            builder.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,1)) as varchar(20)) END as Qty,      ");
            builder.Append(" P.Unit2 as  Unit1, ");
            // Qty1 expresses stock in the second unit by multiplying by 1/UnitRate1. A rate of 0
            // returns '0' before any division takes place.
            builder.Append(" CASE WHEN p.UnitRate1=0 THEN '0'  WHEN Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int)=IsNull(GS.Qty*(1/p.UnitRate1),'0') THEN Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,2)) as varchar(20))   ");
            builder.Append(" ELSE Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,1)) as varchar(20)) END as Qty1,      ");
            builder.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            builder.Append("   ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,1)) as varchar(20)) END  as Price,");
            builder.Append("    CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            builder.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,1)) as varchar(20)) END as Total , ");
            builder.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0') THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))   ");
            builder.Append("   ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice, ");
            builder.Append("   CASE WHEN Cast(IsNull(GS.Qty*p.RetailPrice ,'0') as int)=IsNull(GS.Qty*p.RetailPrice ,'0') THEN Cast(Cast(IsNull(GS.Qty*p.RetailPrice ,'0') as decimal(18,2)) as varchar(20))    ");
            builder.Append("  ELSE Cast(Cast(IsNull(GS.Qty*p.RetailPrice ,'0') as decimal(18,1)) as varchar(20)) END as AveTotal     ");
            builder.Append("  From " + str + "  Left Join  ");
            // The subquery sums stock per product over warehouses whose KTypeID starts with
            // KTypeID_ and whose stock row has a BranchID beginning 00001. Price is the total
            // divided by the quantity and is 0 when the summed quantity is 0.
            builder.Append(" ( Select  GS.PTypeID  as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty,     ");
            builder.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            builder.Append(" ISnull(Sum(Total),'0') as Total  From stock st, " + str2 + " GS.Qty<>0 and GS.KTypeID Like   '" + EscapeSql(KTypeID_) + "%'  and gs.ktypeid=st.typeid  AND st.BranchID LIKE '00001%'       ");
            // The product filter str3 and the zero-stock filter str4 are applied to the outer
            // query after the deleted check.
            builder.Append("  Group By  GS.PTypeID    )GS On  GS.PTypeID =P.TypeID  Where  P.Deleted='0'    " + str3 + str4);
            return SQLDBManger.getDbHelper(DbName).sql_table(builder.ToString(), table);
        }

        /// <summary>
        /// Lists non-deleted photo uploads with their customer, uploader and image type, ordered by
        /// bill date. All string arguments are trimmed, so none may be null.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable table = new DataTable();
            string strSQL = "";
            string BillID = "";
            string strDate = "";

            if ((sortid.Trim() != "1") && (sortid.Trim() == "1")) { }
            else if (sortid.Trim() == "3") { }
            // SUBSTRING from position 0 with length 11 returns the first ten characters, so a bill
            // date shaped yyyy-MM-dd HH:mm is compared as yyyy-MM-dd. Both bounds give an
            // inclusive range, and one bound gives an open-ended one.
            if (bdate.Trim() != "" && edate.Trim() != "")
            {
                strDate = " and substring(u.billdate,0,11) between '" + EscapeSql(bdate) + "' and  '" + EscapeSql(edate) + "' ";
            }
            else if (bdate.Trim() != "")
            {
                strDate = " and substring(u.billdate,0,11) >= '" + EscapeSql(bdate) + "' ";
            }
            else if (edate.Trim() != "")
            {
                strDate = " and substring(u.billdate,0,11) <= '" + EscapeSql(edate) + "' ";
            }

            // Customer and uploader filters are added to the same clause string as the dates.
            if (btypeid.Trim() != "")
            {
                strDate = strDate + " and u.Btypeid='" + EscapeSql(btypeid) + "' ";
            }
            if (userid.Trim() != "")
            {
                strDate = strDate + " and u.etypeid ='" + EscapeSql(userid) + "' ";
            }
            // The image-type filter is kept in BillID because it targets the grouped image list l
            // rather than the upload row.
            if (imagetype.Trim() != "") { BillID = " and l.ImageTypeID='" + EscapeSql(imagetype) + "' "; }


            // The subquery l counts images per BillId, ImageTypeID, Times and ImgIn, so one upload
            // can produce several rows, one per image type and time. Users are joined only when
            // not deleted or stopped, so fullname is null otherwise. The GROUP BY collapses rows
            // that repeat the listed columns.
            strSQL = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,Belrator_ImageType.Typename, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname,l.num from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid  left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 " + BillID + strDate + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num  order by u.billdate  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strSQL, table);
        }

        /// <summary>
        /// Creates a member card from the submitted fields and returns the new card id. It returns
        /// the fixed message when no id can be found, or "-1" when any step throws, for example an
        /// invalid Base64 photo.
        /// </summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            try
            {
                // Each key is a named value handed to sql_table_erp with FN_FZSetVipCard. CardId 0
                // and the zeroed counters describe a fresh card, and both HandOutDate and makeDate
                // are set to today's date as yyyy-MM-dd.
                Dictionary<string, object> dic_Param_PlatDAMAC = new Dictionary<string, object>();
                dic_Param_PlatDAMAC["CardId"] = "0";
                dic_Param_PlatDAMAC["HolderName"] = back.Person;
                dic_Param_PlatDAMAC["HolderTel"] = back.Mobile;
                dic_Param_PlatDAMAC["Birthday"] = back.Birthday;
                dic_Param_PlatDAMAC["HolderID"] = back.IDCard;
                dic_Param_PlatDAMAC["HandOutDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                dic_Param_PlatDAMAC["Email"] = back.Email;
                dic_Param_PlatDAMAC["sex"] = back.SexType;
                dic_Param_PlatDAMAC["HolderAdd"] = back.Address;
                dic_Param_PlatDAMAC["Holderwork"] = back.Company;
                dic_Param_PlatDAMAC["Comment"] = back.Comment;
                dic_Param_PlatDAMAC["AllConsume"] = "0";
                dic_Param_PlatDAMAC["AllIntegral"] = "0";
                dic_Param_PlatDAMAC["LJXFJFJE"] = "0";
                dic_Param_PlatDAMAC["isover"] = "0";
                // The password is passed through SysPassWord with mode 1 before it is stored;
                // HolderPY is derived from the holder name through GetChineseSpell.Convert.
                dic_Param_PlatDAMAC["PassWord"] = SysPassWord(back.PWD, 1);
                dic_Param_PlatDAMAC["Custom1"] = "";
                dic_Param_PlatDAMAC["Custom2"] = "";
                dic_Param_PlatDAMAC["Custom3"] = "";
                dic_Param_PlatDAMAC["Custom4"] = "";
                dic_Param_PlatDAMAC["Custom5"] = "";
                dic_Param_PlatDAMAC["BranchID"] = back.STypeID;
                dic_Param_PlatDAMAC["CardNo"] = back.CardNO;
                dic_Param_PlatDAMAC["Typeid"] = back.CardTypeID;
                dic_Param_PlatDAMAC["makeDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                dic_Param_PlatDAMAC["State"] = "1";
                dic_Param_PlatDAMAC["validDate"] = "2099-12-31";
                dic_Param_PlatDAMAC["HolderPY"] = GetChineseSpell.Convert(back.Person);
                dic_Param_PlatDAMAC["UndoIntegral"] = "0";

                //返回生成卡号
                DataTable dt = new DataTable();
                // Further fields the routine receives, mostly empty; babysex repeats the holder's
                // SexType.
                dic_Param_PlatDAMAC["BirthType"] = "0";
                dic_Param_PlatDAMAC["etypeid"] = "";
                dic_Param_PlatDAMAC["momname"] = "";
                dic_Param_PlatDAMAC["expectbornday"] = "";
                dic_Param_PlatDAMAC["babyname"] = "";
                dic_Param_PlatDAMAC["babybirthday"] = "";
                dic_Param_PlatDAMAC["babyBirthType"] = "2";
                dic_Param_PlatDAMAC["babysex"] = back.SexType;
                dic_Param_PlatDAMAC["paperdiaper"] = "";
                dic_Param_PlatDAMAC["Milkpowder1"] = "";
                dic_Param_PlatDAMAC["Milkpowder2"] = "";
                dic_Param_PlatDAMAC["Milkpowder3"] = "";
                dic_Param_PlatDAMAC["Milkpowder4"] = "";
                try
                {
                    // A failure in the routine is swallowed here, which leaves dt empty so the
                    // lookup below is tried instead; Copy keeps a separate table for reading the
                    // id.
                    dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, dic_Param_PlatDAMAC).Copy();
                }
                catch
                {
                }

                string to_str = "";
                // The first column of the first returned row is taken as the new card id.
                if (dt.Rows.Count > 0)
                {
                    to_str = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    //远程存储过程无法获得value--和返回值；通过查询返回
                    string sql = "  select CardID from VipCards where CardNo='" + EscapeSql(back.CardNO) + "' and HolderName='" + EscapeSql(back.Person) + "' ";
                    // The fallback looks the card up by card number and holder name together, so a
                    // matching card that already exists also yields an id.
                    DataTable dataTable = (SQLDBManger.getDbHelper(DbName)).Query(sql).Tables[0];
                    if (dataTable.Rows.Count > 0)
                    {
                        to_str = dataTable.Rows[0][0].ToString();

                    }
                    else
                    {
                        to_str = "";
                    }
                }
                // An empty id, whether from the routine or from the lookup, is reported with the
                // fixed message instead of an id.
                if (to_str.Trim() == "")
                {
                    return "卡号已存在！";
                    //返回卡号已存在
                }
                else
                {
                    // The photo arrives as Base64. The decoded bytes are read back through a
                    // MemoryStream, which yields the same bytes, and are stored in VIPGraph under
                    // the new card id through the @image placeholder.
                    if (!string.IsNullOrEmpty(back.Graph))
                    {
                        byte[] m_byte = Convert.FromBase64String(back.Graph);
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(m_byte);
                        m_byte = new System.IO.BinaryReader(ms).ReadBytes(Convert.ToInt32(ms.Length));
                        string strsql1 = "  insert into VIPGraph(CardID,Graph) values('" + EscapeSql(to_str) + "',@image ) ";
                        (SQLDBManger.getDbHelper(DbName)).Writre(strsql1, m_byte);
                    }
                    dt.Dispose();
                    return to_str;
                }
            }
            catch
            {

            }
            // Reached only when an exception escapes the steps above.
            return "-1";
        }

        /// <summary>
        /// Builds the contents of an SQL IN list from a comma-separated string. Each item is
        /// trimmed first. An item wrapped in single quotes is unwrapped and its doubled quotes are
        /// undone, then it is quoted again through EscapeSql. An item made only of digits is left
        /// bare, so 00001 stays 00001. Any other item, including an empty one, is wrapped in quotes
        /// after EscapeSql.
        /// </summary>
        private static string SqlInList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                else if (item.Length > 0 && item.TrimStart('0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Length == 0)
                {
                    items[i] = item;
                    continue;
                }
                items[i] = "'" + EscapeSql(item) + "'";
            }
            // Items are joined back with commas in their original order; duplicates are kept.
            return string.Join(",", items);
        }
    }
}
