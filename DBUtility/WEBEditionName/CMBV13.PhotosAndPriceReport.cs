/*
 * Serves the CMBV13 edition's image records and its sales price comparison report. It overrides
 * base members to list, refresh and soft-delete uploaded images in the Belrator image tables and
 * to read one display flag. It also builds a paged report that compares each sale bill's actual
 * totals with totals repriced at a configured price, a per-bill line detail, and a per-bill check
 * mark. Every method concatenates its arguments, after passing them through SqlText, into SQL
 * text. It then runs that text through SQLDBManger.getDbHelper(DbName) and returns the first
 * result table, a row count or a flag derived from it. GetSaleReportPriceList creates
 * Belrator_IsCheckReport when it is absent. Both report queries left-join that table, and
 * IsCheckReport writes to it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 智慧宝
    /// </summary>
    public partial class CMBV13 : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// 获取图片详情 URL
        /// </summary>
        /// <param name="id"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            // pagetype decides which column id is matched against. Each of the four branches
            // builds its own complete query, and dateType only changes how billdate is projected.
            id = SqlText(id);
            string strSql = string.Empty;
            //btypename
            if (pagetype == "btypename")
            {
                // SQL Server's SUBSTRING counts a position before the first character when start
                // is 0. Length 11 therefore returns the first 10 characters of billdate and length
                // 8 only the first 7. For text laid out like yyyy-MM-dd hh:mm, that keeps the full
                // day for "today" and just year-month otherwise.
                string sTime = "";
                if (dateType == "today")
                {
                    sTime = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else {
                    sTime = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // The C# literal '\\' reaches SQL as a single backslash, so a stored path such as
                // up\a\1.jpg comes back as up/a/1.jpg in ImgIn. This branch filters by customer
                // (u.Btypeid) and adds the customer's full name as newname. It is the only branch
                // sorted newest first.
                strSql = "  SELECT REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name," + sTime + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname " +
                        "  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                        " left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid" +
                        " left join btype b on b.typeid=u.Btypeid "+
                        " where   l.deleted!='1' and " +
                    " u.Btypeid ='" + id + "' and l.deleted=0  and u.deleted=0  order by billdate desc ,imgin";
            }
            //emporename
            else if (pagetype == "emporename")
            {
                string sTime = "";
                if (dateType == "today")
                {
                    sTime = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else {
                    sTime = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // Filters by the uploading employee (u.etypeid). It returns etypeid instead of a
                // customer name and sorts oldest first, then by path.
                strSql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + sTime + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                    "  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                    " left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   " +
                    " u.etypeid ='" + id + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
            }
            //ptypetype
            else if (pagetype == "ptypetype")
            {
                string sTime = "";
                if (dateType == "today")
                {
                    sTime = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else {
                    sTime = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // Filters by image type (l.ImageTypeID). Grouping on every projected source column
                // collapses identical rows that the left joins can repeat.
                strSql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + sTime + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                    "  FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                    " left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  " +
                    " l.ImageTypeID  ='" + id + "' and l.deleted=0  and u.deleted=0    group by ImgIn,l.COMMENT,t.Typename,s.LoginName,u.etypeid,l.times,u.billdate,u.etypeid ,u.address  order by billdate,imgin ";
            }
            //图片时间
            else if (pagetype == "imagetime")
            {
                string sTime = "";
                if (dateType == "today")
                {
                    sTime = " SUBSTRING(u.billdate,0,11) billdate ";
                }
                else {
                    sTime = " SUBSTRING (u.billdate,0,8) billdate ";
                }
                // id is compared with the first 10 characters of billdate, so the caller must pass
                // a day in the same text form. The projected billdate still follows dateType, so
                // with any value other than "today" the rows show only 7 characters.
                strSql = " SELECT  REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + sTime + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address " +
                    "  FROM Belrator_UpLoadImage_list  l left join Belrator_UpLoadImage u on u.BillId=l.BillId " +
                    " left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and  " +
                    "  l.deleted=0  and u.deleted=0 and  SUBSTRING(u.billdate,0,11)  ='" + id + "'    group by ImgIn,l.COMMENT,u.billdate,t.Typename,s.LoginName,u.etypeid,l.times,u.address   order by billdate,imgin ";
            }

            // Any other pagetype leaves strSql as string.Empty, and that is what Query receives.
            // The first table of the returned DataSet is handed back.
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 刷新Image
        /// </summary>
        public override System.Data.DataTable RefreshImage(string DbName)
        {
            // Lists num, image type and path for every row not marked deleted. Grouping on all
            // three columns removes duplicate triples.
            string strSql = "  SELECT num,ImageTypeID,imgin FROM  Belrator_UpLoadImage_list where deleted!='1' GROUP BY ImageTypeID,imgin,num";

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }


        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="num"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override int DeleteImage(string typeid, string num, string DbName)
        {
            // Each non-empty argument adds one AND condition to a soft delete that sets deleted=1.
            // The listing queries in this class then filter those rows out. Example: num "7" with
            // an empty typeid gives where 1=1 and num='7'.
            typeid = SqlText(typeid);
            num = SqlText(num);
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(num))
            {
                strWhere = " and num='" + num + "'";
            }
            if (!string.IsNullOrEmpty(typeid))
            {
                strWhere = strWhere + " and  ImageTypeID='" + typeid + "'";
            }
            // The 1=1 lets every optional condition start with "and". If both num and typeid are
            // empty, no condition is added and every row in Belrator_UpLoadImage_list is marked
            // deleted.
            string strSql = " UPDATE Belrator_UpLoadImage_list SET deleted=1 where 1=1  " + strWhere;
            // The value from ExcueNoQuery is returned unchanged to the caller.
            return SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 高清晰模式判断
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool isHighModle(string DbName)
        {
            // Reads the settings row named isHighModle. Only its typevalues column is used.
            string strSql = " select * from Belrator_Sysdata where typename='isHighModle'";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            // A null table or no matching row yields false, and only the first row is examined
            // when several exist.
            if (dt != null && dt.Rows.Count != 0)
            {
                // The result is true only when the value equals this fixed Chinese text exactly.
                // Any other text, including the same word with extra spaces, gives false.
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取售价明细表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            // All four filters pass through SqlText, and each one that ends up empty is simply
            // left out of the WHERE text.
            stardate = SqlText(stardate);
            enddate = SqlText(enddate);
            userid = SqlText(userid);
            btypeId = SqlText(btypeId);
            StringBuilder strSql = new StringBuilder();

            StringBuilder strSqlnewIsCheckReport = new StringBuilder();
            // Counts sysobjects rows with this name to test whether the check-state table exists.
            // The count comes back as text and is compared with "1".
            strSqlnewIsCheckReport.Append("Select Count(*) From sysobjects where name='Belrator_IsCheckReport'");
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strSqlnewIsCheckReport.ToString(), 0) != "1")
            {
                strSql = new StringBuilder();
                // The table holds an identity Num, a bill id and a state. It must exist before the
                // report queries run because they LEFT JOIN it. IsCheckReport inserts two
                // positional values into it and relies on the identity column being skipped.
                strSql.Append(" CREATE TABLE Belrator_IsCheckReport( ");
                strSql.Append("  [Num] INT PRIMARY KEY IDENTITY(1,1),");
                strSql.Append(" [BillNumberId] [nvarchar](150),");
                strSql.Append(" [state] [nvarchar](150));");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            }


            // The first comma-separated part of the SaleReportPriceSet value decides how the
            // comparison price is chosen.
            string strNewQueDsql = "SELECT TypeValues FROM dbo.Belrator_Sysdata WHERE TypeName='SaleReportPriceSet' ";

            DataTable dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
            string strTypeVal = string.Empty;
            string strWhere = string.Empty;
            string strWherew = string.Empty;
            // Without a settings row nothing else runs. The empty settings table is returned and
            // count keeps the caller's value.
            if (dtSetttings.Rows.Count > 0)
            {
                string strVal = dtSetttings.Rows[0]["TypeValues"].ToString().Split(',')[0];

                // strWhere is inserted inside the line-level subquery w and strWherew into the
                // outer bill filter. Both get the inclusive date bounds and the customer; only the
                // outer one gets the employee, through e.typeid. Dates are compared as quoted
                // text.
                if (!string.IsNullOrEmpty(stardate))
                {
                    strWhere = " and  bi.Date >= '" + stardate + "'";
                    strWherew = " and  bi.Date >= '" + stardate + "'";
                }

                if (!string.IsNullOrEmpty(enddate))
                {
                    strWhere = strWhere + " and  bi.Date <= '" + enddate + "'";
                    strWherew = strWherew + " and  bi.Date <= '" + enddate + "'";
                }
                if (!string.IsNullOrEmpty(userid))
                {
                    strWherew = strWherew + " and  e.typeid = '" + userid + "'";
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    strWhere = strWhere + " and  b.typeid = '" + btypeId + "'";
                    strWherew = strWherew + " and  b.typeid = '" + btypeId + "'";
                }

                // Per-customer mode applies when the first part is "1" or the whole value contains
                // the fixed Chinese marker. NewTotal then uses the price column chosen by the
                // customer's b.preprice: 0–2 use TradePrice1, 3–5 use TradePrice2–4, 6 and 8 use
                // TradePrice5, 7 uses RetailPrice, and 9–18 use TradePrice6–15. Any other value
                // gives 0.
                if (strVal == "1" || dtSetttings.Rows[0]["TypeValues"].ToString().Contains("按客户预设售价类型"))
                {
                    // Paging takes TOP pagesize bills after excluding the first "page" bill ids in
                    // the same bi.Date descending order, so page is a raw row offset. For example,
                    // pagesize 20 and page 40 return rows 41–60, and page 0 excludes nothing.
                    // Total casts both sums to NUMERIC with scale 0 before subtracting, so sums of
                    // 105.6 and 100.2 give 106 - 100 = 6. A null SaleTotal sum leaves Total null.
                    strNewQueDsql = string.Format(@"select TOP {0}  w.BillNumberId,SUM(SaleTotal) AS SaleTotal,SUM(NewTotal) AS NewTotal,
                                           CASE WHEN SUM(SaleTotal) is null THEN SUM(SaleTotal)
                                            ELSE
                                                CAST(SUM(SaleTotal) AS NUMERIC)-CAST(SUM(NewTotal) AS NUMERIC) END Total
                                            ,bi.summary Comment,bi.NUMBER BillCode ,b.FullName BFullName,s.FullName KFullname,
                                            e.FullName EFullName,n.Name BillName ,bi.Date BillDate,d.debittotal TotalMoney ,c.STATE 
                                            FROM Dlyndx Bi 
                                            LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                            LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                            LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                            LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                            LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                            LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                       (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal,
                                        CASE b.preprice
                                            WHEN 0 THEN u.TradePrice1*ABS(s.Qty)
                                            WHEN 1 THEN u.TradePrice1*ABS(s.Qty)
                                            WHEN 2 THEN  u.TradePrice1*ABS(s.Qty)
                                            WHEN 3 THEN  u.TradePrice2*ABS(s.Qty)
                                            WHEN 4 THEN  u.TradePrice3*ABS(s.Qty)
                                            WHEN 5 THEN  u.TradePrice4*ABS(s.Qty)
                                            WHEN 6 THEN  u.TradePrice5*ABS(s.Qty)
                                            WHEN 7 THEN  u.RetailPrice*ABS(s.Qty)
                                            WHEN 8 THEN  u.TradePrice5*ABS(s.Qty)
                                            WHEN 9 THEN  u.TradePrice6*ABS(s.Qty)
                                            WHEN 10 THEN  u.TradePrice7*ABS(s.Qty)
                                            WHEN 11 THEN  u.TradePrice8*ABS(s.Qty)
                                            WHEN 12 THEN  u.TradePrice9*ABS(s.Qty)
                                            WHEN 13 THEN  u.TradePrice10*ABS(s.Qty)
                                            WHEN 14 THEN  u.TradePrice11*ABS(s.Qty)
                                            WHEN 15 THEN  u.TradePrice12*ABS(s.Qty) 
                                            WHEN 16 THEN  u.TradePrice13*ABS(s.Qty)
                                            WHEN 17 THEN  u.TradePrice14*ABS(s.Qty)   
                                            WHEN 18 THEN  u.TradePrice15*ABS(s.Qty)
                                            ELSE 0 End  AS NewTotal
                                        FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                        LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                        WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                        AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {2} 
                                        and DetailSign='0') w 
                                     WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11'  {3} 
                                     AND w.BillNumberId NOT IN (
                                     SELECT TOP {1} w.BillNumberId 
                                            FROM Dlyndx Bi 
                                            LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                            LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                            LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                            LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                            LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                            LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                       (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal 
                                        FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                        LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                        WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                       AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {2}
                                       ) w WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11'  {3}
                                        GROUP BY w.BillNumberId,bi.summary,NUMBER
                                        ,b.FullName ,s.FullName ,
                                        e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE  order by  bi.Date  desc)
                                        GROUP BY w.BillNumberId,bi.summary,NUMBER
                                        ,b.FullName ,s.FullName ,
                                        e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE order by  bi.Date  desc", pagesize, page, strWhere, strWherew);


                    // Uses the same joins, filters and grouping without TOP or the NOT IN skip, so
                    // it returns one row per matching bill. Its row count is the total number of
                    // bills for the pager, and it runs over all matching data on every call.
                    string strCountSql = string.Format(@"SELECT w.BillNumberId 
                                            FROM Dlyndx Bi 
                                            LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                            LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                            LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                            LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                            LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                            LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                       (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal 
                                        FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                        LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                        WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                       AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {0}) w 
                                     WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11'  {1}
                                        GROUP BY w.BillNumberId,bi.summary,NUMBER
                                        ,b.FullName ,s.FullName ,
                                        e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE ", strWhere, strWherew);
                    DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strCountSql).Tables[0];
                    // count is only assigned when one of the two report branches actually builds a
                    // query.
                    count = dt1.Rows.Count;


                }
                else
                {
                    // In the single-price mode, the first comma-separated part of
                    // SaleReportPriceType becomes the price code for every line.
                    strNewQueDsql = "SELECT TypeValues FROM dbo.Belrator_Sysdata WHERE TypeName='SaleReportPriceType' ";

                    dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
                    string strsttfangshi = string.Empty;
                    if (dtSetttings.Rows.Count > 0)
                    {
                        strsttfangshi = dtSetttings.Rows[0]["TypeValues"].ToString().Split(',')[0];
                        // The code is inserted as a quoted literal. 00001–00005 select
                        // TradePrice1–5, 88881 selects MinSalePrice and 88888 selects RetailPrice.
                        // Any other code makes NewTotal 0, so Total becomes SaleTotal rounded by
                        // the NUMERIC cast. Paging works as in the per-customer branch: pagesize
                        // rows after skipping "page" bills.
                        strNewQueDsql = string.Format(@"select  TOP {0}  w.BillNumberId,SUM(SaleTotal) AS SaleTotal,SUM(NewTotal) AS NewTotal,
                                               CASE WHEN SUM(SaleTotal) is null THEN SUM(SaleTotal)
                                                ELSE
                                                    CAST(SUM(SaleTotal) AS NUMERIC)-CAST(SUM(NewTotal) AS NUMERIC) END Total
                                                ,bi.summary Comment,bi.NUMBER BillCode ,b.FullName BFullName,s.FullName KFullname,
                                                e.FullName EFullName,n.Name BillName ,bi.Date BillDate,d.debittotal  TotalMoney ,c.STATE 
                                                FROM Dlyndx Bi  
                                               LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                                LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                                LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                                LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                                LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                                LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                           (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal,
                                                    CASE '{2}'
                                                        WHEN '00001' THEN u.TradePrice1*ABS(s.Qty)
                                                        WHEN '00002' THEN  u.TradePrice2*ABS(s.Qty)
                                                        WHEN '00003' THEN  u.TradePrice3*ABS(s.Qty)
                                                        WHEN '00004' THEN  u.TradePrice4*ABS(s.Qty)
                                                        WHEN '00005' THEN  u.TradePrice5*ABS(s.Qty)
                                                        WHEN '88881' THEN  u.MinSalePrice*ABS(s.Qty)
                                                        WHEN '88888' THEN  u.RetailPrice*ABS(s.Qty)
                                                        ELSE 0 End  AS NewTotal
                                                    FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                                    LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                                    WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                                    AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {3} 
                                                    and DetailSign='0') w 
                                         WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11'  {4}
                                         AND w.BillNumberId NOT IN (SELECT TOP {1}  w.BillNumberId 
                                                FROM Dlyndx Bi  
                                               LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                                LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                                LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                                LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                                LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                                LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                           (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal 
                                                    FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                                    LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                                    WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                                    AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {3}
                                                    ) w  WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11' {4}
                                            GROUP BY w.BillNumberId,bi.summary,NUMBER
                                            ,b.FullName ,s.FullName ,
                                            e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE  order by  bi.Date  desc)
                                            GROUP BY w.BillNumberId,bi.summary,NUMBER
                                            ,b.FullName ,s.FullName ,
                                            e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE  order by  bi.Date  desc", pagesize, page, strsttfangshi, strWhere, strWherew);

                        // Same counting query as the per-customer branch; the price code does not
                        // affect which bills are counted.
                        string strCountSql = string.Format(@"SELECT w.BillNumberId 
                                                FROM Dlyndx Bi  
                                               LEFT JOIN dlya d on bi.Vchcode=d.Vchcode and d.usedtype=2 
                                                LEFT JOIN Employee E ON  e.typeId=bi.etypeid
                                                LEFT JOIN Btype B ON  b.typeId=bi.btypeid 
                                                LEFT JOIN Stock S ON bi.ktypeid=s.typeId  
                                                LEFT JOIN Belrator_IsCheckReport c ON Bi.Vchcode=c.BillNumberId 
                                                LEFT JOIN  Vchtype N ON bi.Vchtype=n.Vchtype AND n.Vchtype='11',
                                           (SELECT bi.Vchcode BillNumberId,ABS(s.Qty)*s.DiscountPrice SaleTotal 
                                                    FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                                    LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                                    WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                                    AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId {0}) w 
                                         WHERE bi.Vchcode=w.BillNumberId AND Bi.Vchtype='11'  {1}
                                            GROUP BY w.BillNumberId,bi.summary,NUMBER
                                            ,b.FullName ,s.FullName ,
                                            e.FullName ,n.Name ,bi.Date,d.debittotal  ,c.STATE ", strWhere, strWherew);
                        DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(strCountSql).Tables[0];
                        count = dt1.Rows.Count;
                    }
                }
                // Runs whichever text strNewQueDsql ended up holding. The result replaces
                // dtSetttings and becomes the return value.
                dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
            }
            return dtSetttings;

        }

        /// <summary>
        /// 获取售价明细表
        /// </summary>
        /// <param name="billid"></param>
        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            // Uses the same two-mode settings logic as the paged report but returns the line items
            // of one bill, matched on bi.Vchcode, with no paging or count.
            billid = SqlText(billid);
            string strNewQueDsql = "SELECT TypeValues FROM dbo.Belrator_Sysdata WHERE TypeName='SaleReportPriceSet' ";

            DataTable dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
            string strTypeVal = string.Empty;
            // With no SaleReportPriceSet row, the empty settings table is returned.
            if (dtSetttings.Rows.Count > 0)
            {
                string strVal = dtSetttings.Rows[0]["TypeValues"].ToString().Split(',')[0];

                if (strVal == "1" || dtSetttings.Rows[0]["TypeValues"].ToString().Contains("按客户预设售价类型"))
                {
                    // DISTINCT drops repeated line rows. Lines with DetailSign '1' get Total 0 and
                    // NewTotal 0. When no unit price row matched (NewTotal1 null), Total is the
                    // full SaleTotal. Example: quantity 3, DiscountPrice 12, preprice 3 and
                    // TradePrice2 10 give SaleTotal 36, NewTotal 30 and Total 6. Rows are sorted
                    // by quantity, largest first.
                    strNewQueDsql = string.Format(@"SELECT *,  CASE WHEN  DetailSign='1' THEN 0
	                                             WHEN NewTotal1 is NULL AND  DetailSign='0' THEN SaleTotal
                                                ELSE SaleTotal-NewTotal1    END  Total,
                                                CASE WHEN  DetailSign='1' THEN 0
                                                ELSE NewTotal1    END  NewTotal,
                                                DetailSign 
                                                 FROM (SELECT DISTINCT s.Date billDate,bi.NUMBER BillCode,s.ptypeid,
                                                p.FullName,p.UserCode,p.Type,p.Standard,
                                                ABS(s.Qty) SaleQty,s.Price SalePrice,ABS(s.Qty)*s.DiscountPrice SaleTotal,b.typeid,u.UnitName,s.DiscountPrice ,
                                                s.Comment,DetailSign,
                                                CASE b.preprice
                                                    WHEN 0 THEN u.TradePrice1*ABS(s.Qty)
                                                    WHEN 1 THEN u.TradePrice1*ABS(s.Qty)
                                                    WHEN 2 THEN  u.TradePrice1*ABS(s.Qty)
                                                    WHEN 3 THEN  u.TradePrice2*ABS(s.Qty)
                                                    WHEN 4 THEN  u.TradePrice3*ABS(s.Qty)
                                                    WHEN 5 THEN  u.TradePrice4*ABS(s.Qty)
                                                    WHEN 6 THEN  u.TradePrice5*ABS(s.Qty)
                                                    WHEN 7 THEN  u.RetailPrice*ABS(s.Qty)
                                                    WHEN 8 THEN  u.TradePrice5*ABS(s.Qty)
                                                    WHEN 9 THEN  u.TradePrice6*ABS(s.Qty)
                                                    WHEN 10 THEN  u.TradePrice7*ABS(s.Qty)
                                                    WHEN 11 THEN  u.TradePrice8*ABS(s.Qty)
                                                    WHEN 12 THEN  u.TradePrice9*ABS(s.Qty)
                                                    WHEN 13 THEN  u.TradePrice10*ABS(s.Qty)
                                                    WHEN 14 THEN  u.TradePrice11*ABS(s.Qty)
                                                    WHEN 15 THEN  u.TradePrice12*ABS(s.Qty)   
                                                    WHEN 16 THEN  u.TradePrice13*ABS(s.Qty)
                                                    WHEN 17 THEN  u.TradePrice14*ABS(s.Qty)    
                                                    WHEN 18 THEN  u.TradePrice15*ABS(s.Qty)
                                                    ELSE 0 End  AS NewTotal1
                                                FROM  ptype p,btype b,Dlyndx bi,DlySale s
                                                LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                                WHERE bi.Vchcode=s.Vchcode AND bi.Vchtype='11'
                                                AND bi.btypeId=b.typeid AND s.ptypeid=p.typeId 
                                                and bi.Vchcode='{0}' )A  ORDER BY SaleQty DESC ", billid);
                }
                else
                {
                    // In single-price mode, the price code again comes from the first
                    // comma-separated part of SaleReportPriceType.
                    strNewQueDsql = "SELECT TypeValues FROM dbo.Belrator_Sysdata WHERE TypeName='SaleReportPriceType' ";

                    dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
                    string strsttfangshi = string.Empty;
                    if (dtSetttings.Rows.Count > 0)
                    {
                        strsttfangshi = dtSetttings.Rows[0]["TypeValues"].ToString().Split(',')[0];

                        // Here the aliases are reversed: b is Dlyndx and w is btype. So b.NUMBER,
                        // b.summary and b.btypeid come from the bill header. The price code is
                        // inserted without quotes into the CASE, and the code-to-price mapping
                        // matches the paged report.
                        strNewQueDsql = string.Format(@"SELECT *,CASE WHEN  DetailSign='1' THEN 0
	                                             WHEN NewTotal1 is NULL AND  DetailSign='0' THEN SaleTotal
                                                ELSE SaleTotal-NewTotal1    END  Total,
                                                 CASE WHEN  DetailSign='1' THEN 0
                                                ELSE NewTotal1    END  NewTotal
                                                 FROM (SELECT DISTINCT s.Date billDate,b.NUMBER BillCode,s.ptypeid,
                                                p.FullName,p.UserCode,p.Type,p.Standard,
                                                    ABS(s.Qty) SaleQty,s.Price SalePrice,ABS(s.Qty)*s.DiscountPrice SaleTotal,b.btypeid,u.UnitName,s.DiscountPrice ,
                                                    b.summary Comment,DetailSign,
                                                    CASE {0}
                                                        WHEN '00001' THEN u.TradePrice1*ABS(s.Qty)
                                                        WHEN '00002' THEN  u.TradePrice2*ABS(s.Qty)
                                                        WHEN '00003' THEN  u.TradePrice3*ABS(s.Qty)
                                                        WHEN '00004' THEN  u.TradePrice4*ABS(s.Qty)
                                                        WHEN '00005' THEN  u.TradePrice5*ABS(s.Qty)
                                                        WHEN '88881' THEN  u.MinSalePrice*ABS(s.Qty)
                                                        WHEN '88888' THEN  u.RetailPrice*ABS(s.Qty)
                                                        ELSE 0 End  AS NewTotal1 
                                                    FROM  ptype p,btype w,Dlyndx b,DlySale s
                                                    LEFT JOIN T_Jxc_PtypeUnit u ON s.unit=u.nUnit  AND u.PtypeId=s.PtypeId
                                                    WHERE b.Vchcode=s.Vchcode AND b.Vchtype='11'
                                                    AND b.btypeId=w.typeid AND s.ptypeid=p.typeId   and b.Vchcode='{1}' )A  ORDER BY SaleQty DESC  ", strsttfangshi, billid);
                    }
                }
                // Executes the chosen detail query, or reruns the settings query when no price
                // type was found, and returns its first table.
                dtSetttings = SQLDBManger.getDbHelper(DbName).Query(strNewQueDsql).Tables[0];
            }

            return dtSetttings;
        }

        /// <summary>
        /// 报表检查
        /// </summary>
        /// <param name="billid"></param>
        public override bool IsCheckReport(string billid, string DbName)
        {
            // One batch updates the bill's row to state '1' if it exists, otherwise inserts it.
            // The insert lists two values and relies on the identity Num being skipped, so they
            // fill BillNumberId and state. This method does not create the table;
            // GetSaleReportPriceList does that when it is absent.
            billid = SqlText(billid);
            string strNewQueDsql = @"if exists (select 1 from Belrator_IsCheckReport where BillNumberId='" + billid + "') update Belrator_IsCheckReport set state='1' where BillNumberId='" + billid + "' else insert into Belrator_IsCheckReport values ('" + billid + "','1')";

            // The result is true only when ExcueNoQuery reports a positive number; zero or a
            // negative value gives false.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strNewQueDsql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }
    }
}
