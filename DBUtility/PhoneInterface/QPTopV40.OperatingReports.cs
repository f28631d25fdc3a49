/*
 * Builds T-SQL text for customer sign-in, customer sales, receivable/payable, visit-sales and
 * expense reports, runs it through SQLDBManger.getDbHelper(DbName) and returns the result as a
 * DataTable. Most free-text inputs pass through EscapeSqlLiteral, and numeric thresholds pass
 * through ToSqlNumber, before they are concatenated into the SQL. Permission flags such as BNum,
 * PNum, ENum and ANum decide whether a Belrator_*Right table is joined, so that rows are limited
 * to the types granted to the user. Hierarchical type IDs are rolled up by grouping on an ID
 * prefix whose length is the parent ID length plus a step. One method calls a stored procedure
 * with SqlParameters, and another creates, reads and drops a uniquely named work table in that
 * order.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    public partial class QPTopV40 : DBUtility.PhoneInterface.BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value stays inside a T-SQL quoted literal, for example
        /// O'Neil becomes O''Neil; null is returned unchanged, and it concatenates as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a caller-supplied threshold into invariant-culture decimal text, so it can be
        /// appended unquoted after a comparison operator.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // Trims the text, then parses it with NumberStyles.Float: " 12.50 " gives "12.50" and
            // "1e3" gives "1000". A null value makes decimal.Parse throw ArgumentNullException,
            // and non-numeric text throws FormatException, so no query runs in either case.
            decimal number = decimal.Parse(value == null ? null : value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 客户签到查询
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            // Escaping happens before any comparison with "", so the tests below see the escaped
            // values.
            BeginTime = EscapeSqlLiteral(BeginTime);
            EndTime = EscapeSqlLiteral(EndTime);
            EtypeId = EscapeSqlLiteral(EtypeId);
            BtypeId = EscapeSqlLiteral(BtypeId);
            loginid = EscapeSqlLiteral(loginid);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string temp = "";
            string temp1 = "";
            string temp2 = "";
            // temp1 limits rows by employee visibility only when a login is given; with an empty
            // loginid, no employee filter is added at all.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    // This returns the user's own rows, plus rows of EtypeId when
                    // belrator_userright grants that RightID to this LoginID.
                    if (EtypeId == loginid)
                    {
                        temp2 = " and  RightID='" + EtypeId + "' ";
                        temp1 = "  and (a.employeeid='" + loginid + "'    or    a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + temp2 + ")     )  ";
                    }
                    else
                    {
                        // For another employee, rows appear only if belrator_userright grants that
                        // employee to this login.
                        temp2 = " and  RightID='" + EtypeId + "' ";
                        temp1 = "  and      a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + temp2 + ")       ";
                    }
                }
                else
                {
                    // With no EtypeId, temp2 is still "", so the subquery matches every RightID
                    // granted to this login, and the result covers the user plus all granted
                    // employees.
                    temp1 = "  and (a.employeeid='" + loginid + "'    or  a.EmployeeId in (select RightID from belrator_userright where LoginID ='" + loginid + "' " + temp2 + ") )      ";
                }
            }
            // This adds only whitespace to temp and has no effect on the filter.
            if (loginid != "")
            {
                temp += "  ";
            }
            // An empty BtypeId leaves out the customer filter, so every customer's sign rows are
            // returned.
            if (BtypeId != "")
            {
                temp = temp + " and b.TYPEID='" + BtypeId + "'";
            }
            // The inner query joins each sign row to its customer (BTYPE) and, through
            // BELRATOR_BTYPECUSLODE, to Belrator_BtypeLode for the LName column. InTime and
            // OutTime are constant empty strings.
            str.Append("  SELECT DISTINCT e.*,d.LoginName EName FROM dbo.Belrator_User d left join (select TOP 100 PERCENT a.EmployeeId,a.LeaveAddress,cast(a.Mileage as decimal(10,2)) Mileage,cast(a.DayMileage as decimal(10,2)) DayMileage ,cast(a.BetweenTime as decimal(10,2)) BetweenTime ,cast(a.LoadTime as decimal(10,2)) LoadTime ,a.BtypeId,a.QianType, a.longitude,a.latitude, c.fullname LName,b.fullname BName,a.Time,a.EndTime,'' InTime,'' OutTime,A.ADDRESS,A.ACCURACY  from dbo.Belrator_Signing a left join  BTYPE b  on  a.btypeid=b.TYPEID  left join  BELRATOR_BTYPECUSLODE  FF on  FF.BTYPEID=b.TYPEID  left join  ");
            str.Append("  Belrator_BtypeLode c on   FF.LODEID=c.Num");
            // Dates are compared as text on the first 10 characters of a.Time, so BeginTime and
            // EndTime must use the same 10-character text layout for the range to work. Because
            // the outer WHERE tests e.QianType='1', users with no matching sign row drop out, and
            // only users with deleted='0' and IsStop='0' remain.
            str.Append(" WHERE substring(a.Time,1,10) >='" + BeginTime + "' and substring(a.Time,1,10)<='" + EndTime + "' " + temp + temp1 + " order by a.employeeid,a.Time)e on d.LoginID=e.EmployeeID  WHERE d.deleted='0' and d.IsStop='0'  and   e.QianType='1'   order by e.Time ");

            // The final order is by sign time; the inner ORDER BY is allowed only because of TOP
            // 100 PERCENT.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }


        /// <summary>
        /// 往来单位销售统计
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // SortID, PNum, BNum and ENum are used unescaped. They are only compared in C# or
            // appended as parsed values, except j, which is an int.
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            DataTable dt = new DataTable();
            StringBuilder stblist = new StringBuilder();
            string temple1 = "";
            string temple2 = "";
            string temple3 = "";
            string temple4 = "";
            string temple5 = "";
            // SortID "1"–"6" picks Qty, Total or Price in descending or ascending order. Any other
            // value, or null, leaves temple5 empty, and the query then orders by BT.UserCode.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    temple5 = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    temple5 = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    temple5 = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    temple5 = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    temple5 = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    temple5 = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }


            }


            string w = "";
            // For the root customer ID the prefix length becomes len('00000')+0 = 5, so sales are
            // grouped on the root ID itself.
            if (BTypeID_=="00000")
            {
                j = 0;
            }
            // User "00001" gets no right tables joined; temple3, temple4 and w stay empty.
            if (UserId == "00001")
            {
                temple1 = " BType BT ";
                temple2 = " PType P where";
            }
            else
            {
                // BNum "1" means customers are not restricted. Otherwise w joins Belrator_BRight,
                // and w is then also filtered in the outer WHERE.
                if (BNum == "1")
                {
                    temple1 = " BType BT ";
                }
                else
                {
                    // This is a left join, but w is also filtered in the outer WHERE. Customers
                    // without a Belrator_BRight row for this user are therefore dropped.
                    temple1 = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId and w.Etypeid='" + UserId + "' ";
                    w = "   and w.Etypeid='" + UserId + "' ";
                }
                // Each temple2 variant ends with "where" or "and", so the bill-type condition
                // appended next continues the same WHERE clause. The third variant also restricts
                // grouped sales rows (b.bTypeID) to customers granted in Belrator_BRight.
                if (PNum == "1")
                {
                    temple2 = " PType P where ";
                }
                else if (BNum == "1")
                {
                    temple2 = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and  ";
                }
                else
                {
                    temple2 = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                // ENum "1" leaves the employee on the bill unrestricted. Otherwise temple3 joins
                // Belrator_ERight and temple4 requires WE.Etypeid to match the user.
                if (ENum == "1")
                {
                    temple3 = "  ";
                }
                else
                {
                    temple3 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    temple4 = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            // Each output row is one customer node (BT). Its sales figures come from the grouped
            // subquery B and fall back to '0' when it has no sales.
            stblist.Append("   Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            stblist.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,IsNull(B.Qty,'0') as Qty,  ");
            stblist.Append("  IsNull(B.Price,'0') as Price,IsNull(B.Total,'0') as Total , ");
            // MTotal is the margin, shown as text with two decimals; a customer without sales
            // shows 0.00.
            stblist.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            stblist.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Sales are rolled up to the child level of BTypeID_. For example, with BTypeID_
            // "00001" and j = 5, every customer ID is cut to its first 10 characters, so all sales
            // under 0000100002… add up into that child's row.
            stblist.Append(" From " + temple1 + " Left Join ( Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Cast(Sum(-B.Qty) as decimal(18,2)) as Qty,  ");
            // Qty and Total are sign-flipped sums. Price is Sum(Total)/Sum(Qty) when the quantity
            // sum is non-zero and '0' otherwise; for example, Total -200 over Qty -8 gives 25.00.
            stblist.Append("  Case When Sum(B.QTY)<>0 Then Cast(IsNull(Sum(B.Total)/Sum(B.Qty),'0') as decimal(18,2)) Else '0' End as Price, Cast(-Sum(B.Total) as decimal(18,2)) as Total ,-Sum(B.Total-CostTotal) as MTotal  ");
            stblist.Append("  From billindex A  " + temple3 + "  ,InOutstocktable B,"+temple2+"  ");
            // Only bill types 11, 45, 305 and 160 count, and only bills that are not drafts
            // (Draft='0') with RedWord='0'.
            stblist.Append("  (A.BillType='11' Or A.BillType='45' or A.BillType='305' Or A.BillType='160') and A.Draft='0' and RedWord='0' " + temple4);
            stblist.Append("  and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID And P.Deleted='0' ");
            // Stock, department, employee and product filters are prefix LIKE matches, so an empty
            // ID matches everything and "0001" also matches "00010…".
            stblist.Append("  and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "'  and P.TypeID LIKE  '" + PTypeID_ + "%'   ");
            stblist.Append("  And A.KTypeID like  '" + KTypeID_ + "%' AND A.DTypeId like  '" + DTypeID_ + "%'  and A.ETypeID like  '" + ETypeID + "%'  and B.Qty<>0  Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Only the direct children of BTypeID_, or BTypeID_ itself when it is a leaf
            // (Sonnum='0'), are listed. The join key is again cut to the same prefix length.
            stblist.Append("  ) B On BT.TypeID=SubString(B.BTypeID,1,len('" + BTypeID_ + "')+" + j + ") Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "'  and BT.Sonnum='0')) " + w + (temple5 != "" ? temple5 : "  order by BT.UserCode "));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(stblist.ToString(), dt);
        }
       
        /// <summary>
        /// 查询坐标点
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
              StringBuilder sb = new StringBuilder();
            // The threshold from strWhere is compared with b.xiwamaxnumber. For whole numbers,
            // "120" returns rows with 121 and above, and text that cannot be parsed throws before
            // the query runs. Rows without a matching BType drop out, because the WHERE tests b
            // columns.
            sb.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + ToSqlNumber(strWhere));
            DataTable dt = new DataTable();
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
        /// <summary>
        /// 客户基本资料查询
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // STypeID_ is the constant '00001' and NamePy, PriceType, MoPhone and ArApDate are
            // empty, so callers get a fixed column set whether or not those values exist.
            strSql.Append("Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, address as Area, ");
            strSql.Append(" LinkPhone as  Tel,Person, '' MoPhone,PostCode,TaxNumber,Account,Bank,Fax,Email, ");
            strSql.Append(" '' as NamePy,'' AS PriceType,Comment,btype.ARTotal,btype.APTotal,'' AS ArApDate,'0' as IsClient, address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber,rec RowIndex,btype.erec ETypeID ");
            // updatetag is returned as IxveRixMaxNumber, the same column compared with strWhere here.
            // ZT is '2' for every isclient value other than '1', including NULL.
            strSql.Append(" From BType where TypeID<>'00000' and deleted='0' and updatetag>" + ToSqlNumber(strWhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
       
        /// <summary>
        /// 往来单位应收应付统计
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            //查询权限
            getUserPower(DbName,UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // getUserPower has already run with the unescaped UserId, and it received BNum by ref,
            // so the BNum tested below may be the value it set rather than the caller's.
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder strList = new StringBuilder();
            string temple1 = "";
            string temple2 = "";
            // The user "00001" branch and the BNum branch both choose between the plain BType
            // source and the Belrator_BRight join.
            if (UserId == "00001")
            {
                temple1 = " BType B ";
                temple2 = " where ";
            }


            if (BNum == "1")
            {
                temple1 = " BType B ";
                temple2 = " where ";
            }
            else
            {
                temple1 = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                // In the restricted form, temple2 adds Belrator_BRight to the inner FROM and ends
                // with "and", so only receivable/payable rows of granted customers are summed.
                temple2 = " ,Belrator_BRight w where  w.RightID=BType_ArApTotal.BTypeID and w.Etypeid='" + UserId + "' and  ";
            }

            // When BB.ARTotal is NULL, the cast comparison is unknown, so the ELSE branch runs and
            // IsNull turns it into "0.00"; 1500 becomes "1500.00".
            strList.Append(" Select distinct B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            strList.Append("  ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,    ");
            strList.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            strList.Append(" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal, b.usercode    ");
            strList.Append(" From " + temple1 + " Left Join (    ");
            // The LIKE '%' predicate completes the WHERE that temple2 opens and matches any
            // non-null BTypeID. Totals are grouped on the prefix of length len(BTypeID_)+j, as in
            // the sales report.
            strList.Append(" Select SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") as TypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal  From BType_ArApTotal " + temple2 + " BTypeID Like '%'");
            strList.Append(" Group By SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB On BB.TypeID=B.TypeID    ");
            // Only non-deleted direct children of BTypeID_, or BTypeID_ itself when it is a leaf,
            // are listed, ordered by user code.
            strList.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   order by b.usercode ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strList.ToString(), dt);
        }
        /// <summary>
        /// 往来单位期初应收应付查询
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            //查询权限
            getUserPower(DbName,UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // As in the previous report, getUserPower has already been called with the raw UserId
            // and may have replaced BNum.
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder strList = new StringBuilder();
            //权限判断
            string temple1 = "";
            string temple2 = "";
            string x = "";
            string y = "";
            // The root ID "00000" adds no ID filter. Any other ID keeps customers whose TypeID
            // starts with it, at any depth.
            if (BTypeID_ == "00000")
            {
                x = "  ";
            }
            else
            {
                x = " and B.TypeID like '" + BTypeID_ + "%' ";
            }
            // User "00001" and BNum "1" both read every customer; other users go through
            // Belrator_BRight.
            if (UserId == "00001")
            {
                temple1 = " BType B ";
                temple2 = " where ";
            }
            else if (BNum == "1")
            {
                temple1 = " BType B ";
                temple2 = " where ";
            }
            else
            {
                // The restricted form filters twice: y limits the outer rows to the user's grants,
                // and temple2 limits the inner sums.
                temple1 = "Belrator_BRight w left join BType B on w.RightID=b.TypeId  ";
                y = "  and w.Etypeid='" + UserId + "' ";
                temple2 = " ,Belrator_BRight w where  w.RightID=Btype.TypeID and w.Etypeid='" + UserId + "' and  ";
            }

            // Unlike the previous report, these CASE expressions have no IsNull, so a customer
            // without a BB row gets NULL in all four amount columns.
            strList.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strList.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal,  ");
            strList.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal,  ");
            strList.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal  ");
            strList.Append(" From " + temple1 + " Left Join (  ");
            // Each customer's own BType row is summed; YRTotal and YPTotal come from preartotal
            // and preaptotal.
            strList.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal  ,Sum(preaptotal) as YPTotal  From Btype " + temple2 + " Deleted='0' and typeId Like '%'  ");
            strList.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            // Only leaf customers (sonnum='0') are returned, and no ORDER BY is applied.
            strList.Append("  Where B.Deleted='0' " + x + y + "  and B.sonnum='0'   ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strList.ToString(), dt);

        }


        /// <summary>
        /// 查询审核信息
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            DataTable dt1 = new DataTable();
            // Bill types 300 and 301 map to index type "0", and every other value, including null,
            // maps to "2".
            if (billtypeid == "300" || billtypeid == "301")
            {
                billtypeid = "0";
            }
            else
            {
                billtypeid = "2";
            }

            // Values go in as SqlParameters rather than concatenated text; IfAudit and
            // IsPlateAlready are always "1".
            SqlParameter[] parameterArray3 = new SqlParameter[] { new SqlParameter("@OperatorId", Etypeid), new SqlParameter("@BillNumberId", Billid), new SqlParameter("@BillIndexType", billtypeid), new SqlParameter("@IfAudit", "1"), new SqlParameter("@IsPlateAlready", "1") };
            dt1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("pr_belratorGetAuditingBillDetail", parameterArray3, dt1);
            return dt1;
        }
        #region 拜访销售统计
        /// <summary>
        /// 客户销售
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            // Returns the lines of one customer's bills in the date range, combining goods lines
            // and gathering bills.
            Btypeid = EscapeSqlLiteral(Btypeid);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);

            StringBuilder str3 = new StringBuilder();
            DataTable td = new DataTable();
            // The first half lists product lines of bill types 11 and 45, with quantity and total
            // sign-flipped and a price of Total/Qty when Qty is non-zero.
            str3.Append("      Select p.TypeID PTypeID,p.fullname pfullname,  a.BillID vchcode,a.BillCode number,a.BillType billtype,billName BillTypename ");
            str3.Append("  , btype.typeId as BTypeID,btype.FullName bfullname,Cast((-B.Qty) as decimal(18,2)) as Qty, ");
            str3.Append("   Case When (B.QTY)<>0 Then Cast(IsNull((B.Total)/(B.Qty),'0') as decimal(18,2)) Else '0' ");
            str3.Append("    End as Price, ");
            str3.Append("    Cast(-(B.Total) as decimal(18,2)) as Total ,A.BillDate as BillDate  ");
            str3.Append("     From InOutstocktable B,PType P,btype ,billindex A left join BillType on ");
            str3.Append("    BillType. billname=a.billtype ");
            str3.Append("    where  ");
            str3.Append("   (A.BillType='11' or A.BillType='45'  ) and A.Draft='0' and RedWord='0'  ");
            // Bills join to their lines on BillID, and lines join to product and customer through
            // the Rec columns.
            str3.Append("   and A.BillID=B.BillID and B.PRec=P.Rec and btype.Rec=b.BRec And P.Deleted='0'   ");
            str3.Append("    and btype.typeId='" + Btypeid + "' and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            // The GROUP BY has no aggregates, so lines that are identical in all grouped columns
            // collapse into one row.
            str3.Append("    GROUP BY A.BillDate,btype.typeId,btype.FullName,p.TypeID,p.fullname,  a.BillID,a.BillCode,a.BillType ");
            str3.Append("   ,billtype.billName ,B.Qty,B.Total   ");
            // The second half adds gathering bills (type 4) with empty product columns and the
            // text '0.00' for Qty and Price, so both halves have the same column layout.
            str3.Append("  union ALL ");
            str3.Append("   Select '' PTypeID,'' pfullname,  a.BillID vchcode,a.BillCode number,a.BillType billtype,billName BillTypename ");
            str3.Append("  , btype.typeId as BTypeID,btype.FullName bfullname,'0.00' Qty,  ");
            str3.Append("    '0.00' Price,  ");
            str3.Append("    Cast(-(B.Total) as decimal(18,2)) as Total ,A.BillDate as BillDate ");
            str3.Append("   From gatheringbill B,btype ,billindex A left join BillType on ");
            str3.Append("   BillType. billname=a.billtype ");
            str3.Append("   where  ");
            str3.Append("   (A.BillType='4' ) and A.Draft='0' and RedWord='0'  ");
            str3.Append("   and A.BillID=B.BillID  and btype.Rec=a.BRec  ");
            str3.Append("    and btype.typeId='" + Btypeid + "' and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "'");
            str3.Append("     GROUP BY A.BillDate,btype.typeId,btype.FullName,  a.BillID,a.BillCode,a.BillType");
            // This ORDER BY sorts the whole UNION ALL by bill date, newest first.
            str3.Append("  ,billtype.billName ,B.Total  order by BillDate desc ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(str3.ToString(), td);
        }
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            // Ranks all leaf customers by sales total in a work table, then returns only the row
            // for Btypeid.
            Btypeid = EscapeSqlLiteral(Btypeid);
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder str8 = new StringBuilder();
            // The "N" format gives 32 hex digits with no hyphens, so each call uses its own table
            // name.
            string tableName = "BT_" + Guid.NewGuid().ToString("N");
            // The name is compared against sysobjects; a count of "1" means a table with that name
            // already exists.
            string temp66 = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // SELECT ... INTO fails if the table already exists. The table is therefore dropped first.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(temp66, 0) == "1")
            {
                str8 = new StringBuilder();
                str8.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(str8.ToString());
            }

            // SORT is an IDENTITY column starting at 1 and stepping by 1, filled while the select
            // orders by Total descending. Customers without sales have a NULL Total.
            strSql2.Append("   SELECT IDENTITY(INT,1,1) as SORT,FF.btypeid,bfullname, COMPANYADDRESS, TEL, TYPEFULLNAME,ARTotal,Person ,linkerTel,Total INTO " + tableName + " FROM  ( ");
            strSql2.Append("  select B.typeid btypeid,B.fullname bfullname,B.Address COMPANYADDRESS,B.Tel TEL,TYPEE.FULLNAME TYPEFULLNAME ");
            strSql2.Append("   ,CASE WHEN Cast(B.ARTotal as int)=B.ARTotal THEN Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ");
            strSql2.Append("  ,B.Person ,B.LinkPhone linkerTel,MM.Total   from btype B LEFT JOIN Belrator_CustomerUnionType CUSTYPE ");
            strSql2.Append("     ON  CUSTYPE.BTYPEID=B.typeid LEFT JOIN Belrator_CustomerSetType TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID LEFT JOIN ");
            strSql2.Append("    ( Select BT.TypeID as BTypeID, Cast(-Sum(B.Total) as decimal(18,2)) as Total  ");
            strSql2.Append("  From billindex A,InOutstocktable B,Btype BT,Stock S,Employee E, PType P where ");
            // The sales total counts bill types 11, 45, 203, 704, 707, 151 and 152 over all dates,
            // for non-draft bills with RedWord='0'.
            strSql2.Append("  (A.BillType='11' Or A.BillType='45' or  A.BillType='203' or  A.BillType='704' or  A.BillType='707'   ");
            strSql2.Append("  or  A.BillType='151' or  A.BillType='152' ) and A.Draft='0' and RedWord='0'  ");
            strSql2.Append("  and A.billId=B.billId and B.PRec=P.Rec AND B.BRec=BT.Rec And A.KRec=S.Rec And A.ERec=E.Rec And P.Deleted='0' ");
            // Only leaf customers (sonnum='0') are ranked, and the customer-type join supplies
            // TYPEFULLNAME.
            strSql2.Append("  group by bt.typeId)MM  ON MM.BTypeID=B.typeid WHERE B.sonnum='0'  ");
            strSql2.Append("   )FF ORDER BY FF.Total DESC  ");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql2.ToString());
            // Reads only the row for the requested customer; an unknown Btypeid gives an empty
            // table.
            DataTable DB2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(" select * from  " + tableName + " where  btypeid='" + Btypeid + "' ").Tables[0];
            string strSql88 = " drop table  " + tableName + " ";

            // The drop runs only after the row has been read into DB2. If the query above throws,
            // the table is left in place.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql88);
            return DB2;
        }
        #endregion
        /// <summary>
        ///费用支出
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // getUserPower gets ANum by ref, so the ANum tested below may be the value it set
            // rather than the caller's.
            DataTable dt = new DataTable();
            getUserPower(DbName,UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            ATypeID_ = EscapeSqlLiteral(ATypeID_);
            UserID = EscapeSqlLiteral(UserID);
            StringBuilder stblist = new StringBuilder();
            string temple6 = "";
            string temple1 = "";
            string temple2 = "";
            // Only SortID "3" and "4" sort, by Total descending or ascending; anything else leaves
            // the database order.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    temple6 = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    temple6 = " order by Total asc  ";
                }
            }
            if (UserID == "00000")
            {
                temple1 = " Atype A  ";
                temple2 = "";
            }

            // ANum "1" lists every expense type; otherwise the Belrator_ARight join plus temple2
            // keeps only types granted to the user.
            if (ANum == "1")
            {
                temple1 = " Atype A  ";
                temple2 = "";
            }
            else
            {
                temple1 = " Atype A left join Belrator_ARight wa on a.typeid=wa.RightID ";
                temple2 = " and wa.Etypeid='" + UserID + "'  ";
            }
            // For the root "00001" the report uses fixed prefixes. Totals are grouped on the first
            // 10 characters, so every entry under 0000100003… adds into that child, and only
            // children of '00001' in the 0000100003 or 0000100004 branches are listed.
            if (ATypeID_ == "00001")
            {
                stblist.Append("Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  Cast(AT.Total as decimal(18,2)) ");
                stblist.Append("as Total From  " + temple1);
                stblist.Append("left join(");
                stblist.Append("SELECT SubString( atypeid,1,len('00001')+5)  as atypeid,SUM(Total) as Total from AType_Total A where (atypeid like '0000100003%' or ");
                stblist.Append("atypeid like '0000100004%') group by SubString( atypeid,1,len('00001')+5)) AT ON ");
                stblist.Append(" SubString(a.typeid,1,len('00001')+5) =at.atypeid where (a.typeid LIKE '0000100003%'");
                stblist.Append(" or a.typeid LIKE '0000100004%') AND A.PARID='00001' " + temple2 + "  " + temple6);
            }
            else
            {
                // For any other parent, totals are grouped on a prefix of len(ATypeID_)+5 and
                // joined to the children of ATypeID_; a child without totals shows 0.
                stblist.Append("Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName, CASE WHEN at.Total is null Then 0   ");
                stblist.Append("else at.Total END  Total From  " + temple1 + "   left join(select substring(atypeid,1,LEN('" + ATypeID_ + "')+5) as atypeid,SUM(Total)   ");
                stblist.Append(" as Total from Atype_total A  where (atypeid like '" + ATypeID_ + "%')   ");
                stblist.Append("group by substring(atypeid,1,LEN('" + ATypeID_ + "')+5)) AT on a.typeid =at.atypeid where A.PARID='" + ATypeID_ + "' " + temple2 + "  " + temple6);
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(stblist.ToString(), dt);
        }
        /// <summary>
        /// 费用支出明细
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // getUserPower gets ANum by ref before the permission test below.
            getUserPower(DbName,UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            ATypeID_ = EscapeSqlLiteral(ATypeID_);
            UserID = EscapeSqlLiteral(UserID);

            StringBuilder stblist = new StringBuilder();
            string temple = "";//配件权限
            if (UserID == "00001")
            {
                temple = "   ";
            }

            // ANum "1" adds no join. Otherwise the inner join drops every line whose expense type
            // is not granted to the user.
            if (ANum == "1")
            {
                temple = "   ";
            }
            else
            {
                temple = "   inner join Belrator_ARight wa on c.atypeid=wa.RightID and wa.Etypeid='" + UserID + "' ";
            }
            // {0} keeps lines whose atypeid starts with ATypeID_, {1} is the permission join, and
            // {2}/{3} bound BillDate. Bill type 145 flips the signs and shows a fixed stock label.
            // Increase and Reduce test c.total cast to int, so 0.4 and -0.4 both cast to 0 and
            // count as Increase.
            stblist.AppendFormat(@"     SELECT c.BillNumberId vchcode,c.BillDate date,c.billtype billtypeid,billname.billname billtypename,btype.fullname bfullname,employee.fullname efullname,
					                            CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.qty),0)	else  ISNULL(SUM(c.qty),0)	end as qty,
					                            CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.Costtotal),0)	else  ISNULL(SUM(c.Costtotal),0)	end as Costtotal,
					                            CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.total),0)	else  ISNULL(SUM(c.total),0)	end as total,  
                                                CASE WHEN  cast (c.total as int )>=0  THEN ISNULL(SUM(c.total),0)	else  0	end as  Increase,
                                                CASE WHEN  cast (c.total as int )<0  THEN -ISNULL(SUM(c.total),0)	else  0	end as  Reduce,
					                            a.BillCode Number,c.atypeid, a.Comment,a.RedWord, a.billtype,
			                                    (	
							                            SELECT ISNULL(fullname,'')
					                                FROM ptype b
	         		                                WHERE c.ptypeid = b.typeid) AS ptype,
	        					                            case a.billtype when 145 then '代销库' 	
							                            else (SELECT ISNULL(fullname,'')
							                            FROM Stock b
	         			                                WHERE c.Ktypeid = b.typeid) 
					                            end	AS Ktype,
		          	                            (
							                            SELECT ISNULL(fullname,'')
	        			                                FROM atype b
	         			                                WHERE c.atypeid = b.typeid
					                            ) AS Afullname,
          			                            a.btypeid,a.etypeid,a.stypeid, bc.ratypeid
					                            FROM (SELECT *   FROM Listtable WHERE STypeID IN(SELECT TypeID FROM stype) AND LEFT(atypeid,len('{0}'))='{0}') c
					                            INNER JOIN BillIndex a  ON C.BillNumberId = a.BillNumberId {1} LEFT JOIN (
							                            SELECT	BillNumberId, RaTypeId
							                            FROM	BillIndex_CarRepair
			                            )Bc ON a.BillNumberId = Bc.BillNumberId			
                                        left join BillName on a.BillType=BillName.Billtype
                                        left join employee on employee.typeid=	a.etypeid 
                                        left join btype on btype.typeid=a.btypeid 
					                            WHERE a.redword=0  AND a.billdate>='{2}' AND a.billdate<='{3}'  GROUP BY 
							                            c.BillNumberId,
							                            c.billdate,c.billtype,c.total,
							                            a.billtype,c.costprice,c.qty,a.billcode,a.comment,
							                            a.redword,c.ptypeid,c.ktypeid,c.atypeid,
							                            a.btypeid,a.etypeid,bc.ratypeid,
							                            a.stypeid, c.billdate,a.BillCode,btype.fullname,BillName.BillName,employee.fullname ORDER BY c.billdate", ATypeID_, temple, BeginDate, EndDate);
            // Because c.total and c.qty are in the GROUP BY, each SUM covers only lines that share
            // those values within a bill.
            DataTable dt = new DataTable();
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(stblist.ToString(), dt);    
        }
        /// <summary>
        /// 费用支出类型查询
        /// </summary>
        /// <returns></returns>
        /// 
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sql = "";
            // Lists expense types under the 0000100003 and 0000100004 branches plus the single ID
            // 0000290000, which has no wildcard and so matches that exact ID only. ParID '00001'
            // is reported as '00000', and Leveal, Sonnum and Soncount are fixed values.
            sql = "Select '' AS STypeID_,A.Typeid as TypeID_,case when  parid='00001' then '00000' else parid end as ParID,'1' as Leveal,'0' as Sonnum,       '0' as Soncount,A.UserCode,FullName,Name as NamePy,Comment,a.updatetag IxveRixMaxNumber         From atype A Where   (A.Typeid like '0000100003%' or  A.Typeid like '0000100004%'         or  A.Typeid like '0000290000')  and deleted='0' ;  ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
    }
}
