/*
 * Serves member-card, photo-upload and dealer-business report requests for a named database,
 * overriding methods of FZSIIV30. Each method either splices filter values into SQL text or fills
 * a parameter dictionary, then hands it to SQLDBManger.getDbHelper(DbName) and returns the
 * resulting table or a status string. Free-text filter values pass through EscapeSql before they
 * are spliced in, and QuoteSqlList turns comma-separated ID lists into quoted IN lists. The report
 * method reads and overwrites the inherited permission fields PNum, BNum, KNum, ANum, SNum and
 * ENum through getUserPower.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.IO;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV80 : FZSIIV30
    {
        #region 会员相关
        /// <summary>
        /// Lists non-deleted member cards with their type, issuing branch and photo, narrowed by
        /// whichever filters are non-blank. STypeID_ is never escaped here but goes through
        /// QuoteSqlList, and it must be non-null because Trim is called on it directly.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // Escaping happens before the blank checks below, so each emptiness test applies to
            // the escaped text.
            VipCardCode = EscapeSql(VipCardCode);
            VipCardName = EscapeSql(VipCardName);
            VipCardPhone = EscapeSql(VipCardPhone);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            CardZT = EscapeSql(CardZT);
            CardType = EscapeSql(CardType);

            string wheretext = String.Empty;
            // The code filter matches either the card number or the holder phone as a substring,
            // so "138" finds cards whose number or phone contains 138.
            if (VipCardCode.Trim().Length > 0)
                wheretext += "AND ( ISNULL(VS.CardNo,'') like '%" + VipCardCode + "%' or   Vs.HolderTel like '%" + VipCardCode + "%' ) ";
            if (VipCardName.Trim().Length > 0)
                wheretext += "AND ISNULL(VS.HolderName,'') like '%" + VipCardName + "%' ";
            if (VipCardPhone.Trim().Length > 0)
                wheretext += "AND Vs.HolderTel like '%" + VipCardPhone + "%' ";
            // Both date bounds are inclusive and are compared against HandOutDate as given, so
            // callers should pass the format the column accepts.
            if (BeginDate.Trim().Length > 0)
                wheretext += "AND vs.HandOutDate >= '" + BeginDate + "' ";
            if (EndDate.Trim().Length > 0)
                wheretext += "AND vs.HandOutDate <= '" + EndDate + "' ";
            if (CardZT.Trim().Length > 0)
                wheretext += "AND vs.CardState= '" + CardZT + "' ";
            if (CardType.Trim().Length > 0)
                wheretext += "AND  vs.CardTypeID= '" + CardType + "' ";
            // A list such as 01,'02' becomes the IN list '01','02' through QuoteSqlList.
            if (STypeID_.Trim().Length > 0)
                wheretext += "AND  Branch.BranchID in  (" + QuoteSqlList(STypeID_) + ") ";

            // Every extra condition in wheretext starts with AND, so it attaches to the fixed
            // WHERE. Discount uses pricetypeid/100 when the card type's TYPE is '2' and
            // Discount/100 otherwise, so 95 becomes 0.9500. LjTotal drops decimals for whole
            // amounts: 120 gives "120" and 120.5 gives "120.50". VIPGraph is left-joined so cards
            // without a photo still appear, but a card with several VIPGraph rows appears once per
            // row.
            sb.Append(@" SELECT IsAllowAdd IFZhuzhi ,Graph, vs.HandOutDate CardActivateDate,VS.Birthday Birthday,VS.HolderTel VipCardPhone, 
CASE WHEN vt.TYPE='2' THEN     CAST(CAST(   vt.pricetypeid AS DECIMAL(10,4))/100 AS DECIMAL(10,4))   ELSE  CAST(vt.Discount/100 AS DECIMAL(10,4))  END  as  Discount, 
VS.HandOutDept  STypeID_,  Branch.FullName STypeName, cast(vs.UndoIntegral as Float) as UndoIntegral,vs.SaveMoney,vs.CardNo AS VipCardCode,vs.CardID,vt.Name AS TypeName,
vs.HolderName AS BName,  
'启用' AS Deleted,'' FullName,Cast(Cast( vs.AllIntegral as decimal(18,2)) as varchar(20))   AS LjJf,  vs.CardState,  
CASE WHEN Cast( vs.AllConsume as int)= vs.AllConsume THEN Cast(Cast(vs.AllConsume as decimal(18,0)) as varchar(20)) 
ELSE Cast(Cast( vs.AllConsume as decimal(18,2)) as varchar(20)) END AS LjTotal, ISNULL(VS.Comment,'') AS Comment,'' BeginMoney
 ,'' BeginCent   
 FROM VipCards VS join VipCardTypes VT ON VS.cardtypeid = VT.orderid   
 left join Branch on Branch.BranchID=VS.HandOutDept  
 LEFT JOIN  VIPGraph   ON  VIPGraph.CardID= VS.CardID     
  WHERE VT.OrderID=VS.CardTypeID and VS.Deleted='0' " + wheretext + "  ");

            // The helper fills and returns the table, and that table is what the caller receives.
            dt = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

            return dt;
        }

        /// <summary>
        /// Sends a top-up to the stored procedure FZCardsFillMoneyPro through sql_table_cz.
        /// ETypeID_ fills both Etypeid and OperatorId. The method has no catch, so an exception
        /// from the call reaches the caller. Otherwise it returns "true" whatever table the
        /// procedure produces.
        /// </summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            Dictionary<string, object> parsar = new Dictionary<string, object>();
            DataTable dt = new DataTable();

            // The bill date is the server's current local date as yyyy-MM-dd, not a
            // caller-supplied value.
            parsar["DateTime"] = DateTime.Now.ToString("yyyy-MM-dd");
            parsar["CardId"] = CardNO;
            parsar["Etypeid"] = ETypeID_;
            parsar["Atypeid"] = PayAtypeID_;
            parsar["BranchId"] = STypeID_;
            parsar["FillMoney"] = PayMoney;
            parsar["TVchcode"] = "0";
            parsar["Comment"] = Comment;
            parsar["IfTrans"] = "0";
            parsar["OperatorId"] = ETypeID_;
            parsar["strNumber"] = BillCode;
            parsar["GiveMoney"] = Preferential;
            parsar["mode"] = "1";
            // The copied result table is not inspected, and the method's return value does not
            // depend on it.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_cz("FZCardsFillMoneyPro", dt, parsar).Copy();

            return "true";
        }
        #endregion



        /// <summary>
        /// Returns uploaded-photo bills with per-image-type counts, user and customer names,
        /// ordered by bill date ascending.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {

            DataTable dt = new DataTable();
            string sqlc = "";
            string wherec = "";
            string wheremr = "";

            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            btypeid = EscapeSql(btypeid);
            userid = EscapeSql(userid);
            imagetype = EscapeSql(imagetype);

            // The date filter compares substring(u.billdate,0,11). In T-SQL a start of 0 with
            // length 11 yields the first 10 characters, the yyyy-MM-dd part. Both bounds are
            // inclusive, and either one may be given alone.
            if (bdate.Trim() != "" && edate.Trim() != "")
            {
                wheremr = @" and substring(u.billdate,0,11) between '" + bdate + @"' and  '" + edate + "' ";
            }
            else if (bdate.Trim() != "")
            {
                wheremr = " and substring(u.billdate,0,11) >= '" + bdate + "' ";
            }
            else if (edate.Trim() != "")
            {
                wheremr = " and substring(u.billdate,0,11) <= '" + edate + "' ";
            }
            // Customer and user filters are exact matches on the upload header u and are appended
            // after any date condition.
            if (btypeid.Trim() != "")
            {
                wheremr = wheremr + " and u.Btypeid='" + btypeid + @"' ";
            }
            if (userid.Trim() != "")
            {
                wheremr = wheremr + " and u.etypeid ='" + userid + "' ";
            }

            // The image-type filter applies to the grouped list subquery l, not to the header, and
            // goes into a separate fragment.
            if (imagetype.Trim() != "")
            {
                wherec = " and l.ImageTypeID='" + imagetype + @"' ";
            }
            // The l subquery counts list rows per BillId, ImageTypeID, Times and ImgIn, so one
            // bill can yield several rows. The employee join skips deleted or stopped users, which
            // leaves fullname null for their bills. The where clause starts with 1=1 so that both
            // fragments, each starting with "and", can follow it.
            sqlc = @"  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,Belrator_ImageType.Typename,
u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname,l.num
 from Belrator_UpLoadImage u left join (  
select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId
 left join btype on btype.typeid=u.Btypeid 
 left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID
left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1'
where 1=1 " + wherec + wheremr+@"  and u.deleted!='1'
  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,
  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num
  order by u.billdate  ";

            return SQLDBManger.getDbHelper(DbName).sql_table(sqlc, dt);
        }

        /// <summary>
        /// Creates a member card through FN_FZSetVipCard via sql_table_erp and returns the new
        /// CardID. If that call yields no row, it looks the card up by number and holder name. A
        /// blank result returns the card-exists message. An optional Base64 photo is stored in
        /// VIPGraph. Any exception outside the inner try makes the method return "-1".
        /// </summary>
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                Dictionary<string, object> parsar = new Dictionary<string, object>();
                DataTable dt = new DataTable();

                // Counters, integral totals and the Custom and baby fields are sent as fixed
                // literals. Only the holder, contact, branch, card number, type and password come
                // from back.
                parsar["CardId"] = "0";
                parsar["HolderName"] = back.Person;
                parsar["HolderTel"] = back.Mobile;
                parsar["Birthday"] = back.Birthday;
                parsar["HolderID"] = back.IDCard;
                parsar["HandOutDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                parsar["Email"] = back.Email;
                parsar["sex"] = back.SexType;
                parsar["HolderAdd"] = back.Address;
                parsar["Holderwork"] = back.Company;
                parsar["Comment"] = back.Comment;//备注
                parsar["AllConsume"] = "0";
                parsar["AllIntegral"] = "0";
                parsar["LJXFJFJE"] = "0";
                parsar["isover"] = "0";
                // The password is passed through SysPassWord with mode 1 before storing.
                parsar["PassWord"] = SysPassWord(back.PWD, 1);
                parsar["Custom1"] = "";
                parsar["Custom2"] = "";
                parsar["Custom3"] = "";
                parsar["Custom4"] = "";
                parsar["Custom5"] = "";
                parsar["BranchID"] = back.STypeID;//机构ID
                parsar["CardNo"] = back.CardNO;
                parsar["Typeid"] = back.CardTypeID;
                parsar["makeDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                parsar["State"] = "1";
                parsar["validDate"] = "2099-12-31";
                parsar["HolderPY"] = GetChineseSpell.Convert(back.Person);
                parsar["UndoIntegral"] = "0";
                parsar["BirthType"] = "0";
                parsar["etypeid"] = "";
                parsar["momname"] = "";
                parsar["expectbornday"] = "";
                parsar["babyname"] = "";
                parsar["babybirthday"] = "";
                parsar["babyBirthType"] = "2";
                // babysex reuses the holder's SexType.
                parsar["babysex"] = back.SexType;
                parsar["paperdiaper"] = "";
                parsar["Milkpowder1"] = "";
                parsar["Milkpowder2"] = "";
                parsar["Milkpowder3"] = "";
                parsar["Milkpowder4"] = "";


                // Errors from the procedure are swallowed, so dt stays empty and the fallback
                // lookup below decides the result.
                try
                {
                    dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, parsar).Copy();
                }
                catch
                {
                }
                string backstr = "";
                if (dt.Rows.Count > 0)
                {
                    // The first cell of the first returned row is taken, trimmed, as the new
                    // CardID.
                    backstr = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    // The fallback matches both card number and holder name, so a card with the
                    // same number but another holder is not found.
                    string s = "  select CardID from VipCards where CardNo='" + EscapeSql(back.CardNO) + "' and HolderName='" + EscapeSql(back.Person) + "' ";
                    DataTable a = SQLDBManger.getDbHelper(DbName).Query(s).Tables[0];
                    if (a.Rows.Count > 0)
                    {
                        backstr = a.Rows[0][0].ToString();
                    }
                    else
                    {
                        backstr = "";
                    }
                }
                // An empty CardID from both paths is reported as "卡号已存在！" (card number already
                // exists), with no photo written.
                if (backstr.Trim() == "" || backstr == "")
                {
                    return "卡号已存在！";
                }
                else
                {
                    if (!string.IsNullOrEmpty(back.Graph))
                    {
                        // Invalid Base64 throws here and the outer catch returns "-1", although
                        // the card row may already have been created.
                        byte[] BinVal = Convert.FromBase64String(back.Graph);//把Base64字符串变成字节数组，传到下一步
                        MemoryStream ms = new MemoryStream(BinVal);
                        BinaryReader sr = new BinaryReader(ms);
                        // Reading ms.Length bytes from a stream over BinVal yields the same bytes,
                        // which are then passed to Writre as the @image value.
                        BinVal = sr.ReadBytes(Convert.ToInt32(ms.Length));

                        string sqlk = "  insert into VIPGraph(CardID,Graph) values('" + backstr + "',@image ) ";
                        SQLDBManger.getDbHelper(DbName).Writre(sqlk, BinVal);
                    }
                    dt.Dispose();
                    return backstr;
                }
            }
            catch
            {

            }

            // Reached only when an exception escaped the outer try.
            return "-1";
        }

        #region 2019-6-12 调整
        /// <summary>
        /// Builds a business bill report. The "Woolorder" mode reads order bills. Every other mode
        /// unions sale, purchase and money bills filtered by a draft value. SortID "3" and "4"
        /// order by numeric Total descending and ascending, "5" orders by BillDate descending, and
        /// any other value or null leaves the rows unordered.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills the permission fields by ref, then BNum, KNum and ENum are forced
            // to "1", so later checks on BNum always pass.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BNum = "1";
            KNum = "1";
            ENum = "1";
            STypeID_ = EscapeSql(STypeID_);
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillCode = EscapeSql(BillCode);
            BillType = EscapeSql(BillType);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            StringBuilder sb = new StringBuilder();
            string orderBy = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    orderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderBy = " order by BillDate   desc  ";
                }
            }

            #region 权限条件

            string typeidkk4 = "";
            string like = "";

            #endregion 权限条件
            string wheres = "";

            if (IsBusiness == "Woolorder")
            {
                // An empty branch list gives like '%', which matches any non-null BranchID. One ID
                // gives a prefix match. "01,02" gives And (a.BranchID like '01%' or a.BranchID
                // like '02%' ), with the parentheses opened by the first item and closed by the
                // last.
                if (STypeID_.ToString().Trim() == "")
                {
                    wheres = @"  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    string[] dd = STypeID_.Split(',');
                    if (dd.Length == 1)
                    {
                        wheres = @"  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int kk = 0; kk < dd.Length; kk++)
                        {
                            if (kk == 0)
                            {
                                wheres = wheres + @"  And (a.BranchID like '" + dd[kk] + "%'  ";
                            }
                            else if (kk == dd.Length - 1)
                            {
                                wheres = wheres + @"  or a.BranchID like '" + dd[kk] + "%' ) ";
                            }
                            else
                            {
                                wheres = wheres + @"  or a.BranchID like '" + dd[kk] + "%'  ";
                            }
                        }
                    }

                }

                string asss = "";
                string bsss = "";
                // Since BNum is always "1" here, asss becomes blank whitespace and the order query
                // keeps its own btype join.
                if (BNum == "1")
                {
                    asss = "  ";
                }

                sb.Append(@" SELECT * FROM( ");

                // Subquery b sums discounttotal per Vchcode from BakDlyOrder joined to
                // DlyNdxOrder, giving one total per bill. Both CASE branches format Total to two
                // decimals. The ID filters are prefix LIKEs, so blank IDs match every non-null
                // value.
                sb.Append(@"    select a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate

  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  
   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(d.usercode,'') as KTypeCode,   
   isnull(d.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, 
   a.comment as Summary,  
  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total 
  as decimal(18,2)) as varchar(20)) END as Total  
  from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  
 group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a  " + like + " left join  btype c on  a.btypeid=c.typeId  left join Stock d on  d.typeid=a.ktypeId  " + asss + @" left join employee f on  f.typeid=a.etypeid left join Department DE 
    on a.Dtypeid=DE.TypeId  
   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  
  like '" + BTypeID_ + "%'   " + typeidkk4 + bsss + wheres);
                sb.Append(@"  and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%'   ");
                // The bill number matches anywhere in Number, while Comment must be a prefix of
                // summary.
                sb.Append(@"  and a.Number like '%" + BillCode + "%'   and a.summary like  '" + Comment + "%'   ");
                // In this branch each date bound is added only when given.
                if (!string.IsNullOrEmpty(BeginDate))
                    sb.Append(@" and a.date>='" + BeginDate + "' ");
                if (!string.IsNullOrEmpty(EndDate))
                    sb.Append(@" and a.date<='" + EndDate + "' ");
                sb.Append(@" )AA      " + orderBy);

            }
            else
            {

                string bryuj4 = "";
                string ETypeid_s = "";
                string backdraft = "asaa";

                // The bill type is an exact vchtype match and is applied only when BillType is
                // non-empty.
                string typej = ""; if (BillType != "") typej = " and a.vchtype = '" + BillType + "'";
                // The branch filter is built the same way as in the order branch above.
                if (STypeID_.ToString().Trim() == "")
                {
                    wheres = @"  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    string[] dd = STypeID_.Split(',');
                    if (dd.Length == 1)
                    {
                        wheres = @"  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int kk = 0; kk < dd.Length; kk++)
                        {
                            if (kk == 0)
                            {
                                wheres = wheres + @"  And (a.BranchID like '" + dd[kk] + "%'  ";
                            }
                            else if (kk == dd.Length - 1)
                            {
                                wheres = wheres + @"  or a.BranchID like '" + dd[kk] + "%' ) ";
                            }
                            else
                            {
                                wheres = wheres + @"  or a.BranchID like '" + dd[kk] + "%'  ";
                            }
                        }
                    }

                }

                // Woolprocess selects draft '2' and Wooldraft selects '1'. Any other mode uses a
                // third fixed value instead of either.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    backdraft = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    backdraft = "1";
                }
                else
                {
                    backdraft = "xxwwqqttyy";
                }
                string dj = "";
                // When DJTQ is "0", only bills whose InputNo equals ETypeID2_ are kept.
                if (DJTQ == "0")
                {
                    dj = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                string asss = "";
                string bsss = "";
                // Because BNum is always "1", the sale part always gets its btype join as alias c,
                // which its select list needs. The purchase and money parts join btype
                // unconditionally.
                if (BNum == "1")
                {
                    asss = " left join  btype c on a.btypeid=c.typeId";
                    bsss = "  ";
                }

                // kk attaches the UsedType '3' account rows and their Atype codes, so a bill with
                // several such rows appears once per row. f is the input user, and b, shown as
                // UserName, is the bill's etypeid employee.
                sb.Append(@" SELECT * FROM( 
 
 select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  
c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, 
d.fullname KTypeName,b.fullname UserName,a.Comment,  
 CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   
          from SaleBill a " + ETypeid_s + @"  left join employee f on f.typeid=a.InputNo 
  left join  
 employee b on a.etypeid=b.typeId " + like + "  LEFT join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  saleBillA where  UsedType='3')gg left join Atype   on  Atype.TypeID=AtypeId   and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  on kk.Vchcode=a.Vchcode " + asss + " ");
                sb.Append(" where draft='" + backdraft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + bsss + bryuj4 + typeidkk4);
                sb.Append(@" and a.etypeid like '" + ETypeID_ + "%' " + dj + " and a.ktypeid like '" + KTypeID_ + "%' " + wheres);
                sb.Append(@" and a.vchcode like '" + BillCode + "%' " + typej + " and a.Comment like '%" + Comment + "%' ");
                // Both date bounds are always applied in this branch, so callers should pass both.
                sb.Append(@" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");

                // UNION ALL keeps every row of each part, so the three selects must keep the same
                // column count and order.
                sb.Append(@"   union all ");
                sb.Append(@" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  
c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, 
d.fullname KTypeName,b.fullname UserName,a.Comment,  
 CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   
          from BuyBill a " + ETypeid_s + @"  left join employee f on f.typeid=a.InputNo 
  left join  
 employee b on a.etypeid=b.typeId " + like + " left join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BuyBillA where  UsedType='3')gg left join Atype  on  Atype.TypeID=AtypeId   and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  on kk.Vchcode=a.Vchcode  left join  btype c on a.btypeid=c.typeId ");
                sb.Append(" where draft='" + backdraft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + bryuj4 + typeidkk4);
                sb.Append(@" and a.etypeid like '" + ETypeID_ + "%' " + dj + " and a.ktypeid like '" + KTypeID_ + "%' " + wheres);
                sb.Append(@" and a.vchcode like '" + BillCode + "%' " + typej + " and a.Comment like '%" + Comment + "%' ");
                sb.Append(@" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");

                sb.Append(@"   union all ");
                // Money bills carry no stock, so KTypeCode and KTypeName are blank here to keep
                // the columns aligned with the other two parts.
                sb.Append(@" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  
c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, 
'' KTypeName,b.fullname UserName,a.Comment,  
 CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   
          from MoneyBill a " + ETypeid_s + @"  left join employee f on f.typeid=a.InputNo 
  left join  
 employee b on a.etypeid=b.typeId " + like + " LEFT join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  MoneyBillA where  UsedType='3')gg left join Atype  on  Atype.TypeID=AtypeId   and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  on kk.Vchcode=a.Vchcode  left join  btype c on a.btypeid=c.typeId ");
                sb.Append(" where draft='" + backdraft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + bryuj4 + typeidkk4);
                sb.Append(@" and a.etypeid like '" + ETypeID_ + "%' " + dj + " and a.ktypeid like '" + KTypeID_ + "%' " + wheres);
                sb.Append(@" and a.vchcode like '" + BillCode + "%' " + typej + " and a.Comment like '%" + Comment + "%' ");
                sb.Append(@" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");
                // Wrapping the union as AA lets orderBy refer to the Total and BillDate aliases.
                // Total is text, so orderBy casts it back to a decimal for numeric sorting.
                sb.Append(@" )AA      " + orderBy);
            }

            DataTable dt2 = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt2);
        }
        #endregion

        /// <summary>
        /// Turns a comma-separated list into a quoted SQL list, stripping one pair of surrounding
        /// single quotes from each trimmed item before escaping and re-quoting it. "01, '02'"
        /// becomes '01','02', assuming EscapeSql leaves plain digits unchanged. An empty string
        /// yields a single empty quoted item.
        /// </summary>
        private static string QuoteSqlList(string value)
        {
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                    item = item.Substring(1, item.Length - 2);
                items[i] = "'" + EscapeSql(item) + "'";
            }
            return string.Join(",", items);
        }
    }
}
