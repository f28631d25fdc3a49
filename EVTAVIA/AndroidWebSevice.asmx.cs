using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Reflection;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
     [System.Web.Script.Services.ScriptService]
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region
        private string FilterVal(string Val)    //过滤有害字符
        {
            if (Val == null || Val == String.Empty) return String.Empty;
            return Val.Replace("\'", "").Replace("--", "").Replace(";", "；").Replace(",", ",").Replace("?", "?").Replace("(", "(").Replace(")", ")").Replace("@", "＠").Replace("=", "＝").Replace("+", "＋").Replace("*", "＊").Replace("#", "＃").Replace("%", "％").Replace("$", "￥").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
        #endregion

        #region LIST转table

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
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }
        #endregion

        [WebMethod(Description = "提交单据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBelratorBillServer(string BelratorValue)
        {
            List<ReturnValue> ReturnValues = new List<ReturnValue>();
            string retVal = "FAI";

            try
            {
                int iResult1 = 0;
                int iResult2 = 0;
                string BillType = string.Empty;
                string BillNumberID = "";
                string Usertypeid = "";
                string ETypeName_ = "";
                Model.JsonClass.RootObject obj = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.JsonClass.RootObject>(BelratorValue);
                Model.Belrator_BillIndex model = new Model.Belrator_BillIndex();
                try
                {
                    BLL.Interface.Belrator_BillIndex bll = new BLL.Interface.Belrator_BillIndex();
                    BLL.Interface.Belrator_BillIndex_List belrator_BillIndex_List = new BLL.Interface.Belrator_BillIndex_List();
                    //设置数据Model


                    #region  删除上传单据的数据

                    BillNumberID = "";
                    BillNumberID = obj.Billndex.BillNumberID;
                    BillType = obj.Billndex.BillType;
                    Usertypeid = obj.Billndex.UserTypeID;
                    if (obj.EditionName.Contains("ERPV3IITop"))
                    {
                        if (obj.Billndex.BillTypeID == "8" || obj.Billndex.BillTypeID == "7")
                        {
                            ETypeName_ = "0";
                        }
                        if (obj.Billndex.BillTypeID == "11" || obj.Billndex.BillTypeID == "34" || obj.Billndex.BillTypeID == "4" || obj.Billndex.BillTypeID == "66" || obj.Billndex.BillTypeID == "17" || obj.Billndex.BillTypeID == "139" || obj.Billndex.BillTypeID == "45" || obj.Billndex.BillTypeID == "201" || obj.Billndex.BillTypeID == "202" || obj.Billndex.BillTypeID == "35" || obj.Billndex.BillTypeID == "6")
                        {
                            ETypeName_ = "2";
                        }
                    }

                    model.BillNumberID = BillNumberID;
                    if (obj.Billndex.IfEditBill == "1")
                    {
                        BLL.Interface.belrator_cusstock bll_cus = new BLL.Interface.belrator_cusstock();
                        BLL.Interface.belrator_cusstock_list belrator_cusstock_list = new BLL.Interface.belrator_cusstock_list();
                        if (!bll_cus.ifztExists(obj.DbName, obj.EditionName, obj.Billndex.BillTypeID, obj.Billndex.OrderCode))
                        {
                            retVal = "提交修改的单据，原始单据已不存在！";
                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);

                        }
                        if (obj.Billndex.BillTypeID == "8" || obj.Billndex.BillTypeID == "7")
                        {
                            if (bll_cus.ifusedExists(obj.DbName, obj.EditionName, obj.Billndex.BillTypeID, obj.Billndex.OrderCode))
                            {
                                retVal = "提交修改的订单，原始单据已经引用过！";
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                            if (bll_cus.ifoverExists(obj.DbName, obj.EditionName, obj.Billndex.BillTypeID, obj.Billndex.OrderCode))
                            {
                                retVal = "提交修改的订单，原始单据已经完成！";
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                    }
                    if (obj.Billndex.BillTypeID == "520")
                    {
                        BLL.Interface.belrator_cusstock bll_cus = new BLL.Interface.belrator_cusstock();
                        BLL.Interface.belrator_cusstock_list belrator_cusstock_list = new BLL.Interface.belrator_cusstock_list();
                        if (bll_cus.Exists(obj.DbName, BillNumberID))
                        {

                            if (bll_cus.gETsTATE(obj.DbName, BillNumberID) == "3") //表示已过账
                            {
                                retVal = "SUC";
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                            if (!bll_cus.Delete(obj.DbName, BillNumberID))
                            {

                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                        if (belrator_cusstock_list.Exists(obj.DbName, BillNumberID))
                        {
                            if (!belrator_cusstock_list.Delete(obj.DbName, BillNumberID))
                            {

                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                    }
                    else if (obj.Billndex.BillTypeID == "521")
                    {

                        if (bll.Btypecardexists(obj.DbName, obj.Billndex.BTypeID_))
                        {
                            if (!bll.BtypecardDelete(obj.DbName, obj.Billndex.BTypeID_))
                            {
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                    }
                    else
                    {
                        if (bll.Exists(obj.DbName, BillNumberID))
                        {

                            if (bll.gETsTATE(obj.DbName, BillNumberID) == "3") //表示已过账
                            {
                                retVal = "SUC";
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                            if (!bll.Delete(obj.DbName, BillNumberID))
                            {

                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                        if (belrator_BillIndex_List.Exists(obj.DbName, BillNumberID))
                        {
                            if (!belrator_BillIndex_List.Delete(obj.DbName, BillNumberID))
                            {

                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                    }
                    #endregion
                    #region  主表信息获取
                    model.LoginId = obj.Billndex.LoginId;
                    model.LoginName = obj.Billndex.LoginName;
                    model.BarterType = obj.Billndex.BarterType;
                    model.BillCode = obj.Billndex.BillCode;
                    model.UserTypeID = obj.Billndex.UserTypeID;
                    model.UserFullName = obj.Billndex.UserFullName;
                    model.LoginDate = obj.Billndex.Logindate;
                    model.BillType = obj.Billndex.BillType;
                    model.BillTypeID = obj.Billndex.BillTypeID;
                    model.BillDate = obj.Billndex.BillDate;
                    model.BTypeID_ = obj.Billndex.BTypeID_;
                    model.sumQty = obj.Billndex.sumQty == null ? "0" : obj.Billndex.sumQty;
                    model.sumTotal = obj.Billndex.sumTotal == null ? "0" : obj.Billndex.sumTotal;
                    model.Stypeid = obj.Billndex.STypeID_;
                    model.Stypeid2 = obj.Billndex.STypeID2_;
                    model.KTypeID_ = obj.Billndex.KTypeID_;
                    model.KTypeID2_ = obj.Billndex.KTypeID2_;
                    model.ETypeID_ = obj.Billndex.ETypeID_;
                    model.DTypeID_ = obj.Billndex.DTypeID_;
                    model.Comment = obj.Billndex.Comment;
                    model.PriceTrack = obj.Billndex.PriceTrack;
                    model.State = "1";
                    model.PreferenceMoney = obj.Billndex.PreferenceMoney;
                    model.VipCardID = obj.Billndex.VipCardID;
                    model.PayATypeID_ = obj.Billndex.PayATypeID_;
                    model.PayATypeName = obj.Billndex.PayATypeName;
                    model.PayMoney = obj.Billndex.PayMoney;
                    model.OrderCode = obj.Billndex.OrderCode;
                    model.BillCheckID = obj.Billndex.LoginId;
                    model.IfEditBill = obj.Billndex.IfEditBill;  //是否修改单据
                    if (!obj.EditionName.Contains("FZ"))
                    {
                        model.CargoID = obj.Billndex.CargoID;             //货位号
                        model.CargoID2 = obj.Billndex.CargoID2;
                        model.CargoName = obj.Billndex.CargoName; //添加货位名称
                        model.CargoName2 = obj.Billndex.CargoName2;
                    }
                    try
                    {
                        try
                        {
                            model.PosID = obj.Billndex.PosID;  //Pos机号
                        }
                        catch
                        {
                        }
                        model.BillImage = obj.Billndex.BillImage;   //回传单据图片

                    }
                    catch
                    { }
                    #endregion
                    if (model.BillTypeID == "520")
                    {
                        iResult1 = new BLL.Interface.belrator_cusstock().Add(obj.DbName, model);
                    }
                    else if (model.BillTypeID == "521")
                    {
                        iResult1 = new BLL.Interface.Belrator_CusCard().Add(obj.DbName, model);
                    }
                    else
                    {
                        if (obj.EditionName == "QPTopV40" && String.IsNullOrEmpty(obj.Billndex.DTypeID_))//如果经销商为空 那就获取业务员所在的经销商
                        {
                            model.DTypeID_ = bll.GetDtypeId(obj.DbName, obj.Billndex.ETypeID_); ;
                        }
                        if (obj.EditionName.Contains("FZ"))
                        {

                            model.Explain = obj.Billndex.Explain;
                            model.PHID = obj.Billndex.PHID;
                        }  //木材、石材增加 备注2，板号
                        iResult1 = bll.Add(obj.DbName, model, obj.EditionName);
                        try
                        {
                            if (obj.EditionName.Contains("ERPA8Top") || obj.EditionName.Contains("ERPV3IITop"))
                            {
                                if (!String.IsNullOrEmpty(model.BillImage))
                                {
                                    byte[] bb = Convert.FromBase64String(model.BillImage);
                                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bb);
                                    bb = new System.IO.BinaryReader(ms).ReadBytes(Convert.ToInt32(ms.Length));
                                    bll.UpdateBill(obj.DbName, obj.Billndex.BillNumberID, bb);
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
                try
                {
                    #region  主子表信息获取
                    //记录表身数据 --- begin
                    Model.Belrator_BillIndex_List model2 = new Model.Belrator_BillIndex_List();
                    BLL.Interface.Belrator_BillIndex_List bll2 = new BLL.Interface.Belrator_BillIndex_List();
                    DataTable Dt = new DataTable();
                    Dt = ToDataTable(obj.BillList);
                    int row = Dt.Rows.Count;
                    for (int i = 0; i < row; i++)
                    {
                        model2.BillNumberID = BillNumberID;
                        model2.DetailRowID = Dt.Rows[i]["detailRowID"].ToString().Trim();
                        model2.PTypeID_ = Dt.Rows[i]["pTypeID_"].ToString().Trim();                 // 商品ID
                        model2.PTypeName = Dt.Rows[i]["pTypeName"].ToString().Trim();                 // 商品名称
                        model2.KTypeID_ = Dt.Rows[i]["kTypeID_"].ToString().Trim();                  //库房ID
                        model2.KTypeID2_ = Dt.Rows[i]["kTypeID2_"].ToString().Trim();                  //库房ID
                        model2.STypeID_ = Dt.Rows[i]["sTypeID_"].ToString().Trim();
                        model2.UnitID_ = Dt.Rows[i]["unitID_"].ToString().Trim();                   //单位ID
                        model2.UintNum = Dt.Rows[i]["unitNum"].ToString().Trim();
                        model2.UintName = Dt.Rows[i]["uintName"].ToString().Trim();                 // 单位名称
                        model2.UintRate = Dt.Rows[i]["uintRate"].ToString().Trim();
                        if (model2.UintRate == "0")
                        {
                            model2.UintRate = "1";
                        }

                        if (model2.UintRate == "")
                        {
                            model2.UintRate = "1";
                        }
                        model2.PDAQty = Dt.Rows[i]["pDAQty"].ToString().Trim() == "" ? "1" : Dt.Rows[i]["pDAQty"].ToString().Trim();              //物品数量
                        model2.PDAPrice = Dt.Rows[i]["pDAPrice"].ToString().Trim();                //物品价格
                        if (model2.PDAPrice == "")
                        {
                            model2.PDAPrice = "0";
                        }
                        try
                        {
                            if (String.IsNullOrEmpty(Dt.Rows[i]["StockQty"].ToString().Trim()))
                            {
                                model2.StockQty = "0";
                            }
                            else model2.StockQty = Dt.Rows[i]["StockQty"].ToString().Trim();
                        }
                        catch
                        { }
                        model2.PDADiscount = Dt.Rows[i]["pDADiscount"].ToString().Trim();
                        if (model2.PDADiscount == "")
                        {
                            model2.PDADiscount = "1";
                        }
                        model2.PDADistPrice = Dt.Rows[i]["pDADiscountPrice"].ToString().Trim();
                        if (model2.PDADistPrice == "")
                        {
                            model2.PDADistPrice = "0";
                        }
                        model2.Comment = Dt.Rows[i]["comment"].ToString().Trim();
                        model2.DetailType_ = Dt.Rows[i]["detailType"].ToString().Trim();
                        model2.UsedType = Dt.Rows[i]["usedType"].ToString().Trim();
                        model2.ColorID = Dt.Rows[i]["colorID"].ToString().Trim();                   // 颜色ID
                        model2.ColorName = Dt.Rows[i]["colorName"].ToString().Trim();               // 颜色
                        model2.SizeID = Dt.Rows[i]["sizeID"].ToString().Trim();
                        model2.SizeName = Dt.Rows[i]["sizeName"].ToString().Trim();
                        model2.Stockuniqueid = Dt.Rows[i]["Stockuniqueid"].ToString().Trim();             //库存唯一ID
                        model2.Serial = Dt.Rows[i]["serial"].ToString().Trim();                    //商品系列号
                        model2.OrderID = Dt.Rows[i]["orderID"].ToString().Trim();
                        model2.GoodSorder = Dt.Rows[i]["goodsorder"].ToString().Trim();
                        model2.GoodsNumber = Dt.Rows[i]["goodsnumber"].ToString().Trim();
                        model2.ProduceDate = Dt.Rows[i]["producedate"].ToString().Trim();
                        model2.ValidDate = Dt.Rows[i]["validdate"].ToString().Trim();
                        try
                        {
                            model2.ParBarcode = Dt.Rows[i]["ParBarcode"].ToString();//关联大单位条码
                            model2.PackQty = Dt.Rows[i]["PackQty"].ToString();//包装量
                            try
                            {
                                model2.PreferenTotal = Dt.Rows[i]["PreferenTotal"].ToString() == "" ? "0" : Dt.Rows[i]["PreferenTotal"].ToString();//促销折上折
                            }
                            catch { model2.PreferenTotal = "0"; }
                            try
                            {
                                model2.DistTotal = Dt.Rows[i]["DistTotal"].ToString();//折让总额
                            }
                            catch
                            {

                            }
                        }
                        catch
                        {
                        }
                        #endregion
                        if (model.BillTypeID == "520")
                        {
                            iResult2 = new BLL.Interface.belrator_cusstock_list().Add(obj.DbName, model2);
                        }
                        else if (model.BillTypeID == "521")
                        {
                            iResult2 = new BLL.Interface.Belrator_CusCard_list().Add(obj.DbName, model2);
                        }
                        else
                        {
                            iResult2 = bll2.Add(obj.EditionName, obj.DbName, model2);
                        }
                        if (iResult2 == 0)
                        {
                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
                if (iResult1 == 0 || iResult2 == 0)
                {
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
                //提交单据
                BLL.Interface.SubmitBill bll_sb = new BLL.Interface.SubmitBill();
                bool IsSubmit = false;
                #region 物流门店过账
                string DlyAccount = "否";
                try
                {
                    if (obj.Billndex.DlyAccount.ToString() == "1")
                    {
                        DlyAccount = "是";
                    }
                    else
                    {
                        DlyAccount = "否";
                    }
                }
                catch
                {

                }
                if (model.BillTypeID == "520" || model.BillTypeID == "521")
                {
                    if (iResult1 != 0 && iResult2 != 0)
                    {
                        retVal = "SUC";
                    }
                    else
                    {
                        retVal = "FAI";
                    }
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
                if (DlyAccount == "是")
                {
                    if (obj.Billndex.BillTypeID == "34" || obj.Billndex.BillTypeID == "11" || obj.Billndex.BillTypeID == "45" || obj.Billndex.BillTypeID == "17")
                    {
                        if (obj.EditionName.Contains("FZ"))
                        {
                            IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName,model.BillImage);
                            BLL.Interface.BillPosting BillPosting_bll = new BLL.Interface.BillPosting();
                            if (BillPosting_bll.IfEXistsBillcode(obj.DbName, obj.EditionName, obj.BillNumberID, obj.Billndex.BillTypeID))
                            {
                                retVal = "DlyAccount:该单据编号已经存在,不能过账！";
                            }
                            else if (obj.Billndex.isDEALER == "1")
                            {
                                if (iResult1 != 0 && iResult2 != 0 && IsSubmit == true)
                                {
                                    retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                                }
                                else
                                {
                                    retVal = "FAI";
                                }
                            }
                            else if (BillPosting_bll.ifDataTrue(obj.DbName, obj.EditionName, obj.BillNumberID, obj.Billndex.BillTypeID))
                            {
                                retVal = "DlyAccount:数据有误，无法过账！";
                            }
                            else if (IsSubmit == false)
                            {
                                retVal = "FAI";
                            }
                            else
                            {
                                DataTable dt;
                                if (obj.EditionName.Contains("FZNetII"))
                                {
                                    dt = bll_sb.FZNETPosting(obj.DbName, model.BillNumberID);
                                    if (dt.Rows.Count > 0)
                                    {
                                        if (int.Parse(dt.Rows[0][0].ToString()) < 0)
                                        {
                                            retVal = "DlyAccount:过账失败 " + dt.Rows[0][1].ToString();
                                        }
                                        else
                                        {
                                            retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                                        }
                                    }
                                    else
                                    {
                                        retVal = "FAI";
                                    }
                                }
                                else
                                {
                                    dt = bll_sb.Posting(obj.DbName, model.BillCode);
                                    if (dt.Rows.Count > 0)
                                    {
                                        if (int.Parse(dt.Rows[0][0].ToString()) < 0)
                                        {
                                            retVal = "DlyAccount:" + dt.Rows[0][1].ToString();
                                        }
                                        else
                                        {
                                            retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                                        }
                                    }
                                    else
                                    {
                                        retVal = "FAI";
                                    }
                                }
                            }
                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                        }
                    }
                }
                #endregion
                if (obj.EditionName.Contains("CALVATIA") || obj.EditionName.Contains("SyraNixV") || obj.EditionName.Contains("FZ") || obj.EditionName.Contains("SYLSV"))
                {
                    if (obj.EditionName.Contains("FZ"))
                    {

                        if (BillType== "StockCheck")
                        { 
                            if (bll_sb.fzGetDaata(obj.DbName, obj.Billndex.KTypeID_))
                            {
                                IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName,model.BillImage);
                            }
                            else
                            {
                                retVal = BillType;
                                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                            }
                        }
                        else
                        {
                            IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                        }


                    }
                    else if (BillType == "StockCheck")
                    {
                        //当提交盘点时，查询出是否在仓库维护中设定有商品分类或A,B,C类，是则进行只允许提交商品所对应的盘点单据
                        if (bll_sb.GetDaata(obj.DbName, obj.Billndex.KTypeID_))
                        {
                            IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                        }
                        else
                        {
                            retVal = "StockCheck";
                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                        }
                    }
                    else if (BillType == "CargoCheck")
                    {
                        //当提交盘点时，查询出是否在仓库维护中设定有商品分类或A,B,C类，是则进行只允许提交商品所对应的盘点单据
                        if (bll_sb.GetCargoCheckDaata(obj.DbName, obj.Billndex.KTypeID_, obj.Billndex.CargoID))
                        {
                            IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                        }
                        else
                        {
                            retVal = "StockCheck";
                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                        }
                    }
                    else
                    {
                        IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                    }

                }

                else
                {
                    #region 9905判断
                    if (DlyAccount == "是")
                    {
                        if (obj.Billndex.BillTypeID == "17" || obj.Billndex.BillTypeID == "11" || obj.Billndex.BillTypeID == "12")
                        {
                            if (obj.EditionName.Contains("ERPA8Top") || obj.EditionName.Contains("ERPV3IITop")||obj.EditionName.Contains("IxreDex") || obj.EditionName.Contains("IxreDexOnline"))
                            {
                                IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                                if (iResult1 != 0 && iResult2 != 0 & IsSubmit == true)
                                {
                                    if (obj.Billndex.isDEALER == "1")
                                    {
                                        retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                                        ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                        return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                    }
                                    DataTable dt;
                                    dt = bll_sb.HHPosting(obj.DbName, model.BillNumberID,obj.EditionName);
                                    if (dt.Rows.Count > 0)
                                    {
                                        if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                                        {

                                            retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                        }
                                        try
                                        {
                                            retVal = "DlyAccount:" + dt.Rows[0][1].ToString();
                                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                        }
                                        catch
                                        {
                                            retVal = "FAI";
                                            ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                            return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                        }
                                    }
                                    else
                                    {
                                        retVal = "FAI";
                                        ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                        return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                    }
                                }
                                else
                                {
                                    retVal = "FAI";
                                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                                }
                            }
                        }


                    }
                    #endregion
                    IsSubmit = bll_sb.IsSubmitBill(obj.DbName, BillNumberID, BillType, obj.EditionName, model.BillImage);
                }

                if (iResult1 != 0 && iResult2 != 0 && IsSubmit == true)
                {
                    if (obj.Billndex.IfEditBill != "1")
                    {
                        string Edition = obj.EditionName;
                        if (Edition.Contains("ERPA8") || Edition.Contains("ERPV3IITop"))
                        {
                            string ExamineFlag = "1";
                            bll_sb.IsAuditingBill(obj.DbName, Usertypeid, ETypeName_, ExamineFlag);
                            if (iResult1 != 0 && iResult2 != 0 & IsSubmit == true)
                            {
                                retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);

                            }
                            else
                            {
                                retVal = "FAI";
                            }
                        }
                        else
                        {
                            retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                        }
                    }
                    else
                    {
                        retVal = "SUC:" + bll_sb.GerVchcodeById(obj.DbName, BillNumberID);
                    }
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
                else
                {
                    ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                    return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
                }
            }
            catch (Exception ex)
            {
                ReturnValues.Add(new ReturnValue { ReturnValues = retVal });
                return Newtonsoft.Json.JsonConvert.SerializeObject(ReturnValues);
            }
        }
        public class ReturnValue
        {
            public string ReturnValues { get; set; }
        }
    }
}
