/*
 * Handles two requests on a per-call database name: approving or reversing a bill, and creating a
 * product. GetReview first runs the approval procedure. It then checks whether every approver in
 * the bill type's flow has signed, and for two bill types it posts the bill. InsertPtype turns a
 * JSON product into a parameter dictionary for an insert procedure and finds the new product id by
 * code and name. It then attaches a base unit and up to two extra units, and stores each base64
 * image as a file under UserData/ptype and as bytes in two image tables. SqlText and
 * IsInsideFolder support the string-built SQL and the image paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;
using Model;
using DBUtility.DBManager;
using System.Web;

namespace DBUtility.PhoneInterface
{
    #region ERPV3IITop98
    /// <summary>
    /// ERPV3IITop98 单据审批及商品新增
    /// </summary>
    public class ERPV3IITop98 : ERPV3IITop97
    {
        /// <summary>
        /// 单据审批
        /// </summary>
        /// <param name="DbName">库名</param>
        /// <param name="STypeID_">序时簿参数类别</param>
        /// <param name="OperatorId">操作员ID</param>
        /// <param name="nBillID">凭证id</param>
        /// <param name="AudStat">审批状态，1审批，0反审批</param>
        /// <param name="AudExplain">审批说明</param>
        /// <param name="BillIndexType">单据类型</param>
        /// <param name="strReturnBillCode">退回原因</param>
        /// <returns></returns>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            // Approves or reverses a bill through PR_BelratorBillAuditingDeal, then posts it once
            // the last configured approver has signed.
            bool isflag = false;
            // Billtype.GetBillTypeid maps the incoming type using EditionName. A blank or
            // whitespace result falls back to the raw BillIndexType. ttypeid is kept apart because
            // BillIndexType is overwritten below, and only ttypeid decides whether posting
            // happens.
            string ttypeid = Billtype.GetBillTypeid(BillIndexType, EditionName);
            if (ttypeid.Trim() == "")
            {
                ttypeid = BillIndexType;
            }

            // Collapses the type into the two codes the procedure receives: 300, 301 and 0 become
            // "0", and any other value becomes "2". For example, a caller passing "11" sends "2"
            // to the procedure, while ttypeid keeps its own mapped value.
            if (BillIndexType == "300" || BillIndexType == "301" || BillIndexType == "0")
            {
                BillIndexType = "0";
            }
            else
            {
                BillIndexType = "2";
            }

            // The parameters bind by name to PR_BelratorBillAuditingDeal. Apart from the collapsed
            // BillIndexType, every value is passed through as the caller's string.
            IDataParameter[] p = new IDataParameter[6];
            p[0] = new SqlParameter("@OperatorId", OperatorId);
            p[1] = new SqlParameter("@nBillID", nBillID);
            p[2] = new SqlParameter("@AudStat", AudStat);
            p[3] = new SqlParameter("@AudExplain", AudExplain);
            p[4] = new SqlParameter("@BillIndexType", BillIndexType);
            p[5] = new SqlParameter("@strReturnBillCode", strReturnBillCode);


            // Only this procedure call decides the return value. The posting step that follows
            // changes nothing in isflag.
            bool isSucess = SQLDBManger.getDbHelper(DbName).IsRunProcedure("PR_BelratorBillAuditingDeal", p);
            if (isSucess)
            {
                isflag = true;
            }
            else
            {
                isflag = false;
            }

            // Any exception from the approver checks or the posting is caught and dropped, so a
            // failed posting still returns the procedure's result.
            try
            {
                // This block runs whether or not the procedure succeeded. GetIfAudit is given the
                // operator, and only a false result goes on to the checks.
                if (!GetIfAudit(DbName, OperatorId))   //是否重新赋值值
                {
                    // Counts the approval records already written for this bill. With none
                    // recorded, nothing is posted.
                    string Strisaudit = "  SELECT COUNT(*) countt FROM dbo.AuditingBillDetail WHERE BillNumberID='" + SqlText(nBillID) + "'  ";
                    if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(Strisaudit).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        // Counts the approvers configured in AuditingFlowDetail for this bill's
                        // BillType whose ETypeID has no approval row for this bill. A count of
                        // zero means each configured approver has signed.
                        Strisaudit = " SELECT COUNT(*) countt  FROM dbo.AuditingFlowDetail,dbo.BillIndex WHERE AuditingFlowDetail.ETypeID  NOT IN (SELECT AuditingBillDetail.ETypeID FROM AuditingBillDetail,dbo.BillIndex WHERE dbo.BillIndex.BillNumberId=AuditingBillDetail.BillNumberID   AND AuditingBillDetail.BillNumberID='" + SqlText(nBillID) + "' AND AuditingFlowDetail.BillType=dbo.BillIndex.BillType  )   AND BillIndex .BillNumberID='" + SqlText(nBillID) + "'  AND AuditingFlowDetail.BillType=dbo.BillIndex.BillType ";
                        if (int.Parse(SQLDBManger.getDbHelper(DbName).Query(Strisaudit).Tables[0].Rows[0][0].ToString()) <= 0)
                        {
                            // Posting is limited to the mapped types "11" and "17". Other types
                            // stop after approval.
                            if (ttypeid == "11" || ttypeid == "17")
                            {
                                DataTable dtParam = new DataTable();
                                // The bill is posted through WTL_DlyAccount with an empty
                                // parameter table.
                                SQLDBManger.getDbHelper(DbName).sql_table_billposting("WTL_DlyAccount", nBillID, dtParam);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                
            }

            

            return isflag;
        }


        /// <summary>
        /// 跨境商品新增
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // 返回添加条码
            string retruntypeid = "";

            // Dtc only receives a copy of the insert procedure's result table.
            DataTable Dtc = new DataTable();

            // BelratorValue must be JSON for Model.JsonClass.InsertP. Its fields supply the values
            // below, and the rest are fixed defaults.
            Model.JsonClass.InsertP PL = (Model.JsonClass.InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));
            // Each key names a value for QP_Gp_InsertP. Several keys reuse the same input:
            // FullName fills both FullName and Name, and Type fills both Type and autotypepycode.
            Dictionary<string, object> P_N = new Dictionary<string, object>();
            P_N["customitemid"] = "";   //自定义项目
            P_N["customitemfrom"] = "";
            P_N["customitemname"] = "";
            P_N["customitemrefid"] = "";
            // dbname is fixed to "Ptype", the table that the id lookup after the insert queries.
            P_N["dbname"] = "Ptype";
            P_N["ParId"] = PL.Parid;
            P_N["UserCode"] = PL.UserCode;
            P_N["FullName"] = PL.FullName;        //名称
            P_N["Pycode"] = PL.NamePy;            //拼音代码
            P_N["Name"] = PL.FullName;              //英文名称
            P_N["Standard"] = PL.Standard;             //采购订货：备货周期
            P_N["Type"] = PL.Type;                 //品牌
            P_N["Area"] = PL.Area;                 //快递体积
            // All unit ids start as "1" and both unit rates as "0". When unit names are supplied,
            // the unit block further down overwrites the unit ids on the new row.
            P_N["UnitsType"] = "1";              //单位组
            P_N["UnitRate1"] = "0";              //换算率1
            P_N["UnitRate2"] = "0";              //换算率2
            P_N["UsefulLifeMonth"] = "0";              //有效月份
            P_N["UsefulLifeDay"] = "0";              //有效天
            P_N["Comment"] = PL.Comment;            //备注
            P_N["ColorGroupID"] = "0";              //颜色名称              
            P_N["SizeGroupID"] = "0";              //尺寸
            P_N["EntryCode"] = PL.Barcode;                //条码
            P_N["IfSerial"] = "0";              //物料序列号
            P_N["SerialCount"] = "0";              //首位序列号
            P_N["ValidDays"] = "0";              //保质天数
            P_N["DwgNo"] = "";              //重量规格

            P_N["PreBuyPrice1"] = PL.BuyPrice1;            //标准进价
            P_N["PreBuyPrice2"] = PL.BuyPrice2;            //快递进价
            P_N["PreBuyPrice3"] = PL.BuyPrice3;            //入库进价1
            P_N["PreBuyPrice4"] = PL.BuyPrice4;            //出库进价1
            P_N["PreBuyPrice5"] = PL.BuyPrice5;            //安装进价
            P_N["TopBuyPrice"] = PL.TopBuyPrice;            //CIF原产地
            P_N["PreSalePrice1"] = PL.SalePrice1;            //零售价1
            P_N["PreSalePrice2"] = PL.SalePrice2;            //零售价2
            P_N["PreSalePrice3"] = PL.SalePrice3;            //零售价3
            P_N["PreSalePrice4"] = PL.SalePrice4;            //零售价4

            P_N["PreSalePrice5"] = PL.SalePrice5;            //零售价5
            P_N["PreSalePrice6"] = PL.SalePrice6;            //快递费
            P_N["PreSalePrice7"] = PL.SalePrice7;            //安装费
            P_N["PreSalePrice8"] = PL.SalePrice8;            //零售价6基数
            P_N["PreSalePrice9"] = PL.SalePrice9;            //零售价7基数
            P_N["PreSalePrice10"] = PL.SalePrice10;            //零售价8基数
            P_N["RetailPrice"] = PL.RetailPrice;            //备货周期
            P_N["TopSalePrice"] = PL.TopSalePrice;            //限制售价
            P_N["LowSalePrice"] = PL.LowSalePrice;            //最低售价
            P_N["Brand"] = "";                 //品牌
            
            P_N["Import"] = "";                 //型号
            P_N["GeneralType"] = "";                 //通用名称
            P_N["GeneralDwgNo"] = "";                  //英文规格
            P_N["Property"] = "";                  //物料特征
            P_N["PackageQty"] = "";                  //包装含量
            P_N["Weight"] = "0";                  //重量
            P_N["TaxNumber"] = "";                  //物料编号
            P_N["Taxrate"] = "0";              //计税比例
            P_N["BTypeID"] = "";                  //境外供应商ID
            P_N["FcUnit"] = "";                  //外币单位
            P_N["FcPrice"] = "0";                //外币原价
            P_N["integral"] = "0";                //所加积分
            P_N["autotypepycode"] = PL.Type;                //自动品牌拼音代码
            P_N["baseUnitid"] = "1";                //基本计量单位
            P_N["StockUnitId"] = "1";                //库存单位
            P_N["BuyUnitId"] = "1";                //采购单位
            P_N["SaleUnitId"] = "1";                //销售单位
            P_N["AssistantUnitId"] = "";                //辅助单位
            P_N["ProduceUnitId"] = "1";                  //生产单位
            P_N["IfUseEntryCode"] = "0";                //启用物料条码
            P_N["IfUseGoodsNum"] = "0";                //启用商品货号
            P_N["isservice"] = "0";                //服务类商品
            // sortid is a fixed "2" for every product created here, whatever the JSON holds.
            P_N["sortid"] = "2";                  //分类ID
            P_N["Omuse"] = "0";                //开启原料成本计算
            P_N["omprice"] = "0";                //原材料成本
            P_N["BuyDefaultRate"] = "1";                  //进货转化率
            P_N["SaleDefaultRate"] = "1";                 //销售转化率
            P_N["PtypeCategoryID"] = "1";                //物料类型id
            P_N["InventoryTypeID"] = "1";                  //库存管理类型
            P_N["iscombinationproduct"] = "0";                 //组合品
            P_N["IsScaleWeight"] = "0";                  //称重商品
            P_N["ScaleWeightType"] = "0";                //拆分方式
            P_N["Pweight"] = "0";                //皮重
            P_N["volume"] = "0";                //吨位

            // The procedure creates the product row. Its result does not give the id; the id comes
            // from the lookup that follows.
            Dtc = SQLDBManger.getDbHelper(DbName).sql_table_cm("QP_Gp_InsertP", Dtc, P_N).Copy();


            //查询新增商品的ID
            DataTable dt;
            // The new product is found again by UserCode and FullName together. Only exactly one
            // match continues, so a duplicate pair or no match returns an empty id and skips units
            // and images.
            string Strsql = "select typeid from ptype where usercode='" + SqlText(PL.UserCode) + "' and fullname='" + SqlText(PL.FullName) + "' ";
            dt = SQLDBManger.getDbHelper(DbName).Query(Strsql).Tables[0];
            if (dt.Rows.Count == 1)
            {
                // This id is the return value and the key for every unit and image row that
                // follows.
                retruntypeid = dt.Rows[0][0].ToString();

                // Collects the PType_Units_Ext inserts for all three units so they run in one
                // ExecuteSql call after the unit blocks.
                string strInsert = "";
                //单位设置
                if (PL.Unit1 != "") //如果传过来不为空
                {
                    //判断是否存在
                    string StrUnitMax = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit1) + "';";
                    // Units are matched by FullName alone. If several rows share the name, the
                    // first one returned is used.
                    DataTable dMax = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax).Tables[0];
                    if (dMax.Rows.Count > 0)
                    {
                        //修改商品设置的单位
                        string StrUnitupP = " update ptype set SaleUnitId='" + dMax.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dMax.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dMax.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dMax.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dMax.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + SqlText(PL.UserCode) + "' and fullname='" + SqlText(PL.FullName) + "'   ";
                        // An existing base unit replaces the sale, buy, stock, job and base unit
                        // ids on the product. Its extension row has rate 1 and is flagged as the
                        // default unit.
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(StrUnitupP);
                        strInsert = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {
                        ///新增单位

                        string StrUnitIS = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(PL.Unit1) + "','" + SqlText(PL.Unit1) + "','') ";
                        // A missing unit is created with its name as both UserCode and FullName,
                        // then read back by name to get its UnitsId.
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(StrUnitIS);

                        //查询新增单位
                        string StrUnitMax1 = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit1) + "';";
                        DataTable dMax1 = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax1).Tables[0];
                        // If the re-read finds no row, the product keeps the unit ids set by the
                        // insert and gets no base extension row.
                        if (dMax1.Rows.Count > 0)
                        {
                            //设置基础计量单位单位
                            strInsert = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax1.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                            // Unlike the existing-unit branch, this update also sets
                            // AssistantUnitId to the new base unit.
                            string Strup = " update ptype set SaleUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dMax1.Rows[0]["UnitsId"].ToString() + "' where usercode='" + SqlText(PL.UserCode) + "' and fullname='" + SqlText(PL.FullName) + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(Strup);
                        }

                    }
                }




                //辅助单位1
                if (PL.Unit2 != "")
                {
                    // An empty rate becomes "0" so the quoted Rate value is never an empty string.
                    if (PL.UnitRate2 == "")
                    {
                        PL.UnitRate2 = "0";
                    }
                    string StrUnitMax = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit2) + "';";
                    DataTable dMax = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax).Tables[0];
                    if (dMax.Rows.Count > 0)
                    {
                        // Extra units are stored with RateType 0, the caller's rate and
                        // IsDefaultUnit 0. They are appended to any base-unit insert already
                        // collected.
                        strInsert = strInsert + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(PL.UnitRate2) + "',0,N''); ";
                    }
                    else
                    {
                        ///新增单位
                        string StrUnitIS = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(PL.Unit2) + "','" + SqlText(PL.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(StrUnitIS);

                        //查询新增单位
                        string StrUnitMax1 = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit2) + "';";
                        DataTable dMax1 = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax1).Tables[0];
                        if (dMax1.Rows.Count > 0)
                        {
                            //设置辅助单位
                            strInsert = strInsert + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax1.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(PL.UnitRate2) + "',0,N''); ";
                        }
                    }
                }


                //辅助单位2
                if (PL.Unit3 != "")
                {
                    // The second extra unit follows the same steps as the first, using Unit3 and
                    // UnitRate3.
                    if (PL.UnitRate3 == "")
                    {
                        PL.UnitRate3 = "0";
                    }
                    string StrUnitMax = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit3) + "';";
                    DataTable dMax = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax).Tables[0];
                    if (dMax.Rows.Count > 0)
                    {
                        strInsert = strInsert + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(PL.UnitRate3) + "',0,N''); ";
                    }
                    else
                    {
                        ///新增单位
                        string StrUnitIS = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(PL.Unit3) + "','" + SqlText(PL.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(StrUnitIS);

                        //查询新增单位
                        string StrUnitMax1 = "   select * from PType_Units where FullName ='" + SqlText(PL.Unit3) + "';";
                        DataTable dMax1 = SQLDBManger.getDbHelper(DbName).Query(StrUnitMax1).Tables[0];
                        if (dMax1.Rows.Count > 0)
                        {
                            //设置辅助单位
                            strInsert = strInsert + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dt.Rows[0][0].ToString() + "'," + dMax1.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(PL.UnitRate3) + "',0,N''); ";
                        }
                    }
                }

                // Runs every collected extension insert at once. When no unit names were supplied,
                // strInsert is still empty at this point.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strInsert);


                //图片储存
                DataTable Images;
                // A failure anywhere in the image loop, such as invalid base64 or undecodable
                // image data, ends the loop silently. Earlier images stay saved and the product id
                // is still returned.
                try
                {
                    Images = new DataTable();

                    // Each row of the converted ImageList is read for an "Image" column holding
                    // base64 data and a "NubCount" column giving the image's position.
                    Images = PhoneInterface.ERPV3IITop90.ToDataTable(PL.ImageList);

                    for (int imgi = 0; imgi < Images.Rows.Count; imgi++) //图片列表 循环
                    {
                        // Rows whose Image value is blank after trimming are skipped, and no file
                        // or database row is written for them.
                        if (!string.IsNullOrEmpty(Images.Rows[imgi]["Image"].ToString().Trim())) //如果图片转化不为空
                        {
                            //保存到本地

                            System.Drawing.Bitmap image = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(Images.Rows[imgi]["Image"].ToString().Trim())));

                            // All image files go into this one folder, which is created on first
                            // use.
                            string SavePath = System.Web.HttpRuntime.AppDomainAppPath + @"UserData\ptype";  //保存目录

                            if (!System.IO.Directory.Exists(SavePath))  //如果不存在该文件夹
                            {
                                System.IO.Directory.CreateDirectory(SavePath); //创建文件夹
                            }


                            //存储图片保存路径
                            string SaveFucPath = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype" + "//" + SafeFileName(PL.FullName + PL.UserCode + (imgi + 1).ToString() + ".jpg");

                            //本地显示
                            string SaveviewPath = "UserData/ptype" + "/" + SafeFileName(PL.FullName + PL.UserCode + (imgi + 1).ToString() + ".jpg");

                            // MapPath needs HttpContext.Current, so this path only resolves during
                            // a web request.
                            string SaveMapPath = System.Web.HttpContext.Current.Server.MapPath(SaveviewPath);
                            // Both the direct path and the mapped path must resolve inside
                            // SavePath. If either falls outside, the bitmap is released and that
                            // image is skipped.
                            if (!IsInsideFolder(SavePath, SaveFucPath) || !IsInsideFolder(SavePath, SaveMapPath))
                            {
                                image.Dispose();
                                continue;
                            }

                            // The bitmap is written to the mapped path and then read back from
                            // SaveFucPath. Both are expected to name the same file, so the stored
                            // bytes are the saved file's bytes.
                            image.Save(SaveMapPath);
                            image.Dispose();
                            // The whole saved file is read into bytes1, which both database writes
                            // below reuse.
                            System.IO.FileStream fs = new System.IO.FileStream(SaveFucPath, System.IO.FileMode.Open);
                            byte[] bytes1 = new byte[fs.Length];
                            bytes1 = new System.IO.BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            fs.Close();

                            //是否新增小图                    
                            try
                            {
                                //主表 Ptype 单号
                                //子表 PType_Picture 图片名称
                                //二进制 Belrator_PtypeImage

                                string Sqlsmallimg = "select * from Belrator_PtypeImage where ptypeid_='" + retruntypeid + "'  and NubCount='" + SqlText(Images.Rows[imgi]["NubCount"].ToString()) + "'  ";

                                if (SQLDBManger.getDbHelper(DbName).Query(Sqlsmallimg).Tables[0].Rows.Count > 0)
                                {
                                    Sqlsmallimg = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + retruntypeid + "' and  NubCount='" + SqlText(Images.Rows[imgi]["NubCount"].ToString()) + "'  ";
                                }
                                else
                                {
                                    // The insert lists no columns, so its four values must follow
                                    // the table's column order: product id, NubCount, image bytes
                                    // and the current time as text.
                                    Sqlsmallimg = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", retruntypeid, SqlText(Images.Rows[imgi]["NubCount"].ToString()), DateTime.Now.ToString());
                                }
                                // bytes1 is passed along with the statement that contains the
                                // @image placeholder.
                                SQLDBManger.getDbHelper(DbName).Writre(Sqlsmallimg, bytes1);

                            }
                            catch
                            {
                                //新增图片出错
                            }


                            // This write has its own try block, so a failure in the
                            // Belrator_PtypeImage write above does not stop it, and the reverse
                            // also holds.
                            try // 添加图片
                            {
                                // Numbers this product's pictures by ascending OrderID and picks
                                // the one at position NubCount. For example, NubCount 2 selects
                                // the picture with the second-lowest OrderID.
                                string Sqlimg = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + retruntypeid + "') AS Tb WHERE rowNum='" + SqlText(Images.Rows[imgi]["NubCount"].ToString().Trim()) + "'";

                                DataTable DImg = SQLDBManger.getDbHelper(DbName).Query(Sqlimg).Tables[0];
                                if (DImg.Rows.Count > 0)
                                {
                                    // An existing picture at that position has only its pic bytes
                                    // replaced, keeping its name and file fields.
                                    Sqlimg = "  update  PType_Picture set pic=@image where Ptypeid='" + retruntypeid + "' and OrderID='" + DImg.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                }
                                else
                                {
                                    // A new picture gets a fixed name, an ImgURL of GenerateId()
                                    // plus ".jpg", the byte length, and a filename of FullName
                                    // plus a timestamp. In the timestamp, '-', ':' and ' ' become
                                    // '0', turning the 19-character yyyy-MM-dd HH:mm:ss text into
                                    // 19 digits.
                                    Sqlimg = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", retruntypeid, "" + GenerateId() + ".jpg", bytes1.Length, SqlText(PL.FullName) + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg");
                                }

                                SQLDBManger.getDbHelper(DbName).Writre(Sqlimg, bytes1);

                            }
                            catch
                            {
                                //新增图片出错
                            }
                        }
                    }
                }
                catch { }


            }
            //新增完毕 返回商品ID
            return retruntypeid;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null passes through, and string concatenation then treats it as empty, so the SQL
            // literal becomes ''.
            if (value == null)
            {
                return null;
            }
            // Doubling each quote keeps the value inside its SQL literal. For example, O'Neil
            // becomes O''Neil.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 判断文件路径是否位于指定目录之内
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            // The folder is normalised to end in exactly one separator, so a folder named ptype
            // does not match a sibling such as ptype2.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Both paths are resolved to absolute form first, so segments like ".." are applied
            // before the case-insensitive prefix check.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

    }
    #endregion
}
