/*
 * Builds SQL Server report queries over the ATypecw, BType, PType and sale/ledger tables and
 * returns each result as a DataTable. Each method first passes the permission flags by ref to
 * getUserPower and escapes its string inputs with EscapeSql. It then splices the inputs into a SQL
 * string and runs it through SQLDBManger.getDbHelper(DbName).sql_table. A flag equal to "1" leaves
 * its table unrestricted; any other value adds a join to a Belrator_*Right table filtered on
 * Etypeid equal to the user. IDs form a prefix tree: reports list the children of a given ID by
 * ParID, and roll descendants up with SubString to length len(parent)+j.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;


namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {

        /// <summary>
        /// 首页经营数据接口
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {

            // Every flag goes by ref, so getUserPower can replace the caller's ANum (a parameter
            // here) and the class-level PNum, BNum, KNum, SNum and ENum before ANum is tested
            // below.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // UserID and ATypeID_ are spliced into quoted SQL literals below, so both are escaped;
            // SortID is only compared, never spliced.
            UserID = EscapeSql(UserID);
            ATypeID_ = EscapeSql(ATypeID_);

            DataTable dt = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string strOrder = "";
            // SortID "3" orders by Total descending and "4" ascending; null or any other value
            // leaves strOrder empty, so the database's own row order is returned.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    // Total is built as varchar text below, so it is cast back to a number here;
                    // as text, '900.00' would sort after '1000.00'.
                    strOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }

            }

            string strSqlAFrom = "";
            string strSqlAWhere = "";
            if (UserID == "00001")
            {
                strSqlAFrom = " ATypecw A  ";
                strSqlAWhere = "";
            }

            // ANum "1" reads ATypecw directly. Otherwise the rights table is left-joined, and its
            // GROUP BY collapses exact duplicate Etypeid/RightID/RState rows. The Etypeid test in
            // strSqlAWhere then keeps only accounts with a rights row for this user. It starts
            // with " and" because it follows the fixed where conditions.
            if (ANum == "1")
            {
                strSqlAFrom = " ATypecw A  ";
                strSqlAWhere = "";
            }
            else
            {
                strSqlAFrom = " ATypecw A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on a.typeid=wa.RightID ";
                strSqlAWhere = " and wa.Etypeid='" + UserID + "'  ";
            }


            // The SetMeeting value in Belrator_Sysdata decides which TypeID prefixes are listed;
            // only the first row's first column is read.
            string sql = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable dtvalue = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            // With no SetMeeting row, Total comes from LendTTL. With a row, every branch takes
            // Total from DebitTTL.
            if (dtvalue.Rows.Count > 0)
            {
                // An empty value and "07会计准则" both filter on the 0000100001/2/3 prefixes, "商品流通企业"
                // uses 4 and 3, "工业企业" uses 3, 4 and 5, and any other value uses 1 and 2.
                if (dtvalue.Rows[0][0].ToString() == "")
                {
                    #region
                    sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    // Total comes out as DebitTTL rounded to decimal(18,2) and returned as
                    // varchar(20) text; for example, 1234.5 becomes '1234.50'.
                    sb.Append("  CASE WHEN Cast(A.DebitTTL as int)=A.DebitTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    // Rows are the direct children of ATypeID_ plus ATypeID_ itself only when it
                    // is a leaf (sonnum '0'), so asking for a leaf still returns one row. Deleted
                    // accounts are excluded, and strOrder applies to the outer select over ff.
                    sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
                    #endregion
                }
                else if (dtvalue.Rows[0][0].ToString() == "商品流通企业")
                {
                    #region
                    sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    sb.Append("  CASE WHEN Cast(A.DebitTTL as int)=A.DebitTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (A.TypeID like '0000100004%'   Or A.TypeID like '0000100003%')  and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
                    #endregion
                }
                else if (dtvalue.Rows[0][0].ToString() == "07会计准则")
                {
                    sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    sb.Append("  CASE WHEN Cast(A.DebitTTL as int)=A.DebitTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')  and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
                }
                else if (dtvalue.Rows[0][0].ToString() =="工业企业")
                {
                    sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    sb.Append("  CASE WHEN Cast(A.DebitTTL as int)=A.LendTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%' or  TYPEID LIKE'0000100005%' )   and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
                }
                else
                {
                    #region 其他制度
                    sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                    sb.Append("  CASE WHEN Cast(A.DebitTTL as int)=A.LendTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                    sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )   and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
                    #endregion
                }

                
            }
            else
            {
                sb.Append("select * from ( Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
                sb.Append("  CASE WHEN Cast(A.LendTTL as int)=A.LendTTL THEN Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(A.LendTTL as decimal(18,2)) as varchar(20)) END as Total   ");
                sb.Append(" From " + strSqlAFrom + " where A.Deleted='0' and (A.TypeID like '0000100001%'  Or A.TypeID like '0000100002%'  Or A.TypeID like '0000100003%')  and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'))" + strSqlAWhere + "   )ff  " + strOrder + "");
            }

            // sql_table is handed the empty dt, and its return value is the method's result.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
         
        
        /// <summary>
        /// 经营管理中经营数据统计中销售统计报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate,
            string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_,
            string UserId, string PNum, string BNum, string ENum)
        {

            // PNum, BNum and ENum are parameters here and go by ref, so getUserPower may overwrite
            // the caller's values before they are tested.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every ID and both dates end up inside quoted literals and LIKE patterns, so each is
            // escaped first.
            UserId = EscapeSql(UserId);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);

            DataTable dt = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string ptypeFrom = string.Empty;
            // PNum "1" joins all products; otherwise the inner join to Belrator_PRight keeps only
            // products with a rights row for this user.
            if (PNum == "1")
            {
                ptypeFrom += " ,PType P ";
            }
            else
            {
                ptypeFrom = ptypeFrom + " ,PType P inner join Belrator_PRight W on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
            }
            // BNum not "1" comma-joins the BType rights table with BType left-joined on this
            // user's rows. The BT.TypeID=A.BTypeID condition in the where clause then drops rights
            // rows that found no BType.
            if (BNum == "1")
            {
                ptypeFrom += ",BType BT ";
            }
            else
            {
                ptypeFrom = ptypeFrom
                    + " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
            }

            // BillDate is an empty string constant even though rows are grouped by A.Date. Type
            // maps VchType '11' to '销售' and every other accepted type ('45', '26') to '退货'.
            sb.Append("  Select '' BillDate,BT.TypeID AS BTypeID_,BT.UserCode as BTypeCode,BT.FullName as BTypeName,  ");
            sb.Append(" P.TypeID AS PTypeID_,P.UserCode as PTypeCode,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,  ");
            // Qty and Total negate the stored line values before summing. Price is the sum of
            // DiscountPrice over the grouped lines; for example, two lines at 10 and 12 give 22.
            sb.Append(" Case A.VchType When '11' Then '销售' Else '退货' End as Type, P.Unit1 as Unit ,  sum(Cast(-B.Qty  as decimal(18,2))) Qty,   sum(Cast(B.DiscountPrice as decimal(18,2))) Price,sum(Cast(-B.DiscountTotal  as decimal(18,2))) as Total   ");
            // Only vouchers of type 11, 45 or 26 with RedWord 'F' and Draft '2' count. The date
            // bounds are inclusive string comparisons on A.Date.
            sb.Append(" From DlyNdx A,DlySale B" + ptypeFrom + " Where (A.VchType='11' Or A.VchType='45' Or A.VchType='26') and A.RedWord='F' and A.Draft='2'  ");
            sb.Append(" and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   and   BT.TypeID=A.BTypeID   and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "'   ");
            // Each ID filter is a prefix LIKE, so an empty ID matches everything and a parent ID
            // also matches its descendants; PTypeID_ '00001' matches '0000100003'.
            sb.Append(" and P.TypeID LIKE '" + PTypeID_ + "%' and BT.TypeID  Like '" + BTypeID_ + "%'   And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'   ");
            // Grouping includes VchType and A.Date, giving one row per BType, product, voucher
            // type and day, with the newest date first.
            sb.Append("   group by   BT.TypeID ,BT.UserCode ,BT.FullName ,p.Standard,p.Type, P.Unit1,P.TypeID ,P.UserCode ,P.FullName ,   A.VchType,A.Date   order by A.Date desc  ");

            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// 往来单位余额查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="CountNub"></param>
        /// <param name="UserId"></param>
        /// <param name="BNum"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum) 
        {
            // BNum is a parameter passed by ref, so getUserPower may replace it before the BNum
            // test below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            BTypeID_ = EscapeSql(BTypeID_);
            DataTable dt = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            string BTypeFrom = "";
            string BTypeWhere = "";

            // UserId "00000" or BNum "1" leaves BType unrestricted. BTypeWhere then ends in "
            // where ", so the subquery's " Deleted='0'" completes it.
            if (UserId == "00000")
            {
                BTypeFrom = " BType B ";
                BTypeWhere = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    BTypeFrom = " BType B ";
                    BTypeWhere = " where ";
                }
                else
                {
                    // Otherwise the outer BType is left-joined from this user's rights rows. The
                    // subquery adds the rights table with a trailing " and ", so its own
                    // conditions continue the same where clause.
                    BTypeFrom = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                    BTypeWhere = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
                }

            }

            // distinct collapses identical result rows, such as those produced when several
            // matching rights rows point at one BType.
            sb.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Each amount is rounded to decimal(18,2) and stays numeric rather than text.
            // preartotal and preaptotal come out as YRTotal and YPTotal.
            sb.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            sb.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            sb.Append("  From " + BTypeFrom + " Left Join (  ");
            // The subquery rolls every BType row up to its ancestor at length Len(BTypeID_)+j.
            // With BTypeID_ '00001' and j 5, each typeId is cut to 10 characters, so
            // '000010000200007' adds into '0000100002', which then joins to that child row.
            sb.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + BTypeWhere + " Deleted='0' and typeId Like '%'  ");
            sb.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Outer rows are the children of BTypeID_, or BTypeID_ itself when it is a leaf; a
            // BType with no matching sums keeps null amounts through the left join.
            sb.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        //  经营管理中经营数据统计中销售统计报表
        /// <summary>
        /// 经营数据统计中销售统计报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="DTypeID_"></param>
        /// <param name="ENum"></param>
        /// <param name="NotZreo"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, 
            string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, 
            string ENum, int NotZreo)
        {

            // PNum, BNum and ENum are parameters passed by ref, so the tests below see whatever
            // getUserPower leaves in them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            ETypeID = EscapeSql(ETypeID);
            BTypeID_ = EscapeSql(BTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            DataTable dt = new DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            string strSqlFrom = "";
            string strSqlWhere = "";
            string strSqlBTypeFrom = "";

            string strOrder = "";
            // "1"/"2" sort by Qty, "3"/"4" by Total and "5"/"6" by Price, with odd numbers
            // descending; anything else, including null, adds no order by. Each column is cast
            // back because it is built as varchar text.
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
                    strOrder = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string strSqlFomrBWhere = "";

            string strSqlPFrom = "";
            // UserId "00000" skips every rights join. strSqlPFrom always ends in "where" or "and"
            // because the fixed sale conditions follow it directly.
            if (UserId == "00000")
            {
                strSqlBTypeFrom = " BType BT ";
                strSqlPFrom = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strSqlBTypeFrom = " BType BT ";
                }
                else
                {
                    // The user filter for this rights join lives in strSqlFomrBWhere, which is
                    // appended to the outer where clause, so only BType rows with a rights row for
                    // this user remain.
                    strSqlBTypeFrom = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    strSqlFomrBWhere = "  and w.Etypeid='" + UserId + "' ";
                }
                // When products are restricted and BType is not, only the product rights table
                // joins. When both are restricted, the BType rights table is also tied to each
                // sale line's bTypeID, so a line counts only if the user holds rights on both its
                // product and its BType.
                if (PNum == "1")
                {
                    strSqlPFrom = " PType P Where";
                }
                else if (BNum == "1")
                {
                    strSqlPFrom = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strSqlPFrom = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }


                // ENum other than "1" joins the employee rights table on the voucher's EtypeId and
                // limits it to this user through strSqlWhere.
                if (ENum == "1")
                {
                    strSqlFrom = "  ";
                }
                else
                {
                    strSqlFrom = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    strSqlWhere = " and WE.Etypeid='" + UserId + "' ";
                }

            }

            sb.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            sb.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // IsNull turns BType rows without sales into zeros, and each figure comes back as
            // decimal(18,2) text.
            sb.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            sb.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            sb.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            sb.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            sb.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");

            // The subquery sums sale lines per bTypeID prefix of length len(BTypeID_)+j, the same
            // roll-up as the balance report, so a child row receives the totals of all its
            // descendants.
            sb.Append("   From " + strSqlBTypeFrom + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty) on the raw quantities; for example, 300 over 6 gives
            // 50. It falls back to 0 when the summed quantity is 0, which avoids division by zero.
            // Qty, Total and MTotal are negated, with MTotal being discount total minus cost
            // total.
            sb.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only vouchers of type 11 or 45 with Draft '2' and RedOld 'F' are summed, and lines
            // with zero quantity are dropped before grouping.
            sb.Append("  From DlyNdx A  " + strSqlFrom + ",DlySale B," + strSqlPFrom + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + strSqlWhere + "");
            sb.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            // The join repeats the B.Qty<>0 test on the aggregated quantity, so a BType whose
            // lines net to zero keeps its row but shows zeros.
            sb.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")  and B.Qty<>0     ");

            // strSqlFomrBWhere sits before strOrder, so the user filter stays in the where clause
            // ahead of the order by.
            sb.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + strSqlFomrBWhere + strOrder + "");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 资金流水统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="UserID"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {           

            // All flags here are class-level members; only ANum is tested afterwards.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserID = EscapeSql(UserID);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            ATypeID_ = EscapeSql(ATypeID_);

            

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            string strSqlAFrom = "";
            string strSqlcwFrom = "";
            if (UserID == "00001")
            {
                strSqlAFrom = "    ";
                strSqlcwFrom = "";
            }

            // ANum "1" adds nothing. Otherwise the grouped rights table joins on the account, and
            // strSqlcwFrom, starting with " and", keeps only lines whose account has a rights row
            // for this user.
            if (ANum == "1")
            {
                strSqlAFrom = "    ";
                strSqlcwFrom = "";
            }
            else
            {
                // The fragment references ATypecw.typeid, so it is placed directly after the
                // atypecw join.
                strSqlAFrom = " left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on ATypecw.typeid=wa.RightID ";
                strSqlcwFrom = " and wa.Etypeid='" + UserID + "'  ";
            }

            strSql.Append(" SELECT ndx.Vchcode ,ndx.OriginVchcode AS OriginVchcodeID, ");
            strSql.Append(" ndx.VchType AS BillTypeID,ISNULL(VT.name,'') AS BillTypeName, ");
            strSql.Append(" ndx.Date,ndx.summary AS Comment,atypeid AtypeID, ");
            strSql.Append("  dbo.atypecw.FullName AfullName, ");
            strSql.Append(" ndx.InputNo AS EtypeID,Employee.FullName EfullName, checke AS 审核人ID,accounte AS 记账人ID, ");

            // Total negates the line total, Increase and Reduce expose debittotal and lendtotal,
            // and Balance is the constant '0'.
            strSql.Append(" -Dly.total AS Total,debittotal Increase,lendtotal Reduce, dbo.Dlyndx.NUMBER  , ");
         
            strSql.Append(" Dly.comment ,dly.btypeid BTypeid,Btype.FullName BfullName, '0' Balance ");
            strSql.Append(" FROM T_CW_Dly Dly ");
            strSql.Append(" LEFT  JOIN dbo.atypecw ON dbo.atypecw.typeId=Dly.atypeid " + strSqlAFrom + " ");
            strSql.Append(" LEFT JOIN dbo.Dlyndx ON dbo.Dlyndx.Vchcode=dly.vchcode ");
            strSql.Append(" LEFT JOIN dbo.Btype ON btype.typeId=Dly.btypeid ");

            // T_CW_Dlyndx is comma-joined and linked to the lines by Dly.vchcode=ndx.Vchcode in
            // the where clause; Dlyndx is joined separately only to supply NUMBER.
            strSql.Append(" ,T_CW_Dlyndx ndx ");
            strSql.Append(" LEFT JOIN Vchtype VT ON ndx.VchType=VT.vchtype AND VT.vchtype<>'0'");
            strSql.Append(" LEFT JOIN dbo.Employee ON dbo.Employee.typeId=InputNo");
            // WHERE 1=1 lets the optional rights fragment begin with " and".
            strSql.Append(" WHERE 1=1  " + strSqlcwFrom + "");
            strSql.Append(" AND Dly.vchcode=ndx.Vchcode");
            // Headers must have redword and RedOld 'F', draft '2' and a non-empty accounte, and
            // the date bounds are inclusive string comparisons.
            strSql.Append(" AND ndx.redword='F' ");
            strSql.Append(" AND ndx.RedOld='F'");
            strSql.Append(" AND ndx.Date>='" + BeginDate + "' AND ndx.Date<='" + EndDate + "' ");
            strSql.Append(" AND ndx.accounte<>''  ");
            strSql.Append(" AND ndx.draft='2'");
            // Only lines posted to exactly ATypeID_ are listed, without its sub-accounts, unlike
            // the prefix filters in the other reports.
            strSql.Append(" AND atypeid ='" + ATypeID_ + "' ");

            System.Data.DataTable dt = new System.Data.DataTable();


            // sql_table fills the new DataTable, and its return value is passed back as the
            // result.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

    }
}
