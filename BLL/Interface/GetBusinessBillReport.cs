/*
 * Builds a list of business bill report rows for a phone interface, picking the data source by
 * edition name. GetList maps the caller's bill type ID through Billtype and asks the
 * edition-specific BasePhoneInterface for the report table. It passes a copy of that table to
 * Billtype.GetBillTypeName and uses the returned table from then on. It then adds any missing
 * optional columns as string columns, turns each row's stored image bytes into Base64 text, and
 * copies every row into a BusinessBillReport of trimmed strings, the nested result type.
 */
using System;
using System.Collections.Generic;
using DBUtility;
using DBUtility.PhoneInterface;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace BLL.Interface
{
    /// <summary>
    /// Holds no state, so each GetList call depends only on its arguments and the tables it
    /// fetches.
    /// </summary>
    public class GetBusinessBillReport
    {
        /// <summary>
        /// Returns one BusinessBillReport per row of the fetched table, in table order, and an
        /// empty table gives an empty list. EditionName picks the interface version and the
        /// Billtype mapping, and at the image step it decides whether image bytes are decompressed.
        /// sortid, IsBusiness, BillNumberID and DbName are passed unchanged to the edition's
        /// GetBusinessBillReport.
        /// </summary>
        public List<BusinessBillReport> GetList(string EditionName, string sortid, string IsBusiness, string BillTypeID, string BillNumberID, string DbName)
        {
                // The same EditionName is also given to both Billtype helpers, so the interface,
                // the bill type mapping and the type names all follow one edition.
                BasePhoneInterface basepho = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
                // Filled in row order and returned even when no rows come back.
                List<BusinessBillReport> model = new List<BusinessBillReport>();
                DataTable dt = new DataTable();
                dt = null;

                // GetBillTypeid translates the caller's bill type ID for the chosen edition. A
                // result that is blank after trimming means no translation, and the caller's value
                // is used as is. For example, if the lookup returns "   ", BillTypeIDNew becomes
                // BillTypeID.
                string BillTypeIDNew = DBUtility.Billtype.GetBillTypeid(BillTypeID, EditionName);

                if (BillTypeIDNew.ToString().Trim() == "")
                {
                    BillTypeIDNew = BillTypeID;
                }

                // Copy() gives GetBillTypeName a separate table instead of the one the interface
                // returned. From here on, only the table that GetBillTypeName returns is read and
                // changed.
                dt = DBUtility.Billtype.GetBillTypeName(EditionName, basepho.GetBusinessBillReport(DbName, sortid, IsBusiness, BillTypeIDNew, BillNumberID).Copy());

                // Reading a DataRow by a column name the table lacks throws, so each column the
                // loop reads that the report query may not return is added here as an empty string
                // column. Rows then hold DBNull in it, which ToString turns into "", so such
                // fields come out empty in the result. Each add is guarded by Contains, so a name
                // tested twice is added at most once, and an existing column keeps its own type.
                if (!dt.Columns.Contains("VipCardID"))
                {
                    dt.Columns.Add("VipCardID", typeof(string));
                }

                if (!dt.Columns.Contains("CardNo"))
                {
                    dt.Columns.Add("CardNo", typeof(string));
                }
    
                if (!dt.Columns.Contains("isUsed"))
                {
                    dt.Columns.Add("isUsed", typeof(string));
                }

                if (!dt.Columns.Contains("CheckName"))
                {
                    dt.Columns.Add("CheckName", typeof(string));
                }
    
                if (!dt.Columns.Contains("CheckID"))
                {
                    dt.Columns.Add("CheckID", typeof(string));
                }  
    
                if (!dt.Columns.Contains("ToDate"))
                {
                    dt.Columns.Add("ToDate", typeof(string));
                }

                if (!dt.Columns.Contains("STypeName"))
                {
                    dt.Columns.Add("STypeName", typeof(string));
                }

                if (!dt.Columns.Contains("ToDate"))
                {
                    dt.Columns.Add("ToDate", typeof(string));
                }

                if (!dt.Columns.Contains("BillType"))
                {
                    dt.Columns.Add("BillType", typeof(string));
                }

                if (!dt.Columns.Contains("BillID"))
                {
                    dt.Columns.Add("BillID", typeof(string));
                }

                if (!dt.Columns.Contains("STypeID"))
                {
                    dt.Columns.Add("STypeID", typeof(string));
                }

                if (!dt.Columns.Contains("kTypeID2_"))
                {
                    dt.Columns.Add("kTypeID2_", typeof(string));
                }

                if (!dt.Columns.Contains("KTypeName2"))
                {
                    dt.Columns.Add("KTypeName2", typeof(string));
                }

                if (!dt.Columns.Contains("Preferential"))
                {
                    dt.Columns.Add("Preferential", typeof(string));
                }

                if (!dt.Columns.Contains("atyeptotal"))
                {
                    dt.Columns.Add("atyeptotal", typeof(string));
                }

                if (!dt.Columns.Contains("FullName"))
                {
                    dt.Columns.Add("FullName", typeof(string));
                }

                if (!dt.Columns.Contains("UserCode"))
                {
                    dt.Columns.Add("UserCode", typeof(string));
                }

                if (!dt.Columns.Contains("AtypeID"))
                {
                    dt.Columns.Add("AtypeID", typeof(string));
                }

                if (!dt.Columns.Contains("bTypeID_"))
                {
                    dt.Columns.Add("bTypeID_", typeof(string));
                }

                if (!dt.Columns.Contains("eTypeID_"))
                {
                    dt.Columns.Add("eTypeID_", typeof(string));
                }

                if (!dt.Columns.Contains("kTypeID_"))
                {
                    dt.Columns.Add("kTypeID_", typeof(string));
                }

                if (!dt.Columns.Contains("dTypeID_"))
                {
                    dt.Columns.Add("dTypeID_", typeof(string));
                }

                if (!dt.Columns.Contains("distotal"))
                {
                    dt.Columns.Add("distotal", typeof(string));
                }

                if (!dt.Columns.Contains("PayMoneyAccount"))
                {
                    dt.Columns.Add("PayMoneyAccount", typeof(string));
                }

                if (!dt.Columns.Contains("PStandard"))
                {
                    dt.Columns.Add("PStandard", typeof(string));
                }

                if (!dt.Columns.Contains("PType"))
                {
                    dt.Columns.Add("PType", typeof(string));
                }

                if (!dt.Columns.Contains("eTypeID_"))
                {
                    dt.Columns.Add("eTypeID_", typeof(string));
                }

                if (!dt.Columns.Contains("PayATypeID"))
                {
                    dt.Columns.Add("PayATypeID", typeof(string));
                }

                // FileName is added so the image step can index it. When added here it is a string
                // column, so "as byte[]" yields null for its cells.
                if (!dt.Columns.Contains("FileName"))
                {
                    dt.Columns.Add("FileName", typeof(string));
                }

                // FileNamee receives the Base64 text of the image, and BillImage is read from it.
                // It stays DBNull, read as "", for rows whose conversion is skipped or fails.
                if (!dt.Columns.Contains("FileNamee"))
                {
                    dt.Columns.Add("FileNamee", typeof(string));
                }

                if (!dt.Columns.Contains("STypeID"))
                {
                    dt.Columns.Add("STypeID", typeof(string));
                }

                if (!dt.Columns.Contains("Explain"))
                {
                    dt.Columns.Add("Explain", typeof(string));
                }


                // The count is read once before the loop, and the loop adds no rows, so it matches
                // dt.Rows.Count throughout.
                int dt_iCount = dt.Rows.Count;
                for (int i = 0; i < dt_iCount; i++)
                {
                    // Any exception from the image conversion is swallowed, so a bad or missing
                    // image never stops the report. That row is still added with whatever
                    // FileNamee holds.
                    try
                    {
                        // For editions whose name contains "IxreDex", the FileName bytes go
                        // through CompressHelper.DecompressBytes before Base64 encoding. This
                        // branch runs without the emptiness test used by the other branch, so any
                        // failure there is left to the catch.
                        if (EditionName.Contains("IxreDex"))
                        {
                            string strTemp = System.Convert.ToBase64String(DBUtility.CompressHelper.DecompressBytes(dt.Rows[i]["FileName"] as byte[]));
                            dt.Rows[i]["FileNamee"] = strTemp;
                            // AcceptChanges commits the whole table's pending edits, so the
                            // FileNamee values written so far are no longer marked as modified.
                            dt.AcceptChanges();
                        }
                        else if (!string.IsNullOrEmpty(dt.Rows[i]["FileName"].ToString().Trim()))
                        {
                            // Other editions encode the stored bytes directly. The emptiness test
                            // above works on the cell's text: DBNull gives "" and is skipped,
                            // while a byte array prints as its type name and passes. If the cell
                            // holds something other than byte[], the cast yields null and
                            // ToBase64String throws, which the catch absorbs.
                            string strTemp = System.Convert.ToBase64String(dt.Rows[i]["FileName"] as byte[]);
                            dt.Rows[i]["FileNamee"] = strTemp;
                            dt.AcceptChanges();
                        }

                    }
                    catch
                    {
 
                    }


                    // Every field is read as trimmed text, so numbers and dates arrive in whatever
                    // string form the DataTable gives them. The Preferential column feeds both
                    // Preferential and PreferenceMoney, and BillType is read from the BillTypeName
                    // column, not from the BillType column added above. BillTypeName and the name,
                    // code, date and total columns are not added here, so the table from
                    // GetBillTypeName must already contain them.
                    model.Add(new BusinessBillReport
                    {


                        isUsed = dt.Rows[i]["isUsed"].ToString().Trim(),
                        BTypeName = dt.Rows[i]["BTypeName"].ToString().Trim(),
                        ETypeName = dt.Rows[i]["ETypeName"].ToString().Trim(),
                        DTypeName = dt.Rows[i]["DTypeName"].ToString().Trim(),
                        KTypeName = dt.Rows[i]["KTypeName"].ToString().Trim(),
                        Commnet = dt.Rows[i]["Explain"].ToString().Trim(),
                        BillImage = dt.Rows[i]["FileNamee"].ToString().Trim(),
                        PayATypeID_ = dt.Rows[i]["PayATypeID"].ToString().Trim(),
                        PayMoneyAccount = dt.Rows[i]["PayMoneyAccount"].ToString().Trim(),
                        Explain = dt.Rows[i]["Commnet"].ToString().Trim(),     //单据摘要字段名称与List<>中不一致，固调换
                        BillCode = dt.Rows[i]["BillCode"].ToString().Trim(),
                        BillDate = dt.Rows[i]["BillDate"].ToString().Trim(),
                        SumQty = dt.Rows[i]["SumQty"].ToString().Trim(),
                        SumTotal = dt.Rows[i]["SumTotal"].ToString().Trim(),
                        ToDate = dt.Rows[i]["ToDate"].ToString().Trim(),
                        FreeTotal = dt.Rows[i]["FreeTotal"].ToString().Trim(),
                        BillTotal = dt.Rows[i]["BillTotal"].ToString().Trim(),
                        ReTotal = dt.Rows[i]["ReTotal"].ToString().Trim(),
                        BTypeID_ = dt.Rows[i]["bTypeID_"].ToString().Trim(),
                        ETypeID_ = dt.Rows[i]["eTypeID_"].ToString().Trim(),
                        KTypeID_ = dt.Rows[i]["kTypeID_"].ToString().Trim(),
                        DTypeID_ = dt.Rows[i]["dTypeID_"].ToString().Trim(),
                        AtypeUserCode = dt.Rows[i]["UserCode"].ToString().Trim(),
                        AtypeName = dt.Rows[i]["FullName"].ToString().Trim(),
                        AtypeTotal = dt.Rows[i]["atyeptotal"].ToString().Trim(),
                        Preferential = dt.Rows[i]["Preferential"].ToString().Trim(),
                        PreferenceMoney = dt.Rows[i]["Preferential"].ToString().Trim(),
                        KTypeID2_ = dt.Rows[i]["kTypeID2_"].ToString().Trim(),
                        KTypeName2 = dt.Rows[i]["KTypeName2"].ToString().Trim(),
                        CheckName = dt.Rows[i]["CheckName"].ToString().Trim(),
                        CheckID = dt.Rows[i]["CheckID"].ToString().Trim(),
                        BillType = dt.Rows[i]["BillTypeName"].ToString().Trim(),
                        BillID = dt.Rows[i]["BillID"].ToString().Trim(),
                        STypeID = dt.Rows[i]["STypeID"].ToString().Trim(),
                        STypeName = dt.Rows[i]["STypeName"].ToString().Trim(),
                        VipCardID = dt.Rows[i]["VipCardID"].ToString().Trim(),
                        VipCardNO = dt.Rows[i]["CardNo"].ToString().Trim(),

                    });
                }

                // The list is never null; it is empty when the table has no rows.
                return model;
            }

        /// <summary>
        /// Flat result record with one string per report field. For the fields GetList sets, an
        /// empty string rather than null marks a value the source table did not supply.
        /// </summary>
        public class BusinessBillReport
        {
            /// <summary>
            /// 往来单位
            /// </summary>
            public string BTypeName { get; set; }
            /// <summary>
            /// 业务员名称
            /// </summary>
            public string ETypeName { get; set; }
            /// <summary>
            /// 部门
            /// </summary>
            public string DTypeName { get; set; }
            /// <summary>
            /// 仓库
            /// </summary>
            public string KTypeName { get; set; }
            /// <summary>
            /// 单据摘要
            /// </summary>
            public string Commnet { get; set; }
            /// <summary>
            /// 商品规格
            /// </summary>
            public string PStandard { get; set; }
            /// <summary>
            /// 商品类别
            /// </summary>
            public string PType { get; set; }
            /// <summary>
            /// 单据摘要
            /// </summary>
            public string Explain { get; set; }
            /// <summary>
            /// 单据号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 数量合计
            /// </summary>
            public string SumQty { get; set; }
            /// <summary>
            /// 商品总额
            /// </summary>
            public string SumTotal { get; set; }
            /// <summary>
            /// 收款金额
            /// </summary>
            public string PayMoneyAccount { get; set; }
            /// <summary>
            /// 赠送总额
            /// </summary>
            public string FreeTotal { get; set; }
            /// <summary>
            /// 价税合计
            /// </summary>
            public string BillTotal { get; set; }
            /// <summary>
            /// 折扣总额
            /// </summary>
            public string ReTotal { get; set; }
            /// <summary>
            /// 往来ID
            /// </summary>
            public string BTypeID_ { get; set; }
            /// <summary>
            /// 业务组ID
            /// </summary>
            public string ETypeID_ { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KTypeID_ { get; set; }
            /// <summary>
            /// 部门ID
            /// </summary>
            public string DTypeID_ { get; set; }
            public string AtypeID { get; set; }
            /// <summary>
            /// 经办人编号
            /// </summary>
            public string AtypeUserCode { get; set; }
            /// <summary>
            /// 经办人姓名
            /// </summary>
            public string AtypeName { get; set; }
            /// <summary>
            /// 应收现金
            /// </summary>
            public string AtypeTotal { get; set; }
            /// <summary>
            /// Set from the same Preferential column as PreferenceMoney, so the two match in every
            /// GetList result.
            /// </summary>
            public string Preferential { get; set; }
            /// <summary>
            /// Filled from the kTypeID2_ column, and KTypeName2 below from the KTypeName2 column.
            /// Both are empty when the report query does not return them.
            /// </summary>
            public string KTypeID2_ { get; set; }
            public string KTypeName2 { get; set; }
            /// <summary>
            /// CheckName and CheckID below come from columns of the same names and default to ""
            /// when those columns were added above.
            /// </summary>
            public string CheckName { get; set; }
            public string CheckID { get; set; }
            /// <summary>
            /// Holds the bill type name, read from the BillTypeName column of the table returned by
            /// Billtype.GetBillTypeName.
            /// </summary>
            public string BillType { get; set; }
            public string BillID { get; set; }
            /// <summary>
            /// STypeID and STypeName below are read from the STypeID and STypeName columns, both
            /// guaranteed to exist by the checks in GetList.
            /// </summary>
            public string STypeID { get; set; }
            public string STypeName { get; set; }
            /// <summary>
            /// Read from the ToDate column as text. It is empty when the report query does not
            /// return that column.
            /// </summary>
            public string ToDate { get; set; }
            /// <summary>
            /// 单据图片路径
            /// </summary>
            public string BillImage { get; set; }
            /// <summary>
            /// 收款类型编码
            /// </summary>
            public string PayATypeID_ { get; set; }
            /// <summary>
            /// 单据助记码
            /// </summary>
            public string isUsed { get; set; }
            /// <summary>
            /// 优惠抹零
            /// </summary>
            public string PreferenceMoney { get; set; }
            /// <summary>
            /// VIP类型ID
            /// </summary>
            public string VipCardID { get; set; }
            /// <summary>
            /// VIP卡号
            /// </summary>
            public string VipCardNO { get; set; }
    }
}
}
