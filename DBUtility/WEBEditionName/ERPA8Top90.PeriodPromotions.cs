/*
 * Reads and writes the data behind period promotion bills, building each SQL statement as text and
 * running it through the helper that SQLDBManger.getDbHelper returns for the given DBName. Two
 * sets of tables are involved: the Belrator_Promo* tables that hold a saved bill, and the working
 * tables PromoBtype, PromoStock, PromoPtype and PromoEtype, which are created on first use when
 * sysobjects has no table of that name. Each list method first makes sure its working table
 * exists, then can expand a ';'-separated code list into leaf rows, then returns one page of rows
 * deduplicated by type id together with a total count. The delete and set methods edit working
 * rows. InsertIntoPromo copies a saved bill's rows into the working tables, and AddSavePeriod
 * writes the bill header. String values go through SqlText before being placed inside quotes, and
 * column names go through SqlName.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
  public partial class ERPA8Top90:BaseWEBEditionName
    {
      /// <summary>
      /// 客户类
      /// </summary>
      /// <param name="billNumberID"></param>
      /// <param name="btypeid"></param>
      /// <param name="DBName"></param>
      /// <returns></returns>
      public int InsertPromotionBtype(string billNumberID, string btypeid, string DBName)
      {
          string sSql = string.Empty;
          // An empty id or "00001" means no single customer was chosen. In that case one row is
          // written for every btype record with sonnum=0, except those whose parid is '00002'. Any
          // other id writes exactly one row.
          if (string.IsNullOrEmpty(btypeid) || btypeid.Equals("00001"))
          {
              // The type column is always '0'. xiwamaxtime takes DateTime.Now.ToString(), so its
              // text format follows the current culture.
              sSql = string.Format("insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)\r\n                                    select '{0}', typeid ,'{1}','{2}' FROM btype WHERE sonnum=0 and parid!='00002'", SqlText(billNumberID), '0', DateTime.Now.ToString());
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
          }
        
          // A single-row insert for the chosen customer id, using the same fixed type and
          // timestamp as the bulk branch.
          sSql = string.Format("insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)\r\n                                    values('{0}','{1}','{2}','{3}');", SqlText(billNumberID), SqlText(btypeid), '0', DateTime.Now.ToString());
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
      }

      /// <summary>
      /// 仓库类
      /// </summary>
      /// <param name="billNumberID"></param>
      /// <param name="ktypeid"></param>
      /// <param name="DBName"></param>
      /// <returns></returns>
      public int InsertPromotionStock(string billNumberID, string ktypeid, string DBName)
      {
          string sSql=string.Empty;
          // The sentinel for stocks is "00000", not "00001". The bulk branch copies every stock
          // with sonnum=0 and has no parid exclusion.
          if (string.IsNullOrEmpty(ktypeid) || ktypeid.Equals("00000"))//屏蔽仓库
          {
              sSql = string.Format("insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)\r\n                                    select '{0}', typeid ,'{1}','{2}' FROM stock WHERE sonnum=0", SqlText(billNumberID), '0', DateTime.Now.ToString());
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
          }
          sSql = string.Format("insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)\r\n                                    values('{0}','{1}','{2}','{3}');",  SqlText(billNumberID), SqlText(ktypeid), '0', DateTime.Now.ToString());
          return DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).ExcueNoQuery(sSql);
      }

      /// <summary>
      /// 员工类
      /// </summary>
      /// /// <param name="billNumberID"></param>
      /// <param name="etypeid"></param>
      /// <param name="DBName"></param>
      /// <returns></returns>
      public int InsertPromotionEtype(string  billNumberID, string etypeid, string DBName)
      {
          string sSql =string.Empty;
          // Same pattern for employees: an empty id or "00000" inserts every employee with
          // sonnum=0. Any other id inserts only that id.
          if (string.IsNullOrEmpty(etypeid) || etypeid.Equals("00000"))//屏蔽员工
          {
              sSql = string.Format("insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)\r\n                                    select '{0}', typeid ,'{1}','{2}' FROM employee WHERE sonnum=0", SqlText(billNumberID), '0', DateTime.Now.ToString());
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
          }
          sSql = string.Format("insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)\r\n                                    values('{0}','{1}','{2}','{3}');", SqlText(billNumberID), SqlText(etypeid), '0', DateTime.Now.ToString());
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
      }

      /// <summary>
      /// 创建客户临时表
      /// </summary>
      /// <returns></returns>
      public bool CreatePromoBtype(string DBName)
      {
          System.Text.StringBuilder sSql = new System.Text.StringBuilder();
          // The table counts as present when sysobjects reports exactly one object with that name.
          // The test compares the cell's text to "1", and it does not check the existing table's
          // columns.
          string check_Exist = "Select Count(*) From sysobjects where name='PromoBtype'";
          if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(check_Exist).ToString() == "1")
          {
              return true;
          }
          sSql = new System.Text.StringBuilder();
          // Nub is an identity column, so the positional inserts in GetNoClient give four values
          // only. Those values fill BillNumberID, Bfullname, usercode and BtypeID in this order,
          // and reordering these columns would shift that data.
          sSql.Append(" CREATE TABLE PromoBtype(  ");
          sSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
          sSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
          sSql.Append(" [Bfullname]  [varchar] (500) default '' ,  ");
          sSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
          sSql.Append(" [BtypeID]  [varchar] (100) default '' );  ");
          // The result of the CREATE is not checked, so the method reports true whether or not it
          // ran.
          DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sSql.ToString());
          return true;
      }
      /// <summary>
      /// 获得用于列表展示的促销单数据
      /// </summary>
      /// <param name="ptypeId">商品主键，可选参数，为null或空时默认为所有商品</param>
      /// <param name="strDateLD">制单起始日期，可选参数</param>
      /// <param name="endDateLD">制单结束日期，可选参数</param>
      /// <param name="strDateCX">促销开始日期，可选参数</param>
      /// <param name="endDateCX">促销结束日期，可选参数</param>
      /// <param name="pageSize">分页参数 每页显示的记录数（不能为0）</param>
      /// <param name="page">当前页</param>
      /// <param name="counts">返回带参数的记录总数</param>
      /// <returns></returns>
      public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
      {
          // Each optional filter adds an "and ..." clause. The clauses are appended after "where
          // 1=1 and Belrator_User.Deleted='0'", so with no filters the full list is returned.
          string strWhere = string.Empty;

          if (!string.IsNullOrEmpty(ptypeId))
          {
              // The product filter matches through the left join to Belrator_PromoPtype. Because
              // of the GROUP BY, a bill with several matching product rows is still listed once.
              strWhere += string.Format(" and pp.PtypeID='{0}'",  SqlText(ptypeId));
          }
          if (!string.IsNullOrEmpty(strDateLD))
          {
              // CreateDate is cast to date, so both creation-date bounds include the whole
              // boundary day.
              strWhere += string.Format("  and CAST(data.CreateDate as date)>='{0}'", SqlText(strDateLD));
          }
          if (!string.IsNullOrEmpty(endDateLD))
          {
              strWhere += string.Format("  and CAST(data.CreateDate as date)<='{0}'", SqlText(endDateLD));
          }
          if (!string.IsNullOrEmpty(strDateCX))
          {
              // Both promotion-date bounds compare StartDate. EndDate is not used for filtering.
              strWhere += string.Format(" and data.StartDate>='{0}'", SqlText(strDateCX));
          }
          if (!string.IsNullOrEmpty(endDateCX))
          {
              strWhere += string.Format(" and data.StartDate<='{0}'", SqlText(endDateCX));
          }


          // The inner row_number numbers grouped bills by billcode descending, and the outer Nid
          // reverses that order, so Nid 1 is the lowest billcode. The window Nid between page+1
          // and page+pageSize treats page as a row offset. For example, page=20 and pageSize=10
          // return rows 21 to 30. Only PromoType '0' rules that are not deleted and not stopped
          // are included.
          var exSql = string.Format(@"select * from (
                                        select row_number() over(order by No desc)Nid,* from (
                                        select row_number() over(order by billcode desc)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p
                                        where 
                                        p.deleted!='1' and p.isstop!='1' and PromoType='0'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                         data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                         data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                         ) n ) T where T.Nid between {1} and {2}", strWhere,page+1, (page + pageSize));
          
         // Repeats the same joins, filters and grouping without the paging window, so counts
         // equals the number of grouped bills the filters match.
         var sql = string.Format(@" select count(*) from (
                                        select row_number() over(order by billcode desc)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p
                                        where 
                                        p.deleted!='1' and p.isstop!='1' and PromoType='0'
                                        )  
                                        data left join Belrator_PromoPtype  pp on pp.BillNumberID=data.BillNumberID    
                                        left join Belrator_PromoBtype pb on pb.BillNumberID=data.BillNumberID   
                                        left JOIN Belrator_Promoetype pe  on pe.BillNumberID=data.BillNumberID   
                                        left join Belrator_PromoStock ps on ps.BillNumberID=data.BillNumberID   
                                        left join belrator_user on Belrator_User.LoginID=data.Loginid  
                                        where 1=1 and Belrator_User.Deleted='0' {0}
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                         data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                         data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet 
                                         ) T ",strWhere);

         // The count and the page are fetched in two separate calls. The (int) cast relies on
         // count(*) coming back as an integer.
         counts = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
         return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(exSql).Tables[0];

      }

      /// <summary>
      /// 删除促销单数据（逻辑删除，置状态为假删除1removeState为1，修改最后修改日期为当前时间）
      /// </summary>
      /// <param name="Id"></param>
      /// <param name="DBName"></param>
      /// <returns></returns>
      public override bool DelPrmnotionData(string Id, string DBName)
      {
          // Id is passed through SqlText once, and that value is reused in all six statements.
          Id = SqlText(Id);
          // The header row is only flagged: deleted='1', plus a yyyy-MM-dd HH:mm:ss timestamp. The
          // gift list and the four Belrator link tables for the bill are physically deleted in the
          // same batch.
          string strSql = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + Id + "' ;";
          strSql += " delete from Belrator_PromoRule_list  where BillNumberID='" + Id + "' ;";
          strSql += " delete from Belrator_Promobtype where BillNumberID='" + Id + "' ;";
          strSql += " delete from Belrator_Promoptype where BillNumberID='" + Id + "' ;";
          strSql += " delete from Belrator_Promoetype  where BillNumberID='" + Id + "' ;";
          strSql += " delete from Belrator_PromoStock  where BillNumberID='" + Id + "' ;";
          int rowsAffected = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
          // True when the helper reports a positive count for the whole batch.
          if (rowsAffected > 0)
              return true;
          else
              return false;
      }
      /// <summary>
      /// 获得最大单据编号
      /// </summary>
      /// <param name="type">传入TypeArray_的值，用以区分业务类型</param>
      /// <returns></returns>
      public override DataTable GetMaxBIllcode(string type, string DBName)
      {
          // MAX over a varchar column compares text, so numeric suffixes only order correctly when
          // they have the same length. When no non-deleted 'Cxd' code exists for the type, the
          // single returned row holds NULL in BillCode.
          var strSql = string.Format(" select max(BillCode) BillCode from Belrator_PromoRule where PromoType='{0}' and BillCode like 'Cxd%' and deleted=0", SqlText(type));
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
      }

      /// <summary>
      /// 根据客户类别编码，在促销单客户类别明细表中写入数据
      /// </summary>
      /// <param name="btypeid">客户类别编码，多个编码用;隔开</param>
      /// <param name="billNid">促销单据标识</param>
      /// <returns></returns>
      public bool GetNoClient(string btypeid, string billNid, string DBName)
      {
          try
          {
              // Each ';' entry must contain a comma, and the code is the part before the first
              // comma. For example, "00101,A;00203,B" gives the codes 00101 and 00203. An entry
              // without a comma, including the empty entry left by a trailing ';', makes Substring
              // throw, and the method then returns false.
              string[] codes = btypeid.Split(';');
              string Sql = "select * from btype  where deleted=0 and (";
              for (int i = 0; i < codes.Length; i++)
              {
                  string aa = codes[i].Substring(0, codes[i].IndexOf(','));
                  // "00000" selects every leaf (soncount=0). Any other code selects the leaf
                  // customers whose typeId starts with that code.
                  if (aa == "00000")
                  {
                      Sql += string.Format((i == 0 ? "" : "  or ") + "  soncount ={0}", 0);
                  }
                  else
                  {
                      if (i == 0)
                      {
                          // Because AND binds tighter than OR, each code's prefix and leaf tests
                          // stay paired. The parentheses opened on the select line and closed
                          // after the loop keep deleted=0 applied to every entry. For example,
                          // "00101,x;00000,y" yields "deleted=0 and ( typeId like '00101%' and
                          // soncount ='0' or soncount =0)".
                          Sql += string.Format("  typeId like '{0}%'  and soncount ='0'", SqlText(aa));
                      }
                      else
                      {
                          Sql += string.Format("  or  typeId like '{0}%' and soncount='0'", SqlText(aa));
                      }
                  }
              }
              Sql += ")";
              DataTable dt=DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).Query(Sql).Tables[0];
              string strSql = string.Empty;
              for (int i = 0; i < dt.Rows.Count; i++)
              {
                  // One positional insert per matched customer. These statements are concatenated
                  // into one batch, and running it again for the same bill adds duplicate rows.
                  strSql += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');",SqlText(billNid),  SqlText(dt.Rows[i]["FullName"].ToString()), SqlText(dt.Rows[i]["UserCode"].ToString()), SqlText(dt.Rows[i]["typeId"].ToString()));
              }
              // True only when the helper reports a positive count for the batch.
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
          }
          catch
          {
              // A malformed entry or a database error ends here, and GetPromoBtype then returns
              // null.
              return false;
          }

          
      }
      /// <summary>
      /// 取得促销单客户类别明细数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
      {
          // The working table must exist before either the expansion inserts or the paging queries
          // run.
          CreatePromoBtype(DBName);
          // A non-empty code list is first expanded into rows for the bill. If that fails, the
          // caller gets null and count is left unchanged. An empty list only lists the rows
          // already present.
          if (!string.IsNullOrEmpty(btypeid) && !GetNoClient(btypeid, billNid,DBName))
          {
              return null;
          }

          // The partition by btypeid keeps one row per customer id, collapsing duplicates from
          // repeated expansion or loading. getdate() is the same for every row, so which duplicate
          // survives is not determined. Num then orders the survivors by btypeid, and the page
          // window is page+1 to page+pagesize. Note that the bill id is placeholder {2}.
          var sSql = string.Format(@"select num,nub,billnumberid,bfullname,usercode,btypeid from (
                                            select ROW_NUMBER()over(order by btypeid )Num,nub,billnumberid,bfullname,usercode,btypeid from
                                            (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{2}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {0} and {1}",  page + 1, page + pagesize, SqlText(billNid));
          var Sql = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by btypeid order by getdate()) no,nub,billnumberid,bfullname,usercode,btypeid from PromoBtype
                                            where  billnumberid='{0}'
                                            ) t
                                            where no=1 ", SqlText(billNid));
          // Counts the distinct btypeid rows for the bill, matching the rows the page query can
          // return.
          count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql);

          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sSql).Tables[0];
      }
    /// <summary>
    /// 促销单客户类别删除操作
    /// </summary>
    /// <param name="btypeid"></param>
    /// <param name="billnumberId"></param>
    /// <returns></returns>
      public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
      {
          // Deletes every row of that customer id for the bill, including duplicates, so the id
          // disappears from the deduplicated listing.
          var sSql = string.Format(@"delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", SqlText(btypeid), SqlText(billnumberId));
          int rowsAffected = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql);
          if (rowsAffected > 0)
              return true;
          else
              return false;
      }
   /// <summary>
   /// 促销单仓库临时表（PromoStock）
   /// </summary>
   /// <returns></returns>
      public bool CreatPromoStock(string DBName)
      {
          System.Text.StringBuilder sSql = new System.Text.StringBuilder();
          string check_Exist = "Select Count(*) From sysobjects where name='PromoStock'";
          // Same existence test as CreatePromoBtype, using the name PromoStock.
          if (DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).GetFirstCell(check_Exist).ToString() == "1")
          {
              return true;
          }
          sSql = new System.Text.StringBuilder();
          // The column order after the Nub identity column must match the four positional values
          // written by GetNotStock.
          sSql.Append(" CREATE TABLE PromoStock (  ");
          sSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
          sSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
          sSql.Append(" [fullname]  [varchar] (500) default '' ,  ");
          sSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
          sSql.Append(" [typeID]  [varchar] (100) default '' );  ");
          // The CREATE result is ignored, and true is returned.
          DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql.ToString());
          return true;
      }
      /// <summary>
      /// 根据客仓库类别编码，在促销单仓库明细表中写入数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public bool GetNotStock(string btypeid, string billNid, string DBName)
      {
          try
          {
              string[] codes = btypeid.Split(';');
              // The where clause consists only of the OR-joined code conditions. Unlike the
              // customer query, it has no deleted filter and no enclosing parentheses.
              string Sql = "select *from stock  where";
              for (int i = 0; i < codes.Length; i++)
              {
                  // Like GetNoClient, every entry needs a comma. A missing one throws, and the
                  // method returns false.
                  string aa = codes[i].Substring(0, codes[i].IndexOf(','));
                  if (aa == "00000")
                  {
                      Sql += string.Format((i == 0 ? "" : "  or ") + "  soncount ={0}", 0);
                  }
                  else
                  {
                      if (i == 0)
                      {
                          Sql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(aa));
                      }
                      else
                      {
                          Sql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(aa));
                      }
                  }
              }
              DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).Query(Sql).Tables[0];
              string strSql = string.Empty;
              for (int i = 0; i < dt.Rows.Count; i++)
              {
                  // Writes bill id, FullName, UserCode and typeId into PromoStock by position, as
                  // one concatenated batch.
                  strSql += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');", SqlText(billNid), SqlText(dt.Rows[i]["FullName"].ToString()), SqlText(dt.Rows[i]["UserCode"].ToString()), SqlText(dt.Rows[i]["typeId"].ToString()));
              }
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
          }
          catch
          {
              return false;
          }
      }
      /// <summary>
      /// 促销单仓库删除操作
      /// </summary>
      /// <param name="typeid"></param>
      /// <param name="billNumberID"></param>
      /// <returns></returns>
      public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
      {
          // Removes every row with that stock id for the bill.
          var sSql = string.Format("delete PromoStock where typeID='{0}' and billNumberID='{1}'", SqlText(typeid), SqlText(billNumberID));
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql) > 0;
      }
   
      /// <summary>
      ///  取得促销单仓库明细数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
      {
             CreatPromoStock(DBName);
          // A non-empty code list is expanded first, and a failed expansion returns null without
          // setting count.
          if (!string.IsNullOrEmpty(btypeid) && !GetNotStock(btypeid, billNid, DBName))
          {
              return null;
          }

          // Keeps one row per typeid, numbers the survivors by typeid, and returns rows page+1 to
          // page+pagesize. The bill id is placeholder {2}.
          var sSql = string.Format(@"select num,nub,billnumberid,fullname,usercode,typeid from (
                            select ROW_NUMBER()over(order by typeid )Num,nub,billnumberid,fullname,usercode,typeid from
                            ( select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock where billNumberID='{2}'
                            ) t where no=1  )n where n.num between {0} and {1}",  page + 1, page + pagesize, SqlText(billNid));
          // The total counts distinct typeid rows for the bill.
          var Sql = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by typeid order by getdate()) no,nub,billnumberid,fullname,usercode,typeid from PromoStock 
                                            where billNumberID='{0}') t where no=1 ", SqlText(billNid));
        count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).GetFirstCell(Sql);
          return DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).Query(sSql).Tables[0];
      }

      #region 促销单商品临时表 

    /// <summary>
    /// 促销单商品临时表（PromoPtype）
    /// </summary>
    /// <returns></returns>
      public bool CreatePromoPtype(string DBName)
      {
          System.Text.StringBuilder sSql = new System.Text.StringBuilder();
          string check_Exist = "Select Count(*) From sysobjects where name='PromoPtype'";
          if (DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).GetFirstCell(check_Exist).ToString() == "1")
          {
              return true;
          }
          sSql = new System.Text.StringBuilder();
          sSql.Append(" CREATE TABLE PromoPtype (  ");
          sSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
          sSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
          // price and qty are stored as varchar. BoolPtomoPtype casts price to float, so every
          // stored price must be text that converts to a number.
          sSql.Append(" [price]  [varchar] (500) default '' ,  ");
          sSql.Append(" [unitid]  [varchar] (500) default '' ,  ");
          sSql.Append(" [unitname]  [varchar] (500) default '' ,  ");
          sSql.Append(" [comment]  [varchar] (500) default '' ,  ");
          sSql.Append(" [FullName]  [varchar] (500) default '' ,  ");
          sSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
          sSql.Append(" [ParId]  [varchar] (500) default '' ,  ");
          sSql.Append(" [qty]  [varchar] (500) default '' ,  ");
          // The ten columns after Nub must stay in this order, because GetPeriodPromotion inserts
          // ten values by position.
          sSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
          DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql.ToString());
          return true;
      }
    
        /// <summary>
        /// 根据商品类别在促销单商品表中写入数据（只写入所选商品类别的子节点商品数据）
        /// </summary>
        /// <param name="btypeid">商品类别</param>
        /// <param name="billNid">促销单据标识</param>
        /// <returns></returns>
      public bool GetPeriodPromotion(string btypeid, string billNid, string DBName)
      {
          try
          {
              string[] codes = btypeid.Split(';');
              string Sql2 = string.Empty;
              for (int i = 0; i < codes.Length; i++)
              {
                  // Unlike the other expanders, an entry without a comma is used whole. An entry
                  // whose comma is at index 0 is also used whole. An empty entry gives an empty
                  // code, which becomes "like '%'" and so matches every leaf product.
                  string aa = codes[i].IndexOf(',') > 0 ? codes[i].Substring(0, codes[i].IndexOf(',')) : codes[i];

                  if (aa == "00000")
                  {
                      // "00000" selects every leaf product, and other codes select leaf products
                      // under that typeId prefix. The conditions are OR-joined and wrapped in
                      // parentheses in the query below, so p.deleted=0 applies to all of them.
                      Sql2 += string.Format((i == 0 ? "" : "  or ") + "  p.soncount ={0}", 0);
                  }
                  else
                  {
                      if (i == 0)
                      {
                          Sql2 += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", SqlText(aa));
                      }
                      else
                      {
                          Sql2 += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", SqlText(aa));
                      }
                  }
              }

              // The unit join can return several rows per product. Partitioning by typeId and
              // keeping no=1 leaves one row per product, with its unit chosen arbitrarily. The
              // alias funllname must match the column name read in the insert loop.
              var sql = string.Format(@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0}) and  p.deleted=0
                                        ) n where  no=1",Sql2);

              DataTable dt2 = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
              string strSql = string.Empty;


              for (int i = 0; i < dt2.Rows.Count; i++)
              {
                  // An empty recPrice becomes "1.00", and a non-empty one is inserted as its raw
                  // value without SqlText. The comment column is always " " and qty always "1".
                  // The ten values follow the PromoPtype column order.
                  strSql += string.Format(@"insert into PromoPtype 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", SqlText(billNid),
                                     string.IsNullOrEmpty(dt2.Rows[i]["price"].ToString())?"1.00":dt2.Rows[i]["price"], SqlText(dt2.Rows[i]["unitid"].ToString()),
                                     SqlText(dt2.Rows[i]["unitname"].ToString()),
                                     " ", SqlText(dt2.Rows[i]["funllname"].ToString()), SqlText(dt2.Rows[i]["UserCode"].ToString()), SqlText(dt2.Rows[i]["ParId"].ToString()),
                                     "1", SqlText(dt2.Rows[i]["typeid"].ToString()));
              }
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
          }
          catch
          {
              // A database error, or a failed batch, reports false, and GetPromoPtype then returns
              // null.
              return false;
          }
      }
      /// <summary>
      /// 取得商品变化列表数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public override DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
      {
             CreatePromoPtype(DBName);
          // A non-empty category list is expanded first, and a failed expansion returns null with
          // count unchanged.
          if (!string.IsNullOrEmpty(btypeid) && !GetPeriodPromotion(btypeid, billNid, DBName))
          {
              return null;
          }
          // select * returns the helper columns no and Num alongside every PromoPtype column. One
          // row per TypeId_ is kept, and rows page+1 to page+pagesize are returned in TypeId_
          // order.
          var sSql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{2}'
                                            ) t
                                            where no=1 
                                            )n where n.num between {0} and {1}",  page + 1, page + pagesize, SqlText(billNid));
          // The total counts the distinct TypeId_ rows for the bill.
          var Sql = string.Format(@"select count(*) from (
                                            select  row_number() over(partition by TypeId_ order by getdate()) no,* from PromoPtype where billNumberID='{0}'
                                            ) t where no=1", SqlText(billNid));
         count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql);
          return DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).Query(sSql).Tables[0];
      }
      /// <summary>
      /// 促销单商品删除操作
      /// </summary>
      /// <param name="typeid"></param>
      /// <param name="billNumberID"></param>
      /// <returns></returns>
      public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
      {
          // The placeholders are written out of order: {1} is the bill id and {0} is the product
          // id. All duplicates of the product for the bill are removed.
          var sSql = string.Format(@"delete Promoptype where billNumberID='{1}' and  TypeId_='{0}'", SqlText(typeid), SqlText(billNumberID));
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql) > 0;
      }
      /// <summary>
      /// 商品价格统一设置
      /// </summary>
      /// <param name="price"></param>
      /// <returns></returns>
      public override bool SetPrices(string price, string billNumberID, string DBName)
      {
          // Overwrites the price of every product row in the bill with the same text. No numeric
          // check is made here.
          var sSql = string.Format("update PromoPtype set price='{0}' where billNumberID='{1}' ", SqlText(price), SqlText(billNumberID));
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql) > 0;
      }
      /// <summary>
      /// 更新促销单商品表
      /// </summary>
      /// <param name="typeid"></param>
      /// <param name="fieldName"></param>
      /// <param name="fieldValue"></param>
      /// <returns></returns>
      public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
      {
          // fieldName is bracketed by SqlName so it is used as a column identifier. A name that is
          // not a PromoPtype column makes the batch fail. Note that the signature lists each value
          // before its field name.
          var sSql = string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", SqlText(typeid), SqlName(fieldName), SqlText(fieldValue), SqlText(billNumberID));
          // The second column is updated only when fieldValue2 is non-empty, and both updates run
          // as one batch.
          if (!string.IsNullOrEmpty(fieldValue2))
          {
              sSql += string.Format(@" update Promoptype set {1}='{2}' where TypeId_='{0}' and billNumberID='{3}';", SqlText(typeid), SqlName(fieldName2), SqlText(fieldValue2), SqlText(billNumberID));
          }
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql) > 0;
      }
        #endregion
      #region 员工

      /// <summary>
      /// 促销单员工临时表（PromoEtype）
      /// </summary>
      /// <returns></returns>
      public bool CreatePromoEtype(string DBName)
      {
          System.Text.StringBuilder sSql = new System.Text.StringBuilder();
          // Same existence test as the other working tables, using the name PromoEtype.
          string check_Exist = "Select Count(*) From sysobjects where name='PromoEtype'";
          if (DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).GetFirstCell(check_Exist).ToString() == "1")
          {
              return true;
          }
          sSql = new System.Text.StringBuilder();
          sSql.Append(" CREATE TABLE PromoEtype (  ");
          sSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
          // The five columns after Nub must stay in the order GetNoEmployee inserts them: bill id,
          // fullname, usercode, parid, etypeID.
          sSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
          sSql.Append(" [fullname]  [varchar] (500) default '' ,  ");
          sSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
          sSql.Append(" [parid]  [varchar] (500) default '' ,  ");
          sSql.Append(" [etypeID]  [varchar] (100) default '' );  ");
          DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql.ToString());
          return true;
      }
      /// <summary>
      /// 根据员工类别编码，在促销单员工明细表中写入数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public bool GetNoEmployee(string btypeid, string billNid, string DBName)
      {
          try
          {
              string[] codes = btypeid.Split(';');
              string Sql = string.Empty;
              for (int i = 0; i < codes.Length; i++)
              {
                  // Each entry needs a comma. Without one, Substring throws and the method returns
                  // false.
                  string aa = codes[i].Substring(0, codes[i].IndexOf(','));
                  if (aa == "00000")
                  {
                      Sql += string.Format((i == 0 ? "" : "  or ") + "  soncount ={0}", 0);
                  }
                  else
                  {
                      if (i == 0)
                      {
                          Sql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(aa));
                      }
                      else
                      {
                          Sql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(aa));
                      }
                  }
              }
              // The OR-joined conditions become the entire where clause. No deleted filter is
              // applied to employees.
              Sql = string.Format(@"select * from employee where {0}", Sql);
              DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).Query(Sql).Tables[0];
              
              string strSql = string.Empty;
              for (int i = 0; i < dt.Rows.Count; i++)
              {
                  // One positional insert per employee, including parid, concatenated into a
                  // single batch.
                  strSql += string.Format(@"insert into PromoEtype values('{0}','{1}','{2}','{3}','{4}');", SqlText(billNid), SqlText(dt.Rows[i]["FullName"].ToString()), SqlText(dt.Rows[i]["UserCode"].ToString()), SqlText(dt.Rows[i]["parid"].ToString()), SqlText(dt.Rows[i]["typeId"].ToString()));
              }
              return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
          }
          catch
          {
              return false;
          }
      }
      /// <summary>
      /// 取得促销单员工明细数据
      /// </summary>
      /// <param name="btypeid"></param>
      /// <param name="billNid"></param>
      /// <returns></returns>
      public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
      {
              CreatePromoEtype(DBName);
          // A non-empty list is expanded first, and a failed expansion returns null without
          // setting count.
          if (!string.IsNullOrEmpty(btypeid) && !GetNoEmployee(btypeid, billNid, DBName))
          {
              return null;
          }
          // Deduplicates by etypeid and numbers the survivors as Nid in etypeid order. Rows page+1
          // to page+pagesize are returned.
          var sSql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by etypeid )Nid,* 
                                            from ( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{2}'
                                            ) t where no=1 ) n where Nid between {0} and {1} ",  page + 1, page + pagesize, SqlText(billNid));
          // The total counts the distinct etypeid rows for the bill.
          var Sql = string.Format(@"select count(*) from( 
                                            select ROW_NUMBER()over(partition by etypeid order by getdate() )no,* from PromoEtype where BillNumberID='{0}'
                                            ) t where no=1", SqlText(billNid));
          count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql);
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sSql).Tables[0];
      }
      /// <summary>
      /// 删除促销单员工数据
      /// </summary>
      /// <param name="typeid"></param>
      /// <param name="billNumberID"></param>
      /// <returns></returns>
      public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
      {
          // Removes every row with that employee id for the bill.
          var sSql = string.Format(@"delete from PromoEtype where etypeId='{0}' and billNumberID='{1}'", SqlText(typeid), SqlText(billNumberID));
          return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sSql)>0;
      }
      #endregion
      
      /// <summary>
      /// 新增或修改保存数据
      /// </summary>
      /// <param name="billNumberID"></param>
      /// <param name="DBName"></param>
      /// <returns></returns>
      public override bool InsertIntoPromo(string billNumberID, string DBName)
      {
          // All five working tables must exist before the batch below inserts into them.
          CreatPromoStock(DBName);
          CreatePromoBtype(DBName);
          CreatePromoPtype(DBName);
          CreatePromoEtype(DBName);
          CreatePromoPtype_List(DBName);
          // The bill id is passed through SqlText once, then placed directly into every statement.
          billNumberID = SqlText(billNumberID);
          // Copies the saved employee links with type '0'. The left join has no deleted filter, so
          // a link with no matching employee is still copied, with empty name fields.
          string strSql = string.Format(@"insert into PromoEtype(BillNumberID,FullName,UserCode,Parid,EtypeID)
                                        select w.BillNumberID,e.FullName,e.UserCode,e.Parid,w.EtypeID from belrator_PromoEtype  w left join employee e on e.typeId=w.EtypeID 
                                        where w.BillNumberID='{0}' and w.type='0';", billNumberID);

          // The e.deleted=0 test is in the WHERE clause, so links whose btype is missing or
          // deleted are not copied.
          strSql += string.Format(@"insert into PromoBtype(BillNumberID,Bfullname,UserCode,BtypeID)
                                select w.BillNumberID,e.FullName,e.UserCode,w.BtypeID from belrator_PromoBtype  w left join btype e on e.typeId=w.BtypeID
                                where w.BillNumberID='{0}' and e.deleted=0 and w.type='0';", billNumberID);
          // typeId is taken from the stock side of the left join, so a link with no matching stock
          // is copied with a null typeId.
          strSql+= string.Format(@"insert into PromoStock(BillNumberID,FullName,UserCode,typeId)
                                select w.BillNumberID,s.FullName,s.UserCode,s.typeId 
                                from 
                                Belrator_PromoStock w left join Stock s on w.KtypeID=s.typeId
                                where  w.BillNumberID='{0}' and  w.type='0'", billNumberID);

          // Price, unit, comment and quantity come from the saved product link, and names come
          // from ptype. The p.deleted=0 test drops links with no current product.
          strSql+= string.Format(@"insert into PromoPtype(BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select w.BillNumberID,w.price,w.unitid,w.unitname,w.comment,p.FullName,p.UserCode,p.ParId,w.QTY,p.typeId from
                                Belrator_PromoPtype w left join ptype p on p.typeId=w.PtypeID
                                where w.BillNumberID='{0}' and  p.deleted=0" , billNumberID);
          // Gift rows from Belrator_PromoRule_list are copied into PromoPtype_List, with gift
          // name, code, id and quantity mapped onto the product columns.
          strSql+=string.Format(@"insert into PromoPtype_List( BillNumberID,price,unitid,unitname,comment,FullName,UserCode,ParId,qty,TypeId_)
                                select BillNumberID,w.PromoPrice,unitid,unitname,Commet,GiftFullname,
                                GiftUsercode,p.ParId,GiftQty,GiftId from
                                Belrator_PromoRule_list w left join ptype p on w.GiftId=p.typeId where  p.deleted=0 and w.BillNumberID='{0}'", billNumberID);
          // Existing working rows for the bill are not cleared first. A repeated load adds
          // duplicates, which the list methods collapse per type id. True when the helper reports
          // a positive count.
          return DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).ExcueNoQuery(strSql) > 0;
      }
      /// <summary>
      /// 促销单商品表是否有价格为设置的
      /// </summary>
      /// <param name="billNumberId"></param>
      /// <returns></returns>
      public override bool BoolPtomoPtype(string billNumberId ,string DBName)
      {
          // Looks at one row per TypeId_ and counts those whose price, cast to float, is zero or
          // negative. For example, prices '5', '0' and '-1' on three products give 2, and the
          // method returns true.
          var strSql = string.Format(@"select COUNT(*) from (
                            select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                            ) t  where No='1' and CAST(price as float)<=0", SqlText(billNumberId));
          return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).GetFirstCell(strSql)) > 0;
      }
      //促销单主表保存
      public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
                         string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid ,string DBName)
      {
          // The working tables must exist before the Save* calls below run for the bill.
          CreatPromoStock(DBName);
          CreatePromoBtype(DBName);
          CreatePromoPtype(DBName);
          CreatePromoEtype(DBName);
          CreatePromoPtype_List(DBName);
          SavePromoStock(billnumberId, DBName);
          SavePromoBtype(billnumberId, DBName);
          SavePromoEmploee(billnumberId, DBName);
          // check is split on ',', and the number of parts is stored next to the raw text. For
          // example, "1,3,5" stores 3 and "1,3,5". An empty check still counts as 1, because Split
          // returns one element.
          string[] abc = check.Split(',');
          // The insert is positional: 26 values in Belrator_PromoRule's column order, with the
          // fourth fixed to '0' to match the PromoType='0' filter used by the queries. {4} is
          // today's short date with '/' replaced by '-', and {13} is DateTime.Now in the current
          // culture's format. SavePromoPtype runs while the arguments are evaluated, and its
          // result text fills {11}. The batch also adds a gift-list row holding only the bill id
          // and timestamp.
          string Sql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                );insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('{0}','{13}')", 
                                        SqlText(billnumberId), SqlText(billNid), SqlText(txtbfullname), SqlText(loginid), DateTime.Now.ToShortDateString().Replace("/", "-"),
                                        SqlText(pmStartDate), SqlText(pmEndDate), abc.Length, SqlText(check), SqlText(strdatename), 
                                        SqlText(enddatename), SavePromoPtype(billnumberId, DBName).ToString(), SqlText(rsRemark), DateTime.Now);
          // True when the helper reports a positive count for the header batch.
          return DBUtility.DBManager.SQLDBManger.getDbHelper( DBName).ExcueNoQuery(Sql) > 0;
      }

      /// <summary>
      /// 将列名包在方括号中作为SQL标识符
      /// </summary>
      private static string SqlName(string name)
      {
          // Doubling ']' keeps the name from closing the bracket early. For example, "price"
          // becomes "[price]", "a]b" becomes "[a]]b]", and null becomes "[]".
          return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
      }
    }
}
