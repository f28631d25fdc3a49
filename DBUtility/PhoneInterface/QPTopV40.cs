/*
 * Builds SQL Server query text for three phone-interface reports and runs it on the database
 * helper that SQLDBManger.getDbHelper returns for the given DbName: attendance sign records, an
 * expense summary per account, and a business-bill listing. Caller text reaches the SQL in one of
 * three ways. Single values pass through SqlText, which doubles quotes. Id lists pass through
 * SqlIdList, which rewrites each item as a number or a quoted literal. GetListBySignType's
 * strWhere goes in exactly as given. The report methods do not call each other and keep no state
 * between calls.
 */
using System.Data;
using System;
using DBUtility.DBManager;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface {
    public partial class QPTopV40: BasePhoneInterface {
        #region 日常管理 签到签退表


        /// <summary>
        /// 根据签到签退状态  正常，迟到，早退查询记录
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType) {
            // SignType "0" keeps rows with QianType '1', and "1" keeps QianType '0'. Any other
            // value, null included, adds no QianType filter.
            string wher = "";
            if (SignType == "0") {
                wher = " and s.QianType='1' ";
            } else if (SignType == "1") {
                wher = " and s.QianType='0' ";
            }
            StringBuilder strSql = new StringBuilder();
            // The left join to btype keeps sign records that have no BtypeID match, and those rows
            // get null Btypeid and FullName.
            strSql.Append(@"select  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid Btypeid,S.QIANTYPE,S.ONLINETYPE,c.FullName FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,isnull(EndTime,'') EndTime,longitude,latitude,s.Address, ");
            strSql.Append(@" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment   FROM Belrator_Signing s left join btype c ");
            // strWhere is inserted verbatim after "where 1=1", so it must begin with its own
            // connector such as "and" and may refer to the aliases s and c.
            strSql.Append(@"  on c.typeid  =s .BtypeID  where 1=1  " + wher);
            if (strWhere.Trim() != "") {
                strSql.Append(@"   " + strWhere);
            }
            // Every selected column is grouped and nothing is aggregated, so the GROUP BY only
            // merges identical rows into one.
            strSql.Append(@"  group by  s.LeaveAddress,s.Mileage,s.DayMileage ,s.BetweenTime ,s.LoadTime ,c.typeid ,c.FullName, EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,EndTime,longitude,latitude,s.Address, ");
            strSql.Append(@" Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,S.QIANTYPE,S.ONLINETYPE order by EmployeeID,Time ASC    ");
            // Returns the whole DataSet from Query, sorted by employee and then by sign time.
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
        }
        #endregion

        #region 报表管理 费用报表
        /// <summary>
        /// 费用报表
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum) {
            StringBuilder strsql = new StringBuilder();
            string csql = "";
            string csql2 = "";
            string csql3 = "";
            // loginid "00000" is tested first, so it skips the account-right filter whatever ANum
            // holds. ANum "1" also skips it. Every other login sees only accounts linked to it in
            // Belrator_ARight.
            if (loginid == "00000") {
                csql = "   ";
                csql2 = "";
            } else if (ANum == "1") {
                csql = "    ";
                csql2 = "";
            } else {
                csql = " left join Belrator_ARight on RightID=a.typeid ";
                csql2 = " and Belrator_ARight.Etypeid='" + SqlText(loginid) + "'  ";
            }
            // An empty account id becomes "00004", which sets the prefix width below to 10, and
            // only the four listed accounts are kept.
            if (ATypeID_ == "") {
                ATypeID_ = "00004";
                csql2 = csql2 + " and a.typeid in ('0000400004' ,'0000400003' ,'0000400002' ,'0000400001' ) ";
            } else {
                // Non-empty ids shorter than 10 characters add no parent filter. The LIKE value
                // gets no wildcard, so it matches parid exactly unless the id itself holds % or _.
                if (ATypeID_.Length >= 10) {
                    csql2 = csql2 + " and a.parid like '" + SqlText(ATypeID_) + "' ";
                }
            }
            strsql.Append("	SELECT  a.TypeID ATypeID_, a.SonNum, a.UserCode, a.FullName ATypeName,a.ParID ParID_, ");
            strsql.Append("	ISNULL(b.BYTotal,0) AS Total, ISNULL(b.LJTotal,0) AS LJTotal, ISNULL(b.KZTotal,0) AS KZTotal ");
            strsql.Append("	FROM atype a " + csql);
            // Bills are grouped by the first len(ATypeID_)+5 characters of their account id. With
            // "00004" that is 10 characters, so a bill on "000040000100003" adds to the row for
            // "0000400001".
            strsql.Append("	LEFT JOIN ( SELECT  SUBSTRING(atypeid,1,len('" + SqlText(ATypeID_) + "') + 5) AS typeid, ");
            // The month start comes from the web server's clock as yyyyMMdd and is compared with
            // BillDate as text. Only rows that also pass the StartTime–EndTime filter in the WHERE
            // reach this sum.
            strsql.Append("		SUM(CASE  WHEN BillDate>='" + new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).ToString("yyyyMMdd") + "' THEN total ELSE 0 END ) AS BYTotal, ");
            strsql.Append("	SUM(CASE  WHEN BillDate>='" + SqlText(StartTime) + "'AND BillDate<='" + SqlText(EndTime) + "' THEN total ELSE 0 END ) AS LJTotal, ");
            strsql.Append("		SUM(total) AS KZTotal  FROM listtable ");
            // Only leaf accounts (SonNum 0) whose id starts with "00004" feed the sums, so totals
            // roll up from leaves into the grouped prefixes.
            strsql.Append("	 INNER JOIN (select typeid from atype where sonnum=0 ");
            strsql.Append("	and  typeid like '00004%'  ) a on (listtable.atypeid=a.typeid)   ");
            // STypeid is a comma-separated list of branch-id prefixes split by dbo.f_split. A
            // branch from F_GetManDetailSType('00001') passes when its id begins with one of them.
            strsql.Append("	INNER JOIN (select a.typeid from F_GetManDetailSType('00001') a, (select * from  dbo.f_split('" + SqlText(STypeid) + "',',')) b  ");
            strsql.Append("	where left(a.typeid,len(b.a))=b.a) st on (listtable.stypeid=st.typeid)  ");
            // Only audited bills dated from StartTime to EndTime are counted. csql3 is always
            // empty here, so the GROUP BY ends with the prefix expression.
            strsql.Append("	WHERE Audited = 1 and BillDate>='" + SqlText(StartTime) + "'AND BillDate<='" + SqlText(EndTime) + "' GROUP BY SUBSTRING(atypeid,1,len('" + SqlText(ATypeID_) + "') +5)" + csql3 + " ) b ");
            // The outer query lists atype rows, so accounts with no matching bills still appear,
            // with all three totals 0 from ISNULL.
            strsql.Append("	ON a.typeid=b.typeid  where  1=1  " + csql2 + " ORDER BY usercode");
            DataTable Dt = new DataTable();
            // Only the first table of the result set is returned.
            return SQLDBManger.getDbHelper(DbName).Query(strsql.ToString()).Tables[0];
        }
        #endregion

        #region 报表管理 业务单据查询
        public override DataTable GetBusinessBillReport(string DbName,string SortID, string IsBusiness, string BillTypeID, string BillNumberID) {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // The id list is normalized once and then reused in every IN (...) clause below, in
            // both the header filter and the detail subqueries.
            BillNumberID = SqlIdList(BillNumberID);
            StringBuilder strsql = new StringBuilder();
            string appsql = "";
            // SortID "1"/"2" sorts by quantity descending or ascending, and "3"/"4" by money. A
            // null or any other value leaves appsql empty, and string.Format on an empty template
            // adds nothing.
            if (SortID != null) {
                if (SortID.ToString().Trim() == "1") {
                    appsql = " order by {0} desc ";
                } else if (SortID.ToString().Trim() == "2") {
                    appsql = " order by {0} asc  ";
                } else if (SortID.ToString().Trim() == "3") {
                    appsql = " order by {1} desc  ";
                } else if (SortID.ToString().Trim() == "4") {
                    appsql = " order by {1} asc  ";
                }
            }
            // billmain names the detail table whose QTY is summed into g. It stays MoveBill when
            // BillTypeID matches none of the cases.
            string billmain = "MoveBill";
            string csql = "";
            string csql2 = "";
            string csql3 = "";
            string csql4 = "";
            // The ORDER BY sorts on the numbers behind SumQty ({0}) and SumTotal ({1}): SQL Server takes a
            // select-list alias there only on its own, and a money bill's SumQty is ''.
            string qtyKey = "abs(g.qty)";
            if (BillTypeID == "11") {
                billmain = "SALEBILL";
            }
            if (BillTypeID == "6") {
                billmain = "BuyBackBill";
            }
            // Types "11" and "6" are set by the two separate ifs above. They match nothing in this
            // chain, so they keep those tables.
            if (BillTypeID == "45") {
                billmain = "SaleBackBill";
            } else if (BillTypeID == "34") {
                billmain = "BuyBill";
            } else if (BillTypeID == "66") {
                billmain = "PayBill";
            } else if (BillTypeID == "4") {
                billmain = "gatheringBill";
            } else if (BillTypeID == "158" || BillTypeID == "36") {
                billmain = "MoneyBill";
            } else if (BillTypeID == "139") {
                billmain = "givebill";
            } else if (BillTypeID == "305") {
                billmain = "retailbill";
            } else if (BillTypeID == "201" || BillTypeID == "202") {
                billmain = "otherinoutbill";
            } else  if (BillTypeID == "17") {
                billmain = "movebill";
            }else  if (BillTypeID == "160") {
                billmain = "SaleGoodsExchangeBill";
            }
            // IsBusiness picks the source and the state. Woolaudit and Wooldraft both read
            // BillIndex rows with draft '1'. Woolprocess reads draft '0'. Woolorder reads
            // OrderIndex with no draft filter. Any other value builds no query.
            switch (IsBusiness) {
                case "Woolaudit":
                case "Wooldraft":
                    // For types "4", "66", "158" and "36", quantity, discount and net columns come
                    // back as empty strings and no detail table is joined.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36") {
                        csql = " '' as SumQty,";
                        csql2 = "";
                        csql3 = " '' as FreeTotal,";
                        csql4 = " '' as BillTotal,";
                        // A constant sort key, so SortID "1"/"2" leaves these rows in no defined
                        // order.
                        qtyKey = "(select null)";
                    } else if (BillTypeID == "160") {
                        // Exchange bills always sum SaleGoodsExchangeBill, and SumQty is the raw
                        // sum, with no abs or two-decimal formatting.
                        csql2 = " left join (select BillNumberId,SUM(QTY) AS qty FROM SaleGoodsExchangeBill where BillNumberId in("+BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                        qtyKey = "g.qty";
                        csql = " g.qty SumQty,";
                        csql3 = " '' as FreeTotal,";
                        csql4 = " '' as BillTotal,";
                    } else {
                        // Both CASE branches give the same text: the absolute value cast to
                        // decimal(18,2), then to varchar. A qty of -3 becomes "3.00" and 12.5
                        // becomes "12.50".
                        csql = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20)) END as SumQty,";
                        // Grouping by BillNumberId gives g one row per bill. The left join keeps
                        // bills with no detail rows, and those get a null SumQty.
                        csql2 = " left join (select BillNumberId,SUM(QTY) AS qty FROM " + billmain + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                        csql3 = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(18,2)) as varchar(20)) END  as FreeTotal ,";
                        // Net amount is |totalmoney| − |preferencemoney|. With 100 and 5 it shows
                        // "95.00".
                        csql4 = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20)) END as BillTotal ,";
                    }
                    strsql.Append(" select t.FullName PayMoneyAccount,t.UserCode,t.typeid,'' STypeID,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName ,  isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                    strsql.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Explain, a.Explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + csql);
                    strsql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal," + csql3 + csql4);
                    strsql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                    strsql.Append(" from BillIndex a  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId ");
                    strsql.Append(" left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid   LEFT JOIN dbo.atype t ON t.typeId=a.atypeid  " + csql2);
                    // {0} becomes qtyKey and {1} becomes abs(a.totalmoney). Red-word (redword '1')
                    // bills are excluded.
                    strsql.Append(" where a.BillNumberId in(" + BillNumberID + ")  and billtype='" + SqlText(BillTypeID) + "' and draft ='1' and redword='0'  " + string.Format(appsql, qtyKey, "abs(a.totalmoney)"));
                    break;
                case "Woolprocess":
                    // For money, purchase, purchase-return and sale-return types, SumQty is the
                    // header's totalqty as stored. KTypeName, FreeTotal and BillTotal are empty,
                    // and no Stock join is made, so the bill's warehouse plays no part in these
                    // rows.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID ==  "34" || BillTypeID == "6" || BillTypeID == "45") {
                        strsql.Append(" select '' STypeID,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strsql.Append(" '' AS KTypeName, ISNULL(a.Comment,'') AS  Explain, a.Explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,a.totalqty  as SumQty, ");
                        strsql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                        strsql.Append(" '' as FreeTotal ,");
                        strsql.Append(" '' as BillTotal ,");
                        strsql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                        // The comma joins with their WHERE conditions act as inner joins: a bill
                        // whose etypeid has no employee row is dropped.
                        strsql.Append(" ,t.FullName  PayMoneyAccount from employee b,employee f ");
                        strsql.Append("  ,BillIndex a  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.btypeid=c.typeId ");
                        strsql.Append("   LEFT JOIN atype t ON t.typeId=a.atypeid where a.etypeid=b.typeId and f.typeid=a.etypeid   ");
                        strsql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(appsql, "a.totalqty", "abs(a.totalmoney)"));
                        break;
                    } else if (BillTypeID == "17") {
                        strsql.Append(" select '' STypeID,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strsql.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Explain, a.Explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        strsql.Append(" a.totalqty SumQty , ");
                        strsql.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(18,2)) as varchar(20)) END  as FreeTotal ,");
                        strsql.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20)) END as BillTotal ,");
                        strsql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,' 'ReTotal ");
                        // This g has no GROUP BY, so it is a single row totalling all listed
                        // bills. Cross-joining it does not repeat bills, and none of its columns
                        // are selected.
                        strsql.Append(" from employee b,Stock d, employee f ,(select SUM(QTY) AS qty FROM " + billmain + "  where BillNumberId in(" + BillNumberID + ")) g ");
                        strsql.Append("  ,BillIndex a  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.btypeid=c.typeId ");
                        // Unlike the money branch, bills here also need a ktypeid that matches a
                        // Stock row, or they are left out.
                        strsql.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   ");
                        strsql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(appsql, "a.totalqty", "abs(a.totalinmoney)"));
                        break;
                    } else {
                        strsql.Append(" select '' STypeID,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strsql.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Explain, a.Explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        strsql.Append(" a.totalqty SumQty , ");
                        strsql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                        strsql.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(18,2)) as varchar(20)) END  as FreeTotal ,");
                        strsql.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(18,2)) as varchar(20)) END as BillTotal ,");
                        strsql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                        strsql.Append(" from employee b,Stock d, employee f ,(select SUM(QTY) AS qty FROM " + billmain + "  where BillNumberId in(" + BillNumberID + ")) g ");
                        strsql.Append("  ,BillIndex a  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.btypeid=c.typeId ");
                        strsql.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   ");
                        strsql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + string.Format(appsql, "a.totalqty", "abs(a.totalmoney)"));
                        break;
                    }
                // Order headers come from OrderIndex, and quantity and discount come from
                // OrderBill through g.
                case "Woolorder":
                    strsql.Append(" select '' STypeID,a.BillNumberId BillID,a.BillType BillType,'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   ");
                    strsql.Append(" d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS  Explain, a.Explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");
                    strsql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20)) END as SumQty,   ");
                    strsql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                    strsql.Append("  '0' as FreeTotal ,");
                    // g.Discount holds 1 − Discount, so BillTotal is |total| − |total × (1 −
                    // Discount)|. With total 200 and Discount 0.9 that is 200 − 20 = "180.00".
                    strsql.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(18,2)) as varchar(20)) END as BillTotal ,");
                    strsql.Append(" case WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                    // g is grouped by Discount as well as BillNumberId. A bill whose lines carry
                    // several discount values gets one g row per value and appears once for each.
                    strsql.Append(" from OrderIndex a   LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid left join (select BillNumberId,SUM(QTY) AS qty,(1-Discount) as Discount FROM OrderBill ");
                    strsql.Append(" where BillNumberId in(" + BillNumberID + ") group by Discount,BillNumberId) g on g.BillNumberId=a.BillNumberId ");
                    strsql.Append(" where a.BillNumberId in(" + BillNumberID + ")  and billtype='" + SqlText(BillTypeID) + "' and redword='0'  " + string.Format(appsql, "abs(g.qty)", "abs(a.totalmoney)"));
                    break;
                // Unknown IsBusiness values send a command text of a single space.
                default:
                    strsql.Append(" ");
                    break;
            }
            DataTable Dt = new DataTable();
            // Returns the DataTable that sql_table gives back.
            return SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), Dt);
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, turning a'b
        /// into a''b. Null stays null, and concatenating null adds nothing to the SQL text.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites a comma-separated id list so it can go straight into an IN (...) clause.
        /// </summary>
        private static string SqlIdList(string value) {
            // Null or empty input is returned unchanged, which leaves the IN list empty in the
            // query.
            if (string.IsNullOrEmpty(value)) {
                return value;
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++) {
                string item = items[i].Trim();
                long number;
                // Items that parse as a long, surrounding spaces included, are re-emitted in plain
                // form, so " 007 " becomes 7 and "+5" becomes 5.
                if (long.TryParse(item, out number)) {
                    items[i] = number.ToString();
                } else {
                    // Strips one pair of enclosing quotes before re-quoting, so 'A1' and A1 both
                    // end up as 'A1' rather than being quoted twice.
                    if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'")) {
                        item = item.Substring(1, item.Length - 2);
                    }
                    // Any other item is quoted with its inner quotes doubled. x'y becomes 'x''y',
                    // and an empty item becomes ''.
                    items[i] = "'" + SqlText(item) + "'";
                }
            }
            // Items are rejoined with commas and no spaces, keeping their original order and
            // count.
            return string.Join(",", items);
        }
    }
}
