/*
 * Forwards bill-submission checks and posting operations to a single data-access object, passing
 * the database name with each call. One method, exswl, does not use that object. It runs
 * caller-supplied SQL text directly on the helper registered for the database and returns its
 * first result table. The class adds no logic of its own, so every result and failure comes from
 * the data layer.
 */
using System.Data;
using DBUtility.PhoneInterface;
using Model;
using DBUtility.DBManager;
using DBUtility;
using System.Data.SqlClient;
namespace BLL.Interface
{
    /// <summary>
    /// 提交单据业务逻辑类SubmitBill 。 Palm模块的接口实现类
    /// (备注：自动生成代码,如果存储过程有变化必须重新生成此文件)
    /// </summary>
    public class SubmitBill
    {
        /// <summary>
        /// Every method except exswl uses this object. The class keeps no other state.
        /// </summary>
        private readonly DBUtility.PhoneInterface.SubmitBill dal = new DBUtility.PhoneInterface.SubmitBill();
        public SubmitBill()
        { }
        /// <summary>
        /// 得到当前员工的销售单不存在的明细
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable exswl(string DbName, string sql)
        {
            // The helper is looked up per call by DbName. The sql string is executed exactly as
            // given, so the caller must build the full statement.
            DbHelperSQL help = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName);
            // Only the first table of the query result is returned. A result with no tables makes
            // Tables[0] throw.
            return help.Query(sql).Tables[0];
        }
        /// <summary>
        /// 验货验证是否提交 若真表示已经提交不能知行下一步操作
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {
            // When this returns true, the data layer reports the inspection bill as already
            // submitted, and the caller must not continue.
            return dal.YANHUOIsSubmitBill(DbName, BillNumberID, Billtype);
        }
        /// <summary>
        /// 判断单据是否已提交 若真表示已经提交不能知行下一步操作
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <param name="Billtype"></param>
        /// <returns></returns>
        public bool IsSubmitBill(string DbName, string BillNumberID, string Billtype, string editionname, string imageimage)
        {
            // editionname and imageimage are passed through untouched; this layer does not read
            // them.
            return dal.IsSubmitBill(DbName, BillNumberID, Billtype, editionname, imageimage);
        }
        /// <summary>
        ///提交验货单
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="oldvchcode"></param>
        /// <param name="yanshouid"></param>
        /// <param name="etypeid"></param>
        /// <param name="editionname"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid, string etypeid, string editionname, string billnumberid)
        {
            // Returns the data layer's success flag for posting the inspection bill. The seven
            // string arguments are forwarded in the same order.
            return dal.FZPosting(DbName, stypeid, oldvchcode, yanshouid, etypeid, editionname, billnumberid);
        }
        public DataTable HHPosting(string DbName, string vchcode, string editionname)
        {
            return dal.HHPosting(DbName, vchcode, editionname);
        }
        public DataTable Posting(string DbName, string vchcode)
        {
            // Returns the data layer's table for vchcode as is. No edition name is passed, unlike
            // HHPosting above.
            return dal.Posting(DbName, vchcode);
        }
        /// <summary>
        /// 扫产品验货
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BILLNUMBERID"></param>
        /// <returns></returns>
        public DataTable FZNETPosting(string DbName, string BILLNUMBERID)
        {
            return dal.FZNETPosting(DbName, BILLNUMBERID);
        }

        /// <summary>
        /// 根据货位标签获取表体记录
        /// </summary>
        public bool GetCargoCheckDaata(string DbName, string stockid, string klocationid)
        {
            return dal.GetCargoCheckDaata(DbName, stockid, klocationid);
        }
        //根据单据id获取记录
        public bool GetDaata(string DbName, string DbNameid)
        {
            return dal.GetDaata(DbName, DbNameid);
        }
        public bool fzGetDaata(string DbName, string DbNameid)
        {
            return dal.fzGetDaata(DbName, DbNameid);
        }

        /// <summary>
        /// 判断该二级部门是否 验证该单据号没批准的
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="OperatorETypeID"></param>
        /// <param name="BillIndexType"></param>
        /// <param name="showReasonMx"></param>
        /// <returns></returns>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx)
        {
            // The three filter strings are forwarded unchanged. A true result comes straight from
            // the data layer's check.
            return dal.IsAuditingBill(DbName, OperatorETypeID, BillIndexType, showReasonMx);
        }
        //通过billnumberid查询单据vchcode
        public string GerVchcodeById(string DbName, string billnumberid)
        {
            // Returns the vchcode text the data layer finds for billnumberid. What comes back when
            // none exists is decided there.
            return dal.GerVchcodeById(DbName, billnumberid);
        }
    }
}
