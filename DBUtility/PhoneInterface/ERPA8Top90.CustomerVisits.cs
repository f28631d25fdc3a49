/*
 * Builds SQL text by string concatenation for dealer receivable and payable summaries, visit-plan
 * customer lists, per-customer sales detail and customer info. Each query runs against the
 * database named by DbName through SQLDBManger.getDbHelper and comes back as a DataTable. Each
 * public method first passes some or all of its string inputs through EscapeSqlValue before
 * splicing them into quoted literals. Several queries compare today's date, formatted as
 * yyyy-MM-dd, with the first 11 characters of stored time strings. GetBaiFangCusinfo is the only
 * method that creates and drops a table: it builds a uniquely named table, reads from it, then
 * drops it.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input comes back as null rather than as an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取经销商应收应付绩效汇总表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">客户类型</param>
        /// <param name="BTypeID_">客户ID</param>
        /// <param name="j">客户编号长度</param>
        /// <param name="UserId">操作员ID</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            // Both values are escaped before any of the SQL fragments below are built from them.
            // If STypeID_ is null, the ToString call on the next check throws
            // NullReferenceException.
            STypeID_ = EscapeSqlValue(STypeID_);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            var dt = new DataTable();
            var sbColumn = new StringBuilder();
            var sbWhere = new StringBuilder();
            string TyWhere = "";

            //客户类型可以多选
            string where = "";
            // An empty or all-whitespace type still produces a LIKE filter on the untrimmed value.
            // For an empty string this becomes stypeid like '%', which matches every non-null
            // stypeid.
            if (STypeID_.ToString().Trim() == "")
            {
                where = "  and   stypeid like '" + STypeID_ + "%'  ";
            }
            else
            {
                // Multiple customer types arrive comma-separated. For example, "01,02,03" yields
                // "and ( stypeid like '01%' or stypeid like '02%' or stypeid like '03%' )". A
                // single value yields one plain LIKE with no parentheses.
                string[] foo = STypeID_.Split(',');
                if (foo.Length == 1)
                {
                    where = "  and  stypeid like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // This loop runs only when there are at least two parts, so the parenthesis
                    // opened at i == 0 is always closed at the last index. Middle parts add a bare
                    // OR.
                    for (int i = 0; i < foo.Length; i++)
                    {
                        if (i == 0)
                        {
                            where = where + "  and ( stypeid like '" + foo[i] + "%'  ";
                        }
                        else if (i == foo.Length - 1)
                        {
                            where = where + "  or stypeid like '" + foo[i] + "%' ) ";
                        }
                        else
                        {
                            where = where + "  or stypeid like '" + foo[i] + "%'  ";
                        }
                    }
                }
            }
            // TyWhere and sbWhere are set only when UserId is "00001" or the inherited BNum is
            // "1"; otherwise both stay empty strings. TyWhere is spliced into both FROM clauses
            // below, and sbWhere in front of the BType_ArApTotal condition.
            if (UserId == "00001") //管理员可以看到所经销商的信息    
            {
                TyWhere = " BType B ";
                sbWhere.Append(" where ");
            }
            else if (BNum == "1") //管理员可以看到所经销商的信息  
            {
                TyWhere = " BType B ";
                sbWhere.Append(" where ");
            }
            // For the "00000" code the prefix length below becomes Len('00000')+0 = 5. Otherwise
            // it is Len(BTypeID_)+j, so with a 5-character BTypeID_ and j = 5, each
            // BType_ArApTotal row is summed under the first 10 characters of its BTypeID.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            // Both branches of each CASE format the amount as decimal(18,2) text, for example
            // 1234.5 becomes '1234.50'. When the joined total is NULL, the WHEN comparison is
            // unknown, so the ELSE branch's IsNull yields '0.00'.
            sbColumn.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            sbColumn.Append("  ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,    ");
            sbColumn.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal, ");
            sbColumn.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.YPTotal,'0') as decimal(18,2)) as varchar(20)) END  as YPTotal, ");
            sbColumn.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.YRTotal,'0') as decimal(18,2)) as varchar(20)) END  as YRTotal, ");
            sbColumn.Append(" bt.XS,bt.HK,bt.Counts   From " + TyWhere + " Left Join (    ");
            // The AR and AP expressions equal SUM(ARTotal) and SUM(APTotal) unless the matching
            // ...00 sum is NULL, in which case the whole expression is NULL. The type filter in
            // `where` begins with "and", so it chains onto "BTypeID Like '%'".
            sbColumn.Append(" Select SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") as TypeID,(SUM(ARTotal00)-SUM(ARTotal00)+SUM(ARTotal)) as ARTotal,(SUM(APTotal00)-SUM(APTotal00)+SUM(APTotal)) as APTotal,SUM(YSTOTAL) YRTotal  ,SUM(YFTOTAL) YPTotal  From BType_ArApTotal " + sbWhere + " BTypeID Like '%'" + where);
            sbColumn.Append(" Group By SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB On BB.TypeID=B.TypeID    ");

            // Derived table BT gives each child of BTypeID_ its HK, XS and Counts totals. It sums
            // bill rows whose BTypeId starts with that child's TypeID, so amounts from deeper
            // codes roll up into the child.
            sbColumn.Append(" LEFT JOIN (SELECT \tB.TypeID,B.UserCode,B.FullName,B.SonNum,SUM(ISNULL(A.HK,0)) AS HK,SUM(ISNULL(A.Counts,0)) AS Counts, ");
            sbColumn.Append(" SUM(ISNULL(A.XS,0)) AS XS FROM \t" + TyWhere + " LEFT JOIN (SELECT\tR.BTypeID,SUM(R.Counts) AS Counts,SUM(R.HK) AS HK,SUM(R.XS) AS XS FROM( ");
            // HK sums ListTable totals for accounts with TypeName 'B' outside the three excluded
            // codes, skipping BillType 36, plus account '2131' only on BillType 159. Rows for
            // accounts '987' and '2181' pass the WHERE filter but contribute 0 here.
            sbColumn.Append(" SELECT \tBB.BTypeId,0 AS Counts,SUM(CASE  WHEN (BB.TypeName='B' AND BB.UserCode<>'2181' AND BB.UserCode<>'2131' AND BB.UserCode<>'1151') AND BB.BillType<>36 THEN ISNULL(BB.Total,0) ");
            sbColumn.Append(" WHEN (BB.UserCode = '2131' AND BB.billtype=159) THEN ISNULL(BB.Total,0) ELSE 0 END ) AS HK,0 AS XS ");
            sbColumn.Append(" FROM (SELECT \tL.BillType,A.UserCode,A.TypeName,L.BTypeId,\tL.Total,L.NTotal ");
            sbColumn.Append(" FROM \tListTable L INNER JOIN AC_Items A ON L.AtypeID=A.nid  INNER JOIN dbo.SType S ON L.STypeId = S.TypeId  ");
            sbColumn.Append(" WHERE patindex('%',L.BTypeId)>0 AND L.BillType IN (4,11,305,45,141,115,116,148,149,93,85,159,160,167,168,172,189,181,215) ");
            sbColumn.Append(" AND ((A.TypeName='B' AND A.UserCode<>'2181' AND A.UserCode<>'2131' AND A.UserCode<>'1151') OR A.UserCode='987'  ");
            // The same customer-type filter is appended to every branch of the union, so HK, XS
            // and Counts are all limited to the selected types.
            sbColumn.Append(" OR A.UserCode = '2181' OR A.UserCode='2131')AND L.Audited = 1  " + where);
            sbColumn.Append(" )\tBB GROUP BY BB.BTypeId UNION ALL SELECT \tBil.BTypeId, 0 AS Counts, 0 AS HK, ");
            // XS is decided per bill type, which is why this branch groups by BTypeId and
            // BillType. Types 45 and 215 are subtracted, types 305, 11, 160 and 141 are added, and
            // the rest give 0. The outer R query then sums these rows per BTypeId.
            sbColumn.Append("  CASE  WHEN BillType IN (45,215) THEN -1*ISNULL(SUM(TotalMoney),0) WHEN BillType IN (305,11,160,141) THEN ISNULL(SUM(TotalMoney),0)  ");
            sbColumn.Append("  ELSE 0 END AS XS FROM \tBillIndex Bil  INNER JOIN dbo.SType S ON Bil.STypeId = S.TypeId  ");
            sbColumn.Append(" WHERE   Bil.BillType IN (4,11,305,45,141,115,116,148,149,93,85,159,160,167,168,172,189,181,215) ");
            sbColumn.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0 AND Bil.isini<>1 AND Bil.IfYearBill = 0 " + where);
            sbColumn.Append(" GROUP BY  Bil.BTypeId, Bil.BillType ");

            sbColumn.Append(" UNION ALL\t ");
            // Counts is the number of bills of types 4 and 11 with totalinmoney above zero,
            // counted per BTypeId.
            sbColumn.Append(" SELECT \tBil.BTypeId, COUNT(draft) AS Counts, 0 AS HK, 0 AS XS ");
            sbColumn.Append(" FROM \tBillIndex Bil   WHERE   Bil.BillType IN (4,11) ");
            sbColumn.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0 AND Bil.isini<>1 AND Bil.IfYearBill = 0  AND totalinmoney >0 " + where);
            // The join uses LIKE on the child's TypeID plus '%', not equality. This is what rolls
            // bill totals of descendant codes up into each listed child.
            sbColumn.Append(" GROUP BY \t Bil.BTypeId ) R GROUP BY R.BTypeId ) A ON   A.BTypeId LIKE b.TypeId+'%' ");
            // Restricts BT to the direct children of BTypeID_, matching the final filter of the
            // outer query.
            sbColumn.Append(" WHERE\t1 = 1  AND B.ParId = '" + BTypeID_ + "' ");
            sbColumn.Append(" GROUP BY B.TypeID, B.UserCode, B.FullName,\t\t ");
            sbColumn.Append("  B.SonNum) BT ON bt.typeId=b.typeId ");
            // Returns undeleted children of BTypeID_, plus the BTypeID_ row itself when its Sonnum
            // is '0'. This way a code with Sonnum '0' still yields its own row.
            sbColumn.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");

            // The empty dt is handed to sql_table together with the finished SQL, and the result
            // of that call is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbColumn.ToString(), dt);
        }

        /// <summary>
        /// 获取经销商应收应付绩效汇总表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="STypeID_">客户类型</param>
        /// <param name="BTypeID_">客户ID</param>
        /// <param name="j">客户编号长度</param>
        /// <param name="UserId">操作员ID</param>
        /// <returns></returns>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            // Only BTypeID_ is escaped here; of the other inputs, only UserId (and the inherited
            // BNum) affects this query.
            BTypeID_ = EscapeSqlValue(BTypeID_);
            var dt = new DataTable();
            var sbColumn = new StringBuilder();
            var sbWhere = new StringBuilder();
            string TyWhere = "";

            string where = "";
            string BTypeWhere = "";

            // For "00000" no TypeID filter is added. Otherwise every code starting with BTypeID_
            // qualifies, for example "0001" matches "0001" itself and "000105".
            if (BTypeID_ == "00000")
            {
                BTypeWhere = "  ";
            }
            else 
            {
                BTypeWhere = "and B.TypeID like '" + BTypeID_ + "%' ";
            }

            // Same UserId/BNum gate as in the summary report: only this branch supplies the BType
            // B table and the " where " before the BType_ArApTotal condition.
            if (UserId == "00001") //管理员可以看到所经销商的信息    
            {
                TyWhere = " BType B ";
                sbWhere.Append(" where ");
            }
            else if (BNum == "1") //管理员可以看到所经销商的信息  
            {
                TyWhere = " BType B ";
                sbWhere.Append(" where ");
            }
            // Uses the same decimal(18,2) text formatting as the summary report, including '0.00'
            // for a missing total.
            sbColumn.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            sbColumn.Append("  ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,    ");
            sbColumn.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal ,   ");
            sbColumn.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.APTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.YPTotal,'0') as decimal(18,2)) as varchar(20)) END  as YPTotal ,   ");
            sbColumn.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20))   ");
            sbColumn.Append(" ELSE Cast(Cast(IsNull(BB.YRTotal,'0') as decimal(18,2)) as varchar(20)) END  as YRTotal    ");
            sbColumn.Append(" From " + TyWhere + " Left Join (    ");
            // Unlike the summary report, totals are grouped by the full BTypeID and joined by
            // equality, so each row shows only its own amounts with no roll-up from longer codes.
            sbColumn.Append(" Select BTypeID as TypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,SUM(YSTOTAL) YRTotal  ,SUM(YFTOTAL) YPTotal  From BType_ArApTotal " + sbWhere + " BTypeID Like '%'");
            sbColumn.Append(" Group By BTypeID ) BB On BB.TypeID=B.TypeID    ");
            // Only rows with Sonnum '0' are listed, restricted by the prefix filter built above.
            sbColumn.Append(" Where B.Deleted='0' "+BTypeWhere + where + "  and B.sonnum='0'   ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbColumn.ToString(), dt);
        }

        /// <summary>
        /// 获取客户列表参数
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // LoginID and Condition are escaped before use; ConditionType is only compared in the
            // switch and never enters the SQL.
            LoginID = EscapeSqlValue(LoginID);
            Condition = EscapeSqlValue(Condition);
            string strCondition = "";
            // ConditionType chooses which customer column or columns get a contains-match on
            // Condition. An unrecognized value leaves strCondition empty, so no search filter is
            // applied. An empty Condition produces LIKE '%%', which matches any non-null value.
            switch (ConditionType)
            {
                case "All":
                    strCondition = " and ( g.pycode like '%" + Condition + "%' or g.usercode like '%" + Condition + "%' or g.fullname like '%" + Condition + "%'  or g.tel1 like '%" + Condition + "%'    )";
                    break;
                case "Namepy":
                    strCondition = " and   g.pycode like '%" + Condition + "%' ";
                    break;
                case "UserCode":
                    strCondition = " and   g.usercode like '%" + Condition + "%' ";
                    break;
                case "FullName":
                    strCondition = " and   g.fullname like '%" + Condition + "%' ";
                    break;
                case "MoPhone":
                    strCondition = " and   g.tel1 like '%" + Condition + "%' ";
                    break;
            }
            var dt = new DataTable();
            var sb = new StringBuilder();

            // The two bounds both use today's yyyy-MM-dd, so together they act as an equality test
            // on the first 11 characters of Time. SQL Server ignores trailing spaces in such
            // comparisons, so a date followed by a space matches.
            string sqlcount = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and  employeeid ='" + LoginID + "' and btypeid!='' ";

            DataTable CountdSet = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlcount).Tables[0];
            // Three cases follow: signed in today with a non-empty first value, a row whose value
            // converts to "", or no signing rows at all. The first case hides customers already
            // checked out today; the other two build the same plain plan query.
            if (CountdSet.Rows.Count > 0)
            {
                if (CountdSet.Rows[0][0].ToString() != "")//判断是否签到
                {
                    // Lists plan customers for LoginID whose plan dates cover today and who have
                    // no signing today with a non-empty EndTime. Region and region-employee
                    // details come from the lode tables.
                    sb.Append("       select CUSlode.LODEID,  c.Comment,c.sort, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    sb.Append("   SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                    sb.Append("   Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    sb.Append("   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING([Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and EndTime!='' and ");
                    sb.Append("   EmployeeID ='" + LoginID + "' and btypeid!='')");
                    // Belrator_Signing is left-joined on employee only, but the WHERE clause later
                    // filters s.[Time] to today. That drops plan rows whenever the employee has no
                    // signing row today.
                    sb.Append("   group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid left join Belrator_Signing s on s.EmployeeID=c.ETypeid ");

                    sb.Append("    LEFT JOIN Belrator_BtypeCusLode CUSlode");//获取客户所在区域
                    sb.Append("    ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid   ");
                    sb.Append("   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");//获取客户所在区域对应员工
                    sb.Append("    ON TYPEE.Num=CUSlode.lodeid  ");

                    // The GROUP BY collapses the duplicate rows produced by joining every signing
                    // of that employee. Results are ordered by the plan's sort value.
                    sb.Append("   where SUBSTRING(s.[Time],1,11)<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and SUBSTRING(s.[Time],1,11)>='" + DateTime.Now.ToString("yyyy-MM-dd") + "' " + strCondition + "  group by  c.Customerid,g.usercode   ,c.ETypeid,g.FullName,g.TelAndAddress ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort  order by c.sort");
                }
                else //如果没有签到
                {
                    // Plan customers whose plan dates cover today, with no checkout exclusion and
                    // no join to signing records.
                    sb.Append("     select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    sb.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid  FROM Belrator_EmBaiCusPlan aa, ");
                    sb.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    sb.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Latitude la on  la.btypeid=g.typeid  ");

                    sb.Append("  LEFT JOIN Belrator_BtypeCusLode CUSlode ");//获取客户所在区域
                    sb.Append("  ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid AND c.Lodeid=cuslode.Lodeid   ");
                    sb.Append("  left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");//获取客户所在区域对应员工
                    sb.Append(" ON TYPEE.Num=CUSlode.lodeid   where 1=1  " + strCondition);
                    sb.Append(" group by c.Customerid,g.usercode   ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort order by c.sort   ");
                }
            }
            else
            {
                // This is the same query as the not-signed branch, used when no signing row exists
                // today for LoginID.
                sb.Append("    select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.tel1 Tel,g.linkmobile1 MoPhone,c.sort,g.usercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.FullName BTypeName ,g.TelAndAddress Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(  ");
                sb.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid  FROM Belrator_EmBaiCusPlan aa, ");
                sb.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                sb.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.TypeID  left join Belrator_Latitude la on  la.btypeid=g.typeid ");
                sb.Append("  LEFT JOIN Belrator_BtypeCusLode CUSlode ");//获取客户所在区域
                sb.Append("  ON  CUSlode.BTYPEID=g.typeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=cuslode.Lodeid ");
                sb.Append("  left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");//获取客户所在区域对应员工
                sb.Append(" ON TYPEE.Num=CUSlode.lodeid  where 1=1  " + strCondition);
                sb.Append(" group by c.Customerid,g.usercode   ,c.ETypeid,g.FullName ,g.area,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.TelAndAddress ,c.Comment, la.Longitude,la.Latitude,g.person  ,g.tel1  ,g.linkmobile1  ,c.sort  order by c.sort  ");
            }

            // The query text is chosen by one of the three branches above and runs once here.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

        }

        /// <summary>
        /// 获取拜访他的销售发生明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid,string BeginDate,string EndDate)
        {
            // All three values are escaped; the dates are compared as text against A.BillDate,
            // inclusive at both ends.
            Btypeid = EscapeSqlValue(Btypeid);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            var sb = new StringBuilder();
            var dt = new DataTable();

            // Shows each sales line with Qty and Total negated, while Price divides the raw
            // values. For example, Qty -5 and Total -100 give Qty 5.00, Total 100.00 and Price
            // 20.00. Price is '0' when Qty is zero.
            sb.Append("         Select p.TypeID PTypeID,p.fullname pfullname,  a.BillNumberId vchcode,a.BillCode number,a.BillType billtype,BillName.BillName BillTypename ");
            sb.Append("  , B.bTypeID as BTypeID,btype.FullName bfullname,Cast((-B.Qty) as decimal(18,2)) as Qty,  ");
            sb.Append("   Case When (B.QTY)<>0 Then Cast(IsNull((B.Total)/(B.Qty),'0') as decimal(18,2)) Else '0'  ");
            sb.Append("    End as Price,  ");
            sb.Append("    Cast(-(B.Total) as decimal(18,2)) as Total,A.BillDate ");
            sb.Append("    From InOutstocktable B,PType P,btype ,billindex A left join billname on ");
            sb.Append("    billname.billtype=a.billtype ");
            sb.Append("    where  ");
            sb.Append("   (A.BillType='11' or A.BillType='160'  ) and A.Draft='0' and RedWord='0'  ");//单据类型是因为是销售出库和销货退回
            sb.Append("    and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID and btype.typeId=b.BtypeId And P.Deleted='0'   ");
            sb.Append("     and A.btypeid='"+Btypeid+"' and A.BillDate>='"+BeginDate+"' and A.BillDate<='"+EndDate+"' ");
            // B.Qty and B.Total are part of the GROUP BY. As a result, two identical lines for the
            // same product on one bill merge into a single row.
            sb.Append("   GROUP BY A.BillDate,B.bTypeID,btype.FullName,p.TypeID,p.fullname,  a.BillNumberId,a.BillCode,a.BillType ");
            sb.Append("   ,BillName.BillName ,B.Qty,B.Total ");
            sb.Append("   union ALL  ");
            // The type '4' part fills product, quantity and price with empty or '0.00' values so
            // its columns line up with the first part for UNION ALL.
            sb.Append("     Select '' PTypeID,'' pfullname,  a.BillNumberId vchcode,a.BillCode number,a.BillType billtype,BillName.BillName BillTypename ");
            sb.Append("  , a.bTypeID as BTypeID,btype.FullName bfullname,'0.00' Qty,  ");
            sb.Append("  '0.00' Price,  ");
            sb.Append("    Cast(-(B.Total) as decimal(18,2)) as Total,A.BillDate ");
            sb.Append("    From gatheringbill B,btype ,billindex A left join billname on ");
            sb.Append("     billname.billtype=a.billtype ");
            sb.Append("     where  ");
            sb.Append("    (A.BillType='4'  ) and A.Draft='0' and RedWord='0'  ");
            sb.Append("    and A.billNumberId=B.billNumberId  and btype.typeId=a.BtypeId  ");
            sb.Append("   and A.btypeid='" + Btypeid + "' and A.BillDate>='" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            sb.Append("   GROUP BY A.BillDate,a.bTypeID,btype.FullName,a.BillNumberId,a.BillCode,a.BillType ");
            // The ORDER BY applies to the combined union, so sales and receipt rows are
            // interleaved by BillDate, newest first.
            sb.Append("   ,BillName.BillName ,B.Total order by BillDate desc  ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            // Btypeid is escaped here; it is used only in the final SELECT against the work table.
            Btypeid = EscapeSqlValue(Btypeid);
            var sb = new StringBuilder();
            var dt = new DataTable();

            var tmp = new System.Text.StringBuilder();
            // The "N" format gives 32 hex digits with no hyphens, so each call gets its own table
            // name and concurrent calls do not share a table.
            string tableName = "BT_" + Guid.NewGuid().ToString("N");
            string Sql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // Drops any table already using the name, as reported by a sysobjects count of "1",
            // before SELECT INTO creates it.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(Sql, 0) == "1")
            {
                tmp = new System.Text.StringBuilder();
                tmp.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(tmp.ToString());
            }

            // Every customer with Sonnum '0' is copied into the table with an IDENTITY SORT column
            // and ORDER BY Total DESC. The list is filtered to Btypeid only afterwards, so SORT is
            // generated over all of them, not just the requested one.
            sb.Append("     SELECT IDENTITY(INT,1,1) as SORT,FF.btypeid,bfullname, COMPANYADDRESS, TEL, TYPEFULLNAME,ARTotal,Person ,linkerTel,Total INTO " + tableName + " FROM  ( ");
            sb.Append("   select B.typeid btypeid,B.fullname bfullname,B.TelAndAddress COMPANYADDRESS,B.Area TEL,TYPEE.FULLNAME TYPEFULLNAME ");
            // Both CASE branches produce the same decimal(18,2) text; unlike the reports above
            // there is no IsNull, so a NULL ARTotal stays NULL.
            sb.Append("   ,CASE WHEN Cast(B.ARTotal as int)=B.ARTotal THEN Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ");
            sb.Append("  ,B.Person ,B.LinkTel1 linkerTel,MM.Total   from btype B LEFT JOIN Belrator_CustomerUnionType CUSTYPE ");
            sb.Append("     ON  CUSTYPE.BTYPEID=B.typeid LEFT JOIN Belrator_CustomerSetType TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID LEFT JOIN ");
            sb.Append("    ( Select B.bTypeID as BTypeID, ");
            // MM sums the negated line totals of bill types 11, 45, 305 and 160 per customer.
            // Customers with no such lines get a NULL Total through the left join.
            sb.Append("  Cast(-Sum(B.Total) as decimal(18,2)) as Total ,-Sum(B.Total-CostTotal) as MTotal  ");
            sb.Append("  From billindex A,InOutstocktable B,PType P where ");
            sb.Append("   (A.BillType='11' Or A.BillType='45' or A.BillType='305' Or A.BillType='160') and A.Draft='0' and RedWord='0' ");
            sb.Append("  and A.billNumberId=B.billNumberId and B.PTypeID=P.TypeID And P.Deleted='0'  GROUP BY B.bTypeID)MM  ON MM.BTypeID=B.typeid WHERE B.sonnum='0'  ");
            sb.Append("    )FF ORDER BY FF.Total DESC ");

            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());

            // Only the requested customer's row is read back, keeping the SORT value it received
            // among all customers.
            DataTable dtReport1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(" select * from  " + tableName + " where  btypeid='" + Btypeid + "' ").Tables[0];

            // The read into dtReport1 has already completed, so the table is dropped before the
            // result is returned.
            string Sql11 = " drop table  " + tableName + " ";
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(Sql11);

            return dtReport1;
        }

        /// <summary>
        /// 客户拜访计划处理（时间在所选日期范围内，有签到记录，并且签退时间非空）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        public override DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            // All three inputs are escaped. bdate and edate are compared as text with the first 11
            // characters of s.Time, inclusive at both ends.
            ename = EscapeSqlValue(ename);
            bdate = EscapeSqlValue(bdate);
            edate = EscapeSqlValue(edate);
            DataTable dt = new DataTable();
            // Returns ename's signings in the date range that have a customer and a checkout,
            // obligate2 not '1', and an undeleted btype row. A signing is kept only if its
            // customer appears in no active plan of any employee. The btype.deleted test in WHERE
            // also drops signings without a matching btype row.
            string strSql = " select distinct " +
                                    " S.EmployeeID,s.Address QiandaoAddress,s.Time QiandaoDate " +
                                    ",S.BtypeID,SUBSTRING(s.Time,1,11) datetime,btype.fullname fullname,btype.TelAndAddress address" +
                                    ",CUSlode.lodeid ,TYPEE.FullName lodename" +
                                    ",TYPEE.ETypeId lodeloginid" +
                                    ",uu.LoginName lodeLOGINname  " +
                                    "from Belrator_Signing s" +
                                "  left join btype on btype.typeid =s.BtypeID " +
                               " LEFT JOIN Belrator_BtypeCusLode CUSlode" +//获取客户所在区域
                    "   ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=s.EmployeeID  " +
                          "left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE" +//获取客户所在区域对应员工
                    "   ON TYPEE.Num=CUSlode.lodeid  " +
                                      "where  S.BtypeID!=''  and s.EndTime!=''  and  s.obligate2!='1' and btype.deleted!='1' " +
                                     " AND S.BtypeID NOT IN  " +
                                    "  (select distinct l.customerid billdate  from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p " +

                                    "where   l.billid=p.billid and p.deleted!='1' and p.isstop!='1'   ) " +

                            "and s.EmployeeID='" + ename + "' and SUBSTRING(s.Time,1,11)>='" + bdate + "' and SUBSTRING(s.Time,1,11)<='" + edate + "'";
            // Query returns a DataSet; only its first table is used.
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];

            return dt;
        }

        /// <summary>
        /// 客户拜访计划处理（时间必须在计划日期期间）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ename"></param>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            // All three inputs are escaped. Note that bdate is compared with the plan start and
            // edate with the plan end.
            ename = EscapeSqlValue(ename);
            bdate = EscapeSqlValue(bdate);
            edate = EscapeSqlValue(edate);
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // Lists plan customers whose plan starts on or before bdate and ends on or after
            // edate, so the plan must span the whole range. The WHERE on u keeps only plans whose
            // employee is an active user with login ename.
            string strSql = " select distinct " +
                        "  g.billid, g.Sort,g.comment,s.Address QiandaoAddress,s.Time QiandaoDate, " +
                        "  g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .TelAndAddress Address,'' as qiandaoadd " +
                        ",CUSlode.lodeid ,TYPEE.FullName lodename" +
                        ",TYPEE.ETypeId lodeloginid" +
                        ",uu.LoginName lodeLOGINname  " +
            "from " +
            "  (select distinct p.billid, P.ETypeid, l.customerid,p.BillDate,p.enddate,l.comment,l.sort,l.Lodeid " +
                "from Belrator_EmBaiCusPlan_list l,Belrator_EmBaiCusPlan p where l.billid=p.billid)g " +
            "  left join Belrator_Customer on Belrator_Customer.TypeID_=g.customerid " +
            "left join(select * from Belrator_user where deleted='0' and isstop='0' )u on u.LoginID =g.ETypeid " +

            "  left join Belrator_Signing s on s.EmployeeID=g.ETypeid  and s.BtypeID=g.Customerid " +
            "left join btype on g.Customerid =btype.typeid " +
            " LEFT JOIN Belrator_BtypeCusLode CUSlode" +//获取客户所在区域
        " ON  CUSlode.BTYPEID=btype.typeid and CUSlode.LoginID=g.ETypeid and CUSlode.Lodeid=g.Lodeid  " +
             "left join(select * from Belrator_user )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE" +//获取客户所在区域对应员工
        "       ON TYPEE.Num=CUSlode.lodeid " +
            "  where  u.Loginid ='" + ename + "' and g.BillDate<='" + bdate + "' and g.enddate>='" + edate + "'  " +

            "   group by  g.billid,g.comment, g.Sort, g.ETypeid, g.customerid,Belrator_Customer.FullName,btype .Area ,s.Address,s.Time" +
            "   ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName ,btype .TelAndAddress  order by  g.Sort     ";

            // Rows come back grouped and ordered by the plan's Sort value from the first table of
            // the returned DataSet.
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];

            return dt;
        }
    }
}
