using DBUtility.PhoneInterface;
using System;
using System.Collections.Generic;

namespace BLL.Interface
{
    /// <summary>
    /// Thin layer over the versioned phone interfaces; most methods pick the implementation from
    /// the edition name they are given.
    /// </summary>
    public class AddBtypeBLL
    {

        public class LookBtypee
        {
            public string Image1 { get; set; }
            public string Image2 { get; set; }
            public string Image3 { get; set; }
        }

        /// <summary>
        /// Returns the three image paths stored for a customer, one entry per row returned; an
        /// empty result gives an empty list.
        /// </summary>
        public List<LookBtypee> GetData(string DbName,string BTypeid)
        {
            // The edition here is fixed to "LanriRix" and does not come from the caller.
            BasePhoneInterface BasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion("LanriRix");
            List<LookBtypee> shangbao = new List<LookBtypee>();
            System.Data.DataTable dt = BasePhoneInterface.GetData(DbName, BTypeid);
            for (int i = 0, loopTo = dt.Rows.Count; i < loopTo; i++)
                shangbao.Add(new LookBtypee { Image1 = dt.Rows[i]["Image1"].ToString().Trim(), Image2 = dt.Rows[i]["Image2"].ToString().Trim(), Image3 = dt.Rows[i]["Image3"].ToString().Trim() });
            dt.Dispose();
            return shangbao;
        }


        /// <summary>
        /// 新增单位
        /// </summary>
        /// <param name="editionname">版本</param>
        /// <param name="bTypeID">单位id</param>
        /// <param name="ETypeID">职员id</param>
        /// <param name="OldAddress">原地址</param>
        /// <param name="NewAddress">新地址</param>
        /// <param name="UpdateReason">原因</param>
        /// <param name="Person">联系人</param>
        /// <param name="Mobile">电话</param>
        /// <param name="image1">图片1</param>
        /// <param name="image2">图片2</param>
        /// <param name="image3">图片3</param>
        /// <param name="longitude">经度</param>
        /// <param name="latitude">纬度</param>
        /// <param name="distance">距离</param>
        /// <param name="lineID">线路ID</param>
        public bool UploadData(string DbName,string editionname, string BTypeID, string ETypeID, string OldAddress,
            string NewAddress, string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3,
            string Longitude, string Latitude, string Distance, string LineID, string btypename, string phone,string priceType,string oldPriceType)
        {
            // The editionname argument is not passed on; the fixed "LanriRix" interface is
            // always used, and the address change and the old and new price types go to it
            // together.
            return PhoneInterfaceManger.getPhoneInterfaceVersion("LanriRix").UploadData(DbName,BTypeID, ETypeID, OldAddress,
           NewAddress, UpdateReason, Person, Mobile, Image1, Image2, Image3,
           Longitude, Latitude, Distance, LineID, btypename,phone, priceType, oldPriceType);
        }
        /// <summary>
        /// 抚州新增单位
        /// </summary>
        /// <param name="bTypeID">单位id</param>
        /// <param name="loginID">职员id</param>
        /// <param name="address">地址</param>
        /// <param name="person">联系人</param>
        /// <param name="mobile">联系电话</param>
        /// <param name="bTypeName">单位名称</param>
        /// <param name="phone">联系固话</param>
        /// <param name="comment">备注</param>
        /// <param name="priceTypeid">价格类型</param>
        /// <param name="userCode">登陆帐户编码</param>
        /// <returns></returns>
        public string fzUploadData(string DbName,string EditionName, string BTypeID_, string LoginID, string Address, string Person,
            string Mobile, string BTypeName, string Phone, string Comment, string PriceTypeid, string UserCode)
        {
            // Here the implementation is chosen from the caller's EditionName, and the same name
            // is also passed to the call.
            BasePhoneInterface PhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            return PhoneInterface.fzUploadData(DbName, EditionName, BTypeID_, LoginID, Address, Person, Mobile, BTypeName,
           Phone, Comment, PriceTypeid, UserCode);
        }

        /// <summary>
        /// 电信，新增单位
        /// </summary>
        /// <param name="editionname">版本</param>
        /// <param name="Parid">类别</param>
        /// <param name="UserCode">用户编码</param>
        /// <param name="FullName">名称</param>
        /// <param name="TelAndAddress">地址</param>
        /// <param name="LinkMan1">联系人</param>
        /// <param name="LinkMobile1">联系电话1</param>
        /// <param name="LinkTel1">联系电话2</param>
        /// <param name="LinkComment">传真</param>
        /// <param name="pricetype">价格类型</param>
        /// <param name="ETypeID">职员ID</param>
        /// <param name="UpdateReason">原因</param>
        /// <param name="Image1">图片1</param>
        /// <param name="Image2">图片2</param>
        /// <param name="Image3">图片3</param>
        /// <param name="Longitude">经度</param>
        /// <param name="Latitude">纬度</param>
        /// <param name="Distance">距离</param>
        /// <param name="LineID">线路</param>
        /// <param name="LoginID">登录人</param>
        /// <param name="GatherBTypeID">单位汇总ID</param>
        /// <returns></returns>
        public string AddBtype(string DbName,string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string LoginId, string GatherBTypeID)
        {
            // Every argument is passed straight through, in the same order, to the interface
            // chosen by editionname.
            return PhoneInterfaceManger.getPhoneInterfaceVersion(editionname).AddBtype(DbName, editionname, Parid, UserCode, FullName, TelAndAddress, LinkMan1, LinkMobile1, LinkTel1, LinkComment1, pricetype, ETypeID, UpdateReason, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, LoginId, GatherBTypeID);
        }

        /// <summary>
        /// Removes these punctuation characters from the text. Because "/" is removed before "//",
        /// the "//" replace never finds anything. A null argument throws.
        /// </summary>
        public string Trim(string zifu)
        {
            return zifu.Replace(",", "").Replace("'", "").Replace(";", "").Replace(":", "").Replace("/", "").Replace("?", "").Replace("<", "").Replace(">", "").Replace(".", "").Replace("#", "").Replace("%", "").Replace("%", "").Replace("^", "").Replace("//", "").Replace("@", "").Replace("(", "").Replace(")", "").Replace("*", "").Replace("~", "").Replace("`", "").Replace("$", "");
        }
    }
}
