/*
 * Builds SQL text for the phone-side queries and runs it on the database named by DbName,
 * returning the results as DataTables. The queries cover batch and serial stock, serial and price
 * tracking, audit status, product images, incremental sync lists and dealer stock totals. Each
 * method gets its connection from SQLDBManger.getDbHelper(DbName). Caller text reaches the SQL in
 * one of three ways: quoted after EscapeSqlText, rewritten by ToSqlNumber as a plain integer, or
 * joined by ToSqlTextList as a quoted comma list. IsNoApproved instead passes its inputs to a
 * stored procedure as parameters. Most sync list methods return only rows whose updatetag is above
 * a numeric mark.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13: BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as a long and prints it again in invariant culture, so only an optional
        /// minus sign and digits reach the SQL, e.g. " 0042 " becomes "42". Null text throws
        /// ArgumentNullException, non-numeric text throws FormatException, and values beyond the
        /// long range throw OverflowException, all before any query runs.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a comma list into quoted SQL literals for an IN clause. Each item is trimmed, one
        /// pair of wrapping quotes is removed if present, and the item is then escaped and quoted
        /// again. For example, a, 'b',c'd becomes 'a','b','c''d'. An empty item becomes '', and a
        /// null value throws on Split.
        /// </summary>
        private static string ToSqlTextList(string value)
        {
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length check keeps a lone quote from being stripped to nothing. A
                // one-character item "'" is escaped instead and becomes ''''.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2);
                }
                items[i] = "'" + EscapeSqlText(item) + "'";
            }
            return string.Join(",", items);
        }

        #region  业务
        /// <summary>
        /// 批量号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <returns></returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            string Where = "";
            // Both ids must be non-null, because ToString and Trim are called on them below. An
            // empty or blank id adds no filter.
            PTypeid = EscapeSqlText(PTypeid);
            KTypeid = EscapeSqlText(KTypeid);

            StringBuilder strSql = new StringBuilder();
            if (PTypeid.ToString().Trim() != "")
            {
                Where += " AND P.typeId = '" + PTypeid + "'     ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                Where += " AND st.typeid = '" + KTypeid + "'   ";
            }
           
            // Returns one row per GoodsStocks entry that has a non-empty BlockNo and a non-zero
            // quantity, joined to its warehouse and product names. ProDate is returned as
            // ValidDate, while stockuniqueid, CostPrice and ProduceDate are always empty text.
            strSql.Append(" Select gs.KTypeID as KTypeID_, '' stockuniqueid, ");
            strSql.Append(" st.UserCode KUserCode,st.fullname AS SFullName,  ");
            strSql.Append(" gs.PTypeID as PTypeID_,p.UserCode PUserCode,p.fullname AS PFullName,  ");
            // Qty is cast to DECIMAL(10,2), so quantities are rounded to two places in the output.
            strSql.Append(" cast (gs.Qty as DECIMAL(10,2)) Qty,'' AS CostPrice, ");
            strSql.Append("  GS.BlockNo as GoodsNumber,  ");
            strSql.Append(" '' as ProduceDate, ");
            strSql.Append(" GS.ProDate ValidDate, ");
            strSql.Append(" GoodsOrder From GoodsStocks GS,dbo.Stock ST,dbo.ptype P  ");
            strSql.Append(" WHERE gs.KtypeId=st.typeid AND p.typeid=GS.PtypeId  and GS.BlockNo!='' and gs.Qty<>0 ");
            strSql.Append("   " + Where + "");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 业务在线跟踪(批量)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="PtypeId"></param>
        /// <returns></returns>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            DataTable dt = new DataTable();
            STypeID_ = EscapeSqlText(STypeID_);
            KtypeId = EscapeSqlText(KtypeId);
            PtypeId = EscapeSqlText(PtypeId);
            string FindKtyidepSql = "";
            if (KtypeId != "")
            {
                FindKtyidepSql = FindKtyidepSql + " and g.KtypeID='" + KtypeId + "'";
            }
            if (STypeID_ != "")
            {
                FindKtyidepSql = FindKtyidepSql + " and ds.STypeID='" + STypeID_ + "'";
            }
            string Wheres = "";
            if (KtypeId != "")
            {
                Wheres = " and  ds.KtypeId='" + KtypeId + "' ";
                FindKtyidepSql = " and p.KtypeId='" + KtypeId + "'";
            }
            // Unions two sources, both reported with the fixed state text. The first groups DlySN
            // rows of the listed voucher types with draft 2 by serial, batch and date. The second
            // takes GoodsStocksSN rows with IsSupply = 1. The voucher header join drops only
            // Dlyndx rows that have both period 0 and Vchtype 161, and adds DlyNdxIni rows of type
            // 201 with draft fixed at 2. PtypeId is matched by equality in both halves, so an
            // empty id matches only products whose typeId is empty.
            string sql = @" select  ds.SN Serial,ds.UserCode PUserCode,ds.FullName PFullName,'库存中' as State,ds.sfullname SFullName,'' BFullName,  '' InKtypeTime,ds.Comment Comment,ds.PtypeId,ds.KtypeId,ds.FTypeId,ds.STypeId,ds.BlockNo,ds.ProDate from(   select p.UserCode,p.FullName, ds.PtypeId,ds.KtypeId,s.FullName sfullname, ds.Custom1 as FTypeId,ds.Custom2 as STypeId,  ds.BlockNo,ds.ProDate,ds.SN,ds.Comment,case when sum(InOut) <= 0 then -1 else 1 end as inout   from 	dbo.DlySN ds 	left join (  	select Vchtype,VchCode,number,[date],btypeid,2 as draft from dbo.DlyNdxIni where Vchtype = 201 	union all  	select Vchtype,VchCode,number,[date],btypeid,draft from dbo.Dlyndx  	WHERE (period <> 0 OR Vchtype <> 161)  	)ndx on ds.VchCode = ndx.VchCode and ndx.Vchtype = ds.VchType  	left join dbo.ptype p on ds.ptypeid = p.typeId LEFT join stock s on s.typeId=ds.KtypeId  	where ds.VchType in (6, 9, 11, 14, 16, 21, 25, 30, 34, 45, 140, 141, 161, 201, 172, 173, 174, 182, 183, 184,214,212,213) and   ds.draft = 2  and p.typeId='"+ PtypeId + "' "+Wheres+"  group by s.FullName,p.FullName,  p.UserCode,p.FullName, ds.PtypeId, ds.KtypeId,ds.Custom1,ds.Custom2,ds.BlockNo,ds.ProDate,ds.SN,ds.Comment	  )ds union all   select ds.SN Serial,p.UserCode PUserCode,p.FullName PFullName,'库存中' as State,s.fullname SFullName,'' BFullName,   '' InKtypeTime,ds.Comment Comment, ds.PtypeId,ds.KtypeId,	ds.Custom1 as FTypeId,ds.Custom2 as STypeId,ds.BlockNo,ds.ProDate  from GoodsStocksSN ds   left join dbo.ptype p on ds.ptypeid = p.typeid LEFT join stock s on s.typeId=ds.KtypeId   where    IsSupply = 1 and p.typeId='" + PtypeId + "' "+FindKtyidepSql;



            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 非批量在线跟踪
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="PTypeSerial"></param>
        /// <returns></returns>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            DataTable dt = new DataTable();
            PTypeSerial = EscapeSqlText(PTypeSerial);

            // Lists every posted voucher line (draft 2, Redword 'F') that carries this serial
            // number, with the voucher date, voucher type name, warehouse and product. ISNULL
            // gives an empty business partner name when the voucher has no BType match. Rows are
            // ordered by date, then by serial.
            string sql = @"Select Dn.Date as BillDate,N.Name as BillName,ISNULL(B.FullName,'') as BFullName, SE.KTypeID AS KTypeId, S.FullName as SFullName,P.FullName as PFullName,Se.Sn From PType P,Employee E,VchType N, Stock S,DlySN Se,Dlyndx Dn LEFT JOIN BType B  ON B.TypeID=Dn.BTypeID Where SE.VchType= N.VchType and S.TypeID=Se.KtypeID AND Dn.Vchcode=Se.VchCode AND Redword='F' AND Dn.draft='2' and Se.PTypeID=P.TypeID and E.TypeID=Dn.ETypeID AND Se.Sn='" + PTypeSerial + "' Order By Dn.Date,Se.Sn";

            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 判断是否存在批量信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="KtypeId"></param>
        /// <param name="Serial"></param>
        /// <returns></returns>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // KtypeId goes through ToSqlNumber and is compared without quotes, so a non-numeric
            // warehouse id throws before the query runs. The serial is compared as quoted text.
            string strSql = "  Select KTypeID as KTypeID_,PTypeID as PTypeID_,Sn as Serial From GoodsStocksSN " +
                "where Sn = '" + EscapeSqlText(Serial) + "' and KtypeId=" + ToSqlNumber(KtypeId) + " ; ";
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// 价格在线跟踪
        /// </summary>
        /// <param name="PTypeID"></param>
        /// <param name="BTypeID"></param>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable mydt = new DataTable();
            string Wheres = "";
            if (PTypeID.Trim() != "")
            {
                try
                {
                    // One id gives an equality test. Two or more comma-separated ids give an IN
                    // list, e.g. 001,002 becomes in('001','002').
                    if (PTypeID.Split(',').Length == 1)
                    {
                        Wheres = " and  PT.PtypeID='" + EscapeSqlText(PTypeID) + "' ";
                    }
                    else
                    {
                        Wheres = " and PT.PtypeID in(" + ToSqlTextList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    // If building the list throws, the whole input is compared as a single quoted
                    // id instead.
                    Wheres = " and  PT.PtypeID='" + EscapeSqlText(PTypeID) + "' ";
                }
            }
            if (BTypeID.Trim() != "")
            {
                Wheres += " and PT.BtypeID='" + EscapeSqlText(BTypeID) + "' ";
            }
            strSql = new StringBuilder();
            // Three UNION ALL branches choose the price columns by unit number. Unit 1 reads
            // costprice, saleprice and Discount, unit 2 reads the columns ending in 1, and unit 3
            // reads the columns ending in 2. Each branch applies the same Wheres text.
            strSql.Append("   SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(costprice,'0') AS CostPrice, ISNULL(saleprice,'0') AS SalePrice,isnull(cast(pt.Discount as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid   " + Wheres + "");
            // Missing prices come back as '0' and missing discounts as '1.00'. The same Discount
            // column fills both buydiscount and salediscount.
            strSql.Append("  and wpu.unitnum='1' ");
            strSql.Append(" UNION all ");
            strSql.Append(" SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(PT.CostPrice1,'0') AS CostPrice, ISNULL(PT.SalePrice1,'0') AS SalePrice,isnull(cast(pt.Discount1 as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount1 as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid " + Wheres + "");
            strSql.Append("  and wpu.unitnum='2' ");
            strSql.Append("   UNION all ");
            strSql.Append(" SELECT WPU.UnitID_,BtypeID AS BTypeID_,PtypeID AS PTypeID_,ISNULL(PT.CostPrice2,'0') AS CostPrice, ISNULL(PT.SalePrice2,'0') AS SalePrice,isnull(cast(pt.Discount2 as decimal(18,2)),'1.00') buydiscount,isnull(cast(pt.Discount2 as decimal(18,2)),'1.00') salediscount   ");
            strSql.Append("  FROM Belrator_PTypeUnits WPU,Price PT WHERE WPU.PTypeID_=PT.ptypeid " + Wheres + "");
            strSql.Append("  and wpu.unitnum='3' ");

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), mydt);


        }


        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {

            // Maps the incoming bill type to the Vchtype stored in AuditProcess. 301 becomes 150
            // and 300 becomes 151, while an incoming 150 or 151 becomes 0. The values 4, 66, 93
            // and 36 pass through unchanged, and any other value, null included, becomes 2.
            if (billtypeid == "301")
            {
                billtypeid = "150";
            }
            else if (billtypeid == "300")
            {
                billtypeid = "151";
            }
            else if (billtypeid == "150" || billtypeid == "151")
            {
                billtypeid = "0";
            }
            else if (billtypeid == "4")
            {
                billtypeid = "4";
            }
            else if (billtypeid == "66")
            {
                billtypeid = "66";
            }
            else if (billtypeid == "93")
            {
                billtypeid = "93";
            }
            else if (billtypeid == "36")
            {
                billtypeid = "36";
            }
            else
            {
                billtypeid = "2";
            }
            // Audstate is always '1' in the result. Rows are matched on employee, voucher code and
            // the mapped type, and STypeID_ does not take part.
            string sql = @" select DATE BillDate,'1' Audstate ,EtypeID  ETypeid,Employee.FullName FullName,AuditOpinion AudExp from AuditProcess LEFT JOIN Employee ON Employee.typeId=AuditProcess.EtypeID  WHERE EtypeID='" + EscapeSqlText(Etypeid) + "' AND Vchcode='" + EscapeSqlText(Billid) + "' AND Vchtype='" + billtypeid + "' ";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
         
        }
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable Dt = new DataTable();
            // Maps bill types 7 and 8 to 150 and 151 before the procedure call. Any AudState other
            // than "0", null included, is sent as "1".
            if (BillTypeID == "7")
            {
                BillTypeID = "150";
            }
            if (BillTypeID == "8")
            {
                BillTypeID = "151";
            }
            if (AudState == "0")
            {
                AudState = "0";
            }
            else
            {
                AudState = "1";
            }
            IDataParameter[] parameters =  {
                                   new SqlParameter("@nVchtype", string.IsNullOrEmpty(BillTypeID) ? "0" : BillTypeID),//单据类型
                                    new SqlParameter("@szBtypeID", "00000"),//往来单位
                                    new SqlParameter("@szEtypeID", "00000"),//经手人
                                    new SqlParameter("@szBeginDate",StartDate),//开始日期
                                    new SqlParameter("@szEndDate",EndDate ), //结束日期
                                     new SqlParameter("@OperatorID", OperatorId),//已经登录账号的ID
                                    new SqlParameter("@IsAudited", AudState), //在线审核的时候为1
                                    new SqlParameter("@ShowAll", "0"), //为1是全部显示
                                    new SqlParameter("@IsPaging", "0"),
                                    new SqlParameter("@PageSize", "50"), 
                                    new SqlParameter("@PageIndex", "0"), 
                                    new SqlParameter("@PageTotal", "")  
                                     };
            // The procedure is always called with customer and employee '00000', no paging, and
            // ShowAll 0. Only the bill type (0 when none is asked), dates, operator and audit flag vary.
            Dt = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_CMQuery", parameters, Dt);
            //给表添加列集合
            if (!Dt.Columns.Contains("BtypeName"))
            {
                // The three columns are added only when the procedure result lacks them, so the
                // row loop below can assign BtypeName and AudType either way.
                Dt.Columns.Add("BtypeName", typeof(System.String));
            }
            if (!Dt.Columns.Contains("AudType"))
            {
                Dt.Columns.Add("AudType", typeof(System.String));
            }
            if (!Dt.Columns.Contains("Total"))
            {
                Dt.Columns.Add("Total", typeof(System.String));
            }
            // For each voucher this issues several extra queries against V_BillAuditDetailRecord:
            // all of its audit records, the count with IsAudit 0, and the count with IsAudit 1.
            // The result rows must carry Vchcode and btypeid columns.
            foreach (DataRow dr in Dt.Rows)
            {
                string strtype = "";

                //获取当前在线审核数量   
                string sql0 = "  select * from V_BillAuditDetailRecord where Vchcode='" + dr["Vchcode"].ToString() + "'";
                DataTable dt0 = SQLDBManger.getDbHelper(DbName).Query(sql0).Tables[0];

                //获取未审核数量
                string sql3 = "  select COUNT(*) as count,IsAudit from V_BillAuditDetailRecord where Vchcode='" + dr["Vchcode"].ToString() + "' and IsAudit='0' group by IsAudit";
                DataTable dt3 = SQLDBManger.getDbHelper(DbName).Query(sql3).Tables[0];

                //获取已审核数量
                string sql4 = "  select COUNT(*) as count,IsAudit from V_BillAuditDetailRecord where Vchcode='" + dr["Vchcode"].ToString() + "' and IsAudit='1' group by IsAudit";
                DataTable dt4 = SQLDBManger.getDbHelper(DbName).Query(sql4).Tables[0];


                // When every audit record is still unaudited (for example 3 records, 3 with
                // IsAudit 0), the row gets the not-audited text. Otherwise the status comes from
                // the voucher's draft flag.
                if (dt3.Rows.Count > 0)
                {
                    if (int.Parse(dt3.Rows[0]["count"].ToString()) == dt0.Rows.Count)
                    {
                        strtype = "未审核";
                    }
                    else
                    {
                        // Reads the draft flag from Dlyndx and then from DlyndxORDER; the first
                        // row wins. Draft 2 gives the audited text and any other value gives the
                        // in-audit text. If neither table has the voucher, the incomplete text is
                        // used.
                        string sql5 = " SELECT Case  draft When 2 Then '已审核' Else '审核中' End as STATUS  FROM dbo.Dlyndx WHERE Vchcode='" + dr["Vchcode"].ToString() + "'  UNION ALL  SELECT Case  draft When 2 Then '已审核' Else '审核中' End as STATUS  FROM dbo.DlyndxORDER WHERE Vchcode='" + dr["Vchcode"].ToString() + "' ";
                        DataTable dt5 = SQLDBManger.getDbHelper(DbName).Query(sql5).Tables[0];
                        if (dt5.Rows.Count > 0)
                        {
                            strtype = dt5.Rows[0][0].ToString();
                        }
                        else
                        {
                            strtype = "审核未完成";
                        }
                    }
                }
                // This check runs after the unaudited one, so any audited record overrides the
                // earlier result with the draft-based status. A voucher with no audit records at
                // all keeps an empty AudType.
                if (dt4.Rows.Count > 0)
                {
                    string sql5 = " SELECT Case  draft When 2 Then '已审核' Else '审核中' End as STATUS  FROM dbo.Dlyndx WHERE Vchcode='" + dr["Vchcode"].ToString() + "'  UNION ALL  SELECT Case  draft When 2 Then '已审核' Else '审核中' End as STATUS  FROM dbo.DlyndxORDER WHERE Vchcode='" + dr["Vchcode"].ToString() + "' ";
                    DataTable dt5 = SQLDBManger.getDbHelper(DbName).Query(sql5).Tables[0];
                    if (dt5.Rows.Count > 0)
                    {
                        strtype = dt5.Rows[0][0].ToString();
                    }
                    else
                    {
                        strtype = "审核未完成";
                    }
                }
                dr["AudType"] = strtype;

                // The partner name is looked up only when btypeid is non-empty. Otherwise
                // BtypeName stays at its current value.
                if (dr["btypeid"].ToString() != "")
                {
                    string sql6 = " select FullName from Btype where  typeId='" + dr["btypeId"].ToString() + "' ";
                    DataTable dt6 = SQLDBManger.getDbHelper(DbName).Query(sql6).Tables[0];
                    dr["BtypeName"] = dt6.Rows[0][0].ToString();
                }
            }
            return Dt;
        }
        #endregion

        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Returns true for every call; neither argument is read.
            return true;
        }


        public override string images(string DbName, string ptypeid)
        {
            string sql = "";
            // Takes the product's image with GraphOrder 0 through PtypeGraph.xwImageOrder, then
            // reads the matching xw_image row by ord.
            sql = "select img as Graph   from xw_image where  ord=(select isnull(xwImageOrder,'') from PtypeGraph where Ptypeid = '" + EscapeSqlText(ptypeid) + "' and GraphOrder = 0)";
            DataTable dt = new DataTable();
            // Query errors are swallowed, so a failed lookup leaves dt empty and the method
            // returns "-1" just as it does when no image exists.
            try
            {
                SQLDBManger.getDbHelper(DbName).sql_table(sql, dt);
            }
            catch (Exception)
            {
            }
            if (dt.Rows.Count > 0)
            {
                // The image bytes are returned as a Base64 string.
                return Convert.ToBase64String((byte[])dt.Rows[0]["Graph"]);
            }
            else
            {
                return "-1";
            }

        }


        //次月优化接口返回
        #region 次月优化接口返回
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            string strSql = "";
            // Lists dealer logins that are not stopped, not deleted and whose SysType is not '8'.
            // BTypePriceType is derived from the integer PrePrice n. When n is 7 the result is
            // 88888. When n-3 is 10 or more the result is '000' plus n-3, e.g. 13 gives 00010.
            // When n is 8 to 12 the result is '0000' plus n-3, e.g. 12 gives 00009. When n is 6 or
            // less the result is '0000' plus n-1, e.g. 3 gives 00002.
            strSql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename, case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where  IsStop ='0' and deleted='0' and SysType<>'8'";
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }


        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the full GoodsStocks table with no mark filter. STypeID_ is fixed at
            // '00001', and GoodsNumber and InOutFactoryDate are empty.
            strSql.Append(" Select '00001' as STypeID_, PtypeId,KtypeId,Qty,'' GoodsNumber,'' InOutFactoryDate from GoodsStocks");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            string strSql = "";
            // Returns undeleted ATypecw rows whose TypeID starts with one of the three listed
            // prefixes. Every row reports ParID '00000' rather than its stored parent.
            strSql = " Select '00001' as STypeID_,TypeID as TypeID_,'00000' as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment From ATypecw  Where (TypeID like '0000100003%' or TypeID like '0000100002%'  or TypeID like '0000100001%')  and Deleted='0'";
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select B.PTypeID_ as PTypeID_,rtrim(ltrim(A.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,");
            strSql.Append(" '' as SizeID,'' as SizeBar,B.UnitID_,Case B.UnitNum When '1' Then '1' Else '0' End AS SysRow,'' as Comment From ");
            // Only unit-1 rows of products with a non-blank barcode are returned, so SysRow is
            // always '1' here. The barcode is trimmed on both sides, and the mark is compared with
            // PType.updatetag.
            strSql.Append(" PType A,Belrator_PTypeUnits B where A.BarCode<>'' and A.TypeID=B.PTypeID_ And B.UnitNum='1'  AND A.updatetag>" + ToSqlNumber(strWhere) + "");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every unit row of any product whose updatetag is above the mark, including
            // units that did not change themselves.
            strSql.Append(" Select  PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits  where  PTypeID_ in (select TypeID from  ptype where ptype.TypeID=Belrator_PTypeUnits.PTypeID_ and   ptype.updatetag>" + ToSqlNumber(strWhere) + ")");

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // updatetag is returned as IxveRixMaxNumber so the client can send its highest value as
            // the next mark. Rows flagged deleted are not returned, even when their updatetag is
            // past the mark.
            strSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX  From Department where deleted='0' and updatetag>" + ToSqlNumber(strWhere) + "");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName,");
            strSql.Append(" Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3,");
            // The root TypeID '00000' and deleted products are left out. Preprice4 is returned as
            // RetailPrice and recprice as BuyPrice, and ROWINDEX is always 0.
            strSql.Append(" Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,0 ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber From PType  where TypeID<>'00000' and deleted='0' AND updatetag>" + ToSqlNumber(strWhere) + "");

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }



        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Some output names differ from their source columns: Telandaddress is returned as
            // Area and Area as Tel, and Mobile as MoPhone. ZT is '1' for clients and '2' for every
            // other partner.
            strSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,'0' as IsClient, Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone,");
            strSql.Append(" PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,PrePriceType as PriceType,");
            strSql.Append(" Comment,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber,rec RowIndex,etypeid ETypeID  From BType where TypeID<>'00000' and deleted='0' and updatetag>" + ToSqlNumber(strWhere) + "");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The mark is compared with BType.xiwamaxnumber, not updatetag. Because the WHERE
            // tests BType columns, location rows with no matching BType are dropped despite the
            // left join.
            strSql.Append(" select btypeid,Longitude,Latitude,xiwamaxtime from  Belrator_Latitude a  left join  BType b ON a.Btypeid=b.typeId WHERE TypeID<>'00000' and deleted='0' and b.xiwamaxnumber>" + ToSqlNumber(strWhere) + "");

            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The same incremental pattern as the department list. Only undeleted stores with
            // updatetag above the mark are returned, and the mark must be an integer.
            strSql.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Stock where deleted='0' and updatetag>" + ToSqlNumber(strWhere) + "");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Also leaves out the root TypeID '00000'. IsEmployee is always '1', and address is
            // returned as Area.
            strSql.Append(" Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex  From Employee where deleted='0' and TypeID<>'00000' AND updatetag>" + ToSqlNumber(strWhere) + "");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        #endregion

        #region 经销商进货查询
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();
            // getUserPower gets the unescaped LoginID and fills the six permission values by
            // reference. Only KNum is read below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = EscapeSqlText(LoginID);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            StringBuilder strSql = new StringBuilder();
            string Where = "";
            string Wheress = "";
            string Whereess = "";
            string Wheressq = "";
            // Login "00001" or a KNum of "1" sees every warehouse. Anyone else is joined to
            // Belrator_KRight, so only warehouses granted to that login are summed. Each fragment
            // ends in "where" or "and" because the next Append supplies the first condition.
            if (LoginID == "00001")
            {
                Where = " DlyIni a where ";
                Wheress = " DlySale a where ";
                Whereess = " DlyBuy a where ";
                Wheressq = " dlyother a where ";
            }
            else if (KNum == "1")
            {
                Where = " DlyIni a where ";
                Wheress = " DlySale a where ";
                Whereess = " DlyBuy a where ";
                Wheressq = " dlyother a where ";
            }
            else
            {
                Where = " Belrator_KRight W , DlyIni a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and ";
                Wheress = " Belrator_KRight W , DlySale a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";
                Whereess = " Belrator_KRight W , DlyBuy a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";
                Wheressq = " Belrator_KRight W , dlyother a where  w.RightID=a.KtypeId and w.Etypeid='" + LoginID + "' and";
            }
            // Current stock is summed per product and warehouse from four sources. DlyIni rows are
            // taken whole. DlySale, DlyBuy and dlyother rows count only with a date up to today,
            // pdetail 0 and draft 2, and DlyBuy leaves out vchtype 38 while dlyother leaves out
            // the listed types.
            strSql.Append("   select  P.TypeID as PTypeID_,P.FullName as PTypeName, s.TypeID as KTypeID_,P.Standard PStandard  , ");
            strSql.Append(" P.Type  PType, s.FullName as KTypeName,  P.Unit1 as Unit, CASE WHEN Cast(  isnull(GS.Qty,'0') as int)=  ");
            strSql.Append(" isnull(GS.Qty,'0')  THEN Cast(Cast(isnull(GS.Qty,'0')  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(isnull(GS.Qty,'0')  ");
            // Price is Total divided by Qty, cast to int, and is '0' when Qty is 0. For example,
            // Qty 4 and Total 10 give 2.5, which the cast turns into 2.
            strSql.Append(" as decimal(18,2)) as varchar(20)) END as Qty ,  case when isnull(GS.Qty,'0')='0' then '0' else  Cast(isnull(GS.Total/GS.Qty,'0')  as int) end      ");
            strSql.Append("   as Price,     ");
            strSql.Append(" Cast(isnull(GS.Total,'0') as decimal(18,2)) Total   from (SELECT sum(Qty) Qty,SUM(Total) Total,ptypeid,stocks.Ktypeid FROM (SELECT SUM(Qty) AS Qty,SUM(total) AS Total, ");
            strSql.Append("   SUM(QtyOther) AS QtyOther,a.PTYPEID ptypeid,vchtype,ktypeid FROM    " + Where + "");
            // Ids are matched by prefix with LIKE, so an empty warehouse or product id matches all
            // rows.
            strSql.Append("     KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%'  ");
            strSql.Append("    GROUP BY a.PTYPEID,Vchtype,a.Ktypeid UNION All  ");
            strSql.Append("    SELECT SUM(QTY) as QTY,SUM(costtotal) as TOTAL,SUM(QtyOther) as QtyOther, ");
            strSql.Append("     a.PTYPEID as PtypeID,vchtype,a.ktypeid  FROM  " + Wheress + "   date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' ");
            strSql.Append("      AND PtypeId like '" + PTypeID_ + "%' AND pdetail = 0 AND draft = 2 GROUP BY a.PTYPEID,a.ktypeid,vchtype  ");
            strSql.Append("     UNION ALL SELECT SUM(qty) as QTY, ");
            strSql.Append("     SUM(CostTotal) AS TOTAL,SUM(QtyOther) as QtyOther,a.PTYPEID as PtypeID,vchtype,a.ktypeid ");
            strSql.Append("        FROM  " + Whereess + "    ");
            strSql.Append("      date <= Convert(varchar(10),GETDATE(),120) AND KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%' AND vchtype <> 38 AND pdetail =0 ");
            strSql.Append("      AND draft = 2 GROUP BY a.PTYPEID,vchtype,a.ktypeid  ");
            strSql.Append("      UNION ALL SELECT SUM(qty)as QTY,SUM(costtotal) as TOTAL, SUM(QtyOther) ");
            strSql.Append("       AS QtyOther,a.PTYPEID as PtypeID,vchtype,a.ktypeid  FROM   " + Wheressq + "    date<=Convert(varchar(10),GETDATE(),120) AND  ");
            strSql.Append("       KtypeID like '" + KTypeID_ + "%' AND PtypeId like '" + PTypeID_ + "%' AND  pdetail=0 AND  vchtype not in(175,187,38,19,178) AND draft = 2 GROUP BY  ");
            // Each product and warehouse pair from the sums is left-joined to ptype and stock for
            // its names, so a pair with no matching master row still appears with empty names.
            strSql.Append("       a.PTYPEID,vchtype,a.ktypeid )  as stocks GROUP BY PTYPEID,stocks.Ktypeid)gs  left join ptype p on p.typeid=gs.ptypeid  ");
            strSql.Append("       left join stock s on s.typeid=gs.ktypeid ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }


        #endregion
    }
}
