/*
 * Exposes ASMX web methods that return JSON text. A mobile client calls each one with a single
 * JSON string in BelratorValue. The two upload methods deserialize that string into a root object
 * and delete any stored header and detail rows for the same bill number. They then write a fresh
 * header through BLL.Interface.Belrator_BillIndex and write each detail row, read from a DataTable
 * built by ToDataTable, through Belrator_BillIndex_List; the acceptance upload also posts the
 * bill. Uploads answer with a one-element list of ReturnValue whose ReturnValues is SUC, FAI or a
 * message, while most report methods check a fixed code word, forward the request fields to
 * GetStockReport or GetStockMXReport and serialize the result. DbName and EditionName come with
 * every request and are passed to every data-layer call, so one service instance serves any
 * database and edition.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using DBUtility;
using System.Data.SqlClient;
using System.Data;
using BLL.Interface;
using Model.JsonClass;
using JsonClass = Model.JsonClass;
using Newtonsoft.Json;
using System.Web.UI;
using Newtonsoft.Json.Converters;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Net.Mail;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 打印
        /// <summary>
        /// 2013-04-23.上传打印单据接口
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "打印接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadPrintBelratorBillServer(string BelratorValue)
        {
            // Collects the reply; each exit path in this method adds exactly one ReturnValue
            // before serializing the list.
            List<ReturnValue> rvs = new List<ReturnValue>();
            // Starts as FAI so that every early return and every catch reports failure; it becomes
            // SUC only at the end, when both the header and all detail saves report success.
            string strResult = "FAI";
            try
            {
                // Lrun keeps the header Add result; Drun is a flag that starts at 1 and drops to 0
                // when any detail Add returns 0. Example: the header Add returns 1 and three rows
                // return 1, 0, 1, so Drun ends at 0 and the reply is FAI, although rows one and
                // three are already stored.
                int Lrun = 0; int Drun = 1;
                string strBillNumberID = "";
                #region 取出JSON值
                // Malformed JSON throws here and is caught by the outermost catch, which answers
                // FAI before the database is touched.
                JsonClass.RootObject model =
                                (JsonClass.RootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.RootObject)));
                #endregion
                #region 主表
                #region
                try
                {
                    var modelWBIndex = new Model.Belrator_BillIndex();
                    var bllWBIndex = new BLL.Interface.Belrator_BillIndex();
                    var bllWBIndexList = new BLL.Interface.Belrator_BillIndex_List();
                    strBillNumberID = "";
                    // The header's bill number keys both tables; the same value is copied onto
                    // every detail row in the loop below.
                    strBillNumberID = model.Billndex.BillNumberID;
                    modelWBIndex.BillNumberID = strBillNumberID;
                    // Uploading a bill number that already exists replaces it: the old header is
                    // deleted first, and if Delete reports false the method stops with FAI before
                    // anything else changes.
                    if (bllWBIndex.Exists(model.DbName, strBillNumberID))
                    {
                        if (bllWBIndex.Delete(model.DbName, strBillNumberID) == false)
                        {
                            rvs.Add(new ReturnValue()
                            {
                                ReturnValues = strResult
                            });
                            return JsonConvert.SerializeObject(rvs);
                        }
                    }
                    // Detail rows are cleared separately; if this delete fails, the header has
                    // already been removed by the step above and the reply is FAI with no new rows
                    // written.
                    if (bllWBIndexList.Exists(model.DbName, strBillNumberID))
                    {
                        if (bllWBIndexList.Delete(model.DbName, strBillNumberID) == false)
                        {
                            rvs.Add(new ReturnValue()
                            {
                                ReturnValues = strResult
                            });
                            return JsonConvert.SerializeObject(rvs);
                        }
                    }
                    modelWBIndex.LoginId = model.Billndex.LoginId;
                    modelWBIndex.LoginName = model.Billndex.LoginName;
                    modelWBIndex.BarterType = model.Billndex.BarterType;
                    modelWBIndex.BillCode = model.Billndex.BillCode;
                    modelWBIndex.UserTypeID = model.Billndex.UserTypeID;
                    modelWBIndex.UserFullName = model.Billndex.UserFullName;
                    modelWBIndex.LoginDate = model.Billndex.Logindate;
                    modelWBIndex.BillType = model.Billndex.BillType;
                    modelWBIndex.BillTypeID = model.Billndex.BillTypeID;
                    modelWBIndex.BillDate = model.Billndex.BillDate;
                    modelWBIndex.BTypeID_ = model.Billndex.BTypeID_;
                    // An empty sum is stored as 0; a null sum does not match this test and is
                    // passed on as null. sumTotal below follows the same rule.
                    modelWBIndex.sumQty = model.Billndex.sumQty == "" ? "0" : model.Billndex.sumQty;
                    modelWBIndex.sumTotal = model.Billndex.sumTotal == "" ? "0" : model.Billndex.sumTotal;
                    modelWBIndex.Stypeid = model.Billndex.STypeID_;
                    modelWBIndex.Stypeid2 = model.Billndex.STypeID2_;
                    modelWBIndex.KTypeID_ = model.Billndex.KTypeID_;
                    modelWBIndex.KTypeID2_ = model.Billndex.KTypeID2_;
                    modelWBIndex.ETypeID_ = model.Billndex.ETypeID_;
                    modelWBIndex.DTypeID_ = model.Billndex.DTypeID_;
                    modelWBIndex.Comment = model.Billndex.Comment;
                    modelWBIndex.PriceTrack = model.Billndex.PriceTrack;
                    modelWBIndex.State = "1";//因为是已经经过手机确认单据，所以不需要再次确认，直接赋值1.
                    //预付
                    modelWBIndex.PreferenceMoney = model.Billndex.PreferenceMoney;
                    //卡号
                    modelWBIndex.VipCardID = model.Billndex.VipCardID;
                    //付款帐户
                    modelWBIndex.PayATypeID_ = model.Billndex.PayATypeID_;
                    modelWBIndex.PayATypeName = model.Billndex.PayATypeName;
                    modelWBIndex.PayMoney = model.Billndex.PayMoney;
                    // EditionName decides which optional fields are copied: names containing FZ
                    // get Explain and PHID, all others get both cargo IDs and names, so exactly
                    // one of the two blocks runs. A null EditionName throws here and the catch
                    // below answers FAI.
                    if (model.EditionName.Contains("FZ") == false)
                    {
                        modelWBIndex.CargoID = model.Billndex.CargoID;
                        modelWBIndex.CargoID2 = model.Billndex.CargoID2;
                        modelWBIndex.CargoName = model.Billndex.CargoName;
                        modelWBIndex.CargoName2 = model.Billndex.CargoName2;
                    }
                    if (model.EditionName.Contains("FZ"))
                    {
                        modelWBIndex.Explain = model.Billndex.Explain;
                        modelWBIndex.PHID = model.Billndex.PHID;
                    }
                    // The edition is passed to Add as well; the int result is kept for the final
                    // test rather than checked now, so detail rows are still written even when the
                    // header Add returns 0.
                    Lrun = bllWBIndex.Add(model.DbName, modelWBIndex, model.EditionName);
                }
                catch (Exception ex)
                {
                    // Any exception while copying the header or calling the data layer ends the
                    // request with FAI, and no detail row is attempted.
                    rvs.Add(new ReturnValue()
                    {
                        ReturnValues = strResult
                    });
                    return JsonConvert.SerializeObject(rvs);
                }
                #endregion
                #endregion
                #region 明细表
                #region
                try
                {
                    // One detail model is reused for every row; each assignment in the loop
                    // overwrites the previous row's value before Add is called.
                    var modelWBIndexList = new Model.Belrator_BillIndex_List();
                    var bllWBIndexList = new BLL.Interface.Belrator_BillIndex_List();
                    //因为String[] 对于Serialize不支持，必须将其转成DataTable对象才可以！
                    DataTable dt = new DataTable();
                    #region 单据保存
                    // Columns are read by name below, so the table built from BillList must
                    // contain these names; a column absent from the table makes the DataRow
                    // indexer throw, which, outside the inner try blocks, ends the loop with FAI.
                    dt = ToDataTable(model.BillList);
                    // A table with no rows skips the loop, leaving Drun at 1, so success then
                    // depends on the header result alone.
                    int intCount = dt.Rows.Count;
                    for (int i = 0; i < intCount; i++)
                    {
                        // The bill number comes from the header, not from the row, so every row
                        // attaches to the bill just written.
                        modelWBIndexList.BillNumberID = strBillNumberID;
                        modelWBIndexList.DetailRowID = dt.Rows[i]["detailRowID"].ToString().Trim();
                        modelWBIndexList.PTypeID_ = dt.Rows[i]["pTypeID_"].ToString().Trim();
                        modelWBIndexList.PTypeName = dt.Rows[i]["pTypeName"].ToString().Trim();
                        modelWBIndexList.KTypeID_ = dt.Rows[i]["kTypeID_"].ToString().Trim();
                        modelWBIndexList.KTypeID2_ = dt.Rows[i]["kTypeID2_"].ToString().Trim();
                        modelWBIndexList.STypeID_ = dt.Rows[i]["sTypeID_"].ToString().Trim();
                        // DataTable column lookup falls back to a case-insensitive match, so
                        // DetailType here and detailType in the acceptance upload resolve to the
                        // same column when only one such column exists.
                        modelWBIndexList.DetailType_ = dt.Rows[i]["DetailType"].ToString().Trim();
                        modelWBIndexList.UsedType = dt.Rows[i]["usedType"].ToString().Trim();
                        modelWBIndexList.ColorID = dt.Rows[i]["colorID"].ToString().Trim();

                        modelWBIndexList.ColorName = dt.Rows[i]["colorName"].ToString().Trim();
                        modelWBIndexList.SizeID = dt.Rows[i]["sizeID"].ToString().Trim();

                        modelWBIndexList.SizeName = dt.Rows[i]["sizeName"].ToString().Trim();
                        modelWBIndexList.UnitID_ = dt.Rows[i]["unitID_"].ToString().Trim();

                        modelWBIndexList.UintNum = dt.Rows[i]["unitNum"].ToString().Trim();
                        modelWBIndexList.UintName = dt.Rows[i]["uintName"].ToString().Trim();
                        // A blank unit rate is stored as 1; a value of 0 is kept as sent here,
                        // unlike the acceptance upload, which also turns 0 into 1.
                        modelWBIndexList.UintRate = dt.Rows[i]["uintRate"].ToString().Trim() == "" ? "1" : dt.Rows[i]["uintRate"].ToString().Trim();
                        modelWBIndexList.PDAQty = dt.Rows[i]["pDAQty"].ToString().Trim();
                        modelWBIndexList.PDAPrice = dt.Rows[i]["pDAPrice"].ToString().Trim();
                        // A blank price is stored as 0; discount and discounted price pass through
                        // unchanged, blanks included.
                        if (modelWBIndexList.PDAPrice == "")
                        {
                            modelWBIndexList.PDAPrice = "0";
                        }
                        modelWBIndexList.PDADiscount = dt.Rows[i]["pDADiscount"].ToString().Trim();
                        modelWBIndexList.PDADistPrice = dt.Rows[i]["pDADiscountPrice"].ToString().Trim();
                        modelWBIndexList.Comment = dt.Rows[i]["comment"].ToString().Trim();
                        #region
                        // These columns are optional in the uploaded rows: if one is absent the
                        // indexer throws, the empty catch swallows it, and the field keeps
                        // whatever the reused model already held, which for the first row is its
                        // initial value.
                        try
                        {
                            // StockQty has its own try so that a missing StockQty column does not
                            // stop ParBarcode, PackQty and PreferenTotal from being read.
                            try
                            {
                                // A blank stock quantity is stored as 0; any other value is stored
                                // trimmed.
                                if (string.IsNullOrEmpty(dt.Rows[i]["StockQty"].ToString().Trim()))
                                {
                                    modelWBIndexList.StockQty = "0";
                                }
                                else
                                {
                                    modelWBIndexList.StockQty = dt.Rows[i]["StockQty"].ToString().Trim();
                                }
                            }
                            catch { }

                            // These three values are copied without Trim, unlike the other
                            // columns.
                            modelWBIndexList.ParBarcode = dt.Rows[i]["ParBarcode"].ToString();
                            modelWBIndexList.PackQty = dt.Rows[i]["PackQty"].ToString();
                            modelWBIndexList.PreferenTotal = dt.Rows[i]["PreferenTotal"].ToString();
                        }
                        catch
                        {

                        }
                        #endregion

                        // This Add takes the edition first and the database second, the reverse of
                        // the header Add; a 0 result clears Drun, but the loop continues with the
                        // remaining rows.
                        if (bllWBIndexList.Add(model.EditionName, model.DbName, modelWBIndexList) == 0)
                        {
                            Drun = 0;
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // An exception in the loop leaves the header and any rows already added in
                    // place; the reply is FAI.
                    rvs.Add(new ReturnValue()
                    {
                        ReturnValues = strResult
                    });
                    return JsonConvert.SerializeObject(rvs);
                }
                #endregion
                #endregion
                // Both the header result and the detail flag must be nonzero for SUC; either one
                // at 0 gives FAI.
                if (Lrun != 0 && Drun != 0)
                {
                    strResult = "SUC";
                }
                else
                {
                    strResult = "FAI";
                }
                rvs.Add(new ReturnValue()
                {
                    ReturnValues = strResult
                });
                return JsonConvert.SerializeObject(rvs);
            }
            catch (Exception ex)
            {
                // Reached mainly when deserialization fails; strResult is still FAI, so the reply
                // reports failure.
                rvs.Add(new ReturnValue()
                {
                    ReturnValues = strResult
                });
                return JsonConvert.SerializeObject(rvs);
            }
        }
        #endregion
        /// <summary>
        /// Deserializes the request, looks up data for one BTypeID_ in the requested database
        /// through GetBtypecard and serializes that result directly. A successful reply therefore
        /// has whatever shape GetBtypecard returns, while any failure, bad JSON included, is the
        /// usual one-element FAI list; callers tell the two apart by shape.
        /// </summary>
        [WebMethod(Description = "下载客户单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBtyBcard(string BelratorValue)//上传的Json字符串
        {
            List<ReturnValue> rvs = new List<ReturnValue>();
            try
            {
                JsonClass.UpLoadBtyBcardRootObject model =
                                (JsonClass.UpLoadBtyBcardRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue, typeof(JsonClass.UpLoadBtyBcardRootObject)));
                return JsonConvert.SerializeObject(new BLL.Interface.Belrator_BillIndex().GetBtypecard(model.DbName, model.BTypeID_));
            }
            catch (Exception)
            {
                rvs.Add(new ReturnValue()
                {
                    ReturnValues = "FAI"
                });
                return JsonConvert.SerializeObject(rvs);
            }
        }
        #region 验货
        /// <summary>
        /// 2013-04-23.上传验货单据接口
        /// </summary>
        /// <returns></returns>
        [WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBillAcceptanceServer(string BelratorValue)
        {
            // Acceptance upload. It follows the same replace-then-write flow as the print upload,
            // but it can refuse a bill that is already accepted, may rename the bill type, and
            // stops at the first failed row. It then calls SubmitBill.FZPosting, whose boolean
            // decides between SUC and FAI.
            List<ReturnValue> rvs = new List<ReturnValue>();
            string strResult = "FAI";
            #region 取出JSON值
            // This try opens before deserialization, so bad JSON is caught by the outermost catch
            // and answered with FAI.
            try
            {
                string strBillNumberID = string.Empty;
                string strBillType = "";
                string strUserTypeID = string.Empty;
                JsonClass.YanhuoRootObject model =
                                (JsonClass.YanhuoRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.YanhuoRootObject)));
                #endregion
                #region 主表
                #region
                var modelWBIndex = new Model.Belrator_BillIndex();
                var bllWBIndex = new BLL.Interface.Belrator_BillIndex();
                var bllWBIndexList = new BLL.Interface.Belrator_BillIndex_List();
                // Only these five edition names check the order code against earlier acceptances;
                // when the check is true, the reply carries a text message instead of SUC or FAI
                // and nothing is written.
                if (model.EditionName == "FZSIIV54" || model.EditionName == "FZSIIV30" || model.EditionName == "FZSIIV80" || model.EditionName == "FZSIIV87" || model.EditionName == "FZBANV30")
                {
                    if (bllWBIndex.Ifyanhuobyvchcode(model.DbName, model.Billndex.OrderCode))
                    {
                        strResult = "此单据已经验收！";
                        rvs.Add(new ReturnValue()
                        {
                            ReturnValues = strResult
                        });
                        return JsonConvert.SerializeObject(rvs);
                    }
                }
                try
                {
                    strBillNumberID = "";
                    strBillNumberID = model.Billndex.BillNumberID;
                    strBillType = model.Billndex.BillType;
                    strUserTypeID = model.Billndex.UserTypeID;

                    // For the ERP editions listed, the client's bill type text is replaced
                    // according to BillTypeID. The IDs 8, 7 and the group in the third test do not
                    // overlap, so at most one rename applies; any other ID, and every edition not
                    // listed, keeps the client's BillType.
                    switch ( model.EditionName)
                    {
                        case "ERPA8Top90":
                        case "ERPA8Top91":
                        case "ERPA8Top92":
                        case "ERPA8Top93":
                        case "ERPA8Top94":
                        case "ERPA8Top95":
                        case "ERPV3IITop90":
                        case "ERPV3IITop91":
                        case "ERPV3IITop92":
                        case "ERPV3IITop93":
                        case "ERPV3IITop94":
                        case "ERPV3IITop95":
                        case "ERPV3IITop97":
                        case "ERPV3IITop96":
                            if (model.Billndex.BillTypeID == "8")//采购入库
                            {
                                strBillType = "采购入库验货";
                            }
                            if (model.Billndex.BillTypeID == "7")//批发出库
                            {
                                strBillType = "批量销售出库验货";
                            }
                            // Eight different bill type IDs all map to the same bill type name.
                            if (model.Billndex.BillTypeID == "11" || model.Billndex.BillTypeID == "34" || model.Billndex.BillTypeID == "4" || model.Billndex.BillTypeID == "66" || model.Billndex.BillTypeID == "17" || model.Billndex.BillTypeID == "139" || model.Billndex.BillTypeID == "201" || model.Billndex.BillTypeID =="202")
                            {
                                strBillType = "销售调整出库验货";
                            }

                            break;
                    }


                    modelWBIndex.BillNumberID = strBillNumberID;
                    // An existing bill whose state reads 3 counts as already accepted: the reply
                    // is SUC and both tables stay untouched. Any other state deletes the old
                    // header so that it can be rewritten, and a failed delete answers FAI.
                    if (bllWBIndex.Exists(model.DbName, strBillNumberID))
                    {
                        string isYanhuo = bllWBIndex.gETsTATE(model.DbName, strBillNumberID);
                        if (isYanhuo == "3")
                        {
                            //已经验货的情况下再验货，返回成功
                            strResult = "SUC";
                            rvs.Add(new ReturnValue()
                            {
                                ReturnValues = strResult
                            });
                            return JsonConvert.SerializeObject(rvs);
                        }
                        else
                        {
                            if (bllWBIndex.Delete(model.DbName, strBillNumberID) == false)
                            {
                                rvs.Add(new ReturnValue()
                                {
                                    ReturnValues = strResult
                                });
                                return JsonConvert.SerializeObject(rvs);
                            }
                        }
                    }
                    // Detail rows are deleted independently of the header; if this fails, the
                    // header is already gone and the reply is FAI.
                    if (bllWBIndexList.Exists(model.DbName, strBillNumberID))
                    {
                        if (bllWBIndexList.Delete(model.DbName, strBillNumberID) == false)
                        {
                            rvs.Add(new ReturnValue()
                            {
                                ReturnValues = strResult
                            });
                            return JsonConvert.SerializeObject(rvs);
                        }
                    }
                    modelWBIndex.LoginId = model.Billndex.LoginId;
                    modelWBIndex.LoginName = model.Billndex.LoginName;
                    modelWBIndex.BarterType = model.Billndex.BarterType;
                    modelWBIndex.BillCode = model.Billndex.BillCode;
                    modelWBIndex.UserTypeID = model.Billndex.UserTypeID;
                    modelWBIndex.UserFullName = model.Billndex.UserFullName;
                    modelWBIndex.LoginDate = model.Billndex.Logindate;
                    // Uses the bill type possibly renamed by the switch above, not the raw value
                    // the client sent.
                    modelWBIndex.BillType = strBillType;
                    modelWBIndex.BillTypeID = model.Billndex.BillTypeID;
                    modelWBIndex.BillDate = model.Billndex.BillDate;
                    modelWBIndex.BTypeID_ = model.Billndex.BTypeID_;
                    // Here a null sum becomes 0 while an empty string passes through, the opposite
                    // test from the print upload.
                    modelWBIndex.sumQty = model.Billndex.sumQty == null ? "0" : model.Billndex.sumQty;
                    modelWBIndex.sumTotal = model.Billndex.sumTotal == null ? "0" : model.Billndex.sumTotal;
                    modelWBIndex.Stypeid = model.Billndex.STypeID_;
                    modelWBIndex.Stypeid2 = model.Billndex.STypeID2_;
                    modelWBIndex.KTypeID_ = model.Billndex.KTypeID_;
                    modelWBIndex.KTypeID2_ = model.Billndex.KTypeID2_;
                    modelWBIndex.ETypeID_ = model.Billndex.ETypeID_;
                    modelWBIndex.DTypeID_ = model.Billndex.DTypeID_;
                    modelWBIndex.Comment = model.Billndex.Comment;
                    modelWBIndex.PriceTrack = model.Billndex.PriceTrack;
                    modelWBIndex.State = "1";//因为是已经经过手机确认单据，所以不需要再次确认，直接赋值1.
                    //预付
                    modelWBIndex.PreferenceMoney = model.Billndex.PreferenceMoney;
                    //卡号
                    modelWBIndex.VipCardID = model.Billndex.VipCardID;
                    //付款帐户
                    modelWBIndex.PayATypeID_ = model.Billndex.PayATypeID_;

                    modelWBIndex.PayATypeName = model.Billndex.PayATypeName;
                    modelWBIndex.PayMoney = model.Billndex.PayMoney;
                    // The same OrderCode is passed to FZPosting at the end, and the uploading
                    // LoginId is also stored as BillCheckID.
                    modelWBIndex.OrderCode = model.Billndex.OrderCode;
                    modelWBIndex.BillCheckID = model.Billndex.LoginId;
                    // Unlike the print upload, a header Add result of 0 stops the request here
                    // with FAI, before any detail row is written.
                    if (bllWBIndex.Add(model.DbName, modelWBIndex, model.EditionName) == 0)
                    {
                        rvs.Add(new ReturnValue()
                        {
                            ReturnValues = strResult
                        });
                        return JsonConvert.SerializeObject(rvs);
                    }
                }
                catch (Exception ex)
                {
                    rvs.Add(new ReturnValue()
                    {
                        ReturnValues = strResult
                    });
                    return JsonConvert.SerializeObject(rvs);
                }
                #endregion
                #endregion
                #region 明细表
                #region
                try
                {
                    // One detail model is reused across rows; every field read outside the inner
                    // try is overwritten for each row.
                    var modelWBIndexList = new Model.Belrator_BillIndex_List();
                    DataTable dt = new DataTable();
                    dt = ToDataTable(model.BillList);
                    int intCount = dt.Rows.Count;
                    for (int i = 0; i < intCount; i++)
                    {
                        modelWBIndexList.BillNumberID = strBillNumberID;
                        modelWBIndexList.DetailRowID = dt.Rows[i]["detailRowID"].ToString().Trim();
                        modelWBIndexList.PTypeID_ = dt.Rows[i]["pTypeID_"].ToString().Trim();
                        modelWBIndexList.PTypeName = dt.Rows[i]["pTypeName"].ToString().Trim();
                        modelWBIndexList.KTypeID_ = dt.Rows[i]["kTypeID_"].ToString().Trim();
                        modelWBIndexList.KTypeID2_ = dt.Rows[i]["kTypeID2_"].ToString().Trim();
                        modelWBIndexList.STypeID_ = dt.Rows[i]["sTypeID_"].ToString().Trim();
                        modelWBIndexList.UnitID_ = dt.Rows[i]["unitID_"].ToString().Trim();
                        modelWBIndexList.UintNum = dt.Rows[i]["unitNum"].ToString().Trim();
                        modelWBIndexList.UintName = dt.Rows[i]["uintName"].ToString().Trim();
                        modelWBIndexList.UintRate = dt.Rows[i]["uintRate"].ToString().Trim();
                        // A unit rate of 0 or blank is stored as 1, so this method never passes a
                        // rate of 0 or an empty rate to the data layer.
                        if (modelWBIndexList.UintRate == "0")
                        {
                            modelWBIndexList.UintRate = "1";
                        }
                        if (modelWBIndexList.UintRate == "")
                        {
                            modelWBIndexList.UintRate = "1";
                        }
                        modelWBIndexList.PDAQty = dt.Rows[i]["pDAQty"].ToString().Trim();
                        modelWBIndexList.PDAPrice = dt.Rows[i]["pDAPrice"].ToString().Trim();
                        if (modelWBIndexList.PDAPrice == "")
                        {
                            modelWBIndexList.PDAPrice = "0";
                        }
                        // A blank discount becomes 1, while a blank price and a blank discounted
                        // price become 0.
                        modelWBIndexList.PDADiscount = dt.Rows[i]["pDADiscount"].ToString().Trim();
                        if (modelWBIndexList.PDADiscount == "")
                        {
                            modelWBIndexList.PDADiscount = "1";
                        }
                        modelWBIndexList.PDADistPrice = dt.Rows[i]["pDADiscountPrice"].ToString().Trim();
                        if (modelWBIndexList.PDADistPrice == "")
                        {
                            modelWBIndexList.PDADistPrice = "0";
                        }
                        modelWBIndexList.Comment = dt.Rows[i]["comment"].ToString().Trim();
                        modelWBIndexList.DetailType_ = dt.Rows[i]["detailType"].ToString().Trim();
                        modelWBIndexList.UsedType = dt.Rows[i]["usedType"].ToString().Trim();
                        modelWBIndexList.ColorID = dt.Rows[i]["colorID"].ToString().Trim();
                        modelWBIndexList.ColorName = dt.Rows[i]["colorName"].ToString().Trim();
                        modelWBIndexList.SizeID = dt.Rows[i]["sizeID"].ToString().Trim();
                        modelWBIndexList.SizeName = dt.Rows[i]["sizeName"].ToString().Trim();
                        // These seven columns are read outside any inner try, so a table that
                        // lacks any of them throws and the request ends with FAI.
                        modelWBIndexList.Stockuniqueid = dt.Rows[i]["Stockuniqueid"].ToString().Trim();
                        modelWBIndexList.Serial = dt.Rows[i]["serial"].ToString().Trim();
                        modelWBIndexList.OrderID = dt.Rows[i]["orderID"].ToString().Trim();
                        modelWBIndexList.GoodSorder = dt.Rows[i]["goodsorder"].ToString().Trim();
                        modelWBIndexList.GoodsNumber = dt.Rows[i]["goodsnumber"].ToString().Trim();
                        modelWBIndexList.ProduceDate = dt.Rows[i]["producedate"].ToString().Trim();
                        modelWBIndexList.ValidDate = dt.Rows[i]["validdate"].ToString().Trim();
                        // Stock quantity is always written as 0 for acceptance rows, whatever the
                        // client sent.
                        modelWBIndexList.StockQty = "0";
                        

                        #region
                        // ParBarcode, PackQty and PreferenTotal are optional; an absent column is
                        // swallowed by the empty catch, and the reused model keeps its earlier
                        // value.
                        try
                        {
                            modelWBIndexList.ParBarcode = dt.Rows[i]["ParBarcode"].ToString();
                            modelWBIndexList.PackQty = dt.Rows[i]["PackQty"].ToString();
                            modelWBIndexList.PreferenTotal = dt.Rows[i]["PreferenTotal"].ToString();
                        }
                        catch
                        {

                        }
                        #endregion

                        // The first row whose Add returns 0 ends the request with FAI; the header
                        // and the rows added before it stay stored, and posting is not attempted.
                        if (bllWBIndexList.Add(model.EditionName, model.DbName, modelWBIndexList) == 0)
                        {
                            rvs.Add(new ReturnValue()
                            {
                                ReturnValues = strResult
                            });
                            return JsonConvert.SerializeObject(rvs);
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Exceptions in the loop leave earlier writes in place and skip posting; the
                    // reply is FAI.
                    rvs.Add(new ReturnValue()
                    {
                        ReturnValues = strResult
                    });
                    return JsonConvert.SerializeObject(rvs);
                }
                #endregion
                //主表和明细表保存成功后再执行下面的方法
                try
                {
                    // Posting runs only after the header and every detail row were written. It
                    // takes the root object's BillNumberID rather than the header's, together with
                    // the header's STypeID_, OrderCode, ETypeID_ and UserTypeID, and its boolean
                    // alone sets the final result.
                    if (new BLL.Interface.SubmitBill().FZPosting(model.DbName, model.Billndex.STypeID_, model.Billndex.OrderCode, model.Billndex.ETypeID_, model.Billndex.UserTypeID, model.EditionName, model.BillNumberID) == true)
                    {
                        strResult = "SUC";
                    }
                    else
                    {
                        strResult = "FAI";
                    }
                }
                catch (Exception ex)
                {
                    // An exception during posting answers FAI, while the header and detail rows
                    // stay written.
                    rvs.Add(new ReturnValue()
                    {
                        ReturnValues = strResult
                    });
                    return JsonConvert.SerializeObject(rvs);
                }
                rvs.Add(new ReturnValue()
                {
                    ReturnValues = strResult
                });
                return JsonConvert.SerializeObject(rvs);
            }
            catch (Exception ex)
            {
                // Reached for deserialization failures and for anything thrown outside the inner
                // blocks, such as the edition check near the top; the reply is FAI.
                rvs.Add(new ReturnValue()
                {
                    ReturnValues = strResult
                });
                return JsonConvert.SerializeObject(rvs);
            }
        }
        #endregion
        #region 报表
        /// <summary>
        /// 库存总金额和进销历史报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "余额数据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockARTotalReport(string BelratorValue)//上传的Json字符串
        {
            // Most report methods share one pattern: deserialize, compare the trimmed CodeWord
            // with a fixed value, answer an empty string if it differs, and otherwise serialize
            // the data-layer result. A CodeWord missing from the JSON stays null, so Trim throws
            // and the catch also answers an empty string.
            try
            {
                JsonClass.GetStockARTotalReport model =
                                (JsonClass.GetStockARTotalReport)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockARTotalReport)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Forwards STypeID_, KTypeID_ and LoginID together with edition and database; this
                // call takes no dates, unlike GetSaleTotalReport below.
                return JsonConvert.SerializeObject(new GetStockReport().GetStockARTotalReport(model.EditionName, model.DbName, model.STypeID_, model.KTypeID_,
                    model.LoginID));

            }
            catch (Exception)
            {
                // Any exception, bad JSON included, yields an empty string rather than a FAI list,
                // so report callers must treat empty text as failure.
                return "";
            }



        }


        [WebMethod(Description = "销售数据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleTotalReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                // Reuses the GetStockARTotalReport request class; only STypeID_ and the date range
                // are forwarded, together with edition and database.
                JsonClass.GetStockARTotalReport model =
                                (JsonClass.GetStockARTotalReport)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockARTotalReport)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                return JsonConvert.SerializeObject(new GetStockReport().GetSaleTotalReport(model.EditionName, model.DbName,
                    model.STypeID_, model.BeginDate, model.EndDate));
            }
            catch (Exception)
            {
                return "";
            }
        }
        
        [WebMethod(Description = "库存状况报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                // Deserializes into GetStockReportRootObject, the same class GetStockLinearReport
                // uses below.
                JsonClass.GetStockReportRootObject model =
                                (JsonClass.GetStockReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // len is sent with PTypeID_: an empty PTypeID_ is replaced by 00000 and len stays
                // 0, while any other value is kept and len becomes 5. Example: a blank PTypeID_
                // gives 00000 and 0; a PTypeID_ of 00012 gives 00012 and 5.
                int len = 0;
                // PTypeID_ is trimmed only for this test; a non-empty value is forwarded
                // untrimmed.
                if (model.PTypeID_.Trim() == "")
                {
                    model.PTypeID_ = "00000";
                }
                else
                {
                    len = 5;
                }
                // DbName is the second argument here; GetLinearList below takes it near the end,
                // so each call must follow its own parameter order.
                return JsonConvert.SerializeObject(new GetStockReport().GetList(model.EditionName, model.DbName, model.SortID, model.KTypeID_, model.PTypeID_, model.STypeID_,
                    len, model.LoginID, model.CountNub, model.NotZreo));


            }
            catch (Exception)
            {
                return "";
            }



        }

        [WebMethod(Description = "库存状况明细报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockMXReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockFZReportRootObject model =
                                (JsonClass.GetStockFZReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockFZReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Same PTypeID_ defaulting and len rule as GetStockReport above.
                int len = 0;
                if (model.PTypeID_.Trim() == "")
                {
                    model.PTypeID_ = "00000";
                }
                else
                {
                    len = 5;
                }
                // The two literal 1 arguments are fixed by this method and not taken from the
                // request.
                return JsonConvert.SerializeObject(new GetStockMXReport().GetList(model.EditionName, model.DbName, model.KTypeID_, model.PTypeID_,
                    model.ColorID, model.SizeID, len, model.CountNub, model.LoginID, "1",
                    "1", model.NotZreo, model.STypeID_));


            }
            catch (Exception)
            {
                return "";
            }



        }

        [WebMethod(Description = "库存状况线性报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockLinearReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockReportRootObject model =
                                (JsonClass.GetStockReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Same PTypeID_ defaulting and len rule as GetStockReport above.
                int len = 0;
                if (model.PTypeID_.Trim() == "")
                {
                    model.PTypeID_ = "00000";
                }
                else
                {
                    len = 5;
                }
                // GetLinearList takes the edition first and DbName ninth, after CountNub and
                // LoginID.
                return JsonConvert.SerializeObject(new GetStockReport().GetLinearList(model.EditionName, model.SortID, model.KTypeID_, model.PTypeID_, model.STypeID_,
                    len, model.CountNub, model.LoginID, model.DbName, model.NotZreo));


            }
            catch (Exception)
            {
                return "";
            }



        }
        /// <summary>
        /// 商品进销明细表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod()]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockDetailReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockDetailReportRootObject model =
                                (JsonClass.GetStockDetailReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockDetailReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Forwards the date range and all five type IDs unchanged; no defaulting is
                // applied here, so empty or null values reach the report as sent.
                return JsonConvert.SerializeObject(new GetStockReport().GetStockDetailReport(model.EditionName, model.DbName, model.SortID, model.BeginDate,
                    model.EndDate, model.PTypeID_, model.BTypeID_, model.ETypeID_, model.KTypeID_, model.STypeID_, model.CountNub, model.LoginID));


            }
            catch (Exception)
            {
                return "";
            }


        }
        /// <summary>
        /// 货位状况报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "货位库存报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockCargoReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockAreaReportRootObject model =
                                (JsonClass.GetStockAreaReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockAreaReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Forwards KTypeID_ and CargoID along with CountNub and LoginID; the request class
                // is shared with the two area reports below.
                return JsonConvert.SerializeObject(new GetStockReport().GetStockCargoReport(model.EditionName, model.DbName, 
                    model.KTypeID_,model.CountNub, model.LoginID,model.CargoID));


            }
            catch (Exception)
            {
                return "";
            }


        }

        [WebMethod(Description = "库存分布表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockAreaReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockAreaReportRootObject model =
                                (JsonClass.GetStockAreaReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockAreaReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Uses the same request class as GetStockCargoReport but also forwards SortID,
                // PTypeID_ and STypeID_, with DbName placed before CargoID.
                return JsonConvert.SerializeObject(new GetStockReport().GetStockAreaReport(model.EditionName, model.SortID, model.KTypeID_,
                    model.PTypeID_, model.STypeID_, model.CountNub, model.LoginID, model.DbName,model.CargoID));


            }
            catch (Exception)
            {
                return "";
            }


        }
        /// <summary>
        /// 库存分布表  经销商版
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "库存分布表 经销商版")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DelarsGetStockAreaReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetStockAreaReportRootObject model =
                                (JsonClass.GetStockAreaReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetStockAreaReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // Takes the same inputs as GetStockAreaReport except CargoID, and sends them to
                // GetDelarsList.
                return JsonConvert.SerializeObject(new GetStockReport().GetDelarsList(model.EditionName, model.SortID, model.KTypeID_,
                    model.PTypeID_, model.STypeID_, model.CountNub, model.LoginID, model.DbName));


            }
            catch (Exception)
            {
                return "";
            }


        }

        /// <summary>
        /// 虚拟库存状况报表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "虚拟库存状况报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetXNStockReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetXNStockReportRootObject model =
                                (JsonClass.GetXNStockReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetXNStockReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // LeveL depends on PTypeID_: an empty one becomes 00000 with level 5, otherwise
                // the level is its length plus 5. Example: PTypeID_ 00003 has length 5, so LeveL
                // is 10.
                int LeveL = 0;
                if (model.PTypeID_.Trim() == "")
                {
                    model.PTypeID_ = "00000";
                    LeveL = 5;
                }
                else
                {
                    // Length is taken from the untrimmed value, so surrounding spaces sent by the
                    // client raise the level.
                    LeveL = model.PTypeID_.Length + 5;
                }
                return JsonConvert.SerializeObject(new GetStockReport().GetXNStockReport(model.EditionName, model.DbName, model.SortID,
                    model.STypeID_, model.KTypeID_, model.PTypeID_, LeveL, model.CountNub, model.LoginID));


            }
            catch (Exception)
            {
                return "";
            }


        }

        /// <summary>
        /// 虚拟库存分布表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "虚拟库存分布表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetXNStockAreaReport(string BelratorValue)//上传的Json字符串
        {
            try
            {
                JsonClass.GetXNStockReportRootObject model =
                                (JsonClass.GetXNStockReportRootObject)
                                    (JsonConvert.DeserializeObject(BelratorValue,
                                                                   typeof(JsonClass.GetXNStockReportRootObject)));
                //定义特征码，防止数据泄漏
                if (model.CodeWord.Trim() != "CODE_WORD_PLACEHOLDER") return "";
                // No level is computed here; PTypeID_ is forwarded as received, even when empty.
                return JsonConvert.SerializeObject(new GetStockReport().GetXNStockAreaReport(model.EditionName, model.SortID,
                    model.STypeID_, model.KTypeID_, model.PTypeID_, model.CountNub, model.LoginID, model.DbName));


            }
            catch (Exception)
            {
                return "";
            }


        }
        /// <summary>
        /// 统计拜访数
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "统计拜访数")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string BaiFangCount(string BelratorValue)//上传的Json字符串
        {
            // This method has no try block, so bad JSON or a null model raises an exception out of
            // the web method instead of returning FAI or an empty string.
            JsonClass.BaiFangCountRootObject model =
                                  (JsonClass.BaiFangCountRootObject)
                                      (JsonConvert.DeserializeObject(BelratorValue,
                                                                     typeof(JsonClass.BaiFangCountRootObject)));
            // ZT equal to 1 selects GetXuyifang; any other value, null included, selects
            // GetWeifang. Both receive the same edition, login, date, count and database values.
            if (model.ZT == "1")
                return
                       JsonConvert.SerializeObject(new GetStockReport().GetXuyifang(model.EditionName, model.LoginID, model.Date,
                           model.CountNub, model.DbName));
            return
                   JsonConvert.SerializeObject(new GetStockReport().GetWeifang(model.EditionName, model.LoginID, model.Date, model.CountNub,
                       model.DbName));
        }

        #endregion
    }
}
