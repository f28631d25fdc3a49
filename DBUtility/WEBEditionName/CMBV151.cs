/*
 * Turns customer agreement prices into promotion rules. Customers in the chosen categories are
 * found whose agreement-priced products are not already in an active promotion of type 0. Each
 * such customer gets a rule header and a list row, then product, customer, stock and employee
 * rows. All of these rows share one id from CreateNewID. Bill codes come from GetNewBillCode,
 * which continues today's sequence from the highest existing "Cxd" code. Every query runs through
 * the helper that SQLDBManger returns for the named database.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 云版业务处理 - 标准版-全行业版-1.5.1版本以后 (1.5.3版本)
    /// </summary>
    public class CMBV151 : CMBV13
    {
        /// <summary>
        /// 导入管家婆客户协议价
        /// </summary>
        /// <returns></returns>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            // StrWhere opens an OR group that ends in "1=2", so the trailing "or" after each entry
            // stays valid SQL.
            string StrWhere = "and ( ";

            if (!string.IsNullOrEmpty(btypeids))
            {

                // Each ';'-separated entry must be "id,flag", or t[1] throws. A flag other than
                // "0" matches descendants by parid prefix, and "0" matches the exact typeid. For
                // example, "001,1;00201,0" gives "d.parid like'001%' or d.typeid ='00201' or 1=2".
                foreach (string b in btypeids.Split(';'))
                {
                    string[] t = b.Split(',');

                    if (t[1] != "0")
                    {
                        //根据父ID查询所有的子节点所属客户的协议价
                        StrWhere += " d.parid like'" + t[0].Replace("'", "''") + "%' or  ";
                    }
                    else
                    {
                        //查询导入的子节点下客户的协议价
                        StrWhere += " d.typeid ='" + t[0].Replace("'", "''") + "' or  ";
                    }
                }
            }

            // With empty btypeids the group is just "( 1=2 )", so no customers match and the
            // method returns false. sonnum='0' keeps only leaf customers.
            StrWhere += " 1=2 ) and d.sonnum='0' ";
            /*查询出所有的客户协议价，key为客户id*/

            string SQL = string.Format(@"SELECT DISTINCT a.BtypeId,'客户—'+d.FullName+'的协议价' BillName FROM T_Jxc_CustomerAgreeMentFormula a 
                                            LEFT JOIN  T_Jxc_CustomerAgreeMentPrice c ON a.BtypeId=c.BtypeId 
                                            LEFT JOIN btype d ON d.typeId=a.BtypeId
	                                            WHERE  NOT EXISTS (  SELECT p.PtypeID FROM Belrator_PromoRule w 
                                                                        LEFT JOIN Belrator_PromoPtype p ON w.BillNumberID=p.BillNumberID
                                                                        LEFT JOIN Belrator_PromoBtype b ON w.BillNumberID=b.BillNumberID
                                                                        WHERE w.deleted=0  AND w.PromoType=0 AND b.BtypeID=a.BtypeId AND p.PtypeId=c.PtypeId AND w.EndDate>convert(varchar(10),getdate(),120))
                                                                        AND d.deleted=0  {0}", StrWhere);

            // The NOT EXISTS skips agreement-price rows whose product already appears in a
            // non-deleted type 0 rule for that customer ending after today. DISTINCT returns one
            // row per remaining customer.
            DataTable dtb = SQLDBManger.getDbHelper(DBName).Query(SQL).Tables[0];

            string PromoSql = string.Empty, RuleSql = string.Empty, StaTime = string.Empty, EndTime = string.Empty, BillNumberID = string.Empty;
            string PromoDayDetail;

            if (dtb.Rows.Count > 0)
            {
                // Each customer row becomes one separate promotion rule.
                for (int i = 0; i < dtb.Rows.Count; i++)   //循环每张单据
                {
                    string btpuid = dtb.Rows[i]["btypeID"].ToString();

                    //1.插入商品表
                    string PtypeSql = @"SELECT  ndx.BtypeId, ndx.PtypeId,u.UnitName,UnitID_ UnitID,  ndx.AgreeMentPrice price 
							              FROM    dbo.T_Jxc_CustomerAgreeMentPrice  ndx
							              INNER JOIN dbo.T_Jxc_PtypeUnit u ON      ndx.PtypeId = u.PtypeId AND ndx.nUnit = u.nUnit
							              INNER JOIN dbo.ptype p ON      ndx.PtypeId = p.typeId
							               INNER JOIN Belrator_Units pt ON u.UnitName=pt.FullName
							              WHERE   ndx.BtypeId = '" + btpuid.Replace("'", "''") + "'";

                    // The inner joins drop products whose unit name has no match in
                    // Belrator_Units, so those products are not imported.
                    DataTable dtbPtype = SQLDBManger.getDbHelper(DBName).Query(PtypeSql).Tables[0];

                    // A fresh id for each customer ties together the header, list, product,
                    // customer, stock and employee rows written below.
                    BillNumberID = CreateNewID();

                    /*以下为1.插入Whh_PromoRule总表，2.插入promoprule_list（针对分店的单据表）*/
                    StaTime = DateTime.Now.ToString("yyyy-MM-dd");
                    // The rule runs from today to the same day one year later.
                    EndTime = System.DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
                    PromoDayDetail = "周日、周一、周二、周三、周四、周五、周六";
                    // The separators become commas, so the Split count below stores 7 promotion
                    // days.
                    PromoDayDetail = PromoDayDetail.Replace('、', ',');

                    string Whh_PromoRuleSql = @"insert into Belrator_PromoRule(BillNumberID,BillCode,PromoName ,PromoType ,Loginid ,CreateDate ,StartDate ,EndDate ,PromoDays ,
	                                        PromoDayDetail ,StartTime ,EndTime ,PromoPtypeQty ,Commet ,deleted ,isstop ,PConfig ,
	                                        BConfig ,SConfig ,EConfig ,obligate2 ,obligate3 ,obligate4 ,obligate5 ,obligate6 ,xiwamaxtime) values(
		                                '{0}','{1}','{2}','0','{3}',
		                                '{4}','{5}','{6}','{7}','{8}',
		                                '{9}','{10}','{11}','{12}','0','0','1','1','1','1','','','','','','{13}'
		                                ) ";

                    // GetNewBillCode runs once per customer, so each call reads the maximum after
                    // the previous header insert. PromoPtypeQty records the number of product rows
                    // found.
                    Whh_PromoRuleSql = string.Format(Whh_PromoRuleSql, BillNumberID, GetNewBillCode(DBName), dtb.Rows[i]["BillName"].ToString().Replace("'", "''"), (LoginId ?? string.Empty).Replace("'", "''"), System.DateTime.Now.ToShortDateString().Replace("/", "-"), StaTime, EndTime,
                        PromoDayDetail.Split(',').Length, PromoDayDetail, "00:00:01", "23:59:59", dtbPtype.Rows.Count, "从管家婆客户协议价导入", System.DateTime.Now);

                    //2.插入促销单据列表
                    PromoSql = Whh_PromoRuleSql + @"insert into Belrator_PromoRule_list(BillNumberID,xiwamaxtime) values('" + BillNumberID + "','" + System.DateTime.Now.ToString() + "') ;";

                    /*3.插入promoprule_list（针对分店的单据表）*/
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(PromoSql) > 0)
                    {
                        // Cleared so product rows from the previous customer are not executed
                        // again.
                        RuleSql = string.Empty;

                        // If no product rows remain, the header and list rows just inserted are
                        // deleted, so no empty rule is left.
                        if (dtbPtype.Rows.Count > 0)
                        {
                            for (int k = 0; k < dtbPtype.Rows.Count; k++)
                            {
                                //1.插入商品表
                                RuleSql += string.Format(@"insert into belrator_PromoPtype (BillNumberID,price,unitid,unitname,comment,ptypeId,
                                                qty,xiwamaxtime) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}') ; 
                                                ", BillNumberID, dtbPtype.Rows[k]["price"].ToString().Replace("'", "''"), dtbPtype.Rows[k]["UnitID"].ToString().Replace("'", "''"), dtbPtype.Rows[k]["UnitName"].ToString().Replace("'", "''"), "", dtbPtype.Rows[k]["PtypeId"].ToString().Replace("'", "''"), 1, System.DateTime.Now.ToString());
                            }

                            //2.插入适用客户
                            RuleSql += string.Format(@"insert into Belrator_PromoBtype(BillNumberID,BtypeID,type,xiwamaxtime)
                                    values('{0}','{1}','{2}','{3}') ; ", BillNumberID, btpuid.Replace("'", "''"), '0', System.DateTime.Now.ToString());

                            //3.插入适用仓库
                            RuleSql += string.Format(@"insert into Belrator_PromoStock(BillNumberID,ktypeID,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM stock WHERE sonnum=0", BillNumberID, '0', System.DateTime.Now.ToString());

                            //4.插入适用人员
                            RuleSql += string.Format(@"insert into Belrator_PromoEtype(BillNumberID,etypeid,type,xiwamaxtime)
                                    select '{0}', typeid ,'{1}','{2}' FROM employee WHERE sonnum=0", BillNumberID, '0', System.DateTime.Now.ToString());

                            // The rule applies to every leaf stock and every leaf employee.
                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(RuleSql);

                        }
                        else
                        {
                            PromoSql = @"delete from  Belrator_PromoRule  where BillNumberID='" + BillNumberID + "' ;";
                            PromoSql += @"delete from  Belrator_PromoRule_list  where BillNumberID='" + BillNumberID + "' ;";

                            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(PromoSql);
                        }
                    }

                }
                // True whenever matching customers were found, whatever the individual inserts
                // returned.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 生成BillNumberID
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            // Multiplies (byte + 1) over the GUID's 16 bytes in a long. In the default unchecked
            // context the product wraps on overflow instead of throwing.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Current ticks are subtracted and the result is printed as hex. A negative result
            // prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 获取新的促销单据号
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        private string GetNewBillCode(string DBName)
        {
            // Stays empty if the max query returns no row.
            string BillCode = string.Empty;

            DataTable dt = GetMaxBIllcode("0", DBName);
            // Stored codes are "Cxd-" plus yyyyMMdd plus an 8-digit sequence, and Substring(4)
            // strips "Cxd-". With no existing code, a dashed date is used instead.
            string MaxBillCode = dt.Rows[0][0].ToString() == "" ? DateTime.Now.ToString("yyyy-MM-dd") : dt.Rows[0][0].ToString().Substring(4);
            string MaxBillCodeID = string.Empty;
            if (MaxBillCode != "0")
            {
                // In the dashed-date case, the first 8 characters include dashes and never equal
                // yyyyMMdd. Substring(8) is just the day digits, which parse, so numbering starts
                // at 00000001.
                string intDate = MaxBillCode.Substring(0, 8);
                int intMaxbillCode = int.Parse(MaxBillCode.Substring(8));
                // For example, if today's last code ends in 00000012, the next ends in 00000013.
                if (intDate == DateTime.Now.ToString("yyyyMMdd"))
                {//日期是当前日则递进生成，否则新生成
                    intMaxbillCode++;
                    MaxBillCodeID = intDate + intMaxbillCode.ToString("00000000");
                }
                else
                {
                    MaxBillCodeID = DateTime.Now.ToString("yyyyMMdd") + "00000001";
                }
            }

            // A MAX aggregate returns one row even when nothing matches, so the prefix is normally
            // applied.
            if (dt.Rows.Count > 0)
            {
                BillCode = "Cxd-" + MaxBillCodeID;
            }

            return BillCode;
        }

        /// <summary>
        /// 获取促销单据最大编码
        /// </summary>
        /// <param name="type">促销类型</param>
        /// <returns></returns>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // MAX compares strings, which orders these codes correctly because date and sequence
            // are fixed-width digits. Only non-deleted codes of the given type starting with "Cxd"
            // are considered.
            string sql = " select max(BillCode) BillCode from Belrator_PromoRule where PromoType='" + (type ?? string.Empty).Replace("'", "''") + "' and BillCode like 'Cxd%' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
    }
}
