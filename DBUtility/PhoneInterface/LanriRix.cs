/*
 * Serves a phone client with stock, product and order data from one ERP database, chosen per call
 * by DbName through SQLDBManger.getDbHelper. Most queries are built by string concatenation, and
 * every quoted value first passes through EscapeSql. GetStockDetailReport runs two queries in
 * turn: movement lines for a period, then one opening-stock figure that is stamped onto every
 * line. UpdatePtype rewrites a product and its units, barcodes and prices in ordered batches, then
 * stores its first image on disk and in two tables. Three boolean checks count rows per voucher,
 * and two sales summaries pass fixed parameter sets to stored procedures.
 */
using System;
using System.Data;
using System.Reflection;
using DBUtility;
using DBUtility.DBManager;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 接口2
    ///  版本101
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per purchase, sale or other movement line in the period, with received
        /// and issued quantities in separate columns. A BeforeData column holds the stock level
        /// before BeginDate, computed by a second query.
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strOrderby = "";

            // Each ID filter is used as a LIKE prefix, so an empty value becomes '%' and matches
            // every non-null ID. EscapeSql doubles quotes, so O'Neil becomes O''Neil. A null
            // argument stays null and concatenates as nothing, which behaves like an empty filter.
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            PTypeID_ = EscapeSql(PTypeID_);
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            KTypeID_ = EscapeSql(KTypeID_);

            // SortID picks the ORDER BY clause. "1" and "2" sort by received quantity descending
            // or ascending, and "5" and "6" sort by cost price. Any other value, or null, adds no
            // ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrderby = " order by rqty  desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrderby = " order by rqty  asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrderby = " order by CostPrice  desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrderby = " order by CostPrice  asc  ";
                }
            }

            strSql.Append(" SELECT a.vchcode AS BillNumberId,CONVERT(varchar(10),a.date,121) AS BillDate, ");
            strSql.Append(" a.[vchtype] AS billtype,vc.vname AS BillName, ");
            // The sign of qty decides the column. A line with qty 5 gives rqty 5 and cqty 0, and
            // one with -3 gives rqty 0 and cqty 3. Whole values are cast to float so that 5.00
            // comes back as 5.
            strSql.Append(" ABS((case when isnull(a.qty, 0) > 0 then  ");
            strSql.Append(" CASE WHEN CAST(a.qty AS INT)=a.qty THEN CAST(a.qty AS FLOAT) ELSE a.qty end ");
            strSql.Append(" else 0 end)) AS rqty, ");
            strSql.Append(" ABS((case when isnull(a.[qty], 0) < 0 then  ");
            strSql.Append(" CASE WHEN CAST(a.qty AS INT)=a.qty THEN CAST(a.qty AS FLOAT) ELSE a.qty end ");
            strSql.Append(" else 0 end)) AS cqty, ");
            strSql.Append(" isnull(a.[costprice], 0) AS CostPrice, ");
            strSql.Append(" isnull(b.[number], '') AS BillCode, ");
            strSql.Append(" isnull(b.[summary], '') AS comment,\t ");
            strSql.Append(" a.ptypeid,  ");
            strSql.Append(" p.puserCode, ");
            strSql.Append(" p.pfullname,p.Standard PStandard,p.Type PType, ");
            strSql.Append(" '' AS stypeid, ");
            strSql.Append(" '' AS susercode, ");
            strSql.Append(" '' AS sfullname ");
            strSql.Append(" From ( ");
            strSql.Append(" select * from ( ");
            // The three inner selects list the same columns in the same order because UNION ALL
            // pairs columns by position. A column added to one select must be added to all three.
            strSql.Append(" Select ds.[ptypeid], [vchcode], [vchtype], [date], [redword], CAST(qty AS decimal(18,2)) AS qty,SideQty, [costtotal], [costprice],[CopySdlyorder] ");
            strSql.Append(" From DlyBuy ds  Where   ");
            strSql.Append(" [Date] BETWEEN '" + BeginDate + "' AND '" + EndDate + "' ");
            strSql.Append(" and [pdetail]<>2 ");
            strSql.Append(" and ds.Ptypeid like '" + PTypeID_ + "%' and ds.Btypeid like '" + BTypeID_ + "%' ");
            strSql.Append(" and Etypeid like '" + ETypeID_ + "%' and ds.Ktypeid like '" + KTypeID_ + "%') TempbuySale ");
            strSql.Append(" Union All ");
            strSql.Append(" select * from ( ");
            strSql.Append(" Select ds.[ptypeid], [vchcode], [vchtype], [date], [redword], CAST(qty AS decimal(18,2)) AS qty, SideQty,[costtotal], [costprice],[CopySdlyorder] ");
            strSql.Append(" From  DlySale ds Where   ");
            strSql.Append(" [Date] BETWEEN '" + BeginDate + "' AND '" + EndDate + "'  ");
            strSql.Append(" and [pdetail]<> 2 ");
            strSql.Append(" and ds.Ptypeid like '" + PTypeID_ + "%' and ds.Btypeid like '" + BTypeID_ + "%' ");
            strSql.Append(" and Etypeid like '" + ETypeID_ + "%' and ds.Ktypeid like '" + KTypeID_ + "%') TempDlySale union all  select * from (  Select ds.[ptypeid], [vchcode], [vchtype], [date], [redword], CAST(qty AS decimal(18,2)) AS qty, SideQty,[costtotal], [costprice],[CopySdlyorder]  ");
            strSql.Append("  From  DlyOther ds Where    [Date] BETWEEN '" + BeginDate + "' AND '" + EndDate + "'   and [pdetail]<> 2  ");
            strSql.Append(" and ds.Ptypeid like '" + PTypeID_ + "%' and ds.Btypeid like '" + BTypeID_ + "%'  and Etypeid like '" + ETypeID_ + "%' and ds.Ktypeid like '" + KTypeID_ + "%') ");
            strSql.Append(" TempDlyout ");
            strSql.Append(" )a,\t ");
            // Comma joins act as inner joins, so a line with no matching DlyNdx, ptype or Vchtype
            // row drops out. Only rows with redword 'F', RedOld 'F' and Ptypetype 0 are kept. The
            // header date is filtered again with the same range as the lines.
            strSql.Append(" DlyNdx b,ptype p,Vchtype vc Where a.[vchcode]=b.[vchcode]  ");
            strSql.Append(" AND a.redword='F' and  b.RedOld='F'   AND p.ptypeid=a.PtypeId AND vc.vchtype=a.[vchtype] AND p.Ptypetype=0  ");
            strSql.Append(" and b.[Date] BETWEEN '" + BeginDate + "' AND '" + EndDate + "' ");
            // The opening-stock query below excludes the same four voucher types, so both figures
            // count the same kinds of document.
            strSql.Append(" and b.Vchtype not in('73','89','100','101') ");
            strSql.Append("  " + strOrderby);
            // sql_table fills dt, and its columns come from the select list above. The column
            // aliases are therefore the names callers read.
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);


            // Added after the fill, so the column exists even when the report has no rows. Its
            // values are set only at the end, once the opening figure is known.
            if (!dt.Columns.Contains("BeforeData")) //如果Columns 不包含列BeforeData，则添加  
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            //【期初库存】
            strSql.Length = 0;
            strSql.Append(" ");
            // Opening stock is initial stock plus received minus issued before BeginDate. For
            // example, an initial 10, received 4 and issued 6 give 8. The initial quantity is
            // looked up by exact PtypeId and KtypeId, and this sum reads only DlyBuy and DlySale.
            strSql.Append(" select (ini.aty+c.rqty-c.cqty) as beforedata from  ");
            strSql.Append(" (SELECT a.qty as aty FROM  dbo.IniGoodsStocks a WHERE a.PtypeId='" + PTypeID_ + "' AND a.KtypeId='" + KTypeID_ + "')ini, ");
            strSql.Append(" (select SUM(g.rqty) as rqty,SUM(g.cqty) as cqty from ( ");
            strSql.Append(" SELECT  a.PtypeId,a.Vchcode,a.redword, ");
            strSql.Append(" ABS((case when isnull(a.qty, 0) > 0 then  ");
            strSql.Append(" CASE WHEN CAST(a.qty AS INT)=a.qty THEN CAST(a.qty AS FLOAT) ELSE a.qty end ");
            strSql.Append(" else 0 end)) AS rqty, ");
            strSql.Append(" ABS((case when isnull(a.[qty], 0) < 0 then ");
            strSql.Append(" CASE WHEN CAST(a.qty AS INT)=a.qty THEN CAST(a.qty AS FLOAT) ELSE a.qty end ");
            strSql.Append(" else 0 end)) AS cqty ");
            strSql.Append(" From ( ");
            strSql.Append(" select * from ( ");
            strSql.Append(" Select ds.[ptypeid], [vchcode], [vchtype], [redword], CAST(qty AS decimal(18,2)) AS qty,SideQty ");
            strSql.Append(" From DlyBuy ds  Where  ");
            strSql.Append(" [Date] <'" + BeginDate + "' ");
            strSql.Append(" and [pdetail]<>2 ");
            strSql.Append(" and ds.Ptypeid like '" + PTypeID_ + "%' and ds.Btypeid like '" + BTypeID_ + "%' ");
            strSql.Append(" and Etypeid like '" + ETypeID_ + "%' and ds.Ktypeid like '" + KTypeID_ + "%') TempbuySale ");
            strSql.Append(" Union All ");
            strSql.Append(" select * from ( ");
            strSql.Append(" Select ds.[ptypeid], [vchcode], [vchtype],  [redword], CAST(qty AS decimal(18,2))  AS qty, SideQty ");
            strSql.Append(" From  DlySale ds Where   ");
            strSql.Append(" [Date] < '" + BeginDate + "' ");
            strSql.Append(" and [pdetail]<> 2 ");
            strSql.Append(" and ds.Ptypeid like '" + PTypeID_ + "%' and ds.Btypeid like '" + BTypeID_ + "%' ");
            strSql.Append(" and Etypeid like '" + ETypeID_ + "%' and ds.Ktypeid like '" + KTypeID_ + "%') TempDlySale ");
            strSql.Append(" )a, ");
            strSql.Append(" DlyNdx b,ptype p,Vchtype vc Where a.[vchcode]=b.[vchcode]  ");
            strSql.Append(" AND a.redword='F'  and b.RedOld='F'  AND p.ptypeid=a.PtypeId AND vc.vchtype=a.[vchtype] AND p.Ptypetype=0  ");
            strSql.Append(" and b.[Date] <'" + BeginDate + "' ");
            strSql.Append(" and b.Vchtype not in('73','89','100','101') ");
            // ini and c are cross-joined. With no IniGoodsStocks row the query returns no rows.
            // With no earlier movements the sums are NULL, which makes the whole expression NULL.
            strSql.Append(" )g)c ");
            decimal decBefore;
            decBefore = 0;
            DataTable dtBefore = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            // Both empty outcomes end here. Either no row comes back, or a NULL is read back as an
            // empty string, and in both cases decBefore stays 0.
            if (dtBefore.Rows.Count > 0)
            {
                if (dtBefore.Rows[0][0].ToString() != "")
                {
                    decBefore = decimal.Parse(dtBefore.Rows[0][0].ToString());
                }
            }
            // The opening figure is one value for the whole filter, so every row gets the same
            // number.
            foreach (DataRow row in dt.Rows)
            {
                row["BeforeData"] = decBefore;
            }
            return dt;
        }

        /// <summary>
        /// Reads a JSON UpdateP and applies it in up to four ExecuteSql calls, in fixed order: the
        /// ptype update, the base-unit batch, the unit 2 batch, then the unit 3 batch. The image is
        /// stored afterwards. The outer catch discards any exception, so each path reaches the
        /// "SUC" return, and statements sent before a failure stay applied.
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            try
            {
                // Malformed JSON throws here, before any SQL is sent.
                Model.JsonClass.UpdateP up = (Model.JsonClass.UpdateP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdateP));
                string Strsql = "";

                Strsql = " UPDATE  ptype SET  pFullName='" + EscapeSql(up.FullName) + "',pnamepy='" + EscapeSql(up.NamePy) + "', pUserCode='" + EscapeSql(up.UserCode) + "', Standard='" + EscapeSql(up.Standard) + "',type='" + EscapeSql(up.Type) + "',Area='" + EscapeSql(up.Area) + "',pcomment='" + EscapeSql(up.Comment) + "' WHERE ptypeid='" + EscapeSql(up.PtypeID) + "' ";


                SQLDBManger.getDbHelper(DbName).ExecuteSql(Strsql);
                // Units, barcodes and prices are deleted before they are re-inserted, so units
                // missing from the JSON are gone after the call. This batch starts non-empty, so
                // it runs even when Unit1 is empty and only the deletes execute.
                Strsql = " DELETE xw_PtypeUnit WHERE Ptypeid = '" + EscapeSql(up.PtypeID) + "' DELETE xw_PtypeBarCode WHERE Ptypeid = '" + EscapeSql(up.PtypeID) + "' DELETE xw_P_PtypePrice WHERE Ptypeid = '" + EscapeSql(up.PtypeID) + "' ";

                // The base unit gets UnitID 0, Ordid 0, rate 1 and IsBase 1. Each non-empty price
                // becomes one row with PRTypeId 0001 to 0004, in the order retail, SalePrice1,
                // SalePrice2, SalePrice3. Prices are stored as the quoted text given.
                if (up.Unit1 != "")
                {
                    if (up.Barcode.ToString().Trim() != "")
                    {
                        Strsql = Strsql + "     insert into xw_PtypeBarCode(PTypeId,UnitID,BarCode,Ordid,keyid) values('" + EscapeSql(up.PtypeID) + "','0','" + EscapeSql(up.Barcode) + "','0',NEWID()) ";
                    }
                    Strsql = Strsql + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '" + EscapeSql(up.Unit1) + "', 1, 1, '', '0',NEWID()) ";
                    if (up.RetailPrice != "")
                    {

                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '0', '0001', '" + EscapeSql(up.RetailPrice) + "',NEWID()) ";

                    }
                    if (up.SalePrice1 != "")
                    {

                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '0', '0002', '" + EscapeSql(up.SalePrice1) + "',NEWID()) ";

                    }
                    if (up.SalePrice2 != "")
                    {

                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '0', '0003', '" + EscapeSql(up.SalePrice2) + "',NEWID()) ";

                    }
                    if (up.SalePrice3 != "")
                    {

                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '0', '0004', '" + EscapeSql(up.SalePrice3) + "',NEWID()) ";
                    }

                }

                if (Strsql.ToString() != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(Strsql);
                }

                // Strsql is reset so that this batch holds only unit 2 statements.
                Strsql = "";
                if (up.Unit2 != "")
                {
                    // Unit 2 uses UnitID 1 and Ordid 1 with IsBase 0. Its prices are the base
                    // prices times UnitRate2, so a retail price of 2.5 at rate 12 gives 30. The
                    // product is written unquoted from double.ToString, which follows the current
                    // culture.
                    Strsql = Strsql + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '" + EscapeSql(up.Unit2) + "', '" + EscapeSql(up.UnitRate2) + "', 0, '', '1',NEWID()) ";
                    if (up.RetailPrice != "")
                    {
                        // double.Parse throws on an empty or non-numeric rate or price. Control
                        // then goes to the outer catch, so the unit 2 batch, unit 3 and the image
                        // are all skipped.
                        double RetailPrice2 = double.Parse(up.RetailPrice.ToString()) * double.Parse(up.UnitRate2);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '1', '0001', " + RetailPrice2.ToString() + ",NEWID()) ";

                    }
                    if (up.SalePrice1 != "")
                    {
                        double SalePrice2 = double.Parse(up.SalePrice1.ToString()) * double.Parse(up.UnitRate2);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '1', '0002', " + SalePrice2.ToString() + ",NEWID()) ";

                    }
                    if (up.SalePrice2 != "")
                    {
                        double SalePrice22 = double.Parse(up.SalePrice2.ToString()) * double.Parse(up.UnitRate2);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '1', '0003', " + SalePrice22.ToString() + ",NEWID()) ";

                    }
                    if (up.SalePrice3 != "")
                    {
                        double SalePrice23 = double.Parse(up.SalePrice3.ToString()) * double.Parse(up.UnitRate2);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '1', '0004', " + SalePrice23.ToString() + ",NEWID()) ";
                    }
                }

                // When Unit2 is empty nothing runs here, and only the base-unit rows remain.
                if (Strsql.ToString() != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(Strsql);
                }

                Strsql = "";
                // Unit 3 follows the unit 2 pattern with UnitID 2, Ordid 2 and UnitRate3.
                if (up.Unit3 != "")
                {
                    Strsql = Strsql + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '" + EscapeSql(up.Unit3) + "', '" + EscapeSql(up.UnitRate3) + "', 0, '', '2',NEWID()) ";
                    if (up.RetailPrice != "")
                    {
                        double RetailPrice3 = double.Parse(up.RetailPrice.ToString()) * double.Parse(up.UnitRate3);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '2', '0001', " + RetailPrice3.ToString() + ",NEWID()) ";
                    }
                    if (up.SalePrice1 != "")
                    {
                        double SalePrice31 = double.Parse(up.SalePrice1.ToString()) * double.Parse(up.UnitRate3);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '2', '0002', " + SalePrice31.ToString() + ",NEWID()) ";
                    }
                    if (up.SalePrice2 != "")
                    {
                        double SalePrice32 = double.Parse(up.SalePrice2.ToString()) * double.Parse(up.UnitRate3);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '2', '0003', " + SalePrice32.ToString() + ",NEWID()) ";
                    }
                    if (up.SalePrice3 != "")
                    {
                        double SalePrice33 = double.Parse(up.SalePrice3.ToString()) * double.Parse(up.UnitRate3);
                        Strsql = Strsql + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + EscapeSql(up.PtypeID) + "', '2', '0004', " + SalePrice33.ToString() + ",NEWID()) ";
                    }
                }
                // Strsql was reset before unit 3, so the punitname refresh through dbo.f_GetURate
                // is appended only when Unit3 is given. It then runs in the same batch, after the
                // unit 3 inserts.
                if (Strsql != "")
                {
                    //--更新单位字符串
                    Strsql = Strsql + "  UPDATE ptype SET punitname = dbo.f_GetURate('" + EscapeSql(up.PtypeID) + "',0) WHERE ptypeId = '" + EscapeSql(up.PtypeID) + "' ;";
                }
                if (Strsql != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(Strsql);
                }

                // Image work has its own try, so a bad or missing image leaves the product update
                // in place. An empty ImageList yields a table with no rows, and the Rows[0] access
                // throws into the catch below.
                DataTable dt = new DataTable();
                try
                {
                    dt = ToDataTable(up.ImageList);//将List集合转成DataTable
                    // Only the first entry of ImageList is processed.
                    for (int i = 0; i < 1; i++)
                    {
                        // Image holds base64 text. The decoded bytes are loaded as a bitmap and
                        // written to disk first. The file is then read back, so the database
                        // receives the bytes of the saved file.
                        if (!String.IsNullOrEmpty(dt.Rows[i]["Image"].ToString().Trim()))
                        {
                            //将64进制转成图片
                            System.Drawing.Bitmap map = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(dt.Rows[i]["Image"].ToString().Trim())));
                            // The folder is created when missing, because Save needs an existing
                            // directory.
                            String pth = HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                            if (!System.IO.Directory.Exists(pth))
                            {
                                System.IO.Directory.CreateDirectory(pth);
                            }
                            // The file name is FullName followed by UserCode, with separators and
                            // invalid characters removed. For example, "Tea/Cup" and "A01" give
                            // TeaCupA01.jpg. Saving the same product again overwrites that file.
                            String imageFileName = StripFileNameChars(up.FullName) + StripFileNameChars(up.UserCode) + ".jpg";
                            String filepath = HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imageFileName;//--保存在服务器上的路径
                            String pathImge = "UserData/ptype/" + imageFileName;
                            // Save goes through Server.MapPath of the relative path, while the
                            // read below opens filepath built from AppDomainAppPath. Both must
                            // resolve to the same file for the read to succeed.
                            map.Save(HttpContext.Current.Server.MapPath(pathImge));
                            map.Dispose();

                            //保存图片的流
                            System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open);
                            // The buffer is sized to the file length and then replaced by the
                            // array that ReadBytes returns.
                            byte[] ImageByte = new byte[fs.Length];
                            ImageByte = new System.IO.BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            fs.Close();

                            #region 保存图片流到数据库
                            // Each table write has its own empty catch, so a failure in
                            // Belrator_PtypeImage does not stop the PTypeGraph write.
                            try
                            {
                                string strUpdate = "select * from Belrator_PtypeImage where ptypeid_='" + EscapeSql(up.PtypeID) + "'";
                                // An existing row for the product is updated; otherwise a row is
                                // inserted with the ptype ID, the entry's NubCount, the bytes and
                                // the current time as text. The insert names no columns, so it
                                // depends on the table's column order.
                                if (SQLDBManger.getDbHelper(DbName).Query(strUpdate).Tables[0].Rows.Count > 0)
                                {
                                    strUpdate = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + EscapeSql(up.PtypeID) + "' ";
                                }
                                else
                                {
                                    strUpdate = String.Format(@"insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')",
                                         EscapeSql(up.PtypeID), EscapeSql(dt.Rows[i]["NubCount"].ToString()), System.DateTime.Now.ToString());
                                }
                                // The statement refers to @image, and the bytes are handed to
                                // Writre together with it.
                                SQLDBManger.getDbHelper(DbName).Writre(strUpdate, ImageByte);
                            }
                            catch { }
                            try
                            {
                                // PTypeGraph follows the same update-or-insert pattern, keyed by
                                // Ptypeid and setting Graph.
                                string strUpdate = "select * from PTypeGraph where Ptypeid='" + EscapeSql(up.PtypeID) + "'";
                                if (SQLDBManger.getDbHelper(DbName).Query(strUpdate).Tables[0].Rows.Count > 0)
                                {
                                    strUpdate = "  update  PTypeGraph set Graph=@image where Ptypeid='" + EscapeSql(up.PtypeID) + "' ";
                                }
                                else
                                {
                                    strUpdate = String.Format(@"insert into  PTypeGraph(Ptypeid,Graph) values('{0}', @image )", EscapeSql(up.PtypeID));
                                }
                                SQLDBManger.getDbHelper(DbName).Writre(strUpdate, ImageByte);
                            }
                            catch { }
                            #endregion
                        }
                    }
                }
                catch (Exception ex)
                {
                    String Str = ex.Message;
                }
            }
            catch
            {

            }
            return "SUC";
        }

        /// <summary>
        /// Builds columns from the public properties of the first element, each with its property
        /// type. Every element then becomes one row, with values read by reflection in the same
        /// property order. An empty list gives a table with no columns and no rows.
        /// </summary>
        public static DataTable ToDataTable(IList list)
        {
            DataTable result = new DataTable();
            if (list.Count > 0)
            {
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    result.Columns.Add(pi.Name, pi.PropertyType);
                }

                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in propertys)
                    {
                        object obj = pi.GetValue(list[i], null);

                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    // With fAcceptChanges true the row is added in Unchanged state. Because the
                    // table has no primary key, each call appends a new row.
                    result.LoadDataRow(array, true);

                }
            }
            return result;
        }

        /// <summary>
        /// 判断订单是否强制完成过
        /// </summary>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            // For bill types 7 and 8, counts the voucher's dlyndxOrder rows that are marked
            // complete in any of four ways. These are a comment containing the forced-completion
            // text, orderover '1', or userover '7' or '8'. Any count above 0 returns true.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSql.Append(" SELECT  count(*) count   FROM dlyndxOrder WHERE ( ( comment like '%强制完成%') or (orderover='1')  or (userover='7')  or (userover='8')) and vchcode='" + EscapeSql(vchcode) + "' ");
            }
            bool bl = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                bl = true;
            }
            return bl;

        }

        /// <summary>
        /// 判断订单是否已使用
        /// </summary>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            // Sums toqty in BakDlyOrder for the voucher and casts it to a whole number, and the
            // result is true only when that number is above 0. With no rows SUM gives NULL, which
            // reads back as an empty string, fails TryParse and yields false.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSql.Append(" SELECT  CAST(SUM(toqty) AS DECIMAL(10,0)) AS ToQty FROM BakDlyOrder WHERE  vchcode='" + EscapeSql(vchcode) + "' ");
            }
            bool bl = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            int usedQty;
            if (dt.Rows.Count > 0 && int.TryParse(dt.Rows[0][0].ToString(), out usedQty) && usedQty > 0)
            {
                bl = true;
            }
            return bl;

        }

        /// <summary>
        /// 用于判断单据是否为草稿单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            // Bill types 7 and 8 count any dlyndxorder row for the voucher. Other types count only
            // dlyndx rows with draft '1`. Any count above 0 returns true.
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "7" || billtypeid == "8")
            {
                strSql.Append("select count(*) count from dlyndxorder ");
                strSql.Append(" where vchcode='" + EscapeSql(vchcode) + "'   ");
            }
            else
            {
                strSql.Append("select count(*) count from dlyndx");
                strSql.Append(" where vchcode='" + EscapeSql(vchcode) + "' and draft='1' ");
            }
            bool bl = false;
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0 && int.Parse(dt.Rows[0][0].ToString()) > 0)
            {
                bl = true;
            }
            return bl;
        }

        #region  经营数据相关接口代码

        /// <summary>
        /// 月销售额销售量
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Sends a fixed parameter set to the stored procedure pr_MonthSaleInfo: five VCHTYPE
            // values, INCLTAX 0 and empty ID filters. Cmode and Operatorid come from the caller.
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<String, Object> sqlParameter = new Dictionary<String, Object>();
            String btime = "";
            // BEGINDATE and ENDDATE both get the current month as yyyy-MM text, taken from the
            // server clock.
            btime = DateTime.Now.ToString("yyyy-MM");
            sqlParameter["CMODE"] = Cmode;
            sqlParameter["VCHTYPE1"] = "11";
            sqlParameter["VCHTYPE2"] = "45";
            sqlParameter["VCHTYPE3"] = "142";
            sqlParameter["VCHTYPE4"] = "89";
            sqlParameter["VCHTYPE5"] = "26";
            sqlParameter["INCLTAX"] = "0";
            sqlParameter["BEGINDATE"] = btime;
            sqlParameter["ENDDATE"] = btime;
            sqlParameter["PTYPEID"] = "";
            sqlParameter["BTYPEID"] = "";
            sqlParameter["ETYPEID"] = "";
            sqlParameter["KTYPEID"] = "";
            sqlParameter["RTYPEID"] = "";
            sqlParameter["DTYPEID"] = "";
            sqlParameter["OPERATOR"] = Operatorid;
            // Copy returns a new table with the same columns and rows, and that copy is what
            // callers receive.
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_MonthSaleInfo", dt, sqlParameter).Copy();
            return dt;
        }

        /// <summary>
        /// 今日销售
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Uses the same parameter set as the month query, sent to pr_TodaySaleInfo. Both dates
            // carry today's yyyy-MM-dd text.
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            Dictionary<String, Object> sqlParameter = new Dictionary<String, Object>();
            String btime = "";
            btime = DateTime.Now.ToString("yyyy-MM-dd");
            sqlParameter["CMODE"] = Cmode;
            sqlParameter["VCHTYPE1"] = "11";
            sqlParameter["VCHTYPE2"] = "45";
            sqlParameter["VCHTYPE3"] = "142";
            sqlParameter["VCHTYPE4"] = "89";
            sqlParameter["VCHTYPE5"] = "26";
            sqlParameter["INCLTAX"] = "0";
            sqlParameter["BEGINDATE"] = btime;
            sqlParameter["ENDDATE"] = btime;
            sqlParameter["PTYPEID"] = "";
            sqlParameter["BTYPEID"] = "";
            sqlParameter["ETYPEID"] = "";
            sqlParameter["KTYPEID"] = "";
            sqlParameter["RTYPEID"] = "";
            sqlParameter["DTYPEID"] = "";
            sqlParameter["OPERATOR"] = Operatorid;
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_TodaySaleInfo", dt, sqlParameter).Copy();
            return dt;
        }
        #endregion

        /// <summary>
        /// Doubles every single quote, so it's becomes it''s, which SQL Server reads back as it's
        /// inside a quoted literal. A null input is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps, in order, each character that is not a slash, not a backslash and not in
        /// Path.GetInvalidFileNameChars. Slash and backslash are removed on every platform,
        /// whatever that set contains there.
        /// </summary>
        private static string StripFileNameChars(string value)
        {
            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c != '/' && c != '\\' && Array.IndexOf(invalid, c) < 0)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
