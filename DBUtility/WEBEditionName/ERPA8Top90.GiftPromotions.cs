/*
 * Maintains gift-promotion data for the app side of an ERP database. Goods, warehouses, customers
 * and staff for a bill are staged in PromoPtype, PromoStock, PromoBtype and PromoEtype, and
 * candidate gift goods in PromoPtype_List; the Save methods copy them into the Belrator_* tables
 * with one row per type id. ImportWaysOfGivingData copies approved, single-goods rules from the
 * PromoRule tables into Belrator_PromoRule, and InsertPtype decides whether that rule's other
 * child rows are written at all. Each call builds SQL text and runs it through the helper that
 * SQLDBManger.getDbHelper returns for DBName, and the class keeps no fields. The remaining methods
 * list, relink and unbind registered devices in Belrator_RegisterUser.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System;
namespace DBUtility.WEBEditionName
{
public partial class ERPA8Top90:BaseWEBEditionName
{
    /// <summary>
    /// Rebuilds the child rows of an existing promotion bill from the staging tables and then
    /// updates its Belrator_PromoRule header, so the header's goods count matches what was just
    /// copied.
    /// </summary>
    public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename,
            string txtbfullname, string rsRemark, string billNid, string billnumberId,string LoginId,string DBName)
    {
        // These calls come before any statement that touches the staging tables.
        // CreatePromoPtype_List, for one, issues CREATE TABLE only when sysobjects has no row with
        // that name.
        CreatPromoStock(DBName);
        CreatePromoBtype(DBName);
        CreatePromoPtype(DBName);
        CreatePromoEtype(DBName);
        CreatePromoPtype_List(DBName);
        // Clears this bill's app-side goods, warehouse, customer and staff rows, so the saves
        // below rewrite them instead of adding to them. Belrator_PromoRule_list is left as it is.
        string sql = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", SqlText(billnumberId));
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        // Each Save method reads its own staging table for this bill and keeps one row per type
        // id, so duplicate staged picks collapse into a single Belrator row.
        SavePromoStock(billnumberId, DBName);
        SavePromoBtype(billnumberId, DBName);
        SavePromoEmploee(billnumberId, DBName);
        // check is a comma-separated day list, and PromoDays stores its element count: "周一,周三"
        // gives 2. An empty check still splits into one element, so it gives 1.
        string[] Date = check.Split(',');
        // SavePromoPtype runs while the format arguments are evaluated, so the goods rows are
        // inserted before this update executes, and its distinct-type count becomes PromoPtypeQty.
        string sql1 = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'",
                                            SqlText(txtbfullname), SqlText(check), Date.Length.ToString(), SqlText(pmStartDate), SqlText(pmEndDate), SqlText(strdatename), SqlText(enddatename), SqlText(rsRemark), SavePromoPtype(billnumberId, DBName).ToString() ,
                                            SqlText(billnumberId),DBName);
        // True only if a Belrator_PromoRule row with this BillNumberID exists.
        return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0;
    }
    /// <summary>
    /// APP段-----活动投放商品(此方法使用)
    /// </summary>
    /// <param name="billNumberId"></param>
    /// <returns></returns>
    public int SavePromoPtype(string billNumberId,string DBName)
    {
        // Keeps the first row per Typeid_ for the bill. ORDER BY getdate() is the same for every
        // row, so which duplicate survives is not fixed. xiwamaxtime is DateTime.Now formatted in
        // the current culture. For example, staged types A, A, C insert two rows.
        string sql = string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,qty,xiwamaxtime)
                            select BillNumberID,price,unitid,unitname,comment,TypeId_,qty,'{1}' as xiwamaxtime from 
                            (select * from (select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                            ) t where No='1' and BillNumberID='{0}') 
                            t where BillNumberID='{0}'", SqlText(billNumberId), System.DateTime.Now);
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        // Repeats the same partition instead of using the insert's row count, so the result is the
        // number of distinct Typeid_ values staged for the bill. For A, A, C that is 2.
        string sql1 = string.Format(@"select COUNT(No) from (
                                            select ROW_NUMBER()over(partition by Typeid_ order by getdate())No,* from PromoPtype where BillNumberID='{0}'
                                            ) t where No='1' and  BillNumberID='{0}'", SqlText(billNumberId));
        // COUNT yields an SQL int, so unboxing the first cell as int succeeds. It is 0 when
        // nothing is staged.
        return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql1);

    }
    /// <summary>
    /// 保存赠送库房到库
    /// </summary>
    /// <returns></returns>
    public bool SavePromoStock(string billNumberId,string DBName)
    {
        // Keeps one row per warehouse typeid, with type fixed to '0'. The method returns true
        // whether or not any rows were inserted.
        string sql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,KtypeID,type,xiwamaxtime)
                                         select BillNumberID,TypeId,'0','{1}'from (
                                             select ROW_NUMBER()over(partition by typeid order by getdate())No,* from PromoStock where BillNumberID='{0}'
                                         )t where No='1'", SqlText(billNumberId), System.DateTime.Now);
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        return true;
    }
    /// <summary>
    /// 保存赠送客户类型
    /// </summary>
    /// <returns></returns>
    public bool SavePromoBtype(string billNumberID,string DBName)
    {
        // Keeps one row per btypeid from Promobtype for this bill and writes type '0'. The result
        // is true regardless of the insert count.
        string sql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime) 
                                        select BillNumberID,btypeid,'0','{1}'from (
                                            select ROW_NUMBER()over(partition by btypeid order by getdate())No,* from Promobtype where BillNumberID='{0}'
                                        )t where No='1'", SqlText(billNumberID), System.DateTime.Now);
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        return true;
    }
    /// <summary>
    /// 保存赠送业务员
    /// </summary>
    /// <returns></returns>
    public bool SavePromoEmploee(string billNumberID,string DBName)
    {
        // Keeps one row per etypeid from PromoEtype for this bill and writes type '0'. The result
        // is true regardless of the insert count.
        string sql = string.Format(@"insert into belrator_PromoEtype(BillNumberID,EtypeID,type,xiwamaxtime)
                                        select BillNumberID,etypeid,'0','{1}' from (
                                            select ROW_NUMBER()over(partition by etypeid order by getdate())No,* from PromoEtype where BillNumberID='{0}'
                                        )t where No='1'",SqlText(billNumberID),System.DateTime.Now);
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        return true;
    }
    /// <summary>
    /// 保存赠品详细
    /// </summary>
    /// <param name="billNumberID"></param>
    /// <param name="DBName"></param>
    /// <returns></returns>
    public bool SavePromoRule_list(string billNumberID, string DBName)
    {
        // Copies every PromoPtype_List row of the bill into the gift list without deduplication.
        // Typeid_, usercode and fullname become GiftId, GiftUsercode and GiftFullname.
        string sql = string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    select BillNumberID,Typeid_,usercode,fullname,qty,unitid,unitname,'{0}',comment
                                    from PromoPtype_List where BillNumberID='{1}'", System.DateTime.Now, SqlText(billNumberID));
        if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
        {
            string s1 = string.Format(@"insert into Belrator_PromoRule_list  (BillNumberID,xiwamaxtime) values ('0','{1}')", billNumberID, System.DateTime.Now);
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql); ;
        }
        // The caller gets true whatever the insert counts were.
        return true;
    }
    /// <summary>
    ///  清楚满赠数据
    /// </summary>
    /// <param name="DBName"></param>
    /// <returns></returns>
    public override bool ClearPromo(string DBName)
    {
        // Empties all five staging tables for every bill, not for one bill. Each delete is guarded
        // by a sys.objects check for a user table ('U'), so a table that was never created does
        // not raise an error.
        string sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoBtype') AND type in (N'U'))
                                                delete PromoBtype");
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
         sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoStock') AND type in (N'U'))
                                                delete PromoStock");
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
          sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'Promoptype') AND type in (N'U'))
                                                delete Promoptype");
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
          sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoEtype') AND type in (N'U'))
                                                delete PromoEtype");
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        sql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'PromoPtype_List') AND type in (N'U'))
                                                delete PromoPtype_List");
        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        return true;
    }

    /// <summary>
    /// 获取机器
    /// </summary>
    /// <returns></returns>
    public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
    {
        // Each non-empty filter is trimmed and added as a substring LIKE test. For example, name "
        // Li " becomes " and UserName like '%Li%'". Null or empty filters add nothing.
        string Where1 = "";
        string Where2 = "";
        if (!string.IsNullOrEmpty(name))
            Where1 += " and  UserName like '%" + SqlText(name.Trim()) + "%'";
        if (!string.IsNullOrEmpty(type))
            Where1 += " and  PhoneType like '%" + SqlText(type.Trim()) + "%'";
        if (!string.IsNullOrEmpty(tel))
            Where1 += " and  PhoneTel like '%" + SqlText(tel.Trim()) + "%'";
        if (!string.IsNullOrEmpty(imie))
            Where1 += " and  Imie like '%" + SqlText(imie.Trim()) + "%'";

        // Where2 is always " 1=1 ", so the parenthesised clause never narrows the result.
        Where2 = " 1=1 ";

        // deleted1 is a display label: deleted=0 maps to one text, and every other value,
        // including NULL, maps to the other. Rows are ordered by num.
        string sql = " select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,CASE WHEN deleted=0 THEN '离职' ELSE '恢复' END deleted1,deleted from Belrator_RegisterUser where 1=1  and (" + Where2 + ") " + Where1 + "  order by num";

        return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
    }
    /// <summary>
    /// 修改注册用户信息
    /// </summary>
    /// <param name="Guid">主键</param>
    /// <param name="upid">上级</param>
    /// <param name="VirualName">平板类型</param>
    /// <returns></returns>
    public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
    {
        // Only rows whose deleted is not '1', or is NULL, can be relinked to the new UpID.
        string sql = " update Belrator_RegisterUser set UpID='" + SqlText(upid) + "' WHERE Guid='" + SqlText(Guid) + "' and (deleted!='1' or deleted is null)   ";
        // Only a negative count counts as failure. A Guid that matches no row still returns true.
        if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// 解除绑定
    /// </summary>
    /// <returns></returns>
    public override bool UpdateOne(string imie, string VirualName, string DbName)
    {
        // The delete and the update go to the server as one batch. The update clears the
        // BindingPnoneMode binding on every Belrator_User row that held this imie.
        string sql = "delete from  Belrator_RegisterUser where imie='" + SqlText(imie) + "' ";
        sql += "UPDATE Belrator_User SET BindingPnoneMode='' WHERE BindingPnoneMode='" + SqlText(imie) + "'";
        // The result is false only when the helper reports a negative count, so an unknown imie
        // still gives true.
        if (SQLDBManger.getDbHelper(DbName).ExcueNoQuery(sql) < 0)
        {
            return false;
        }
        return true;
    }
    /// <summary>
    /// 批量导入赠
    /// </summary>
    /// <returns></returns>
    public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1,string DBName)
    {
        //将活动列过滤
        #region
        string sql = string.Format(@"SELECT ID ,BillCode,FullName,Checke ,CreateDate,StartDate,
                                        EndDate ,StartTime ,EndTime ,PriceDay ,Comment
                                         FROM PromoRule PR,
                                        ----适用商品(即主商品，管家婆存在多个主商品，我们只支持一个)
                                        (SELECT PromoRuleID,COUNT(*)counts FROM PromoRule_Detail_PConfig GROUP BY PromoRuleID) PP
                                        WHERE PR.ID=PP.PromoRuleID AND counts=1  AND CreateDate>='{0}' AND CreateDate<='{1}'
                                        AND PromoStylePtype='1' ---买够商品
                                        AND PromoStyleDiscount='2' ----送赠品
                                        AND VIPConfig='0' ----全部客户，固定
                                        --AND KConfig='1' ----部分仓库参与
                                        --AND EConfig='1' ----部分管家婆操作员参与
                                        --AND PConfig='1' ----部分商品参与
                                        --AND BtypeConfig='2' ----部分客户参与
                                        AND CalculateStyle='1' ---按商品分别计算
                                        --AND GiftsType='1' ----赠品类别数
                                        AND BillState='2' ---单据状态，1未审核，2已审核，3作废
                                         AND EndDate>='{2}' 
                                        AND cast(PR.ID AS VARCHAR(500))    NOT IN (SELECT w.BillNumberID FROM Belrator_PromoRule w WHERE w.deleted=0  AND w.PromoType=1)"
                                , SqlText(staDate), SqlText(endDate1),System.DateTime.Now.ToString("yyyy-MM-dd"));
        // Candidates are rules with exactly one applicable goods row, CreateDate between staDate
        // and endDate1, approved state, buy-goods/give-gift style and EndDate not before today.
        // Rules already imported as a non-deleted PromoType 1 BillNumberID are excluded, so a
        // rerun skips them.
        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        #endregion
        string sql1 = null;
        string startTime = string.Empty;
        string endTime = string.Empty;
        string category = string.Empty;
        string BillNumberID = string.Empty; //活动编号
        // false means only that no candidate rule was found. Once any candidate exists, the result
        // is true even if every insert below fails.
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                BillNumberID = dt.Rows[i]["ID"].ToString(); //活动编号
                // The dates are parsed back from their string form with Convert.ToDateTime, which
                // uses the current culture, and stored as yyyy-MM-dd.
                startTime = Convert.ToDateTime(dt.Rows[i]["StartDate"].ToString()).ToString("yyyy-MM-dd"); //开始时间
                endTime = Convert.ToDateTime(dt.Rows[i]["EndDate"].ToString()).ToString("yyyy-MM-dd");  //结束时间
                // PriceDay becomes an ordered list of day names, and its comma count is stored as
                // PromoDays. "135" gives "周一,周三,周五" and PromoDays 3.
                category = GetPromoCycle(dt.Rows[i]["PriceDay"].ToString());  //活动周期
                // PromoType is 1, PromoPtypeQty is fixed at 1, deleted and isstop are '0', and the
                // four Config flags are '1'. CreateDate comes from ToShortDateString with '/'
                // replaced by '-', so its shape depends on the culture.
                sql1 = string.Format(@"insert into Belrator_PromoRule(BillNumberID,BillCode,
                                        PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,
                                        PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,
                                        isstop,PConfig,BConfig,SConfig,EConfig,obligate2,obligate3,obligate4,obligate5,obligate6,xiwamaxtime)
                                        values('{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", SqlText(dt.Rows[i]["ID"].ToString()), SqlText(dt.Rows[i]["BillCode"].ToString()), SqlText(dt.Rows[i]["FullName"].ToString()), SqlText(LoginId)
                                        , DateTime.Now.ToShortDateString().Replace("/", "-"), startTime, endTime, category.Split(',').Length, category, SqlText(dt.Rows[i]["StartTime"].ToString())
                                        , SqlText(dt.Rows[i]["EndTime"].ToString()),1, SqlText(dt.Rows[i]["Comment"].ToString()),DateTime.Now);
                // Child rows are attempted only when the header insert reported affected rows.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0)
                {
                    //插入必填项(适用商品)
                    if (InsertPtype(BillNumberID,DBName)>0)
                    {
                        // Reached only when InsertPtype wrote goods rows. When the source rule has
                        // no goods, InsertPtype has already deleted the header that was just
                        // inserted, so no gift, customer, warehouse or staff rows follow.
                        InsertGift(BillNumberID,DBName);
                        InsertBtype(BillNumberID,DBName);
                        InsertStock(BillNumberID,DBName);
                        InsertEtype(BillNumberID,DBName);
                    }
                }
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// 赠类别,用于获取活动周期字符串
    /// </summary>
    /// <param name="cycle"></param>
    /// <returns></returns>
    private string GetPromoCycle(string cycle)
    {
        // Each digit 1 to 7 is tested on its own anywhere in the string, so output order is always
        // Monday to Sunday and repeats collapse. "731" gives "周一,周三,周日".
        string category = string.Empty;
        #region
        if (cycle.Contains('1'))
        {
            category = "周一,";
        }
        if (cycle.Contains('2'))
        {
            category += "周二,";
        }
        if (cycle.Contains('3'))
        {
            category += "周三,";
        }
        if (cycle.Contains('4'))
        {
            category += "周四,";
        }
        if (cycle.Contains('5'))
        {
            category += "周五,";
        }
        if (cycle.Contains('6'))
        {
            category += "周六,";
        }
        if (cycle.Contains('7'))
        {
            category += "周日,";
        }
        // Drops the trailing comma. With no digit 1 to 7, for example "" or "0", the result is
        // empty.
        if (!string.IsNullOrEmpty(category))
        {
            category = category.Remove(category.Length - 1, 1);
        }
        #endregion
        return category;
    }

    #region ERP_A8
    /// <summary>
    ///插入赠赠品 
    /// </summary>
    /// <param name="BillNumberID">活动编号</param>
    /// <param name="DBName">数据库名</param>
    /// <returns>返回1为插入成功，0为插入失败</returns>
    private int InsertGift(string BillNumberID,string DBName)
    {
        //先查询出赠品信息
        string sql = "SELECT * FROM PromoRule_Detail_PromotConfig  WHERE PromoRuleID='" + SqlText(BillNumberID) + "' ;";
        // Reads the rule's gift lines. Each is resolved to its first Belrator_PTypeUnits row, and
        // that query has no ORDER BY.
        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        string typeId = string.Empty;
        string unitId = string.Empty;
        string unitName = string.Empty;
        if (dt.Rows.Count > 0)
        {
            // Reused so that it accumulates only the insert statements.
            sql = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                typeId = dt.Rows[i]["Ptypeid"].ToString();
                unitId = string.Empty;
                unitName = string.Empty;
                string strSql2 = "SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + SqlText(typeId) + "'";
                DataTable dtUnits = SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0];
                if (dtUnits.Rows.Count > 0)
                {
                    unitId = dtUnits.Rows[0]["UnitID_"].ToString();
                    unitName = dtUnits.Rows[0]["UnitName"].ToString();
                }
                string strSql3 = "SELECT usercode,fullname from ptype where  deleted=0 and typeid='" + SqlText(typeId) + "'";
                // A gift goods without a non-deleted ptype row is left out, as Rows[0] is read
                // below.
                DataTable dtPtype = SQLDBManger.getDbHelper(DBName).Query(strSql3).Tables[0];
                if (dtPtype.Rows.Count == 0)
                {
                    continue;
                }

                // GiftQty comes from the gift line's Qty, Commet is empty, and the unit fields
                // stay empty when no unit row was found.
                sql += string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}') ; ", SqlText(BillNumberID), SqlText(typeId), SqlText(dtPtype.Rows[0]["usercode"].ToString())
                                     , SqlText(dtPtype.Rows[0]["fullname"].ToString()), SqlText(dt.Rows[i]["Qty"].ToString()), SqlText(unitId), SqlText(unitName), DateTime.Now, "");
            }
        }
        // Empty when the rule has no gift lines or every one was skipped. In that case it returns
        // 0 without a database call.
        if (string.IsNullOrEmpty(sql))
        {
            return 0;
        }
        return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
    }
    /// <summary>
    /// 插入适用商品 
    /// </summary>
    /// <param name="BillNumberID">主键</param>
    /// <param name="DBName">数据库名</param>
    /// <returns>返回1为插入成功，0为插入失败</returns>
    public int InsertPtype(string BillNumberID, string DBName)
    {
        string typeId = string.Empty;
        string unitId = string.Empty;
        string unitName = string.Empty;
        // The LEFT JOIN matches only on PromoRuleID, so each goods row pairs with every gift line
        // of the rule. One goods row and two gift lines give two rows, each with its own BuyQty,
        // and BuyQty is NULL when there are no gift lines.
        string sql = @"SELECT p.Ptypeid,c.BuyQty FROM PromoRule_Detail_PConfig  p 
                        LEFT JOIN PromoRule_Detail_PromotConfig c ON p. PromoRuleID=c.PromoRuleID
                        WHERE p.PromoRuleID='" + SqlText(BillNumberID) + "' ";
        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                typeId = dt.Rows[i]["Ptypeid"].ToString();
                unitId = string.Empty;
                unitName = string.Empty;
                string strSql = "SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + SqlText(typeId) + "'";
                DataTable dtUnits = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                if (dtUnits.Rows.Count > 0)
                {
                    unitId = dtUnits.Rows[0]["UnitID_"].ToString();
                    unitName = dtUnits.Rows[0]["UnitName"].ToString();
                }

                // price and comment are written empty, qty takes BuyQty, and the unit is the first
                // Belrator_PTypeUnits row found, if any.
                sql += string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                        qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')
                        ", SqlText(BillNumberID), "", SqlText(unitId)
                               , SqlText(unitName), "", SqlText(typeId), SqlText(dt.Rows[i]["BuyQty"].ToString()), DateTime.Now.ToString());
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        else
        {
            // With no goods rows the imported header and its gift list are removed, and 0 is
            // returned so the caller writes no other child rows.
            sql = "delete from  Belrator_PromoRule  where BillNumberID='" + SqlText(BillNumberID) + "' ;";
            sql += "delete from  Belrator_PromoRule_list  where BillNumberID='" + SqlText(BillNumberID) + "' ;";
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            return 0;
        }
    }
    /// <summary>
    /// 插入赠客户类别        
    /// 注意点：获取客户类别为00001时插入的是没有父类的所有客户包括没有类别的（既随意客户）！！！
    /// </summary>
    /// <param name="billNumberID">主键</param>
    /// <param name="DBName">数据库名</param>
    /// <returns>返回1为插入成功，0为插入失败</returns>
    public int InsertBtype(string billNumberID, string DBName)
    {
        string btypeId = string.Empty;
        // Only the first configured customer row is used.
        string sql2 = "SELECT btypeid FROM PromoRule_Detail_BtypeConfig WHERE PromoRuleID='" + SqlText(billNumberID) + "'";
        DataTable dttype = SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        sql2 = string.Empty;
        if (dttype.Rows.Count > 0)
        {
            btypeId = dttype.Rows[0]["btypeid"].ToString();
        }

        // An empty id or "00001" expands to every btype row with sonnum=0, deleted '0' and parid
        // other than '00002'. Any other id inserts just that one row. The affected count is
        // returned.
        if (String.IsNullOrEmpty(btypeId) || btypeId == "00001")
        {
            sql2 = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM btype WHERE sonnum=0 and deleted='0' and parid!='00002'", SqlText(billNumberID),'0',DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
        else
        {
            sql2 = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SqlText(billNumberID), SqlText(btypeId), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
    }
    /// <summary>
    /// 插入赠送仓库 
    /// </summary>
    /// <param name="billNumberID">主键</param>
    /// <param name="DBName">数据库名</param>
    /// <returns>返回1为插入成功，0为插入失败</returns>
    public int InsertStock(string billNumberID, string DBName)
    {
        string ktypeId = string.Empty;
        // Only the first configured warehouse row is used.
        string sql2 = "SELECT ktypeid FROM PromoRule_Detail_KConfig WHERE PromoRuleID='" + SqlText(billNumberID) + "'";
        DataTable dttype = SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        sql2 = string.Empty;
        if (dttype.Rows.Count > 0)
        {
            ktypeId = dttype.Rows[0]["ktypeid"].ToString();
        }

        // An empty id or "00000" expands to every stock row with sonnum=0, with no deleted filter.
        // Any other id inserts that single warehouse.
        if (String.IsNullOrEmpty(ktypeId) || ktypeId == "00000")
        {
            sql2 = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM stock WHERE sonnum=0", SqlText(billNumberID), '0',DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
        else
        {
            sql2 = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SqlText(billNumberID), SqlText(ktypeId), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
    }
    /// <summary>
    /// 插入赠服务人员类别 
    /// </summary>
    /// <param name="billNumberID">主键</param>
    /// <param name="DBName">数据库名</param>
    /// <returns>返回1为插入成功，0为插入失败</returns>
    public int InsertEtype(string billNumberID, string DBName)
    {
        string etypeId = string.Empty;
        // Only the first configured staff row is used.
        string sql2 = "SELECT etypeid FROM PromoRule_Detail_EConfig WHERE PromoRuleID='" + SqlText(billNumberID) + "'";
        DataTable dttype = SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        sql2 = string.Empty;
        if (dttype.Rows.Count > 0)
        {
            etypeId = dttype.Rows[0]["etypeid"].ToString();
        }

        // An empty id or "00000" expands to every employee row with sonnum=0. Any other id inserts
        // that single staff member.
        if (String.IsNullOrEmpty(etypeId) || etypeId == "00000")
        {
            sql2 = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM employee WHERE sonnum=0", SqlText(billNumberID), '0',DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
        else
        {
            sql2 = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", SqlText(billNumberID), SqlText(etypeId), '0', DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
        }
    }
    #endregion

    #region---------赠---ERPA8--------------
    /// <summary>
    ///创建赠活动附加表(PromoPtype_List)--赠送商品来源
    /// </summary>
    /// <param name="DBName">数据库名</param>
    /// <returns>成功返回true，失败返回false</returns>
    public bool CreatePromoPtype_List(string DBName)
    {
        StringBuilder strSql = new StringBuilder();
        string strSql1 = "Select Count(*) From sysobjects where name='PromoPtype_List'";
        // The table is treated as present only when the count is exactly "1". Otherwise it is
        // created below.
        if (SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1).ToString() == "1")
        {
            return true;
        }
        else
        {
            #region
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE PromoPtype_List (  ");
            // Nub is an identity, so SavePromoGive's column-less INSERT supplies the other ten
            // columns in exactly this order. Reordering these columns would shift its values.
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [price]  [varchar] (500) default '' ,  ");
            strSql.Append(" [unitid]  [varchar] (500) default '' ,  ");
            strSql.Append(" [unitname]  [varchar] (500) default '' ,  ");
            strSql.Append(" [comment]  [varchar] (500) default '' ,  ");
            strSql.Append(" [FullName]  [varchar] (500) default '' ,  ");
            strSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [ParId]  [varchar] (500) default '' ,  ");
            strSql.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            #endregion
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            return true;
        }
    }
    /// <summary>
    /// 保存赠送商品
    /// </summary>
    /// <returns></returns>
    public bool SavePromoGive(string btypeid,string billNid,string DBName)
    {
        try
        {
            #region
            // btypeid holds ';'-separated entries, and the type id is the text before each entry's
            // first comma. An entry with no comma makes Substring throw, and the catch then
            // returns false.
            string[] Typeid = btypeid.Split(';');  //赠商品
            string typeId = string.Empty;
            for (int i = 0; i < Typeid.Length; i++)
            {
                string sql = Typeid[i].Substring(0, Typeid[i].IndexOf(','));
                // "00000" matches every leaf goods (soncount 0). Other ids match leaves under that
                // prefix. "001,x;00000,y" builds "p.typeId like '001%' and p.soncount ='0' or
                // p.soncount =0", where AND binds before OR.
                if (sql == "00000")
                {
                    typeId += string.Format((i == 0 ? "" : "  or ") + "  p.soncount ={0}", 0);
                }
                else
                {
                    if (i == 0)
                        typeId += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", SqlText(sql));
                    else
                        typeId += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", SqlText(sql));
                }
            }
            // The OR group is parenthesised so that p.deleted=0 applies to every term. The unit
            // join can repeat a goods row, so only one row per typeId is kept.
            string sql1 = string.Format(@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0})  and p.deleted=0
                                        ) n where  no=1", typeId);
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            if (dt.Rows.Count > 0 && dt != null)
            {
                string sql2 = string.Empty;
                foreach (DataRow row in dt.Rows)
                {
                    // Values map to BillNumberID, price, unitid, unitname, comment, FullName,
                    // UserCode, ParId, qty (always '1') and TypeId_. An empty price is stored as
                    // "1.00".
                    sql2 += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')",
                                        SqlText(billNid),
                                       string.IsNullOrEmpty(row["price"].ToString()) ? "1.00" : SqlText(row["price"].ToString()),
                                        SqlText(row["unitid"].ToString()),
                                        SqlText(row["UnitName"].ToString()),
                                        SqlText(row["comment"].ToString()),
                                        SqlText(row["funllname"].ToString()),
                                        SqlText(row["UserCode"].ToString()),
                                        SqlText(row["ParId"].ToString()),
                                        SqlText(row["typeid"].ToString())
                                        );
                }
                // All inserts run as one batch. Existing rows are not checked, so repeated calls
                // add duplicates, which the readers later collapse by typeid_.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2);
            }
            #endregion
            return true;
        }
        catch
        {
            // Any exception, from parsing the ids or from the database, becomes false.
            return false;
        }
    }
    /// <summary>
    /// 获取分赠送商品数据---分页--(huiedit方法使用)
    /// </summary>
    /// <param name="btypeid">类别ID</param>
    /// <param name="page">页</param>
    /// <param name="pagesize">条</param>
    /// <returns></returns>
    public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
    {
        this.CreatePromoPtype_List(DBName);
        // New goods are staged only when btypeid is non-empty. A failed staging returns null
        // instead of a page.
        if (!string.IsNullOrEmpty(btypeid) && !this.SavePromoGive(btypeid, billNid, DBName))
            return null;
        // page acts as a row offset, not a page number: page=20 and pagesize=10 return Nid 21 to
        // 30. The query has no BillNumberID filter, so it pages distinct typeid_ values across
        // every bill in the table.
        string sql = string.Format(@"select * from (
                                        select ROW_NUMBER()over(order by typeid_)Nid,* from (
                                        select ROW_NUMBER()over(partition by typeid_ order by getdate() )no,* from PromoPtype_List 
                                        ) t where no=1
                                        ) b WHERE Nid between {0} and {1}", page + 1, page + pagesize);
        // count is the number of distinct typeid_ values in the whole table, matching the paging
        // query rather than any one bill.
        count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(no) from (select ROW_NUMBER()over(partition by typeid_ order by getdate())no, *from PromoPtype_List) t where no = 1");
        return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
    }
    /// <summary>
    /// 删除赠送商品
    /// </summary>
    /// <param name="typeid">类别</param>
    /// <param name="billnumberid">活动编号</param>
    /// <returns></returns>
    public override bool delPromoPtype_List(string typeid,string billnumberid,string DBName)
    {
        // Removes every staged row of that type for the bill. The result is true when at least one
        // row was deleted.
        string sql = string.Format(@"delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", SqlText(typeid), SqlText(billnumberid));
        return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
    }
    #endregion
}
}
