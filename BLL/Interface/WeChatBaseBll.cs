/*
 * Serves the WeChat-facing lookups (products, stock, customers, employees, departments, settlement
 * types, bill types), the login user record, a per-user daily report and user limit lists. Each
 * method asks PhoneInterfaceManger.getPhoneInterfaceVersion for the edition-specific
 * BasePhoneInterface, runs one or two queries returning DataTables, and copies chosen columns into
 * string properties of model objects. Six of the list lookups page the full result in memory with
 * the same page-number arithmetic, while GetBillTypeList returns every row. The class has no
 * fields, so calls are independent of each other. GetUserList and GetALLListWeChat substitute a
 * fixed edition name when none is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model.WeChatModel;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
     public class WeChatBaseBll
     {
         //商品查询
         public List<ReturnWhere> GetPtypeList(string DBName, string loginid, string Editionname, string Parid, string UserCode, string FullName, string PY, string Stand, string Type, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // The edition name picks the data-layer implementation. The query returns all matches
             // at once, and paging below happens in memory.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Editionname).GetPtypeList(DBName, loginid, Parid, UserCode, FullName, PY, Stand, Type);

             // A null or empty table returns an empty list, never null.
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 // CountNub must be a whole number of at least 1. int.Parse throws on non-numeric
                 // text, and a value below 1 gives a negative start index that the row indexer
                 // rejects.
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 // Page 1 covers row indices 0 to 17 (18 rows). Page n above 1 covers 20(n-1)-2 up
                 // to but excluding 20n-2. For page 2 that is 18 to 37, and for page 3 it is 38 to
                 // 57. The pages are therefore contiguous: 18 rows first, then 20 per page.
                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 // A start past the row count returns an empty list. A start equal to the count
                 // also yields nothing, because the loop body never runs.
                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 // Clamps the last page. With 25 rows, page 2 runs from 18 to 25 and returns 7
                 // rows.
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 // Each column is read by name and converted with ToString, so a database null
                 // becomes "". A missing column makes the indexer throw.
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["Sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID"].ToString();
                     boolstratus.Add(tmp);
                 }
             }
             return boolstratus;
         }

         //仓库查询
         public List<ReturnWhere> GetStockList(string DBName, string loginid, string EditionName, string parid, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // Same paging as GetPtypeList. Stock rows also fill Leveal, so the table must contain
             // that column.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetStockList(DBName, loginid, parid);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                    
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.Leveal = daSet.Rows[i]["Leveal"].ToString();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["Sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID"].ToString();
                     boolstratus.Add(tmp);
                 }
             }
             return boolstratus;
         }

         //客户资料
         public List<ReturnWhere> GetCustomerWx(string DBName, string loginid, string editionname, string parid, string usercode, string fullname, string tel, string py, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // The code, name, telephone and py filters go to the data layer together. The mapped
             // TypeID comes from the "TypeID_" column and Sonnum from "sonnum", so this lookup
             // depends on different column names than the other lookups.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetCustomerList(DBName, loginid, parid, usercode, fullname, tel, py);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                     
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID_"].ToString();
                     boolstratus.Add(tmp);
                 }
             }

             return boolstratus;
         }

         //人员资料
         public List<ReturnWhere> GetEmployeeList(string DBName, string loginid, string editionname, string parid, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // Uses the same paging and column mapping as GetPtypeList, filtered only by login id
             // and parent id.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).GetEmployeeList(DBName, loginid, parid);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                     
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["Sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID"].ToString();
                     boolstratus.Add(tmp);
                 }
             }

             return boolstratus;
         }

         //部门资料
         public List<ReturnWhere> GetDepartmentList(string DBName, string loginid, string Editionname, string Parid, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // Same paging and mapping as GetEmployeeList, against the department query.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Editionname).GetDepartmentList(DBName, loginid, Parid);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["Sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID"].ToString();
                     boolstratus.Add(tmp);
                 }
             }

             return boolstratus;
         }

         //单据类型查询
         public List<ReturnBillNameWhere> GetBillTypeList(string DBName, string loginid, string EditionName, string billtype, string type, string typename)
         {
             List<ReturnBillNameWhere> boolstratus = new List<ReturnBillNameWhere>();
             // No paging here: every returned row is mapped, in row order. A null or empty table
             // gives an empty list.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetBillTypeList(DBName, loginid, billtype, type, typename);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 ReturnBillNameWhere tmp = null;
                 for (int i = 0; i < daSet.Rows.Count; i++)
                 {
                     tmp = new ReturnBillNameWhere();
                     tmp.billhead = daSet.Rows[i]["billhead"].ToString();
                     tmp.billname = daSet.Rows[i]["billname"].ToString();
                     tmp.billtype = daSet.Rows[i]["billtype"].ToString();
                     tmp.billtypeid = daSet.Rows[i]["billtypeid"].ToString();
                     tmp.typename = daSet.Rows[i]["typename"].ToString();
                     boolstratus.Add(tmp);
                 }
             }
             return boolstratus;
         }

         //结算业务查询
         public List<ReturnWhere> GetSTypeList(string DBName, string loginid, string EditionName, string parid, string CountNub)
         {
             List<ReturnWhere> boolstratus = new List<ReturnWhere>();
             // Same paging as GetPtypeList. Like GetStockList, it also reads the Leveal column.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetSTypeList(DBName, loginid, parid);
             if (daSet != null && daSet.Rows.Count != 0)
             {
                 int Nub = daSet.Rows.Count;//总条数
                 int NubPage = int.Parse(CountNub);//第几页

                 int YeStartNub;
                 int YeEndNub;

                 if (NubPage == 1)
                 {
                     YeStartNub = 0;
                     YeEndNub = 18;
                 }
                 else
                 {
                     
                     YeStartNub = 20 * (NubPage - 1) - 1 - 1;
                     YeEndNub = 20 * NubPage - 1 - 1;
                 }

                 if (YeStartNub > Nub)
                 {
                     return boolstratus;
                 }
                 if (YeEndNub > Nub)
                 {
                     YeEndNub = Nub;
                 }
                 ReturnWhere tmp = null;
                 for (int i = YeStartNub; i < YeEndNub; i++)
                 {
                     tmp = new ReturnWhere();
                     tmp.Leveal = daSet.Rows[i]["Leveal"].ToString();
                     tmp.ParID = daSet.Rows[i]["ParID"].ToString();
                     tmp.FullName = daSet.Rows[i]["FullName"].ToString();
                     tmp.Sonnum = daSet.Rows[i]["Sonnum"].ToString();
                     tmp.UserCode = daSet.Rows[i]["UserCode"].ToString();
                     tmp.TypeID = daSet.Rows[i]["TypeID"].ToString();
                     boolstratus.Add(tmp);
                 }
             }
             return boolstratus;
         }

         //登陆
         public GetUserData GetUserList(string EditionName, string DBName, string weichatid)
         {
             // An empty or null edition falls back to a fixed edition, so login still resolves a
             // data-layer implementation.
             if (string.IsNullOrEmpty(EditionName))
                 EditionName = "LanriRix";

             GetUserData boolstratus = new GetUserData();
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetUserList(DBName, weichatid);


             // With no matching user, the caller gets a GetUserData whose properties keep their
             // defaults, never null.
             if (daSet == null || daSet.Rows.Count == 0)
                 return boolstratus;
             // Only the first row is used. Any further rows for the same WeChat id are ignored.
             boolstratus.Comment = daSet.Rows[0]["Comment"].ToString();
             boolstratus.LoginID = daSet.Rows[0]["LoginID"].ToString();
             boolstratus.Mobile = daSet.Rows[0]["Mobile"].ToString();
             boolstratus.Person = daSet.Rows[0]["Person"].ToString();
             boolstratus.State = daSet.Rows[0]["State"].ToString();
             boolstratus.SysID = daSet.Rows[0]["SysID"].ToString();
             boolstratus.WeChatID = daSet.Rows[0]["WeChatID"].ToString();

             return boolstratus;
         }

         //日报单查询
         /// <summary>
         /// 客户的日报单查询
         /// </summary>
         public List<ReportDaySumMaryModel> GetToDayReport(string EditionName, string DBName, string stradate, string enddate)
         {
             List<ReportDaySumMaryModel> list = new List<ReportDaySumMaryModel>();
             ReportDaySumMaryModel model = null;

             // Both queries run on the same edition implementation, so the report rows and the
             // user rows come from one edition's schema.
             BasePhoneInterface phone = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
             DataTable dtable = phone.GetToDayReport(DBName, stradate, enddate);
             // The user table sets the order and the number of results: one model per user row.
             DataTable sortdtable = phone.GetBelrator_User(DBName, " 1=1 ");
             // If either query returns nothing, the result is an empty list, even when the other
             // table has rows.
             if (dtable != null && dtable.Rows.Count != 0 && sortdtable !=null && sortdtable.Rows.Count !=0)
             {
                 for (int i = 0; i < sortdtable.Rows.Count; i++)
                 {
                     model = new ReportDaySumMaryModel();
                     // Every report row is scanned for every user, so the work grows as users
                     // times report rows. When several rows share a login id and bill type, the
                     // later row's values overwrite the earlier ones.
                     for (int j = 0; j < dtable.Rows.Count; j++)
                     {
                         // The login ids are compared as case-sensitive strings. A user with no
                         // matching report row still gets a model, but its loginid and loginname
                         // stay unset.
                         if (sortdtable.Rows[i]["loginid"].ToString() == dtable.Rows[j]["loginid"].ToString())
                         {
                             if (dtable.Rows[j]["billtype"].ToString() == "CollectionBill")
                             {
                                 model.CollectionBillTotal = dtable.Rows[j]["total"].ToString();
                             }

                             if (dtable.Rows[j]["billtype"].ToString() == "SaleBack")
                             {
                                 model.backsaleqty = dtable.Rows[j]["qty"].ToString();
                                 model.backsaletotal = dtable.Rows[j]["total"].ToString();
                             }

                             // Example for user "7" with rows (7, SaleBack, qty 2, total 30) and
                             // (7, saleorsaleorder, 5, 100): backsaleqty "2", backsaletotal "30",
                             // saleqty "5", saletotal "100". CollectionBillTotal stays unset.
                             if (dtable.Rows[j]["billtype"].ToString() == "saleorsaleorder")
                             {
                                 model.saleqty = dtable.Rows[j]["qty"].ToString();
                                 model.saletotal = dtable.Rows[j]["total"].ToString();
                             }
                             // The identity fields are copied on every matching row, whatever its
                             // bill type, so even a row with an unlisted bill type fills them.
                             model.loginid = dtable.Rows[j]["loginid"].ToString();
                             model.loginname = dtable.Rows[j]["loginname"].ToString();
                         }
                     }

                     list.Add(model);
                 }
             }
             return list;

         }

         // 获取用户权限
         public List<Model.Belrator_UserLimit> GetALLListWeChat(string EditionName,string DBName, string YZM)
         {
             if (string.IsNullOrEmpty(EditionName))
                 EditionName = "LanriRix";

             // The YZM value is passed straight to the data layer. Unlike the list lookups, the
             // returned table is not checked for null before conversion.
             DataTable daSet = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetALLListWeChat(DBName, YZM);
             // Resolves to this class's DataTableToList, which produces user-limit models.
             return DataTableToList(daSet);
         }

         /// <summary>
         /// 将DT转换为List集合
         /// </summary>
         public List<Model.Belrator_UserLimit> DataTableToList(DataTable dt)
         {
             // Same copy rule as the bill converter: a value is copied only when it is non-null
             // and not "", so DBNull and empty strings leave defaults. Values are not trimmed, the
             // table must not be null, and all eight named columns must exist.
             List<Model.Belrator_UserLimit> modelList = new List<Model.Belrator_UserLimit>();
             int rowsCount = dt.Rows.Count;
             // Zero rows gives an empty list, never null.
             if (rowsCount > 0)
             {
                 Model.Belrator_UserLimit model;
                 for (int n = 0; n < rowsCount; n++)
                 {
                     model = new Model.Belrator_UserLimit();
                     if (dt.Rows[n]["Num"] != null && dt.Rows[n]["Num"].ToString() != "")
                     {
                         model.Num = dt.Rows[n]["Num"].ToString();
                     }
                     if (dt.Rows[n]["TypeID_"] != null && dt.Rows[n]["TypeID_"].ToString() != "")
                     {
                         model.TypeID_ = dt.Rows[n]["TypeID_"].ToString();
                     }
                     if (dt.Rows[n]["Sort"] != null && dt.Rows[n]["Sort"].ToString() != "")
                     {
                         model.Sort = dt.Rows[n]["Sort"].ToString();
                     }
                     if (dt.Rows[n]["SortName"] != null && dt.Rows[n]["SortName"].ToString() != "")
                     {
                         model.SortName = dt.Rows[n]["SortName"].ToString();
                     }
                     if (dt.Rows[n]["LimitType"] != null && dt.Rows[n]["LimitType"].ToString() != "")
                     {
                         model.LimitType = dt.Rows[n]["LimitType"].ToString();
                     }
                     if (dt.Rows[n]["LimitName"] != null && dt.Rows[n]["LimitName"].ToString() != "")
                     {
                         model.LimitName = dt.Rows[n]["LimitName"].ToString();
                     }
                     if (dt.Rows[n]["LimitValue"] != null && dt.Rows[n]["LimitValue"].ToString() != "")
                     {
                         model.LimitValue = dt.Rows[n]["LimitValue"].ToString();
                     }
                     if (dt.Rows[n]["Comment"] != null && dt.Rows[n]["Comment"].ToString() != "")
                     {
                         model.Comment = dt.Rows[n]["Comment"].ToString();
                     }
                     modelList.Add(model);
                 }
             }
             return modelList;
         }



    }
}
