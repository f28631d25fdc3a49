/*
 * Builds and runs SQL Server queries for a phone-facing ERP interface: serial-number lookups,
 * price tracking, bill audit queries, a store-manager stock report, and lists of master data for
 * syncing to the client. Every public method picks a database helper by DbName through
 * DBManager.SQLDBManger.getDbHelper and returns the DataTable it fills. Caller text is placed into
 * SQL in one of three ways. Quoted values go through EscapeSqlText, comma-separated id lists go
 * through SqlTextList, and the numeric thresholds of the sync lists go through SqlNumber. The
 * audit and draft methods instead pass their values as parameters to stored procedures. SqlNumber
 * throws on bad input before any SQL is sent.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///A8 top90客户ERP服务版数据类实现
    /// </summary>
    public partial class ERPA8Top90 : BasePhoneInterface
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, so O'K
            // becomes O''K. Null passes through unchanged, and string concatenation then turns it
            // into an empty literal.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的编号列表转为SQL字符串列表
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlTextList(string value)
        {
            // Turns a comma-separated id list into a list of quoted SQL literals for an IN clause.
            // Null gives an empty string. An empty string gives '' because Split returns one empty
            // item. Each item is trimmed before quoting, so "001, 002" becomes '001','002'.
            if (value == null)
            {
                return "";
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // An item that already arrives quoted is unwrapped first and its doubled quotes
                // undone, so it is not quoted twice. For example 'O''K' becomes O'K, and then
                // EscapeSqlText and the wrapping rebuild 'O''K'. The Length >= 2 check keeps a
                // lone quote character from being treated as a quoted empty value.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 校验SQL数值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlNumber(string value)
        {
            decimal number;
            // Accepts only an optional leading sign, digits, one decimal point, and surrounding
            // whitespace, read with the invariant culture. Thousands separators, exponents,
            // currency symbols, null, and values outside the decimal range all fail TryParse and
            // raise ArgumentException. For example "1,000" and "1e3" are rejected, while "-12.5"
            // is accepted.
            if (value == null || !decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out number))
            {
                throw new ArgumentException("Invalid number.", "value");
            }
            // Returns the caller's own text, trimmed, rather than the parsed decimal. The SQL
            // therefore gets exactly the digits that were sent, so " 12.50 " becomes 12.50.
            return value.Trim();
        }

        /// <summary>
        /// 获取模块序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BillNumberId"></param>
        /// <param name="BillType"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            DataTable dt = new DataTable();
            // BillType selects the detail table to read Serial from, and the same three filters
            // apply to each table. The mapping is 11 to SaleBill, 45 to saleBackBill, 34 to
            // BuyBill, 6 to BuyBackBill, 17 to MoveBill, and 201 or 202 to otherinoutbill.
            switch (BillType)
            {//根据选类型显示序列号
                case "11":
                    string SaleBillSQL = " select Serial from SaleBill where BillNumberId='" + EscapeSqlText(BillNumberId) + "' and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "'";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(SaleBillSQL.ToString(), dt);
                    break;
                case "45":
                    string SaleBackBillSQL = " select Serial from saleBackBill where BillNumberId='" + EscapeSqlText(BillNumberId) + "' and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "'";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(SaleBackBillSQL.ToString(), dt);
                    break;
                case "34":
                    string BuyBillSQL = " select Serial from BuyBill where BillNumberId='" + EscapeSqlText(BillNumberId) + "' and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "'";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(BuyBillSQL.ToString(), dt);
                    break;
                case "6":
                    string BuyBackBillSQL = " select Serial from BuyBackBill where BillNumberId='" + EscapeSqlText(BillNumberId) + "'and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "' ";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(BuyBackBillSQL.ToString(), dt);
                    break;
                case "17":
                    string MoveBill = " select Serial from MoveBill where BillNumberId='" + EscapeSqlText(BillNumberId) + "' and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "' ";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(MoveBill.ToString(), dt);
                    break;
                // Both codes read otherinoutbill with the same filters, so one case body serves
                // them.
                case "201":
                case "202":
                    string OtherInOutBillSQL = " select Serial from otherinoutbill where BillNumberId='" + EscapeSqlText(BillNumberId) + "' and PtypeId='" + EscapeSqlText(PtypeId) + "' and STypeID='" + EscapeSqlText(STypeID_) + "' ";
                    DBManager.SQLDBManger.getDbHelper(DbName).sql_table(OtherInOutBillSQL.ToString(), dt);
                    break;
            }
            // Any BillType not listed skips the query, and the caller gets a DataTable with no
            // columns and no rows.
            return dt;
        }

        /// <summary>
        /// 获取模块序列号查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            System.Data.DataTable dt = new DataTable();//库存中序列号
            string strWhere1 = "", strWhere2 = "";
            // An empty string leaves out the warehouse or STypeID filter, which lists serials from
            // all of them. A comma-separated value becomes an IN list through SqlTextList, so
            // "001,002" gives g.KtypeID in ('001','002').
            if (KtypeId != "")
            {
                strWhere1 = strWhere1 + " and g.KtypeID in (" + SqlTextList(KtypeId) + ")";
            }
            if (STypeID_ != "")
            {
                strWhere1 = strWhere1 + " and g.STypeID in(" + SqlTextList(STypeID_) + ")";
            }
            // Only serials with State='1' for the given product are listed, labelled with the
            // constant state text and an empty BFullName. The btype join can match through either
            // BTypeID1 or BTypeID2, and no btype column is selected. The GROUP BY therefore folds
            // the duplicate rows this OR join can produce for one serial.
            string strsql_outBill1 = " select g.Serial,p.UserCode PUserCode,p.FullName PFullName,'库存中' as State,s.FullName SFullName,'' BFullName,ST.FullName SSFullName,g.InKtypeTime,g.Comment1 Comment from gp_CruPtypeSerial g,stock s,ptype p,btype b,Stype ST where g.ktypeid=s.typeid and (g.BTypeID2=b.typeId  OR g.BTypeID1=b.typeId) and g.PtypeID=p.typeId and State='1' AND g.STypeId=ST.TypeId and g.ptypeid='" + EscapeSqlText(PtypeId) + "' " + strWhere1 + strWhere2 + "   GROUP  BY g.Serial,p.UserCode  ,p.FullName  , s.FullName,g.InKtypeTime,g.Comment1,ST.FullName    ";
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql_outBill1.ToString(), dt);
        }

        /// <summary>
        /// 获取序列号跟踪(带钩)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PTypeSerial"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable dtSerialTrackOnLine = new DataTable();
            string strWhere = "";
            // An empty STypeID_ gives the history of the serial across all STypeIDs.
            if (STypeID_ != "")
            {
                strWhere = "  and A.STypeID='" + EscapeSqlText(STypeID_) + "'";
            }
            // Lists each bill that moved this serial, limited to rows with IfCheck='t' and sorted
            // by bill date. KTypeId is the inbound warehouse when one is set and otherwise the
            // outbound one. Stock is matched on either column. The business partners come from
            // LEFT JOINs, and ISNULL turns a missing partner into an empty name.
            string strSerialTrackOnLine = "  Select A.BillDate,N.BillName,ISNULL(B.FullName,'') as BFullName,ISNULL(BB.FullName,'') as BBFullName, CASE WHEN ISNULL(Se.InKtypeID,'') <> '' THEN Se.InKtypeID ELSE Se.OutKtyeID END AS KTypeId, S.FullName as SFullName,P.FullName as PFullName,st.FullName as SSFullName From Billindex A,PType P,Employee E,BillName N,Stype ST, Stock S,gp_inoutPtypeSerial Se LEFT JOIN BType B ON B.TypeID=Se.BTypeID1 LEFT JOIN BType BB ON BB.TypeID=Se.BTypeID2 where A.BillType=N.BillType and A.BillNumberID=Se.BillNumberID and (S.TypeID=Se.InKtypeID or S.TypeID=Se.OutKtyeID) and Se.PTypeID=P.TypeID and E.TypeID=A.ETypeID AND A.StypeId=ST.TypeId  AND Se.IfCheck='t' and Se.Serial='" + EscapeSqlText(PTypeSerial) + "' " + strWhere + " Order By A.BillDate";
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSerialTrackOnLine.ToString(), dtSerialTrackOnLine);
        }

        /// <summary>
        ///获取序列号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            string WhereSTypeId = "";
            // STypeID_ filters only when it is non-null and not blank after trimming. Null, empty,
            // or whitespace searches every STypeID.
            if (STypeID_ != null && STypeID_.ToString().Trim() != "")
            {
                WhereSTypeId = "  and STypeID='" + EscapeSqlText(STypeID_) + "'";
            }
            // Looks up one exact serial in one warehouse, limited to rows with Flag='1' and
            // State='1'. The id columns get trailing underscores in their aliases.
            string strsql = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,Serial From gp_CruPtypeSerial where Flag='1' and State='1' and Serial = '" + EscapeSqlText(Serial) + "' and KtypeId='" + EscapeSqlText(KtypeId) + "' " + WhereSTypeId;

            DataTable dtSerial = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtSerial);
        }

        /// <summary>
        /// 获取货品价格跟踪
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <param name="STYPEID"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            System.Text.StringBuilder strSqlPriceTrackBtypeidAll = new StringBuilder();
            System.Data.DataTable dtPriceTrackBtypeidAll = new DataTable();
            string strIn = "";
            // PTypeID and BTypeID must not be null, because Trim is called on them. A blank value
            // skips its filter. One id is compared with =, and several comma-separated ids are
            // passed through SqlTextList into IN, so "P1,P2" gives a.PtypeID in('P1','P2').
            if (PTypeID.Trim() != "")
            {
                try
                {
                    if (PTypeID.Split(',').Length == 1)
                    {
                        strIn = " and  a.PtypeID='" + EscapeSqlText(PTypeID) + "' ";
                    }
                    else
                    {
                        strIn = " and a.PtypeID in(" + SqlTextList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    strIn = " and  a.PtypeID='" + EscapeSqlText(PTypeID) + "' ";
                }
            }
            // The partner filter is a single exact match and takes no list.
            if (BTypeID.Trim() != "")
            {
                strIn = strIn + " and a.BtypeID='" + EscapeSqlText(BTypeID) + "' ";
            }
            PTypeID = PTypeID.Replace(",", "','");
            PTypeID = "'" + PTypeID + "'";
            // Each row gives the unit, partner, product, and cost and sale price from PriceTrack,
            // with missing prices read as 0 and rounded to two decimals. The discount columns are
            // fixed at '1.00' and the date columns are empty strings, so the client gets the full
            // column set.
            strSqlPriceTrackBtypeidAll.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,   ");
            strSqlPriceTrackBtypeidAll.Append(" Cast(Cast(ISNULL(a.CostPrice ,'0') as decimal(18,2))  as decimal(18,2))  as CostPrice, '1.00' salediscount, '1.00' buydiscount,  ");
            strSqlPriceTrackBtypeidAll.Append("   Cast(Cast(ISNULL(a.SalePrice,'0') as decimal(18,2)) as decimal(18,2))  AS SalePrice,'' SaleDate,'' BuyDate   ");
            strSqlPriceTrackBtypeidAll.Append(" FROM PriceTrack a, Belrator_units b, PType_Price c,PType_Units d ");
            strSqlPriceTrackBtypeidAll.Append(" where   1=1 " + strIn);
            // Units are linked by matching the full name in Belrator_units to the one in
            // PType_Units, not by id.
            strSqlPriceTrackBtypeidAll.Append(" AND a.PtypeID=c.PTypeID  AND d.UnitsId=a.uid AND b.FullName=d.FullName ");
            // PType_Price is joined only on the product id, so a product with several price rows
            // would repeat. Grouping on the selected values folds those repeats into one row per
            // unit, partner, and price combination.
            strSqlPriceTrackBtypeidAll.Append(" group by b.UnitID_,BtypeID ,a.PtypeID ,a.costprice,a.SalePrice,Discount ");
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSqlPriceTrackBtypeidAll.ToString(), dtPriceTrackBtypeidAll);
        }
        /// <summary>
        /// 获取单据审核信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="billtypeid"></param>
        /// <param name="Etypeid"></param>
        /// <param name="Billid"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            DataTable dts = new DataTable();

            // Only the bill types 300 and 301 are sent as index type 0. Every other value,
            // including null, is sent as 2.
            if (billtypeid == "300" || billtypeid == "301")//是期初开单
            {
                billtypeid = "0";
            }
            else
            {
                billtypeid = "2";
            }
            // All values go to the procedure as SQL parameters rather than as text in the query.
            // IfAudit and IsPlateAlready are always sent as "1", and STypeID_ is not passed.
            IDataParameter[] parametersA = new IDataParameter[6];
            parametersA[0] = new SqlParameter("@OperatorId", Etypeid);
            parametersA[1] = new SqlParameter("@BillNumberId", Billid);
            parametersA[2] = new SqlParameter("@BillIndexType", billtypeid);
            parametersA[3] = new SqlParameter("@IfAudit", "1");
            parametersA[4] = new SqlParameter("@IsPlateAlready", "1");
            dts = DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("pr_belratorGetAuditingBillDetail", parametersA, dts);

            return dts;

        }
        /// <summary>
        /// 获取所有未审核单据接口
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="editionname"></param>
        /// <param name="OperatorId"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="BillCode"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="AudState"></param>
        /// <returns></returns>
        public override System.Data.DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            System.Data.DataTable dt = new DataTable();
            System.Data.DataTable dtfb = new DataTable();//符合人员自己审核的单据
            // Maps the client's bill type codes to the codes the draft procedure expects: 35 to
            // 158, 8 to 300, 7 to 301, 141 to 201, and 145 to 202. Any other code, including 66
            // and 34, passes through unchanged. 8 and 7 end up as 300 and 301, the codes that
            // GetBillDateorPerson treats separately.
            if (BillTypeID == "35")
            {
                BillTypeID = "158";
            }

            if (BillTypeID == "8")
            {
                BillTypeID = "300";
            }
            if (BillTypeID == "66")
            {
                BillTypeID = "66";
            }
            if (BillTypeID == "34")
            {
                BillTypeID = "34";
            }
            if (BillTypeID == "7")
            {
                BillTypeID = "301";
            }
            if (BillTypeID == "141")
            {
                BillTypeID = "201";
            }
            if (BillTypeID == "145")
            {
                BillTypeID = "202";
            }
                // The filters go to PR_BelratorQueryDraft as parameters, and editionname is not
                // passed.
                IDataParameter[] parametersA = new IDataParameter[8];
                parametersA[0] = new SqlParameter("@OperatorId", OperatorId);
                parametersA[1] = new SqlParameter("@StartDate", StartDate);
                parametersA[2] = new SqlParameter("@EndDate", EndDate);
                parametersA[3] = new SqlParameter("@BillCode", BillCode);
                parametersA[4] = new SqlParameter("@BillTypeID", BillTypeID);
                parametersA[5] = new SqlParameter("@sTypeId", STypeID_);
                parametersA[6] = new SqlParameter("@Comment", Comment);
                parametersA[7] = new SqlParameter("@AudState", AudState);
                return DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parametersA, dt);
        }
        /// <summary>
        /// 判断员工是否有审核权限
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ETypeID_"></param>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            string strIfAudit = "";
            // Counts audit-flow rows at step '0' for this employee whose bill setting has
            // ifaudit='0'. The bool returned is whatever the helper's Exists reports for that
            // count query.
            strIfAudit = "select count(*) FROM AuditingFlowDetail a,AuditingBill b WHERE a.ETypeID = '" + EscapeSqlText(ETypeID_) + "' AND a.AuditingID = b.AuditingID AND a.AuditingStep = '0' and b.ifaudit='0'";
            return DBManager.SQLDBManger.getDbHelper(DbName).Exists(strIfAudit.ToString());
        }
        /// <summary>
        /// 获取货品图片
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override string images(string DbName, string ptypeid)//获取货品图片//
        {
            string sql = "";
            // Reads the stored picture bytes for the product and returns them as Base64 text.
            sql = "SELECT pic as Graph FROM PType_Picture  WHERE ptypeId = '" + EscapeSqlText(ptypeid) + "'";
            System.Data.DataTable dt = new DataTable();
            // Any query error is swallowed, which leaves dt with no rows. The "-1" fallback below
            // then covers both a failed query and a product with no picture.
            try
            {
                DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
            }
            catch (Exception)
            {
            }
            if (dt.Rows.Count > 0)
            {
                // If the product has more than one picture row, only the first returned row is
                // used.
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            return "-1";
        }

        /// <summary>
        /// 经销商列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string strsql = "";
            // Lists dealer logins that are not stopped, not deleted, and not SysType '8', with the
            // partner's price level as a price-type code. Price 0 gives an empty string, 1 to 10
            // give the zero-padded code ('3' gives '00003'), 11 gives 88888, 12 gives 88889, and
            // 13 gives 88881. Any other value gives NULL, since the CASE has no ELSE. strWhere is
            // not used.
            strsql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,a.Deleted,xiwamaxtime,Btypeid,Btypename, Case Price When '0' Then '' WHEN '1' THEN '00001' WHEN '2' THEN '00002' WHEN '3' THEN '00003' WHEN '4' THEN '00004' WHEN '5' THEN '00005'  WHEN '6' THEN '00006' WHEN '7' THEN '00007' WHEN '8' THEN '00008' WHEN '9' THEN '00009' WHEN '10' THEN '00010' WHEN '12' THEN '88889' WHEN '13' THEN '88881' WHEN '11' THEN '88888'  End  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser a left join BType on  a.Btypeid=BType.typeid Where  IsStop ='0' and a.deleted='0' and SysType<>'8'";

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtCY);
        }

        /// <summary>
        /// 会员类型列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            string strsql = "";
            // Each non-deleted card type gets a discount column name and a display name from
            // DiscountType. 0 means no discount, 1 to 4 select the preset discount columns
            // Discount1 to Discount4, and 5 selects VipPrice. Any other value gives NULL.
            // PriceType and PriceName are always empty.
            strsql = "SELECT VipCardTypeID AS VipTypeID,TypeName AS VipCardName,  CASE WHEN DiscountType='0'Then''WHEN DiscountType='1'Then'Discount1'  WHEN DiscountType='2'Then'Discount2'WHEN DiscountType='3'Then'Discount3'  WHEN DiscountType='4'Then'Discount4'WHEN DiscountType='5'Then'VipPrice' END AS DisType,  CASE WHEN DiscountType='0'Then'无优惠'WHEN DiscountType='1'Then'预设折扣'  WHEN DiscountType='2'Then'预设折扣'WHEN DiscountType='3'Then'预设折扣'  WHEN DiscountType='4'Then'预设折扣'WHEN DiscountType='5'Then'会员价'END AS DisName,''AS PriceType,''AS PriceName,IfJF as VipCardJF,Comment  From nVipCardSet where Deleted='0'";

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtCY);
        }
        /// <summary>
        /// 会员信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            string strsql = "";
            strsql = "SELECT VS.VipCardID,VS.VipCardCode AS VipCardNO,VS.BName AS VipPerson,VS.PyCode AS NamePy, ";
            strsql = strsql + "VS.BTypeID,VS.VipCardTypeID AS VipTypeID,";
            // Only BSex '1' is shown as male. Every other value, NULL included, is shown as
            // female.
            strsql = strsql + "CASE WHEN VS.BSex='1'Then'男'Else'女'END AS SexType, ";
            // Style 120 formats dates as yyyy-mm-dd hh:mi:ss text, so the client receives strings
            // instead of date values.
            strsql = strsql + "Convert(Varchar(100),VS.BBirthday,120)AS VipBirthday,";
            strsql = strsql + "VS.BTel AS VipTel,VS.BAddr AS VipAddress, ";
            strsql = strsql + "VS.BPostCode AS PostCode,VS.BIDCard AS VipIDCard,VS.ETypeID AS Distribute, ";
            strsql = strsql + "Convert(Varchar(100),VS.CreateDate,120)AS CreateDate,Convert(Varchar(100),VS.EndDate,120)AS EndDate, ";
            strsql = strsql + "''as VipCardName,'' as VipCardName,  ";
            strsql = strsql + "VS.Comment,'' xiwamaxnumber ";
            // The inner join to nVipCardSet drops cards whose card type row is missing. Only
            // non-deleted cards are listed, whatever the type's own Deleted flag is.
            strsql = strsql + "FROM nVipCardSet VT,nVipCardSign VS WHERE VT.VipCardTypeID=VS.VipCardTypeID and VS.Deleted='0';";
            
            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtCY);
        }
        /// <summary>
        /// 获取库存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            // Returns every GoodsStocks row with no filter and a fixed STypeID_ of '00001'.
            // JobNumber and OutFactoryDate are renamed to the client's column names, and strWhere
            // is not used.
            strSql.Append(" Select '00001' as STypeID_,PtypeId,KtypeId,JobNumber GoodsNumber,OutFactoryDate InOutFactoryDate,GoodsOrder, Qty,Price,Total,GoodsOrder from GoodsStocks");

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取费用类别
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strsql = "";
            // Lists non-deleted expense items of TypeName 'E' under the '0000400003' branch.
            // Direct children of that branch have it replaced by '00000' as their ParID, so the
            // branch's children show as top-level entries on the client. A child '000040000300001'
            // with ParId '0000400003' is returned with ParID '00000'.
            strsql = "   Select '' STypeID_, A.TypeId as TypeID_,   Case When A.ParId='0000400003' Then '00000' else   A.ParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber       From Ac_Items A Where a.Deleted='0'        And ( (A.TypeName='E' AND A.ParId LIKE '0000400003%')  )       ORDER BY A.TypeId    ";

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtCY);
        }
        /// <summary>
        /// 获取账户类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetATypeCYList(string DbName, string strWhere)
        {
            string strsql = "";
            // This is the same subtree, limited to rows whose IxveRixMaxNumber exceeds strWhere. Here
            // the value is compared as a quoted literal rather than checked by SqlNumber.
            strsql = "   Select '' STypeID_, A.TypeId as TypeID_,   Case When A.ParId='0000400003' Then '00000' else   A.ParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber,'0' Type       From Ac_Items A Where a.Deleted='0'        And ( (A.TypeName='E' AND A.ParId LIKE '0000400003%')  )    and a.IxveRixMaxNumber>'" + EscapeSqlText(strWhere) + "'     ORDER BY A.TypeId    ";

            // Apart from that threshold, the only difference from GetFeiYongCYList is the extra
            // constant Type column '0'.
            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dtCY);
        }
        /// <summary>
        /// 获取加载条形码
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            // The first half returns the barcodes kept per unit in PType_Units_Ext. Each barcode
            // is matched to a Belrator_PTypeUnits unit by the same product and an equal rate, and
            // SysRow is '1' only for UnitNum 1. The WHERE test on pu.Entrycode drops products that
            // have no extension row, even though the join is a LEFT JOIN.
            strSql.Append("  Select B.PTypeID_ as PTypeID_,rtrim(ltrim(pu.Entrycode))as FullBarCode,'' as ColorID,'' as ColorBar, ");
            strSql.Append("  '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From  ");
            strSql.Append("  Belrator_PTypeUnits B, PType A LEFT JOIN PType_Units_Ext pu ON a.typeId=pu.PtypeID  ");
            strSql.Append("  where pu.Entrycode<>'' and A.TypeID=B.PTypeID_   ");
            // SqlNumber runs here while the SQL is being built, so a non-numeric strWhere throws
            // before anything is sent.
            strSql.Append("  AND b.PTypeID_=pu.PtypeID AND a.typeId=pu.PtypeID   AND pu.Rate=b.UnitRate AND A.IxveRixMaxNumber>" + SqlNumber(strWhere));
            // UNION ALL keeps both halves as they are. A barcode present both as a unit barcode
            // and as the product's own barcode therefore appears twice.
            strSql.Append("  union ALL ");
            strSql.Append("  Select a.TypeID as PTypeID_,rtrim(ltrim(A.Entrycode))as FullBarCode,'' as ColorID,'' as ColorBar, ");
            strSql.Append("  '' as SizeID,'' as SizeBar,b.UnitID_  AS UnitID_, '1'   AS SysRow,'' as Comment From  ");
            // The second half adds each product's own Entrycode as the barcode of its
            // IsDefault='1' unit, always marked SysRow '1'.
            strSql.Append("  PType A,Belrator_PTypeUnits B   where A.Entrycode<>''  AND IsDefault='1' AND a.typeId=b.PTypeID_  AND A.IxveRixMaxNumber>" + SqlNumber(strWhere));
            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取货品单位
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            // Only units of products whose IxveRixMaxNumber exceeds strWhere are returned. A
            // non-numeric strWhere throws before the query runs.
            strSql.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_  and   ptype.IxveRixMaxNumber>" + SqlNumber(strWhere) + ")");

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取仓储列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetSTypeCYList(string DbName, string strWhere)
        {

            System.Text.StringBuilder strSql = new StringBuilder();
            // Type, TypeName, and MoPhone are constant empty columns, so the row shape matches
            // what the client expects.
            strSql.Append(" Select TypeID as TypeID_,'' AS Type,'' AS TypeName,ParID,Leveal,Sonnum,Soncount, ");
            strSql.Append("  UserCode,FullName,Address, LinkMan as Person,Tel,'' as MoPhone,PyCode as NamePy, ");
            // As in the other sync lists, strWhere must be a plain number, and only rows with a
            // larger IxveRixMaxNumber are returned.
            strSql.Append("  Comment,IxveRixMaxNumber From SType where  Deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }
        /// <summary>
        /// 获取部门列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            string ROWINDEX = "";
            ROWINDEX = " ,'0' ROWINDEX ";
            // Lists non-deleted departments other than the root '00000' with a fixed STypeID_
            // '00001'. ROWINDEX is always the text '0'. Only rows whose IxveRixMaxNumber is above
            // the checked number in strWhere are included.
            strSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + ROWINDEX + "  From Department Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取货品列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            string ROWINDEX = "";
            ROWINDEX = " ,'0' ROWINDEX ";
            // Lists non-deleted products other than the root '00000' above the IxveRixMaxNumber
            // threshold. The barcode is trimmed on both sides, and a NULL UseFulLifeDay becomes 0.
            strSql.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(Entrycode)) as BarCode,FullName,Standard,Type,");
            strSql.Append(" Area,PyCode as NamePy,Unit1,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            // Preprice4 is sent as the retail price and recprice as the buy price. MinSalePrice is
            // fixed at 0 and IssueDate is empty, and SqlNumber validates strWhere before the query
            // runs.
            strSql.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,0 AS MinSalePrice,Comment " + ROWINDEX + ",'' IssueDate,IxveRixMaxNumber  From PType  where TypeID<>'00000'  and deleted='0' AND IxveRixMaxNumber> " + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }
        /// <summary>
        /// 获取往来单位列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            string ROWINDEX = "";
            ROWINDEX = " ,0 ROWINDEX ";
            // Lists non-deleted business partners other than the root '00000' above the
            // IxveRixMaxNumber threshold. STypeID_ is fixed at '00001'. ROWINDEX is the number 0
            // here, while the department and product lists send the text '0'.
            strSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, TelAndAddress as Area,");
            strSql.Append(" Tel1 as Tel,LinkMan1 as Person,LinkMobile1 as MoPhone,PostCode,TaxNumber,BankAndAcount as BankAccount,BankName,Fax,Email,");
            // ZT is '1' for partner ids starting 00001 and '2' for ids starting 00002, so
            // '0000100003' gives '1'. Any other prefix gives NULL.
            strSql.Append(" PyCode as NamePy,Price AS PriceType,Comment,isnull(B.ARTotal,'0') as ARTotal,isnull(B.APTotal,'0') as APTotal,ARLimitTime AS ArApDate,'0' as IsClient,TelAndAddress address,CASE WHEN typeid LIKE '00001%' THEN '1' WHEN typeid LIKE '00002%' THEN '2' END AS ZT,BType.IxveRixMaxNumber,BType.etypeid ETypeID " + ROWINDEX);
            strSql.Append("  From BType left join ");
            // Receivables and payables are summed per partner in the subquery before the join, so
            // a partner with many BType_ArApTotal rows still appears once. A partner with none
            // gets '0' through isnull.
            strSql.Append(" (Select BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal From BType_ArApTotal Group by BTypeID) B ");
            strSql.Append(" on B.BTypeID=BType.TypeID where TypeID<>'00000' and deleted='0' and btype.IxveRixMaxNumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取往来单位坐标
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            // Returns stored coordinates for non-deleted partners other than the root, filtered on
            // BType.xiwamaxnumber and not on IxveRixMaxNumber. Because the WHERE tests BType
            // columns, coordinate rows without a matching partner drop out despite the LEFT JOIN.
            strSql.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取员工列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            string ROWINDEX = "";
            ROWINDEX = " ,0 RowIndex  ";
            // IsEmployee is '0' only for TypeID '00001' and '1' for every other employee. The list
            // also leaves out the root '00000' and deleted rows, and the IxveRixMaxNumber
            // threshold applies.
            strSql.Append(" Select STypeID as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            strSql.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,PyCode AS NamePy,Comment,IxveRixMaxNumber" + ROWINDEX + " From Employee");
            strSql.Append(" where TypeID<>'00000' and deleted='0' AND IxveRixMaxNumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取仓库列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetStockCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            string ROWINDEX = "";
            ROWINDEX = " ,0 RowIndex  ";
            // Warehouses other than the root '00000' and deleted rows are listed, limited by the
            // same IxveRixMaxNumber threshold.
            strSql.Append(" Select STypeID as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,PyCode AS NamePy,Comment,IxveRixMaxNumber" + ROWINDEX + " From Stock Where TypeID<>'00000' and deleted='0' and IxveRixMaxNumber>" + SqlNumber(strWhere));

            System.Data.DataTable dtCY = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtCY);
        }

        /// <summary>
        /// 获取店长库存接口
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="LoginID"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            System.Data.DataTable dt = new DataTable();
            // LoginID is passed to getUserPower, which fills PNum, BNum, KNum, ANum, SNum, and
            // ENum by reference before the query is built.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);//仓储权限
            System.Text.StringBuilder strSql = new StringBuilder();
            string sql_order_by = "";
            // SortID 1 and 2 sort by total quantity, descending then ascending. 3 and 4 sort by
            // total amount, and 5 and 6 by average price (amount divided by quantity). Null or any
            // other value leaves the order to the database.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sql_order_by = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sql_order_by = " order by cast(Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sql_order_by = " order by cast(Sum(Total) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sql_order_by = " order by cast(Sum(Total) as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    sql_order_by = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    sql_order_by = " order by cast(Sum(Total)/Sum(GS.Qty) as DECIMAL(10,2)) asc  ";
                }
            }
            string StockWhereByktypeid = "";
            string StockWhereBystypeid = "";
            // KTypeID_ must not be null, because ToString is called on it. When it is blank, the
            // warehouse filter becomes LIKE '%'. The STypeID filter then uses STypeID_ as a
            // prefix, and a null STypeID_ also gives '%'.
            if (KTypeID_.ToString().Trim() == "")
            {
                StockWhereByktypeid = "   and GS.KTypeID Like  '" + EscapeSqlText(KTypeID_) + "%'  ";
                StockWhereBystypeid = "   and S.STypeID like  '" + EscapeSqlText(STypeID_) + "%'  ";
            }
            else
            {
                // Each comma-separated warehouse id acts as a prefix, and the ids are joined with
                // OR inside one bracket. "001,002" gives and (GS.KTypeID Like '001%' or GS.KTypeID
                // like '002%' ), and '001' also matches '00101'. Because the first and last ids
                // open and close the bracket, the list needs at least two items, which the
                // Contains check ensures.
                if (KTypeID_.ToString().Contains(","))
                {
                    string[] arrayKTypeID_ = KTypeID_.Split(',');
                    for (int i = 0; i < arrayKTypeID_.Length; i++)
                    {
                        if (i == 0)
                        {
                            StockWhereByktypeid = StockWhereByktypeid + "  and (GS.KTypeID Like  '" + EscapeSqlText(arrayKTypeID_[i]) + "%' ";
                        }
                        else if (i == arrayKTypeID_.Length - 1)
                        {
                            StockWhereByktypeid = StockWhereByktypeid + "  or GS.KTypeID like '" + EscapeSqlText(arrayKTypeID_[i]) + "%' ) ";
                        }
                        else
                        {
                            StockWhereByktypeid = StockWhereByktypeid + "  or GS.KTypeID like '" + EscapeSqlText(arrayKTypeID_[i]) + "%'  ";
                        }
                    }
                }
                else
                {
                    StockWhereByktypeid = "   and GS.KTypeID Like  '" + EscapeSqlText(KTypeID_) + "%'  ";
                }
                // STypeID_ is turned into a bracketed group of prefix matches in the same way, but
                // only when a warehouse was given. A single STypeID_ becomes one prefix LIKE.
                if (STypeID_ != null && STypeID_.Contains(","))
                {
                    string[] arrayktypeid = STypeID_.Split(',');
                    for (int i = 0; i < arrayktypeid.Length; i++)
                    {
                        if (i == 0)
                        {
                            StockWhereBystypeid = StockWhereBystypeid + "  And ( S.STypeID like '" + EscapeSqlText(arrayktypeid[i]) + "%'  ";
                        }
                        else if (i == arrayktypeid.Length - 1)
                        {
                            StockWhereBystypeid = StockWhereBystypeid + "  or S.STypeID like '" + EscapeSqlText(arrayktypeid[i]) + "%' ) ";
                        }
                        else
                        {
                            StockWhereBystypeid = StockWhereBystypeid + "  or S.STypeID like '" + EscapeSqlText(arrayktypeid[i]) + "%'  ";
                        }
                    }
                }
                else
                {
                    StockWhereBystypeid = "   and S.STypeID like  '" + EscapeSqlText(STypeID_) + "%'  ";
                }
            }

            // Returns one row per product and warehouse, naming the product's default unit from
            // PType_Units_Ext and PType_Units. Quantity, average price, and total are all returned
            // as text with two decimals. A total of 30 over a quantity of 4 gives Price "7.50",
            // and a quantity of 12 gives "12.00".
            strSql.Append("   Select  P.TypeID as PTypeID_,P.FullName as PTypeName, P.Standard PStandard  , P.Type  PType,s.TypeID as KTypeID_,s.FullName as KTypeName,c.fullname as Unit,   ");
            strSql.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
            strSql.Append("  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,    CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  ");
            strSql.Append("  THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("  CASE WHEN Cast(Sum(Total) as int)=Sum(Total)  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END  as Total    ");
            strSql.Append("  From GoodsStocks GS,PType P,Stock S ,PType_Units_Ext b  ,PType_Units c ");
            // PTypeID_ is a prefix, so a category id also brings in every product under it. An
            // empty PTypeID_ matches all products. The two OR branches together accept any
            // non-NULL sonnum.
            strSql.Append("  Where P.typeid=b.ptypeid and b.IsDefaultUnit='1' and b.unitsid=c.unitsid and GS.PTypeID=P.TypeID and GS.KTypeID=s.TypeID And P.Deleted='0'  and   ((GS.PTypeID Like '" + EscapeSqlText(PTypeID_) + "%' and P.sonnum='0')   ");
            // Stock rows with zero quantity are left out before grouping, so a warehouse that
            // holds none of a product adds nothing to that product's totals.
            strSql.Append("  Or (GS.PTypeID Like '" + EscapeSqlText(PTypeID_) + "%' and P.sonnum<>'0')) " + StockWhereByktypeid + StockWhereBystypeid + "  and GS.Qty!='0'   ");
            // Grouping on the product and warehouse ids together with their descriptive columns
            // gives the per-warehouse totals. The ORDER BY chosen from SortID is appended last, so
            // it applies to these aggregates.
            strSql.Append("  Group By P.TypeID,s.TypeID  ,s.FullName,P.FullName,c.fullname,P.Standard , P.Type  " + sql_order_by);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
    }
}
