/*
 * Builds report and maintenance queries against an ERP database for a phone interface: VIP card
 * consumption and recharge history, stock listings, bill audit checks and cancellation, photo
 * uploads, sign-in records, customer visit notes and VIP card creation. Each method gets a helper
 * from SQLDBManger.getDbHelper(DbName). It then either concatenates SQL text, passing caller
 * values through EscapeSqlText, or hands a name/value dictionary or parameter array to a stored
 * procedure. Optional filters share one pattern: an empty input adds nothing, and a non-empty one
 * appends an " and ..." fragment after a fixed WHERE condition. The stock methods call
 * getUserPower first, which fills the permission flags by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 根据会员卡 获取会员卡消费记录
        /// </summary>
        public override System.Data.DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable data = new DataTable();
            string sql1 = "";
            string icardid = string.Empty;
            string sql = "";

            // The card number filter is built once in sql and appended to both halves of the UNION
            // below, so it restricts wholesale and retail rows alike.
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                sql = sql + " and v.cardno='" + EscapeSqlText(VipCardCode) + "' ";
            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {
                // The range applies only when both dates are given. CONVERT style 20 cut to 10
                // characters yields yyyy-mm-dd, so the bounds must be in that same form because
                // the BETWEEN compares text.
                sql = sql + " and CONVERT(varchar(10), ndx.Date, 20)  between '" + EscapeSqlText(StratDate.ToString()) + "' and '" + EscapeSqlText(EndDate.ToString()) + "' ";
            }

            #region
            // The first branch reads dlyndx rows with lsretail = 0 and sums dlysale per voucher
            // and card. The second reads dlyndxretail, excludes draft states 4 and 5, and sums
            // dlysale per voucher only. Both keep RedWord 'F', and abs turns totals and quantities
            // positive. UNION ALL keeps duplicate rows, and column names come from the first
            // branch.
            sql1 = " SELECT ndx.VipCardID AS CardID,vt.cardtypename as CardType,v.cardno,CONVERT(varchar(10),ndx.Date,121) as billdate,"
                                + "  ndx.Vchcode,ndx.number as billcode,vch.vname as billname,abs(sale.total) total,abs(sale.qty) qty,ndx.comment "
                                     + "  FROM dlyndx ndx ,VIPCards v ,VIPCardTypes vt ,vchtype as vch "
                                     + "  ,(select sum(total) as Total,sum(qty)as Qty,vchcode,VipCardId from dlysale group by vchcode,VipCardId)sale "
                                     + "  WHERE  ndx.vipcardid=v.cardid and vt.cardtypeid=v.cardtypeid and sale.vchcode=ndx.vchcode "
                                     + "  AND NDX.RedWord='F' "
                                     + "  AND lsretail = 0 and vch.vchtype=ndx.vchtype " + sql
                              + "  UNION ALL "
                              + "  SELECT ndx.VipCardID AS CardID,vt.cardtypename as CardType,v.cardno,CONVERT(varchar(10),ndx.Date,121) as billdate,"
                              + "  ndx.Vchcode,ndx.number as billcode,vch.vname as billname,abs(sale.total),abs(sale.qty),ndx.comment "
                                    + "  FROM dlyndxretail ndx,VIPCards v ,VIPCardTypes vt ,vchtype as vch "
                                    + "  ,(select sum(total) as Total,sum(qty)as Qty,vchcode from dlysale group by vchcode)sale "
                                    + "  WHERE ndx.vipcardid=v.cardid and vt.cardtypeid=v.cardtypeid and sale.vchcode=ndx.vchcode "
                                    + "  AND NDX.RedWord='F' "
                                    + " and vch.vchtype=ndx.vchtype  AND ndx.draft not in(4,5) " + sql;
            #endregion

            // The query returns a DataSet, and only its first table is handed back.
            return SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 会员卡充值记录
        /// </summary>
        /// <param name="DbName">口令</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="StratDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        public override System.Data.DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            DataTable data = new DataTable();
            string sql1 = "";
            string icardid = string.Empty;
            string sql = "";

            if (!string.IsNullOrEmpty(VipCardCode))
            {
                // An empty card number leaves the list unfiltered, so every card with state 0 is
                // returned.
                sql = sql + " and a.cardno='" + EscapeSqlText(VipCardCode) + "' ";
            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {
                // As with consumption, the payment date is cut to yyyy-mm-dd text and compared
                // with BETWEEN, so both bounds are needed and must use that format.
                sql = sql + " and CONVERT(varchar(10), b.paydate, 20)  between '" + EscapeSqlText(StratDate.ToString()) + "' and '" + EscapeSqlText(EndDate.ToString()) + "' ";
            }

            #region
            // cztotal adds the paid amount to the bonus amount of each payment row. total is the
            // card's current balance (cursave), so it repeats on every payment row of that card.
            // The inner joins drop payments whose employee or card type has no matching row.
            sql1 = " select a.cardno,d.cardtypename as CardType,b.paydate as billdate, b.paytotal+b.LargessTotal as cztotal,a.cursave as total,"
                + " b.comment FROM VipCards a join VIPPayFee b on a.CardID=b.vipCardId "
                + " join Employee c on b.EtypeId=c.eTypeId "
                + " join VIPCardTypes d on a.cardtypeid=d.cardtypeid where a.cardstate=0 " + sql;
            #endregion

            return SQLDBManger.getDbHelper(DbName).Query(sql1.ToString()).Tables[0];
        }

        /// <summary>
        /// 库存账（按系统所有仓库）
        /// </summary>
        public override System.Data.DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
         
                #region  
                // getUserPower overwrites PNum, KNum and the other flags by reference before the
                // procedure call.
                getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
                DataTable dt_ceshi = new DataTable();
                StringBuilder strB = new StringBuilder();
                Dictionary<string, object> dic_list = new Dictionary<string, object> { };
             
                // Of the inputs, only the product id, warehouse id and LoginID reach
                // Belrator_GetOnePFenBu. The other entries are fixed values: parent id "00000", a
                // single-space period and norighy "0".
                dic_list.Add("szptypeid", PTypeID_);
                dic_list.Add("szktypeid", KTypeID_);
                dic_list.Add("szparid", "00000");
                dic_list.Add("szPeriod", " ");
                dic_list.Add("norighy", "0");
                dic_list.Add("OperatorID", LoginID);
                return SQLDBManger.getDbHelper(DbName).sql_table_erp("Belrator_GetOnePFenBu", dt_ceshi, dic_list);

                #endregion

           
        }

        /// <summary>
        /// 库存账（系统仓库）
        /// </summary>
        public override System.Data.DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_,
            int j, string UserId, string PNum, string KNum)
        {
             
                #region  

                string strOrder = "";
                // SortID maps to an ORDER BY fragment: 1 sorts by quantity descending, 2 by
                // quantity ascending, 3 by total descending and 4 by total ascending. Any other
                // value gives blank text, so no sort is requested.
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    strOrder = "   ";
                }

                // The ORDER fragment is sent to Belrator_VirtualStockStatus as a parameter value
                // rather than appended here. PTypeID_ is sent twice, under Fiptypeid and under
                // ptypeid.
                Dictionary<string, object> dic_list = new Dictionary<string, object> { };
                dic_list.Add("Cmode", "N");
                dic_list.Add("Fiktypeid", KTypeID_);
                dic_list.Add("Fiptypeid", PTypeID_);
                dic_list.Add("ptypeid", PTypeID_);
                dic_list.Add("OperatorID", UserId);
                dic_list.Add("ORDER", strOrder);
                DataTable dt_ceshi = new DataTable();
                return SQLDBManger.getDbHelper(DbName).sql_table_erp("Belrator_VirtualStockStatus", dt_ceshi, dic_list);

                #endregion
        }

        /// <summary>
        /// 判断是否已审核
        /// </summary>
        public override System.Data.DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            #region
            // The bill type id is looked up from the index type together with the instance's
            // EditionName and trimmed.
            string BillTypeID = Billtype.GetBillTypeid(BillIndexType, EditionName).Trim();
            #endregion

            #region
            DataTable data = new DataTable();

            // Runs the audit procedure in MYAUDIT mode with IfAudit "3". The bill number goes into
            // both @vchcode and @vcchcode.
            IDataParameter[] parameters = {
               new SqlParameter("@cMode","MYAUDIT"),
               new SqlParameter("@vchcode",BillNumberId),
               new SqlParameter("@OperatorID",OperatorId),
               new SqlParameter("@lpower","1"), 
               new SqlParameter("@IfAudit","3"),
               new SqlParameter("@vcchcode",BillNumberId)
            };
            data = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAddDataToAuditingBill", parameters, data);
            // When the first row's ICanDo is anything but "0", the result is swapped for an empty
            // table. A caller therefore sees rows only when ICanDo is "0"; it gets an empty table
            // both for that refusal and when the procedure returns no rows.
            if (data.Rows.Count > 0)
            {
                if (data.Rows[0]["ICanDo"].ToString() != "0")
                {
                    data = new DataTable();
                }
            }
            #endregion

            return data;
        }

        /// <summary>
        /// 取消审核
        /// </summary>
        public override bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            #region

            string BillTypeID = Billtype.GetBillTypeid(BillType, EditionName).Trim();
            #endregion

            #region

            // Bill types "7" and "8" never run the procedure. They fall through to the final
            // return false. The BillType values assigned in either branch are not among the
            // procedure parameters.
            if (BillType == "7" || BillType == "8")
            {
                if (BillType == "7" || BillType == "8")
                {
                    BillType = "0";
                }
                else
                {
                    BillType = "2";
                }
            }
            else
            {
                if (BillType == "7" || BillType == "8")
                {
                    BillType = "0";
                }
                else
                {
                    BillType = "2";
                }

                // Cancels the audit by calling the same procedure as IsAndits in CANCELAUDIT mode
                // with IfAudit "0". The method returns exactly what IsRunProcedure reports.
                IDataParameter[] parameters = {
               new SqlParameter("@cMode","CANCELAUDIT"),
               new SqlParameter("@vchcode",BillNumberId),
               new SqlParameter("@OperatorID",OperatorId),
               new SqlParameter("@lpower","1"), 
               new SqlParameter("@IfAudit","0"),
               new SqlParameter("@vcchcode",BillNumberId)
            };
                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorAddDataToAuditingBill", parameters))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            #endregion

            // Reached only for bill types "7" and "8".
            return false;
        }

        /// <summary>
        /// 库存账（系统仓库）
        /// </summary>
        public override System.Data.DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            DataTable dt_ceshi = new DataTable();
            StringBuilder strB = new StringBuilder();
            string Xpflag = "";
            string KTypeID1 = "";
            string PTypeID1 = "";
            string strOrder = "";
            // A null SortID skips the mapping and leaves strOrder empty. Values 5 and 6 add price
            // sorting on top of the four quantity and total orders used elsewhere.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by cast( Price as DECIMAL(10,2)) asc  ";
                }
            }
            // getUserPower fills the instance's PNum and KNum flags, which decide below whether
            // the rights tables are joined.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Login "00000" bypasses both rights tables. It sees every product and every warehouse
            // stock row.
            if (UserId == "00000")
            {
                Xpflag = " PType P ";
                KTypeID1 = " GoodsStocks GS where ";
            }
            else
            {
                // PNum "1" lists all products. Otherwise the product source starts from
                // Belrator_PRight rows of this user, so only products the user holds a right on
                // appear.
                if (PNum == "1")
                {
                    Xpflag = " PType P ";
                }
                else
                {
                    Xpflag = " Belrator_PRight W left join PType P on W.RightID=P.PtypeId and w.Etypeid='" + EscapeSqlText(UserId) + "' ";
                }
                // KNum "1" leaves warehouses unrestricted. Otherwise stock rows are limited to
                // warehouses in Belrator_KRight, and when products are also restricted,
                // Belrator_PRight is joined as well so a row must pass both rights. Each variant
                // ends in "where " or "and " so the GS.Qty condition can follow directly.
                if (KNum == "1")
                {
                    KTypeID1 = " GoodsStocks GS where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        KTypeID1 = "  Belrator_KRight W , GoodsStocks GS where w.RightID=GS.KtypeId and w.Etypeid='" + EscapeSqlText(UserId) + "' and ";
                    }
                    else
                    {
                        KTypeID1 = "  Belrator_KRight W , GoodsStocks GS,Belrator_PRight wp where w.RightID=GS.KtypeId and GS.PtypeId=wp.RightID and w.Etypeid='" + EscapeSqlText(UserId) + "' and wp.Etypeid='" + EscapeSqlText(UserId) + "' and ";
                    }
                }

            }
            // "00000" means every product. Any other id becomes a prefix match, so a parent id
            // also returns all products whose ids start with it.
            if (PTypeID_ != "00000")
            {
                PTypeID1 = " and P.PTypeID like '" + EscapeSqlText(PTypeID_) + "%' ";
            }
            strB.Append(" Select P.PUserCode AS PTypeCode,P.PTypeID as PTypeID_,P.ParID as ParID_,P.Psonnum as Sonnum,P.PFullName as PTypeName,p.Standard AS PStandard,p.Type AS PType, PU.Unit1 as  Unit, ");
            // Both CASE branches produce the same decimal(18,2) text, and a missing stock row
            // shows as 0.00.
            strB.Append(" CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))     ");
            strB.Append(" ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,     ");
            strB.Append(" pu.unit1 AS Unit1,");
            // Qty1 restates quantity in Unit1 using URate. It is empty when Unit1 is blank or
            // URate casts to 0. Example: Qty 24 with URate 12 gives 2.00, which is whole, so "2"
            // plus Unit1. Qty 25 gives 2.08, so the text is "2" plus Unit1 plus the remainder 25 -
            // 2*12 = 1.0 plus Unit1.
            strB.Append("  ISNULL(CASE WHEN LEN(ISNULL(pu.unit1,''))='0' THEN '' WHEN CAST(pu.URate AS INT)=0 THEN ''  ELSE    ");
            strB.Append(" CASE when   CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast(pu.URate AS DECIMAL(10,2))  AS  DECIMAL(10,2)) ");
            strB.Append(" =CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast(pu.URate AS DECIMAL(10,2))  AS  int) ");
            strB.Append(" THEN CAST(CAST(Cast(  GS.Qty AS DECIMAL(10,2)) / Cast( pu.URate AS DECIMAL(10,2)) AS  int) AS VARCHAR(20))+pu.Unit1  ");
            strB.Append(" ELSE  CAST(Cast(IsNull(GS.Qty*(1/pu.URate),'0') as int) AS  varchar(20)) +pu.unit1+   ");
            strB.Append(" CAST(CAST(gs.qty-Cast(IsNull(GS.Qty*(1/pu.URate),'0') as int) *pu.urate AS DECIMAL(10,1)) AS VARCHAR(20)) ");
            strB.Append("  + PU.Unit1 END END,'') as Qty1, ");
            strB.Append(" CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            strB.Append(" ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");
            strB.Append(" CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            strB.Append(" ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total    ");
            strB.Append("  From  " + Xpflag
            + " left join  ( Select GS.PTypeID as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty, ");
            // Price is the quantity-weighted average Total/Qty over the summed rows. A zero summed
            // quantity yields '0' instead of dividing by zero.
            strB.Append("  Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, ");
            // Only rows with nonzero quantity count, and warehouses are matched by id prefix.
            // Grouping by product then sums a product's stock over all matching warehouses.
            strB.Append("  ISnull(Sum(Total),'0') as Total  From " + KTypeID1 + " GS.Qty<>0 and GS.KTypeID Like '" + EscapeSqlText(KTypeID_) + "%'   Group By GS.PTypeID ");
            // Only the unit row with Ordid 0 is joined, and it supplies Unit1 and URate for the
            // Qty1 breakdown.
            strB.Append("  )GS on GS.PTypeID=P.PTypeID  LEFT JOIN (SELECT * FROM "
                      + " xw_PtypeUnit  WHERE Ordid=0) pu ON pu.PTypeId=P.PTypeID   where       P.Deleted='0'  ");
            // Only undeleted leaf products (Psonnum '0') are listed. Because stock is left-joined,
            // products with no stock still appear with zero figures.
            strB.Append("  and P.Psonnum='0' " + PTypeID1 + "      " + strOrder);
            return SQLDBManger.getDbHelper(DbName).sql_table(strB.ToString(), dt_ceshi);
        }
        /// <summary>
        /// 拍照列表
        /// </summary>
        /// <param name="DbName">口令</param>
        public override System.Data.DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid,
            string sortid)
        {
            DataTable data = new DataTable();
           
                string sql = "";
                string sqls = "";
                string sql1 = "";

                // substring(billdate,0,11) in SQL Server returns the first 10 characters, so bdate
                // and edate are compared as yyyy-mm-dd text. Either bound may be given alone.
                if (bdate.Trim() != "")
                {
                    sql1 = " and substring(u.billdate,0,11) >= '" + EscapeSqlText(bdate) + "' ";
                }
                if (edate.Trim() != "")
                {
                    sql1 += " and substring(u.billdate,0,11) <= '" + EscapeSqlText(edate) + "' ";
                }

                if (btypeid.Trim() != "")
                {
                    sql1 = sql1 + " and u.Btypeid='" + EscapeSqlText(btypeid) + "' ";
                }
                if (userid.Trim() != "")
                {
                    sql1 = sql1 + " and u.etypeid ='" + EscapeSqlText(userid) + "' ";
                }
                // The image type filter goes into a separate fragment because it tests the grouped
                // list subquery l, not the upload header u.
                if (imagetype.Trim() != "")
                {
                    sqls = " and l.ImageTypeID='" + EscapeSqlText(imagetype) + "' ";
                }

            // l collapses list rows per bill, image type, time and image. The outer GROUP BY then
            // leaves one row per bill and image type, and FN_UpLoadImageGroup supplies the images
            // for that pair. A user who is deleted or stopped joins as null, so fullname is empty.
            // Rows are sorted by bill date ascending.
            sql = "  select u.BillId,Belrator_ImageType.Typename,u.billdate Times, dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,u.GPS,"
+ " l.ImageTypeID,U.address, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .bfullname cusname,"
+ " e.LoginName fullname  from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId "
+ " left join btype on btype.btypeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID "
+ " left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 " + sqls + sql1 + "  and u.deleted!='1' GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address, u.Btypeid,u.billdate ,u.DeviceID,"
+ " u.etypeid ,u.COMMENT,btype .bfullname ,e.LoginName    order by u.billdate  ";

                return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 根据签到方式获取签到信息
        /// </summary>
        /// <param name="DbName">数据库口令</param>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
                         
                #region  
                string strSignType = "";
                // SignType "0" selects QianType '1' and "1" selects QianType '0'. Any other value
                // applies no sign-type filter.
                if (SignType == "0")
                {
                    strSignType = " and s.QianType='1' ";
                }
                else if (SignType == "1")
                {
                    strSignType = " and s.QianType='0' ";
                }
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.btypeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.bFullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
                strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
                strSql.Append("  on c.btypeid  =s .BtypeID  where 1=1  " + strSignType);
                if (strWhere.Trim() != "")
                {
                    // strWhere is appended verbatim after "where 1=1", so it must begin with
                    // "and".
                    strSql.Append("   " + strWhere);
                }
                // The GROUP BY lists every selected column, so fully identical sign rows collapse
                // into one. The whole DataSet is returned, not just a table.
                strSql.Append("  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.btypeid ,c.bFullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
                strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
                return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
                #endregion
          

        }

        /**********************    新增会员卡 （用于ERP系统）          **********************/
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            string error = "";

            try
            {

                #region

                //保存会员卡
                Dictionary<string, object> dic_vip = new Dictionary<string, object> { };
                Dictionary<string, object> dic_dele = new Dictionary<string, object> { };
                DataTable dt_vip = new DataTable();

                // EditType "A", an empty CardID, card state 0 and zero opening balances and points
                // make the procedure create a fresh card.
                dic_vip.Add("EditType", "A");
                dic_vip.Add("CardID", "");
                dic_vip.Add("CardNo", back.CardNO);
                dic_vip.Add("HandOutDate", back.BeginDate);
                dic_vip.Add("ValidDate", back.EndDate);
                // A non-numeric CardTypeID makes int.Parse throw. The outer catch then turns that
                // into the "-1" result.
                dic_vip.Add("CardTypeID", int.Parse(back.CardTypeID));
                dic_vip.Add("CardState", "0");
                dic_vip.Add("HolderName", back.Person);
                dic_vip.Add("HolderID", back.IDCard);
                dic_vip.Add("HolderTel", back.Mobile);
                dic_vip.Add("HolderBirth", back.Birthday);
                dic_vip.Add("HolderAdd", back.Address);
                dic_vip.Add("Comment", back.Comment);
                dic_vip.Add("BTypeID", back.BTypeID);
                dic_vip.Add("IniTotal", "0");
                dic_vip.Add("IniSave", "0");
                dic_vip.Add("szSavePass", "");
                dic_vip.Add("IniIntegralQty", "0");
                dic_vip.Add("SaveMenID", "0");
                // A failure inside the insert procedure is swallowed. dt_vip stays empty, so the
                // card-number lookup below decides the result.
                try
                {
                    dt_vip = SQLDBManger.getDbHelper(DbName).sql_table_hhcard("P_HH_VipCardInsertInfo", dt_vip, dic_vip).Copy();
                }
                catch
                {

                }
                string CardID = "";
                // On success, the first column of the procedure's first row is taken as the new
                // CardID.
                if (dt_vip.Rows.Count > 0)
                {
                    CardID = dt_vip.Rows[0][0].ToString().Trim();
                }
                else
                {
                    // The fallback looks for an existing card with the same number and holder name
                    // and returns its CardID when found.
                    string sql_member = "  SELECT CardID  FROM dbo.VIPCards WHERE CardNo='" + EscapeSqlText(back.CardNO) + "' AND HolderName='" + EscapeSqlText(back.Person) + "'   ";
                    DataTable data = SQLDBManger.getDbHelper(DbName).Query(sql_member).Tables[0];
                    if (data.Rows.Count > 0)
                    {
                        CardID = data.Rows[0][0].ToString();
                    }
                    else
                    {
                        CardID = "";
                    }
                }
                // Empty when neither the procedure nor the lookup produced an id. The text
                // returned means the card number already exists.
                if (CardID.Trim() == "")
                {
                    return "卡号已存在！";
                }

                // Results are the CardID on success, the message above when no id is found, and
                // "-1" when anything outside the inner try throws.
                dt_vip.Dispose();
                return CardID;
                #endregion


            }
            catch
            {
            }



            return "-1";

        }
        /// <summary>
        /// 签到签退列表
        /// </summary>
        public override System.Data.DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            #region  

            DataTable dt_ceshi = new DataTable();
            StringBuilder strB = new StringBuilder();

            string strwhere = "";
            string strin = "";
            string roleid = "";
            // With a login, rows are limited by belrator_userright. When EtypeId equals the login,
            // the login's own rows are kept, plus that employee if a matching right exists. When
            // EtypeId differs, that employee is kept only when the login holds a right for them.
            // With no EtypeId, roleid stays empty, so the login plus every employee it holds
            // rights for is kept.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        roleid = " and  RightID='" + EscapeSqlText(EtypeId) + "' ";
                        strin = "  and (a.employeeid='" + EscapeSqlText(loginid) + "'    or    a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + EscapeSqlText(loginid) + "' " + roleid + ")  )     ";
                    }
                    else
                    {

                        roleid = " and  RightID='" + EscapeSqlText(EtypeId) + "' ";
                        strin = "  and      a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + EscapeSqlText(loginid) + "' " + roleid + ")       ";

                    }

                }
                else
                {
                    strin = " and (a.employeeid='" + EscapeSqlText(loginid) + "'    or  a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + EscapeSqlText(loginid) + "' " + roleid + ")  )     ";
                
                }


            }

            if (loginid != "") { strwhere += " "; }
            // Restricts sign rows to one customer. The loginid step before it only adds a space.
            if (BtypeId != "") { strwhere += " and b.BTYPEID='" + EscapeSqlText(BtypeId) + "'"; }

            // TOP 100 PERCENT makes the ORDER BY legal inside the derived table. Route names come
            // through the customer-route link table. InTime and OutTime are always empty strings.
            strB.Append("  SELECT distinct e.*,d.LoginName EName FROM dbo.Belrator_User d left join (select TOP 100 PERCENT  a.EmployeeId,a.LeaveAddress,cast(a.Mileage as decimal(10,2)) Mileage,cast(a.DayMileage as decimal(10,2)) DayMileage ,cast(a.BetweenTime as decimal(10,2)) BetweenTime ,cast(a.LoadTime  as decimal(10,2)) LoadTime ,a.BtypeId,a.QianType, a.longitude,a.latitude ,c.fullname LName,b.Bfullname BName,a.Time,a.EndTime,'' InTime,'' OutTime,A.ADDRESS,A.ACCURACY  from dbo.Belrator_Signing a  left join  BTYPE b  on  a.btypeid=b.bTYPEID  left join  BELRATOR_BTYPECUSLODE  FF on  FF.BTYPEID=b.bTYPEID  AND A.LODEID=FF.LODEID  left join  ");
            strB.Append("  Belrator_BtypeLode c on   FF.LODEID=c.Num");
            // The date bounds are always applied as text compared against the first 10 characters
            // of Time, so both must be supplied. The outer filters on e.QianType and active users
            // drop users with no sign rows, despite the left join. Rows are sorted by time.
            strB.Append(" WHERE substring(a.Time,1,10) >='" + EscapeSqlText(BeginTime) + "' and substring(a.Time,1,10)<='" + EscapeSqlText(EndTime) + "' " + strwhere + strin + " order by a.employeeid,a.Time)e  on  d.LoginID=e.EmployeeID   WHERE d.deleted='0' and d.IsStop='0'  and   e.QianType='1'   order by e.Time ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strB.ToString(), dt_ceshi);


            #endregion
        }
        /// <summary>
        /// 拜访记录 
        /// </summary>
        /// <param name="DbName">口令</param>
        /// <param name="LoginID">登录账号</param>
        /// <param name="BTypeID">客户编号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="State">状态 状态 （0	拜访 1	完成  3	取消）</param>
        /// <param name="UserID">业务代表</param>
        public override System.Data.DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
           
                DataTable dt_ceshi = new DataTable();
                string where_contion = "";
                if (BTypeID.ToString() != "")
                {
                    where_contion = " and  Belrator_BTypeNote.BTypeID='" + EscapeSqlText(BTypeID) + "' ";
                }
                if (UserID.ToString() != "")
                {
                    where_contion = where_contion + " and UserID='" + EscapeSqlText(UserID) + "' ";
                }
                if (BeginDate.ToString() != "")
                {
                    // Only BeginDate decides whether the date range is added, and EndDate is
                    // inserted as given into the same condition.
                    where_contion = where_contion + " and  NoteDate>='" + EscapeSqlText(BeginDate) + "' and  NoteDate<='" + EscapeSqlText(EndDate) + "'  ";
                }
                if (State.ToString() != "")
                {
                    where_contion = where_contion + "   and  State='" + EscapeSqlText(State) + "' ";
                }
                // The active-user tests on user1 and user2 sit in the WHERE clause. Notes whose
                // UserID2 has no active user row are therefore excluded, despite the left joins.
                // Newest notes come first.
                string sql = " select  NoteID,UserID ,user1.loginname UserIDname,Belrator_BTypeNote.BTypeID ,btype.bfullname,Belrator_BTypeNote.NoteDate,Belrator_BTypeNote.Content,Belrator_BTypeNote.State,Belrator_BTypeNote.Comment,UserID2,user2.loginname UserID2name ,CompleteDate from Belrator_BTypeNote  " +
                             "  left join belrator_user user1 on user1.loginid=UserID left join belrator_user user2 on user2.loginid=UserID2 left join btype on btype.btypeid=Belrator_BTypeNote.BTypeID  " +
                             "  where 1=1 " + where_contion + "    and    user1.Deleted='0' and user1.IsStop='0' and user2.Deleted='0' and user2.IsStop='0'     order by notedate desc  ";
                return SQLDBManger.getDbHelper(DbName).sql_table(sql, dt_ceshi);
        }
    }
}
