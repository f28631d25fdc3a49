using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:Belrator_DealersNotice（经销商公告，网页端 DealerEdition 发布）
	/// </summary>
	public class Belrator_DealersNotice
	{
		/// <summary>
		/// 手机端读取的经销商公告：有效期（BEGINDATE～ENDDATE）与查询期间相交的公告，新的在前。
		/// 公告不分接收人，LoginID_ 为手机端的登录号。
		/// </summary>
		public DataTable GetDealersNotice(string LoginID_, string BeginDate, string EndDate, string DbName)
		{
			string sql = "SELECT NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE "
				+ "WHERE CONVERT(varchar(10), BEGINDATE, 120)<=@EndDate AND CONVERT(varchar(10), ENDDATE, 120)>=@BeginDate ORDER BY NUM DESC";
			return SQLDBManger.getDbHelper(DbName).Query(sql, new SqlParameter("@BeginDate", (object)BeginDate ?? DBNull.Value),
				new SqlParameter("@EndDate", (object)EndDate ?? DBNull.Value)).Tables[0];
		}
	}
}
