/*
 * Reads and writes customer product alarm limits, attendance staff and settings, and promotion
 * rules with their customer, stock and employee filters, by building T-SQL text and running it
 * through the helper that SQLDBManger.getDbHelper returns for DBName. String arguments and values
 * read back from tables pass through EscapeSql before they are placed between quotes.
 * ImportPeriodPromotionData copies qualifying PromoNDX promotions into Belrator_PromoRule and then
 * calls InsertPtype, InsertBtype, InsertStock and InsertEtype for each kept rule. GetPromoBtype
 * and GetPromoStock first create their filter table if needed, then add missing rows, then return
 * one page. No state is held between calls apart from the database itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility.DBManager;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix :BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside one T-SQL quoted literal: O'Neil
            // becomes O''Neil. Null comes back as null, and concatenating or formatting a null
            // string gives empty text, so a null argument ends up as '' in the statement.
            return value == null ? null : value.Replace("'", "''");
        }

         /// <summary>
        /// 更新客户商品上下限(修改)
        /// </summary>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            // type picks the column to change: "1" sets unitid and unitname from fieldValue and
            // fieldValue2, "2" sets max, "3" sets min. Rows are matched on the ptypeid column,
            // which takes the btypeid parameter, within one billnumberid. Any other type leaves
            // strSql empty, and that empty text is still passed on.
            string strSql = "";
            //修改单位ID
            if (type == "1")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set unitid='" + EscapeSql(fieldValue) + "',unitname='" + EscapeSql(fieldValue2) +
                    "' where ptypeid='" + EscapeSql(btypeid) + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            //修改警戒量上限
            else if (type == "2")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set max='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid) +
                    "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            //修改警戒量下限
            else if (type == "3")
            {
                strSql = " update Belrator_CusPtypeAlarmSetting_list set min='" + EscapeSql(fieldValue) + "' where ptypeid='" + EscapeSql(btypeid)
                    + "' and billnumberid='" + EscapeSql(billnumberid) + "'";
            }
            // Returns the helper's affected-row count, so 0 means no line matched the product and
            // bill.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 删除客户商品上下限
        /// </summary>
        /// <returns></returns>
        public override bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName)
        {
            // Removes the product line from the given threshold bill outright rather than flagging
            // it deleted.
            string strSql = "delete from Belrator_CusPtypeAlarmSetting_list where billnumberid ='" + EscapeSql(billnumberid) + "' and ptypeid='" + EscapeSql(btypeid) + "'";
            // A delete that matches nothing reports zero rows and gives false.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检测该商锁定的客户上下限是否填写完整
        /// </summary>
        /// <returns></returns>
        public override DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName)
        {
            // Joins each threshold line to its header by BillNumberID and to ptype for the name,
            // and keeps only the customer's active lines where Max or min is an empty string. A
            // NULL bound does not equal '' and is not reported. An empty table means no active
            // line for this customer has a blank bound.
            string strSql = string.Format(@"SELECT a.Ptypeid typeid ,p.pFullName FullName FROM Belrator_CusPtypeAlarmSetting_list a,Belrator_CusPtypeAlarmSetting b ,ptype p 
                                        WHERE a.BillNumberID=b.BillNumberID  AND  a.Ptypeid=p.ptypeId AND b.Btypeid='{0}' 
                                         AND (Max='' OR min ='' ) AND a.deleted=0 AND a.isstop=0 AND b.deleted=0 AND b.isstop=0 AND p.deleted=0 ", EscapeSql(btypeid));
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        ///获取普通员工数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPersonList(string DBName)
        {
            // Grouping on login id, name and Num folds identical rows into one; the list is sorted
            // by login id.
            string strSql = " select Num,Kaoqinloginid Loginid,Kaoqinname LoginName from   belrator_userkaoqindata group by Kaoqinloginid ,Kaoqinname,num order by Kaoqinloginid asc";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 检查是否存在该普通员工
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override int IsHavePerson(string LoginID, string DBName)
        { 
            string strSql = " select count(*) from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID) + "'";
            // Reads count(*) from the first cell, so the result is 0 for an unknown login and can
            // be above 1 if duplicates exist.
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 保存普通员工数据
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <returns></returns>
        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            // All statements go into one batch and are executed by a single call, so the returned
            // count covers the whole batch.
            StringBuilder strSql = new StringBuilder();

            // Each login's old rows are deleted before its new row is inserted, which makes saving
            // an existing login a replace. LoginName must have at least as many entries as LoginID
            // or indexing it throws. An empty LoginID array leaves the batch empty, and that empty
            // text is still executed.
            for (int i = 0; i < LoginID.Length; i++)
            {
                strSql.Append(" delete from belrator_userkaoqindata where Kaoqinloginid='" + EscapeSql(LoginID[i]) + "'");
                strSql.Append(" insert into belrator_userkaoqindata(Kaoqinloginid,Kaoqinname,xiwamaxtime)values('" + EscapeSql(LoginID[i]) + "','" + EscapeSql(LoginName[i]) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "');");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除普通员工
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override int DelPersonData(string LoginID, string DBName)
        {
            // Deletes every row for the login, including any duplicates.
            string strSql = " delete from  belrator_userkaoqindata where Kaoqinloginid ='" + EscapeSql(LoginID) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 保存考勤数据设置
        /// </summary>
        /// <param name="KaoqinWeeks"></param>
        /// <param name="KaoqinBeginTime"></param>
        /// <param name="KaoqinEndTime"></param>
        /// <param name="KaoqinLAteTime"></param>
        /// <param name="KaoqinLAteTime2"></param>
        /// <param name="KaoqinoverTime"></param>
        /// <param name="KaoqinoverTime2"></param>
        /// <param name="Kaoqincompanyaddress"></param>
        /// <returns></returns>
        public override bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress,string kaoqincompanylat,string Kaoqinrange,string ifPhoto, string DBName)
        {
            bool flat = false;
            string Sql = " select count(*) from  belrator_userkaoqinset";

            // belrator_userkaoqinset is handled as a one-row table: an empty table gets an insert,
            // otherwise the existing content is updated.
            if (SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0].Rows[0][0].ToString() == "0")
            {
                string strSql = "  insert into belrator_userkaoqinset(KaoqinWeeks,KaoqinEndTime,KaoqinLAteTime,KaoqinLAteTime2,KaoqinoverTime,KaoqinoverTime2,Kaoqincompanyaddress,kaoqincompanylat,KaoqinBeginTime,xiwamaxtime,Kaoqinrange,ifPhoto) " +
                " values('" + EscapeSql(KaoqinWeeks) + "','" + EscapeSql(KaoqinEndTime) + "','" + EscapeSql(KaoqinLAteTime) + "','" + EscapeSql(KaoqinLAteTime2) + "','" + EscapeSql(KaoqinoverTime) + "','" + EscapeSql(KaoqinoverTime2) + "','" + EscapeSql(Kaoqincompanyaddress) + "','" + EscapeSql(kaoqincompanylat) + "','" + EscapeSql(KaoqinBeginTime) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSql(Kaoqinrange) + "','" + EscapeSql(ifPhoto) + "') ";
                // true only when the insert reports at least one affected row.
                flat = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }
            else
            {
                // The update has no WHERE clause, so every row of the settings table takes the new
                // values and the current timestamp.
                string strSql = "  update belrator_userkaoqinset set KaoqinWeeks='" + EscapeSql(KaoqinWeeks) + "',KaoqinEndTime='" + EscapeSql(KaoqinEndTime) + "',KaoqinLAteTime='" + EscapeSql(KaoqinLAteTime) + "',KaoqinLAteTime2='" + EscapeSql(KaoqinLAteTime2) + "',KaoqinoverTime='" + EscapeSql(KaoqinoverTime) + "',KaoqinoverTime2='" + EscapeSql(KaoqinoverTime2) + "',Kaoqincompanyaddress='" + EscapeSql(Kaoqincompanyaddress) + "',kaoqincompanylat='" + EscapeSql(kaoqincompanylat) + "',KaoqinBeginTime='" + EscapeSql(KaoqinBeginTime) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',Kaoqinrange='" + EscapeSql(Kaoqinrange) + "',ifPhoto='" + EscapeSql(ifPhoto) + "'  ";
                flat = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
            }

            return flat;
        }

        /// <summary>
        /// 更新经纬度
        /// </summary>
        /// <returns></returns>
        public override bool UpdateLatitudeLongitude(string DBName, string lonLat)
        {
            string Sql=" select count(*) from  belrator_userkaoqinset";
            string difSql=string.Empty ;
            // Same insert-or-update choice as SaveAttendanceData, but only the location column is
            // written.
            if ((int)SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql)>0)
            {
                difSql=string.Format("update belrator_userkaoqinset set Kaoqincompanylat='{0}'",EscapeSql(lonLat));
            }
            else
            {
                // On an empty table the new row gets only the location and a timestamp; the other
                // settings columns keep their table defaults.
                difSql=string.Format("insert into belrator_userkaoqinset(Kaoqincompanylat,xiwamaxtime)values('{0}','{1}')",EscapeSql(lonLat),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(difSql) > 0 ;
        }

        /// <summary>
        /// 获取考勤设置
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAttendanceSetting(string DBName)
        {
            // Returns all columns of every settings row; the table normally holds one row because
            // of how it is written above.
            string strSql = " select * from  belrator_userkaoqinset";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }


        #region 导入周期促销方案
        /// <summary>
        /// 导入周期促销方案
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="staDate"></param>
        /// <param name="endDate1"></param>
        /// <param name="btypeids"></param>
        /// <param name="LoginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // Picks PromoNDX promotions with Promotype '1', a BillDate between staDate and
            // endDate1, an end date not before today (yyyy-MM-dd), PromoMode 0 or 1 and Status 1.
            // The NOT IN skips promotions whose vchcode already names a non-deleted PromoType 0
            // rule, so running the import twice does not copy a promotion twice. A rule flagged
            // deleted no longer blocks its promotion from being imported again.
            string strSql = string.Format(@"SELECT * FROM PromoNDX p WHERE Promotype='1'   AND BillDate>='{0}' AND  BillDate<='{1}' AND  PromoEndDate>='{2}' 
                                        AND (PromoMode='0' OR PromoMode='1') AND Status=1  AND cast(p.vchcode AS VARCHAR(500))   
                                        NOT IN (SELECT w.BillNumberID FROM Belrator_PromoRule w WHERE w.deleted=0  AND w.PromoType=0) ", EscapeSql(staDate), EscapeSql(endDate1), DateTime.Now.ToString("yyyy-MM-dd"));

            DataTable dtPromoNdx = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            string insertSql = string.Empty;
            string strStartDate = string.Empty;
            string strEndDate = string.Empty;
            string days = string.Empty;
            string type = string.Empty;
            // The method returns true whenever at least one candidate is found, even if none of
            // the inserts succeed, and false only when no promotion qualifies.
            if (dtPromoNdx.Rows.Count > 0)
            {
                for (int i = 0; i < dtPromoNdx.Rows.Count; i++)
                {
                    // vchcode becomes the BillNumberID that ties the rule to its list, product,
                    // customer, stock and employee rows.
                    type = dtPromoNdx.Rows[i]["vchcode"].ToString();
                    strStartDate = dtPromoNdx.Rows[i]["PromoStartDate"].ToString();
                    strEndDate = dtPromoNdx.Rows[i]["PromoEndDate"].ToString();
                    // Mode "0" means every day of the week: the seven day names are joined with
                    // '、', turned into commas and later counted as PromoDays 7.
                    if (dtPromoNdx.Rows[i]["PromoMode"].ToString() == "0")
                    {
                        days = "周日、周一、周二、周三、周四、周五、周六";
                        days = days.Replace('、', ',');
                    }
                    else
                    {
                        // Other modes drop the first two characters of PromoCyc and turn the
                        // remaining separators into commas; a remainder of 周一、周三 becomes 周一,周三,
                        // and the Split below gives PromoDays 2. A PromoCyc shorter than two
                        // characters makes Remove throw, and nothing here catches it.
                        days = dtPromoNdx.Rows[i]["PromoCyc"].ToString().Remove(0, 2).Replace('、', ',');
                    }
                    // The insert has no column list, so the values must follow the column order of
                    // Belrator_PromoRule exactly. A column added to the table must also be added
                    // here in its position. CreateDate takes the current culture's short date with
                    // slashes turned into dashes, so its format depends on the server's regional
                    // settings.
                    insertSql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", EscapeSql(type),
                                EscapeSql(dtPromoNdx.Rows[i]["Number"].ToString()),
                                EscapeSql(dtPromoNdx.Rows[i]["BillName"].ToString()), EscapeSql(LoginId), DateTime.Now.ToShortDateString().Replace("/", "-"), EscapeSql(strStartDate), EscapeSql(strEndDate), days.Split(',').Length, EscapeSql(days),
                                EscapeSql(dtPromoNdx.Rows[i]["PromoStartTime"].ToString()), EscapeSql(dtPromoNdx.Rows[i]["PromoEndTime"].ToString()), EscapeSql(dtPromoNdx.Rows[i]["PromoCount"].ToString()), EscapeSql(dtPromoNdx.Rows[i]["summary"].ToString()), DateTime.Now);
                    // The list row is added in the same batch as the rule, so count is the total
                    // reported for both inserts.
                    insertSql += "insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('" + EscapeSql(type) + "','" + DateTime.Now.ToString() + "') ;";
                    int count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertSql);
                    // Empty ids from the promotion header make InsertBtype, InsertStock and
                    // InsertEtype fill in every leaf row of their table.
                    string btypeid = dtPromoNdx.Rows[i]["btypeID"].ToString();
                    string stockid = dtPromoNdx.Rows[i]["ktypeid"].ToString();
                    string etypeid = dtPromoNdx.Rows[i]["etypeid"].ToString();
                    // The WHERE on p.isStop and p.deleted drops lines whose product is missing,
                    // stopped or deleted, so the LEFT JOIN acts as an inner join here. Each line
                    // gets the constant qty '1'.
                    string promoDly = "select dlyorder,vchcode,a.ptypeid,UCode,Promoprice,Comment,'1' qty from PromoDly a LEFT JOIN  ptype p ON  a.ptypeid=p.ptypeid WHERE p.isStop=0 and p.deleted=0 and vchcode='" + EscapeSql(type) + "'";
                    DataTable dt=SQLDBManger.getDbHelper(DBName).Query(promoDly).Tables[0];
                    // Products and filters are only added when the rule insert reported rows.
                    if (count > 0)
                    {
                        int rowCount = dt.Rows.Count;
                        // A promotion with no usable product line is removed again, both the rule
                        // and its list row, so no empty rule remains.
                        if (rowCount == 0) //没商品导入则删除
                        {
                            insertSql = "delete from  Belrator_PromoRule  where BillNumberID='" + EscapeSql(type) + "' ;";
                            insertSql += "delete from  Belrator_PromoRule_list  where BillNumberID='" + EscapeSql(type) + "' ;";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertSql);
                        }
                        else {
                            // PromoPtypeQty is set to the number of product lines that will be
                            // inserted; for example, three usable PromoDly lines store '3'.
                            insertSql = "UPDATE Belrator_PromoRule SET PromoPtypeQty='" + rowCount + "' WHERE BillNumberID='" + EscapeSql(type) + "' ;";
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertSql);
                            // Products are written first, then customers, stock and employees,
                            // each with its own call and row count.
                            InsertPtype(dt,DBName);
                            InsertBtype(type, btypeid, DBName);
                            InsertStock(type, stockid, DBName);
                            InsertEtype(type, etypeid, DBName);
                        }
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds one insert into belrator_PromoPtype per PromoDly line and runs them all in one
        /// batch. Price comes from Promoprice, qty from the constant column set by the caller. With
        /// an empty table the batch stays empty and the empty text is still executed. Returns the
        /// helper's count for the batch.
        /// </summary>
        public int InsertPtype(DataTable dt,string DBName) {
            string insertsql=string.Empty;
            string unitCode=string.Empty ;
            string ptypeid = string.Empty;
            string unitId = string.Empty;
            string unitName=string.Empty ;
             if(dt.Rows.Count>0)
             {
                 for(int i=0;i<dt.Rows.Count;i++)
                 {
                     unitCode = dt.Rows[i]["ucode"].ToString();
                     // Resetting the unit fields for each line keeps a line without a unit match
                     // from inheriting the previous line's unit; it gets empty unitid and unitname
                     // instead.
                     unitId = string.Empty;
                     unitName = string.Empty;
                     ptypeid = dt.Rows[i]["ptypeID"].ToString();
                     // The unit is found by matching the product's UCode to Ordid in xw_PtypeUnit,
                     // then joining Belrator_Units on the unit name. Only the first match is read.
                     string sql="SELECT UnitID_,FullName FROM xw_PtypeUnit p LEFT JOIN Belrator_Units u ON p.Unit1=u.FullName WHERE PTypeId='"+EscapeSql(ptypeid)+"' AND  Ordid='"+EscapeSql(unitCode)+"' " ;
                     DataTable unitDt=SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0]; 
                     if (unitDt.Rows.Count>0)
                     {
                         unitId = unitDt.Rows[0]["UnitID_"].ToString();
                         unitName=unitDt.Rows[0]["FullName"].ToString() ;
                     }
                    // xiwamaxtime here uses DateTime.Now.ToString(), whose format follows the
                    // server's current culture.
                    insertsql += string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                        qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')
                        ", EscapeSql(dt.Rows[i]["vchcode"].ToString()),
                    EscapeSql(dt.Rows[i]["Promoprice"].ToString()), EscapeSql(unitId), EscapeSql(unitName), EscapeSql(dt.Rows[i]["comment"].ToString()), EscapeSql(ptypeid), EscapeSql(dt.Rows[i]["qty"].ToString()), DateTime.Now.ToString());
                 }
             }
             return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsql);
        }
        public int InsertBtype(string billNumberID, string btypeid, string DBName)
        {
            // An empty btypeid spreads the promotion to every btype row with bsonnum 0, one
            // Belrator_PromoBtype row each. Otherwise only the given id is stored. The type value
            // is always '0'.
            if (string.IsNullOrEmpty(btypeid))
            {
                // INSERT ... SELECT copies the btype rows that exist when it runs; customers added
                // later are not attached to the promotion.
                string btypeSql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    select '{0}', btypeid ,'{1}','{2}' FROM btype WHERE bsonnum=0", EscapeSql(billNumberID), '0', System.DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(btypeSql);
            }

            else
            {
                string btypeSql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", EscapeSql(billNumberID), EscapeSql(btypeid), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(btypeSql);
            }
        }
        public int InsertStock(string billNumberID, string ktypeid, string DBName)
        {
            // An empty ktypeid adds one Belrator_PromoStock row for every stock row with ksonnum
            // 0. Otherwise only the given id is stored.
            if (string.IsNullOrEmpty(ktypeid))
            {
                // As with customers, only stock rows present at import time are attached.
                string ktypeSql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    select '{0}', ktypeid ,'{1}','{2}' FROM stock WHERE ksonnum=0", EscapeSql(billNumberID), '0', System.DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ktypeSql);
            }
            else
            {
                string ktypeSql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", EscapeSql(billNumberID), EscapeSql(ktypeid), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ktypeSql);
            }
        }
        public int InsertEtype(string billNumberID, string etypeid, string DBName)
        {
            // An empty etypeid adds one Belrator_PromoEtype row for every employee row with
            // esonnum 0. Otherwise only the given id is stored.
            if (string.IsNullOrEmpty(etypeid))
            {
                // As with customers and stock, only employee rows present at import time are
                // attached.
                string etypeSql = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    select '{0}', etypeid ,'{1}','{2}' FROM employee WHERE esonnum=0", EscapeSql(billNumberID), '0', System.DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(etypeSql);
            }
            else
            {
                string etypeSql = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');", EscapeSql(billNumberID), EscapeSql(etypeid), '0', DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(etypeSql);
            }
        }
       #endregion

        //创建客户数据过滤表
        public bool CreatePromoBtype(string DBName)
        {
            // Creates the PromoBtype customer filter table on first use and returns true both when
            // it already exists and after creating it.
            StringBuilder strSql = new StringBuilder();
            string Sql = "Select Count(*) From sysobjects where name='PromoBtype'";
            // A count of exactly "1" in sysobjects means the table already exists and nothing is
            // created.
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            // Column order matters: GetNoClient inserts without a column list, so values fill
            // BillNumberID, Bfullname, usercode and BtypeID in that order after the identity Nub,
            // which also drives paging in GetPromoBtype.
            strSql.Append(" CREATE TABLE PromoBtype(  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Bfullname]  [varchar] (500) default '' ,  ");
            strSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [BtypeID]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            return true;
        }

        /// <summary>
        /// 查询促销方案(价格价)
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="strDateLD"></param>
        /// <param name="endDateLD"></param>
        /// <param name="strDateCX"></param>
        /// <param name="endDateCX"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="counts"></param>
        /// <returns></returns>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // strWhere is spliced into three places: the page query, its skip subquery and the
            // count query. Every filter added here may use only the data, pp and Belrator_User
            // aliases, which all three share.
            string strWhere = string.Empty;
            // Each filter is added only when its argument is non-empty; with no arguments every
            // active rule is listed.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                strWhere += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // CreateDate is cast to datetime so the bounds compare as dates; a stored value
                // that does not convert makes the whole query fail.
                strWhere += string.Format("  and CAST(data.CreateDate as datetime)>='{0}'", EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strWhere += string.Format("  and CAST(data.CreateDate as datetime)<='{0}'", EscapeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                // The promotion-date bounds compare StartDate directly, with no cast.
                strWhere += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strWhere += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }
            // Paging uses TOP with NOT IN. {1} is pageSize and {2} is page, which is used directly
            // as the number of Nub values to skip, so page is a row offset rather than a page
            // number: pageSize 20 with page 40 returns the next 20 after 40 are skipped. The
            // skipped Nub values come from Belrator_PromoPtype, one per product line, and the
            // outer GROUP BY folds the remaining lines into one row per rule.
            string strSql = string.Format(@"select top {1} data.*,Belrator_User.LoginName FullName from  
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
                                            and pp.Nub NOT IN 
                                        (
	                                        select Top {2} Nub from (
	                                        select pp.Nub,data.*,Belrator_User.LoginName FullName from  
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
	                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet,pp.Nub
	                                        ) t
                                        )
                                        GROUP by   
                                        data.BillNumberID,data.BillCode,data.PromoName,data.PromoType,data.Loginid,  
                                        data.CreateDate,data.StartDate,data.EndDate,data.PromoDays,Belrator_User.LoginName,  
                                        data.PromoDayDetail,data.StartTime,data.EndTime,data.PromoPtypeQty,data.Commet ", strWhere, pageSize, page);

            // Counts the grouped rules under the same filters and joins as the page query, so
            // change both together. Belrator_User.Deleted='0' on the left-joined user drops rules
            // whose creating login has no user row or a deleted one.
            string strSqlCount = string.Format(@" select count(*) from (
                                        select data.*,Belrator_User.LoginName FullName from  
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
                                         ) T ", strWhere);

            // The count runs first and is returned through the ref parameter, then the page itself
            // is queried.
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除促销方案
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            // The rule itself is only flagged deleted and stamped, while its list, customer,
            // product, employee and stock rows are removed outright, all in one batch. Once
            // flagged, the rule no longer blocks ImportPeriodPromotionData from importing the same
            // vchcode again.
            string strSql = " update Belrator_PromoRule set deleted='1',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  where BillNumberID='" + EscapeSql(Id) + "' ;";
            strSql += " delete from Belrator_PromoRule_list  where BillNumberID='" + EscapeSql(Id) + "' ;";
            strSql += " delete from Belrator_Promobtype where BillNumberID='" + EscapeSql(Id) + "' ;";
            strSql += " delete from Belrator_Promoptype where BillNumberID='" + EscapeSql(Id) + "' ;";
            strSql += " delete from Belrator_Promoetype  where BillNumberID='" + EscapeSql(Id) + "' ;";
            strSql += " delete from Belrator_PromoStock  where BillNumberID='" + EscapeSql(Id) + "' ;";
            // false when the batch reports zero or fewer affected rows, for example when Id
            // matches no rule and no child row.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取新促销编码
        /// </summary>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // MAX on BillCode compares text, so it returns the highest code only when all Cxd
            // codes have the same digit width. With no matching rule the aggregate still returns
            // one row, with a NULL BillCode.
            string strSql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + EscapeSql(type) + "' and BillCode like 'Cxd%' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        //添加未添加过的会员数据
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            // btypeid holds ';'-separated entries, and only the text before each entry's first ','
            // is used as an id prefix. "00000" selects every btype with soncount 0. Any other
            // prefix selects leaf btypes whose id starts with it. For "00001,a;00002,b" the filter
            // is btypeId like '00001%' and soncount='0' or btypeId like '00002%' and soncount='0'.
            // AND binds tighter than OR, so each pair stays together.
            try
            {
                string[] ssortid = btypeid.Split(';');

                string strSql = "select *from(select * from btype  where (";

                for (int i = 0; i < ssortid.Length; i++)
                {
                    // An entry without a comma, such as the empty entry after a trailing ';',
                    // makes IndexOf return -1 and Substring throw; the catch below turns that into
                    // false.
                    string sql = ssortid[i].Substring(0, ssortid[i].IndexOf(','));
                    if (sql == "00000")
                    {
                        strSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    }
                    else if (i == 0)
                    {
                        strSql += string.Format("  btypeId like '{0}%'  and soncount ='0'", EscapeSql(sql));
                    }
                    else
                    {
                        strSql += string.Format("  or  btypeId like '{0}%' and soncount='0'", EscapeSql(sql));
                    }
                }
                // The parentheses opened in the first line let the deleted and isstop checks apply
                // to every OR'd condition. The NOT IN skips customers already stored for this
                // bill, so repeated calls add no duplicates.
                strSql += " ) and deleted=0 and isstop=0 ) b where btypeId NOT IN ( select btypeId from PromoBtype where BillNumberID='" + EscapeSql(billNid) + "')";
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                // Nothing new to add counts as success.
                if (dt == null || dt.Rows.Count < 1)
                {
                    return true;
                }
                string btypeSql = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Values follow the column order created by CreatePromoBtype: bill id, full
                    // name, user code, btype id.
                    btypeSql += string.Format("insert into PromoBtype values('{0}','{1}','{2}','{3}');", EscapeSql(billNid), EscapeSql(dt.Rows[i]["bFullName"].ToString()), EscapeSql(dt.Rows[i]["bUserCode"].ToString()), EscapeSql(dt.Rows[i]["btypeId"].ToString()));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(btypeSql) > 0;
            }
            catch
            {
                // Any exception, from parsing or from the database, yields false, and
                // GetPromoBtype then returns null.
                return false;
            }
        }

        /// <summary>
        /// 查询促销客户过滤列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The table must exist before GetNoClient or the paging query can touch it.
            CreatePromoBtype(DBName);//创建表
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNoClient(btypeid, billNid, DBName))
                {
                    // Callers get null instead of a table when adding customers fails, so they
                    // must check for it.
                    return null;
                }
            }
            // page is the number of rows to skip, not a page number: pagesize 10 with page 20
            // returns up to 10 rows whose Nub is not among the first 20 selected for this bill.
            string strSql = string.Format(@"select Top {0} nub,billnumberid,bfullname,usercode,btypeid 
	                                            from PromoBtype 
                                            where  billnumberid='{2}' AND Nub NOT IN 
	                                            (
	                                            select TOP {1} nub
		                                            from PromoBtype 
	                                            where  billnumberid='{2}'
	                                            )", pagesize, page, EscapeSql(billNid));
            string strSqlCount = string.Format(@"select count(*)  from PromoBtype where  billnumberid='{0}'", EscapeSql(billNid));
            // The total covers every customer stored for the bill, not just the current page.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据BtypeID删除促销客户过滤列表
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override bool DelPromoBtypeByID(string btypeid,string billnumberId, string DBName)
        {
            // Removes one customer from one bill's filter list; the same customer stays in other
            // bills.
            string strSql = string.Format(@"delete PromoBtype where BtypeID='{0}' and billNumberID='{1}' ", EscapeSql(btypeid), EscapeSql(billnumberId));
            // false when no row matched the customer and bill pair.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }

        //创建仓库过滤表
        public bool CreatPromoStock(string DBName)
        {
            // Same on-demand creation as CreatePromoBtype, for the stock filter table; GetNotStock
            // relies on the column order BillNumberID, fullname, usercode, typeID.
            StringBuilder strSql = new StringBuilder();
            string Sql = "Select Count(*) From sysobjects where name='PromoStock'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(Sql).ToString() == "1")
            {
                return true;
            }
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE PromoStock (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [fullname]  [varchar] (500) default '' ,  ");
            strSql.Append(" [usercode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [typeID]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }

        //添加未添加过的仓库数据
        public bool GetNotStock(string btypeid, string billNid, string DBName)
        {
            // Works like GetNoClient, but on stock: the btypeid parameter carries stock entries
            // whose text before the first ',' is a ktypeId prefix, and "00000" selects every stock
            // row with soncount 0. Unlike GetNoClient, no deleted or isstop filter is applied, so
            // every stock row that meets a condition is taken.
            try
            {
                string[] ssortid = btypeid.Split(';');

                string strSql = "select *from( select *from stock  where";

                for (int i = 0; i < ssortid.Length; i++)
                {
                    string sql = ssortid[i].Substring(0, ssortid[i].IndexOf(','));
                    if (sql == "00000")
                    {
                        strSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    }
                    else if (i == 0)
                    {
                        strSql += string.Format("  ktypeId like '{0}%' and soncount ='0'", EscapeSql(sql));
                    }
                    else
                    {
                        strSql += string.Format("  or  ktypeId like '{0}%' and soncount ='0'", EscapeSql(sql));
                    }
                }
                // The NOT IN compares against typeID, the column that holds ktypeId in PromoStock,
                // so stock already stored for this bill is skipped.
                strSql += ") s where ktypeId NOT IN ( select typeId from PromoStock where BillNumberID='" + EscapeSql(billNid) + "')";
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
                if (dt == null || dt.Rows.Count < 1)
                {
                    // No missing stock rows counts as success.
                    return true;
                }
                string btypeSql = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // kfullName, kUserCode and ktypeId fill fullname, usercode and typeID in table
                    // order.
                    btypeSql += string.Format("insert into PromoStock values('{0}','{1}','{2}','{3}');", EscapeSql(billNid), EscapeSql(dt.Rows[i]["kfullName"].ToString()), EscapeSql(dt.Rows[i]["kUserCode"].ToString()), EscapeSql(dt.Rows[i]["ktypeId"].ToString()));
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(btypeSql) > 0;
            }
            catch
            {
                // Any exception yields false, which GetPromoStock turns into a null result.
                return false;
            }
        }

        /// <summary>
        /// 查询促销仓库过滤列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // Ensures PromoStock exists, then adds missing stock rows only when entries were
            // passed.
            CreatPromoStock(DBName);//创建表
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!GetNotStock(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Same offset paging as GetPromoBtype: page rows are skipped by Nub and up to pagesize
            // rows follow.
            string strSql = string.Format(@"select Top {0}  nub,billnumberid,fullname,usercode,typeid 
	                                            from PromoStock 
                                            where billNumberID='{2}' AND Nub NOT IN 
                                            (
                                                select Top {1} nub
	                                                from PromoStock 
                                                where billNumberID='{2}'
                                            )", pagesize, page, EscapeSql(billNid));
            string strSqlCount = string.Format(@"select count(*) from  PromoStock where billNumberID='{0}'", EscapeSql(billNid));
            // Total stock rows stored for the bill, returned through the ref parameter.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据TypeID删除促销仓库过滤列表
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPromoStockByID(string typeid, string billNumberID, string DBName)
        {
            // Deletes the given stock only from this bill's filter list.
            string strSql = string.Format(@"delete PromoStock where typeID='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billNumberID));
            // true only when at least one row was removed.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
      }
}
