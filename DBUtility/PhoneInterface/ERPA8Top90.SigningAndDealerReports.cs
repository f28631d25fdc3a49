/*
 * Builds SQL text for a phone-facing ERP interface and runs it against the database picked by
 * DbName: uploaded photos, sign-in records, customer visit notes, VIP card creation and a dealer
 * bill report. Most methods pass their text inputs through SqlText, splice them into quoted
 * literals or LIKE prefixes, and hand the string to the helper returned by
 * SQLDBManger.getDbHelper. InsertVipCard instead calls a stored procedure and falls back to a
 * lookup query to find the new card ID. SqlInListRaw builds the quoted IN list that the dealer
 * report needs for sales-type filters. The report reads the permission fields that getUserPower
 * fills.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {

        /// <summary>
        /// Turns a comma-separated value into the body of a SQL IN list. Each item is trimmed,
        /// loses one pair of surrounding single quotes if present, goes through SqlText and is
        /// wrapped in new quotes. So " 'A', B" gives 'SqlText(A)','SqlText(B)'. Duplicates and item
        /// order are kept.
        /// </summary>
        private static string SqlInListRaw(string value)
        {
            // Null yields an empty string. An empty but non-null string still splits into one
            // empty item and comes back as ''.
            if (value == null)
            {
                return "";
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length test stops a lone quote character from being taken as both its own
                // opening and closing quote. Such an item is kept and quoted as text.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                items[i] = "'" + SqlText(item) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 照片管理
        /// </summary>
        /// <param name="userid">业务员ID</param>
        /// <param name="btypeid">业务往来单位ID</param>
        public override DataTable GetPhotoList(string DbName,string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string strWhere1 = "";
            string strWhere3 ="";
            if ((sortid.Trim() == "1") || (sortid.Trim() == "1"))
            {
                
            }
            else if (sortid.Trim() == "3")
            {
               
            }

            // The inputs are passed through SqlText before any of them is placed inside the quoted
            // literals below.
            bdate = SqlText(bdate);
            edate = SqlText(edate);
            imagetype = SqlText(imagetype);
            userid = SqlText(userid);
            btypeid = SqlText(btypeid);

            // SQL Server SUBSTRING with start 0 and length 11 returns the first ten characters.
            // Only the date part of billdate is compared with the bounds, and either bound may be
            // left empty.
            if (bdate.Trim() != "")
            {
               strWhere3=" and substring(u.billdate,0,11) >= '"+bdate+"' ";
            }
            if (edate.Trim() != "")
            {
               strWhere3+=" and substring(u.billdate,0,11) <= '"+edate+"' ";
    
            }
            if (btypeid.Trim() != "")
            {
                strWhere3 += " and u.Btypeid='"+btypeid+"' ";
            }
            if (userid.Trim() != "")
            {
                strWhere3 += " and u.etypeid ='"+userid+"' ";
            }
            if (imagetype.Trim() != "")
            {
                // The image-type filter acts on the grouped list subquery l. Because it is in the
                // WHERE clause, it drops uploads that have no list rows of that type, even though
                // the join is a left join.
                strWhere1 = " and l.ImageTypeID='"+imagetype+"' ";
            }
            // The derived table l groups Belrator_UpLoadImage_list by bill and image type, and the
            // outer GROUP BY collapses any repeats. The result is one row per upload and image
            // type, with FN_UpLoadImageGroup supplying ImgIn for that pair. Deleted uploads are
            // left out. The user join only matches active, undeleted users, so fullname is null
            // for other users, but their uploads still appear. Rows are ordered by billdate.
            sql = "  select u.BillId,u.GPS,Belrator_ImageType.Typename,dbo.FN_UpLoadImageGroup(u.BillId,l.ImageTypeID) ImgIn,l.ImageTypeID,U.address,u.billdate Times, u.Btypeid,u.billdate billdate,u.DeviceID,u.etypeid ,u.COMMENT, btype .fullname cusname,e.LoginName fullname  from Belrator_UpLoadImage u left join (  select BillId,count(*) num,ImageTypeID,Times,ImgIn from Belrator_UpLoadImage_list group by BillId,ImageTypeID,Times,ImgIn)l on l.BillId=u.BillId  left join btype on btype.typeid=u.Btypeid left join Belrator_ImageType on Belrator_ImageType.TypelId=l.ImageTypeID  left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1'   and e.isstop!='1' where 1=1 "+strWhere1+strWhere3+"  and u.deleted!='1' GROUP BY u.BillId,u.GPS,Belrator_ImageType.Typename,l.ImageTypeID,U.address,  u.Btypeid,u.billdate ,u.DeviceID,u.etypeid ,u.COMMENT,btype .fullname ,e.LoginName     order by u.billdate  ";




            return SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);

        }


        /// <summary>
        /// Returns sign records joined to their customer name, grouped on every selected column so
        /// duplicate rows collapse, and ordered by employee and then time. SignType "0" keeps
        /// QianType '1' and "1" keeps QianType '0'. Any other value adds no type filter.
        /// </summary>
        public override DataSet GetListBySignType(string DbName,string strWhere, string SignType)
        {
            string and = "";
            if (SignType == "0")
            {
                and = " and s.QianType='1' ";
            }
            else if (SignType == "1")
            {
                and = " and s.QianType='0' ";
            }
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.FullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
            strSql1.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
            strSql1.Append("  on c.typeid  =s .BtypeID  where 1=1  " + and);
            // strWhere is appended as it stands, without SqlText, so the caller must supply a
            // complete condition starting with "and".
            if (strWhere.Trim() != "")
            {
                strSql1.Append("   " + strWhere);
            }
            strSql1.Append("  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid ,c.FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
            strSql1.Append(" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql1.ToString());
        }
        /// <summary>
        /// 会员办卡添加
        /// </summary>
        public override string InsertVipCard(string DbName,InsertVip back)
        {
            // The outer catch turns any failure into the return value "-1". This includes a
            // non-numeric CardTypeID rejected by int.Parse, or an exception in the fallback
            // lookup.
            try
            {
                Dictionary<string, object> ht = new Dictionary<string, object>();
                DataTable ret = new DataTable();//存储过程返回
                // Only the exact text "男" selects 1. Any other SexType, including null or empty,
                // stores 0.
                int Bsex = 1;
                //判断性别
                if (back.SexType == "男")
                {
                    Bsex = 1;
                }
                else
                {
                    Bsex = 0;
                }
                ht["OperatorID"] = back.LoginID;
                ht["Action"] = "Add";//操作类型
                // "-1" together with Action "Add" is what is sent to the procedure for a new card.
                // The real ID is read back from its result.
                ht["VipCardId"] = "-1";//卡ID
                ht["VipCardCode"] = back.CardNO;//卡号
                ht["Bname"] = back.Person;//客户姓名
                // The pinyin code is derived from the customer name, so it changes whenever Person
                // changes.
                ht["pycode"] = GetChineseSpell.Convert(back.Person);//客户拼音码
                ht["CreateDate"] = back.BeginDate;//注册日期
                ht["EndDate"] = back.EndDate;//截至日期
                ht["EtypeId"] = back.ETypeID;//业务员ID
                ht["Cardset"] = int.Parse(back.CardTypeID);//卡类型
                ht["Bsex"] = Bsex;//性别
                ht["Bbirthday"] = back.Birthday;//出生日期
                ht["Btel"] = back.Mobile;//联系方式
                ht["Baddr"] = back.Address;//地址
                ht["Bpostcode"] = "";//邮政编码
                ht["Btrade"] = "";//客户行业ID
                ht["BIDcard"] = back.IDCard;//客户身份证号
                ht["VipStatus"] = "0";//卡状态
                ht["Comment"] = back.Comment;//备注
                ht["BeginMoney"] = "0";//会员初期资金
                ht["BeginCent"] = "0";//会员初期积分
                ht["IsCz"] = "1";//是否充值
                ht["qccz"] = "0";//是否汽车充值
                ht["RATypeID"] = "";//客户热点区域ID
                ht["BTypeID"] = back.BTypeID;//往来单位ID
                ht["CarType"] = 0;//车辆类型
                ht["CarWashPrice"] = "0";//单次洗车价格
                ht["IsWashTimes"] = "0";//是否洗车次数控制
                ht["CanWashTimes00"] = 0;//本次可洗车次数
                ht["CanWashTimes"] = 0;//洗车总次数
                ht["CzyeMoney"] = "0";//充值余额
                // A failing stored-procedure call is swallowed here. ret stays an empty table, and
                // the lookup below is used to find the card instead.
                try
                {
                    ret = SQLDBManger.getDbHelper(DbName).sql_table_erp("QP_nInsertVipCardSign", ret, ht).Copy();
                }
                catch 
                {
                }
                string vipcardid = "";
                // The first column of the first returned row is taken as the new card ID.
                if (ret.Rows.Count > 0)
                {
                    vipcardid = ret.Rows[0][0].ToString().Trim();
                }
                else
                {
                    // Fallback lookup: it looks for a card with the same card number and customer
                    // name, and uses the first match.
                    string sqlvip = "  select VipCardID from nVipCardSign where VipCardCode='" + SqlText(back.CardNO) + "' and Bname='" + SqlText(back.Person) + "' ";
                    DataTable viptab = SQLDBManger.getDbHelper(DbName).Query(sqlvip).Tables[0];
                    if (viptab.Rows.Count > 0)
                    {
                        vipcardid = viptab.Rows[0][0].ToString();
                    }
                    else
                    {
                        vipcardid = "";
                    }
                }
                // An empty ID from both sources is reported to the caller as the message that the
                // card number already exists, not as "-1".
                if (vipcardid.Trim() == "")
                {
                    return "卡号已存在！";
                }
                // ret is disposed only on this success path. The earlier returns leave it for the
                // garbage collector.
                ret.Dispose();
                return vipcardid;
            }
            catch
            {
            }
            return "-1";
        }
       
/// <summary>
        /// 得到业务员签到数据
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            DataTable dt=new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            string strWherel = "";
            string rightcode = "";
            // All inputs are passed through SqlText here. The loginid checks below compare these
            // processed values.
            BeginTime = SqlText(BeginTime);
            EndTime = SqlText(EndTime);
            EtypeId = SqlText(EtypeId);
            BtypeId = SqlText(BtypeId);
            loginid = SqlText(loginid);
            // With a login ID, rows are limited by the belrator_userright grants for that login.
            // When EtypeId equals the login, the rows are the user's own plus granted rows for
            // that RightID. When EtypeId names someone else, only rows granted to the login for
            // that employee are kept. Without EtypeId, the rows are the user's own plus any
            // employee granted to the login.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    { 
                     rightcode=" and  RightID='"+EtypeId+"' ";
                    strWherel = "  and (a.employeeid='" + loginid + "'    or    a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + rightcode + ")     )  ";
                    }
                    else
                    { 
                     rightcode=" and  RightID='"+EtypeId+"' ";
                   strWherel = "  and      a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + rightcode + ")       ";
                    }
                }
                else
                {
                    // rightcode is still empty on this path, so any employee granted to the login
                    // qualifies.
                    strWherel = "  and (a.employeeid='" + loginid + "'    or  a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + rightcode + ") )      ";
                }
            }
            else
            {
                strWherel = "";
            }
            if (loginid != "")
            {
                strWhere += "  ";
            }
            // Optional customer filter on the joined BTYPE row.
            if (BtypeId != "")
            {
                strWhere = strWhere + " and b.TYPEID='" + BtypeId + "'";
            }
            // The inner query gathers sign records, rounds the mileage and timing columns to two
            // decimals, and looks up the customer and route names. TOP 100 PERCENT lets the
            // derived table carry an ORDER BY. The outer query starts from active, undeleted
            // users, adds the login name as EName, and uses DISTINCT to drop duplicate rows.
            strSql.Append("  SELECT DISTINCT e.*,d.LoginName EName FROM dbo.Belrator_User d left join (select TOP 100 PERCENT a.EmployeeId,a.LeaveAddress,cast(a.Mileage as decimal(10,2)) Mileage,cast(a.DayMileage as decimal(10,2)) DayMileage ,cast(a.BetweenTime as decimal(10,2)) BetweenTime ,cast(a.LoadTime as decimal(10,2)) LoadTime ,a.BtypeId,a.QianType, a.longitude,a.latitude, c.fullname LName,b.fullname BName,a.Time,a.EndTime,'' InTime,'' OutTime,A.ADDRESS,A.ACCURACY  from dbo.Belrator_Signing a left join  BTYPE b  on  a.btypeid=b.TYPEID  left join  BELRATOR_BTYPECUSLODE  FF on  FF.BTYPEID=b.TYPEID  AND a.LodeID=ff.Lodeid  left join  ");
            strSql.Append("  Belrator_BtypeLode c on   FF.LODEID=c.Num");
            // The dates are compared on the first ten characters of Time, so both bounds include
            // whole days. The outer filter e.QianType='1' also removes users who have no matching
            // sign record, because their e columns are null. The final order is by sign time only.
            strSql.Append(" WHERE substring(a.Time,1,10) >='"+BeginTime+"' and substring(a.Time,1,10)<='"+EndTime+"' "+strWhere+strWherel+" order by a.employeeid,a.Time)e on d.LoginID=e.EmployeeID  WHERE d.deleted='0' and d.IsStop='0'  and   e.QianType='1'   order by e.Time ");

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// 重写过渡Code DataTable LookBTypeNote(string LoginID,string BTypeID,string BeginDate,string EndDate,stringState)
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            BTypeID = SqlText(BTypeID);
            UserID = SqlText(UserID);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            State = SqlText(State);
            // Each non-empty filter is added with "and". The date range applies only when
            // BeginDate is given, and EndDate is then used as it stands, even if empty.
            if (BTypeID.ToString() != "")
            {
                strWhere = " and  Belrator_BTypeNote.BTypeID='" + BTypeID + "' ";
            }
            if (UserID.ToString() != "")
            {
                strWhere = strWhere + " and UserID='" + UserID + "' ";
            }
            if (BeginDate.ToString() != "")
            {
                strWhere = strWhere + " and  NoteDate>='" + BeginDate + "' and  NoteDate<='" + EndDate + "'  ";
            }
            if (State.ToString() != "")
            {
                strWhere = strWhere + "   and  State='" + State + "' ";
            }

            // The WHERE clause also requires both user1 and user2 to be undeleted and not stopped.
            // A note whose UserID2 has no matching active user is therefore dropped, even though
            // the joins are left joins. The newest notes come first.
            string strSql = " select  NoteID,UserID ,user1.loginname UserIDname,Belrator_BTypeNote.BTypeID ,btype.fullname bfullname,Belrator_BTypeNote.NoteDate,Belrator_BTypeNote.Content,Belrator_BTypeNote.State,Belrator_BTypeNote.Comment,UserID2,user2.loginname UserID2name ,CompleteDate from Belrator_BTypeNote       left join belrator_user user1 on user1.loginid=UserID left join belrator_user user2 on user2.loginid=UserID2 left join btype on btype.typeid=Belrator_BTypeNote.BTypeID   where  1=1 " + strWhere + "   and    user1.Deleted='0' and user1.IsStop='0' and user2.Deleted='0' and user2.IsStop='0'   order by notedate desc  ";

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql, dt);
        }
        
        #region 经销商业务查询
        /// <summary>
        /// Returns one row per bill for the dealer business report. IsBusiness "Woolorder" reads
        /// order bills from OrderIndex and OrderBill. Any other value reads BillIndex bills and
        /// picks the draft flag from IsBusiness. Bills that match the AuditingBill and
        /// AuditingFlowSet subquery with BillIndexType 0 are excluded in both cases. Most ID
        /// filters are prefix LIKE matches, so an empty ID matches every non-null value.
        /// </summary>
        public override System.Data.DataTable GetDealersBusinessInReport(string DbName,string SortID, string STypeID_, string       IsBusiness, string BTypeID_, 
            string ETypeID_, string ETypeID2_, string KTypeID_,string DTypeID_, 
            string BillCode, string BillType, string Comment, 
            string BeginDate, string EndDate,string JHBeginDate, string JHEndDate,
            string ZT, string DJTQ, string UserID,string PTypeID_)
        {
            string strWhere = "";
            // getUserPower fills the permission fields for UserID. BNum, KNum and ENum are then
            // forced to "1" below, so in this method only PNum decides whether the product-rights
            // join is added.
            getUserPower(DbName,UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            BTypeID_ = SqlText(BTypeID_);
            ETypeID_ = SqlText(ETypeID_);
            ETypeID2_ = SqlText(ETypeID2_);
            KTypeID_ = SqlText(KTypeID_);
            DTypeID_ = SqlText(DTypeID_);
            BillCode = SqlText(BillCode);
            BillType = SqlText(BillType);
            Comment = SqlText(Comment);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            JHBeginDate = SqlText(JHBeginDate);
            JHEndDate = SqlText(JHEndDate);
            ZT = SqlText(ZT);
            UserID = SqlText(UserID);
            PTypeID_ = SqlText(PTypeID_);

            BNum = "1";
            KNum = "1";
            ENum = "1";
            StringBuilder strSql = new StringBuilder();
            string strOrderBy = "";
            // SortID "3" sorts by total, high to low, "4" by total, low to high, and "5" by bill
            // date, newest first. Any other value, or null, leaves the rows without an ORDER BY.
            if (SortID != null)
            {
              
                if (SortID.ToString().Trim() == "3")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrderBy = " order by BillDate   desc  ";
                }
            }
            string strLeft = "";
            string strBtypeId = "";

            // An empty warehouse filter becomes LIKE '%', which still leaves out bills with a null
            // ktypeid.
            if (KTypeID_.ToString().Trim() == "")
            {
                strBtypeId = "   and a.ktypeid like '" + KTypeID_ + "%'  ";

            }
            else
            {
                try
                {
                    // A comma list becomes a bracketed OR of prefix matches, so "01,02" gives and
                    // (a.ktypeid Like '01%' or a.ktypeid like '02%' ). A single item closes the
                    // bracket at once.
                    string[] arrList3 = KTypeID_.Split(',');
                    for (int i = 0; i < arrList3.Length; i++)
                    {
                        if (i == 0)
                        {
                            strBtypeId = strBtypeId + "  and (a.ktypeid Like  '" + arrList3[i] + "%' ";
                            if (arrList3.Length == 1)
                            {
                                strBtypeId = strBtypeId + ") ";
                            }
                        }
                        else if (i == arrList3.Length - 1)
                        {
                            strBtypeId = strBtypeId + "  or a.ktypeid like '" + arrList3[i] + "%' ) ";
                        }
                        else
                        {
                            strBtypeId = strBtypeId + "  or a.ktypeid like '" + arrList3[i] + "%'  ";
                        }
                    }
                }
                catch
                {
                    strBtypeId = "   and a.ktypeid like '" + KTypeID_ + "%'  ";
                }
            }


            // Incoming bill-type codes 7, 8 and 35 are mapped to the stored codes 301, 300 and 158
            // before they are compared with a.BillType.
            if (BillType == "7")
            {
                BillType = "301";
            }

            if (BillType == "8")
            {
                BillType = "300";
            }
            if (BillType == "35")
            {
                BillType = "158";
            }

            string strWherel = "";
            string strWheres4 = "";
            if (BillType != "")
            {
                strWherel = " and a.BillType = '" + BillType + "'";
            }
            // STypeID_ is not passed through SqlText itself. SqlInListRaw handles each list item
            // instead.
            if (STypeID_ != "")
            {
                strWheres4 = " and a.stypeid in (" + SqlInListRaw(STypeID_) + ")";
            }
            //销售订单

            if (IsBusiness.Trim() == "Woolorder")
            {

                // Order-bill branch. It uses only the OrderIndex bill types 300 and 301.
                string strWhereIn = "";
                string strWhere_zt = "";
                string strWherejx = "";
                string strWhereLeft1 = "";
                string strLeftBtype = "";
                string strLeftStock = "";
                string checkwhere = "";
                // The arrival-date range is applied only when both bounds are given.
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    strWhereIn = " and a.ReachDate>='" + JHBeginDate + "' and a.ReachDate<='" + JHEndDate + "'";
                }

                if (ZT != "")
                {
                    strWhere_zt = " and OrderState='" + ZT + "' ";
                }

                // With DJTQ "0", only bills checked by ETypeID2_ are kept.
                if (DJTQ == "0")
                {
                    checkwhere = " and a.checke='" + ETypeID2_ + "' ";
                }
                string strWhereLeftgg = "";
                string strWherePtypeid_gg = "";
                string strWhereKTYpeid1 = "";
                string strWhereqx = "";
                // A product filter adds a subquery. It keeps only bills with at least one
                // OrderBill line whose PtypeId starts with PTypeID_. For any user other than
                // "00000" whose PNum is not "1", the line's product must also be granted to that
                // user in Belrator_DealerspRight.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        strWhereLeftgg = "  ";
                        strWherePtypeid_gg = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            strWhereLeftgg = "  ";
                        }

                        if (PNum == "1")
                        {
                            strWherePtypeid_gg = "  ";
                        }
                        else
                        {
                            strWherePtypeid_gg = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID  ";
                            strWhereqx = strWhereqx + " and kk.Etypeid='" + UserID + "'   ";
                        }
                    }
                    strWhereKTYpeid1 = " and  a.billnumberid in ("
                        + "    select a.billnumberid from ORDERINDEX a "
                                + strLeft + strWhereLeftgg + " ,  orderbill b  "
                                + strWherePtypeid_gg + " where a.billnumberid=b.billnumberid and  b.PtypeId like '" + PTypeID_ + "%'    and  a.etypeid like '" + ETypeID_ + "%'  " + strWhereIn + strWhere_zt + strWhere + checkwhere + " and  a.dtypeid like '" + DTypeID_ + "%'  and  (a.billtype='300'  or  a.billtype='301' )    and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' " + strBtypeId + "     and a.comment like '" + Comment + "%'  and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + "  AND a.billNumberId NOT IN    "
                            + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t   "
                            + "\tWHERE\tBillIndexType = 0\t\t )  and a.Date>='' and a.Date<='" + EndDate + "'   " + strBtypeId + "  " + strWhereqx + "  group by a.billnumberid ) ";
                }
                strLeftBtype = " left join  btype c on  a.btypeid=c.typeId ";
                strLeftStock = " left join Stock d on a.ktypeid=d.typeId ";


                // The derived table b computes each bill's total as the sum of DiscountPrice × qty
                // over its lines. The outer query joins names for customer, sales type, employee,
                // warehouse and checker.
                strSql.Append(" select  a.ifaudit Ifaudit,a.BillNumberID as BillNumberID,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Both CASE branches cast to decimal(18,2) and then to text, so a total of 12.5
                // becomes "12.50". Sorts on Total therefore cast it back to a decimal.
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from (select b.BillNumberID,SUM(b.DiscountPrice * b.qty)as Total FROM OrderIndex a,OrderBill b where a.BillNumberID=b.BillNumberID group by b.BillNumberID ) b,OrderIndex a " + strLeft + strLeftStock + " left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.checke  ");
                strSql.Append(" " + strLeftBtype + " left join  Stype s on s.typeid=a.STypeID  left join BillName n on a.billtype=n.billtype " + strWhere);
                strSql.Append(" where a.BillNumberID=b.BillNumberID " + checkwhere + " and a.btypeid like '" + BTypeID_ + "%'  ");
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  " + strBtypeId + " AND a.DtypeId like '" + DTypeID_ + "%'   ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%' " + strWherel + " and a.Comment like '" + Comment + "%' ");
                // Here the comment filter is a prefix match, while the BillIndex branch matches
                // Comment anywhere in the text.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + strWhereIn + strWhere_zt + strWheres4 + " and  (a.BillType='300' or a.BillType='301')  AND a.billNumberId NOT IN  ");
                strSql.Append("\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t ");
                strSql.Append("\tWHERE\tBillIndexType = 0\t\t )  " + strWherejx + strWhereLeft1 + strWhereKTYpeid1 + " " + strOrderBy);
            }
            else
            {
                string Icused = "";
                string strMiddle = "asaa";
                string strWhereLeft1 = "";
                string strWhereLeft = "";
                string strLeftBtype = "";
                string strLeftStock = "";
                string strWherepp = "";
                string strWherePtypeid = "";
                string strWheresj = "";
                string strWheresj1 = "";
                // "Woolprocess" keeps bills whose draft flag is '0' and "Wooldraft" keeps those
                // whose flag is '1'. Any other value puts the literal below into the draft
                // comparison.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    strMiddle = "0";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    strMiddle = "1";
                }
                else
                {
                    strMiddle = "xxwwqqttyy";
                }
                // With DJTQ "0", Icused limits every part of the union to bills checked by
                // ETypeID2_.
                if (DJTQ == "0")
                {
                    Icused = " and a.checke='" + ETypeID2_ + "' ";
                }
                string strWhereRight = "";
                // A product filter builds two subqueries over the detail tables. strWheresj covers
                // salebill for types 11 and 45, buybill for 34 and 6, and retailbill for 305.
                // strWheresj1 covers givebill for 139 and movebill for 17. Each keeps only bills
                // that have a line whose PtypeId starts with PTypeID_, plus a rights check on
                // Belrator_DealerspRight when the user is not "00000" and PNum is not "1".
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        strWherepp = "  ";
                        strWherePtypeid = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            strWherepp = "  ";
                        }


                        if (PNum == "1")
                        {
                            strWherePtypeid = "  ";
                        }
                        else
                        {
                            strWherePtypeid = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID    ";
                            strWhereRight = strWhereRight + " and kk.Etypeid='" + UserID + "'  ";
                        }
                    }
                    // strWheresj is attached to the first union part, so with a product filter its
                    // bill types 176 and 202 are not in any subquery and drop out.
                    strWheresj = "  and  a.billnumberid in ("
                        + "    select a.billnumberid from billindex a "
                                + strLeft + strWherepp + ", salebill b  "
                                + strWherePtypeid + "  where ( a.BillType='11' or  a.BillType='45'  )     and  a.billnumberid=b.billnumberid and a.draft='" + strMiddle + "' "
                                + strWhere + Icused + strWhereRight + "  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'       and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%'       and a.comment like '" + Comment + "%'  and a.RedWord='0'    and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + " AND a.billNumberId NOT IN    "
                                + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t  "
                                + "\tWHERE\tBillIndexType = 0\t\t ) group by a.billnumberid  union all   "
                                + "select a.billnumberid from billindex a "
                                + strLeft + strWherepp + ", buybill b  "
                                + strWherePtypeid + "  where ( a.BillType='34' or  a.BillType='6'  ) and a.draft='" + strMiddle + "' "
                                + strWhere + Icused + strWhereRight + "  and  a.billnumberid=b.billnumberid  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + "  AND a.billNumberId NOT IN    "
                                + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t  "
                                + "\tWHERE\tBillIndexType = 0\t\t ) group by a.billnumberid   union all   "
                                + "select a.billnumberid from billindex a "
                                + strLeft + strWherepp + ", retailbill b  "
                                + strWherePtypeid + "  where ( a.BillType='305'   ) and a.draft='" + strMiddle + "' "
                                + strWhere + Icused + strWhereRight + "  and  a.billnumberid=b.billnumberid  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + "  AND a.billNumberId NOT IN    "
                                + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t  "
                                + "\tWHERE\tBillIndexType = 0\t\t ) group by a.billnumberid) ";
                    // strWheresj1 is attached to the third union part, which covers types 17, 139
                    // and 202.
                    strWheresj1 = " and  a.billnumberid in ("
                        + "     select a.billnumberid from billindex a "
                                + strLeft + strWherepp + ", givebill b  "
                                + strWherePtypeid + "  where ( a.BillType='139'  )     and  a.billnumberid=b.billnumberid  and a.draft='" + strMiddle + "' " + Icused + strWhere
                                + strWhereRight + "  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'       and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%'       and a.comment like '" + Comment + "%'  and a.RedWord='0'    and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + " AND a.billNumberId NOT IN    "
                                + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t  "
                                + "\tWHERE\tBillIndexType = 0\t\t ) group by a.billnumberid  union all   "
                                + "select a.billnumberid from billindex a  "
                                + strLeft + strWherepp + ", movebill b   "
                                + strWherePtypeid + "  where ( a.BillType='17'    ) and  b.PtypeId like '" + PTypeID_ + "%'  and a.draft='" + strMiddle + "' "
                                + strWhere + Icused + strWhereRight + "   and  a.billnumberid=b.billnumberid and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + strBtypeId + "  AND a.billNumberId NOT IN    "
                                + "\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t  "
                                + "\tWHERE\tBillIndexType = 0\t\t) group by a.billnumberid ) ";
                }

                strLeftBtype = " left join  btype c on  a.btypeid=c.typeId ";

                strLeftStock = " left join Stock d on a.ktypeid=d.typeId ";


                // The three SELECTs are joined with UNION ALL. Every part must keep the same
                // column count and order, which is why the missing customer or warehouse columns
                // appear as ''. The wrapper AA lets the audit exclusion and the sort apply once to
                // the combined rows.
                strSql.Append(" SELECT * FROM( ");

                strSql.Append(" select a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a  " + strLeft + " left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID " + strLeftStock + " ");
                strSql.Append(" left join  ");
                strSql.Append(" employee f on a.etypeid=f.typeId   ");
                strSql.Append(" " + strLeftBtype + " left join BillName v on a.BillType=v.Billtype ");
                strSql.Append(" where draft='" + strMiddle + "' and a.btypeid like '" + BTypeID_ + "%' " + strWhere);
                strSql.Append(" and a.etypeid like '" + ETypeID_ + "%'" + Icused + " " + strBtypeId + "  AND a.DtypeId like '" + DTypeID_ + "%'    ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + strWherel + " and a.Comment like '%" + Comment + "%' ");
                // First part: bill types 11, 34, 45, 6, 176 and 305, with customer and warehouse
                // names. Red-word bills are excluded by RedWord='0'.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + strWheres4 + " and  (a.BillType='11' or a.BillType='34' or a.BillType='45'  or a.BillType='6'  or a.BillType='176' or  a.BillType='305') " + strWhereLeft1 + strWhereLeft + strWheresj + " union all ");
                // The second part, for types 66, 4, 36, 160 and 158, has no product subquery. It
                // is only added when no product filter is given, and it returns empty warehouse
                // columns.
                if (PTypeID_.ToString() == "")
                {
                    strSql.Append(" select a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                    strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,'' KTypeCode,  ");
                    strSql.Append(" '' KTypeName,g.fullname UserName,a.Comment,  ");
                    strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                    strSql.Append("  from BillIndex a   " + strLeft + " left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID ");
                    strSql.Append(" left join  ");
                    strSql.Append(" employee f on a.etypeid=f.typeId   ");
                    strSql.Append(" " + strLeftBtype + " left join BillName v on a.BillType=v.Billtype " + strWhere);
                    strSql.Append(" where draft='" + strMiddle + "' and a.btypeid like '" + BTypeID_ + "%' ");
                    strSql.Append("  AND a.DtypeId like '" + DTypeID_ + "%'   and a.etypeid like '" + ETypeID_ + "%'" + Icused + " " + strBtypeId + "   ");
                    strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + strWherel + " and a.Comment like '%" + Comment + "%' ");
                    strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + strWheres4 + " and  ( a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='160' or a.BillType='158') " + strWhereLeft1 + " union all ");
                }
                // Third part: types 17, 139 and 202. These have no customer columns, but they are
                // still filtered on a.btypeid.
                strSql.Append(" select a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" '' BTypeCode,'' BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a  " + strLeft + "  left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID " + strLeftStock + " ");
                strSql.Append(" left join  ");
                strSql.Append(" employee f on a.etypeid=f.typeId   ");
                strSql.Append(" " + strLeftBtype + " left join BillName v on a.BillType=v.Billtype ");
                strSql.Append(" where draft='" + strMiddle + "' and a.btypeid like '" + BTypeID_ + "%' " + strWhere);
                strSql.Append("  AND a.DtypeId like '" + DTypeID_ + "%'   and a.etypeid like '" + ETypeID_ + "%'" + Icused + "    " + strBtypeId);
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + strWherel + " and a.Comment like '%" + Comment + "%' ");
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + strWheres4 + strWheresj1 + " and ( a.BillType='17' or  a.BillType='139' or  a.BillType='202'  ) " + strWhereLeft + strWhereLeft1);
                // The audit exclusion is applied here to the combined rows. The sort is also
                // applied here, on the Total text column or on BillDate.
                strSql.Append(" )AA   WHERE AA.BillNumberID NOT IN  ");
                strSql.Append("\t( SELECT\tA.billNumberId  FROM\tAuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid\t ");
                strSql.Append("\tWHERE\tBillIndexType = 0\t\t )    " + strOrderBy);
            }

            // The finished SQL string is run and its rows are returned in this new table.
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        #endregion
    }
}
