/*
 * Builds and runs SQL Server query text for two bill report lists: a print view of selected bills,
 * and a filtered list of bill headers. GetBusinessBillReport uses SqlInList to turn a comma list
 * of bill ids into a quoted IN list. It then picks a detail table and an ORDER BY from the bill
 * type and SortID, and chooses a query shape by IsBusiness. GetBusinessInReport first calls
 * getUserPower to fill the class's PNum, BNum, KNum, ENum and related fields. For any user other
 * than "00000" it reads those fields to decide which Belrator rights tables to join and filter on.
 * Both methods end by passing the finished text and a new DataTable to the helper returned for
 * DbName.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public partial class PELTEZA : BasePhoneInterface
    {

        /// <summary>
        /// Turns a comma-separated id list into the body of a SQL IN list. Each item is trimmed,
        /// passed through SqlText and wrapped in single quotes. For "12, 15" the items "12" and
        /// "15" are quoted separately and rejoined with a bare comma. Empty items between commas
        /// stay as quoted empty text.
        /// </summary>
        private static string SqlInList(string value)
        {
            // Null input returns null rather than an empty list.
            if (value == null)
            {
                return null;
            }
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = "'" + SqlText(items[i].Trim()) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        ///商业单据打印
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            string BillType;
            BillType = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // BillNumberID is replaced by the quoted list here because every query shape below
            // places it inside "in(...)". Some shapes use it twice: in the header filter and in
            // the per-bill quantity subquery.
            BillNumberID = SqlInList(BillNumberID);
            StringBuilder strSql = new StringBuilder();
            // OrderBiilWhere stays empty unless the trimmed SortID is "1" to "4". Values 1 and 2
            // sort by the absolute summed quantity from alias g, descending or ascending. Values 3
            // and 4 sort by absolute totalmoney. Any other value, or null, adds no ORDER BY.
            String OrderBiilWhere = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    OrderBiilWhere = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    OrderBiilWhere = " order by abs(g.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    OrderBiilWhere = " order by abs(a.totalmoney) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderBiilWhere = " order by abs(a.totalmoney) asc  ";
                }
            }

            // B names the detail table whose AssQty is summed per bill into alias g. Types 11 and
            // 45 use SALEBILL, 34 and 6 BuyBill, 66 PayBill, 4 gatheringBill, and 158 and 36
            // MoneyBill. Every other type falls back to MoveBill.
            string B = "MoveBill";
            // A, A1, A2 and A3 are pieces spliced into the audit/draft query: the SumQty column,
            // the join to g, the FreeTotal column and the BillTotal column. They start empty and
            // are filled only in that case.
            string A = "";
            string A1 = "";
            string A2 = "";
            string A3 = "";

            if (BillTypeID == "11" || BillTypeID == "45")
            {
                B = "SALEBILL";
            }
            else if (BillTypeID == "34" || BillTypeID == "6")
            {
                B = "BuyBill";
            }
            else if (BillTypeID == "66")
            {
                B = "PayBill";
            }
            else if (BillTypeID == "4")
            {
                B = "gatheringBill";
            }
            else if (BillTypeID == "158" || BillTypeID == "36")
            {
                B = "MoneyBill";
            }

            // IsBusiness chooses the query shape. Woolaudit has no body of its own and runs into
            // the Wooldraft block, so both select draft='1' headers. Woolprocess selects draft='0'
            // headers, and Woolorder reads OrderIndex instead of BillIndex.
            switch (IsBusiness)
            {
                case "Woolaudit":
                    // "商务通审核的单据"
                case "Wooldraft":
                    // "商务通草稿的单据"

                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        // For the money types 4, 66, 158 and 36 no line quantities are summed. The
                        // three columns come back as empty text, and A1 stays empty so alias g is
                        // never joined.
                        A = " '' as SumQty,";
                        A1 = "";
                        A2 = " '' as FreeTotal,";
                        A3 = " '' as BillTotal,";
                    }
                    else
                    {
                        // Each CASE of this form casts the absolute value to decimal(18,2) text in
                        // both branches, so the column is always two-decimal text. For example,
                        // -12.5 becomes 12.50 and 3 becomes 3.00.
                        A = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20)) END as SumQty,";
                        A1 = " left join (select SUM(AssQty) AS qty,BillId FROM " + B + "  where BillId in(" + BillNumberID + ") group by BillId) g on g.BillId=a.BillId";
                        A2 = " CASE WHEN Cast( abs(a.BenefitMoney) as int)= abs(a.BenefitMoney) THEN Cast(Cast( abs(a.BenefitMoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.BenefitMoney) as decimal(18,2)) as varchar(20)) END  as FreeTotal ,";
                        // BillTotal is the absolute totalmoney minus the absolute BenefitMoney;
                        // totalmoney -100 with BenefitMoney 5 yields 95.00.
                        A3 = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.BenefitMoney) as int)=abs(a.totalmoney)-abs(a.BenefitMoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.BenefitMoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.BenefitMoney)  as decimal(18,2)) as varchar(20)) END as BillTotal ,";
                    }
                    // STypeID is returned as an empty string. The payment account columns come
                    // from BillPayInfo joined to Atype through ARec.
                    strSql.Append(" select '' STypeID,a.BillID BillID,atype.typeId PayATypeID,atype.FullName PayMoneyAccount,a.BillType BillType,s2.typeId kTypeID2_,S2.FullName  KTypeName2,e2.typeId CheckID,E2.fullname CheckName ,  c.typeId  bTypeID_,f.typeId eTypeID_,d.typeId kTypeID_ , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                    strSql.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.Comment,'') AS Explain  , explain  AS Commnet , ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + A);
                    strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal," + A2 + A3);
                    strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");

                    // Every join here is a LEFT JOIN, so a header still appears when its stock,
                    // department, btype or employee record is missing. A1 adds the summed-quantity
                    // join only for item-bearing types.
                    strSql.Append(" from BillIndex a  LEFT JOIN  dbo.BillPayInfo ON a.BillID=dbo.BillPayInfo.BillID LEFT JOIN dbo.Atype ON ARec=atype.Rec left join Stock S2 on a.KRec2=S2.Rec LEFT JOIN Employee E2 ON E2.REC=A.checke  left join Department e on a.Department=e.Rec left join btype c on a.bRec=c.Rec left join Stock d on a.kRec=d.Rec left join employee f on f.Rec=a.eRec " + A1);
                    // The ORDER BY is appended only when g is joined (A1 non-empty) or the sort
                    // uses totalmoney. A sort on g.qty without the join would name an alias absent
                    // from the query. Only red-word '0' headers of the requested type among the
                    // listed ids are returned.
                    strSql.Append(" where a.BillId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='1' and redword='0'  " + (A1 != "" || OrderBiilWhere.Contains("totalmoney") ? OrderBiilWhere : ""));
                    break;
                case "Woolprocess":

                    // Same money-type test as the audit/draft case, but here it selects between
                    // two complete query texts.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        strSql.Append(" select '' STypeID,a.BillID BillID,a.BillType BillType,s2.typeId kTypeID2_,S2.FullName  KTypeName2,e2.typeId CheckID,E2.fullname CheckName , c.typeId  bTypeID_,f.typeId eTypeID_,d.typeId kTypeID_ , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strSql.Append(" '' AS KTypeName,  ISNULL(a.Comment,'') AS Explain  , explain  AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                        strSql.Append(" '' as FreeTotal ,");
                        strSql.Append(" '' as BillTotal ,");
                        strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                        // Employee b and employee f are listed with commas and tied in the WHERE
                        // clause. A header whose eRec has no employee row is therefore dropped
                        // here, unlike with the LEFT JOINs of the audit/draft case.
                        strSql.Append(" from employee b,employee f ");
                        strSql.Append("  ,BillIndex a   left join Stock S2 on a.KRec2=S2.Rec LEFT JOIN Employee E2 ON E2.REC=A.checke left join Stock d on a.kRec=d.Rec  left join Department e on a.Department=e.Rec left join btype c on a.bRec=c.Rec ");
                        strSql.Append(" where a.eRec=b.Rec and f.Rec=a.eRec  ");
                        // g is not joined in this branch, so a quantity sort is left out; sorts 3
                        // and 4 still apply.
                        strSql.Append(" and a.BillId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + (OrderBiilWhere.Contains("totalmoney") ? OrderBiilWhere : ""));
                    }
                    else
                    {
                        strSql.Append(" select '' STypeID,atype.typeId PayATypeID,atype.FullName PayMoneyAccount,a.BillID BillID,a.BillType BillType,s2.typeId kTypeID2_,S2.FullName  KTypeName2,e2.typeId CheckID,E2.fullname CheckName , c.typeId  bTypeID_,f.typeId eTypeID_,d.typeId kTypeID_ ,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strSql.Append(" isnull(d.fullname,'') AS KTypeName,  ISNULL(a.Comment,'') AS Explain  , explain AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        strSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20)) END as SumQty, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                        strSql.Append(" CASE WHEN Cast( abs(a.BenefitMoney) as int)= abs(a.BenefitMoney) THEN Cast(Cast( abs(a.BenefitMoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.BenefitMoney) as decimal(18,2)) as varchar(20)) END  as FreeTotal ,");
                        strSql.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.BenefitMoney) as int)=abs(a.totalmoney)-abs(a.BenefitMoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.BenefitMoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.BenefitMoney)  as decimal(18,2)) as varchar(20)) END as BillTotal ,");
                        strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(18,2)) as varchar(20)) END as ReTotal ");
                        // Stock d is matched through the WHERE clause here, so headers whose kRec
                        // has no stock record are excluded.
                        strSql.Append(" from employee b,Stock d, employee f ");
                        strSql.Append("  ,BillIndex a  LEFT JOIN  dbo.BillPayInfo ON a.BillID=dbo.BillPayInfo.BillID LEFT JOIN dbo.Atype ON ARec=atype.Rec  left join Stock S2 on a.KRec2=S2.Rec LEFT JOIN Employee E2 ON E2.REC=A.checke  left join Department e on a.Department=e.Rec left join btype c on a.bRec=c.Rec left join (select SUM(AssQty) AS qty,BillId FROM " + B + "  where BillId  in(" + BillNumberID + ") group by BillId) g on g.BillId=a.BillId ");
                        strSql.Append(" where a.eRec=b.Rec and a.kRec=d.Rec and f.Rec=a.eRec   ");
                        // OrderBiilWhere is appended whatever its value, since g is always joined
                        // in this branch.
                        strSql.Append(" and a.BillId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' and draft ='0' and redword='0'  " + OrderBiilWhere);
                    }
                    break;
                case "Woolorder":
                    // isUsed is 1 when the bill's OrderBill rows have a positive summed ReachQty,
                    // else 0. An order with no OrderBill rows gets a NULL ReachQty, which also
                    // gives 0. The second stock, department and payment columns are empty text for
                    // orders.
                    strSql.Append(" select '' STypeID,'' PayATypeID,'' PayMoneyAccount,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed,a.BillID BillID,a.BillType BillType,'' kTypeID2_,''  KTypeName2,e2.typeId CheckID,E2.fullname CheckName , c.typeId  bTypeID_,f.typeId eTypeID_,d.typeId kTypeID_ ,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,'' AS DTypeName,   ");
                    strSql.Append(" isnull(d.fullname,'') AS KTypeName,  ISNULL(a.Comment,'') AS Explain  ,explain  AS Commnet, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");
                    strSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(g.qty)  as decimal(18,2)) as varchar(20)) END as SumQty,   ");
                    strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as SumTotal,");
                    strSql.Append(" '' as FreeTotal ,");
                    // BillTotal for orders is the absolute totalmoney with no benefit deduction.
                    // FreeTotal and ReTotal are empty text.
                    strSql.Append(" CASE WHEN Cast(abs(a.totalmoney) as int)=abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(18,2)) as varchar(20)) END as BillTotal ,");
                    strSql.Append(" '' as ReTotal ");

                    // Ob sums ReachQty over every OrderBill row, grouped by bill, while g below is
                    // limited to the requested ids. Both are then matched to a.billid.
                    strSql.Append(" from OrderIndex a    LEFT JOIN Employee E2 ON E2.REC=A.CheckEID  left join employee b on a.eRec=b.Rec left join btype c on a.bRec=c.Rec left join Stock d on a.kRec=d.Rec left join employee f on f.Rec=a.eRec left join (SELECT billid,SUM(ReachQty) AS ReachQty FROM OrderBill ");
                    strSql.Append("  GROUP BY billid) Ob on ob.billid=a.billid left join (select billid,SUM(AssQty) AS qty FROM OrderBill ");
                    strSql.Append(" where BillId in(" + BillNumberID + ")group by  billid) g on g.billid=a.billid ");

                    // The order query has no draft or redword test, and every sort option applies
                    // because g is joined.
                    strSql.Append(" where a.BillId in(" + BillNumberID + ")  and a.billtype='" + SqlText(BillTypeID) + "' " + OrderBiilWhere);

                    break;
                // An unrecognised IsBusiness leaves the SQL as a single space, which is still
                // passed to the helper.
                default:
                    strSql.Append(" ");
                    break;

            }
            // The SQL text and an empty DataTable go to the helper obtained for DbName, and the
            // method returns whatever sql_table returns.
            DataTable ds = new DataTable();
            return  DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds); 
        }

        /// <summary>
        /// Lists bill headers matching prefix filters on btype, employee, stock, bill code and
        /// comment, within an inclusive bill-date range and optionally a product prefix.
        /// "Woolorder" reads OrderIndex and OrderBill; any other IsBusiness reads BillIndex with a
        /// draft flag.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills PNum, BNum, KNum, ANum, SNum and ENum by reference. The branches
            // below read PNum, BNum, KNum and ENum, and a value of "1" adds no rights join for
            // that dimension. This call must come before any SQL piece is built.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each text parameter goes through SqlText before being placed inside quoted SQL
            // literals. UserID is changed too, so the later comparisons with "00000" see the
            // SqlText result.
            BTypeID_ = SqlText(BTypeID_);
            ETypeID_ = SqlText(ETypeID_);
            ETypeID2_ = SqlText(ETypeID2_);
            KTypeID_ = SqlText(KTypeID_);
            BillCode = SqlText(BillCode);
            BillType = SqlText(BillType);
            Comment = SqlText(Comment);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            JHBeginDate = SqlText(JHBeginDate);
            JHEndDate = SqlText(JHEndDate);
            UserID = SqlText(UserID);
            PTypeID_ = SqlText(PTypeID_);
            StringBuilder strSql = new StringBuilder();
            string TENATORDER1 = "";
            string TENATORDER2 = "";
            string TENATORDER3 = "";
            string RUNBZ = "";
            string ANSWERVALUE = "";
            string strBillType = "";
            string BillTypeWhere = "";
            string strsqlKR = "";
            string strsqlKE = "";
            // Incoming type 7 maps to 301 and 8 to 300 before strBillType is built, so the filter
            // uses the mapped code. An empty BillType adds no type filter.
            if (BillType == "7")
            {
                BillType = "301";
            }
            if (BillType == "8")
            {
                BillType = "300";
            }
            if (BillType != "")
            {
                strBillType = " and a.BillType = '" + BillType + "'";
            }
            if (BillType == "35")
            {
                BillType = "158";
            }
            // strJHSJ limits orders to an inclusive ReachDate range, only when both JHBeginDate
            // and JHEndDate are non-empty; one bound alone adds nothing.
            string strJHSJ = "";
            if(IsBusiness.Trim() == "Woolorder")
            {
                if (JHBeginDate != "" && JHEndDate != "")
	            {
		             strJHSJ=" and a.ReachDate>='" + JHBeginDate + "' and a.ReachDate<='" + JHEndDate + "'";
	            }                

                // When DJTQ is "0", only bills whose BillEID is the employee with typeid ETypeID2_
                // are kept. SQL Server raises an error if that subselect returns more than one
                // rec.
                if (DJTQ == "0")
                {
                    BillTypeWhere = " and  a.BillEID=(select rec from employee where typeid='" + ETypeID2_ + "')";
                }              
                // where, strsqlEP and wherebillid collect joins and conditions for the
                // product-filter subquery. They use the aliases cc, dd, ff, gg and ptype, separate
                // from the outer query's c, d, f and g.
                string where="";
               
                string strsqlEP = "";
                string wherebillid="";
                // The product subquery is built only when a PTypeID_ prefix is given. It keeps
                // orders with at least one OrderBill line whose product typeid starts with that
                // prefix.
                if (PTypeID_.ToString()!="")
                {
                    // User "00000" gets no rights joins, and strsqlKE and strsqlKR stay empty for
                    // that user.
                    if (UserID == "00000")
                    {
                        where = "  ";
                        strsqlEP = "   ";
                    }
                    else
                    {
                        // The KRight join on stock is considered only when BNum is not "1". So
                        // when BNum is "1" the subquery gets no stock-rights restriction, even if
                        // KNum is not "1".
                        if (BNum == "1")
                        {
                            where = "  ";
                        }
                        else
                        {
                            where = "  left join Belrator_BRight wb on cc.typeid=wb.RightID   ";
                            wherebillid = " and wb.Etypeid='" + UserID + "'    ";
                            if (KNum == "1")
                            {
                                
                            }
                            else
                            {
                                where = "  left join Belrator_BRight wb on cc.typeid=wb.RightID   left join Belrator_KRight k on dd.typeid=k.RightID   ";
                                wherebillid = " and wb.Etypeid='" + UserID + "' and k.Etypeid='" + UserID + "'   ";
                            }
                        }

                        // When PNum is not "1", the product must also map to a Belrator_pRight row
                        // for this user. The condition is appended to wherebillid so it ends up
                        // inside the subquery below.
                        if (PNum == "1")
                        {
                            strsqlEP = "  ";
                        }
                        else
                        {
                            strsqlEP = " left join Belrator_pRight kk on ptype.typeid=kk.RightID   ";
                            wherebillid += "  and kk.Etypeid='" + UserID + "' ";
                        }                       
                        // When ENum is not "1", both the bill's employee (ff) and its BillEID
                        // employee (gg) must appear in Belrator_ERight for the user.
                        if (ENum == "1")
                        {
                           
                            strsqlKE = "";
                        }
                        else
                        {
                            strsqlKE = " LEFT JOIN  Belrator_ERight kE on ff.typeId=kE.RightID  LEFT JOIN  Belrator_ERight keE on gg.typeId=keE.RightID  ";
                            strsqlKR = " and kE.Etypeid='" + UserID + "'  and keE.Etypeid='" + UserID + "' ";
                        }


                    }
                    // wherebillid is rebuilt here with its previous contents, the rights
                    // conditions, embedded inside the subquery, so those must be set first. The
                    // subquery repeats the header filters, restricts to types 300 and 301, and
                    // returns each bill id once via group by.
                    wherebillid = "  and a.BillID in (  select  b.billid from orderbill b left join ptype on ptype.rec=b.prec  " + strsqlEP + " ,orderindex  a left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff   on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillEID  " + strsqlKE + where + " where  cc.typeid like '" + BTypeID_ + "%' and ptype.typeid like '" + PTypeID_ + "%'   " + strJHSJ + BillTypeWhere + strsqlKR + wherebillid + " and ff.typeid like '" + ETypeID_ + "%' and dd.typeid like '" + KTypeID_ + "%'   and a.BillCode like '" + BillCode + "%' and (a.BillType='300' or a.BillType='301')  and a.Comment like '" + Comment + "%' and a.billdate>='" + BeginDate + "'  and a.billdate<='" + EndDate + "'  group by b.billid)  ";


                }
                
                // The outer query's rights joins are built separately because they use the aliases
                // c, d, f and g. TENATORDER1 always supplies the btype join that the WHERE clause
                // needs for c.typeid.
                if (UserID == "00000")
                {
                    TENATORDER1 = " left join btype c on a.bRec=c.Rec ";
                    TENATORDER2 = "";

                    RUNBZ = "   ";
                    ANSWERVALUE = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        TENATORDER1 = " left join btype c on a.bRec=c.Rec ";
                        TENATORDER2 = "";
                    }
                    else
                    {
                        TENATORDER1 = " left join btype c on a.bRec=c.Rec left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        TENATORDER2 = " and wb.Etypeid='" + UserID + "'   ";


                    }
                    // Unlike in the subquery, the outer stock-rights test depends only on KNum.
                    if (KNum == "1")
                    {

                        RUNBZ = "   ";
                        ANSWERVALUE = "";
                    }
                    else
                    {
                        RUNBZ = "  left join Belrator_KRight k on d.typeid=k.RightID  ";
                        ANSWERVALUE = "   and k.Etypeid='" + UserID + "'  ";
                    }
                    // strsqlKE and strsqlKR are overwritten here with the outer aliases f and g;
                    // the subquery versions have already been spliced in.
                    if (ENum == "1")
                    {
                        
                        strsqlKE = "";
                    }
                    else
                    {
                        strsqlKE = " LEFT JOIN  Belrator_ERight kE on f.typeId=kE.RightID  LEFT JOIN  Belrator_ERight keE on g.typeId=keE.RightID  ";
                        strsqlKR = " and kE.Etypeid='" + UserID + "'  and keE.Etypeid='" + UserID + "' ";
                    }
                }

               

                // IsOver comes from BillOver, and DTypeCode and DTypeName are empty text for
                // orders.
                strSql.Append(" select a. BillOver IsOver,a.BillID as BillNumberID,a.BillCode,c.typeId btypeid, a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' DTypeCode,'' DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Total is the two-decimal text of the bill's summed Price * qty; lines of 2 x 3.5
                // and 1 x 10 give 17.00.
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                // Derived table b computes that sum over the lines of every order, then is matched
                // to each header through a.BillID=b.BillID. An order with no lines has no b row
                // and is not listed.
                strSql.Append("  from (select b.BillID,SUM(b.Price * b.qty)as Total FROM OrderIndex a,OrderBill b where a.BillID=b.BillID group by b.BillID ) b,OrderIndex a left join Stock d on a.kRec=d.Rec left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillEID  " + strsqlKE);
                strSql.Append(" " + TENATORDER1 + RUNBZ + " left join BillType n on a.billtype=n.billtype ");
                // c.typeid, f.typeid and d.typeid are tested with LIKE in the WHERE clause.
                // Headers with no matching btype, employee or stock therefore drop out despite the
                // LEFT JOINs. An empty prefix becomes like '%', which matches any non-null value.
                strSql.Append(" where a.BillID=b.BillID " + BillTypeWhere + " and c.typeid like '" + BTypeID_ + "%'  ");
                strSql.Append(" and f.typeid like '" + ETypeID_ + "%' and d.typeid like '" + KTypeID_ + "%'   ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%' " + strBillType + strsqlKR + " and a.Comment like '" + Comment + "%' ");
                // BillDate is compared with inclusive bounds given as text literals. Only types
                // 300 and 301 are listed, ordered by BillDate.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + TENATORDER3 + TENATORDER2 + ANSWERVALUE + " and  (a.BillType='300' or a.BillType='301')  " + wherebillid + "   order by BillDate ");
            }
            else
            {
                
                string comBrightwhere = "";
                string comPtypeRightwhere="";
             
                string wherebillid="";
                // DrftType becomes "0" for Woolprocess and "1" for Wooldraft. Any other
                // IsBusiness, including Woolaudit, keeps the initial text in the draft filter.
                string DrftType="asaa";
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    DrftType = "0";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    DrftType = "1";
                }
               
                // Same DJTQ test as the order branch, matched against a.BillE on BillIndex.
                if (DJTQ == "0")
                {
                    BillTypeWhere = " and  a.BillE=(select rec from employee where typeid='" + ETypeID2_ + "')";
                }


                // The product-filtered subquery unions bill ids from SaleBill, BuyBill and
                // MoveBill lines whose product typeid starts with PTypeID_ and whose header passes
                // the same filters. A bill qualifies if any of its lines in those tables matches.
                if (PTypeID_.ToString() != "")
                {
                    string Orderbillid="";
                    if (UserID == "00000")
                    {
                        comBrightwhere = "  ";
                        comPtypeRightwhere = "   ";
                    }
                    else
                    {
                        // As in the order branch, the stock-rights join here is nested inside the
                        // BNum check.
                        if (BNum == "1")
                        {
                            comBrightwhere = "  ";
                        }
                        else
                        {
                            comBrightwhere = "  left join Belrator_BRight wb on cc.typeid=wb.RightID   ";
                            Orderbillid = " and wb.Etypeid='" + UserID + "'  ";
                            if (KNum == "1")
                            {
                              
                            }
                            else
                            {
                                comBrightwhere = "  left join Belrator_BRight wb on cc.typeid=wb.RightID   left join Belrator_KRight k on dd.typeid=k.RightID    ";
                                Orderbillid = " and wb.Etypeid='" + UserID + "'   and k.Etypeid='" + UserID + "'   ";
                            }
                        }

                        if (PNum == "1")
                        {
                            comPtypeRightwhere = "  ";
                        }
                        else
                        {
                            comPtypeRightwhere = " left join Belrator_pRight kk on ptype.typeid=kk.RightID    ";
                            Orderbillid += "  and kk.Etypeid='" + UserID + "' ";
                        }
                        if (ENum == "1")
                        {
                           
                            strsqlKE = "";
                        }
                        else
                        {
                            strsqlKE = " LEFT JOIN  Belrator_ERight kE on ff.typeId=kE.RightID  LEFT JOIN  Belrator_ERight keE on gg.typeId=keE.RightID  ";
                            strsqlKR = " and kE.Etypeid='" + UserID + "'  and keE.Etypeid='" + UserID + "' ";
                        }

                    }

                    // In the BuyBill and MoveBill parts the product prefix sits in the ptype join
                    // condition as well as in the WHERE clause. union all may repeat an id, which
                    // does not change the result of IN.
                    wherebillid = "  and a.BillID in (  select  b.billid from SaleBill b left join ptype on ptype.rec=b.prec  " + comPtypeRightwhere + " ,BillIndex  a  left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff   on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillE   " + strsqlKE + comBrightwhere + " where  cc.typeid like '" + BTypeID_ + "%'     and ptype.typeid like '" + PTypeID_ + "%'  " + BillTypeWhere + strsqlKR + Orderbillid + "  and ff.typeid like '" + ETypeID_ + "%' and dd.typeid like '" + KTypeID_ + "%'   and a.BillCode like '" + BillCode + "%' and (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35')  and a.Comment like '" + Comment + "%' and a.billdate>='" + BeginDate + "'  and a.billdate<='" + EndDate + "'  group by b.billid      union all   select  b.billid from BuyBill b left join ptype on ptype.rec=b.prec  and ptype.typeid like '" + PTypeID_ + "%' " + comPtypeRightwhere + " ,BillIndex  a left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff   on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillE   " + strsqlKE + comBrightwhere + " where  cc.typeid like '" + BTypeID_ + "%'  and ptype.typeid like '" + PTypeID_ + "%'  " + BillTypeWhere + strsqlKR + Orderbillid + "  and ff.typeid like '" + ETypeID_ + "%' and dd.typeid like '" + KTypeID_ + "%'   and a.BillCode like '" + BillCode + "%' and (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35')  and a.Comment like '" + Comment + "%' and a.billdate>='" + BeginDate + "'  and a.billdate<='" + EndDate + "'  group by b.billid      union all   select  b.billid from MoveBill b left join ptype on ptype.rec=b.prec  and ptype.typeid like '" + PTypeID_ + "%' " + comPtypeRightwhere + " ,BillIndex  a left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff   on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillE   " + strsqlKE + comBrightwhere + " where  cc.typeid like '" + BTypeID_ + "%'   and ptype.typeid like '" + PTypeID_ + "%'  " + BillTypeWhere + strsqlKR + Orderbillid + "  and ff.typeid like '" + ETypeID_ + "%' and dd.typeid like '" + KTypeID_ + "%'   and a.BillCode like '" + BillCode + "%' and (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35')  and a.Comment like '" + Comment + "%' and a.billdate>='" + BeginDate + "'  and a.billdate<='" + EndDate + "'  group by b.billid     )  ";

                }
                
                // RUNBZ always carries the Stock d join here because BillIndex is the only table
                // in the FROM list and the WHERE clause reads d.typeid. The rights join follows it
                // when KNum is not "1".
                if (UserID == "00000")
                {
                    TENATORDER1 = " left join  btype c on a.BRec=c.Rec";
                    TENATORDER2 = "";
                    RUNBZ = " left join Stock d on a.KRec=d.Rec ";
                    ANSWERVALUE = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        TENATORDER1 = " left join  btype c on a.BRec=c.Rec";
                        TENATORDER2 = "";
                    }
                    else
                    {
                        TENATORDER1 = " left join  btype c on a.BRec=c.Rec  left join Belrator_BRight wb on c.typeid=wb.RightID ";
                        TENATORDER2 = " and wb.Etypeid='" + UserID + "' ";
                    }
                    if (KNum == "1")
                    {

                        RUNBZ = " left join Stock d on a.KRec=d.Rec ";
                        ANSWERVALUE = "";
                    }
                    else
                    {
                        RUNBZ = " left join Stock d on a.KRec=d.Rec left join Belrator_KRight k on d.typeid=k.RightID ";
                        ANSWERVALUE = " and k.Etypeid='" + UserID + "' ";
                    }
                    if (ENum == "1")
                    {
                       
                        strsqlKE = "";
                    }
                    else
                    {
                        strsqlKE = " LEFT JOIN  Belrator_ERight kE on f.typeId=kE.RightID  LEFT JOIN  Belrator_ERight keE on g.typeId=keE.RightID  ";
                        strsqlKR = " and kE.Etypeid='" + UserID + "'  and keE.Etypeid='" + UserID + "' ";
                    }
                }

                   
              // With a product prefix the allowed types narrow to 17, 1511, 34, 45, 11 and 158;
              // without one, 6, 66, 4, 36 and 35 are also allowed. Combined with strBillType, a
              // requested type outside the allowed list returns no rows.
              string ptypewhere="";
              if (PTypeID_.ToString() == "")
	            {
		            ptypewhere = " and  (a.BillType='17' or a.BillType='34'  or a.BillType='1511' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35') ";
	            }
              else
              {
                  ptypewhere = " and  (a.BillType='17'  or a.BillType='1511' or a.BillType='34' or a.BillType='45' or a.BillType='11'     or a.BillType='158'  ) ";
              }

                strSql.Append(" select a.BillID as BillNumberID,c.typeId btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a " + RUNBZ + " left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillE  " + strsqlKE);
                // Department is matched on DE.typeId against a.Department, not on a Rec column as
                // in GetBusinessBillReport.
                strSql.Append(" " + TENATORDER1 + " left join BillType n on a.billtype=n.billtype left join Department DE on a.Department=DE.typeId ");
                // Only headers with the chosen draft flag and red-word '0' are returned, ordered
                // by BillDate.
                strSql.Append(" where draft='" + DrftType + "'  and c.typeid like '" + BTypeID_ + "%' " + wherebillid);
                strSql.Append(" and f.typeid like '" + ETypeID_ + "%'  " + BillTypeWhere + " and d.typeid like '" + KTypeID_ + "%'   " + strsqlKR);
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + strBillType + " and a.Comment like '" + Comment + "%' ");
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + ptypewhere  + TENATORDER2 + ANSWERVALUE + "  order by BillDate ");
              
            }


            // Same hand-off as in GetBusinessBillReport: the helper for DbName runs the text and
            // its result table is returned.
            DataTable ds = new DataTable();
            return  DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), ds); 
            
        }

    }
}
