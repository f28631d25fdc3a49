/*
 * Implements a set of phone-interface operations for LanriRix against the database named by
 * DbName. It creates product records with their units, barcodes, per-unit prices and images, and
 * creates customer records with follow-up calls. It also runs read-only reports: an account
 * balance tree, one-period totals, stock lots and serial-number lookups. Each call gets its helper
 * from SQLDBManger.getDbHelper(DbName) and builds SQL as text, quoting strings through SqlText and
 * base-unit prices through SqlNumber. The two insert methods read their outcome from a stored
 * procedure's first result row: column 0 holds the new id and column 1 a status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using System.Web;
using System.IO;
using System.Drawing;
using System.Globalization;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null stays null, and string concatenation then renders it as empty
        /// text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the trimmed text as a double under the invariant culture and writes it back with
        /// the round-trip "R" format, so the SQL always gets a '.' decimal point, e.g. " 12.50 "
        /// becomes "12.5". Non-numeric or empty text throws FormatException, which is why callers
        /// test for "" before calling.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return double.Parse(value.Trim(), CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Deserializes BelratorValue into InsertP, creates the product through p_hh_BasicInsertP,
        /// sets its sort position, then replaces its unit, barcode and price rows and stores any
        /// images. It returns the new id when the procedure reports status "0" and "-1" otherwise.
        /// Unit and image writes run as separate statements, so a failure part way leaves the
        /// earlier batches committed.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {

            Dictionary<string, object> Ans1 = new Dictionary<string, object>();
            DataTable ds = new DataTable();
            InsertP DataPtype = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            Dictionary<string, object> Ans = new Dictionary<string, object>();
            string CostMode = "";
            // The sysdata lookup must return at least one row, or Rows[0] throws. Stored values -1
            // and 0 both map to "0", and 1 to 3 pass through unchanged. Any other value leaves
            // CostMode as "".
            string strSQL11 = " select SubValue from sysdata where SubComment='是否采用统一成本核算法'";
            DataTable findum2 = SQLDBManger.getDbHelper(DbName).Query(strSQL11).Tables[0];
            if (findum2.Rows[0][0].ToString() == "-1" || findum2.Rows[0][0].ToString() == "0")
            {
                CostMode = "0";
            }
            if (findum2.Rows[0][0].ToString() == "1")
            {
                CostMode = "1";
            }
            if (findum2.Rows[0][0].ToString() == "2")
            {
                CostMode = "2";
            }
            if (findum2.Rows[0][0].ToString() == "3")
            {
                CostMode = "3";
            }
            // These keys become the parameters of p_hh_BasicInsertP. Name is FullName cut to its
            // first six characters, so an eight-character name keeps six and a shorter one is kept
            // whole. A null FullName throws here.
            Ans["Parid"] = DataPtype.Parid;
            Ans["FullName"] = DataPtype.FullName;
            Ans["UserCode"] = DataPtype.UserCode;
            Ans["Name"] = DataPtype.FullName.Length > 6 ? DataPtype.FullName.Substring(0, 6) : DataPtype.FullName;
            Ans["NamePy"] = DataPtype.NamePy;
            Ans["Replace"] = "";
            Ans["Type"] = DataPtype.Type;
            Ans["Standard"] = DataPtype.Standard;
            Ans["Area"] = DataPtype.Area;
            Ans["CostMode"] = CostMode;
            Ans["property"] = "0";
            Ans["LifeDay"] = "0";
            Ans["Comment"] = DataPtype.Comment;
            Ans["IsStop"] = "0";
            Ans["SideUnit"] = "";//二计量单位
            Ans["pgManCode"] = "0";//保管员ID 
            Ans["snManCode"] = "0";//管理人员ID
            Ans["Pgholunit"] = "";//配盖规则单位
            Ans["Pgholunitrate"] = "0.0000000000";//配盖规则单位系数
            // The procedure's result must hold at least one row with two columns. Column 0 is read
            // as the product id and column 1 as the status that decides whether units are written.
            ds = SQLDBManger.getDbHelper(DbName).sql_table_hh("p_hh_BasicInsertP", ds, Ans).Copy();
            string retT1 = ds.Rows[0][0].ToString().Trim();
            string retT2 = ds.Rows[0][1].ToString().Trim();
            //HHIIPDA提交的 商品插入完成之后 再插入 or update typeRowIndex 排序字段;
            try
            {
                // Takes the sibling under the same parent with the highest RowIndex and passes its
                // first column as FTypid, with the new id as Typeid, to P_HH_UpRowIndex. When the
                // parent has no children, FTypid is "". The empty catch lets a failure here pass
                // without stopping the unit writes.
                string strSQL = " select top 1 * from ptype where  ParId='" + SqlText(DataPtype.Parid) + "' ORDER BY RowIndex DESC ;";
                DataTable findum = SQLDBManger.getDbHelper(DbName).Query(strSQL).Tables[0];
                string Ftypeid = "";
                if (findum.Rows.Count > 0)
                {
                    Ftypeid = findum.Rows[0][0].ToString();
                }
                Ans1["cTableType"] = "P";
                Ans1["ParentId"] = DataPtype.Parid;
                Ans1["FTypid"] = Ftypeid;
                Ans1["Typeid"] = retT1;
                SQLDBManger.getDbHelper(DbName).sql_table_erp("P_HH_UpRowIndex", ds, Ans1).Copy();
            }
            catch { }

            string PTypeUnit = "";
            // Units, prices and images are written only for status "0". Any other status skips
            // them all and returns "-1".
            if (retT2 == "0")
            {

                // Clears any existing unit, barcode and price rows for this id before re-inserting
                // them, so a repeated call does not pile up duplicates. retT1 comes from the
                // procedure's result and is concatenated as is.
                PTypeUnit = " DELETE xw_PtypeUnit WHERE Ptypeid = '" + retT1 + "' " +
                      "DELETE xw_PtypeBarCode WHERE Ptypeid = '" + retT1 + "' " +
                      "DELETE xw_P_PtypePrice WHERE Ptypeid = '" + retT1 + "' ";

                // The base unit gets Ordid '0', URate 1 and IsBase 1, and its barcode and prices
                // use UnitID '0'. Barcode.ToString() throws when Barcode is null.
                if (DataPtype.Unit1 != "")
                {
                    if (DataPtype.Barcode.ToString().Trim() != "")
                    {
                        PTypeUnit = PTypeUnit + "     insert into xw_PtypeBarCode(PTypeId,UnitID,BarCode,Ordid,keyid) values('" + retT1 + "','0','" + SqlText(DataPtype.Barcode.ToString()) + "','0',NEWID()) ";
                    }
                    PTypeUnit = PTypeUnit + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) " +
                                  "VALUES ('" + retT1 + "', '" + SqlText(DataPtype.Unit1) + "', 1, 1, '', '0',NEWID()) ";
                    // Each of the four price fields maps to a fixed PRTypeId, 0001 to 0004, in the
                    // order shown. An empty field writes no row for that price type.
                    if (DataPtype.RetailPrice != "")
                    {
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '0', '0001', " + SqlNumber(DataPtype.RetailPrice) + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice1 != "")
                    {
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '0', '0002', " + SqlNumber(DataPtype.SalePrice1) + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice2 != "")
                    {
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '0', '0003', " + SqlNumber(DataPtype.SalePrice2) + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice3 != "")
                    {
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '0', '0004', " + SqlNumber(DataPtype.SalePrice3) + ",NEWID()) ";
                    }
                }
                // This batch always runs because the DELETE text is always present. Old rows are
                // therefore cleared even when Unit1 is empty and nothing is re-inserted.
                if (PTypeUnit.ToString() != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(PTypeUnit);
                }
                PTypeUnit = "";
                // The second unit gets Ordid '1', IsBase 0 and URate taken from UnitRate2. Its
                // prices are the base prices multiplied by that rate, e.g. RetailPrice 2.5 with
                // UnitRate2 12 gives 30 for UnitID '1'. UnitRate2 must parse whenever Unit2 is
                // set, or this throws after the base batch is already saved.
                if (DataPtype.Unit2 != "")
                {
                    PTypeUnit = PTypeUnit + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) " +
                                            "VALUES ('" + retT1 + "', '" + SqlText(DataPtype.Unit2) + "', " + SqlNumber(DataPtype.UnitRate2) + ", 0, '', '1',NEWID()) ";


                    if (DataPtype.RetailPrice != "")
                    {
                        // Unlike the base unit, this product is parsed with double.Parse and
                        // written with the default ToString, both under the current thread
                        // culture.
                        double totle1 = ((double.Parse(DataPtype.RetailPrice.ToString())) * (double.Parse(DataPtype.UnitRate2)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '1', '0001', " + totle1.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice1 != "")
                    {
                        double totle2 = ((double.Parse(DataPtype.SalePrice1.ToString())) * (double.Parse(DataPtype.UnitRate2)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '1', '0002', " + totle2.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice2 != "")
                    {
                        double totle3 = ((double.Parse(DataPtype.SalePrice2.ToString())) * (double.Parse(DataPtype.UnitRate2)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '1', '0003', " + totle3.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice3 != "")
                    {
                        double totle4 = ((double.Parse(DataPtype.SalePrice3.ToString())) * (double.Parse(DataPtype.UnitRate2)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '1', '0004', " + totle4.ToString() + ",NEWID()) ";
                    }

                }
                if (PTypeUnit.ToString() != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(PTypeUnit);
                }

                PTypeUnit = "";
                // The third unit follows the same pattern as the second, with Ordid '2', UnitID
                // '2' and UnitRate3 as the multiplier.
                if (DataPtype.Unit3 != "")
                {
                    PTypeUnit = PTypeUnit + " INSERT INTO xw_PtypeUnit (PTypeId, Unit1, URate, IsBase, Comment, Ordid,keyid) " +
                                  "VALUES ('" + retT1 + "', '" + SqlText(DataPtype.Unit3) + "', " + SqlNumber(DataPtype.UnitRate3) + ", 0, '', '2',NEWID()) ";
                    if (DataPtype.RetailPrice != "")
                    {
                        double totle1 = ((double.Parse(DataPtype.RetailPrice.ToString())) * (double.Parse(DataPtype.UnitRate3)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '2', '0001', " + totle1.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice1 != "")
                    {
                        double totle2 = ((double.Parse(DataPtype.SalePrice1.ToString())) * (double.Parse(DataPtype.UnitRate3)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '2', '0002', " + totle2.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice2 != "")
                    {
                        double totle3 = ((double.Parse(DataPtype.SalePrice2.ToString())) * (double.Parse(DataPtype.UnitRate3)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '2', '0003', " + totle3.ToString() + ",NEWID()) ";
                    }
                    if (DataPtype.SalePrice3 != "")
                    {
                        double totle4 = ((double.Parse(DataPtype.SalePrice3.ToString())) * (double.Parse(DataPtype.UnitRate3)));
                        PTypeUnit = PTypeUnit + "  INSERT INTO xw_P_PtypePrice (PTypeId, UnitID, PRTypeId, Price,keyid) VALUES ('" + retT1 + "', '2', '0004', " + totle4.ToString() + ",NEWID()) ";
                    }
                }
                // The punitname refresh through dbo.f_GetURate is appended only when this third
                // batch has content, so it runs only when Unit3 is set.
                if (PTypeUnit != "")
                {
                    PTypeUnit = PTypeUnit + "  UPDATE ptype SET punitname = dbo.f_GetURate('" + retT1 + "',0) WHERE ptypeId = '" + retT1 + "' ;";
                }
                if (PTypeUnit != "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(PTypeUnit);
                }
                // Each ImageList row carries base64 text in its Image column. Empty entries are
                // skipped, but ii still advances, so file names and NubCount follow list position:
                // for [empty, picture] the picture is numbered 2 and no PTypeGraph row is written.
                DataTable dtPtypeImage = new DataTable();
                dtPtypeImage = ToDataTable(DataPtype.ImageList);

                for (int ii = 0; ii < dtPtypeImage.Rows.Count; ii++)
                {
                    if (!string.IsNullOrEmpty(dtPtypeImage.Rows[ii]["Image"].ToString().Trim()))
                    {
                        // Invalid base64 or image data throws here, outside the try block, so the
                        // exception leaves InsertPtype after the unit rows are already saved.
                        Bitmap image = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dtPtypeImage.Rows[ii]["Image"].ToString().Trim())));
                        string path = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";//获取根目录并拼接子目录
                        if (!Directory.Exists(path))//判断子目录是否存在
                        {
                            Directory.CreateDirectory(path);//若子目录不存在，则创建之
                        }

                        // The file name is FullName + UserCode + 1-based list position + ".jpg",
                        // passed through SafeFileName. The same product saved again overwrites
                        // files at the same positions.
                        string imgFileName = SafeFileName(DataPtype.FullName + DataPtype.UserCode + (ii + 1) + ".jpg");
                        string filePathEnCn = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" + imgFileName;
                        string TPLUILPath = "UserData/ptype/" + imgFileName;
                        // The bitmap is written through HttpContext MapPath and then read back
                        // from a path built on AppDomainAppPath. Both paths must resolve to the
                        // same UserData/ptype folder, and HttpContext.Current must exist, so this
                        // only works inside a web request.
                        image.Save(HttpContext.Current.Server.MapPath(TPLUILPath));
                        image.Dispose();
                        FileStream fs = new FileStream(filePathEnCn, FileMode.Open);  //从本地读取图片
                        byte[] bytImage = new byte[fs.Length];
                        bytImage = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                        fs.Close();
                        // Only list position 0 also goes into PTypeGraph. Every non-empty image
                        // goes into Belrator_PtypeImage with its 1-based position.
                        if (ii == 0)
                        {
                            strSQL11 = " insert into PTypeGraph(Ptypeid,Graph) values('" + retT1 + "',@image ) ";
                            SQLDBManger.getDbHelper(DbName).Writre(strSQL11, bytImage);
                        }
                        InsertHHPtypeImg(DbName, retT1, bytImage, ii + 1);
                    }
                }
            }
            else
            {
                return "-1";
            }

            ds.Dispose();
            if (!(retT2.Equals("0")))
            {
                return retT2;
            }
            return retT1;
        }

        public void InsertHHPtypeImg(string DbName, string typeid, byte[] image, int i)
        {
            string strSql = string.Format("insert into  Belrator_PtypeImage( PtypeID_,NubCount,Image,xiwamaxtime) values('{0}','{1}',@image,'{2}')", typeid, i, DateTime.Now.ToString());

            SQLDBManger.getDbHelper(DbName).Writre(strSql, image);
        }
        /// <summary>
        /// 往来统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Etypeid_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>

        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // getUserPower fills the shared PNum to ENum fields by reference, and only ANum is
            // read here. Login "00000" or ANum "1" sees every account. Anyone else is limited
            // through a join on Belrator_ARight filtered by their own Etypeid.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder sb = new StringBuilder();
            string right = "";
            string where = "";
            if (loginid == "00000")
            {
                right = "   ";
                where = "";
            }
            else if (ANum == "1")
            {
                right = "    ";
                where = "";
            }
            else
            {
                right = " left join Belrator_ARight on RightID=A.AtypeId ";
                where = " and Belrator_ARight.Etypeid='" + SqlText(loginid) + "'  ";
            }
            // An empty account id defaults to the node "00004", so the report lists that node's
            // children.
            if (ATypeID_ == "")
            {
                ATypeID_ = "00004";
            }
            sb.Append("  Select a.[AtypeId] ATypeID_, A.asonnum Sonnum, a.parid ParID_,a.ausercode UserCode,a.aname ATypeName,");
            sb.Append(" 	cast(sum(isnull(b.[ttl00], 0)) as decimal(18,2)) as [ttl00], ");
            sb.Append("	cast(sum(isnull(b.[total], 0)) as decimal(18,2)) as  Total, ");
            sb.Append("	cast(sum(isnull(b.[total], 0)) as decimal(18,2)) as [ttl] ");
            sb.Append(" From  ( ");
            // atypeid2 is a sort key that inserts a five-digit zero-padded rowindex into atypeid
            // at position (leveal-1)*5+1. For atypeid '0000400003', leveal 2 and rowindex '7',
            // this inserts '00007' before character 6, giving '000040000700003'. Siblings then
            // order by rowindex rather than by id.
            sb.Append(" 	SELECT * FROM  ( select asonnum,atypeid,ausercode,afullname aname, STUFF(atypeid,(leveal-1)*5+1,0,RIGHT('00000',5-len(rowindex))+rowindex) as atypeid2,leveal,parid,ltrim(cast(rowindex as varchar)) row, ");
            sb.Append("  deleted  from atype) a Where [deleted]<>1  and (Left([AtypeId], Len('0000400003'))='0000400003') ");//往来单位编码 树型结构 最后一级往来单位编码级别为 00004 00003
            sb.Append(" )  a,  ( ");
            sb.Append("	Select a.[Atypeid],  ");
            sb.Append("		isnull([ttl00], 0) as [ttl00],  ");
            sb.Append("		isnull([total], 0) as [total], ");
            sb.Append("		isnull([ttl00] , 0) as [Lastttl], ");
            sb.Append("		isnull([ttl01], 0) as [Nextttl] ");
            // b holds only non-deleted leaf accounts (Asonnum=0), with nulls turned into 0. The
            // right and where fragments add the rights join when needed.
            sb.Append("	From  atype a " + right + "");
            sb.Append("	Where  a.[deleted]<>1 and a.[Asonnum]=0 " + where + "");
            sb.Append(" ) b ");
            // Each a row sums every b leaf whose id starts with its own id, so a parent reports
            // the total of all leaves beneath it. Rows are kept for direct children of ATypeID_,
            // plus ATypeID_ itself when it is a leaf. Total and ttl both sum the same total
            // column.
            sb.Append(" Where  left(b.[Atypeid], len(a.[Atypeid]))=a.[Atypeid]     and (parid='" + SqlText(ATypeID_) + "' or (a.atypeid='" + SqlText(ATypeID_) + "' and asonnum='0')) ");
            sb.Append(" group by a.[AtypeId], a.Asonnum,a.atypeid2,a.parid,a.ausercode ,a.aname  ");
            sb.Append(" order by a.atypeid2,a.[AtypeId]  ");

            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 当日销售主页
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>

        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            // The bounds are escaped and compared as text with the date columns, inclusive at both
            // ends. The query cross-joins seven aggregate subqueries (s, v, a, b, c, d, df) that
            // have no GROUP BY, so the result is always exactly one row.
            StartTime = SqlText(StartTime);
            EndTime = SqlText(EndTime);
            StringBuilder strSqlSelect = new StringBuilder();
            // Output names do not follow the inner aliases one to one: receiprmoney is filled from
            // s.purchasemoney and paymoney from v.paymoney.
            strSqlSelect.Append(" select Cast(df.feiyongtotal as decimal(18,2)) feiyongtotal, Cast(Cast(s.purchasemoney as decimal(18,2)) as varchar(20)) as receiprmoney,Cast(Cast(v.paymoney as decimal(18,2)) as varchar(20)) as paymoney,cast( a.saleqty as decimal(18,2)) saleqty,cast( a.saletotal as decimal(18,2)) saletotal,cast(b.saletuiqty as decimal(18,2)) saletuiqty,cast(b.saletuitotal as decimal(18,2)) saletuitotal,cast( c.purchaseqty as decimal(18,2)) purchaseqty,cast( c.purchasetotal as decimal(18,2)) purchasetotal,cast(d.purtuiqty  as decimal(18,2)) purtuiqty,cast(d.purtuitotal  as decimal(18,2)) purtuitotal from ( ");
            strSqlSelect.Append(" select g.ftotal as purchasemoney from  ");//实际付款
            // Subqueries s and v count only rows with draft '2', RedOld 'F' and usedtype '1'. They
            // sum absolute totals and wrap the sum in isnull, so an empty range yields 0.
            strSqlSelect.Append("  (select isnull(sum(isnull(abs(da.total),'0.00') ),'0.00')  as ftotal  from Dlyndx dx,DlyA da   where  dx.Vchcode=da.Vchcode and dx.draft='2'  ");
            strSqlSelect.Append("  and da.usedtype='1' and DX.RedOld='F'   ");//已记账 并且 为费用支出单 并且不为红冲单
            strSqlSelect.Append(" and dx.date>='" + StartTime + "' and dx.date<='" + EndTime + "' ");
            strSqlSelect.Append(" and dx.VchType='4') g)s, ");

            strSqlSelect.Append(" ( ");
            strSqlSelect.Append(" SELECT g.ftotal as paymoney from  ");//收款
            strSqlSelect.Append(" ( select isnull(sum(abs(isnull(da.total,'0.00'))),'0.00')  as ftotal  from Dlyndx dx,DlyA da   where  dx.Vchcode=da.Vchcode and DX.RedOld='F'  and dx.draft='2'  ");
            strSqlSelect.Append("  and da.usedtype='1' ");
            strSqlSelect.Append(" and dx.date>='" + StartTime + "' and dx.date<='" + EndTime + "' ");
            strSqlSelect.Append(" and dx.VchType='66') g)v, ");
            strSqlSelect.Append("( ");
            // VchType 142 is split by usedtype: '2' counts in the sale columns of a and '1' in the
            // return columns of b. The SUMs in a, b, c and d have no isnull wrapper, so an empty
            // range gives NULL there, while df, s and v give 0.
            strSqlSelect.Append("select Cast(Cast(SUM(ABS(qty)) as decimal(18,2)) as varchar(20)) as saleqty,sum (abs(DS.total)) saletotal  from DlySale DS,DlyNdx DX where DX.Vchcode=DS.Vchcode AND DX.RedOld='F' AND( DS.Vchtype='11'  or (DS.Vchtype='142' AND usedtype='2') )   and   DS.date>='" + StartTime + "' and DS.date<='" + EndTime + "')a,");
            strSqlSelect.Append(" (select Cast(Cast(SUM(ABS(qty)) as decimal(18,2)) as varchar(20))  as saletuiqty,sum(abs(DS.total)) saletuitotal from DlySale DS ,DlyNdx DX where DX.Vchcode=DS.Vchcode AND DX.RedOld='F' AND( DS.Vchtype='45'  or (DS.Vchtype='142' AND usedtype='1') )  and DS.date>='" + StartTime + "' and DS.date<='" + EndTime + "')b, ");
            strSqlSelect.Append(" (select Cast(Cast(SUM(ABS(qty)) as decimal(18,2)) as varchar(20)) as purchaseqty,sum(abs(DS.total)) purchasetotal  from Dlybuy DS,DlyNdx DX where DX.Vchcode=DS.Vchcode AND DX.RedOld='F' AND  DS.Vchtype='34'   and DS.date>='" + StartTime + "'  ");
            strSqlSelect.Append(" and DS.date<='" + EndTime + "')c, ");
            strSqlSelect.Append(" (select Cast(Cast(SUM(ABS(isnull(qty,'0.00')))as decimal(18,2)) as varchar(20)) as purtuiqty,sum(abs(DS.total)) purtuitotal  from Dlybuy DS,DlyNdx DX where DX.Vchcode=DS.Vchcode AND DX.RedOld='F' AND DS.Vchtype='6' and DS.date>='" + StartTime + "' ");
            strSqlSelect.Append("  and DS.date<='" + EndTime + "')d, ");
            // df sums absolute totals of vchtype 35 and 36 rows with usedtype '1'.
            strSqlSelect.Append(" (select  isnull(sum(abs(DS.total)),'0') feiyongtotal  from DlyA DS,DlyNdx DX where DX.Vchcode=DS.Vchcode AND DX.RedOld='F' AND (DS.Vchtype='36' or DS.Vchtype='35') AND ds.usedtype='1'  and DS.date>='" + StartTime + "' ");
            strSqlSelect.Append("  and DS.date<='" + EndTime + "')df ");
            return SQLDBManger.getDbHelper(DbName).Query(strSqlSelect.ToString()).Tables[0];
        }

        /// <summary>
        /// Creates a customer record through p_hh_BasicInsertB. Name is FullName cut to six
        /// characters, and NamePy comes from GetChineseSpell.Convert(FullName). The gatherBtypeid
        /// key is added only for edition "TellaVo120", and a null pricetype is sent as "".
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {

            Dictionary<string, object> Ans = new Dictionary<string, object>();
            DataTable ds = new DataTable();

            Ans["Parid"] = Parid;
            Ans["FullName"] = FullName;
            Ans["UserCode"] = UserCode;
            Ans["Name"] = FullName.Length > 6 ? FullName.Substring(0, 6) : FullName;
            Ans["NamePy"] = GetChineseSpell.Convert(FullName);
            Ans["Address"] = TelAndAddress;
            Ans["Tel"] = LinkTel1;
            Ans["Tel2"] = "";
            Ans["moPhone"] = LinkMobile1;
            Ans["FaxNo"] = "";
            Ans["PostCode"] = "";
            Ans["Person"] = LinkMan1;
            Ans["Person2"] = "";
            Ans["defInput"] = "";
            if (editionname == "TellaVo120")
            {
                Ans["gatherBtypeid"] = "";
            }
            Ans["Bank"] = "";
            Ans["BankAccounts"] = "";
            Ans["TaxNo"] = "";
            Ans["Artotal00"] = "0";
            Ans["Aptotal00"] = "0";
            Ans["YRTotal00"] = "0";
            Ans["YPTotal00"] = "0";
            Ans["AreaTypeId"] = "";
            Ans["ArUp"] = "0";
            Ans["ApUp"] = "0";
            Ans["skqx"] = "";
            Ans["Comment"] = LinkComment1;
            Ans["ChangeDay"] = "0";
            Ans["ChangeRate"] = "100";
            Ans["EMail"] = "";
            Ans["PriceType"] = pricetype ?? "";
            Ans["Isstop"] = "0";
            // Column 0 of the first result row is read as the new id and column 1 as the status
            // message.
            ds = SQLDBManger.getDbHelper(DbName).sql_table_hh("p_hh_BasicInsertB", ds, Ans);
            string retT1 = ds.Rows[0][0].ToString().Trim();
            string retT2 = ds.Rows[0][1].ToString().Trim();
            ds.Dispose();




            // The follow-up steps run only when the id is not "-1" and sit inside an empty catch,
            // so their failures never change the return value. The edition-specific interface from
            // PhoneInterfaceManger decides whether an update record exists. If one exists it is
            // updated and the result ignored; otherwise this class inserts one, passing
            // TelAndAddress for both address arguments.
            try
            {
                if (!(retT1.Equals("-1")))
                {
                    var temInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (temInterface.UpdateCustomerifexists(DbName, retT1))
                    {
                        if (temInterface.UpdateCustomerupdate(DbName, retT1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        UpdateCustomerinsertdatashenhe(DbName, "", retT1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // Coordinates are saved only for a non-empty Longitude, and the line link only
                    // for a non-empty LineID. A null Longitude throws here and is swallowed by the
                    // catch.
                    if (Longitude.ToString() != "")
                    {
                        savedata(DbName, retT1, Longitude, Latitude);
                    }
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        insertnewbtypeid(DbName, retT1, LineID, loginid);
                    }
                }
            }
            catch { }

            // Returns the id unless it is "0", in which case the status text is returned. An id of
            // "-1" is returned as is.
            if (retT1 != "0")
            {
                return retT1;
            }
            else
            {
                return retT2;
            }
        }
        /// <summary>
        /// Lists non-zero stock lots, optionally narrowed by product and warehouse; with both
        /// filters empty it covers every warehouse. A null argument throws on ToString.
        /// </summary>
        public override System.Data.DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string strKtypeid = "";
            StringBuilder strSql = new StringBuilder();
            if (PTypeid.ToString().Trim() != "")
            {
                strKtypeid = strKtypeid + " AND P.ptypeId = '" + SqlText(PTypeid) + "'   ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                strKtypeid = strKtypeid + " AND st.ktypeid = '" + SqlText(KTypeid) + "'    ";
            }
            strSql.Append(" Select gs.KTypeID as KTypeID_,'' stockuniqueid, ");
            strSql.Append(" st.KUserCode,st.kfullname AS SFullName, ");
            strSql.Append(" gs.PTypeID as PTypeID_,p.PUserCode,p.pfullname AS PFullName, ");
            strSql.Append(" cast (gs.Qty as DECIMAL(10,2)) Qty,cast (gs.Price as DECIMAL(10,4)) AS CostPrice, ");
            strSql.Append(" JobNumber as GoodsNumber, convert(varchar(100),OutFactoryDate,120) as ProduceDate, ");
            // ValidDate is OutFactoryDate plus UsefulLifeDay when that column is '0', which leaves
            // the date itself. Otherwise it adds the life minus one, so a 30-day life ends 29 days
            // after production. An empty production date gives ''.
            strSql.Append("        case when UsefulLifeDay='0'  then case when    gs.OutFactoryDate='' then '' else   CONVERT(CHAR(10), (CONVERT(datetime, gs.OutFactoryDate) + P.UsefulLifeDay  ), ");
            strSql.Append("  120) end   else case when     gs.OutFactoryDate='' then '' else   CONVERT(CHAR(10), (CONVERT(datetime, gs.OutFactoryDate) + P.UsefulLifeDay-1 ),  ");
            strSql.Append("  120) end end  ValidDate ,  ");
            strSql.Append(" GoodsOrder From GoodsStocks GS,dbo.Stock ST,dbo.ptype P ");
            strSql.Append(" WHERE gs.KtypeId=st.ktypeid AND p.ptypeid=GS.PtypeId and gs.Qty<>0 ");
            strSql.Append("  " + strKtypeid);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// IsBusiness chooses the source table. "Wooldraft" reads Sn_Bakdly, and "Woolprocess"
        /// picks a table by BillType: 11 or 45 read Sn_dlySale, 34 or 6 read Sn_dlybuy, and 17
        /// reads Sn_dlyother rows whose dlyother line has usedtype '1'. Any other IsBusiness
        /// returns an empty DataTable with no columns.
        /// </summary>
        public override System.Data.DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            BillNumberId = SqlText(BillNumberId);
            PtypeId = SqlText(PtypeId);
            switch (IsBusiness)

            {
                case "Wooldraft":
                    string strSql1 = " select Snno as Serial from Sn_Bakdly where VchCode='" + BillNumberId + "' and PtypeId='" + PtypeId + "' ";
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql1.ToString(), dt);
                    break;
                case "Woolprocess":
                    string strSql = "";
                    if (BillType == "11" || BillType == "45")
                    {
                        strSql = " select Snno as Serial from Sn_dlySale where VchCode='" + BillNumberId + "' and PtypeId='" + PtypeId + "'";
                    }
                    if (BillType == "34" || BillType == "6")
                    {
                        strSql = " select Snno as Serial from Sn_dlybuy where VchCode='" + BillNumberId + "' and PtypeId='" + PtypeId + "'";
                    }
                    if (BillType == "17")
                    {
                        strSql = "  select Snno as Serial from Sn_dlyother,dlyother where Sn_dlyother.VchCode='" + BillNumberId + "' and Sn_dlyother.PtypeId='" + PtypeId + "' and dlyother.DlyOrder=Sn_dlyother.DlyOrder and dlyother.usedtype='1' ";
                    }
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);//根据单据来获取串号

                    break;
            }

            return dt;
        }
        /// <summary>
        /// Returns the product's serials currently held in stock, filtered by warehouse and by
        /// STypeID_ only when those are non-empty. State is a fixed text, and BFullName,
        /// InKtypeTime and Comment are always empty.
        /// </summary>
        public override System.Data.DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string str = "";
            if (KtypeId != "")
            {
                str = str + " and g.KtypeID='" + SqlText(KtypeId) + "'";
            }
            if (STypeID_ != "")
            {
                str = str + " and g.STypeID='" + SqlText(STypeID_) + "'";
            }
            string strSql = " select g.Snno Serial,p.PUserCode,p.pFullName PFullName,'库存中' as State,s.kFullName SFullName,'' BFullName,'' InKtypeTime,'' Comment from Sn_GoodsSerial g,stock s,ptype p where g.ktypeid=s.ktypeid  and g.PtypeID=p.ptypeId and g.ptypeid='" + SqlText(PtypeId) + "'" + str;
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns the movement history of one serial, ordered by DlyDate. Trace rows without a
        /// matching product, employee, voucher type or warehouse drop out through the inner joins,
        /// while a missing BType gives an empty BFullName.
        /// </summary>
        public override System.Data.DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string strWhere = "";
            if (STypeID_ != "")
            {
                strWhere = strWhere + "  and A.STypeID='" + STypeID_ + "'";
            }
            string strSql = " Select Se.DlyDate as BillDate,N.VName as BillName,ISNULL(B.BFullName,'') as BFullName,  SE.KTypeID AS KTypeId, S.KFullName as SFullName,P.PFullName as PFullName  From PType P,Employee E,VchType N, Stock S,Sn_Trace Se  LEFT JOIN BType B  ON B.BTypeID=Se.BTypeID  Where SE.VchType= N.VchType and S.KTypeID=Se.KtypeID and Se.PTypeID=P.PTypeID and E.eTypeID=SE.ETypeID AND Se.SnNo='" + SqlText(PTypeSerial) + "' Order By Se.DlyDate";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns a row only when the serial is held in exactly the given warehouse; otherwise the
        /// table is empty.
        /// </summary>
        public override System.Data.DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            string strSql = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,SnNo as Serial From Sn_GoodsSerial where SnNo = '" + SqlText(Serial) + "' and KtypeId='" + SqlText(KtypeId) + "'; ";

            System.Data.DataTable dt = new System.Data.DataTable();

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
    }
}
