/*
 * Exposes create, read, update and delete operations on Plan records. Each call is forwarded,
 * together with a database name, to one shared data-access object. Reads return either raw
 * DataSets or, through GetModelList, lists of Model.Plan built by DataTableToList. DataTableToList
 * turns each row into a model and replaces empty text with "". Callers choose the target database
 * on every call through DbName, so one instance can serve several databases.
 */
using System.Data;
using System.Collections.Generic;
using DBUtility.PhoneInterface;
using Model;
namespace BLL.Interface
{
	/// <summary>
	/// 客户拜访业务逻辑类Plan 。 Plan模块的接口实现类
	/// (备注：自动生成代码,如果存储过程有变化必须重新生成此文件)
	/// </summary>
	public class Plan
	{
		/// <summary>
		/// This single data-access instance is created with the object and used by every method
		/// below. The class keeps no other state.
		/// </summary>
		private readonly DBUtility.PhoneInterface.Plan dal=new DBUtility.PhoneInterface.Plan();
		public Plan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId(string DbName)
		{
			// The result comes entirely from the data layer for the named database; nothing is
			// computed here.
			return dal.GetMaxId(DbName);
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DbName,int Nub)
		{
			return dal.Exists(DbName,Nub);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string DbName,Model.Plan model)
		{
			return dal.Add(DbName,model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(string DbName,Model.Plan model)
		{
			return dal.Update(DbName,model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string DbName,int Nub)
		{
			
			return dal.Delete(DbName,Nub);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string DbName,string Nublist )
		{
			// Nublist is passed on unchanged as one string. How it is split or read is left to the
			// data layer.
			return dal.DeleteList(DbName,Nublist );
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Plan GetModel(string DbName,int Nub)
		{
			
			return dal.GetModel(DbName,Nub);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string DbName ,string strWhere)
		{
			// strWhere is forwarded as text. GetAllList below relies on an empty string meaning no
			// filter.
			return dal.GetList(DbName,strWhere);
		}
		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public List<Model.Plan> GetModelList(string DbName,string strWhere)
		{
			// Only the first table of the returned DataSet is mapped. A DataSet with no tables
			// makes Tables[0] throw.
			DataSet ds = dal.GetList(DbName,strWhere);
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// Maps every row of dt, in row order, to a new Model.Plan. An empty table yields an empty
		/// list, not null. Each column read below must exist in dt, otherwise the row indexer
		/// throws.
		/// </summary>
		public List<Model.Plan> DataTableToList(DataTable dt)
		{
			List<Model.Plan> modelList = new List<Model.Plan>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Model.Plan model;
				for (int n = 0; n < rowsCount; n++)
				{					
					model = new Model.Plan();
					// Nub is set only when the cell has text. A DBNull cell converts to an empty
					// string, so the model keeps its default Nub. Non-integer text makes int.Parse
					// throw and ends the whole conversion.
					if(dt.Rows[n]["Nub"]!=null && dt.Rows[n]["Nub"].ToString()!="")
					{
						model.Nub=int.Parse(dt.Rows[n]["Nub"].ToString());
					}
					// Every text field follows the same rule: a cell whose text is empty,
					// including DBNull, becomes "", so mapped string fields are not left null.
					if(dt.Rows[n]["EmployeeID"]!=null && dt.Rows[n]["EmployeeID"].ToString()!="")
					{
					model.EmployeeID=dt.Rows[n]["EmployeeID"].ToString();
					}
                    else
                    {
                        model.EmployeeID = "";
                    }
					if(dt.Rows[n]["EmployeeName"]!=null && dt.Rows[n]["EmployeeName"].ToString()!="")
					{
					model.EmployeeName=dt.Rows[n]["EmployeeName"].ToString();
					}
                    else
                    {
                        model.EmployeeName = "";
                    }
					if(dt.Rows[n]["DepartmentID"]!=null && dt.Rows[n]["DepartmentID"].ToString()!="")
					{
					model.DepartmentID=dt.Rows[n]["DepartmentID"].ToString();
					}
                    else
                    {
                        model.DepartmentID = "";
                    }
					if(dt.Rows[n]["DepartmentName"]!=null && dt.Rows[n]["DepartmentName"].ToString()!="")
					{
					model.DepartmentName=dt.Rows[n]["DepartmentName"].ToString();
					}
                    else
                    {
                        model.DepartmentName = "";
                    }
					if(dt.Rows[n]["Theme"]!=null && dt.Rows[n]["Theme"].ToString()!="")
					{
					model.Theme=dt.Rows[n]["Theme"].ToString();
					}
                    else
                    {
                        model.Theme = "";
                    }
					if(dt.Rows[n]["Time"]!=null && dt.Rows[n]["Time"].ToString()!="")
					{
                        // Time is stored as the cell's text form. If the column holds a DateTime,
                        // it arrives formatted by the current culture rather than as a date.
                        model.Time = dt.Rows[n]["Time"].ToString();
					}
                    else
                    {
                        model.Time = "";
                    }
					if(dt.Rows[n]["Content"]!=null && dt.Rows[n]["Content"].ToString()!="")
					{
					model.Content=dt.Rows[n]["Content"].ToString();
					}
                    else
                    {
                        model.Content = "";
                    }
					if(dt.Rows[n]["CustomerID"]!=null && dt.Rows[n]["CustomerID"].ToString()!="")
					{
					model.CustomerID=dt.Rows[n]["CustomerID"].ToString();
					}
                    else
                    {
                        model.CustomerID = "";
                    }
					if(dt.Rows[n]["CustomerName"]!=null && dt.Rows[n]["CustomerName"].ToString()!="")
					{
					model.CustomerName=dt.Rows[n]["CustomerName"].ToString();
					}
                    else
                    {
                        model.CustomerName = "";
                    }
                    // The obligate through obligate5 columns are copied verbatim as text under the
                    // same empty-to-"" rule.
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
                    if (dt.Rows[n]["obligate5"] != null && dt.Rows[n]["obligate5"].ToString() != "")
                    {
                        model.obligate5 = dt.Rows[n]["obligate5"].ToString();
                    }
                    else
                    {
                        model.obligate5 = "";
                    }
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList(string DbName)
		{
			// Passing "" as strWhere asks GetList for the unfiltered list.
			return GetList(DbName,"");
		}

		/// <summary>
		/// 获得记录总数
		/// </summary>
		public int GetRecordCount(string DbName,string strWhere)
		{
			// Takes the same kind of strWhere filter text as GetList. This lets a caller pair a
			// count with GetListByPage over the same filter.
			return dal.GetRecordCount(DbName,strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetListByPage(string DbName, string strWhere, string orderby, int startIndex, int endIndex)
		{
			// strWhere, orderby, startIndex and endIndex are forwarded unchanged. The bounds and
			// whether they are inclusive are decided in the data layer.
			return dal.GetListByPage(DbName,strWhere, orderby, startIndex, endIndex);
		}
		#endregion  BasicMethod

	}
}
