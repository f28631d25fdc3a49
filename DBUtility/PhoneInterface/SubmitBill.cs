/*
 * Runs the database side of checking, submitting and posting bills for the phone interface against
 * a named account set. Every method gets a helper for DbName from SQLDBManger.getDbHelper. It then
 * either runs SQL text with quotes doubled by SqlSafe, or a stored procedure with a SqlParameter
 * array. The Get*Daata methods report whether matching rows exist in stock-check tables.
 * IsSubmitBill picks a procedure by bill type and, for some editions, runs extra work after it.
 * The posting methods turn a bill number into a vchcode before posting. The class keeps no state
 * between calls.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using Model;
using System.Drawing;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 提交单据
    /// </summary>
    public class SubmitBill
    {
        
        /// <summary>
        /// 判断单据是否可以提交
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="stockid">库房ID</param>
        /// <returns></returns>
        public bool GetDaata(string DbName , string stockid)
        {

            // Counts CheckStockStatM rows, joined to Stock by KRec=Rec, whose AutoCheck and
            // CheckEnd are both '0' for the given Stock TypeID. A null stockid comes back null
            // from SqlSafe and concatenates as an empty literal.
            string sqlstr = "Select Count(*) From CheckStockStatM CM,Stock S  where CM.AutoCheck='0' AND CM.CheckEnd='0'And CM.KRec=S.Rec and S.TypeID='" + SqlSafe(stockid) + "';";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
            bool flag = false;
            // Count(*) yields a single row. The flag is true only for a count above zero, e.g. 2
            // gives true and 0 gives false.
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 判断分支机构配货单是否可以 提交
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="stockid">库房ID</param>
        /// <returns></returns>
        public bool fzGetDaata(string DbName, string stockid)
        {

            // Only the first returned PdDate row is inspected, whatever order the rows come back
            // in.
            string sqlstr = " select PdDate from StockPdState where KtypeId='" + SqlSafe(stockid) + "';";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
            bool flag = false;
            // True only when a row exists and its PdDate text is non-empty. A DBNull date converts
            // to "" and so counts as false, the same as no row.
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                flag = true;
            }
            return flag;
        }
     
        /// <summary>
        /// 进销存单据发送记账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public DataTable HHPosting(string DbName, string vchcode, string editionname)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // The bill number is resolved to a Vchcode through Belrator_Billindex, and only the
            // first matching row is used.
            dt1 = SQLDBManger.getDbHelper(DbName).Query("select Vchcode from  Belrator_Billindex  where BillNumberID='" + SqlSafe(vchcode) + "'").Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // If no row matched, this call is skipped and the fresh DataTable is returned with
                // no columns and no rows.
                dt = SQLDBManger.getDbHelper(DbName).sql_table_billposting("WTL_DlyAccount", dt1.Rows[0][0].ToString(), dt);
            }
            return dt;
        }

      
        /// <summary>
        /// 零售单据发送记账
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public DataTable Posting(string DbName, string vchcode)
        {
            
           
            DataTable dt = new DataTable();

            DataTable dt1 = new DataTable();
            // Retail bills are looked up in DlyNdx by Number instead of Belrator_Billindex. Only
            // the first match is posted.
            dt1 = SQLDBManger.getDbHelper(DbName).Query("select Vchcode from  DlyNdx  where Number='" + SqlSafe(vchcode) + "'").Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // Uses the same posting call and "WTL_DlyAccount" name as HHPosting; only the
                // lookup before it differs.
                dt = SQLDBManger.getDbHelper(DbName).sql_table_billposting("WTL_DlyAccount", dt1.Rows[0][0].ToString(), dt);
            }
            return dt;
        }
        /// <summary>
        /// 分场配发单发货单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BILLNUMBERID"></param>
        /// <returns></returns>
        public DataTable FZNETPosting(string DbName, string BILLNUMBERID)
        {
            DataTable dt = new DataTable();
            // The bill number is handed to the posting call directly, with no vchcode lookup
            // first.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_fznetbillposting("WTL_DlyAccount", BILLNUMBERID, dt);

             
               
            return dt;
        }

        /// <summary>
        /// 将配发单提交成发货单
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid,string etypeid, string EditionName,string BillNumberID)
        {
           
            bool flag = false;

            // Both branches call WLT_DistributionYS. An edition name containing "FZNet" sends only
            // @BillNumberID; any other edition sends branch, vchcode, operator and etypeid
            // instead. EditionName must not be null, or Contains throws.
            if (EditionName.Contains("FZNet"))
            {
                IDataParameter[] paramsDataParameters = new IDataParameter[]  
				{
	                   new SqlParameter("@BillNumberID", BillNumberID)
       			 
       			      } ;
                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("WLT_DistributionYS", paramsDataParameters))
                    return true;
                else
                    return false;
               

            }
            else
            {
                // @ConditionStr and @ErrorStr are always sent as empty strings.
                IDataParameter[] paramsDataParameters = new IDataParameter[]  
				{
	                   new SqlParameter("@Branchid",stypeid),
	                   new SqlParameter("@VchCode",oldvchcode),
	                   new SqlParameter("@ConditionStr",""),
	                   new SqlParameter("@Oprid",yanshouid ),
                       new SqlParameter("@ErrorStr",""),
                       new SqlParameter("@etypeid",etypeid),
                       null
       			          } ;
                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("WLT_DistributionYS", paramsDataParameters))
                    return true;
                else
                    return false;

            }
        }



        /// <summary>
        /// 预售单据的数据转存
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {
            IDataParameter[] paramsDataParameters = new IDataParameter[]  
				{
	                   new SqlParameter("@BillNumberID",BillNumberID)
			      } ;
            // The result is simply whether pr_belratorFZInsertDlyNdxExpand ran, with only the bill
            // number as input.
            if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("pr_belratorFZInsertDlyNdxExpand", paramsDataParameters))
                return true;
            else
                return false;
        }
        /// <summary>
        /// 判断货位检查单是否可以提交
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="stockid">库房ID</param>
        /// <returns></returns>
        public bool  GetCargoCheckDaata(string DbName, string stockid,string klocationid)
        {
           
            // Counts PYPKStartBillid rows with isKlocation='1' tied to the stock by KRec.
            // klocation is constrained only by its own TypeID, so a klocationid with no klocation
            // row makes the count 0 and the result false.
            string sqlstr = "Select Count(*) From PYPKStartBillid CM,Stock S ,dbo.klocation where CM.isKlocation='1'  And CM.KRec=S.Rec  and S.TypeID='" + SqlSafe(stockid) + "'  AND klocation.TypeID='"+SqlSafe(klocationid)+"';";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr).Tables[0];
            bool flag = false;
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0][0].ToString()) >0 )
                    flag = true;
            }
            return flag;
        }

       
        /// <summary>
        /// 判断此单是否可以提交
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool IsSubmitBill(string DbName, string BillNumberID,string Billtype,string EditionName,string BillImage)
        {
            // One parameter array is built here and reused by every branch. The check branch
            // replaces its single element.
            IDataParameter[] paramsDataParameters = new IDataParameter[]  
				{
	                   new SqlParameter("@BillNumberID",BillNumberID)
			      } ;
            // "StockCheck" skips the whole chain and goes to the final else. That branch runs the
            // same PR_BelratorStockCheck used for InstantStockCheck and CargoCheck.
            if (Billtype != "StockCheck")
            {
                if (Billtype == "CusStockQty")
                {
                    if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorBillIndexCus", paramsDataParameters))
                        return true;
                    else
                        return false;
                }
                else if (Billtype == "PickBill" || Billtype == "CompletionBill")
                {
                    // These two types report success without touching the database.
                    return true;
                }
                else if (Billtype == "SaleOrderCheck" || Billtype == "BuyOrderCheck" || Billtype == "SaleCheck" || Billtype == "RetailCheck" || Billtype == "SaleBackCheck" || Billtype == "BuyCheck" || Billtype == "BuyBackCheck" || Billtype == "SameMoveCheck" || Billtype == "DistinctMoveCheck" || Billtype == "DistinctPickCheck" || Billtype == "DistinctPickOrderCheck" || Billtype == "SendOrderCheck" || Billtype == "SamePickCheck")
                {
                    // PR_belratorBillCheck expects @BillID, so the value is the same and only the
                    // name changes.
                    paramsDataParameters[0] = new SqlParameter("@BillID", BillNumberID);
                    if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_belratorBillCheck", paramsDataParameters))
                        return true;
                    else
                        return false;
                }
                else if (Billtype == "InstantStockCheck" || Billtype == "CargoCheck")
                {
                    if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorStockCheck", paramsDataParameters))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Any Billtype not matched above runs PR_BelratorBillIndex. Edition work runs
                    // only after it succeeds. Failures in that work are swallowed, so the method
                    // still returns true.
                    if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorBillIndex", paramsDataParameters))
                    {
                        // The match is ordinal and case-sensitive, and "FZNet" also matches. An
                        // edition containing both "FZ" and "IxreDex" runs both blocks.
                        if (EditionName.Contains("FZ"))
                        {
                            // An exception from the virtual-goods step is caught and ignored, so
                            // it never changes the result.
                            try
                            {
                                //买进，买进过单，销售退回，销售，订单,买进退货,零售，零售退换货
                                if (Billtype == "Buy" || Billtype == "BuyBuyOrder" || Billtype == "SaleOrder" || Billtype == "BuyBack" || Billtype == "Sale" || Billtype == "SaleBack" || Billtype == "SaleBackChange" || Billtype == "Retail")
                                {
                                    // Runs only for the listed purchase, sale, order and retail
                                    // types, and takes no parameters.
                                    SQLDBManger.getDbHelper(DbName).sql_table_run("PR_Belrator_GoodsVirtual");


                                }
                            }
                            catch
                            {

                            }
                        }
                        if (EditionName.Contains("IxreDex"))
                        {
                            // These stay empty if the lookup throws or finds no row. The insert
                            // below then stores empty strings for them.
                            string BillTypeID = "";
                            string vchcode = "";
                            string Btype = "";
                            try
                            {
                                // TOP 1 with ORDER BY num DESC picks the index row with the
                                // highest num for this bill number.
                                string sql1 = "SELECT TOP 1 Vchcode,BillTypeID,BillType   FROM dbo.Belrator_Billindex WHERE BillNumberID='" + SqlSafe(BillNumberID) + "' ORDER BY num DESC";
                               
                                DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                                if (dt1.Rows.Count > 0)
                                {
                                    vchcode = dt1.Rows[0]["Vchcode"].ToString();
                                    BillTypeID = dt1.Rows[0]["BillTypeID"].ToString();
                                     Btype = dt1.Rows[0]["BillType"].ToString();


                                }
                            }
                            catch
                            { 
                            
                            
                            }

                            // The image step runs only when BillImage has content, which is
                            // expected to be Base64-encoded image bytes.
                            if (!string.IsNullOrEmpty(BillImage))
                            {
                                try
                                {
                                    // Invalid Base64 makes FromBase64String throw, and non-image
                                    // bytes make FromStream throw. Both land in the empty catch
                                    // below, so the bill still reports success.
                                    Bitmap res = (Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(BillImage)));
                                    string path = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\paizhao";
                                    if (!Directory.Exists(path))
                                    {
                                        Directory.CreateDirectory(path);
                                    }
                                    // The name is the local time as yyyyMMddHHmmss digits plus
                                    // ".jpg". Two images saved in the same second therefore get
                                    // the same name.
                                    string fileName = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(":", "").Replace(" ", "") + ".jpg";
                                    string path1 = System.Web.HttpRuntime.AppDomainAppPath + "UserData//paizhao//" + fileName;
                                    string path2 = "UserData/paizhao/" + fileName;

                                    // Saving through HttpContext.Current.Server.MapPath needs a
                                    // current HTTP request. The file is then read back from path1,
                                    // built on AppDomainAppPath.
                                    res.Save(HttpContext.Current.Server.MapPath(path2));
                                    res.Dispose();
                                    FileStream fs = new FileStream(path1, FileMode.Open);
                                    byte[] tupian = new byte[fs.Length];
                                    fs.Read(tupian, 0, tupian.Length);
                                    fs.Close();

                                    // The stored bytes are the compressed file contents, not the
                                    // raw JPEG read above.
                                    byte[] imagebyte = CompressHelper.CompressBytes(tupian);

                                    // vchcode goes to MoudleNo, BillTypeID to MoudleType and the
                                    // bytes to @image. Name is BillType plus the database server's
                                    // own timestamp digits, so it can differ from the file name
                                    // used on disk.
                                    string sql2 = string.Format(@"   INSERT INTO Xw_Accessory(guid, MoudleNo,MoudleType,Accessory,Name,Comment,CreateDate,LastModifyDate)   
				                                    values(  NEWID(),'{0}','{1}',@image,  '{2}' +  REPLACE(REPLACE(REPLACE(Convert(varchar(100),Getdate(),120),'-',''),':',''),' ','')+'.jpg','',Getdate(),Getdate())
				                                     ", SqlSafe(vchcode), SqlSafe(BillTypeID), SqlSafe(Btype));
                                    // The SQL text and the compressed bytes are both handed to
                                    // Writre to run the insert.
                                    SQLDBManger.getDbHelper(DbName).Writre(sql2, imagebyte);
                                }
                                catch
                                { 
                                  
                                
                                
                                }
                            }
                        }

                        return true;
                    }
                        
                    else
                        return false;
                }
            
            }
            else
            {
                if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorStockCheck", paramsDataParameters))
                    return true;
                else
                    return false;
            }
        }
       
       
        /// <summary>
        /// 离线需要审核的单据记录到审核记录表
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType,string showReasonMx)
        {
            string strSql = "";
            IDataParameter[] paramsDataParameters = new IDataParameter[]  
				{
	                   new SqlParameter("@OperatorETypeID",OperatorETypeID),
                        new SqlParameter("@BillIndexType",BillIndexType)
			      } ;

            // "0" selects OrderIndex, and any other value, including null, selects BillIndex.
            if (BillIndexType == "0")
            {
                 strSql = " select MAX(BillNumberId) from OrderIndex ";
            }
            else
            {
                strSql = " select MAX(BillNumberId) from BillIndex ";
            }

            // The bill checked is whichever has the highest BillNumberId in that table, not one
            // passed in. On an empty table MAX gives NULL, which ToString turns into "".
            string BillNumberID = SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0].Rows[0][0].ToString();
            IDataParameter[] paramsDataParameters1 = new IDataParameter[]  
				{
	                   new SqlParameter("@BillNumberID",BillNumberID),
                       new SqlParameter("@operatorid",OperatorETypeID),
                       new SqlParameter("@billindextype",BillIndexType),
                       new SqlParameter("@showReasonMx",showReasonMx)

			      } ;
            DataTable dt = new DataTable();
            // The reason-check procedure returns a table whose first row carries passflag.
            dt = SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorBillAudtingCheckReason", paramsDataParameters1,dt);
            if (dt.Rows.Count > 0)
            {
                // passflag is compared as the text "True". Any other value, DBNull included,
                // records the bill through PR_BelratorAddDataToAuditingBill with the operator and
                // index type, and returns that call's outcome.
                if (dt.Rows[0]["passflag"].ToString() != "True")
                {
                    if (SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorAddDataToAuditingBill", paramsDataParameters))
                        return true;
                    else
                        return false;
                }
                else
                {
                    // A passing check records nothing and returns false.
                    return false;
                }
            }
            else
            {
                // An empty result records nothing and returns true.
                return true;
            }
        }
   
       

        /// <summary>
        ///根据billnumberid 获得vchCode
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
          public string GerVchcodeById(string DbName, string billnumberid)
		{
            string Vchcode=string.Empty;
            // Only rows with state 3 are matched. The extra 0 argument selects a different Query
            // overload.
            string sqlstr = "select vchcode from Belrator_BillIndex where billnumberid='"+SqlSafe(billnumberid)+"' and (state=3  )";
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sqlstr,0).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // With no match the result stays string.Empty.
                Vchcode = dt.Rows[0]["vchcode"].ToString();
            }
            return Vchcode;
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubles each single quote, e.g. a'b becomes a''b. Null is returned as null, which
            // string concatenation then renders as empty.
            return value == null ? null : value.Replace("'", "''");
        }

    }

}
