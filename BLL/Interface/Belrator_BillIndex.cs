/*
 * Business-layer wrapper around one DBUtility.PhoneInterface.Belrator_BillIndex data-access object
 * that it creates itself. Each method takes a database name first and forwards it with its other
 * arguments, so one instance can serve several databases. Most methods return the data layer's
 * result unchanged. GetBtypecard and DataTableToList turn the returned DataTable rows into
 * string-typed objects, and GetModelList chains GetList into DataTableToList. The class keeps no
 * state besides that data-access object, so its methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// Belrator_BillIndex
	/// </summary>
	public class Belrator_BillIndex
	{
        /// <summary>
        /// Flat row type produced only by GetBtypecard. Every property is a string trimmed of
        /// surrounding whitespace. UnitId_ is read from the "unitid" column and UnitName from the
        /// "FullName" column, not from columns of the same name.
        /// </summary>
        public class Data
        {
            public string Billnumberid { get; set; }
            public string Ptypeid { get; set; }
            public string Ptypename { get; set; }
            public string Qty { get; set; }
            public string UnitId_ { get; set; }
            public string UnitName { get; set; }
            public string Comment { get; set; }
        }


        /// <summary>
        /// Created once per business object and never replaced. Every database call in this class
        /// goes through it, directly or through GetList.
        /// </summary>
        readonly DBUtility.PhoneInterface.Belrator_BillIndex dal = new DBUtility.PhoneInterface.Belrator_BillIndex();
		public Belrator_BillIndex()
		{}

        public bool Ifyanhuobyvchcode(string DbName, string vchcode)
        {
            return dal.Ifyanhuobyvchcode(DbName, vchcode);
        }

        /// <summary>
        /// The image bytes are handed over as the same array reference with the bill id. What the
        /// returned count means is decided by the data layer.
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes)
        {
            return dal.UpdateBill(DbName, Billnumberid, imageBytes);
        }


        /// <summary>
        /// All twenty arguments are strings and are forwarded by position in the same order.
        /// Swapping two of them here, or reordering the data layer's parameters, would still
        /// compile but pass values into the wrong slots.
        /// </summary>
        public bool yanshousql(string DbName,string editionname,string vchcode, string date, string Number, string btypeid,
            string etypeid, string ktypeid, string ktypeid2, string inputno, string DTypeId,
            string InputNo1, string InputNo2, string InputNo3, string InputNo4, string InputNo5,
            string BranchId, string BranchId2, string Qty, string Total)
        {
            return dal.yanshousql(DbName,editionname,vchcode,date,Number,btypeid,etypeid,ktypeid,ktypeid2,inputno,DTypeId,
            InputNo1, InputNo2, InputNo3, InputNo4, InputNo5,
            BranchId,BranchId2,Qty,Total);
        }


        /// <summary>
        /// Each row of the data layer's table becomes one Data object, in row order. An empty table
        /// gives an empty list, not null. Database nulls come out as "" because DBNull converts to
        /// an empty string. A Qty of " 5 " becomes "5" after Trim. A column missing from the result
        /// makes the DataRow indexer throw.
        /// </summary>
        public List<Data> GetBtypecard(string DbName, string btypeid)
        {
            List<Data> list = new List<Data>();
            DataTable dt = new DataTable();
            dt = null;
            // The loop reads a Copy of the returned table, so the list is built from a snapshot
            // detached from the data layer's table.
            dt = dal.GetBtypecard(DbName, btypeid).Copy();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                list.Add(new Data
                {
                    Billnumberid = dt.Rows[i]["Billnumberid"].ToString().Trim(),
                    Ptypeid = dt.Rows[i]["Ptypeid"].ToString().Trim(),
                    Ptypename = dt.Rows[i]["Ptypename"].ToString().Trim(),
                    Qty = dt.Rows[i]["Qty"].ToString().Trim(),
                    UnitId_ = dt.Rows[i]["unitid"].ToString().Trim(),
                    UnitName = dt.Rows[i]["FullName"].ToString().Trim(),
                    Comment = dt.Rows[i]["Comment"].ToString().Trim(),
                });
            }
            return list;
        }

        public string gETsTATE(string DbName, string BillNumberID)
        {
            return dal.gETsTATE(DbName, BillNumberID);
        }

        public   bool Btypecardexists(string DbName, string Btypeid)
        {
            return dal.Btypecardexists(DbName, Btypeid);
        }

        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            return dal.BtypecardDelete(DbName, Btypeid);
        }

        public  bool Exists(string DbName, string BillNumberID)
        {
            return dal.Exists(DbName, BillNumberID);
        }

        /// <summary>
        /// Unlike Update, Add also passes the edition name through, so the data layer can choose
        /// edition-specific insert behaviour.
        /// </summary>
        public int Add(string DbName,Model.Belrator_BillIndex model, string EditionName)
        {
            return dal.Add(DbName, model, EditionName);
        }

        public   bool Update(string DbName, Model.Belrator_BillIndex model)
        {
            return dal.Update(DbName, model);
        }

        /// <summary>
        /// Two overloads delete either by the int Num key or by the string bill number. Which one
        /// runs depends on the argument's static type.
        /// </summary>
        public  bool Delete(string DbName, int Num)
        {
            return dal.Delete(DbName, Num);
        }
        public  bool Delete(string DbName,string BillNumberID)
        {
            return dal.Delete(DbName, BillNumberID);
        }

        /// <summary>
        /// The whole id list is passed as one string. Its format and splitting are left to the data
        /// layer.
        /// </summary>
        public   bool DeleteList(string DbName, string Numlist)
        {
            return dal.DeleteList(DbName, Numlist);
        }

        public   Model.Belrator_BillIndex GetModel(string DbName, int Num)
        {
            return dal.GetModel(DbName, Num);
        }

        /// <summary>
        /// strWhere is forwarded as given. This overload also feeds GetModelList and GetAllList.
        /// </summary>
        public  DataSet GetList(string DbName, string strWhere)
        {
            return dal.GetList(DbName, strWhere);
        }

        public  DataSet GetList(string DbName, int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(DbName, Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Belrator_BillIndex> GetModelList(string DbName, string strWhere)
        {
            // Only the first table of the returned DataSet is converted. A DataSet without tables
            // would make Tables[0] throw.
            DataSet ds = dal.GetList(DbName, strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将DT转换为List集合
        /// </summary>
        public List<Model.Belrator_BillIndex> DataTableToList(DataTable dt)
        {
            // A new model is created for each row. A column value is copied only when it is
            // non-null and its string form is not "", so database nulls (DBNull gives "") and
            // empty strings leave the model's default in place. Unlike GetBtypecard, values are
            // not trimmed. Every listed column must exist in the table, or the row indexer throws.
            List<Model.Belrator_BillIndex> modelList = new List<Model.Belrator_BillIndex>();
            int rowsCount = dt.Rows.Count;
            // A table with zero rows skips the loop and returns an empty list, never null.
            if (rowsCount > 0)
            {
                Model.Belrator_BillIndex model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Belrator_BillIndex();
                    // The null test guards against a null object. DBNull is caught by the
                    // following empty-string test.
                    if (dt.Rows[n]["Num"] != null && dt.Rows[n]["Num"].ToString() != "")
                    {
                        model.Num = dt.Rows[n]["Num"].ToString();
                    }
                    if (dt.Rows[n]["BillNumberID"] != null && dt.Rows[n]["BillNumberID"].ToString() != "")
                    {
                        model.BillNumberID = dt.Rows[n]["BillNumberID"].ToString();
                    }
                    if (dt.Rows[n]["LoginId"] != null && dt.Rows[n]["LoginId"].ToString() != "")
                    {
                        model.LoginId = dt.Rows[n]["LoginId"].ToString();
                    }
                    if (dt.Rows[n]["LoginName"] != null && dt.Rows[n]["LoginName"].ToString() != "")
                    {
                        model.LoginName = dt.Rows[n]["LoginName"].ToString();
                    }
                    if (dt.Rows[n]["UserTypeID"] != null && dt.Rows[n]["UserTypeID"].ToString() != "")
                    {
                        model.UserTypeID = dt.Rows[n]["UserTypeID"].ToString();
                    }
                    if (dt.Rows[n]["UserFullName"] != null && dt.Rows[n]["UserFullName"].ToString() != "")
                    {
                        model.UserFullName = dt.Rows[n]["UserFullName"].ToString();
                    }
                    if (dt.Rows[n]["LoginDate"] != null && dt.Rows[n]["LoginDate"].ToString() != "")
                    {
                        model.LoginDate = dt.Rows[n]["LoginDate"].ToString();
                    }
                    if (dt.Rows[n]["BillDate"] != null && dt.Rows[n]["BillDate"].ToString() != "")
                    {
                        model.BillDate = dt.Rows[n]["BillDate"].ToString();
                    }
                    if (dt.Rows[n]["BillType"] != null && dt.Rows[n]["BillType"].ToString() != "")
                    {
                        model.BillType = dt.Rows[n]["BillType"].ToString();
                    }
                    if (dt.Rows[n]["BillTypeID"] != null && dt.Rows[n]["BillTypeID"].ToString() != "")
                    {
                        model.BillTypeID = dt.Rows[n]["BillTypeID"].ToString();
                    }

                    if (dt.Rows[n]["BTypeID_"] != null && dt.Rows[n]["BTypeID_"].ToString() != "")
                    {
                        model.BTypeID_ = dt.Rows[n]["BTypeID_"].ToString();
                    }
                    if (dt.Rows[n]["KTypeID_"] != null && dt.Rows[n]["KTypeID_"].ToString() != "")
                    {
                        model.KTypeID_ = dt.Rows[n]["KTypeID_"].ToString();
                    }
                    if (dt.Rows[n]["KTypeID2_"] != null && dt.Rows[n]["KTypeID2_"].ToString() != "")
                    {
                        model.KTypeID2_ = dt.Rows[n]["KTypeID2_"].ToString();
                    }
                    if (dt.Rows[n]["ETypeID_"] != null && dt.Rows[n]["ETypeID_"].ToString() != "")
                    {
                        model.ETypeID_ = dt.Rows[n]["ETypeID_"].ToString();
                    }
                    if (dt.Rows[n]["DTypeID_"] != null && dt.Rows[n]["DTypeID_"].ToString() != "")
                    {
                        model.DTypeID_ = dt.Rows[n]["DTypeID_"].ToString();
                    }

                    // Money fields are copied as their string form, so no number parsing or
                    // culture rounding happens here.
                    if (dt.Rows[n]["PreferenceMoney"] != null && dt.Rows[n]["PreferenceMoney"].ToString() != "")
                    {
                        model.PreferenceMoney = dt.Rows[n]["PreferenceMoney"].ToString();
                    }

                    if (dt.Rows[n]["PayATypeID_"] != null && dt.Rows[n]["PayATypeID_"].ToString() != "")
                    {
                        model.PayATypeID_ = dt.Rows[n]["PayATypeID_"].ToString();
                    }
                    if (dt.Rows[n]["PayATypeName"] != null && dt.Rows[n]["PayATypeName"].ToString() != "")
                    {
                        model.PayATypeName = dt.Rows[n]["PayATypeName"].ToString();
                    }
                    if (dt.Rows[n]["PayMoney"] != null && dt.Rows[n]["PayMoney"].ToString() != "")
                    {
                        model.PayMoney = dt.Rows[n]["PayMoney"].ToString();
                    }
                    if (dt.Rows[n]["PriceTrack"] != null && dt.Rows[n]["PriceTrack"].ToString() != "")
                    {
                        model.PriceTrack = dt.Rows[n]["PriceTrack"].ToString();
                    }
                    if (dt.Rows[n]["Comment"] != null && dt.Rows[n]["Comment"].ToString() != "")
                    {
                        model.Comment = dt.Rows[n]["Comment"].ToString();
                    }
                    if (dt.Rows[n]["State"] != null && dt.Rows[n]["State"].ToString() != "")
                    {
                        model.State = dt.Rows[n]["State"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// Routes through this class's own GetList with an empty filter rather than calling the
        /// data layer directly.
        /// </summary>
        public DataSet GetAllList(string DbName)
        {
            return GetList(DbName, "");
        }

        public  int GetRecordCount(string DbName, string strWhere)
        {
            return dal.GetRecordCount(DbName, strWhere);
        }

        /// <summary>
        /// Both page bounds and the sort text go through unchanged. Whether the bounds are
        /// inclusive is decided by the data layer.
        /// </summary>
        public  DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
        {
            return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
        }

        public string GetDtypeId(string DbName, string typeid)
        {
            return dal.GetDtypeId(DbName, typeid);
        }

	}
}
