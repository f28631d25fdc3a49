/*
 * Business layer for sign-in records. Every method except DataTableToList looks up a data-access
 * object by edition name through PhoneInterfaceManger.getPhoneInterfaceVersion. It then passes the
 * remaining arguments to the method of the same name on that object. The two list methods take the
 * first table of the returned DataSet and hand it to DataTableToList, which turns each row into a
 * Model.Belrator_Signing whose values are all strings. The other methods return the data layer's
 * result as is. The class keeps no state, so the lookup is repeated on every call and the calls
 * need no particular order.
 */
using System.Data;
using Model;
using System.Collections.Generic;

namespace BLL.Interface
{
    /// <summary>
    /// The class has no fields, so one instance can be shared or a new one made for each call.
    /// </summary>
    public class Belrator_Signing
    {
        /// <summary>
        /// 得到考勤表中考勤人员信息
        /// </summary>
        public List<Model.Belrator_Signing> BelratorSigningGetList(string EditionName, string DbName, string strWhere)
        {
            // The data-access object is resolved again from EditionName on each call. DbName and
            // strWhere pass through untouched, so the object returned by the lookup decides how
            // strWhere is applied.
            DataSet ds = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSigningGetList(DbName, strWhere);
            // Only the first table is read. A DataSet with no tables makes Tables[0] throw, and a
            // null DataSet throws before that.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据ID获取某人的签到信息
        /// </summary>
        public List<Model.Belrator_Signing> GetListBySignType(string EditionName, string DbName, string strWhere, string SignType)
        {
            // Follows the same path as BelratorSigningGetList, with SignType sent as an extra
            // argument, so both lists come out in the same shape.
            DataSet ds = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetListBySignType(DbName, strWhere, SignType);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 把表转换成类
        /// </summary>
        public List<Model.Belrator_Signing> DataTableToList(DataTable dt)
        {
            // The list is created up front, so an empty table yields an empty list, never null.
            List<Model.Belrator_Signing> modelList = new List<Model.Belrator_Signing>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Belrator_Signing model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Belrator_Signing();

                    // Every column below follows the same rule: a null reference, or a value whose
                    // text is empty, becomes "". DBNull.Value is not null, but its ToString() is
                    // empty, so database NULLs also end up as "". The named indexer throws
                    // ArgumentException for a missing column, so the table must carry all nineteen
                    // columns read here. Example: an EmployeeID of 1024 gives "1024", and a NULL
                    // gives "".
                    if (dt.Rows[n]["EmployeeID"] != null && dt.Rows[n]["EmployeeID"].ToString() != "")
                    {
                        model.EmployeeID = dt.Rows[n]["EmployeeID"].ToString();
                    }
                    else
                    {
                        model.EmployeeID = "";
                    }
                    if (dt.Rows[n]["Btypeid"] != null && dt.Rows[n]["Btypeid"].ToString() != "")
                    {
                        model.BtypeId = dt.Rows[n]["Btypeid"].ToString();
                    }
                    else
                    {
                        model.BtypeId = "";
                    }
                    if (dt.Rows[n]["EmployeeName"] != null && dt.Rows[n]["EmployeeName"].ToString() != "")
                    {
                        model.EmployeeName = dt.Rows[n]["EmployeeName"].ToString();
                    }
                    else
                    {
                        model.EmployeeName = "";
                    }
                    if (dt.Rows[n]["DepartmentID"] != null && dt.Rows[n]["DepartmentID"].ToString() != "")
                    {
                        model.DepartmentID = dt.Rows[n]["DepartmentID"].ToString();
                    }
                    else
                    {
                        model.DepartmentID = "";
                    }
                    if (dt.Rows[n]["DepartmentName"] != null && dt.Rows[n]["DepartmentName"].ToString() != "")
                    {
                        model.DepartmentName = dt.Rows[n]["DepartmentName"].ToString();
                    }
                    else
                    {
                        model.DepartmentName = "";
                    }
                    if (dt.Rows[n]["Time"] != null && dt.Rows[n]["Time"].ToString() != "")
                    {
                        // Time is kept as the column's ToString(). For a DateTime column that text
                        // follows the current culture's date format.
                        model.Time = dt.Rows[n]["Time"].ToString();
                    }
                    else
                    {
                        model.Time = "";
                    }
                    if (dt.Rows[n]["longitude"] != null && dt.Rows[n]["longitude"].ToString() != "")
                    {
                        model.longitude = dt.Rows[n]["longitude"].ToString();
                    }
                    else
                    {
                        model.longitude = "";
                    }
                    if (dt.Rows[n]["latitude"] != null && dt.Rows[n]["latitude"].ToString() != "")
                    {
                        model.latitude = dt.Rows[n]["latitude"].ToString();
                    }
                    else
                    {
                        model.latitude = "";
                    }
                    if (dt.Rows[n]["QIANTYPE"] != null && dt.Rows[n]["QIANTYPE"].ToString() != "")
                    {
                        // The upper-case column QIANTYPE fills QianType, and the next block does
                        // the same for ONLINETYPE into OnLinetype. The query must keep those exact
                        // column names.
                        model.QianType = dt.Rows[n]["QIANTYPE"].ToString();
                    }
                    else
                    {
                        model.QianType = "";
                    }
                    if (dt.Rows[n]["ONLINETYPE"] != null && dt.Rows[n]["ONLINETYPE"].ToString() != "")
                    {
                        model.OnLinetype = dt.Rows[n]["ONLINETYPE"].ToString();
                    }
                    else
                    {
                        model.OnLinetype = "";
                    }
                    if (dt.Rows[n]["EndTime"] != null && dt.Rows[n]["EndTime"].ToString() != "")
                    {
                        // Like Time, the EndTime column is copied as text, here into Endtime.
                        model.Endtime = dt.Rows[n]["EndTime"].ToString();
                    }
                    else
                    {
                        model.Endtime = "";
                    }
                    if (dt.Rows[n]["Address"] != null && dt.Rows[n]["Address"].ToString() != "")
                    {
                        model.Address = dt.Rows[n]["Address"].ToString();
                    }
                    else
                    {
                        model.Address = "";
                    }
                    if (dt.Rows[n]["Accuracy"] != null && dt.Rows[n]["Accuracy"].ToString() != "")
                    {
                        model.Accuracy = dt.Rows[n]["Accuracy"].ToString();
                    }
                    else
                    {
                        model.Accuracy = "";
                    }
                    if (dt.Rows[n]["obligate"] != null && dt.Rows[n]["obligate"].ToString() != "")
                    {
                        // The four obligate columns are copied as plain text like the rest, with
                        // no parsing.
                        model.obligate = dt.Rows[n]["obligate"].ToString();
                    }
                    else
                    {
                        model.obligate = "";
                    }
                   
                    if (dt.Rows[n]["obligate1"] != null && dt.Rows[n]["obligate1"].ToString() != "")
                    {
                        model.obligate1 = dt.Rows[n]["obligate1"].ToString();
                    }
                    else
                    {
                        model.obligate1 = "";
                    }
                    if (dt.Rows[n]["obligate2"] != null && dt.Rows[n]["obligate2"].ToString() != "")
                    {
                        model.obligate2 = dt.Rows[n]["obligate2"].ToString();
                    }
                    else
                    {
                        model.obligate2 = "";
                    }

                    if (dt.Rows[n]["obligate3"] != null && dt.Rows[n]["obligate3"].ToString() != "")
                    {
                        model.obligate3 = dt.Rows[n]["obligate3"].ToString();
                    }
                    else
                    {
                        model.obligate3 = "";
                    }
                    if (dt.Rows[n]["Comment"] != null && dt.Rows[n]["Comment"].ToString() != "")
                    {
                        model.Comment = dt.Rows[n]["Comment"].ToString();
                    }
                    else
                    {
                        model.Comment = "";
                    }
                    if (dt.Rows[n]["fullname"] != null && dt.Rows[n]["fullname"].ToString() != "")
                    {
                        // The column named fullname fills BTypeName rather than a property of its
                        // own name, so a change to the query must keep that column name.
                        model.BTypeName = dt.Rows[n]["fullname"].ToString();
                    }
                    else
                    {
                        model.BTypeName = "";
                    }
                    // One model is added per row, in table order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取ID
        /// </summary>
        public int GetMaxId(string EditionName, string DbName, string EmployeeID, string Time, string SomeID)
        {
            // The int from the data layer is returned as is; nothing here checks it.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetMaxId(DbName, EmployeeID, Time, SomeID);
        }

        /// <summary>
        /// 修改签到表员工签到次数
        /// </summary>
        public bool BelratorSignCountUpdate(string EditionName, string DbName, string EmployeeID, string Time, string obligate)
        {
            // EmployeeID, Time and obligate pass through unchanged, and the bool is the data
            // layer's own result.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSignCountUpdate(DbName, EmployeeID, Time, obligate);
        }

        /// <summary>
        /// 增加表签到统计
        /// </summary>
        public int Belrator_SignCountAdd(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            // Works on the separate Model.Belrator_SignCount type rather than
            // Model.Belrator_Signing. BelratorSignCountExists below takes the same type, so a
            // caller can test for an existing row before adding one.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).Belrator_SignCountAdd(DbName, model);
        }

        /// <summary>
        /// 判断Belrator_SignCount表中是否存在该数据
        /// </summary>
        public bool BelratorSignCountExists(string EditionName, string DbName, Model.Belrator_SignCount model)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSignCountExists(DbName, model);
        }

        /// <summary>
        /// 判断Belrator_Signing 表中是否存在该数据
        /// </summary>
        public bool TodayExists(string EditionName, string DbName, Model.Belrator_Signing Signing)
        {
            // The whole model is passed on; this wrapper reads none of its fields.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).TodayExists(DbName, Signing);
        }

        /// <summary>
        /// 门店助理签到
        /// </summary>
        public bool AddBtypeSign(string EditionName, string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            // All five values are strings passed straight through; BetweenTime is not parsed here.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).AddBtypeSign(DbName, EtypeId, BtypeId, BetweenTime, LeaveAddress);
        }

        /// <summary>
        /// 在指定时间到24小时内是否签到
        /// </summary>
        public string GetBetweenTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The string from the data layer comes back unchanged and is not interpreted here.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetBetweenTime(DbName, model);
        }

        /// <summary>
        /// 增加一条数据  返回自增id
        /// </summary>
        public int BelratorSigningAdd(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The int is whatever the data layer returns for the insert; nothing here checks it.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).BelratorSigningAdd(DbName, model);
        }
        /// <summary>
        /// 是否赋予新增登录次数权限
        /// </summary>
        public string GetLoadTime(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetLoadTime(DbName, model);
        }

        /// <summary>
        /// 签退判断今天是否签退
        /// </summary>
        public bool TodayendtimeExists(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).TodayendtimeExists(DbName, model);
        }

        /// <summary>
        /// 获取门店的基本距离,
        /// </summary>
        public string[] GetDstance(string EditionName, string DbName, Model.Belrator_Signing model)
        {
            // The array is returned as the data layer built it; its length and order are not
            // checked here.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetDstance(DbName, model);
        }

        /// <summary>
        /// Unlike every other method here, DbName comes before EditionName, so positional callers
        /// must follow this order. The call below drops EditionName and keeps the rest in order.
        /// </summary>
        public DataTable GetSignTotalDatadal(string DbName, string EditionName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetSignTotalDatadal(DbName, BeginDate, EndDate, LoginID, UserID);
        }
    }
}
