/*
 * Builds SQL Server statements by concatenating strings, passes caller values through EscapeSql,
 * and runs each statement on the database that SQLDBManger.getDbHelper returns for the given name.
 * One part copies product types sold on bills in a date range into HttpPromoPtype. A second part
 * reads and writes the dealer registration tables, and most of those methods limit rows by a
 * Virtual value: an empty value matches rows whose Virtual is null or empty. A third part lists
 * uploaded images. Its filter lookups return FullName/orderid pairs, and its detail methods stage
 * rows in a work table with a unique name so images can be grouped by day or by month. No state is
 * kept between calls.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using DBUtility.DBManager;
using System.Collections.Generic;

using Model;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81:BaseWEBEditionName
    {
        #region 【http字段】

        /// <summary>
        /// 【http】更新先不带库存的http数据
        /// </summary>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            // The optional date bounds go into strWhere. Each bound is inclusive and compares
            // billdate as text after style 20 conversion cut to 10 characters, so a bill at
            // 'yyyy-mm-dd hh:mi:ss' is compared as 'yyyy-mm-dd'.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(staDate))
            {
                strWhere += " and  convert(varchar(10),dn.billdate,20)>='" + EscapeSql(staDate) + "' ";
            }
            // endDate is required. When it is empty the method returns false before touching the
            // database, while an empty staDate only drops the lower bound.
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere += " and  convert(varchar(10),dn.billdate,20)<='" + EscapeSql(endDate) + "' ";
            }
            else { return false; }
            // Placeholders: {0} is billNid, written into BillNumberID of every inserted row; {1}
            // is the date clause; {2} is staDate, used as the lower limit on BillArriveDate; {3}
            // is the customer id. The inner query yields one row per distinct product type on
            // BillType '11' bills in range, and Price and qty go in as '0'. Types already listed
            // on non-deleted Belrator_HttpBillindex bills for this btypeid from staDate onward are
            // skipped.
            string strSql = string.Format(@"insert into HttpPromoPtype(Typeid_,TypeName,UserCode,Comment,BillNumberID,Price,qty)
                                           select p.PtypeId TypeID_,p.FullName,p.UserCode,p.comment,'{0}','0','0'     from ( 
                                            select wp.typeId PtypeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment    from BillIndex dn,salebill bd,
                                            PType wp,btype b where dn.BillID=bd.BillID  
                                        and wp.Rec=bd.PRec and b.Rec=dn.BRec  {1}
                                            and dn.BillType='11' group by wp.typeId,wp.FullName,wp.ParID,wp.UserCode,wp.comment  )p 
                                            left join (Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment From Belrator_PTypeUnits 
                                            where IsDefault=1)unit on unit.PTypeID_ =p.PtypeId  where p.PtypeId   not in (SELECT PTypeid from Belrator_HttpBillindex_list WHERE 
				                                    BillId IN ( SELECT BillId from Belrator_HttpBillindex WHERE BTypeid='{3}' AND deleted=0 AND BillArriveDate>='{2}') AND deleted=0 ) "
                , EscapeSql(billNid), strWhere, EscapeSql(staDate), EscapeSql(btypeid));

            // Inserting zero rows also returns false, so "no new product types" looks the same to
            // the caller as a failed insert.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 【经销商】
        /// <summary>
        ///  判断经销商右下角是否有相对应的数据
        /// </summary>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            // Checks only that a table named Belrator_DealersData exists in sysobjects. An
            // existing but empty table still returns true.
            string strSql = "Select Name From sysobjects where name='Belrator_DealersData'";

            if (SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows.Count > 0) return true;

            return false;
        }



        /// <summary>
        /// 根据VirualName查询数据库，判断该客户是否存在或者是否被停用或者是否过期
        /// </summary>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            // A null or empty name becomes the (Virtual is null or Virtual='') test, so every
            // registration without a virtual name shares one scope. The dealer methods below
            // repeat this pattern.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }
            // TOP 1 has no ORDER BY here, so the caller gets one matching row. When nothing
            // matches, the table is empty, so callers must check Rows.Count before reading
            // Rows[0].
            string strOne = @"select top 1 PCHardWareInfo,FirstStartTime,RegisterTime,RegisterEndTime,RegisterUsercount,Type,IsStop from Belrator_DealersData where " + VirualName + "; ";
            return SQLDBManger.getDbHelper(DbName).Query(strOne).Tables[0];
        }


        /// <summary>
        /// 查询底层客户的限制条件
        /// </summary>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "  Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            // ORDER BY Num DESC makes TOP 1 return the row with the highest Num in the scope, or
            // an empty table when the scope has no rows.
            string strSql = @" select top 1 * from   belrator_DealersImieInfo where " + VirualName + "   ORDER by Num DESC   ";

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }



        /// <summary>
        /// 经销商更新右下角数据记录
        /// </summary>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // This method and GetDealerstRegisterIstop build the filter without surrounding
                // parentheses and add them when the statement is assembled.
                virtualstr = " Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                virtualstr = " Virtual is null or Virtual=''";
            }

            // The parentheses around virtualstr are required because the empty-name form contains
            // OR. Without them, "RegisterUniqueID='x' and Virtual is null or Virtual=''" would
            // update every row with an empty Virtual whatever its id.
            string strSql = @" update belrator_DealersImieInfo set Cusercode='" + EscapeSql(Cusercode) + "',Company='" + EscapeSql(Company) + "',Sheng='" + EscapeSql(Sheng) + "',Shi='" + EscapeSql(Shi) + "',RegisterType='" + EscapeSql(RegisterType) + "',Person='" + EscapeSql(Person) + "', Tel='" + EscapeSql(Tel) + "',Usercount='" + EscapeSql(Usercount) + "',Payfor='" + EscapeSql(Payfor) + "',banben='" + EscapeSql(banben) + "' where RegisterUniqueID='" + EscapeSql(id) + "' and (" + virtualstr + ") ";

            // Only a negative count gives false. An update that matches no row still returns true.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql) < 0)
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// 查询当前ID是否被封，如果被封则不做添加操作
        /// </summary>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            string virtualstr = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                virtualstr = " Virtual='" + EscapeSql(virtualname) + "'";
            }
            else
            {
                virtualstr = " Virtual is null or Virtual=''";
            }
            // Returns the RegisterUniqueID of the stopped row with the highest Num in the scope.
            // An empty table means the scope has no row with IsStop '1'.
            string strSql = @" select top 1 RegisterUniqueID from belrator_DealersImieInfo WHERE IsStop='1' and (" + virtualstr + ") ORDER by Num DESC ";

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }



        /// <summary>
        /// 查询当前ID是否已存在，如果不存在则插入一条记录，已存在或插入成功时返回true
        /// </summary>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            StringBuilder strSqlOne = new StringBuilder();
            bool bollucklynumber = false;


            // Only rows with IsStop '0' are counted. An id that exists only as stopped rows counts
            // as 0, and a new active row is inserted for it.
            string strSql = @" select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + EscapeSql(uniqueid) + "' and IsStop='0' ";
            DataTable dtSql = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
            // count(*) always returns exactly one row, so this branch runs whenever the query
            // succeeds. The real decision is the count value tested next.
            if (dtSql.Rows.Count > 0)
            {
                // The id is already active: the method returns true and does not write anything.
                if (int.Parse(dtSql.Rows[0][0].ToString()) > 0)
                {
                    bollucklynumber = true;
                }
                else
                {
                    // The new row is written with IsStop '0', and this statement does not set the
                    // Virtual column.
                    strSqlOne.Append(@"  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + EscapeSql(type) + "','" + EscapeSql(uniqueid) + "','" + EscapeSql(pcid) + "','" + EscapeSql(Cusercode) + "','" + EscapeSql(Company) + "','" + EscapeSql(Sheng) + "','" + EscapeSql(Shi) + "','" + EscapeSql(Person) + "','" + EscapeSql(Tel) + "','" + EscapeSql(Usercount) + "','" + EscapeSql(PayFor) + "','" + EscapeSql(banben) + "','0')");
                    // The result is true only when the insert reports at least one affected row.
                    bollucklynumber = SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSqlOne.ToString()) > 0 ? true : false;
                }
            }
            return bollucklynumber;
        }


        /// <summary>
        /// 查询服务器日期与设备结束日期
        /// </summary>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " (Virtual is null or Virtual='') ";
            }
            // There is no TOP here, so every row in the scope comes back, each with its
            // RegisterEndTime and IsStop.
            string strSql = @"select RegisterEndTime,IsStop from Belrator_DealersData where " + VirualName;

            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }



        /// <summary>
        /// 更新经销商限制条件
        /// </summary>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {
            string strVirtualName = "";

            // This filter starts with " and " because it is appended after the pchardwareinfo
            // condition in the WHERE clause.
            if (!string.IsNullOrEmpty(virualname))
                strVirtualName = " and Virtual='" + EscapeSql(virualname) + "' ";
            else
                strVirtualName = " and (Virtual='' or Virtual is null) ";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Belrator_DealersData set ");
            // Each of the six fields writes either its quoted value or SQL null, always followed
            // by a comma. A null model property therefore clears the column instead of leaving it
            // unchanged.
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + EscapeSql(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }


            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + EscapeSql(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + EscapeSql(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + EscapeSql(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + EscapeSql(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + EscapeSql(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }



            // Every branch above ends with a comma, so the last comma is always the trailing one.
            // Example: "...IsStop='0'," becomes "...IsStop='0'" before the WHERE clause is added.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            // Rows are matched on pchardwareinfo and the Virtual scope together. True is returned
            // only when at least one row was updated.
            strSql.Append(" where pchardwareinfo='" + EscapeSql(Convert.ToString(model.Pchardware)) + "'  " + strVirtualName);
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 注册时查询已经注册了多少用户数量
        /// </summary>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            // A user counts as active when deleted is anything but '1', and a null deleted also
            // counts as active.
            string strSql = @"select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";
            // count(*) always returns a single row, so its text in Rows[0][0] is parsed directly.
            return int.Parse(SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows[0][0].ToString());
        }



        /// <summary>
        /// 当操作注册的限制条件超出时，将数据进行必要的回滚操作，目的是回滚IsStop=1
        /// </summary>
        public override bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and  Virtual='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='')";
            }

            // This sets IsStop '1' on the registration instead of deleting it. Afterwards
            // UpdateDealersImieInfo no longer counts this id as active and would insert a fresh
            // row for it.
            string strSql = @" UPDATE   Belrator_DealersImieInfo SET IsStop='1' where RegisterUniqueID='" + EscapeSql(uniqueid) + "' " + VirualName + "  ";
            // Returns false when no row matched the id within the scope.
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql.ToString()) <= 0)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 当操作注册的限制条件超出时，将数据进行必要的回滚操作，目的是清除掉已经注册进去的用户
        /// </summary>
        public override bool DelDealersRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "   Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = "  (Virtual is null or Virtual='') ";
            }

            // Deletes every user row in the scope, not a single user. An already empty scope
            // returns false.
            string strSql = @"delete from Belrator_DealersRegisterUser where " + VirualName + " ;  ";
            if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;

        }


        /// <summary>
        ///经销商查询注册表信息
        /// </summary>
        public override DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName)
        {

            string strWhere = "";
            // Each filter is optional, trimmed, and matched as a substring with '%value%'. A
            // whitespace-only value passes the empty check, trims to '%%', and then matches any
            // non-null value.
            if (!string.IsNullOrEmpty(name))
            {

                strWhere += " and  UserName like '%" + EscapeSql(name.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {

                strWhere += " and  PhoneType like '%" + EscapeSql(type.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {

                strWhere += " and  PhoneTel like '%" + EscapeSql(tel.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {

                strWhere += " and  Imie like '%" + EscapeSql(imie.Trim()) + "%'";
            }
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " Virtual='" + EscapeSql(virualname) + "' ";
            }
            else
            {
                virualname = " (Virtual='' or Virtual is null) ";
            }

            // deleted1 is '离职' when deleted is 0 and '恢复' for any other value, including null. The
            // raw deleted column is returned too. The 1=1 prefix lets the scope test be joined
            // with "and".
            string strsql = @" select  Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from belrator_DealersRegisterUser where 1=1 and " + virualname + strWhere + "  order by num";



            return SQLDBManger.getDbHelper(DbName).Query(strsql).Tables[0];
        }



        /// <summary>
        /// 经销商更新员工上级
        /// </summary>
        public override bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Guid here is the string parameter. Returns true only when a row with that Guid
            // exists in the scope.
            string sp = @" update belrator_DealersRegisterUser set UpID='" + EscapeSql(upid) + "' WHERE Guid='" + EscapeSql(Guid) + "'" + VirualName;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sp) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 经销商删除一行
        /// </summary>
        public override bool UpdateDealersOne(string imie, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // Deletes every user row in the scope that has this imie, which may be more than one.
            string sp = "delete from  belrator_DealersRegisterUser where imie='" + EscapeSql(imie) + "' " + VirualName;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sp) > 0)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// 经销商更改员工的离职与恢复操作
        /// </summary>
        public override bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and Virtual='" + EscapeSql(VirualName) + "' ";
            }
            else
            {
                VirualName = " and (Virtual is null or Virtual='') ";
            }
            // deleted is stored exactly as given. GetDealersRegisterUserCount leaves out only '1',
            // and GetUserRegisterInfo labels only 0 differently.
            string sp = @" update belrator_DealersRegisterUser set Deleted='" + EscapeSql(deleted) + "' WHERE Guid='" + EscapeSql(Guid) + "' " + VirualName;

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sp) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 【本地进销存】
        #region 【图片查看器】
        public override DataTable GetDataByCus(string contion, string DbName)
        {
            // contion is appended as it stands after the built conditions, so it must begin with
            // "and". The inner query returns billdate, BillId, etypeid and ImageTypeID as empty
            // strings, so a condition on those list columns compares against ''.
            string strSql = @"select distinct  c.FullName, list.btypeid as orderid from 
              ( select '' billdate,'' BillId,u.Btypeid,'' etypeid ,'' ImageTypeID 
              from Belrator_UpLoadImage_list l,Belrator_UpLoadImage u where l.deleted!='1' and l.BillId=u.BillId  and u.deleted!='1' 
              )list left join btype c on c.TypeID=list.Btypeid where list.Btypeid!=''  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 查看指定经销商员工
        /// </summary>
        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            // An etypeid with no matching belrator_user login still appears, with a null FullName.
            // contion must begin with "and".
            string strSql = @" select distinct r.LoginName FullName ,u.etypeid as orderid   from Belrator_UpLoadImage u 
            left join belrator_user r on r.loginid  =u.etypeid where  u.etypeid!=''  and u.deleted!='1'  " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 查看指定经销商拍摄类型
        /// </summary>
        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            // The test i.Typename!='' also drops rows whose image type has no match in
            // Belrator_ImageType, because a null Typename does not pass the comparison.
            string strSql = @" select distinct  u.ImageTypeID as orderid,i.Typename FullName  from Belrator_UpLoadImage_LIST u  
                        left join Belrator_ImageType i on i.TypelId =u.ImageTypeID   where u.ImageTypeID!='' and  u.deleted!='1' and i.Typename!='' " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 查看指定经销商日期
        /// </summary>
        public override DataTable GetDataByDate(string contion, string DbName)
        {
            // SQL Server's SUBSTRING from position 0 for length 11 yields the first 10 characters.
            // A billdate laid out as 'yyyy-mm-dd hh:mm:ss' becomes 'yyyy-mm-dd', which serves as
            // both label and key.
            string strSql = @"select distinct  SUBSTRING(u.billdate,0,11) FullName,SUBSTRING(u.billdate,0,11) as orderid 
                          from Belrator_UpLoadImage u where 1=1  and u.deleted!='1' " + contion;
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        public override DataTable GetImgType(string DbName)
        {
            // UNION ALL puts a row with empty TypeID_ and FullName next to the real image types.
            string strSql = @" select '' TypeID_,'' FullName union all SELECT TypelId as TypeID_,Typename FullName  FROM Belrator_ImageType ";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 查看指定客户查询所有图片
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string dateStr = "";
            // Only the exact text "today" groups by day (first 10 characters). Any other value,
            // including null, keeps the first 7 characters, so 'yyyy-mm-dd ...' becomes 'yyyy-mm'
            // and images are grouped by month.
            if (dateType == "today")
            {
                dateStr = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                dateStr = " SUBSTRING (u.billdate,0,8) billdate ";
            }

            // Returns this customer's non-deleted images. The ORDER BY on billdate and imgin fixes
            // the order in which rows get Num in the work table, and that order decides which
            // image heads each date group.
            string strupImgSql = @"  SELECT REPLACE(imgin,'\','/') ImgIn ,REPLACE(imgin,'','/') name," + dateStr + ",l.COMMENT, t.Typename,s.LoginName,l.times,u.address,b.fullname newname  FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid left join btype b on b.typeid=u.Btypeid  where   l.deleted!='1' and  u.Btypeid ='" + EscapeSql(bTypeid) + "' and l.deleted=0  and u.deleted=0  order by billdate,imgin";



            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strupImgSql).Tables[0];
            //建立临时表
            StringBuilder strTemUpImg = new StringBuilder();
            // Guid "N" format gives 32 hex digits without hyphens, so each call gets its own real
            // table in the database. Calls running at the same time do not share rows.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string strf = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // sqltoname returns the first column as text, so "1" means a table with that name
            // already exists and is dropped before it is created.
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strf, 0) == "1")
            {
                strTemUpImg = new StringBuilder();
                strTemUpImg.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strTemUpImg.ToString());
            }

            strTemUpImg = new StringBuilder();
            strTemUpImg.Append(" CREATE TABLE " + tableName + "( ");
            // The IDENTITY Num records insertion order, which follows the ORDER BY of the source
            // query.
            strTemUpImg.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strTemUpImg.Append(" [ImgIn] [nvarchar](150),");
            strTemUpImg.Append(" [Name] [nvarchar](150),");
            strTemUpImg.Append(" [billdate] [nvarchar](150),");
            strTemUpImg.Append(" [comment] [nvarchar](150),");
            strTemUpImg.Append(" [Typename] [nvarchar](150),");
            strTemUpImg.Append(" [LoginName] [nvarchar](150),");
            strTemUpImg.Append(" [times] [nvarchar](150),");
            strTemUpImg.Append(" [address] [nvarchar](150),");
            strTemUpImg.Append(" [newname] [nvarchar](300),");
            strTemUpImg.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strTemUpImg.ToString());

            strTemUpImg = new StringBuilder();

            //循环DateTable
            if (dt.Rows.Count > 0)
            {
                // All inserts are collected into one batch and run once. ImgIn is stored with a
                // './' prefix, and newid holds the customer id.
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    strTemUpImg.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    strTemUpImg.Append(" values('./" + EscapeSql(dt.Rows[i]["ImgIn"].ToString()) + "','" + EscapeSql(dt.Rows[i]["name"].ToString()) + "','" + EscapeSql(dt.Rows[i]["billdate"].ToString()) + "','" + EscapeSql(dt.Rows[i]["comment"].ToString()) + "','" + EscapeSql(dt.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(dt.Rows[i]["times"].ToString()) + "','" + EscapeSql(dt.Rows[i]["address"].ToString()) + "','" + EscapeSql(dt.Rows[i]["newname"].ToString()) + "','" + EscapeSql(bTypeid) + "') ");
                }

                // When the source query returns no rows, nothing is inserted, the work table stays
                // empty, and the method returns an empty list.
                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());
            }



            strTemUpImg = new StringBuilder();
            // Every row except the one with the lowest Num in its billdate group gets comment '1'.
            // Example: Num 1 and 2 on date A and Num 3 on date B leave rows 1 and 3 unmarked, so
            // later steps build two groups: A with rows 1 and 2, B with row 3.
            strTemUpImg.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "  GROUP BY billdate)) ;");

            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());



            strTemUpImg = new StringBuilder();
            strTemUpImg.Append(" select * from " + tableName + " order by num;");
            DataTable dtUpImg = SQLDBManger.getDbHelper(DbName).Query(strTemUpImg.ToString()).Tables[0];

            List<Belrator_UpimageModel> bill = new List<Belrator_UpimageModel>();
            if (dtUpImg != null && dtUpImg.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < dtUpImg.Rows.Count; i++)
                {
                    // Only unmarked rows start a group. A first row whose own comment text is
                    // already '1' is treated the same as a marked row.
                    if (dtUpImg.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = dtUpImg.Rows[i]["newid"].ToString();
                        // viewName joins the customer name and the date key with a run of spaces.
                        model.viewName = dtUpImg.Rows[i]["newname"].ToString() + "         " + dtUpImg.Rows[i]["billdate"].ToString();

                        // Details are fetched by the billdate text alone. Every row in the table
                        // has the same customer, so this returns the head row and all later rows
                        // with the same key.
                        string strImgDetailSql = "select * from " + tableName + " where billdate='" + EscapeSql(dtUpImg.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable dtImgDetail = SQLDBManger.getDbHelper(DbName).Query(strImgDetailSql).Tables[0];
                        List<Belrator_UpimageDetaModel> billDetail = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel modelDetail = null;
                        if (dtImgDetail != null && dtImgDetail.Rows.Count != 0)
                        {
                            for (int s = 0; s < dtImgDetail.Rows.Count; s++)
                            {
                                modelDetail = new Belrator_UpimageDetaModel();
                                modelDetail.ImgIn = dtImgDetail.Rows[s]["ImgIn"].ToString();
                                modelDetail.typename = dtImgDetail.Rows[s]["Typename"].ToString();
                                modelDetail.loginname = dtImgDetail.Rows[s]["LoginName"].ToString();
                                modelDetail.times = dtImgDetail.Rows[s]["times"].ToString();
                                modelDetail.address = dtImgDetail.Rows[s]["address"].ToString();
                                // The group's billdate is set inside the detail loop. The head row
                                // always matches its own key, so the loop runs at least once.
                                model.billdate = dtUpImg.Rows[i]["billdate"].ToString();
                                modelDetail.publicId = bTypeid;
                                modelDetail.pageType = pagetype;
                                billDetail.Add(modelDetail);
                            }

                        }

                        model.Lupimage = billDetail;

                        bill.Add(model);
                    }
                }
            }
            strTemUpImg = new StringBuilder();
            // The work table is dropped after the list is built. Every detail query above must run
            // before this statement.
            strTemUpImg.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());
            return bill;
        }

        /// <summary>
        /// 查看指定经销商员工查询所有图片
        /// </summary>
        public override List<Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName)
        {
            string dateStr = "";
            if (dateType == "today")
            {
                dateStr = " SUBSTRING(u.billdate,0,11) billdate ";
            }
            else
            {
                dateStr = " SUBSTRING (u.billdate,0,8) billdate ";
            }

            // Same as the customer version, but filtered on u.etypeid. The "\\" in this regular
            // string is a single backslash in SQL, so backslashes in imgin become forward slashes
            // just as in the customer query.
            string strupImgSql = " SELECT   REPLACE(imgin,'\\','/') ImgIn ,REPLACE(imgin,'','/') name,l.COMMENT," + dateStr + ",t.Typename,s.LoginName,u.etypeid,l.times,u.address   FROM Belrator_UpLoadImage_list l left join Belrator_UpLoadImage u on u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid left join Belrator_user s on s.LoginID=u.etypeid where  l.deleted!='1' and   u.etypeid ='" + EscapeSql(eTypeid) + "'  and l.deleted=0  and u.deleted=0  ORDER BY billdate,imgin ";

            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strupImgSql).Tables[0];
            //建立临时表
            StringBuilder strTemUpImg = new StringBuilder();
            // This is a unique work table for this call only, created and dropped just as in
            // GetDataByCusDetail.
            string tableName = "Upimage_" + Guid.NewGuid().ToString("N");
            string strf = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DbName).sqltoname(strf, 0) == "1")
            {
                strTemUpImg = new StringBuilder();
                strTemUpImg.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strTemUpImg.ToString());
            }

            strTemUpImg = new StringBuilder();
            strTemUpImg.Append(" CREATE TABLE " + tableName + "( ");
            strTemUpImg.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strTemUpImg.Append(" [ImgIn] [nvarchar](150),");
            strTemUpImg.Append(" [Name] [nvarchar](150),");
            strTemUpImg.Append(" [billdate] [nvarchar](150),");
            strTemUpImg.Append(" [comment] [nvarchar](150),");
            strTemUpImg.Append(" [Typename] [nvarchar](150),");
            strTemUpImg.Append(" [LoginName] [nvarchar](150),");
            strTemUpImg.Append(" [times] [nvarchar](150),");
            strTemUpImg.Append(" [address] [nvarchar](150),");
            strTemUpImg.Append(" [newname] [nvarchar](300),");
            strTemUpImg.Append(" [newid] [nvarchar](300));");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(strTemUpImg.ToString());

            strTemUpImg = new StringBuilder();

            //循环DateTable
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    strTemUpImg.Append(" insert into " + tableName + "(ImgIn,Name,billdate,comment,Typename,LoginName,times,address,newname,newid) ");
                    // Here newname is filled from LoginName and newid from eTypeid, so each
                    // group's viewName shows the employee's login name followed by the date key.
                    strTemUpImg.Append(" values('./" + EscapeSql(dt.Rows[i]["ImgIn"].ToString()) + "','" + EscapeSql(dt.Rows[i]["name"].ToString()) + "','" + EscapeSql(dt.Rows[i]["billdate"].ToString()) + "','" + EscapeSql(dt.Rows[i]["comment"].ToString()) + "','" + EscapeSql(dt.Rows[i]["Typename"].ToString()) + "','" + EscapeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(dt.Rows[i]["times"].ToString()) + "','" + EscapeSql(dt.Rows[i]["address"].ToString()) + "','" + EscapeSql(dt.Rows[i]["LoginName"].ToString()) + "','" + EscapeSql(eTypeid) + "') ");
                }

                SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());
            }



            strTemUpImg = new StringBuilder();
            // As in the customer version, all rows except the lowest Num in each billdate group
            // get comment '1', leaving one head row per day or month.
            strTemUpImg.Append(" UPDATE dbo." + tableName + " SET comment='1' from " + tableName + " where Num IN (SELECT Num FROM dbo." + tableName + " WHERE Num NOT IN (SELECT MIN(Num) FROM dbo." + tableName + "   GROUP BY billdate)) ;");

            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());



            strTemUpImg = new StringBuilder();
            strTemUpImg.Append(" select * from " + tableName + " order by num;");
            DataTable dtUpImg = SQLDBManger.getDbHelper(DbName).Query(strTemUpImg.ToString()).Tables[0];

            List<Belrator_UpimageModel> bill = new List<Belrator_UpimageModel>();
            if (dtUpImg != null && dtUpImg.Rows.Count != 0)
            {
                Belrator_UpimageModel model = null;
                for (int i = 0; i < dtUpImg.Rows.Count; i++)
                {
                    // Each unmarked row heads one group. Groups come out in Num order, which is
                    // date order from the source query.
                    if (dtUpImg.Rows[i]["comment"].ToString() != "1")
                    {
                        model = new Belrator_UpimageModel();
                        model.viewId = dtUpImg.Rows[i]["newid"].ToString();
                        model.viewName = dtUpImg.Rows[i]["newname"].ToString() + "         " + dtUpImg.Rows[i]["billdate"].ToString();

                        // All rows already belong to this employee, so matching on the billdate
                        // key alone collects the whole group.
                        string strImgDetailSql = "select * from " + tableName + " where billdate='" + EscapeSql(dtUpImg.Rows[i]["billdate"].ToString()) + "' order by num;";
                        DataTable dtImgDetail = SQLDBManger.getDbHelper(DbName).Query(strImgDetailSql).Tables[0];
                        List<Belrator_UpimageDetaModel> billDetail = new List<Belrator_UpimageDetaModel>();
                        Belrator_UpimageDetaModel modelDetail = null;
                        if (dtImgDetail != null && dtImgDetail.Rows.Count != 0)
                        {
                            for (int s = 0; s < dtImgDetail.Rows.Count; s++)
                            {
                                modelDetail = new Belrator_UpimageDetaModel();
                                modelDetail.ImgIn = dtImgDetail.Rows[s]["ImgIn"].ToString();
                                modelDetail.typename = dtImgDetail.Rows[s]["Typename"].ToString();
                                modelDetail.loginname = dtImgDetail.Rows[s]["LoginName"].ToString();
                                modelDetail.times = dtImgDetail.Rows[s]["times"].ToString();
                                modelDetail.address = dtImgDetail.Rows[s]["address"].ToString();
                                model.billdate = dtUpImg.Rows[i]["billdate"].ToString();
                                modelDetail.publicId = eTypeid;
                                modelDetail.pageType = pagetype;
                                billDetail.Add(modelDetail);
                            }

                        }

                        model.Lupimage = billDetail;

                        bill.Add(model);
                    }
                }
            }
            strTemUpImg = new StringBuilder();
            // Dropping the table here ends the call's use of the work table. The list built above
            // needs no further access to it.
            strTemUpImg.Append(" drop table " + tableName + ";");
            SQLDBManger.getDbHelper(DbName).ExcueNoQuery(strTemUpImg.ToString());

            return bill;
        }

        #endregion
        #endregion
    }
}
