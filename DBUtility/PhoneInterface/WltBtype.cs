/*
 * Read-only queries that return DataSets of dealer rights, system settings, users, units and
 * contact tables from the company database chosen by name through SQLDBManger.getDbHelper. Some
 * methods return whole tables; others keep only rows whose xiwamaxtime text compares greater than
 * a caller-supplied bound, with single quotes doubled by SqlText before the value is placed in the
 * SQL.
 */
using System;
using DBUtility.PhoneInterface;
using System.Data;
using System.Data.SqlClient;
using System.Text;  
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 企业类型
	/// </summary>
	public class WltBtype
	{
 
			/// <summary>
			/// 获取公司数据库的供应者（客户公司）
			/// </summary>
			/// <param name="DbName">地址</param>
			/// <param name="typeid">代表SRight</param>
		public DataSet Belrator_DealersSRightDealers(string DbName,string typeid )
		{
			string  strxiwa="";
			StringBuilder strSql=new StringBuilder();
			// With strxiwa empty, every row of Belrator_DealersSRight is returned.
			strSql.Append("select * FROM Belrator_DealersSRight where 1=1 "+strxiwa);
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}
			/// <summary>
			/// 获取公司数据库的供应者（客户公司）
			/// </summary>
			/// <param name="DbName">地址</param>
			/// <param name="typeid">代表SRight</param>
		public DataSet BelratorDealersARightDealers(string DbName,string typeid)
		{
			string  strxiwa="";
			StringBuilder strSql=new StringBuilder();
			// Returns each distinct combination of the four columns across the whole table.
			strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_DealersARight where 1=1 "+strxiwa);
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}
		/// <summary>
		/// 获取批发档口数据：客户公司
		/// </summary>
		/// <param name="DbName">地址</param>
		/// <param name="typeid">显示为1</param>
		public DataSet BelratorDealersPRightGetCYList(string DbName,string typeid)
		{
			string  strxiwa="";
			StringBuilder strSql=new StringBuilder();
			// Same shape as the A-right query, read from the P-right table.
			strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime FROM Belrator_DealersPRight where 1=1 "+strxiwa);
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获得商家数据列表
		/// </summary>
		/// <param name="Dbname">地址</param>
		public DataSet GetBelrator_DealersSysdataListDealers(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// SysValues is renamed SysValue in the result, and every row of the table is returned.
			strSql.Append(" Select SysID,TypeClass,SysValues SysValue,ValueType, TypeName,FullName,TypeValues,Comment,xiwamaxtime  From Belrator_DealersSysdata    ");
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}
		/// <summary>
		/// 获得客户公司权限
		/// </summary>
		/// <param name="Dbname">地址</param>
		public DataSet BelratorDealersUserlimitGetCYList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// The comparison is a strict greater-than on xiwamaxtime, so rows stamped exactly at
			// the bound are left out.
			strSql.Append("Select * From  Belrator_DealersUserlimit where  xiwamaxtime>'"+SqlText(strWhere)+"'");
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获取本公司数据库服务器信息数据：本公司
		/// </summary>
		/// <param name="DbName">地址</param>
		public DataSet GetBelratorSysdataCYList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Same column list and SysValue alias as the dealer settings query, read from this
			// company's Belrator_Sysdata.
			strSql.Append(" Select SysID,TypeClass,SysValues SysValue,ValueType, TypeName,FullName,TypeValues,Comment,xiwamaxtime  From Belrator_Sysdata    ");
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获得操作员
		/// </summary>
		/// <param name="Dbname">地址</param>
		public DataSet GebelratorusertCYList(string DbName,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Rows with SysType '8' are left out, and SysType is returned under the name SysID.
			strSql.Append(" Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime    From Belrator_User Where     SysType<>'8' ");
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		/// <summary>
		/// 获取Belrator_Units表中的NUM,UNITID_,USERCODE,FULLNAME,COMMENT,XIWAMAXTIME   
		/// </summary>
		public DataSet GetBelratorUnitsCYList(string DbName, string strWhere)
		{ 
			StringBuilder strSql=new StringBuilder();
			strSql.Append(" Select  NUM,UNITID_,USERCODE,FULLNAME,COMMENT,XIWAMAXTIME FROM Belrator_Units WHERE   xiwamaxtime>'"+SqlText(strWhere)+"'  ");
			return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
		}

		
		/// <summary>
		/// 创建　取表belrator_btypelode　的品种列表
		/// </summary>
		/// <param name="DbName">数据库名称</param>
		/// <param name="xiwamaxtime">时间条件</param>
		/// <returns></returns>
		public DataSet GetAllCYLodeList(string DbName,string xiwamaxtime)
		{

			string Timers="";
			// xiwamaxtime must not be null, since Trim is called on it; an empty or all-blank
			// value adds no filter and every row is returned.
			if (xiwamaxtime.Trim()!="")
			{
				Timers=" and xiwamaxtime>'"+SqlText(xiwamaxtime)+"' ";
			}

			string sql=" select Num,UserCode,FullName,Comment,ETypeId,Date,xiwamaxtime from belrator_btypelode where 1=1 "+Timers;
			return SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
		 
		}

			/// <summary>
			///  创建　取表BelratorBtypeCusLode　客户联系人表
			/// </summary>
			/// <param name="DbName">数据库名称</param> 
			public DataSet GetAllCYCusLodeList(string DbName,string xiwamaxtime)
			{
				string Timers="";
				// Same rule as the lode list: a blank bound returns all contacts, otherwise only
				// rows changed after it.
				if (xiwamaxtime.Trim()!="")
				{
					Timers=" and xiwamaxtime>'"+SqlText(xiwamaxtime)+"' ";
				}

			string sql=" select Num,Btypeid,Lodeid,MonSignNum,loginid, xiwamaxtime,Deleted from Belrator_BtypeCusLode where 1=1 "+Timers;
			return SQLDBManger.getDbHelper(DbName).Query(sql.ToString());
			}

			/// <summary>
			///  创建　Belrator_BRight　取与当前登录经历相关的公司代表
			/// </summary>
			/// <param name="DbName">数据库名称</param>
			/// <param name="typeid">１：删除;0:未删除</param>
			public DataSet GetwltbrightCYList(string DbName,string typeid)
			{
				string  strxiwa="";
				StringBuilder strSql=new StringBuilder();
				// Returns each distinct right combination in the whole table.
				strSql.Append("select distinct Etypeid,RightID,RState,xiwamaxtime  FROM Belrator_BRight  where 1=1 "+strxiwa);
				return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString());
			}

		/// <summary>
		/// Same quote doubling as the helper in UpdateWltDatabase; null passes through as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

	}
}
