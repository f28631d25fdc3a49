/*
 * Builds SQL Server statements as text and runs each one through the helper that
 * DBManager.SQLDBManger.getDbHelper returns for the named database. One method copies the products
 * on a customer's TalkPriceBill lines into HttpPromoPtype under a bill number. A middle group
 * reads and edits Belrator_DealersData rows, purchase rows in belrator_DealersImieInfo keyed by
 * RegisterUniqueID, and per-user rows in belrator_DealersRegisterUser. The last group lists
 * uploaded images by customer, employee, image type or date, and builds per-period image groups in
 * a throwaway table. Nearly every dealer query is scoped by Virtual: a non-empty name matches
 * exactly, and an empty or null name matches rows whose Virtual is null or blank.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA:BaseWEBEditionName
    {

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(object value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal without
            // ending it; for example it's becomes it''s. Values that are not strings, such as
            // model properties, are first turned into text by Convert.ToString.
            string text = Convert.ToString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        #region 执行收货

        /// <summary>
        /// 执行收货--因登陆账套名暂时不知道所以加的DBName
        /// </summary>
        /// <param name="staDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="btypeid">客户id</param>
        /// <param name="billNid">单号</param>
        /// <param name="DBName">登陆账套名</param>
        /// <returns></returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // The date filter goes on the bill header dn. With style 20 and varchar(10), convert
            // keeps the yyyy-mm-dd part, so the bounds are compared as text and must be passed in
            // that same form to order correctly.
            string condation = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                condation += " and  convert(varchar(10),dn.billdate,20)>='" + SafeSql(staDate) + "' ";
            }
            // The end date is required: without it the method returns false before touching the
            // database. A missing start date only drops the lower bound.
            if (!string.IsNullOrEmpty(endDate))
            {
                condation += " and  convert(varchar(10),dn.billdate,20)<='" + SafeSql(endDate) + "' ";
            }
            else
            {
                return false;
            }

            // Picks each distinct product, grouped on PType fields, from TalkPriceBill lines of
            // this customer's TalkPriceIndex bills in the range. It inserts one HttpPromoPtype row
            // per product, with BillNumberID set to billNid and Price and qty set to '0'. A
            // product is left out when it already sits on a non-deleted Belrator_HttpBillindex
            // bill of the same customer arriving on or after staDate, so repeating the call adds
            // only new products. Placeholders are {0} bill number, {1} date filter, {2} start date
            // and {3} customer id.
            string sqlstr = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                            select p.PtypeId TypeID_,p.FullName,p.UserCode,p.comment,'{0}','0','0'     from ( 
                                            select wp.typeId PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment    from TalkPriceIndex dn,TalkPriceBill bd,
                                            PType wp,btype b where dn.BillID=bd.BillID    AND b.Rec=dn.BRec AND b.typeId='{3}'
                                            and wp.Rec=bd.PRec and b.Rec=dn.BRec  {1}
                                            group by wp.typeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment  )p 
                                            left join (Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment From Belrator_PTypeUnits 
                                            where IsDefault=1)unit on unit.PTypeID_ =p.PtypeId  where p.PtypeId   not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
				                            BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}' ) AND deleted=0 ) ", SafeSql(billNid), condation, SafeSql(staDate), SafeSql(btypeid));

            // Success means at least one row was inserted. When every product is already listed,
            // or none match, the insert affects zero rows and the result is false.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion


        #region 用户注册
        /// <summary>
        /// 判断服务器是否有dealnetdata表
        /// </summary>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            // Looks the name up in sysobjects, so any object of that name in the database counts.
            // The query returns a row only when such an object exists.
            string sql = "Select Name From sysobjects where name='Belrator_DealersData'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取是否注册
        /// </summary>
        /// <param name="VirualName"></param>
        /// <returns></returns>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // Turns the Virtual name into the WHERE condition. The same two-way rule, an exact
            // match or null/blank when no name is given, is repeated in each dealer method below
            // so each Virtual sees only its own rows.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                // Passing null and passing an empty string behave the same here: both select the
                // rows that have no Virtual.
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Returns at most one Belrator_DealersData row with its hardware, first-start,
            // registration window, user count, Type and IsStop columns. The table is empty when
            // the Virtual has no row.
            string sql = "select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取用户购买信息
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {

            // Uses the same Virtual rule as GetDealersData.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // Ordering by Num descending and keeping one row gives the purchase row with the
            // highest Num for this Virtual, with all columns.
            string sql = " select top 1 * from   belrator_DealersImieInfo where " + VirualName + "   ORDER by Num DESC   ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改注册信息
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="banben"></param>
        /// <param name="id"></param>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string VirualName = "";
            // The condition is wrapped in parentheses in the update below because its
            // null-or-blank form contains OR. Without them, the OR would let rows of any
            // RegisterUniqueID match.
            if (!string.IsNullOrEmpty(virtualname))
            {
                VirualName = " Virtual='" + SafeSql(virtualname) + "'";
            }
            else
            {
                VirualName = " Virtual is null or Virtual=''";
            }


            // Overwrites the editable purchase fields of the row whose RegisterUniqueID equals id.
            // Usercount and the other values are all written as quoted text.
            string sqlstr = " update belrator_DealersImieInfo set Cusercode='" + SafeSql(Cusercode) + "',Company='" + SafeSql(Company) + "',Sheng='" + SafeSql(Sheng) + "',Shi='" + SafeSql(Shi) + "',RegisterType='" + SafeSql(RegisterType) + "',Person='" + SafeSql(Person) + "', Tel='" + SafeSql(Tel) + "',Usercount='" + SafeSql(Usercount) + "',Payfor='" + SafeSql(Payfor) + "',banben='" + SafeSql(banben) + "' where RegisterUniqueID='" + SafeSql(id) + "' and (" + VirualName + ") ";
            // Only a negative result from ExcueNoQuery counts as failure, so an update that
            // matched no row still returns true. The stop and delete methods below instead need at
            // least one affected row.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取最新用户imie码为最新的行的停用标识
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string sVirualName = "";
            // As in UpdateDealersRegisterInfo, the null-or-blank form is placed inside parentheses
            // so its OR stays bound to the Virtual test and cannot bypass IsStop='1'.
            if (!string.IsNullOrEmpty(virtualname))
            {
                sVirualName = " Virtual='" + SafeSql(virtualname) + "'";
            }
            else
            {
                sVirualName = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the stopped row with the highest Num. The table is
            // empty when this Virtual has no stopped rows.
            string sqlstr = " select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + sVirualName + ") ORDER by Num DESC ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 判断如果Belrator_DealersImieInfo已有记录且未停用则不添加新行 
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder sb = new StringBuilder();
            bool returnbool = false;//判断这个imie已存在并未停用
            // Counts rows for this RegisterUniqueID that are still active (IsStop='0'). The check
            // is not filtered by Virtual, so an active row under any Virtual blocks the insert.
            string regstr = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + SafeSql(uniqueid) + "' and IsStop='0'  ";
            DataTable regdt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(regstr).Tables[0];
            // A count query yields one row, so this branch runs whenever the query itself
            // succeeds.
            if (regdt.Rows.Count > 0)
            {
                // An active row already exists, so nothing is written and the result is true.
                // Registering the same id again therefore adds no duplicate.
                if (int.Parse(regdt.Rows[0][0].ToString()) > 0)
                {
                    returnbool = true;
                }
                else
                {
                    // Otherwise a new active row is added, with type stored as RegisterType and
                    // pcid as PCHardWareInfo. The insert does not set Virtual.
                    sb.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + SafeSql(type) + "','" + SafeSql(uniqueid) + "','" + SafeSql(pcid) + "','" + SafeSql(Cusercode) + "','" + SafeSql(Company) + "','" + SafeSql(Sheng) + "','" + SafeSql(Shi) + "','" + SafeSql(Person) + "','" + SafeSql(Tel) + "','" + SafeSql(Usercount) + "','" + SafeSql(PayFor) + "','" + SafeSql(banben) + "','0')");
                    //是否执行成功
                    returnbool = (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sb.ToString()) > 0 ? true : false);
                }
            }
            // True means the id is active after the call, either because it already was or because
            // the insert affected a row. False comes only from an insert that affected no row.
            return returnbool;
        }

        /// <summary>
        /// 获取用户注册有效期
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            string VirualData = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualData = " Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                VirualData = " (Virtual is null or Virtual='') ";
            }
            // Unlike GetDealersData, this query has no top 1, so every matching row comes back
            // with its RegisterEndTime and IsStop.
            string sqlstr = "select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualData;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 更新注册服务器的数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            // The condition starts with and so it can follow the hardware test in the WHERE clause
            // directly.
            string storestr = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                storestr = " and Virtual='" + SafeSql(virualname) + "' ";
            }
            else
            {
                storestr = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder strSql = new StringBuilder();
            // Each of the six columns is always written. A null model value sets the column to SQL
            // null rather than leaving it unchanged, so the caller must fill every field it wants
            // to keep.
            strSql.Append("update Belrator_DealersData set ");

            if (model.RegisterTime != null)
                strSql.Append("RegisterTime='" + SafeSql(model.RegisterTime) + "',");
            else
                strSql.Append("RegisterTime= null ,");

            if (model.RegisterEndTime != null)
                strSql.Append("RegisterEndTime='" + SafeSql(model.RegisterEndTime) + "',");
            else
                strSql.Append("RegisterEndTime= null ,");

            if (model.RegisterUsercount != null)
                strSql.Append("RegisterUsercount='" + SafeSql(model.RegisterUsercount) + "',");
            else
                strSql.Append("RegisterUsercount= null ,");

            if (model.RegisterHardWareInfo != null)
                strSql.Append("RegisterHardWareInfo='" + SafeSql(model.RegisterHardWareInfo) + "',");
            else
                strSql.Append("RegisterHardWareInfo= null ,");
            if (model.Type != null)
                strSql.Append("Type='" + SafeSql(model.Type) + "',");
            else
                strSql.Append("Type= null ,");
            if (model.IsStop != null)
                strSql.Append("IsStop='" + SafeSql(model.IsStop) + "',");
            else
                strSql.Append("IsStop= null ,");
            //去除最后一个,
            int n = strSql.ToString().LastIndexOf(",");
            // Every branch above ends with a comma, so the last comma is always the one after
            // IsStop. Removing it turns ...IsStop='0', into ...IsStop='0' before the WHERE clause;
            // commas inside values come earlier and are left alone.
            strSql.Remove(n, 1);
            // Only rows whose PCHardWareInfo equals model.Pchardware within the Virtual are
            // updated.
            strSql.Append(" where pchardwareinfo='" + SafeSql(model.Pchardware) + "'  " + storestr);
            // True only when at least one row changed; a hardware id with no row gives false.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取注册用户数
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override Int32 GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                virtualstr = " and  Virtual='" + SafeSql(VirualName) + "'";
            }
            else
            {
                virtualstr = " and (Virtual is null or Virtual='')";
            }
            // Counts user rows whose deleted flag is anything but '1', null included, for this
            // Virtual.
            string sqlstr = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + virtualstr + " ;";
            // The single count cell is read as text and parsed to Int32.
            return int.Parse(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 将购买信息修改为已停用
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            //存储区别判断
            string storestr = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                storestr = " and  Virtual='" + SafeSql(VirualName) + "'";
            }
            else
            {
                storestr = " and (Virtual is null or Virtual='')";
            }
            // Stops the purchase rows of this RegisterUniqueID in the Virtual by setting
            // IsStop='1' instead of deleting them, so GetDealerstRegisterIstop can still find them
            // afterwards.
            string sqlstr = " UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + SafeSql(uniqueid) + "' " + storestr + "  ";
            // True only when at least one row changed.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr.ToString()) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 将人员注册信息清空
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            string virtystr = "";
            if (!string.IsNullOrEmpty(VirualName))
            {
                virtystr = "   Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                virtystr = "  (Virtual is null or Virtual='') ";
            }
            // Removes every user registration row of the Virtual. When there are no rows to
            // delete, the result is false.
            string sqlstr = "delete from Belrator_DealersRegisterUser where " + virtystr + " ;  ";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sqlstr) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取用户注册信息
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="tel"></param>
        /// <param name="order"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {
            string condition = "";
            // Each non-empty filter is trimmed and added as a contains match (LIKE '%value%'), and
            // all given filters must hold together. Empty filters are skipped; with none given,
            // every user of the Virtual is returned.
            if (!string.IsNullOrEmpty(name))
            {
                condition = condition + " and  UserName like '%" + SafeSql(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                condition = condition + " and  PhoneType like '%" + SafeSql(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                condition = condition + " and  PhoneTel like '%" + SafeSql(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                condition = condition + " and  Imie like '%" + SafeSql(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + SafeSql(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }
            // The Virtual test follows 1=1 and, and the contains filters come after it, each with
            // its own leading and. The deleted1 column is a label: rows with deleted=0 get 离职 and
            // all others get 恢复, and the raw deleted value is returned beside it. Rows come in Num
            // order.
            string sqlstr = " select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from belrator_DealersRegisterUser where 1=1 and " + virualname + condition + "  order by num";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 修改的SQL
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // The Virtual test starts with and so it appends straight after the Guid
                // condition.
                VirualName = " and Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            string sql = " update belrator_DealersRegisterUser set UpID='" + SafeSql(upid) + "' WHERE Guid='" + SafeSql(Guid) + "'" + VirualName;
            // Sets UpID on the user row with this Guid. This method and the next two run through
            // ExecuteSql rather than ExcueNoQuery, and each returns true only when a row was
            // affected.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除根据imie码
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Deletes the user rows with this imie in the Virtual outright, rather than flagging
            // them. Returns true when at least one row was removed.
            string sql = "delete from  belrator_DealersRegisterUser where imie='" + SafeSql(imie) + "' "+VirualName;
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新离职恢复状态
        /// </summary>
        /// <param name="Guid"></param>
        /// <param name="deleted"></param>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + SafeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Writes the given value into Deleted for the user row with this Guid.
            // GetUserRegisterInfo labels rows by this flag, and GetDealersRegisterUserCount skips
            // rows set to '1'.
            string sql = " update belrator_DealersRegisterUser set Deleted='" + SafeSql(deleted) + "' WHERE Guid='" + SafeSql(Guid) + "' " + VirualName;
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion


        #region "外业图片查看-"

        /// <summary>
        /// Lists each customer that has non-deleted images on non-deleted upload bills, using the
        /// btype name as FullName and the customer id as orderid. contion is appended as given
        /// after the Btypeid test, so it must start with and and may refer to the list and c
        /// aliases.
        /// </summary>
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            string sql = @"select distinct  c.FullName, list.btypeid as orderid from 
              ( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID 
              from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' 
              )list left join btype c on c.TypeID=list.Btypeid where list.Btypeid!=''  " + contion + "";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists each employee id on non-deleted upload bills, with the login name from
        /// belrator_user as FullName. contion is appended after the deleted test and can use the u
        /// and r aliases.
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            string sql = @" select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u 
            left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  " + contion + "";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists image types used by non-deleted image rows, skipping rows whose type id or type
        /// name is empty. The type id becomes orderid.
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            string sql = @" select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  
                        left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion + "";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Groups upload bills by the first ten characters of billdate. SUBSTRING counts from 1, so
        /// a start of 0 with length 11 yields positions 1 to 10, the yyyy-mm-dd part of a
        /// yyyy-mm-dd hh:mm:ss value. The same text serves as both label and key.
        /// </summary>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            string sql = @"select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid 
                          from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' " + contion + " ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Puts a row with an empty id and name ahead of the image types using union all, which
        /// gives a blank entry in the returned table.
        /// </summary>
        public override DataTable GetImgType(string DbName)
        {
            string cmdstr = " select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdstr).Tables[0];
        }

        /// <summary>
        /// Builds the image groups for one customer: rows are grouped by day or by month, and each
        /// group carries its label and every image of that period.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string condate = "";
            // The value today groups by day, using the first 10 characters of billdate. Any other
            // value groups by month, using the first 7, so yyyy-mm-dd hh:mm:ss gives yyyy-mm.
            if (dateType == "today")
            {
                condate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                condate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Reads the customer's non-deleted images with their bill, type, uploader and customer
            // name, turning backslashes in the image path into forward slashes. Ordering by the
            // truncated billdate and then by path keeps each period's images together.
            string sql = @"  SELECT REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name," + condate + @",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + SafeSql(bTypeid) + "' and l.deleted=0  and u.deleted=0  order by billdate,imgin";
            // An empty result still creates and drops the work table below, and the method then
            // returns an empty list.
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder cmdstr = new StringBuilder();
            //创建临时表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            // The table name is Upimage_ plus the 32 hex digits of a new Guid, so each call works
            // in its own table. A table of that name found here is dropped before creating it.
            string countsql2mis253 = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(countsql2mis253, 0) == "1")
            {
                cmdstr = new StringBuilder();
                cmdstr.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(cmdstr.ToString());
            }
            cmdstr = new StringBuilder();
            cmdstr.Append(" CREATE TABLE " + tableName + "( ");
            // Num is an identity key, so rows keep the order in which they are inserted, which the
            // grouping step and the final reads rely on.
            cmdstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            cmdstr.Append(" [ImgIn] [nvarchar](150),");
            cmdstr.Append(" [Name] [nvarchar](150),");
            cmdstr.Append(" [billdate] [nvarchar](150),");
            cmdstr.Append(" [comment] [nvarchar](150),");
            cmdstr.Append(" [Typename] [nvarchar](150),");
            cmdstr.Append(" [LoginName] [nvarchar](150),");
            cmdstr.Append(" [times] [nvarchar](150),");
            cmdstr.Append(" [address] [nvarchar](150),");
            cmdstr.Append(" [newname] [nvarchar](300),");
            cmdstr.Append(" [newid] [nvarchar](300));");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(cmdstr.ToString());

            cmdstr = new StringBuilder();

            // All inserts go to the server as one batch. ImgIn gets a ./ prefix, newname holds the
            // customer name and newid holds the customer id.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmdstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    cmdstr.Append(" values('./" + SafeSql(dt.Rows[i]["ImgIn"].ToString()) + "','" + SafeSql(dt.Rows[i]["name"].ToString()) + "','" + SafeSql(dt.Rows[i]["billdate"].ToString()) + "','" + SafeSql(dt.Rows[i]["comment"].ToString()) + "','" + SafeSql(dt.Rows[i]["Typename"].ToString()) + "','" + SafeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + SafeSql(dt.Rows[i]["times"].ToString()) + "','" + SafeSql(dt.Rows[i]["address"].ToString()) + "','" + SafeSql(dt.Rows[i]["newname"].ToString()) + "','" + SafeSql(bTypeid) + "') ");
                }
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());
            }


            cmdstr = new StringBuilder();
            // Marks every row except the one with the lowest Num for its billdate by setting
            // comment to '1', which overwrites the uploaded comment. Example: Num 1, 2 and 3 with
            // billdate A, A and B leave Num 1 and 3 unmarked as group heads and mark Num 2.
            cmdstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());

            cmdstr = new StringBuilder();
            cmdstr.Append(" select * from " + tableName + " order by num;");
            // This must run after the marking update, because the loop below starts a group only
            // at unmarked rows.
            DataTable dttmp = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdstr.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> lupimage = new List<Model.Belrator_UpimageModel>();

            if (dttmp != null && dttmp.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel upima = null;
                for (int i = 0; i < dttmp.Rows.Count; i++)
                {
                    // Each unmarked head row starts one group. viewId is the id, and viewName is
                    // the name followed by nine spaces and the period.
                    if (dttmp.Rows[i]["comment"].ToString() != "1")
                    {
                        upima = new Model.Belrator_UpimageModel();
                        upima.viewId = dttmp.Rows[i]["newid"].ToString();
                        upima.viewName = dttmp.Rows[i]["newname"].ToString() + "         " + dttmp.Rows[i]["billdate"].ToString() + "";
                        //获取当天的数据
                        string dersql = "select * from " + tableName + " where billdate='" + SafeSql(dttmp.Rows[i]["billdate"].ToString()) + "' order by num;";
                        // Reads back all rows of this period in Num order as the group's details.
                        // The head row is among them, so each group holds at least one detail.
                        DataTable derdt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(dersql).Tables[0];
                        List<Model.Belrator_UpimageDetaModel> lupimaged = new List<Model.Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel upimad = null;
                        if (derdt != null && derdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < derdt.Rows.Count; j++)
                            {
                                upimad = new Model.Belrator_UpimageDetaModel();
                                upimad.ImgIn = derdt.Rows[j]["ImgIn"].ToString();
                                upimad.typename = derdt.Rows[j]["Typename"].ToString();
                                upimad.loginname = derdt.Rows[j]["LoginName"].ToString();
                                upimad.times = derdt.Rows[j]["times"].ToString();
                                upimad.address = derdt.Rows[j]["address"].ToString();
                                // Sets the group's billdate to the head's period; it is written
                                // again on each detail row with the same value.
                                upima.billdate = dttmp.Rows[i]["billdate"].ToString();

                                // Every detail carries the customer id and the caller's pagetype
                                // unchanged.
                                upimad.publicId = bTypeid;
                                upimad.pageType = pagetype;
                                lupimaged.Add(upimad);
                            }
                        }
                        upima.Lupimage = lupimaged;
                        lupimage.Add(upima);
                    }
                }
            }
            // The work table is dropped only after all reads from it are done.
            cmdstr = new StringBuilder();
            cmdstr.Append(" drop table " + tableName + ";");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());
            return lupimage;
        }

        /// <summary>
        /// Follows the same steps as GetDataByCusDetail but filters on the uploading employee id.
        /// The group label shows the login name, newid holds eTypeid, and no customer name is
        /// joined.
        /// </summary>
        public override List<Model.Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string condate = "";
            if (dateType == "today")
            {
                condate = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                condate = " SUBSTRING (u.billdate,0,8) billdate ";
            }
            // Also selects u.etypeid, which is not copied into the work table. Ordering by period
            // and then path again keeps each period's rows together.
            string sql = @" SELECT   REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + condate + @",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + SafeSql(eTypeid) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];

            StringBuilder cmdstr = new StringBuilder();

            //创建临时表
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            // Each call gets its own Guid-named table, which is dropped again at the end of the
            // method.
            string countsql2mis253 = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(countsql2mis253, 0) == "1")
            {
                cmdstr = new StringBuilder();
                cmdstr.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(cmdstr.ToString());
            }
            cmdstr = new StringBuilder();
            cmdstr.Append(" CREATE TABLE " + tableName + "( ");
            cmdstr.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            cmdstr.Append(" [ImgIn] [nvarchar](150),");
            cmdstr.Append(" [Name] [nvarchar](150),");
            cmdstr.Append(" [billdate] [nvarchar](150),");
            cmdstr.Append(" [comment] [nvarchar](150),");
            cmdstr.Append(" [Typename] [nvarchar](150),");
            cmdstr.Append(" [LoginName] [nvarchar](150),");
            cmdstr.Append(" [times] [nvarchar](150),");
            cmdstr.Append(" [address] [nvarchar](150),");
            cmdstr.Append(" [newname] [nvarchar](300),");
            cmdstr.Append(" [newid] [nvarchar](300));");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(cmdstr.ToString());

            cmdstr = new StringBuilder();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmdstr.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // LoginName fills both the LoginName and newname columns, so viewName starts
                    // with the uploader's login name.
                    cmdstr.Append(" values('./" + SafeSql(dt.Rows[i]["ImgIn"].ToString()) + "','" + SafeSql(dt.Rows[i]["name"].ToString()) + "','" + SafeSql(dt.Rows[i]["billdate"].ToString()) + "','" + SafeSql(dt.Rows[i]["comment"].ToString()) + "','" + SafeSql(dt.Rows[i]["Typename"].ToString()) + "','" + SafeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + SafeSql(dt.Rows[i]["times"].ToString()) + "','" + SafeSql(dt.Rows[i]["address"].ToString()) + "','" + SafeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + SafeSql(eTypeid) + "') ");
                }
                DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());
            }


            cmdstr = new StringBuilder();
            // Performs the same head-marking step: only the lowest Num of each billdate stays
            // unmarked and starts a group.
            cmdstr.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());

            cmdstr = new StringBuilder();
            cmdstr.Append(" select * from " + tableName + " order by num;");
            DataTable dttmp = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(cmdstr.ToString()).Tables[0];
            List<Model.Belrator_UpimageModel> lupimage = new List<Model.Belrator_UpimageModel>();

            if (dttmp != null && dttmp.Rows.Count != 0)
            {
                Model.Belrator_UpimageModel upima = null;
                for (int i = 0; i < dttmp.Rows.Count; i++)
                {
                    if (dttmp.Rows[i]["comment"].ToString() != "1")
                    {
                        // The group id is the employee id, since newid was filled from eTypeid.
                        upima = new Model.Belrator_UpimageModel();
                        upima.viewId = dttmp.Rows[i]["newid"].ToString();
                        upima.viewName = dttmp.Rows[i]["newname"].ToString() + "         " + dttmp.Rows[i]["billdate"].ToString() + "";
                        //获取当天的数据
                        string dersql = "select * from " + tableName + " where billdate='" + SafeSql(dttmp.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable derdt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(dersql).Tables[0];
                        List<Model.Belrator_UpimageDetaModel> lupimaged = new List<Model.Belrator_UpimageDetaModel>();
                        Model.Belrator_UpimageDetaModel upimad = null;
                        if (derdt != null && derdt.Rows.Count != 0)
                        {
                            for (int j = 0; j < derdt.Rows.Count; j++)
                            {
                                upimad = new Model.Belrator_UpimageDetaModel();
                                upimad.ImgIn = derdt.Rows[j]["ImgIn"].ToString();
                                upimad.typename = derdt.Rows[j]["Typename"].ToString();
                                upimad.loginname = derdt.Rows[j]["LoginName"].ToString();
                                upimad.times = derdt.Rows[j]["times"].ToString();
                                upimad.address = derdt.Rows[j]["address"].ToString();
                                upima.billdate = dttmp.Rows[i]["billdate"].ToString();

                                // Every detail carries the employee id as publicId, along with the
                                // caller's pagetype.
                                upimad.publicId = eTypeid;
                                upimad.pageType = pagetype;
                                lupimaged.Add(upimad);
                            }
                        }
                        upima.Lupimage = lupimaged;
                        lupimage.Add(upima);
                    }
                }
            }
            // Drops the work table after the last read; the list is empty when the employee has no
            // images.
            cmdstr = new StringBuilder();
            cmdstr.Append(" drop table " + tableName + ";");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExcueNoQuery(cmdstr.ToString());
            return lupimage;
        }

        #endregion
    }
}
