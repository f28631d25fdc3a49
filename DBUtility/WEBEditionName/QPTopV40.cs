/*
 * Reads and writes one edition's SQL Server data. Each method builds its statement as text, puts
 * text values inside quoted literals through SqlText, and runs it on the helper that
 * SQLDBManger.getDbHelper returns for the named database. No state is kept between calls, and each
 * method stands alone. The methods cover these areas: user right checks, product images and the
 * three seal images, customer coordinates, paged customer and product lists, stock limits, and
 * class tags. The paged lists first run a count query into the ref count, then return the
 * ROW_NUMBER rows page+1 to page+pagesize. Image writes keep the bytes out of the SQL text and
 * pass them separately for the @image or @TypeImage placeholder.
 */
using System;
using System.Data;
using System.Text;
using DBUtility.DBManager;
using Model;
using System.Data.SqlClient;
using System.Drawing;
namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Null input returns null, and concatenating null in C# adds nothing to the SQL text.
            // Each single quote is doubled so the value stays inside its quoted literal, so a'b
            // becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 验证登录人是否有权限
        /// </summary>
        /// <param name="limit">权限名称</param>
        /// <param name="loginid">用户ID</param>
        /// <param name="DBname">数据库名</param>
        /// <returns></returns>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            int iresult = 0;
            // The subquery finds the login only if the user is neither deleted nor stopped.
            // Otherwise it yields NULL, TypeID_ = NULL matches no row, and the method returns 0.
            StringBuilder kSql = new StringBuilder(String.Format("select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')", SqlText(limit), SqlText(loginid)));
            DataTable dt = SQLDBManger.getDbHelper(DBname).Query(kSql.ToString()).Tables[0];
            // Only the first returned row is read. The right is granted only when its LimitValue
            // text is exactly "1"; any other value, or no row at all, gives 0.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "1")
                {
                    iresult = 1;
                }
                else
                {
                    iresult = 0;
                }
            }
            else
            {
                iresult = 0;
            }
            return iresult;
        }

        /// <summary>
        /// 开发人員登陆
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            // The developer password comes from the DeveloperPassword app setting, not from the
            // database.
            string pwd = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
            StringBuilder query = new StringBuilder();
            query.Append("select * from Belrator_User where LoginName = '" + SqlText(username) + "'");
            // All three conditions must hold: a Belrator_User row with this LoginName exists, the
            // configured password is not empty, and the supplied password equals it exactly
            // (ordinal, case-sensitive). The user's own stored password is never read.
            if (SQLDBManger.getDbHelper(DBName).Query(query.ToString()).Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(pwd) && password == pwd)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 消息权限
        /// </summary>
        /// <returns></returns>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            int result = 0;

            // Counts the Belrator_Sysdata rows where the UserPower switch is set to 是. sqltoname
            // returns that count as text.
            string sql = string.Format("  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'");
            string iresult = SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
            // Only a count of exactly "1" goes on to the per-database logic. Zero, or two or more
            // matching rows, leave the result at 0.
            if (iresult == "1")
            {
                // The database names listed here get the right with no per-user lookup.
                switch (DBName)//账套名称
                {
                    case "FZNetII64":
                    case "FZNetII66":
                    case "FZNetII81":
                    case "FZNetII90":
                    case "FZNetII92":
                    case "FZNetII93":
                    case "FZNetII95":
                    case "FZNetII96":
                    case "FZNetII97":
                    case "FZSIIV87":
                    case "FZSIIV88":
                    case "FZSIIV54":
                    case "FZPJ55":
                    case "FZSIIV30":
                    case "FZSIIV80":
                    case "FZPJ58":
                    case "FZBANV58":
                    case "FZBANV30":
                    case "FZBANV55":
                        result = 1;
                        break;
                    default:
                        // Any other database looks up this user's 基本信息授权 limit by TypeID_. A
                        // missing row leaves result at its initial 0, and only a first LimitValue
                        // of "1" grants the right.
                        string s = "select limitvalue from Belrator_UserLimit where TypeID_='" + SqlText(loginid) + "' and LimitName='基本信息授权' ";
                        DataTable dd = SQLDBManger.getDbHelper(DBName).Query(s).Tables[0];
                        if (dd.Rows.Count > 0)
                        {
                            if (dd.Rows[0][0].ToString() == "1")
                            {
                                result = 1;
                            }
                            else
                            {
                                result = 0;
                            }
                        }
                        break;
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }


        /// <summary>
        ///  查询是否有多张商品图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nubcount"></param>
        /// <returns></returns>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder query = new StringBuilder();
            query.Append("select Image from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(nubcount) + "'");
            // Returns the row count unchanged: 0 when no image is stored under this product and
            // NubCount pair, and more than 1 if several rows share the pair.
            return SQLDBManger.getDbHelper(DBName).Query(query.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 送货单打印新增印章
        /// </summary>
        public override int NewSeal(string ptypeid, string nub, Byte[] imageBytes, string DBName)
        {
            StringBuilder query = new StringBuilder();
            // The image bytes stay out of the SQL text and go to Write separately for the @image
            // placeholder. Nothing checks for an existing row with the same pair, so repeated
            // calls add more rows.
            query.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('" + SqlText(ptypeid) + "','" + SqlText(nub) + "',@image)"));
            return SQLDBManger.getDbHelper(DBName).Write(query.ToString(), imageBytes);
        }
        /// <summary>
        /// 送货单打印修改印章(三个)
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            int result = 0;

            StringBuilder query = new StringBuilder();
            // Finds which of the three seal rows already exist (UploadMainImage, UploadMainImage1,
            // UploadMainImage2). The number found, together with imagenum and indexnum, decides
            // which row is overwritten.
            query.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(query.ToString()).Tables[0];
            // With one seal row stored: imagenum 1 writes the second seal, and imagenum 2 maps
            // indexnum "1" to the second and "2" to the third. For example, one row, imagenum 2
            // and indexnum "2" calls UpdateImage3, which creates UploadMainImage2 if needed and
            // writes the bytes there.
            if (dt.Rows.Count == 1)
            {
                if (imagenum == 1)
                {
                    result = UpdateImage2(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (dt.Rows.Count == 2)
            {
                if (imagenum == 1)
                {
                    result = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (dt.Rows.Count == 3)
            {
                if (imagenum == 1)
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                    result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            // Nothing is written and 0 is returned when no seal row is stored, more than three
            // are, imagenum is outside 1 to 3, or no branch lists the indexnum.
            return result;
        }
        /// <summary>
        /// 修改第二张印章
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlselect = new StringBuilder();
            sqlselect.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
            // Creates the UploadMainImage1 configuration row first when it is missing, because the
            // UPDATE below only changes existing rows and would otherwise affect none. The
            // inserted row has empty TypeValues and Comment, and the update then fills TypeImage.
            if (SQLDBManger.getDbHelper(DBName).Query(sqlselect.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder query = new StringBuilder();
                query.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(query.ToString());
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'"));
            // Returns whatever WriteImage reports for the update, with imageBytes sent for
            // @TypeImage.
            return SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
        }
        /// <summary>
        /// 修改第三张印章
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder sqlselect = new StringBuilder();
            sqlselect.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
            // Same create-then-update sequence as UpdateImage2, applied to the UploadMainImage2
            // row.
            if (SQLDBManger.getDbHelper(DBName).Query(sqlselect.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder sqlinsert = new StringBuilder();
                sqlinsert.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlinsert.ToString());
            }
            StringBuilder sqlupdate = new StringBuilder();
            sqlupdate.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'"));
            return SQLDBManger.getDbHelper(DBName).WriteImage(sqlupdate.ToString(), imageBytes);
        }
        #region 豪华便捷版特有
        /// <summary>
        /// 资料修改商品图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nub"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, Byte[] imageBytes, string DBName)
        {
            StringBuilder query = new StringBuilder();
            // Only updates an existing product and NubCount pair. If no row matches, nothing is
            // inserted.
            query.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + SqlText(ptypeid) + "'and NubCount='" + SqlText(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).Write(query.ToString(), imageBytes);
        }
        /// <summary>
        /// 资料新增商品图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder query = new StringBuilder();
            // All statements run as one batch. When the product already has three or more images,
            // the row with the smallest Nub is deleted and every remaining NubCount for the
            // product drops by one, which frees the top slot.
            query.Append("if (select COUNT(*) from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "')>=3 begin ");
            query.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + SqlText(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "');");
            query.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + SqlText(ptypeid) + "';");
            query.Append(" end;");
            // The new row's NubCount is the product's image count after the optional delete, plus
            // one. Example: NubCounts 1,2,3 where the smallest Nub holds NubCount 1. The delete
            // leaves 2,3, the shift makes them 1,2, the count is 2, and the new image gets 3. With
            // one existing image, the new one gets 2.
            query.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + SqlText(ptypeid) + "',(select COUNT(*)+1 from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "'),@image)");//插入商品图片表
            return SQLDBManger.getDbHelper(DBName).Write(query.ToString(), imageBytes);
        }

        /// <summary>
        /// 资料设置列表展示直接展示数据库文件夹资料
        /// </summary>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder whereStr = new StringBuilder();
            // ptypeid must not be null, because ToString is called on it. A blank or whitespace
            // ptypeid drops the whole filter, numcount included, so every stored image of every
            // product comes back, ordered by NubCount.
            if (ptypeid.ToString().Trim() != "")
            {
                whereStr.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(numcount) + "'");
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + whereStr + "order by NubCount");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
        /// <summary>
        /// 资料展示图片墙
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder whereStr = new StringBuilder();
            // Same blank check as GetPhotosList, but filtering by product only. All NubCounts of
            // the product are returned, with no ORDER BY, so the row order is not fixed.
            if (ptypeid.ToString().Trim() != "")
            {
                whereStr.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' ");
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + whereStr);
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        /// <summary>
        /// 资料展示真实图片地址
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder whereStr = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // The product and NubCount filters apply together, and only when ptypeid is not
                // blank.
                whereStr.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and nubcount='" + SqlText(numcount) + "' ");
            }
            StringBuilder sql = new StringBuilder();
            // Backslashes in FullName become forward slashes, and the same path is returned twice,
            // as src and thumb, with the image's Nub as pid. DISTINCT drops repeated rows, and the
            // result is ordered by Nub.
            sql.Append("select distinct  REPLACE(FullName,'\\','/') as src,  REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + whereStr + "  order by a.Nub");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder query = new StringBuilder();
            // The first statement copies into the temp table #taball each picture that has fewer
            // than three higher orderids for its product, meaning each product's top three by
            // orderid. It only takes products whose ID starts with typeid and which have no
            // Belrator_PtypeImage rows yet. The second statement lists one row per such product,
            // and because SELECT INTO yields no result set, that grouped list is Tables[0].
            query.Append(" SELECT  orderid,pic,PTypeID into #taball FROM PType_Picture a "
             + " WHERE (SELECT count(*) FROM PType_Picture b WHERE b.PTypeID=a.PTypeID AND b.orderid>a.orderid  )<3 "
        + " and NOT exists (SELECT * FROM Belrator_PtypeImage c WHERE a.ptypeid=c.ptypeid_) "
        + "  and ptypeid like'" + SqlText(typeid) + "%' ORDER BY PTypeID asc,orderid asc; "
         + " select PTypeID,count(*) from #taball group by PTypeID;");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(query.ToString()).Tables[0];
            // j keeps only the result of the last Write. It stays 0 when no product qualifies or
            // none has pictures.
            int j = 0;
            if (dt.Rows.Count > 0)
            {
                int iIndex = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string ptypeid = dt.Rows[i]["ptypeid"].ToString();
                    StringBuilder sqlstr = new StringBuilder();
                    // Re-reads the top three pictures for this one product in ascending orderid
                    // order, with pic aliased as Graph for the byte read below. Example: orderids
                    // 4,7,9,12 give 7,9,12, since 4 has three higher ones.
                    sqlstr.Append("SELECT  orderid,pic,PTypeID,a.pic as Graph FROM PType_Picture a "
              + " WHERE (SELECT count(*) FROM PType_Picture b WHERE b.PTypeID=a.PTypeID AND b.orderid>a.orderid  )<3 "
         + "and ptypeid='" + SqlText(ptypeid) + "' ORDER BY PTypeID asc,orderid asc;");
                    DataTable dtpic = SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
                    if (dtpic != null && dtpic.Rows.Count != 0)
                    {
                        for (int m = 0; m < dtpic.Rows.Count; m++)
                        {
                            // The as cast gives null instead of throwing when pic is not a byte
                            // array, for example DBNull.
                            Byte[] picture = dtpic.Rows[m]["Graph"] as Byte[];
                            // NubCount runs from 1 to n in ascending orderid, so in the example
                            // 7,9,12 become NubCount 1,2,3.
                            iIndex = m;
                            iIndex++;
                            StringBuilder sqlstr1 = new StringBuilder();
                            sqlstr1.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image)"
                    + "values('" + SqlText(dtpic.Rows[m]["ptypeid"].ToString()) + "','" + iIndex + "',@image);");
                            j = SQLDBManger.getDbHelper(DBName).Write(sqlstr1.ToString(), picture);
                        }
                    }
                }
            }
            return j;
        }
        #endregion
        /// <summary>
        /// 查询商品单位
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // Returns every unit ID and unit name stored for this product.
            string sql = string.Format("  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'", SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取往来位置信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // The default filter matches the one non-deleted customer with exactly this TYPEID.
            string conditionStr = " WHERE C.TYPEID = '" + SqlText(typeid) + "' AND C.DELETED='0' ";
            // Any non-empty leveal switches to the subtree: non-deleted leaf nodes (SONNUM '0')
            // whose PARID and TYPEID both start with typeid.
            if (!string.IsNullOrEmpty(leveal) && leveal != "")
            {
                conditionStr = " WHERE   C.PARID LIKE '" + SqlText(typeid) + "%' AND (C.TYPEID LIKE '" + SqlText(typeid) + "%' AND C.SONNUM='0')  AND C.DELETED='0' ";
            }
            string sqlSearch = string.Format("SELECT COUNT(*) FROM BTYPE C LEFT JOIN AREATYPE ON  C.AREATYPEID=AREATYPE.TYPEID \r\n                        LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID\r\n                        LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0}", conditionStr);
            // count is the total for the same filter and joins, read from the first cell of the
            // COUNT query and cast to int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlSearch);
            StringBuilder sub = new StringBuilder();
            // Rows are numbered by usercode, and the window is NID page+1 through page+pagesize,
            // so page is a row offset, not a page index: page 20 with pagesize 10 returns rows 21
            // to 30. NEWDATE is the later of the coordinate save time (first 10 characters of
            // XIWAMAXTIME) and U.DATE. If one is NULL the other is used, and a tie picks the
            // coordinate time.
            sub.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY C.usercode) NID,C.TYPEID  BTYPEID,C.FULLNAME BFULLNAME,TYPEE.FULLNAME TYPEFULLNAME\r\n                        ,C.TELANDADDRESS ADDRESS,AREATYPE.NAME AREA,C.LINKMAN1 PERSON,C.LINKTEL1,C.TEL1  TEL,LA.LATITUDE,LA.LONGITUDE ,CASE  WHEN LA.XIWAMAXTIME IS NULL \r\n                        THEN U.DATE WHEN U.DATE IS NULL THEN SUBSTRING(LA.XIWAMAXTIME,1,10) WHEN DATEDIFF(DAY, CONVERT(VARCHAR(10), LA.XIWAMAXTIME, 11) , U.DATE)<=0  \r\n                        THEN SUBSTRING(LA.XIWAMAXTIME,1,10)  ELSE U.DATE END NEWDATE FROM BTYPE C LEFT JOIN AREATYPE ON  C.AREATYPEID=AREATYPE.TYPEID AND C.DELETED='0' \r\n                        LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID\r\n                        LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0}", conditionStr) + ")T WHERE T.NID BETWEEN " + (page + 1) + " AND " + (page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(sub.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存经纬度
        /// </summary>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // Tries an UPDATE first. The stored time is the application's local clock, formatted
            // yyyy-MM-dd HH:mm:ss.
            string sqlStr = "  UPDATE Belrator_Latitude SET  Longitude='" + SqlText(Long) + "' ,Latitude='" + SqlText(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + SqlText(typeid) + "'    ";

            int flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
            // A result of 0 is taken to mean the customer has no row, so a positional insert
            // follows. Its value order (customer, longitude, latitude, time) depends on the
            // table's column order.
            if (flag == 0)
            {
                sqlStr = "  insert into Belrator_Latitude values('" + SqlText(typeid) + "','" + SqlText(Long) + "' ,'" + SqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'   ) ";
                flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlStr);
            }
            // Returns the affected count from whichever statement ran last.
            return flag;
        }
        /// <summary>
        /// 获取往来单位树形结构
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every non-deleted customer node except TYPEID 00000, in usercode order.
            // PARID, SONNUM and LEVEAL are included so the tree can be built from the flat list.
            strSql.Append("SELECT FULLNAME name,TYPEID,PARID,SONNUM,LEVEAL FROM BTYPE  WHERE 1=1 AND DELETED='0' AND TYPEID!='00000'  ORDER BY usercode");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 新建逆地址解析
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Inserts without checking first. isResolutionAddress tells beforehand whether a row
            // already exists for btypeid.
            sql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values");
            sql.Append(" ('" + SqlText(btypeid) + "','" + SqlText(Longitude) + "','" + SqlText(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        /// <summary>
        /// 修改逆地址解析
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <returns></returns>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Only changes an existing row, also refreshing xiwamaxtime. Returns 0 when btypeid
            // has no row.
            sql.Append("update Belrator_Latitude set Latitude='" + SqlText(Latitude) + "',Longitude='" + SqlText(Longitude) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where btypeid='" + SqlText(btypeid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }
        /// <summary>
        /// 是否保存过解析地址
        /// </summary>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from Belrator_Latitude  where btypeid='" + SqlText(btypeid) + "'");
            // Returns the number of coordinate rows for the customer; any value above zero means a
            // row exists.
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 保存库存标准上下限
        /// </summary>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Replaces the product's limits with a delete and then a positional insert in one
            // batch, so the product ends with a single row however many it had. value1 and value2
            // fill the second and third columns in table order.
            string sql = "delete from Belrator_PtypeStockStandards where ptypeid='" + SqlText(typeid) + "' ;";
            sql += " insert into Belrator_PtypeStockStandards values('" + SqlText(typeid) + "','" + SqlText(value1) + "','" + SqlText(value2) + "')";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // The default filter selects leaf products (SONNUM '0') directly under parid whose
            // TYPEID starts with typeid.
            string conditionStr = " WHERE  PARID='" + SqlText(parid) + "' AND (A.TYPEID LIKE '" + SqlText(typeid) + "%' AND SONNUM='0') and  a.deleted=0 ";
            string sqlSearch = contion;
            // Any contion other than empty or the literal text "null" widens the filter to the
            // whole subtree under typeid. Only whether contion is present matters; its content is
            // never used.
            if (!string.IsNullOrEmpty(sqlSearch) && sqlSearch != "null")
            {
                conditionStr = " WHERE  PARID LIKE '" + SqlText(typeid) + "%' AND (A.TYPEID LIKE '" + SqlText(typeid) + "%' AND SONNUM='0') and  a.deleted=0 ";
            }
            string sqlSearch1 = string.Format("SELECT DISTINCT TYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ {0}", conditionStr);

            // count is the number of distinct product IDs, so a product with several images is
            // counted once despite the image join.
            count = SQLDBManger.getDbHelper(DBName).Query(sqlSearch1).Tables[0].Rows.Count;
            StringBuilder sub = new StringBuilder();
            // DISTINCT runs over the selected columns, which leave out the image row's own fields,
            // so a product with several images collapses to one row. ISIMG is 无 when no image row
            // joins and 有 otherwise. The NID window uses the same page+1 to page+pagesize offset
            // rule as GetCustomersInfo, and HAVESTANDARD and NOSTANDARD come from
            // Belrator_PtypeStockStandards, the table SaveStockStandard fills.
            sub.Append(string.Format("SELECT   *  FROM ( SELECT ROW_NUMBER()OVER(ORDER BY USERCODE)  NID, A.* FROM (SELECT DISTINCT A.TYPEID TYPEID_,PARID,LEVEAL,SONNUM,SONCOUNT,A.USERCODE,\r\n                                    '' AS BARCODE,FULLNAME, STANDARD,TYPE,AREA,NAME NAMEPY,ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST\r\n                                    ,COMMENT,'' ROWINDEX ,'' AS OBLIGATETAG,CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG,S.HAVESTANDARD,S.NOSTANDARD FROM  PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B \r\n                                    ON A.TYPEID=B.PTYPEID_ LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.TYPEID=S.PTYPEID {0})A)T WHERE T.NID BETWEEN {1} AND {2}", conditionStr, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(sub.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取商品树形结构
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Skips deleted products and level 0 nodes. The column aliases match those used in
            // GetCommoditiesInfo.
            strSql.Append("select A.TypeID TypeID_,ParID,Leveal,sonnum,Soncount,UserCode,'' BarCode,FullName name, Standard,Type,Area,name NamePy,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,''as Unit1, '' as ColorIdList,'' as SizeIdList,Comment,'' rowindex from PType a where a.deleted=0 and a.leveal != 0 order by usercode");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 双击查询分类属性
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder querysql = new StringBuilder();
            string tags = "";
            // Joins the product's class links to the class table on ptypeclassid = nub.
            querysql.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '" + SqlText(ptypeid) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(querysql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Names are joined with a full-width comma and the trailing one is trimmed, so
                    // classes A and B give "A，B". A product with no classes gives an empty string.
                    tags += dt.Rows[i]["Classname"].ToString() + "，";
                }
            }
            return tags.TrimEnd('，');
        }
        /// <summary>
        /// 分类属性列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended unchanged after WHERE 1=1 in both queries, so it must be empty
            // or begin with AND. The same text filters both the count and the page.
            string sqlSearch = string.Format("SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlSearch);
            StringBuilder sb = new StringBuilder();
            // Newest XIWAMAXTIME comes first, and the window is rows page+1 to page+pagesize, as
            // in the other paged lists.
            sb.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY XIWAMAXTIME DESC) NID,NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  FROM BELRATOR_PTYPECLASS WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 新增determine分类判断
        /// </summary>
        /// <param name="classname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int TagsIsExitsts(string classname,string DBName)
        {
            StringBuilder Str = new StringBuilder();
            // Counts non-deleted classes with exactly this name; a deleted class with the same
            // name is not counted.
            Str.Append("select * from Belrator_PtypeClass where Classname='" + SqlText(classname) + "' and deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(Str.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 新增、修改determine分类
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="nub"></param>
        /// <param name="classname"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTags(string operation, string nub,string classname,string comment, string DBName)
        {
            // Only the exact text "new" inserts; any other operation updates the class with this
            // Nub.
            if (operation == "new")
            {
                StringBuilder Str = new StringBuilder();
                // The caller supplies Nub, and the new class starts with Deleted and Isstop set to
                // '0'.
                Str.Append("insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + SqlText(nub) + "','" + SqlText(classname) + "','" + SqlText(comment) + "','0','0')");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Str.ToString());
            }
            else
            {
                StringBuilder Str = new StringBuilder();
                // Changes the name and comment of the class with this Nub, returning 0 if no class
                // matches.
                Str.Append("update Belrator_PtypeClass set Classname='" + SqlText(classname) + "',Comment='" + SqlText(comment) + "' where Nub='" + SqlText(nub) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Str.ToString());
            }

        }
    }
}
