/*
 * Builds SQL for lookup lists and reports, runs it through SQLDBManger.getDbHelper(DbName).Query
 * and returns the first DataTable of each result, with values from callers passed through
 * SqlEscape before they are pasted into the SQL text. The product, warehouse, btype, employee and
 * branch lists share one rights pattern. They read the UserPower setting, check the login for a
 * base-right row (rightid '00000', RState '2') and check for an admin, then either list rows
 * freely or join the matching Belrator_*Right table so only granted rows remain. The branch stock
 * report takes its product-rights flag from getUserPower instead and builds one set of filter
 * fragments that it reuses in three queries. Departments and VIP-card bill lines are queried with
 * no rights lookup.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using Model;
using System.Data;


namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubling each quote keeps the value inside its SQL literal, so ab'c becomes ab''c.
            // Null stays null, and concatenating null adds nothing, so a null argument becomes an
            // empty literal in the SQL.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 分支机构库存明细
        /// </summary>
        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            // Of the flags filled here, only PNum is read below. When it is "1", products are not
            // narrowed by the Belrator_PRight rows of this login.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Every fragment built below starts with a space and, for the WHERE parts, with AND,
            // so they can be chained in any order after each query's EXISTS clause.
            string purright = "";//货品权限     
            string strwhere_pur = "";
            string strwhere_sty = "";
            string strwhere_kou = "";
            if (PNum == "1")
            {
                // With full product rights the join only requires a non-deleted Ptype row, which
                // the filters on p below still need.
                purright = "INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 ";
            }
            else
            {
                // This INNER JOIN keeps only products that have a Belrator_PRight row for LoginID.
                // The same fragment goes into all three queries, so all three see the same
                // products.
                purright = " INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 INNER JOIN   Belrator_PRight W on W.RightID=P.typeId and  w.Etypeid='" + SqlEscape(LoginID) + "'  ";
            }
            // The value "00000" skips product filtering. Any other value keeps products whose
            // ParID starts with it, or leaf products (SonNum=0) whose TypeID starts with it. For
            // example, "00012" keeps the children of 00012... and the leaf 00012 itself.
            if (PTypeID_ != "00000")
            {
                strwhere_pur = " AND (p.ParID LIKE '" + SqlEscape(PTypeID_) + "%'	OR (p.TypeID LIKE '" + SqlEscape(PTypeID_) + "%' AND p.SonNum=0)) ";
            }
            // KTypeID_ must not be null, since ToString is called on it. An empty value gives LIKE
            // '%', which matches any non-null KTypeID, but a blank such as " " is escaped
            // untrimmed and becomes LIKE ' %'.
            if (KTypeID_.ToString().Trim() == "")
            {
                strwhere_kou = "   And A.KTypeID like  '" + SqlEscape(KTypeID_) + "%'  ";
            }
            else
            {
                // A list is ORed into one bracketed group of prefix matches. For example,
                // "01,02,03" becomes and (A.KTypeID Like '01%' or A.KTypeID like '02%' or
                // A.KTypeID like '03%' ).
                string[] kou1 = KTypeID_.Split(',');
                for (int i = 0; i < kou1.Length; i++)
                {
                    if (i == 0)
                    {
                        strwhere_kou += "  and (A.KTypeID Like  '" + SqlEscape(kou1[i]) + "%' ";
                    }
                    else if (i == kou1.Length - 1)
                    {
                        strwhere_kou += "  or A.KTypeID like '" + SqlEscape(kou1[i]) + "%' ) ";
                    }
                    else
                    {
                        strwhere_kou += "  or A.KTypeID like '" + SqlEscape(kou1[i]) + "%'  ";
                    }
                }
                // With a single value and no comma, the loop only opens the bracket at i == 0, so
                // it is closed here.
                if (kou1.Length == 1)
                {
                    strwhere_kou += " ) ";
                }
            }
            // Unlike the warehouse filter, a single branch value is matched directly here, and
            // only a comma list goes through the bracketed loop. The filter is on the Branchid of
            // the stock row aliased s.
            if (STypeID_.ToString().Trim() == "")
            {
                strwhere_sty = "   and s.Branchid like  '" + SqlEscape(STypeID_) + "%'  ";
            }
            else if (!STypeID_.Contains(","))
            {
                strwhere_sty = "   and s.Branchid like  '" + SqlEscape(STypeID_) + "%'  ";
            }
            else
            {
                string[] sty1 = STypeID_.Split(',');
                for (int i = 0; i < sty1.Length; i++)
                {
                    if (i == 0)
                    {
                        strwhere_sty += "  And ( s.Branchid like '" + SqlEscape(sty1[i]) + "%'  ";
                    }
                    else if (i == sty1.Length - 1)
                    {
                        strwhere_sty += "  or s.Branchid like '" + SqlEscape(sty1[i]) + "%' ) ";
                    }
                    else
                    {
                        strwhere_sty += "  or s.Branchid like '" + SqlEscape(sty1[i]) + "%'  ";
                    }
                }
                if (sty1.Length == 1)
                {
                    strwhere_sty += " ) ";
                }
            }

            // Colour and size conditions are added to strwhere_sty, so they reach all three
            // queries. Their column names are unqualified.
            if (ColorID != null && ColorID != "")
            {
                strwhere_sty = strwhere_sty + " and ColorID = '" + SqlEscape(ColorID) + "' ";
            }
            if (SizeID != null && SizeID != "")
            {
                strwhere_sty = strwhere_sty + " and SizeID = '" + SqlEscape(SizeID) + "' ";
            }

            // This query lists each warehouse holding matching stock, for dts. Although the stock
            // joins are LEFT, the INNER JOIN in purright and the EXISTS both compare columns of a,
            // so a warehouse with no GoodsStocks row for an allowed product yields no row.
            StringBuilder sb = new StringBuilder();
            //仓库列表
            sb.Append("  SELECT distinct  s.typeid KTypeID_,s.FullName KTypeName ");
            sb.Append("  FROM  stock s left JOIN "
                                      + "GoodsStocks a  ON s.TypeID=a.KtypeId "
                                     +"   left JOIN Goodsstockdetail g  ON a.OrderId = g.OrderId    " + purright);
            // The subquery declares its own p, which hides the outer Ptype alias inside it. It
            // only requires that the row's warehouse and product exist in stock and ptype, whether
            // or not they are deleted.
            sb.Append("  WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)   ");
            sb.Append("    " + strwhere_pur + strwhere_kou + strwhere_sty);


            dts = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];

            // The second query holds per-warehouse detail and goes to kdt. Qty and total are
            // summed per product, warehouse, colour and size.
            sb = new StringBuilder();
            //库存数量
            sb.Append(" SELECT    a.Ptypeid PTypeID_, a.ktypeid KTypeID_,s.FullName KTypeName,SUM(c.Qty) AS Qty, SUM(c.total) total , sizeid, colorid ");
            sb.Append(" 	FROM    GoodsStocks a  ");
            sb.Append("     INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            sb.Append(" 	INNER JOIN stock s ON s.TypeID=a.KtypeId  " + purright);
            sb.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid) ");
            // The ptypebar check drops detail rows whose colour and size pair is not registered
            // for the product. The third query applies the same check.
            sb.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)	 " + strwhere_pur + strwhere_kou + strwhere_sty);
            // These rows are ordered by size before colour, while the returned table below orders
            // colour before size.
            sb.Append(" GROUP BY 	a.Ptypeid, a.ktypeid,s.FullName , sizeid, colorid ORDER BY a.ptypeid, sizeid, colorid	 ");
            kdt = SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];


            // The returned table uses the same filters as kdt but is grouped without the
            // warehouse, so each row is one product, colour and size summed over every matching
            // warehouse. For example, 3 in one warehouse and 5 in another give Qty 8.
            sb = new StringBuilder();

            sb.Append("   SELECT ptypeid PTypeID_ ,Qty,total,p.FullName PTypeName,p.UserCode PTypeCode  ");
            sb.Append(" ,s.SizeId,s.Name SizeName,s.BarCode SizeCode,c.ColorID,c.Name ColorName,c.BarCode ColorCode");
            sb.Append(" FROM  ");
            sb.Append(" (SELECT a.ptypeid, SUM(c.Qty) qty, SUM(c.Total) AS Total , sizeid, colorid ");
            sb.Append(" 	FROM    GoodsStocks a  ");
            sb.Append(" 	INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId ");
            sb.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId " + purright);
            sb.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid) ");
            sb.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)	 " + strwhere_pur + strwhere_kou + strwhere_sty);
            // The aliases p and s are local to the subquery. Outside it, p names Ptype and s names
            // Size.
            sb.Append("  GROUP BY a.ptypeid,  sizeid, colorid		) p1  ");
            // The LEFT JOINs keep every summed row. A product that is deleted or is not a leaf, or
            // a colour or size missing from its table, only leaves the name and code columns null.
            sb.Append("  LEFT JOIN 	ptype p ON p1.ptypeid=p.TypeID AND p.Deleted=0 AND p.SonNum=0 ");
            sb.Append("  LEFT JOIN Color c ON c.ColorID=p1.colorid ");
            sb.Append("   LEFT JOIN Size s ON s.SizeId =p1.sizeid ");
            sb.Append("  ORDER BY p1.ptypeid,p1.colorid, p1.sizeid		 ");
            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];

        }

        /// <summary>
        /// Lists products under a category or by search text. It narrows them to granted products
        /// only when the UserPower setting is on, the login is not an admin and the login lacks the
        /// product base right.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            //判断是不是管理员

            string str_TypeVlaues = "";
            string str_TypeRight = "";
            string str_ADMIN = "";
            //获取用户权限设置
            string query_belrator_sysdata = "select * from belrator_sysdata where typename='UserPower'";
            // Only the first row's typevalues is read. With no UserPower row the flag stays empty,
            // which counts as off below.
            DataTable dt_belrator_sysdata = SQLDBManger.getDbHelper(DBName).Query(query_belrator_sysdata).Tables[0];//        
            if (dt_belrator_sysdata != null && dt_belrator_sysdata.Rows.Count != 0)
            {
                if (dt_belrator_sysdata.Rows[0]["typevalues"].ToString() == "是")//如果是选择按最高权限查询
                {
                    str_TypeVlaues = "1";
                }
                else
                {
                    str_TypeVlaues = "0";
                }
            }
            // A row with rightid '00000' in state 2 is the base right; having it lets a restricted
            // user see every product.
            String query_belrator_pright = "select * from Belrator_PRight where Etypeid='" + SqlEscape(loginid) + "'  " +
              "and rightid='00000' and RState='2';";//获取基本权限
            DataTable dt_Belrator_Pright = SQLDBManger.getDbHelper(DBName).Query(query_belrator_pright).Tables[0];
            if (dt_Belrator_Pright != null && dt_Belrator_Pright.Rows.Count != 0)
            {
                str_TypeRight = "1";
            }
            else
            {
                str_TypeRight = "0";
            }
            //获取admin
            String query_belrator_users = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
            // systype "1" marks an admin. A missing user row leaves the flag empty, which counts
            // as not admin.
            DataTable dt_belrator_users = SQLDBManger.getDbHelper(DBName).Query(query_belrator_users).Tables[0];
            if (dt_belrator_users != null && dt_belrator_users.Rows.Count != 0)
            {
                if (dt_belrator_users.Rows[0]["systype"].ToString() == "1")
                {
                    str_ADMIN = "1";
                }
                else
                {
                    str_ADMIN = "0";
                }
            }
            string sql = ""; string strwhere = " 1=1 ";

            if (!string.IsNullOrEmpty(Parid))
            {
                //如果当前类别不包含子类别就直接查出当前类别的商品
                strwhere += " and (a.ParID ='" + SqlEscape(Parid) + "' Or (a.typeid='" + SqlEscape(Parid) + "' and a.sonnum='0')) ";
                // "110" drops the category filter so every product is listed; the deleted=0 check
                // written into each SELECT still applies.
                if (Parid == "110")
                {
                    strwhere = " 1=1 ";
                }
            }
            // UserCode must not be null. A search replaces the whole filter, so any category is
            // ignored. Each pattern comes from its own parameter, so an empty FullName, Stand or
            // Type gives LIKE '%%', which matches every non-null value of that column.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                strwhere = " 1=1 ";
                strwhere += " and (a.usercode like'%" + SqlEscape(UserCode) + "%' or a.fullname like '%" + SqlEscape(FullName) + "%' " +
                    "or a.standard like '%" + SqlEscape(Stand) + "%' or a.type like '%" + SqlEscape(Type) + "%' ) ";
            }
            if (str_TypeVlaues == "1" && str_ADMIN != "1")//如果按最高权限查询并且不是管理员
            {
                if (str_TypeRight == "1")
                {
                    //有基本权限
                    sql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + strwhere + ";";
                }
                else
                {
                    // Granted products are those joined to a Belrator_PRight row of this login in
                    // state 2 or 1.
                    sql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a join Belrator_PRight b on a.typeid=b.RightID where deleted=0 and " + strwhere + " and b.Etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + strwhere + ";";
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists warehouses under parid, narrowed to those granted in Belrator_KRight for some
        /// non-admin logins.
        /// </summary>
        public override System.Data.DataTable GetStockList(string DBName, string loginid, string parid)
        {
            string str_TypeVlaues = ""; string str_Stype = "";
            string str_ADMIN = "";
            //获取用户权限设置
            string query_belrator_sysdata = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_belrator_sysdata = SQLDBManger.getDbHelper(DBName).Query(query_belrator_sysdata).Tables[0];//        
            if (dt_belrator_sysdata != null && dt_belrator_sysdata.Rows.Count != 0)
            {
                if (dt_belrator_sysdata.Rows[0]["typevalues"].ToString() == "是")//如果是选择按最高权限查询
                {
                    str_TypeVlaues = "1";
                }
                else
                {
                    str_TypeVlaues = "0";
                }
                // Unlike the other lists, the warehouse base-right and admin lookups run only when
                // a UserPower row exists. Otherwise str_Stype stays empty and the unrestricted
                // query below is used.
                String query_belrator_krightd = "select * from Belrator_KRight where Etypeid='" + SqlEscape(loginid) + "'" +
                   " and rightid='00000' and RState='2';";//获取仓库基本权限
                DataTable dt_belrator_krightd = SQLDBManger.getDbHelper(DBName).Query(query_belrator_krightd).Tables[0];
                if (dt_belrator_krightd != null && dt_belrator_krightd.Rows.Count != 0)
                {
                    str_Stype = "1";//有仓库基本权限
                }
                else
                {
                    str_Stype = "0";//没有仓库基本权限
                }
                /***获取admin**/
                String query_belrator_users = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
                DataTable dt_belrator_users = SQLDBManger.getDbHelper(DBName).Query(query_belrator_users).Tables[0];
                if (dt_belrator_users != null && dt_belrator_users.Rows.Count != 0)
                {
                    if (dt_belrator_users.Rows[0]["systype"].ToString() == "1")
                    {
                        str_ADMIN = "1";
                    }
                    else
                    {
                        str_ADMIN = "0";
                    }
                }
            }

            string strwhere = " 1=1 ";
            string sql = "";
            // The deleted filter is part of strwhere, so parid "110" drops it as well and deleted
            // warehouses are listed too.
            strwhere = strwhere + " and  (a.ParID ='" + SqlEscape(parid) + "' Or (a.typeid='" + SqlEscape(parid) + "' and a.sonnum='0'))  and a.deleted='0' ";

            if (parid == "110")
            {
                strwhere = " 1=1 ";
            }
            // Here the condition is an OR, so a user without the warehouse base right is narrowed
            // even when the setting is off. Of the four outcomes, only a non-admin with str_Stype
            // "0" gets the Belrator_KRight join. For example, setting "0", no base-right row and
            // systype "0" lead to the join.
            if (str_TypeVlaues == "1" || str_Stype == "0")
            {
                if (str_ADMIN != "1")
                {
                    if (str_Stype == "1")
                    {//有基本权限,因为如果不设置表中是没有数据的
                        sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + strwhere;
                    }
                    else
                    {
                        //没有基本权限,只查询设置了权限的仓库
                        sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID where " + strwhere +
                        " and b.etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1');";
                    }
                }
                else
                {
                    sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + strwhere;
                }
            }
            else
            {
                sql = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + strwhere;
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists btype rows under a category or by search text, sorted by typeid, with the same
        /// narrowing rule as products and Belrator_BRight as the grant table.
        /// </summary>
        public override System.Data.DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {

            string str_TypeVlaues = "";
            string str_BaseRight = "";
            string str_ADMIN = "";
            //获取用户权限设置
            string query_belrator_sysdata = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_belrator_sysdata = SQLDBManger.getDbHelper(DBName).Query(query_belrator_sysdata).Tables[0];//        
            if (dt_belrator_sysdata != null && dt_belrator_sysdata.Rows.Count != 0)
            {
                if (dt_belrator_sysdata.Rows[0]["typevalues"].ToString() == "是")//如果是选择按最高权限查询
                {
                    str_TypeVlaues = "1";
                }
                else
                {
                    str_TypeVlaues = "0";
                }
            }
            //判断有没有基本权限
            String query_belrator_bright = "select * from Belrator_BRight where Etypeid='" + SqlEscape(loginid) + "'" +
               " and rightid='00000' and RState='2';";//获取往来单位基本权限
            DataTable dt_belrator_bright = SQLDBManger.getDbHelper(DBName).Query(query_belrator_bright).Tables[0];
            if (dt_belrator_bright != null && dt_belrator_bright.Rows.Count != 0)
            {
                str_BaseRight = "1";//有往来单位基本权限
            }
            else
            {
                str_BaseRight = "0";//没有往来单位基本权限
            }
            //获取Admin
            String query_belrator_user = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
            DataTable dt_belrator_user = SQLDBManger.getDbHelper(DBName).Query(query_belrator_user).Tables[0];
            if (dt_belrator_user != null && dt_belrator_user.Rows.Count != 0)
            {
                if (dt_belrator_user.Rows[0]["systype"].ToString() == "1")
                {
                    str_ADMIN = "1";
                }
                else
                {
                    str_ADMIN = "0";
                }
            }
            string sql = "";
            string strwhere = " 1=1 ";
            if (!string.IsNullOrEmpty(parid))
            {
                //如果当前类别不包含子类别就直接查出当前类别的往来单位
                strwhere += " and (a.ParID ='" + SqlEscape(parid) + "' Or (a.typeid='" + SqlEscape(parid) + "' and a.sonnum='0')) ";
                if (parid == "110")
                {
                    strwhere = " 1=1 ";
                }
            }
            // usercode must not be null. When it is non-blank, fullname and py are trimmed too, so
            // they must not be null either. Unlike the product search, terms here are trimmed
            // before escaping.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                strwhere = " 1=1 ";
                strwhere += " and ( a.usercode like '%" + SqlEscape(usercode.Trim()) + "%' or a.fullname like '%" + SqlEscape(fullname.Trim()) + "%' or a.namepy like '%" + SqlEscape(py.Trim()) + "%')";
            }

            if (str_TypeVlaues == "1" && str_ADMIN != "1")
            {
                if (str_BaseRight == "1")
                {//有基本权限
                    sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + strwhere + " order by a.typeid asc;";
                }
                else
                {//没有基本权限
                    // Restriction keeps btype rows joined to Belrator_BRight rows of this login in
                    // state 2 or 1.
                    sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  join Belrator_BRight b on a.typeid=b.RightID  where  a.deleted='0' and " + strwhere + " and b.Etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                }
            }
            else
            {
                sql = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + strwhere + " order by a.typeid asc;";
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }

        /// <summary>
        /// Lists employees under parid, narrowed through Belrator_ERight for restricted non-admin
        /// logins.
        /// </summary>
        public override System.Data.DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {

            string str_TypeVlaues = ""; string str_ErightRight = "";
            //获取用户权限设置
            string query_belrator_sysdata = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_belrator_sysdata = SQLDBManger.getDbHelper(DBName).Query(query_belrator_sysdata).Tables[0];//        
            if (dt_belrator_sysdata != null && dt_belrator_sysdata.Rows.Count != 0)
            {
                if (dt_belrator_sysdata.Rows[0]["typevalues"].ToString() == "是")//如果是选择按最高权限查询
                {
                    str_TypeVlaues = "1";
                }
                else
                {
                    str_TypeVlaues = "0";
                }
            }
            String query_Belrator_ERight = "select * from Belrator_ERight where Etypeid='" + SqlEscape(loginid) + "' " +
               " and rightid='00000' and RState='2';";//获取职员基本权限
            DataTable dt_Belrator_ERight = SQLDBManger.getDbHelper(DBName).Query(query_Belrator_ERight).Tables[0];
            if (dt_Belrator_ERight != null && dt_Belrator_ERight.Rows.Count != 0)
            {
                str_ErightRight = "1";//有基本权限
            }
            else
            {
                str_ErightRight = "0";//没有基本权限
            }
            /***************获取用户是不是admin*************/
            string str_ADMIN = "";
            String query_belrator_user = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
            DataTable dt_belrator_user = SQLDBManger.getDbHelper(DBName).Query(query_belrator_user).Tables[0];
            if (dt_belrator_user != null && dt_belrator_user.Rows.Count != 0)
            {
                if (dt_belrator_user.Rows[0]["systype"].ToString() == "1")
                {
                    str_ADMIN = "1";
                }
                else
                {
                    str_ADMIN = "0";
                }
            }
            string strwhere = " 1=1 ";
            string sql = "";
            // The deleted filter is part of strwhere, so parid "110" resets it as well and deleted
            // employees are listed too.
            strwhere = strwhere + " and deleted='0' and (ParID ='" + SqlEscape(parid) + "' Or (typeid='" + SqlEscape(parid) + "' and sonnum='0')) ";
            if (parid == "110")
            {
                strwhere = " 1=1 ";
            }
            // Narrowing follows the same rule as products, with Belrator_ERight rows as the grant.
            if (str_TypeVlaues == "1" && str_ADMIN != "1")
            {
                if (str_ErightRight == "1")
                {//有基本权限
                    sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + strwhere;
                }
                else
                {//没有基本权限
                    sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.typeid=b.RightID where " +
                        strwhere + " and b.Etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + strwhere;
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override System.Data.DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            // There is no rights lookup and no "110" case. Only non-deleted children of Parid, or
            // Parid itself if it is a leaf, are returned, and a null Parid becomes '' after
            // SqlEscape.
            string sql = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + SqlEscape(Parid) + "' Or (typeid='" + SqlEscape(Parid) + "' and sonnum='0')) and deleted='0'";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Lists branches under parid, with the same narrowing rule as employees and
        /// Belrator_SRight as the grant table.
        /// </summary>
        public override System.Data.DataTable GetSTypeList(string DBName, string loginid, string parid)
        {

            string str_TypeVlaues = ""; string str_ScustomerRight = "";
            //获取用户权限设置
            string query_belrator_sysdata = "select * from belrator_sysdata where typename='UserPower'";
            DataTable dt_belrator_sysdata = SQLDBManger.getDbHelper(DBName).Query(query_belrator_sysdata).Tables[0];//        
            if (dt_belrator_sysdata != null && dt_belrator_sysdata.Rows.Count != 0)
            {
                if (dt_belrator_sysdata.Rows[0]["typevalues"].ToString() == "是")//如果是选择按最高权限查询
                {
                    str_TypeVlaues = "1";
                }
                else
                {
                    str_TypeVlaues = "0";
                }
            }
            String query_Belrator_SRight = "select * from Belrator_SRight where Etypeid='" + SqlEscape(loginid) + "' " +
               "and rightid='00000' and RState='2';";//获取分支机构基本权限
            DataTable dt_Belrator_SRight = SQLDBManger.getDbHelper(DBName).Query(query_Belrator_SRight).Tables[0];
            if (dt_Belrator_SRight != null && dt_Belrator_SRight.Rows.Count != 0)
            {
                str_ScustomerRight = "1";//有基本权限
            }
            else
            {
                str_ScustomerRight = "0";//没有基本权限
            }
            /***************获取用户是不是admin*************/
            string str_ADMIN = "";
            String query_belrator_user = "select * from belrator_user where loginid='" + SqlEscape(loginid) + "';";
            DataTable dt_belrator_user = SQLDBManger.getDbHelper(DBName).Query(query_belrator_user).Tables[0];
            if (dt_belrator_user != null && dt_belrator_user.Rows.Count != 0)
            {
                if (dt_belrator_user.Rows[0]["systype"].ToString() == "1")
                {
                    str_ADMIN = "1";
                }
                else
                {
                    str_ADMIN = "0";
                }
            }
            string strwhere = " 1=1 ";
            string sql = "";
            // Branches are keyed by BranchID and returned under the alias TypeID like the other
            // lists. "110" drops both the parent filter and the deleted filter.
            strwhere = strwhere + " and (ParID ='" + SqlEscape(parid) + "' Or (BranchID='" + SqlEscape(parid) + "' and sonnum='0')) " +
                " and deleted='0'  ";
            if (parid == "110")
            {
                strwhere = " 1=1 ";
            }
            if (str_TypeVlaues == "1" && str_ADMIN != "1")
            {
                if (str_ScustomerRight == "1")
                {//有基本权限
                    sql = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a where " + strwhere;
                }
                else
                {//没有基本权限
                    // The restricted join matches on BranchID, not typeid, because the Branch
                    // table has no TypeID column in this query.
                    sql = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a join Belrator_SRight b on a.BranchID=b.RightID where " +
                        strwhere + " and b.Etypeid='" + SqlEscape(loginid) + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql = "select BranchID as TypeID,UserCode,FullName,Sonnum,Leveal,ParID from Branch a where " + strwhere;
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Returns the goods lines of bills paid with a VIP card, optionally limited to one bill
        /// type and one bill code.
        /// </summary>
        public override System.Data.DataTable GetFZVipCardConsumptionDetail(string DBName, string LoginID, string BillType, string BillID)
        {
            // Both filters are optional. With neither, every bill carrying a VIP card is returned.
            string query_where = " 1=1 ";
            if (!string.IsNullOrEmpty(BillType))
            {
                query_where += " and b.vchtype='" + SqlEscape(BillType) + "'";
            }
            if (!string.IsNullOrEmpty(BillID))
            {
                query_where += " and b.vchcode='" + SqlEscape(BillID) + "' ";
            }
            // Only bills with vipCardID > 0 are read. Card and card-type joins are LEFT, so
            // missing card data leaves those columns null, while the inner joins to Color and Size
            // drop lines whose colour or size is absent. abs makes quantity, total and price
            // positive whatever their sign, Qty is cast to a whole number, and CONVERT style 121
            // cut to 10 characters gives yyyy-mm-dd.
            string sql = string.Format(
                @"select p.typeid,p.FullName,p.UserCode, d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,b.vipCardID as CardID,
                     bn.name as BillName,b.vchcode,b.number as billcode,CAST(abs(deta.Qty) as numeric(12,0)) Qty,CAST(abs(deta.discounttotal) as numeric(16,2)) Total,CAST(abs(f.DiscountPrice) as numeric(16,2)) Price,f.Unit,b.comment,
                     deta.ColorID,deta.SizeID,cl.Name ColorName,si.Name as SizeName
                     from Dlyndx b 
                     left join VipCards d on b.vipcardid=d.cardid 
                     join DlyData f on f.Vchcode=b.Vchcode
                     join PType p on f.PtypeId=p.TypeID
                     join vchtype bn on b.vchtype=bn.vchtype left join VipCardTypes bb on d.CardTypeID=bb.OrderID 
                     join DlyDataDetail deta on f.Vchcode=deta.Vchcode and f.PHRows=deta.PHRows
                     join Color cl on deta.ColorID=cl.ColorID
                     join Size si on deta.SizeID=si.SizeId
                     where  {0} and  b.vipCardID>0  order by   p.typeid,deta.ColorID,deta.SizeID ",query_where);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
    }
}
