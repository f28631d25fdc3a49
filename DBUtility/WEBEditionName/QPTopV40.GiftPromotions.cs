/*
 * Imports published buy-and-give promotion rules from the PromoRule source tables into the
 * Belrator_* promotion tables, fills and pages a gift-product staging table (PromoPtype_List), and
 * lists, adds and edits buy-and-give promotions. On import, ImportWaysOfGivingData selects the
 * qualifying rules and inserts a Belrator_PromoRule row for each. It then calls InsertPtype, and
 * only when both inserts report rows does it add the gift, customer, stock and operator rows. The
 * staging table is created on demand by CreatePromoPtype_List before the paged SavePromoGive fills
 * and reads it. All SQL is built as strings with values passed through EscapeSql, each call gets
 * its helper from SQLDBManger.getDbHelper(DBName), and every promotion row is keyed by
 * BillNumberID.
 */
using DBUtility.DBManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {




        #region 管家婆数据导入



        /// <summary>
        /// 已发布的PromoRule 导入托普云图数据库
        /// </summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // The query keeps rules that have exactly one product row in PromoRule_Detail_PConfig
            // (counts=1), were created between staDate and endDate1 inclusive, match the style
            // flags, are audited (BillState 2) and end no earlier than today, passed as
            // yyyy-MM-dd. The NOT IN against non-deleted PromoType 1 rows in Belrator_PromoRule
            // skips rules that were already imported, so the import can be run again without
            // adding them a second time.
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
                                       , EscapeSql(staDate), EscapeSql(endDate1), DateTime.Now.ToString("yyyy-MM-dd"));
            // Only the first result table is read; each row is one rule to import.
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            string comdTxt = string.Empty;
            //开始时间
            string Startdate = string.Empty;
            //结束时间
            string enddate = string.Empty;
            //循环周期
            string cycle = string.Empty;
            //赋值 包括id
            string BillNumberID = string.Empty;

            // Returns false only when no rule qualifies. Once any row exists it returns true,
            // whatever the individual inserts report.
            if (data.Rows.Count > 0)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    BillNumberID = EscapeSql(data.Rows[i]["ID"].ToString());

                    // StartDate and EndDate are parsed with Convert.ToDateTime and rewritten as
                    // yyyy-MM-dd. A value that is not a date throws, which ends the loop and
                    // leaves the rules already written in place.
                    Startdate = Convert.ToDateTime(data.Rows[i]["StartDate"].ToString()).ToString("yyyy-MM-dd");
                    enddate = Convert.ToDateTime(data.Rows[i]["EndDate"].ToString()).ToString("yyyy-MM-dd");
                    // PriceDay digits become weekday names. For example, "135" gives "周一,周三,周五",
                    // which splits into 3 parts for PromoDays. An empty cycle still splits into
                    // one empty part, so PromoDays is 1 with an empty PromoDayDetail.
                    cycle = GetPromoCycle(data.Rows[i]["PriceDay"].ToString());
                    //添加买就送
                    comdTxt = string.Format(@"insert into Belrator_PromoRule(BillNumberID,BillCode,
                                        PromoName,PromoType,Loginid,CreateDate,StartDate,EndDate,PromoDays,
                                        PromoDayDetail,StartTime,EndTime,PromoPtypeQty,Commet,deleted,
                                        isstop,PConfig,BConfig,SConfig,EConfig,obligate2,obligate3,obligate4,obligate5,obligate6,xiwamaxtime)
                                        values('{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )",
                                       BillNumberID,
                                       EscapeSql(data.Rows[i]["BillCode"].ToString()),
                                       EscapeSql(data.Rows[i]["FullName"].ToString()),
                                       EscapeSql(LoginId),
                                       DateTime.Now.ToShortDateString().Replace("/", "-"),
                                       Startdate,
                                       enddate,
                                       cycle.Split(new char[] { ',' }).Length,
                                       cycle,
                                       EscapeSql(data.Rows[i]["StartTime"].ToString()),
                                       EscapeSql(data.Rows[i]["EndTime"].ToString()),
                                       1,
                                       EscapeSql(data.Rows[i]["Comment"].ToString()),
                                       DateTime.Now);

                    //买就送扣数量数据源
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(comdTxt) > 0 && InsertPtype(BillNumberID, DBName) > 0)
                    {
                        // These run only after the rule row and at least one product row were
                        // inserted, and their results are ignored. When the rule has no product
                        // configuration, InsertPtype deletes the rule row just written and returns
                        // 0, so that rule gets no child rows.
                        InsertGift(BillNumberID, DBName);
                        InsertBtype(BillNumberID, DBName);
                        InsertStock(BillNumberID, DBName);
                        InsertEtype(BillNumberID, DBName);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Each digit 1 to 7 is tested for presence anywhere in the input, so order and repeats do
        /// not matter: "731" and "1337" both yield "周一,周三,周日". Other characters are ignored, and
        /// input with no such digit yields an empty string.
        /// </summary>
        private string GetPromoCycle(string cycle)
        {
            string Cycle = string.Empty;
            if (cycle.Contains('1'))
            {
                Cycle = "周一,";
            }
            if (cycle.Contains('2'))
            {
                Cycle += "周二,";
            }
            if (cycle.Contains('3'))
            {
                Cycle += "周三,";
            }
            if (cycle.Contains('4'))
            {
                Cycle += "周四,";
            }
            if (cycle.Contains('5'))
            {
                Cycle += "周五,";
            }
            if (cycle.Contains('6'))
            {
                Cycle += "周六,";
            }
            if (cycle.Contains('7'))
            {
                Cycle += "周日,";
            }
            // The trailing comma is removed only when something was added. On an empty string,
            // Remove(-1, 1) would throw ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(Cycle))
            {
                Cycle = Cycle.Remove(Cycle.Length - 1, 1);
            }
            return Cycle;
        }



        /// <summary>
        /// Reads every gift row configured for the rule and looks up each gift's unit and its live
        /// product code and name. It batches one Belrator_PromoRule_list insert per gift into a
        /// single statement and returns the helper's result for that batch.
        /// </summary>
        private int InsertGift(string BillNumberID, string DBName)
        {
            BillNumberID = EscapeSql(BillNumberID);
            string sql = "SELECT * FROM PromoRule_Detail_PromotConfig  WHERE PromoRuleID='" + BillNumberID + "' ;";
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            string Ptypeid = string.Empty;
            string unitid = string.Empty;
            string unitname = string.Empty;
            if (data.Rows.Count > 0)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    Ptypeid = EscapeSql(data.Rows[i]["Ptypeid"].ToString());
                    // The unit is reset for each gift, so a gift with no Belrator_PTypeUnits row
                    // gets empty unit fields instead of the previous gift's unit. When several
                    // unit rows exist, only the first is used.
                    unitid = string.Empty;
                    unitname = string.Empty;

                    string unit = "SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + Ptypeid + "'";
                    DataTable dataunit = SQLDBManger.getDbHelper(DBName).Query(unit).Tables[0];
                    if (dataunit.Rows.Count > 0)
                    {
                        unitid = EscapeSql(dataunit.Rows[0]["UnitID_"].ToString());
                        unitname = EscapeSql(dataunit.Rows[0]["UnitName"].ToString());
                    }
                    string ptype = "SELECT usercode,fullname from ptype where deleted=0  and typeid='" + Ptypeid + "'";
                    DataTable dataptype = SQLDBManger.getDbHelper(DBName).Query(ptype).Tables[0];
                    // sql still holds the SELECT text from above. It is cleared on the first row,
                    // before the skip check, so a skipped first gift still clears it and the
                    // SELECT is not run as part of the insert batch.
                    if (i == 0)
                    {
                        sql = string.Empty;
                    }
                    // Gifts with no non-deleted ptype row are skipped and get no list row.
                    if (dataptype.Rows.Count == 0)
                    {
                        continue;
                    }
                    sql += string.Format(@"insert into Belrator_PromoRule_list 
                                    (BillNumberID,GiftId,GiftUsercode,GiftFullname,GiftQty,unitid,unitname,xiwamaxtime,Commet)
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}') ; ", BillNumberID, Ptypeid, EscapeSql(dataptype.Rows[0]["usercode"].ToString()),
                                                            EscapeSql(dataptype.Rows[0]["fullname"].ToString()), EscapeSql(data.Rows[i]["Qty"].ToString()), unitid, unitname, DateTime.Now, "");


                }
            }
            // When every gift was skipped, the batch is empty and 0 is returned without calling
            // the database.
            if (string.IsNullOrEmpty(sql))
            {
                return 0;
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);



        }

        /// <summary>
        /// 商品插入
        /// </summary>
        public int InsertPtype(string BillNumberID, string DBName)
        {
            //变量
            string typeid = string.Empty;
            string unitid = string.Empty;
            string unitname = string.Empty;
            // The id is escaped here because it is concatenated directly into the statements
            // below.
            BillNumberID = EscapeSql(BillNumberID);

            // The LEFT JOIN matches on PromoRuleID only, so each product row is paired with every
            // gift row of the rule. One product with two gift rows gives two result rows, and
            // BuyQty comes from the gift configuration.
            string txt = "SELECT p.Ptypeid,c.BuyQty FROM PromoRule_Detail_PConfig  p" +
              " LEFT JOIN PromoRule_Detail_PromotConfig c ON p. PromoRuleID=c.PromoRuleID" +
              " WHERE p.PromoRuleID='" + BillNumberID + "' ";

            DataTable data = SQLDBManger.getDbHelper(DBName).Query(txt).Tables[0];
            if (data.Rows.Count > 0)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    typeid = EscapeSql(data.Rows[i]["Ptypeid"].ToString());

                    // The first Belrator_PTypeUnits row supplies the unit for the product row
                    // written below.
                    string unit = "SELECT UnitID_,UnitName FROM Belrator_PTypeUnits where PTypeID_='" + typeid + "'";
                    DataTable dataunit = SQLDBManger.getDbHelper(DBName).Query(unit).Tables[0];

                    if (dataunit.Rows.Count > 0)
                    {
                        unitid = EscapeSql(dataunit.Rows[0]["UnitID_"].ToString());
                        unitname = EscapeSql(dataunit.Rows[0]["UnitName"].ToString());
                    }

                    // Each insert is appended to txt, which still starts with the SELECT above.
                    // The batch executed below therefore contains that SELECT followed by one
                    // insert per result row, and the method returns the helper's result for that
                    // batch.
                    txt += string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                        qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}')
                        ", BillNumberID, "", unitid, unitname, "", typeid, EscapeSql(data.Rows[i]["BuyQty"].ToString()), DateTime.Now.ToString());
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txt);
            }
            else
            {
                // When the rule has no product configuration, its Belrator_PromoRule and
                // Belrator_PromoRule_list rows are deleted, which removes the rule row that
                // ImportWaysOfGivingData just inserted. The method then returns 0 so the caller
                // writes nothing more for it.
                txt = "delete from  Belrator_PromoRule  where BillNumberID='" + BillNumberID + "' ;";
                txt += "delete from  Belrator_PromoRule_list  where BillNumberID='" + BillNumberID + "' ;";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txt);
            }
            return 0;
        }

        /// <summary>
        /// 客户插入
        /// </summary>
        public int InsertBtype(string billNumberID, string DBName)
        {
            string typeID = string.Empty;
            billNumberID = EscapeSql(billNumberID);
            // Only the first configured customer row is used, even if the rule lists several.
            string txtSql = "SELECT btypeid FROM PromoRule_Detail_BtypeConfig WHERE PromoRuleID='" + billNumberID + "'";
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
            txtSql = string.Empty;
            if (data.Rows.Count > 0)
            {
                typeID = EscapeSql(data.Rows[0]["btypeid"].ToString());
            }
            // A missing id or "00001" is treated as all customers and adds one row for each btype
            // with sonnum=0, deleted=0 and parid other than '00002'. Any other id adds a single
            // row, and type is '0' in both cases.
            if (string.IsNullOrEmpty(typeID) || typeID == "00001")
            {
                txtSql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM btype WHERE sonnum=0  and deleted=0 and parid!='00002'",
                                       billNumberID,
                                       '0',
                                       DateTime.Now.ToString());
            }
            else
            {

                txtSql = string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');",
                                            billNumberID,
                                               typeID,
                                            '0',
                                          DateTime.Now.ToString());
            }
            // xiwamaxtime is DateTime.Now.ToString(), so its text format follows the current
            // culture.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtSql);
        }

        /// <summary>
        /// 仓库插入
        /// </summary>
        public int InsertStock(string billNumberID, string DBName)
        {
            string typeID = string.Empty;
            billNumberID = EscapeSql(billNumberID);
            // Only the first configured warehouse row is used.
            string txtSql = "SELECT ktypeid FROM PromoRule_Detail_KConfig WHERE PromoRuleID='" + billNumberID + "'";
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
            txtSql = string.Empty;
            if (data.Rows.Count > 0)
            {
                typeID = EscapeSql(data.Rows[0]["ktypeid"].ToString());
            }
            // A missing id or "00000" adds one row for each stock with sonnum=0, with no deleted
            // filter. Otherwise only the single configured warehouse is added.
            if (string.IsNullOrEmpty(typeID) || typeID == "00000")
            {
                txtSql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM stock WHERE sonnum=0",
                                       billNumberID,
                                       '0',
                                       DateTime.Now.ToString());
            }
            else
            {
                txtSql = string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');",
                                         billNumberID,
                                         typeID,
                                            '0',
                                          DateTime.Now.ToString());
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtSql);
        }


        /// <summary>
        /// 操作员插入
        /// </summary>
        public int InsertEtype(string billNumberID, string DBName)
        {
            string typeID = string.Empty;
            billNumberID = EscapeSql(billNumberID);
            // Only the first configured operator row is used.
            string txtSql = "SELECT etypeid FROM PromoRule_Detail_EConfig WHERE PromoRuleID='" + billNumberID + "'";
            DataTable data = SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
            txtSql = string.Empty;
            if (data.Rows.Count > 0)
            {
                typeID = EscapeSql(data.Rows[0]["etypeid"].ToString());
            }
            // A missing id or "00000" adds one row for each employee with sonnum=0. Otherwise only
            // the configured operator is added.
            if (string.IsNullOrEmpty(typeID) || typeID == "00000")
            {
                txtSql = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM employee WHERE sonnum=0",
                                     billNumberID,
                                         '0',
                                         DateTime.Now.ToString());
            }
            else
            {
                txtSql = string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}');",
                                         billNumberID,
                                            typeID,
                                            '0',
                                          DateTime.Now.ToString());
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtSql);
        }

        #endregion

        #region 赠送促销明细

        /// <summary>
        /// 创建赠送促销方式商品临时数据表
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            StringBuilder strSqlHold = new StringBuilder();
            // An existence count of "1" in sysobjects means the table is already there, and it is
            // left unchanged.
            string IsExists = "Select Count(*) From sysobjects where name='PromoPtype_List'";
            if (SQLDBManger.getDbHelper(DBName).GetFirstCell(IsExists).ToString() == "1")
            {
                return true;
            }
            strSqlHold = new StringBuilder();
            // Nub is an identity column followed by ten varchar columns. SavePromoGive inserts
            // without a column list, so its values must stay in this column order: BillNumberID,
            // price, unitid, unitname, comment, FullName, UserCode, ParId, qty, TypeId_.
            strSqlHold.Append(" CREATE TABLE PromoPtype_List (  ");
            strSqlHold.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSqlHold.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [price]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [unitid]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [unitname]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [comment]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [FullName]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [ParId]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSqlHold.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlHold.ToString());
            return true;
        }

        /// <summary>
        /// Copies the products named by btypeid into PromoPtype_List for billNid. It returns false
        /// when anything throws, including malformed input.
        /// </summary>
        public bool SavePromoGive(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is a list of entries separated by ';', and only the text before the
                // first ',' in each entry is used. An entry with no comma makes Substring(0, -1)
                // throw, and the catch turns that into false.
                string[] arrType = btypeid.Split(new char[] { ';' });
                string strW = string.Empty;
                for (int i = 0; i < arrType.Length; i++)
                {
                    string typeid = EscapeSql(arrType[i].Substring(0, arrType[i].IndexOf(',')));
                    // "00000" stands for every leaf product (soncount 0). With input
                    // "00001,a;00002,b", strW becomes "p.typeId like '00001%' and p.soncount ='0'
                    // or p.typeId like '00002%' and p.soncount ='0'", and each and-pair binds
                    // before the or.
                    if (typeid == "00000")
                    {
                        strW += (i == 0 ? "" : "  or") + string.Format("  p.soncount ={0}", 0);
                        continue;
                    }
                    if (i == 0)
                    {
                        strW += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", typeid);

                    }
                    else
                    {
                        strW += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", typeid);

                    }
                }
                // row_number per typeId ordered by getdate() keeps one arbitrary row per product
                // when it has several unit rows. The product name is aliased as funllname, and the
                // loop below reads it under that alias.
                string txtSql = string.Format(@"select * from (
                                        select UnitID_ as unitid,recPrice as price,UnitName,p.Comment as comment,
                                        p.FullName as funllname,UserCode,ParId,P.typeId as typeid,row_number() over(partition by P.typeId order by getdate()) no 
                                        from 
                                        ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0}) and p.deleted=0 
                                        ) n where  no=1", strW);
                DataTable dtView = SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
                if (dtView.Rows.Count > 0 && dtView != null)
                {
                    string strSqlHold = string.Empty;
                    foreach (DataRow dr in dtView.Rows)
                    {
                        // Values follow the table's column order after the identity column. qty is
                        // fixed at '1', and an empty price becomes "1.00". All rows are appended
                        // into one batch and executed once.
                        strSqlHold += string.Format(@"insert into PromoPtype_List  values
                                    ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','1','{8}')",
                                     EscapeSql(billNid),
                                     string.IsNullOrEmpty(dr["price"].ToString()) ? "1.00" : EscapeSql(dr["price"].ToString()),
                                      EscapeSql(dr["unitid"].ToString()),
                                      EscapeSql(dr["UnitName"].ToString()),
                                      EscapeSql(dr["comment"].ToString()),
                                      EscapeSql(dr["funllname"].ToString()),
                                      EscapeSql(dr["UserCode"].ToString()),
                                       EscapeSql(dr["ParId"].ToString()),
                                       EscapeSql(dr["typeid"].ToString())
                                        );
                    }

                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlHold);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 赠送明细赋数据
        /// </summary>
        public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
        {
            // The staging table is ensured first, so the paged query below never reads a missing
            // table. Rows are added only when btypeid is non-empty, and null is returned when
            // adding fails.
            CreatePromoPtype_List(DBName);
            if (!string.IsNullOrEmpty(btypeid))
            {
                if (!SavePromoGive(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Rows are deduplicated by typeid_ across the whole table, not only for billNid, then
            // numbered by typeid_. page is a row offset: page 20 with pagesize 10 returns rows 21
            // to 30.
            string txtSql = string.Format(@"select * from (
                                        select ROW_NUMBER()over(order by typeid_)Nid,* from (
                                        select ROW_NUMBER()over(partition by typeid_ order by getdate() )no,* from PromoPtype_List 
                                        ) t where no=1
                                        ) b WHERE Nid between {0} and {1}", page + 1, page + pagesize);
            // counts is the number of distinct typeid_ values, which matches the dedup used by the
            // page query.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell("select count(no) from (select ROW_NUMBER()over(partition by typeid_ order by getdate())no, *from PromoPtype_List) t where no = 1");
            return SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
        }

        public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
        {
            // Removes one product from one bill's staging rows; returns true only when at least
            // one row was deleted.
            string sql = string.Format("delete from PromoPtype_List where TypeId_='{0}' and billNumberID='{1}'", EscapeSql(typeid), EscapeSql(billnumberid));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }


        #endregion

        #region 促销赠送商品查询

        public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            string strW = string.Empty;
            // The product filter tests Belrator_PromoPtype rows, so a promotion matches when any
            // of its product rows has that PtypeID.
            if (!string.IsNullOrEmpty(ptypeId))
            {
                strW += string.Format(" and pp.PtypeID='{0}'", EscapeSql(ptypeId));
            }
            if (!string.IsNullOrEmpty(strDateLD))
            {
                // Creation-date bounds compare the date part only, so an end bound includes that
                // whole day. Promotion start bounds compare StartDate as stored.
                strW += string.Format("  and CAST(data.CreateDate as date)>='{0}'", EscapeSql(strDateLD));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                strW += string.Format("  and CAST(data.CreateDate as date)<='{0}'", EscapeSql(endDateLD));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                strW += string.Format(" and data.StartDate>='{0}'", EscapeSql(strDateCX));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                strW += string.Format(" and data.StartDate<='{0}'", EscapeSql(endDateCX));
            }
            // The inner join with Belrator_PromoRule_list keeps only promotions that have at least
            // one gift row. GROUP BY collapses the duplicates produced by the child-table joins.
            // The Deleted='0' condition on the user table drops promotions whose creator has no
            // matching row.
            string txtSql = string.Format(@"select row_number() over(order by billcode)Nid,* from (
                                        select row_number() over(order by billcode)No,data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
                                        where  p.BillNumberID=list.BillNumberID and
                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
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
                                         ) T where T.No between {1} and {2}
                                        order by billcode ", strW, page + 1, page + pageSize);
            // Runs the same joins and filters without paging, so counts is the total number of
            // grouped promotions across all pages.
            string txtSql1 = string.Format(@"select COUNT(*) from (
                                        select data.*,Belrator_User.LoginName FullName from  
                                        (
                                        select p.BillNumberID,p.BillCode,p.PromoName,p.PromoType,p.Loginid,
                                        p.CreateDate,p.StartDate,p.EndDate,p.PromoDays,p.PromoDayDetail,p.StartTime,
                                        p.EndTime,p.PromoPtypeQty,p.Commet from Belrator_PromoRule p,Belrator_PromoRule_list list
                                        where  p.BillNumberID=list.BillNumberID and
                                        p.deleted!='1' and p.isstop!='1' and PromoType='1'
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
                                        ) t  ", strW);
            // The count is taken before the page is read, and both queries run separately.
            counts = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(txtSql1);
            return SQLDBManger.getDbHelper(DBName).Query(txtSql).Tables[0];
        }
        #endregion

        #region 设置促销赠送商品数量


        /// <summary>
        /// 设置促销赠送方式商品库存默认值
        /// </summary>
        public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
        {
            // Sets qty on every PromoPtype row of the bill, and reports success only when at least
            // one row changed.
            string sql = string.Format("update PromoPtype set qty='{0}' where billNumberID='{1}' ", EscapeSql(pqty), EscapeSql(billNumberID));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        public override bool SetQty(string qty, string DBName)
        {
            // No WHERE clause, so every row in PromoPtype_List gets the new qty, whatever its
            // bill.
            string sql = string.Format("update PromoPtype_List set qty='{0}' ", EscapeSql(qty));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
        {
            // Column names cannot be escaped as values, so each must pass IsSafeColumnName. The
            // second name is checked only when a second value is given, and a failed check returns
            // false before the database is touched.
            if (!IsSafeColumnName(fieldName) || (!string.IsNullOrEmpty(fieldValue2) && !IsSafeColumnName(fieldName2)))
            {
                return false;
            }
            // The update matches on TypeId_ alone, so the product's rows under every bill in the
            // staging table change.
            string sql = string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), fieldName, EscapeSql(fieldValue));
            if (!string.IsNullOrEmpty(fieldValue2))
            {
                sql += string.Format(" update PromoPtype_List set {1}='{2}' where TypeId_='{0}';", EscapeSql(typeid), fieldName2, EscapeSql(fieldValue2));
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion


        #region 促销赠送方式
        /// <summary>
        ///保存买就送活动
        /// </summary>
        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            //插入买满商品数据
            SavePromoRule_list(billnumberId, DBName);
            //插入买满仓库数据
            SavePromoStock(billnumberId, DBName);
            //插入买满客户数据
            SavePromoBtype(billnumberId, DBName);
            //插入买满操作员数据
            SavePromoEmploee(billnumberId, DBName);
            // check is the comma-separated day list. Its part count becomes PromoDays, and the raw
            // text becomes PromoDayDetail.
            string[] data = check.Split(new char[] { ',' });
            // This insert has no column list, so the values must follow the Belrator_PromoRule
            // column order. SavePromoPtype runs while the arguments are evaluated, so product rows
            // exist before the rule row, and its result is stored as PromoPtypeQty.
            string txtSql = string.Format(@"insert into Belrator_PromoRule values(
		                                '{0}','{1}','{2}','1','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                )", EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid),
                                            DateTime.Now.ToShortDateString().Replace("/", "-"),
                                           EscapeSql(pmStartDate), EscapeSql(pmEndDate), data.Length, EscapeSql(check), EscapeSql(strdatename), EscapeSql(enddatename), SavePromoPtype(billnumberId, DBName), EscapeSql(rsRemark), DateTime.Now, DBName);

            // Success is judged only by the rule insert; the results of the child-row saves above
            // are ignored.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtSql) > 0;
        }
        /// <summary>
        /// 编辑赠送促销活动
        /// </summary>
        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            //在修改之前 将原有数据清除
            string txtDelete = string.Format(@"delete belrator_PromoEtype where BillNumberID='{0}';
                                         delete Belrator_PromoRule_list where BillNumberID='{0}'; 
                                         delete Belrator_PromoPtype where BillNumberID='{0}';
                                         delete Belrator_PromoStock where BillNumberID='{0}';
                                         delete belrator_PromoBtype where BillNumberID='{0}';", EscapeSql(billnumberId));

            // Existing child rows are removed first so the saves below do not duplicate them. The
            // Belrator_PromoRule row itself is kept and updated in place.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtDelete);
            //插入买满商品数据
            SavePromoRule_list(billnumberId, DBName);
            //插入买满仓库数据
            SavePromoStock(billnumberId, DBName);
            //插入买满客户数据
            SavePromoBtype(billnumberId, DBName);
            //插入买满操作员数据
            SavePromoEmploee(billnumberId, DBName);
            string[] data = check.Split(new char[] { ',' });
            // SavePromoPtype runs while the arguments are evaluated, after the other child saves,
            // and its return value is written to PromoPtypeQty.
            string txtSql = string.Format(@"update Belrator_PromoRule set 
                                            PromoName='{0}',PromoDayDetail='{1}',PromoDays='{2}',
                                            StartDate='{3}',EndDate='{4}',StartTime='{5}',
                                            EndTime='{6}',Commet='{7}',PromoPtypeQty='{8}' 
                                            where BillNumberID='{9}'",
                                             EscapeSql(txtbfullname),
                                             EscapeSql(check), data.Length,
                                             EscapeSql(pmStartDate), EscapeSql(pmEndDate),
                                             EscapeSql(strdatename), EscapeSql(enddatename),
                                             EscapeSql(rsRemark), SavePromoPtype(billnumberId, DBName),
                                             EscapeSql(billnumberId));
            // Returns true only when the rule row for billnumberId exists and was updated.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(txtSql) > 0;
        }
        #endregion

        /// <summary>
        /// Accepts a letter or underscore followed by letters, digits or underscores. "qty" passes,
        /// while "1qty", "qty;x" and null or empty fail.
        /// </summary>
        private static bool IsSafeColumnName(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
    }
}
