using System.Data;
using Model;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public abstract class BasePhoneInterface
    {

        #region 手机接1.0
        /// <summary>
        /// 获取商品明细账数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="BTypeID_">客户编号</param>
        /// <param name="ETypeID_">经手人编号</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns>DataTable对象</returns>
        public abstract DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId);


        /// <summary>
        /// 商品库存数量查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="PTypeid">商品编号</param>
        /// <param name="KTypeid">仓库编号</param>
        /// <returns></returns>
        public abstract DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid);

        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序ID</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="j"></param>
        /// <param name="UserId">UserId值</param>
        /// <returns></returns>
        public abstract DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo);

        /// <summary>
        /// 查询库存明细表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="ColorID">颜色</param>
        /// <param name="SizeID">尺码</param>
        /// <param name="STypeID_">商铺编号</param>
        /// <returns></returns>
        public virtual DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            return null;
        }


        public virtual DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            return null;
        }

        /// <summary>
        /// 显示刷新时间
        /// </summary>
        /// <returns></returns>
        public virtual string GetTimesDealers(string DbName)
        {
            return null;
        }

        public abstract string GetTimes(string DbName);

        #endregion

        #region 手机接口2.0
        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="VipCardName">会员姓名</param>
        /// <param name="VipCardPhone">联系电话</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="CardZT">卡状态</param>
        /// <returns></returns>
        public abstract DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT);

        /// <summary>
        /// 会员生日提醒
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public virtual DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            return null;
        }

        /// <summary>
        /// 获取当日营业统计数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="StypeId">店铺编号</param>
        /// <param name="Cmode">类型（P|S）</param>
        /// <param name="Operatorid">操作员ID</param>
        /// <returns></returns>
        public abstract DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid);

        /// <summary>
        /// 获取会员消费信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="LoginId">用户编码</param>
        /// <param name="StratDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="VipCardName">姓名</param>
        /// <param name="VipCardPhone">电话</param>
        /// <returns></returns>
        public virtual DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            return null;
        }

        /// <summary>
        /// 会员卡充值查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="LoginId">用户编码</param>
        /// <param name="StratDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            return null;
        }

        /// <summary>
        /// 获得业务员拜访计划中的客户数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public abstract DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition);

        public abstract DataTable GetWeifang(string ename, string edate, string DbName);
        #endregion

    }
}
