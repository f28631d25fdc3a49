/*
 * Builds SQL text for phone-client reports, runs it on the database picked by DbName through
 * SQLDBManger.getDbHelper, and returns the resulting DataTable: a product stock list, a list of
 * uploaded photo bills, a bill journal, and a customer receivable/payable summary. InsertVipCard
 * instead passes a parameter dictionary to a database procedure, and stores the password through
 * SysPassWord's reversible character shift. Filters are spliced into the SQL as string literals,
 * mostly as prefix LIKE matches, with comma-separated branch lists expanded into OR groups.
 * GetLinearList and GetDealersBTypeAPTotalReport read the shared PNum, KNum and BNum rights
 * fields. In this code those fields are only filled by GetDealersBusinessInReport, through
 * getUserPower, so their values depend on which calls ran before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {

        /// <summary>
        /// Returns one row per product with its stock quantity, average cost price, total and
        /// retail price. Quantities are summed over the warehouses whose ID starts with KTypeID_
        /// and over the selected branches. Numbers come back as varchar strings, not as numeric
        /// columns.
        /// </summary>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            UserId = EscapeSqlLiteral(UserId);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string StoreID_str = "";
            string StoreID_2_str = "";
            if (PTypeID_ == "00000")
                j = 0;
            string C_Num_Rule = "";
            // An empty branch list gives LIKE '%', which keeps every row with a non-null BranchID.
            if (STypeID_.ToString().Trim() == "")
            {
                C_Num_Rule = "  And st.BranchID like '" + STypeID_ + "%'  ";
            }
            else
            {
                // Several branch IDs become one parenthesised OR group. For example, "01,02,03"
                // yields And (st.BranchID like '01%' or st.BranchID like '02%' or st.BranchID like
                // '03%' ).
                string[] split_STypeID_ = STypeID_.Split(new char[] { ',' });
                if (split_STypeID_.Length == 1)
                {
                    C_Num_Rule = "  And st.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // The first element opens the bracket and the last one closes it, so the list
                    // needs at least two elements; the single-element case is handled above.
                    for (int le = 0; le < split_STypeID_.Length; le++)
                    {
                        if (le == 0)
                            C_Num_Rule = C_Num_Rule + "  And (st.BranchID like '" + split_STypeID_[le] + "%'  ";
                        else if (le == split_STypeID_.Length - 1)
                            C_Num_Rule = C_Num_Rule + "  or st.BranchID like '" + split_STypeID_[le] + "%' ) ";
                        else
                            C_Num_Rule = C_Num_Rule + "  or st.BranchID like '" + split_STypeID_[le] + "%'  ";
                    }
                }
            }
            // User "00000" skips all rights joins. Any other user is limited by the
            // Belrator_PRight and Belrator_KRight rows for that Etypeid, unless PNum or KNum is
            // "1".
            if (UserId == "00000")
            {
                StoreID_str = " PType P ";
                StoreID_2_str = " GoodsStocks GS where ";//库存
            }
            else
            {
                // PNum "1" means no product rights table is joined, so every PType row is listed.
                if (PNum=="1")
                {
                    StoreID_str = " PType P ";
                }
                else
                {
                    // The user filter is placed in the join condition of a left join, so this
                    // changes which rows come from the rights table rather than filtering rows in
                    // a WHERE clause.
                    StoreID_str = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "' ";
                }

                // StoreID_2_str always ends in "where " or "and ", because the stock subquery
                // below appends its first condition straight after it.
                if (KNum=="1")
                {
                    StoreID_2_str = " GoodsStocks GS where ";//库存
                }
                else
                {

                    // When product rights also apply, stock rows are additionally matched against
                    // the user's Belrator_PRight entries.
                    if (PNum=="1")
                    {
                        StoreID_2_str = "  Belrator_KRight W , GoodsStocks GS where w.RightID=GS.KtypeId and w.Etypeid='" + UserId + "' and ";//库存
                    }
                    else
                    {
                        StoreID_2_str = "  Belrator_KRight W , GoodsStocks GS,Belrator_PRight wp where w.RightID=GS.KtypeId and GS.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";//库存
                    }
                    
                }
                    
             
            }
            string NotZreoStr = "";
            // Because GS is left joined, a product with no stock row has a null Qty. The
            // comparison <>'0' is then not true, so NotZreo 1 also drops products that have no
            // stock at all.
            if (NotZreo == 1)
            {
                NotZreoStr = " and GS.Qty<>'0'  ";

            }
            // In the CASE blocks below, whole-number values are formatted with two decimals and
            // all others with one, and each result is cast to varchar(20).
            sb.Append("   Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName, P.Unit1 as  Unit, ");
            sb.Append("   CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ");
            sb.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,1)) as varchar(20)) END as Qty,      ");
            sb.Append("  P.Unit2 as  Unit1, ");
            // Qty1 is the quantity in the second unit, which is Qty divided by UnitRate1. A rate
            // that casts to integer 0 returns '0' instead of dividing by zero. For example, Qty 24
            // with rate 12 gives 2.00.
            sb.Append("  CASE WHEN Cast(p.UnitRate1 AS INT)=0 THEN '0' ELSE   CASE WHEN Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int)=IsNull(GS.Qty*(1/p.UnitRate1),'0') THEN Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,2)) as varchar(20))   ");
            sb.Append("  ELSE Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,1)) as varchar(20)) END end as Qty1,      ");

            sb.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            sb.Append("   ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,1)) as varchar(20)) END  as Price,");

            sb.Append("    CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            sb.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,1)) as varchar(20)) END as Total , ");

            sb.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0') THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))   ");
            sb.Append("   ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice, ");


            // AveTotal repeats the same Total value under a second column name.
            sb.Append("   CASE WHEN Cast(IsNull(GS.Total ,'0') as int)=IsNull(GS.Total ,'0') THEN Cast(Cast(IsNull(GS.Total ,'0') as decimal(18,2)) as varchar(20))    ");
            sb.Append("  ELSE Cast(Cast(IsNull(GS.Total ,'0') as decimal(18,1)) as varchar(20)) END as   AveTotal    ");
            // The products come first and the stock subquery is left joined to them, so products
            // with no stock still appear with zero values unless NotZreoStr removes them.
            sb.Append("  From " + StoreID_str + "  Left Join  ");
            sb.Append(" ( Select  GS.PTypeID  as PTypeID,ISnull(Sum((GS.Qty)),'0') as Qty,     ");
            sb.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            // The subquery groups stock by product. Price is Sum(Total)/Sum(Qty), with the
            // zero-quantity case forced to '0'. Rows with zero quantity are excluded before
            // summing.
            sb.Append(" ISnull(Sum(Total),'0') as Total  From stock st , " + StoreID_2_str + " GS.Qty<>0 and GS.KTypeID Like   '" + KTypeID_ + "%'  and gs.ktypeid=st.typeid       " + C_Num_Rule + "");
            // The type with ID '00000' and deleted products are always excluded.
            sb.Append("  Group By  GS.PTypeID  )GS On  GS.PTypeID =P.TypeID  Where  P.Deleted='0' AND p.TypeID<>'00000'   ");
            // With the root product type, every product is listed. Otherwise only leaf products
            // (sonnum '0') whose TypeID starts with PTypeID_ are listed.
            if (PTypeID_ == "00000")
            {
                sb.Append(NotZreoStr);

            }
            else
            {
                sb.Append(" and (  (P.TypeID like '" + PTypeID_ + "%' and P.sonnum='0'))   "+NotZreoStr);
            }

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }







        /// <summary>
        /// Lists uploaded image bills with their GPS, address, customer name, uploader login name
        /// and the image count per image type. Every filter left empty is omitted from the query.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
         bdate = EscapeSqlLiteral(bdate);
         edate = EscapeSqlLiteral(edate);
         imagetype = EscapeSqlLiteral(imagetype);
         userid = EscapeSqlLiteral(userid);
         btypeid = EscapeSqlLiteral(btypeid);

         DataTable   dt = new DataTable();
         string sql = "";

         string ImgIN = "";
                string BtypeStr = "";

                // Dates are compared as text against the first ten characters of billdate. In SQL
                // Server, SUBSTRING with start 0 and length 11 returns characters 1 to 10, so
                // bdate and edate must use the same leading format, such as yyyy-MM-dd.
                if (!bdate.Trim().Equals("") && !edate.Trim().Equals(""))
                {
                    // When both dates are given, BETWEEN includes both end dates. When only one is
                    // given, an open-ended comparison is used instead.
                    BtypeStr = " and substring(u.billdate,0,11) between '" + bdate + "' and  '" + edate + "' ";
                }
                else if (!bdate.Trim().Equals(""))
                {
                    BtypeStr = " and substring(u.billdate,0,11) >= '" + bdate + "' ";
                }
                else if (!edate.Trim().Equals(""))
                {
                    BtypeStr = " and substring(u.billdate,0,11) <= '" + edate + "' ";

                }
                // The customer and user filters are exact matches, not prefix matches, and they
                // are appended after the date condition.
                if (!btypeid.Trim().Equals(""))
                {

                    BtypeStr = BtypeStr + " and u.Btypeid='" + btypeid + "' ";
                }
                if (!userid.Trim().Equals(""))
                {

                    BtypeStr = BtypeStr + " and u.etypeid ='" + userid + "' ";
                }

                // The image type filter is applied to the grouped list subquery l. A bill with no
                // matching list row gets a null ImageTypeID and is then filtered out.
                if (!imagetype.Trim().Equals(""))
                {
                    ImgIN = " and l.ImageTypeID='" + imagetype + "' ";
                }

                // The clause where 1=1 lets every optional filter begin with "and". The list
                // subquery counts images per BillId, ImageTypeID, Times and ImgIn, so one bill can
                // yield a row for each such group. Results are sorted by billdate.
                sql = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,Belrator_ImageType.Typename, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname,l.num from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid  left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 " + ImgIN + BtypeStr + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num  order by u.billdate  ";

                dt = SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);

                return dt;

        }

        /// <summary>
        /// Shifts each character by the matching key character, wrapping into the 0–127 range.
        /// encodeType -1 decodes; any other value encodes. An empty input is returned unchanged in
        /// both modes.
        /// </summary>
        public static string SysPassWord(string str, int encodeType)
        {

            string a = "";
            string b = "";
            a = "YOUR_PASSWORD_KEY_PART1";
            b = "YOUR_PASSWORD_KEY_PART2";
            string code = a + b;
            int pwdlen = code.Length;
            string nrt = "";
            if (str == "")
            {
                return str;
            }

            // The decode path expects the form produced by encoding: it drops the first and last
            // characters, which are the '|' delimiters, before shifting back.
            if (encodeType == -1)
            {

                string s = str.Substring(1, str.Length - 2);

                for (int i = 0; i < s.Length; i++)
                {
                    char s1 = s.ToCharArray()[i];
                    char s2 = code.ToCharArray()[i % (pwdlen + 1)];
                    // A negative difference is wrapped by adding 128. For example, encoded code 22
                    // with key code 50 gives -28, and 128 - 28 = 100.
                    int end = Convert.ToInt32(s1) - Convert.ToInt32(s2);
                    if (end < 0)
                    {
                        int res = 128 + end;
                        nrt = nrt + (char)res;
                    }
                    else
                    {

                        nrt = nrt + (char)end;
                    }
                }

            }

            else //加密
            {
                // The key is indexed by position, so the same key character is used when decoding
                // at that position.
                for (int j = 0; j < str.Length; j++)
                {
                    char s1 = str.ToCharArray()[j];
                    char s2 = code.ToCharArray()[j % (pwdlen + 1)];
                    int end = Convert.ToInt32(s1) + Convert.ToInt32(s2);
                    // A sum above 127 is wrapped by subtracting 128. For example, input code 100
                    // with key code 50 gives 150, then 22, and decoding gives back 100.
                    if (end > 127)
                    {
                        int res = end - 128;
                        nrt = nrt + (char)res;
                    }
                    else
                    {

                        nrt = nrt + (char)end;
                    }
                }

                // The '|' delimiters added here are the two characters that the decode path
                // strips.
                nrt = "|" + nrt + "|";
            }
            return nrt;

        }

        /// <summary>
        /// Creates a VIP card through the procedure FN_FZSetVipCard. It returns the new card ID, a
        /// message saying the card number already exists when no ID can be found, or "-1" when any
        /// step throws.
        /// </summary>
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                // The keys must match the procedure's parameter names. Fixed defaults set zero
                // balances and points, state "1", and a validDate far in the future. The issue and
                // make dates are today, formatted as yyyy-MM-dd.
                Dictionary<string, object> listPars = new Dictionary<string, object>();
                DataTable dt = new DataTable();
                listPars.Add("CardId", "0");
                listPars.Add("HolderName", back.Person);
                listPars.Add("HolderTel", back.Mobile);
                listPars.Add("Birthday", back.Birthday);
                listPars.Add("HolderID", back.IDCard);
                listPars.Add("HandOutDate", DateTime.Now.ToString("yyyy-MM-dd"));
                listPars.Add("Email", back.Email);
                listPars.Add("sex", back.SexType);
                listPars.Add("HolderAdd", back.Address);
                listPars.Add("Holderwork", back.Company);
                listPars.Add("Comment", back.Comment);
                listPars.Add("AllConsume", "0");
                listPars.Add("AllIntegral", "0");
                listPars.Add("LJXFJFJE", "0");
                listPars.Add("isover", "0");
                // The password is stored in SysPassWord's encoded form, wrapped in '|' delimiters.
                listPars.Add("PassWord", SysPassWord(back.PWD, 1));
                listPars.Add("Custom1", "");
                listPars.Add("Custom2", "");
                listPars.Add("Custom3", "");
                listPars.Add("Custom4", "");
                listPars.Add("Custom5", "");
                listPars.Add("BranchID", back.STypeID);
                listPars.Add("CardNo", back.CardNO);
                listPars.Add("Typeid", back.CardTypeID);
                listPars.Add("makeDate", DateTime.Now.ToString("yyyy-MM-dd"));
                listPars.Add("State", "1");
                listPars.Add("validDate", "2099-12-31");
                // HolderPY is derived from the holder name by GetChineseSpell.Convert.
                listPars.Add("HolderPY", GetChineseSpell.Convert(back.Person));
                listPars.Add("UndoIntegral","0");
                listPars.Add("BirthType", "0");
                listPars.Add("VipRefID", "0");
                listPars.Add("ifstopvipref", "1");
                listPars.Add("etypeid", "");
                listPars.Add("shopid", "0");
                listPars.Add("Handoutdatetime", "");

                //插入会员卡
                try
                {
                    // A failure of the procedure call is swallowed, so dt stays empty and the
                    // lookup below runs instead.
                    dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("FN_FZSetVipCard", dt, listPars).Copy();
                }
                catch (Exception)
                {

                }
                
                string VIPCardID = "";
                // The first column of the first returned row is taken as the card ID.
                if (dt.Rows.Count > 0)
                {
                    VIPCardID = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    // Fallback lookup: finds an existing card with the same card number and holder
                    // name.
                    string sql1 = "  select CardID from VipCards where CardNo='"+EscapeSqlLiteral(back.CardNO)+"' and HolderName='"+EscapeSqlLiteral(back.Person)+"' ";
                   DataTable dt1= SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                   if (dt1.Rows.Count>0)
                   {
                       VIPCardID = dt1.Rows[0][0].ToString();
                   }
                   else
                   {
                       VIPCardID = "";
                   }
                   
                }

                // No ID from either the procedure or the lookup is reported to the caller as "card
                // number already exists".
                if (VIPCardID.Trim() == "")
                {
                    return "卡号已存在！";
                }
               
                dt.Dispose();
                return VIPCardID;
              
            }
            catch (Exception)
            {
                
              
            }
            // Reached only when an exception escapes the try block.
            return "-1";
        }


        /// <summary>
        /// Returns a bill journal. IsBusiness "Woolorder" lists order bills; any other value lists
        /// sale, purchase and money bills for the draft state that IsBusiness selects. SortID "3"
        /// and "4" sort by Total descending and ascending, "5" sorts by BillDate descending, and
        /// any other value leaves rows unsorted.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills the shared rights fields by ref. BNum, KNum and ENum are then
            // forced to "1", which also affects later calls that read these fields.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BNum = "1"; KNum = "1"; ENum = "1";
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            ETypeID_ = EscapeSqlLiteral(ETypeID_);
            ETypeID2_ = EscapeSqlLiteral(ETypeID2_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            BillCode = EscapeSqlLiteral(BillCode);
            BillType = EscapeSqlLiteral(BillType);
            Comment = EscapeSqlLiteral(Comment);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            StringBuilder sb = new StringBuilder();
            string order_sb = "";
            // Total is built below as a varchar, so it is cast back to decimal for numeric
            // ordering. Without the cast, text order would put '9.00' after '10.00'.
            if (SortID != null)
            {
                if (SortID.ToString().Trim().Equals("3"))
                {
                    order_sb = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim().Equals("4"))
                {
                    order_sb = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim().Equals("5"))
                {
                    order_sb = " order by BillDate   desc  ";

                }
            }
            string StoreID_3_str = "";

            string PType_2_str = "";
            string C_Num_Rule_2 = "";


            // For order bills, the bill total is the sum of discounttotal from BakDlyOrder per
            // Vchcode. That sum is joined back to the DlyNdxOrder header.
            if (IsBusiness == "Woolorder")
            {
                if (STypeID_.ToString().Trim() == "")
                {
                    C_Num_Rule_2 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    string[] split_STypeID_ = STypeID_.Split(new char[] { ',' });
                    if (split_STypeID_.Length == 1)
                    {
                        C_Num_Rule_2 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int le = 0; le < split_STypeID_.Length; le++)
                        {
                            if (le == 0)
                                C_Num_Rule_2 = C_Num_Rule_2 + "  And (a.BranchID like '" + split_STypeID_[le] + "%'  ";
                            else if (le == split_STypeID_.Length - 1)
                                C_Num_Rule_2 = C_Num_Rule_2 + "  or a.BranchID like '" + split_STypeID_[le] + "%' ) ";
                            else
                                C_Num_Rule_2 = C_Num_Rule_2 + "  or a.BranchID like '" + split_STypeID_[le] + "%'  ";
                        }
                    }
                }

                string TypeidStr = "";
                string Type_2_str2 = "";
                if (BNum == "1")
                {
                    TypeidStr = "  ";
                }

                // The query is wrapped in SELECT * FROM (...) AA so that order_sb can sort by the
                // output aliases Total and BillDate.
                sb.Append(" SELECT * FROM( ");
                sb.Append("    select a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate ");
                sb.Append("  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  ");
                sb.Append("   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(d.usercode,'') as KTypeCode,   ");
                sb.Append("   isnull(d.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, ");
                sb.Append("   a.comment as Summary,  ");
                sb.Append("  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total ");
                sb.Append("  as decimal(18,2)) as varchar(20)) END as Total  ");

                sb.Append("  from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  ");
                sb.Append(" group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a  " + StoreID_3_str + " left join  btype c on  a.btypeid=c.typeId  left join Stock d on  d.typeid=a.ktypeId  " + TypeidStr + " left join employee f on  f.typeid=a.etypeid left join Department DE ");
                sb.Append("    on a.Dtypeid=DE.TypeId  ");
                sb.Append("   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  ");
                // Customer, warehouse, employee and department filters are prefix matches.
                // BillCode may appear anywhere in Number, and Comment must be a prefix of summary.
                sb.Append("  like '" + BTypeID_ + "%'   " + PType_2_str + Type_2_str2 + C_Num_Rule_2);
                sb.Append("  and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%'   ");
                sb.Append("  and a.Number like '%" + BillCode + "%'   and a.summary like  '" + Comment + "%'   ");
                // In this branch, each date bound is optional and is added only when given.
                if (!string.IsNullOrEmpty(BeginDate))
                    sb.Append(" and a.date>='" + BeginDate + "' ");
                if (!string.IsNullOrEmpty(EndDate))
                    sb.Append(" and a.date<='" + EndDate + "' ");
                sb.Append(" )AA  " + order_sb);


            }
            else
            {
                string d1 = "";
                string d2 = "";
                string d4 = "";
                string d5 = "";
                string d6 = "";
                string d7 = "";
                string Draft = "asaa";
               
                // An empty BillType leaves all voucher types in the result.
                if (BillType != "") { d2 = " and a.vchtype = '" + BillType + "'"; }
                if (STypeID_.ToString().Trim() == "")
                {
                    C_Num_Rule_2 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    string[] split_STypeID_ = STypeID_.Split(new char[] { ',' });
                    if (split_STypeID_.Length == 1)
                    {
                        C_Num_Rule_2 = "  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int le = 0; le < split_STypeID_.Length; le++)
                        {
                            if (le == 0)
                                C_Num_Rule_2 = C_Num_Rule_2 + "  And (a.BranchID like '" + split_STypeID_[le] + "%'  ";
                            else if (le == split_STypeID_.Length - 1)
                                C_Num_Rule_2 = C_Num_Rule_2 + "  or a.BranchID like '" + split_STypeID_[le] + "%' ) ";
                            else
                                C_Num_Rule_2 = C_Num_Rule_2 + "  or a.BranchID like '" + split_STypeID_[le] + "%'  ";
                        }
                    }
                }
                // The draft column must equal this value in all three bill tables. "Woolprocess"
                // selects '2', "Wooldraft" selects '1', and any other IsBusiness value selects the
                // third literal.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    Draft = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    Draft = "1";
                }
                else
                {
                    Draft = "xxwwqqttyy";
                }

                // When DJTQ is "0", only bills entered by ETypeID2_ (InputNo) are kept.
                if (DJTQ == "0")
                {
                    d1 = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                // Because BNum was forced to "1" above, the SaleBill part always gets the btype
                // join here. The BuyBill and MoneyBill parts join btype directly.
                if (BNum == "1")
                {
                    d5 = " left join  btype c on a.btypeid=c.typeId";
                    d6 = "";
                }
                // Three parts share one column list and are combined with UNION ALL, which keeps
                // duplicates. The kk subquery adds the account rows with UsedType '3' from the
                // matching *A table, so a bill with several such rows appears once per row.
                sb.Append(" SELECT * FROM( ");
                sb.Append(" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                sb.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, ");
                sb.Append(" d.fullname KTypeName,b.fullname UserName,a.Comment,  ");
                sb.Append(" CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   ");

                sb.Append("  from SaleBill a " + d4 + " left join employee f on f.typeid=a.InputNo  ");
                sb.Append(" left join  ");
                sb.Append(" employee b on a.etypeid=b.typeId " + StoreID_3_str + "    LEFT join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  saleBillA where  UsedType='3')gg left join Atype   ");
                sb.Append("  on  Atype.TypeID=AtypeId   ");
                sb.Append("  and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  ");
                sb.Append("   on kk.Vchcode=a.Vchcode   ");
                sb.Append(d5 + " ");
                sb.Append(" where draft='" + Draft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + d6 + d7 + PType_2_str);
                sb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + d1 + " and a.ktypeid like '" + KTypeID_ + "%' " + C_Num_Rule_2);
                sb.Append(" and a.vchcode like '%" + BillCode + "%' " + d2 + " and a.Comment like '%" + Comment + "%' ");
                // Both date bounds are always appended in this branch, so empty dates compare
                // against an empty string. Only rows with redword 'F' are kept.
                sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");


                sb.Append("   union all ");

                sb.Append(" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                sb.Append("  c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, ");
                sb.Append(" d.fullname KTypeName,b.fullname UserName,a.Comment,  ");
                sb.Append(" CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   ");
                sb.Append("  from BuyBill a " + d4 + " left join employee f on f.typeid=a.InputNo  ");
                sb.Append(" left join  ");
                sb.Append(" employee b on a.etypeid=b.typeId " + StoreID_3_str + "   LEFT join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BuyBillA where  UsedType='3')gg left join Atype   ");
                sb.Append(" on  Atype.TypeID=AtypeId   ");
                sb.Append("  and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  ");
                sb.Append("  on kk.Vchcode=a.Vchcode  left join  btype c on a.btypeid=c.typeId   ");
                sb.Append(" where draft='" + Draft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + d7 + PType_2_str);
                sb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + d1 + " and a.ktypeid like '" + KTypeID_ + "%' " + C_Num_Rule_2);
                sb.Append(" and a.vchcode like '%" + BillCode + "%' " + d2 + " and a.Comment like '%" + Comment + "%' ");
                sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");

                sb.Append("   union all ");

                sb.Append(" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                // Money bills have no warehouse, so KTypeCode and KTypeName are empty literals.
                // The ktypeid prefix filter is still applied below.
                sb.Append("  c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName, ");
                sb.Append(" '' KTypeName,b.fullname UserName,a.Comment,  ");
                sb.Append(" CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.total as decimal(18,2)) as varchar(20)) END as Total   ");

                sb.Append("  from MoneyBill a " + d4 + " left join employee f on f.typeid=a.InputNo  ");
                sb.Append(" left join  ");
                sb.Append(" employee b on a.etypeid=b.typeId " + StoreID_3_str + "   LEFT join VchType v on a.VchType=v.Vchtype  left join Department DE on a.Dtypeid=DE.typeId   left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  MoneyBillA where  UsedType='3')gg left join Atype   ");
                sb.Append(" on  Atype.TypeID=AtypeId   ");
                sb.Append("  and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  ");
                sb.Append("  on kk.Vchcode=a.Vchcode  left join  btype c on a.btypeid=c.typeId   ");
                sb.Append(" where draft='" + Draft + "'  and a.btypeid like '" + BTypeID_ + "%'   " + d7 + PType_2_str);
                sb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + d1 + " and a.ktypeid like '" + KTypeID_ + "%' " + C_Num_Rule_2);
                sb.Append(" and a.vchcode like '%" + BillCode + "%' " + d2 + " and a.Comment like '%" + Comment + "%' ");
                sb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' ");

                // The outer ordering applies to the combined rows of all three bill types.
                sb.Append(" )AA      " + order_sb);

            }
            DataTable dt1 = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt1);
        }




        /// <summary>
        /// Summarises receivables (ARTotal minus deposit00) and payables from BranchBtype, rolled
        /// up to the customer types one level below BTypeID_. The rows returned are the direct
        /// children of BTypeID_, or BTypeID_ itself when it is a leaf.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            STypeID_ = EscapeSqlLiteral(STypeID_);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string StoreID_str = "";
            string C_Num_Rule = "";
            // StoreID_str and the leading "where" are set only for user "00000" or when BNum is
            // "1"; the query text relies on both being present.
            if (UserId == "00000")
            {
                StoreID_str = " BType B ";
                C_Num_Rule = " where ";
            }
            if (BNum == "1")
            {
                StoreID_str = " BType B ";
                C_Num_Rule = " where ";
            }
            string C_Num_Rule_2 = "";
            // Builds the same branch prefix filter as in GetLinearList, here against BR.BranchId.
            if (STypeID_.ToString().Trim() == "")
            {
                C_Num_Rule_2 = "  And BR.BranchId like '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] split_STypeID_ = STypeID_.Split(new char[] { ',' });
                if (split_STypeID_.Length == 1)
                {
                    C_Num_Rule_2 = "  And BR.BranchId like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int le = 0; le < split_STypeID_.Length; le++)
                    {
                        if (le == 0)
                            C_Num_Rule_2 = C_Num_Rule_2 + "  And (BR.BranchId like '" + split_STypeID_[le] + "%'  ";
                        else if (le == split_STypeID_.Length - 1)
                            C_Num_Rule_2 = C_Num_Rule_2 + "  or BR.BranchId like '" + split_STypeID_[le] + "%' ) ";
                        else
                            C_Num_Rule_2 = C_Num_Rule_2 + "  or BR.BranchId like '" + split_STypeID_[le] + "%'  ";
                    }
                }
            }
            sb.Append("  Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName, ");
            // For UserType '2', ARTotal shows the net amount AR − AP. For UserType '1', APTotal
            // below shows the net amount AP − AR. Other types show each side separately.
            sb.Append(" case when b.UserType='2' then  Cast(Cast(((IsNull(bb.ArTotal, 0)) - (IsNull(BB.ApTotal, 0)) ) as decimal(18,2)) as varchar(20))   else ");
            sb.Append(" CASE WHEN Cast(BB.ARTotal-(case when Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))='0.00' then BB.APTotal end) as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))   ");
            sb.Append(" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END  end  as ARTotal , ");
            sb.Append("  case when b.UserType='1' then     Cast(Cast(((IsNull(bb.APTotal, 0)) - (IsNull(BB.ARTotal, 0))) as decimal(18,2)) as varchar(20))   else ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))  ");
            sb.Append("   ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  end APTotal  ");
            sb.Append(" From " + StoreID_str + " ,(");
            // Each branch row is grouped under the first Len(BTypeID_)+j characters of its
            // BtypeID. For example, a 5-character BTypeID_ with j 5 groups rows by their first 10
            // characters, which is the ID of the child level under BTypeID_.
            sb.Append(" Select SubString(BR.BtypeID,1,Len('" + BTypeID_ + "')+" + j + ") as TypeID,Sum(ARTotal-deposit00) as ARTotal,Sum(APTotal) as APTotal    ");
            sb.Append(" From BranchBtype BR " + C_Num_Rule + " BR.BtypeID Like '%'      " + C_Num_Rule_2 + "");

            sb.Append(" Group By SubString(BR.BtypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB where BB.TypeID=B.TypeID    ");
            // Only undeleted rows are kept: children whose ParID is BTypeID_, or BTypeID_ itself
            // when it has no children.
            sb.Append(" and B.Deleted='0' and (B.ParID='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
    }
}
