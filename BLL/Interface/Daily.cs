/*
 * Business wrapper over the Daily data-access class. Every call takes a database name and forwards
 * it, with its other arguments, to one shared data-layer instance, so the database is chosen per
 * call rather than per object. Only GetModelList and DataTableToList add logic: they turn the
 * first table of a query result into Model.Daily objects, putting empty strings in place of
 * missing values. GetAllList reuses GetList with an empty filter.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using Model;

namespace BLL.Interface
{
	/// <summary>
	/// Daily
	/// </summary>
	public class Daily
	{
        /// <summary>
        /// Created once per Daily object and used by every method. The DbName argument of each call
        /// decides which database it works on.
        /// </summary>
        private readonly DBUtility.PhoneInterface.Daily dal = new DBUtility.PhoneInterface.Daily();
		public Daily()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获取当前最后记录，使其id加1
		/// </summary>
		public int GetMaxId(string DbName)
		{
			return dal.GetMaxId(DbName);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName, int Nub)
		{
			return dal.Exists(DbName, Nub);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName, Model.Daily model)
		{
			return dal.Add(DbName, model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName, Model.Daily model)
		{
			return dal.Update(DbName, model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName, int Nub)
		{
			
			return dal.Delete(DbName, Nub);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName, string Nublist)
		{
			// Nublist goes to the data layer as a single string, and its format is decided there.
			return dal.DeleteList(DbName, Nublist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Daily GetModel(string DbName, int Nub)
		{
			
			return dal.GetModel(DbName, Nub);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName, string strWhere)
		{
			return dal.GetList(DbName, strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> GetModelList(string DbName, string strWhere)
        {
            // Only the first table of the returned DataSet is mapped, and any further tables are
            // ignored.
            DataSet ds = dal.GetList(DbName, strWhere);
            return DataTableToList(ds.Tables[0]);
            
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Daily> DataTableToList(DataTable dt)
        {
            List<Model.Daily> modelList = new List<Model.Daily>();
            int rowsCount = dt.Rows.Count;
            // An empty table gives an empty list, not null.
            if (rowsCount > 0)
            {
                Model.Daily model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Daily();
                    // Nub is set only when the cell's text is non-empty, and it is then read with
                    // int.Parse, which throws on non-numeric text. A DBNull cell prints as "", so
                    // Nub keeps its default.
                    if (dt.Rows[n]["Nub"] != null && dt.Rows[n]["Nub"].ToString() != "")
                    {
                        model.Nub = int.Parse(dt.Rows[n]["Nub"].ToString());
                    }
                    // The other columns follow one pattern: non-empty text is copied, and anything
                    // else, including DBNull, becomes "". For example, a row with Nub "12" and a
                    // DBNull EmployeeID yields Nub 12 and EmployeeID "". Every named column must
                    // exist in the table, because the column-name indexer throws otherwise.
                    if (dt.Rows[n]["EmployeeID"] != null && dt.Rows[n]["EmployeeID"].ToString() != "")
                    {
                        model.EmployeeID = dt.Rows[n]["EmployeeID"].ToString();
                    }
                    else
                    {
                        model.EmployeeID = "";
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
                    if (dt.Rows[n]["Theme"] != null && dt.Rows[n]["Theme"].ToString() != "")
                    {
                        model.Theme = dt.Rows[n]["Theme"].ToString();
                    }
                    else
                    {
                        model.Theme = "";
                    }
                    // Time and PlanTime stay as text, in whatever form the cell's ToString
                    // produces, not as DateTime values.
                    if (dt.Rows[n]["Time"] != null && dt.Rows[n]["Time"].ToString() != "")
                    {
                        model.Time = dt.Rows[n]["Time"].ToString();
                    }
                    else
                    {
                        model.Time = "";
                    }
                    if (dt.Rows[n]["PlanTime"] != null && dt.Rows[n]["PlanTime"].ToString() != "")
                    {
                        model.PlanTime = dt.Rows[n]["PlanTime"].ToString();
                    }
                    else
                    {
                        model.PlanTime = "";
                    }
                    if (dt.Rows[n]["Content"] != null && dt.Rows[n]["Content"].ToString() != "")
                    {
                        model.Content = dt.Rows[n]["Content"].ToString();
                    }
                    else
                    {
                        model.Content = "";
                    }
                    if (dt.Rows[n]["CustomerID"] != null && dt.Rows[n]["CustomerID"].ToString() != "")
                    {
                        model.CustomerID = dt.Rows[n]["CustomerID"].ToString();
                    }
                    else
                    {
                        model.CustomerID = "";
                    }
                    if (dt.Rows[n]["CustomerName"] != null && dt.Rows[n]["CustomerName"].ToString() != "")
                    {
                        model.CustomerName = dt.Rows[n]["CustomerName"].ToString();
                    }
                    else
                    {
                        model.CustomerName = "";
                    }
                    if (dt.Rows[n]["obligate"] != null && dt.Rows[n]["obligate"].ToString() != "")
                    {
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
                    if (dt.Rows[n]["obligate4"] != null && dt.Rows[n]["obligate4"].ToString() != "")
                    {
                        model.obligate4 = dt.Rows[n]["obligate4"].ToString();
                    }
                    else
                    {
                        model.obligate4 = "";
                    }
                    // One model is added per row, so the list keeps the table's row order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList(string DbName)
		{
			// Reuses GetList and passes an empty string as the filter.
			return GetList(DbName, "");
		}

		/// <summary>
		/// 获得查询分页数据
		/// </summary>
		public int GetRecordCount(string DbName, string strWhere)
		{
			// Takes the same strWhere filter as GetListByPage.
			return dal.GetRecordCount(DbName, strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
		{
			// orderby, startIndex and endIndex go to the data layer unchanged, and their meaning
			// is set there.
			return dal.GetListByPage(DbName, strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod
	}
}
