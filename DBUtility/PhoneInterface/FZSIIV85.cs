/*
 * Builds and runs a SQL report over two TypeID prefixes in Atype, giving each leaf account's ttl00
 * plus total as text with two decimals, optionally limited by the user's rights and sorted by
 * SortID.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    class FZSIIV85:FZSIIV30
    {
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // getUserPower fills the power values by ref, so the caller's ANum is replaced before
            // it is tested below.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);


            StringBuilder sb = new StringBuilder();
            String orderBy = "";
            // SortID "3" sorts totals descending and "4" ascending; any other value, or null, adds
            // no order by.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    orderBy = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderBy = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string asss = "";
            string bsss = "";
            // User "00000" and users whose ANum is "1" get no rights filter; others only see
            // accounts with a Belrator_ARight row whose Etypeid is their UserID.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    asss = "    ";
                }
                else
                {
                    asss = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    bsss = " and wa.Etypeid='" + EscapeSql(UserID) + "'  ";
                }
            }
            sb.Append(@"  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            sb.Append(@"CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            sb.Append(@"THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            sb.Append(@"ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            sb.Append(@"END as Total From Atype A  " + asss + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " + bsss);           
            sb.Append(@"Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + orderBy);
            DataTable dt2 = new DataTable();

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt2);
        }

        private static string EscapeSql(string value)
        {
            // Doubling single quotes keeps the value inside the quoted SQL literal; null passes
            // through.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
