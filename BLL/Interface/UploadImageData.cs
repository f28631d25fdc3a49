/*
 * Forwards notice, promotion, recommendation, audit and image-upload calls to the phone interface
 * chosen by EditionName, resolving it anew on every call. It also provides ToDataTable.
 * ToDataTable uses reflection to turn a list of objects into a DataTable with one column per
 * public property.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using Model;
namespace BLL.Interface
{
    public class UploadImageData
    {
        /// <summary>
        /// Column names and types come from the first element's properties. An empty list returns a
        /// table with no columns and no rows. A Nullable property type makes Columns.Add throw,
        /// since DataColumn does not accept such types.
        /// </summary>
        public DataTable ToDataTable(IList list)
        {
            var result = new DataTable();
            if (list.Count > 0)
            {
                // Every later element is read with these PropertyInfo objects, so each must be of
                // the first element's type or derived from it, otherwise GetValue throws. A null
                // first element makes GetType throw.
                var propertys = list[0].GetType().GetProperties();

                foreach (var pi in propertys)
                {
                    result.Columns.Add(pi.Name, pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    var tempList = new ArrayList();
                    foreach (var pi in propertys)
                    {
                        // Values are collected in property order, so they line up with the columns
                        // added above.
                        var obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    var array = tempList.ToArray();
                    // LoadDataRow with true adds each row and accepts it, leaving rows in the
                    // Unchanged state rather than Added.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }
        /// <summary>
        /// 公告
        /// </summary>
        /// <returns></returns>
        public DataTable ManageNoticeGetList(string EditionName, string DbName, string strWhere)
        {
            // Each call resolves the implementation for EditionName and forwards DbName and
            // strWhere unchanged.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ManageNoticeGetList(DbName, strWhere);
        }
        /// <summary>
        /// 促销
        /// </summary>
        /// <returns></returns>
        public DataTable ManagePromotionGetList(string EditionName, string DbName, string strWhere)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ManagePromotionGetList(DbName, strWhere);
        }
        /// <param name="EditionName"></param>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public bool GetIfAudit(string EditionName, string DbName, string ETypeID_)
        {
            // Returns the interface's bool for ETypeID_ as is.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetIfAudit(DbName, ETypeID_);
        }
        /// <summary>
        /// 返回账套号列表
        /// </summary>
        public string  ZtUnique(string EditionName, string DbName)
        {
            // Returns the string produced by the interface for DbName unchanged.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ZtUnique(DbName);
        }

        /// <summary>
        /// 推荐管理
        /// </summary>
        /// <returns></returns>
        public DataTable ManageRecommendedGetList(string EditionName, string DbName, string strWhere)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).ManageRecommendedGetList(DbName, strWhere);
        }
      
    
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int UploadImagelistAdd(string EditionName, string DbName, Model.UploadImage_list model)
        {
            // Returns the int produced by the interface's insert; its meaning is decided there.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UploadImagelistAdd(DbName, model);
        }
        public DataTable GetImageTypeById(string EditionName, string DbName, string id)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetImageTypeById(DbName, id);
        }
        public bool UploadImageExists(string EditionName, string DbName, string BillNumberID)
        {
            // This method and the Exists and Delete methods below all key records by BillNumberID
            // and return the interface's bool result.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UploadImageExists(DbName, BillNumberID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool UploadImageDelete(string EditionName, string DbName, string BillNumberID)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UploadImageDelete(DbName, BillNumberID);
        }
        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool UpLoadImagelistExists(string EditionName, string DbName, string BillNumberID)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UpLoadImagelistExists(DbName, BillNumberID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool UpLoadImagelistDelete(string EditionName, string DbName, string BillNumberID)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UpLoadImagelistDelete(DbName, BillNumberID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int UploadImageAdd(string EditionName, string DbName, Model.UploadImage model)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).UploadImageAdd(DbName, model);
        }
        #endregion
    }
}
