/*
 * Builds SQL text for mobile-facing reports and runs it against the database that
 * SQLDBManger.getDbHelper selects by DbName. The reports cover stock by product, uploaded photos,
 * sign-in records, customer notes, dealer bills and customer receivable/payable totals. Each
 * method assembles its query by concatenating fragments chosen from its arguments, passing text
 * values through SafeSql, and returns a DataTable or DataSet. Several methods read or set the
 * permission flags PNum, BNum, KNum, ANum, SNum and ENum, which getUserPower fills by reference.
 * These flags are shared state, so a method that does not call getUserPower sees the values left
 * by the last call.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA : BasePhoneInterface
    {
        /// <summary>
        /// 将文本值中的单引号转义后用于SQL字符串
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 库存明细账
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string sBTypeB = "";
            string sKTypeB = "";
            string strBTypeTemp = "";
            string strOrderTmp = "";
            // Maps SortID to an ORDER BY on the text columns cast back to numbers, e.g. "3" gives
            // "order by cast(Total as DECIMAL(10,2)) desc"; a null or unmatched value leaves the
            // result unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrderTmp = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrderTmp = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrderTmp = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrderTmp = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrderTmp = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrderTmp = " order by cast( Price as DECIMAL(10,2)) asc  ";
                }
            }
            // Loads the user's permission flags into the shared fields; the PNum and KNum checks
            // below depend on this running first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // "00000" means no product filter; any other value restricts to product codes starting
            // with it, e.g. "0001" matches "000100001".
            if (PTypeID_ != "00000") { strBTypeTemp = " and P.TypeID like '" + SafeSql(PTypeID_) + "%' "; }
            // User "00001" skips every permission join and sees all products and stock.
            if (UserId == "00001")
            {
                sBTypeB = " PType P ";
                sKTypeB = " GoodsStocks GS where ";
            }
            else
            {
                if (PNum == "1")
                {
                    sBTypeB = " PType P ";
                }
                else
                {
                    // Without full product rights, products are reached through Belrator_PRight
                    // rows for this user; the user condition is in the ON clause of this left
                    // join.
                    sBTypeB = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + SafeSql(UserId) + "' ";
                }
                if (KNum == "1")
                {
                    sKTypeB = " GoodsStocks GS where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        // Full product rights but limited stock rights: stock rows are kept only
                        // for warehouses listed in Belrator_KRight for this user, and only for
                        // warehouses that are not deleted or stopped. The trailing "and" joins
                        // onto the conditions appended later.
                        sKTypeB = "  Belrator_KRight W ,(select * from stock where deleted='0' and type='' and isstop='0') kr , GoodsStocks GS where w.RightID=kr.typeId and kr.Rec=GS.KRec and w.Etypeid='" + SafeSql(UserId) + "' and ";
                    }
                    else
                    {
                        // Both rights limited: stock rows must match a permitted warehouse and a
                        // permitted product for the same user; the fragment again ends in "and"
                        // for the condition that follows.
                        sKTypeB = "  Belrator_KRight W ,(select * from stock where deleted='0' and type='' and isstop='0') kr ,ptype pt, GoodsStocks GS,Belrator_PRight wp where w.RightID=kr.typeId and kr.Rec=GS.KRec and pt.PtypeId=wp.RightID and pt.PRec=GS.Rec and w.Etypeid='" + SafeSql(UserId) + "' and wp.Etypeid='" + SafeSql(UserId) + "' and ";
                    }
                }
            }
            strSql.Append(" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,P.Unit1 as  Unit,");
            // Both CASE branches produce the same expression, so each value comes out as text with
            // two decimals, e.g. 5 becomes "5.00", 2.5 becomes "2.50", and a missing value becomes
            // "0.00".
            strSql.Append(" CASE WHEN Cast( ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(GS.Qty AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Qty,");
            strSql.Append(" CASE WHEN Cast( ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(GS.Price AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Price,");
            strSql.Append(" CASE WHEN Cast( ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as int)= ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') THEN Cast(Cast(ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ISNULL(CAST(GS.Total AS DECIMAL(18,2)),'0') as decimal(18,2)) as varchar(20)) END as Total ");
            strSql.Append(" From " + sBTypeB + " left join  ( ");
            // Products with no stock rows get no row from this subquery, and the ISNULL wrappers
            // in the outer select turn their null columns into 0.
            strSql.Append(" Select P.TypeID as PTypeID,ISnull(CONVERT(VARCHAR(20), Sum(GS.Qty)),'0') as Qty, ");
            // Average cost is total amount divided by total quantity, e.g. 300 over 12 units gives
            // 25; a zero quantity sum yields 0 so the division is skipped.
            strSql.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, ");
            strSql.Append(" ISnull(CONVERT(VARCHAR(20), Sum(Total)),'0') as Total ");
            // sKTypeB ends in "where" or "and", so GS.PRec=P.Rec completes its condition list. K
            // is restricted to warehouses that are not deleted or stopped.
            strSql.Append(" From (select * from stock where deleted='0' and type='' and isstop='0') K,Ptype P, " + sKTypeB + " GS.PRec=P.Rec ");
            // Rows with zero quantity are excluded before grouping, so a product whose stock
            // entries are all zero falls back to the "0" defaults.
            strSql.Append(" and GS.KRec=K.Rec and GS.Qty<>0 and K.TypeID Like  '%'  Group By P.TypeID");
            // Only leaf products (sonnum='0') that are not deleted are returned; the optional
            // product prefix and sort fragment are appended last.
            strSql.Append(" )GS on p.typeId=gs.PTypeID where  P.Deleted='0' and P.sonnum='0' " + strBTypeTemp + "  " + strOrderTmp);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Lists uploaded photo bills joined to their image types, customer and uploading user,
        /// filtered by date range, customer, user and image type; every string argument must be
        /// non-null because each is trimmed.
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string strSql = "";
            string itemsql = "";
            string typesql = "";

            // With a start of 0 and length 11, SQL Server's substring returns the first ten
            // characters of billdate, which are compared as text, so bdate and edate need the same
            // leading date format.
            if (bdate.Trim() != "")
                typesql = " and substring(u.billdate,0,11) >= '" + SafeSql(bdate) + "' ";
            if (edate.Trim() != "")
                typesql += " and substring(u.billdate,0,11) <= '" + SafeSql(edate) + "' ";
            // Conditions are only added for non-blank arguments, so all-blank input returns every
            // photo bill that is not deleted.
            if (btypeid.Trim() != "")
                typesql = typesql + " and u.Btypeid='" + SafeSql(btypeid) + "' ";

            if (userid.Trim() != "")
                typesql = typesql + " and u.etypeid ='" + SafeSql(userid) + "' ";
            if (imagetype.Trim() != "")
                itemsql = " and l.ImageTypeID='" + SafeSql(imagetype) + "' ";
            // The helper function FN_UpLoadImageGroup builds the ImgIn column per bill and image
            // type. The derived table l counts list rows per bill, type, time and image, and l.num
            // is part of the GROUP BY, so one bill can yield several rows.
            strSql = "  select u.BillId,u.GPS,l.ImageTypeID,U.address,u.billdate Times,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,Belrator_ImageType.Typename, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname  from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid  left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 " + itemsql + typesql + "  and u.deleted!='1'  GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName ,l.num  order by u.billdate,l.ImageTypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql, dt);
        }
        /// <summary>
        /// Returns sign-in records with customer names as a DataSet, ordered by employee and then
        /// time.
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string TxtWhere = "";
            // SignType "0" selects QianType '1' and "1" selects QianType '0'; any other value adds
            // no type filter.
            if (SignType == "0")
            {
                TxtWhere = " and s.QianType='1' ";
            }
            else if (SignType == "1")
            {
                TxtWhere = " and s.QianType='0' ";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.FullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
            strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
            strSql.Append("  on c.typeid  =s .BtypeID  where 1=1  " + TxtWhere);
            // strWhere is appended as given, so it must begin with "and" or be blank; null throws
            // on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append("   " + strWhere);
            }
            // Grouping on every selected column removes exact duplicate rows.
            strSql.Append("  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid ,c.FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
            strSql.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        /// <summary>
        /// Returns QianType '1' sign records within a date range for active users, with customer
        /// and route names, limited by what loginid may see and optionally by one employee and one
        /// customer.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string TxtWhere = "";

            string TxtBP = "";
            string TxtWhere1 = "";
            // An empty loginid adds no visibility filter, so records of all active users in range
            // are returned.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    // When the chosen employee is the login user, rows pass if they are the user's
                    // own or if that employee id is also listed in belrator_userright for the
                    // login.
                    if (EtypeId == loginid)
                    {
                        TxtWhere1 = " and  RightID='" + SafeSql(EtypeId) + "' ";
                        TxtBP = "  and (a.employeeid='" + SafeSql(loginid) + "'    or    a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + SafeSql(loginid) + "' " + TxtWhere1 + ")     )  ";
                    }
                    else
                    {
                        // For another employee, rows pass only when belrator_userright grants the
                        // login that employee id; without such a grant the result is empty.
                        TxtWhere1 = " and  RightID='" + SafeSql(EtypeId) + "' ";
                        TxtBP = "  and      a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + SafeSql(loginid) + "' " + TxtWhere1 + ")       ";
                    }

                }
                else
                {
                    // With no employee chosen, TxtWhere1 is still empty, so rows pass for the
                    // login's own records or for any employee granted in belrator_userright.
                    TxtBP = "  and (a.employeeid='" + SafeSql(loginid) + "'    or  a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + SafeSql(loginid) + "' " + TxtWhere1 + ") )      ";
                }
            }


            if (loginid != "")
            {
                TxtWhere += "  ";
            }
            if (BtypeId != "")
            {
                TxtWhere += " and b.TYPEID='" + SafeSql(BtypeId) + "'";
            }
            
            // User d is left-joined to the filtered records e, but the outer condition on
            // e.QianType removes users with no matching record. Route name comes from
            // Belrator_BtypeLode via the customer-to-route link table, so a customer with several
            // routes yields several rows.
            strSql.Append("  SELECT DISTINCT e.*,d.LoginName EName FROM dbo.Belrator_User d left join (select TOP 100 PERCENT a.EmployeeId,a.LeaveAddress,cast(a.Mileage as decimal(10,2)) Mileage,cast(a.DayMileage as decimal(10,2)) DayMileage ,cast(a.BetweenTime as decimal(10,2)) BetweenTime ,cast(a.LoadTime as decimal(10,2)) LoadTime ,a.BtypeId,a.QianType, a.longitude,a.latitude, c.fullname LName,b.fullname BName,a.Time,a.EndTime,'' InTime,'' OutTime,A.ADDRESS,A.ACCURACY  from dbo.Belrator_Signing a left join  BTYPE b  on  a.btypeid=b.TYPEID  left join  BELRATOR_BTYPECUSLODE  FF on  FF.BTYPEID=b.TYPEID  left join  ");
            strSql.Append("  Belrator_BtypeLode c on   FF.LODEID=c.Num");
            // The first ten characters of a.Time are compared as text with BeginTime and EndTime,
            // so both bounds are inclusive and must use the same date format.
            strSql.Append(" WHERE substring(a.Time,1,10) >='" + SafeSql(BeginTime) + "' and substring(a.Time,1,10)<='" + SafeSql(EndTime) + "' " + TxtWhere + TxtBP + " order by a.employeeid,a.Time)e on d.LoginID=e.EmployeeID  WHERE d.deleted='0' and d.IsStop='0'  and   e.QianType='1'   order by e.Time ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns customer notes with creator, handler and customer names, newest first, filtered
        /// by any non-blank argument.
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable resultDt = new DataTable();

            string strWhere = "";
            // Each argument is checked with ToString, so a null argument throws before any query
            // runs.
            if (BTypeID.ToString() != "")
            {
                strWhere = " and  Belrator_BTypeNote.BTypeID='" + SafeSql(BTypeID) + "' ";
            }
            if (UserID.ToString() != "")
            {
                strWhere = strWhere + " and UserID='" + SafeSql(UserID) + "' ";
            }
            // EndDate is used only when BeginDate is non-blank, and then both bounds are applied
            // together.
            if (BeginDate.ToString() != "")
            {
                strWhere = strWhere + " and  NoteDate>='" + SafeSql(BeginDate) + "' and  NoteDate<='" + SafeSql(EndDate) + "'  ";
            }
            if (State.ToString() != "")
            {
                strWhere = strWhere + "   and  State='" + SafeSql(State) + "' ";
            }
            string s = " select  NoteID,UserID ,user1.loginname UserIDname,Belrator_BTypeNote.BTypeID ,btype.fullname bfullname,Belrator_BTypeNote.NoteDate,Belrator_BTypeNote.Content,Belrator_BTypeNote.State,Belrator_BTypeNote.Comment,UserID2,user2.loginname UserID2name ,CompleteDate from Belrator_BTypeNote";
            s = s + "       left join belrator_user user1 on user1.loginid=UserID left join belrator_user user2 on user2.loginid=UserID2 left join btype on btype.typeid=Belrator_BTypeNote.BTypeID   where  1=1 " + strWhere;
            // These conditions on both joined users are in the WHERE clause, so a note is kept
            // only when both UserID and UserID2 match active, non-deleted users.
            s = s + "   and    user1.Deleted='0' and user1.IsStop='0' and user2.Deleted='0' and user2.IsStop='0'   order by notedate desc  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(s, resultDt);
        }
        /// <summary>
        /// 报表查询：获取按客户统计的单据信息
        /// </summary>
        /// <param name="SortID">排序ID</param>
        /// <param name="STypeID_">类型编码</param>
        /// <param name="IsBusiness">是否业务"Woolorder"是业务 Wooldraft是草稿 Woolprocess未审草稿</param>
        /// <param name="BTypeID_">客户编码</param>
        /// <param name="ETypeID_">业务员编码</param>
        /// <param name="ETypeID2_">开单人编码</param>
        /// <param name="KTypeID_">仓库编码</param>
        /// <param name="DTypeID_">客户大类编码</param>
        /// <param name="BillCode">单据编号</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">备注</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="JHBeginDate">交货开始日期</param>
        /// <param name="JHEndDate">交货结束日期</param>
        /// <param name="ZT">订单执行状态：空--全部，0--未执行，1--执行中，2--已完成</param>
        /// <param name="DJTQ">是否根据开单人查找业务员：-1--否，0--是</param>
        /// <returns></returns>        
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Reads order bills (Woolorder) or BillIndex bills (draft or unaudited), filtered by
            // prefix matches on customer, employee, warehouse, bill code and comment, and by bill
            // date. An empty prefix matches every non-null code.
            StringBuilder strSql = new StringBuilder();

            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These flags are overwritten after loading, so the BNum-based branches below always
            // take their full-access path, and later calls in this object see BNum, KNum and ENum
            // as "1".
            BNum = "1";
            KNum = "1";
            ENum = "1";
            string strFilter = "";
            string strMain = "";
            string strHead = "";
            string strLeft = "";
            string strEdition = "";

            string strBillType = "";
            string strD = "";
            string strA = "";

            string strTmpTb1 = string.Empty;
            //单据类型
            if (BillType == "7")
            {
                BillType = "301";
            }
            if (BillType == "8")
            {
                BillType = "300";
            }
            if (BillType != "")
            {
                strBillType = " and a.BillType = '" + SafeSql(BillType) + "'";
            }
            // This remap comes after strBillType is built, so that filter already holds the value
            // as passed.
            if (BillType == "35")
            {
                BillType = "158";
            }
            // The order branch reads OrderIndex and OrderBill and keeps only bill types 300 and
            // 301, whatever BillType was passed.
            if (IsBusiness.Trim() == "Woolorder")
            {
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    strFilter = " and a.ReachDate>='" + SafeSql(JHBeginDate) + "' and a.ReachDate<='" + SafeSql(JHEndDate) + "'";
                }
                // DJTQ "0" matches bills whose creator is the employee whose typeid is ETypeID2_;
                // the subselect must return at most one row, or SQL Server raises an error.
                if (DJTQ == "0")
                {
                    strTmpTb1 = " and  a.BillEID=(select rec from employee where typeid='" + SafeSql(ETypeID2_) + "')";
                }

                string strF1 = "";
                string strBillExtra = "";
                string strBillExtra1 = "";
                // A product prefix adds a subquery that keeps only bills with at least one line
                // whose product code starts with PTypeID_, subject to the same other filters.
                if (PTypeID_.ToString() != "")
                {

                    string strTmpTb2 = "";
                    // Here "00000" gets no product-rights join; other users without full product
                    // rights are limited to products listed in Belrator_DealerspRight.
                    if (UserID == "00000")
                    {
                        strBillExtra = "  ";
                        strF1 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            strBillExtra = "  ";
                        }
                        if (PNum == "1")
                        {
                            strF1 = "  ";
                        }
                        else
                        {
                            strF1 = " left join Belrator_DealerspRight kk on ptype.typeid=kk.RightID   ";
                            strTmpTb2 = strTmpTb2 + "  and kk.Etypeid='" + SafeSql(UserID) + "' ";
                        }
                    }
                    // The subquery reuses alias a for OrderIndex inside its own scope, and its
                    // bill-type and date filters repeat the outer ones so the set of bill ids
                    // matches the outer query.
                    strBillExtra1 = "  and a.BillID in (  select  b.billid from orderbill b left join ptype on ptype.rec=b.prec " + strF1 + " ,orderindex  a left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff  " + strD + " on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillEID  " + strBillExtra + " where  b.billid=a.billid and ptype.typeid like '" + SafeSql(PTypeID_) + "%' and cc.typeid like '" + SafeSql(BTypeID_) + "%'  " + strFilter + strTmpTb1 + strA + strTmpTb2 + " and ff.typeid like '" + SafeSql(ETypeID_) + "%' and dd.typeid like '" + SafeSql(KTypeID_) + "%'   and a.BillCode like '" + SafeSql(BillCode) + "%' and (a.BillType='300' or a.BillType='301')  and a.Comment like '" + SafeSql(Comment) + "%' and a.billdate>='" + SafeSql(BeginDate) + "'  and a.billdate<='" + SafeSql(EndDate) + "'  group by b.billid)  ";
                }
                strMain = " left join btype c on a.bRec=c.Rec ";
                strHead = "";
                strLeft = " left join Stock d on a.ktypeid=d.typeId ";
                strEdition = "";
                strSql.Append(" select a.BillID as BillNumberID,a.BillCode,c.typeId btypeid, a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' DTypeCode,'' DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Total is the sum of price times quantity over the bill's lines, e.g. lines of
                // 2×10 and 3×5 give 35. Both CASE branches format it as text with two decimals,
                // giving "35.00".
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                //基础
                strSql.Append("  from (select b.BillID,SUM(b.Price * b.qty)as Total FROM OrderIndex a,OrderBill b where a.BillID=b.BillID group by b.BillID ) b,OrderIndex a left join Stock d on a.kRec=d.Rec left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillEID  " + strD);
                strSql.Append(" " + strMain + " left join BillType n on a.billtype=n.billtype " + strA);
                strSql.Append(" where a.BillID=b.BillID " + strTmpTb1 + " and c.typeid like '" + SafeSql(BTypeID_) + "%'  ");
                strSql.Append(" and f.typeid like '" + SafeSql(ETypeID_) + "%' and d.typeid like '" + SafeSql(KTypeID_) + "%'   ");
                strSql.Append(" and a.BillCode like '" + SafeSql(BillCode) + "%' " + strBillType + " and a.Comment like '" + SafeSql(Comment) + "%' ");
                strSql.Append(" and a.BillDate>='" + SafeSql(BeginDate) + "' and a.BillDate<='" + SafeSql(EndDate) + "' " + strHead + strEdition + " and  (a.BillType='300' or a.BillType='301')  " + strBillExtra1 + "   order by BillDate ");
            }
            else
            {
                // Woolprocess maps to draft '0' and Wooldraft to draft '1'; any other value keeps
                // the initial text, and draft is compared against it as it stands.
                string strTD = "asaa";
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    strTD = "0";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    strTD = "1";
                }
                // For BillIndex the creator column is BillE, so DJTQ "0" filters on that column
                // rather than BillEID.
                if (DJTQ == "0")
                {
                    strTmpTb1 = " and  a.BillE=(select rec from employee where typeid='" + SafeSql(ETypeID2_) + "')";
                }
                if (UserID == "00000")
                {
                    strMain = " left join  btype c on a.BRec=c.Rec";
                    strHead = "";
                    strLeft = " left join Stock d on a.KRec=d.Rec ";
                    strEdition = "";
                }
                else
                {
                    // Because BNum was set to "1" above, this branch sets the customer and
                    // warehouse joins whenever UserID is not "00000".
                    if (BNum == "1")
                    {
                        strMain = " left join  btype c on a.BRec=c.Rec";
                        strHead = "";
                        strLeft = " left join Stock d on a.KRec=d.Rec ";
                    }
                }
                string strF3 = "";
                // Without a product prefix, ten bill types are allowed; with one, the list narrows
                // to five types.
                if (PTypeID_.ToString() == "")
                {
                    strF3 = " and  (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35') ";
                }
                else
                {
                    strF3 = " and  (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11'     or a.BillType='158'  ) ";
                }

                strSql.Append(" select a.BillID as BillNumberID,c.typeId btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Uses the bill header's totalmoney instead of summing lines; the two-decimal text
                // format matches the order branch.
                strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a " + strLeft + " left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillE  " + strD);
                strSql.Append(" " + strMain + " left join BillType n on a.billtype=n.billtype left join Department DE on a.Department=DE.typeId ");
                // Only bills with RedWord '0' and the selected draft flag are returned.
                strSql.Append(" where draft='" + strTD + "'  and c.typeid like '" + SafeSql(BTypeID_) + "%' ");
                strSql.Append(" and f.typeid like '" + SafeSql(ETypeID_) + "%'  " + strTmpTb1 + " and d.typeid like '" + SafeSql(KTypeID_) + "%'   " + strA);
                strSql.Append(" and a.BillCode like '" + SafeSql(BillCode) + "%'  and a.RedWord='0' " + strBillType + " and a.Comment like '" + SafeSql(Comment) + "%' ");
                strSql.Append(" and a.BillDate>='" + SafeSql(BeginDate) + "' and a.BillDate<='" + SafeSql(EndDate) + "' " + strF3 + strHead + strEdition + "  order by BillDate ");
            }
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Rolls customer receivable, payable and prepaid totals up to the children of BTypeID_, or
        /// returns the customer itself when it is a leaf.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strB = "";
            string strK = "";
            // No getUserPower call precedes this check, so BNum holds whatever an earlier call
            // left in it.
            if (UserId == "00000")
            {
                strB = " BType B ";
                strK = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strB = " BType B ";
                    strK = " where ";
                }
            }

            strSql.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal,  ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal  ");
            strSql.Append(" From " + strB + " Left Join (  ");
            // Grouping by the first Len(BTypeID_)+j characters of typeId sums every customer under
            // each child code, e.g. with parent "00001" (length 5) and j=5, all codes starting
            // with the same ten characters add up to one row.
            strSql.Append("  Select SubString(typeId,1,Len('" + SafeSql(BTypeID_) + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal  ,Sum(preaptotal) as YPTotal  From Btype " + strK + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + SafeSql(BTypeID_) + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Rows are kept for direct children of BTypeID_, or for BTypeID_ itself when it has no
            // children, and each is joined to its rolled-up totals by code.
            strSql.Append("  Where B.Deleted='0' and (B.ParID ='" + SafeSql(BTypeID_) + "'  Or (B.TypeID='" + SafeSql(BTypeID_) + "'  and B.sonnum='0'))   ");

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }

        /// <summary>
        /// Lists receivable, payable and prepaid totals per leaf customer, with no roll-up,
        /// optionally limited to codes under BTypeID_.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strB = "";
            string strK = "";
            string strD = "";
            string strBTypeTemp = "";
            // "00000" means every customer; any other value keeps codes starting with it.
            if (BTypeID_ == "00000")
            {
                strBTypeTemp = "  ";
            }
            else
            {
                strBTypeTemp = " and B.TypeID like '" + SafeSql(BTypeID_) + "%' ";
            }

            // User "00001" gets the full BType table as its source; the BNum check below can also
            // set the same fragments.
            if (UserId == "00001")
            {
                strB = " BType B ";
                strK = " where ";
            }
            // BNum is not refreshed in this method, so it reflects the last getUserPower call or
            // the forced value from GetDealersBusinessInReport.
            if (BNum == "1")
            {
                strB = " BType B ";
                strK = " where ";
            }

            strSql.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal  ");
            strSql.Append(" From " + strB + " Left Join (  ");
            // Each customer's sums cover only its own Btype row, since grouping is by the full
            // typeId.
            strSql.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal  ,Sum(preaptotal) as YPTotal  From Btype " + strK + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            // Only leaf customers (sonnum='0') that are not deleted are returned, after the
            // optional code prefix.
            strSql.Append("  Where B.Deleted='0' " + strBTypeTemp + strD + "  and B.sonnum='0'   ");

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }
    }
}
