/*
 * Reads and writes a SQL Server database chosen by name for a web front end, building each SQL
 * statement as text with every caller-supplied value passed through SqlValue first. Each method
 * asks DBManager.SQLDBManger.getDbHelper for the helper of the named database and runs a single
 * query or batch on it, so no connection or state is kept between calls. The methods cover user
 * permission checks, product images and home-page banner images, customer coordinates, stock
 * standards, product tags, and paged product and customer lists. Paging takes a row offset plus a
 * page size rather than a page number.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.IO;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. A null stays null, and string concatenation or string.Format then turns
        /// it into an empty literal ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 权限
        /// </summary>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            int flag = 0;
            // The subquery resolves the login only among users that are neither deleted nor
            // stopped. An unknown or disabled login yields NULL, so no limit row matches and the
            // method returns 0.
            StringBuilder sqlstr = new StringBuilder(string.Format("select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')", SqlValue(limit), SqlValue(loginid)));
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBname).Query(sqlstr.ToString()).Tables[0];
            // Only the first returned row is read, and only the exact text "1" grants the right.
            // Any other value, or no row at all, gives 0.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "1")
                {
                    flag = 1;
                }
                else
                {
                    flag = 0;
                }
            }
            else
            {
                flag = 0;
            }
            return flag;
        }

        /// <summary>
        /// 开发者登陆
        /// </summary>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            // The password is checked against the DeveloperPassword app setting, not against any
            // column of the user row. The user only has to exist under that LoginName.
            string userpassword = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from Belrator_User where LoginName = '" + SqlValue(username) + "'");
            // The && chain runs left to right, so the user query always runs before the setting
            // and password are checked. An empty or missing setting rejects every password,
            // including an empty one.
            if (DBManager.SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(userpassword) && password == userpassword)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查看超级短信数据讯库
        /// </summary>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            int pro_flag = 0;
            string permissions_str = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            // The global UserPower switch is tested first. Unless the helper returns the text "1"
            // for this count, the method returns 0 whatever the database or user.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(permissions_str, 0) == "1")
            {
                switch (DBName)
                {
                    // For these database names the right is granted once the switch is on, without
                    // looking at the user's own limits.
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
                        pro_flag = 1;
                        break;
                    default:
                        // Other databases need a per-user limit named 基本信息授权 whose first value is
                        // "1". This matches TypeID_ directly against the login id, without the
                        // Belrator_User lookup that Permissions does.
                        string sqlstr = "select limitvalue from Belrator_UserLimit where TypeID_='" + SqlValue(loginid) + "' and LimitName='基本信息授权' ";
                        DataTable src = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
                        if (src.Rows.Count > 0)
                        {
                            if (src.Rows[0][0].ToString() == "1")
                            {
                                pro_flag = 1;
                            }
                        }
                        break;
                }
            }
            else
            {
                pro_flag = 0;
            }
            return pro_flag;
        }

        /// <summary>
        /// 判断当前商品图片是否存在
        /// </summary>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder strSql_updatestr = new StringBuilder();
            strSql_updatestr.Append("select Image from Belrator_PtypeImage where PtypeID_='" + SqlValue(ptypeid) + "' and NubCount='" + SqlValue(nubcount) + "'");
            // Returns how many image rows exist for this product and slot number; 0 means the slot
            // is empty. The image column is fetched but not used.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql_updatestr.ToString()).Tables[0].Rows.Count;
        }

        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder strSql_updatestr = new StringBuilder();
            // The image bytes go to Write together with the statement, which names them @image.
            // string.Format has no placeholders here and leaves the text unchanged.
            strSql_updatestr.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('" + SqlValue(ptypeid) + "','" + SqlValue(nub) + "',@image)"));
            return DBManager.SQLDBManger.getDbHelper(DBName).Write(strSql_updatestr.ToString(), imageBytes);
        }

        /// <summary>
        /// 商品主图片没次只能修改1张
        /// </summary>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            int result = 0;
            StringBuilder strSql_updatestr = new StringBuilder();
            // Counts how many of the three banner rows already exist. That count decides which row
            // a given imagenum and indexnum target. The rows are UploadMainImage (written directly
            // here), UploadMainImage1 (via UpdateImage2) and UploadMainImage2 (via UpdateImage3).
            strSql_updatestr.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
            DataTable count_update = DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql_updatestr.ToString()).Tables[0];
            // With one banner row present, the first image (imagenum 1) goes to UploadMainImage1.
            // For example, imagenum 3 with indexnum "3" goes to UploadMainImage2. Writes to
            // UploadMainImage are plain updates with no row created first.
            if (count_update.Rows.Count == 1)
            {
                if (imagenum == 1)
                {
                    result = UpdateImage2(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    //如果是想修改第1张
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
                    //如果是想修改第1张
                    if (indexnum == "1")
                    {
                        StringBuilder strSql_updatestrs = new StringBuilder();
                        strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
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
            else if (count_update.Rows.Count == 2)
            {
                // With two rows present, imagenum 1 goes to UploadMainImage2, while imagenum 2
                // with indexnum "1" goes to UploadMainImage. An indexnum outside the handled
                // values leaves result at 0 and writes nothing.
                if (imagenum == 1)
                {
                    result = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    //如果是想修改第1张
                    if (indexnum == "1")
                    {
                        StringBuilder strSql_updatestrs = new StringBuilder();
                        strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    //如果是想修改第1张
                    if (indexnum == "1")
                    {
                        StringBuilder strSql_updatestrs = new StringBuilder();
                        strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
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
            else if (count_update.Rows.Count == 3)
            {
                // With three rows present, imagenum 1 always writes UploadMainImage. Unlike the
                // branches above, imagenum 2 with indexnum "2" goes to UploadMainImage1.
                if (imagenum == 1)
                {
                    StringBuilder strSql_updatestrs = new StringBuilder();
                    strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                    result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    //如果是想修改第1张
                    if (indexnum == "1")
                    {
                        StringBuilder strSql_updatestrs = new StringBuilder();
                        strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        result = UpdateImage2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    //如果是想修改第1张
                    if (indexnum == "1")
                    {
                        StringBuilder strSql_updatestrs = new StringBuilder();
                        strSql_updatestrs.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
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
            // A row count other than 1, 2 or 3 (including 0), or an unmatched imagenum, returns 0
            // without touching the database.
            return result;
        }

        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql_updatestr = new StringBuilder();
            strSql_updatestr.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
            // The banner row is created with an empty value first when missing, because the
            // following UPDATE changes nothing if no row has this TypeName. The insert must
            // therefore run before the update.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql_updatestr.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSql_inserttr = new StringBuilder();
                strSql_inserttr.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql_inserttr.ToString());
            }
            StringBuilder strSql_updatestrs = new StringBuilder();
            // Returns whatever WriteImage reports for the update of the UploadMainImage1 row.
            strSql_updatestrs.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
        }

        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder strSql_updatestr = new StringBuilder();
            strSql_updatestr.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
            // Same create-then-update steps as UpdateImage2, for the UploadMainImage2 row.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql_updatestr.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSql_inserttr = new StringBuilder();
                strSql_inserttr.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql_inserttr.ToString());
            }
            StringBuilder strSql_updatestrs = new StringBuilder();
            strSql_updatestrs.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).WriteImage(strSql_updatestrs.ToString(), imageBytes);
        }

        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {            
            StringBuilder strSql_updatestr = new StringBuilder();
            // Replaces the image of one existing slot. If no row matches the product and NubCount,
            // nothing is inserted.
            strSql_updatestr.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + SqlValue(ptypeid) + "'and NubCount='" + SqlValue(nub) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Write(strSql_updatestr.ToString(), imageBytes);
        }

        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder strSql_deletestr = new StringBuilder();
            // The three statements run as one batch in this order. First the product's row with
            // the smallest Nub is removed.
            strSql_deletestr.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + SqlValue(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + SqlValue(ptypeid) + "');");
            // Then every remaining row of the product shifts down one slot. For example, if the
            // removed row held slot 1, slots 2 and 3 become 1 and 2.
            strSql_deletestr.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + SqlValue(ptypeid) + "';");
            // Last, the new image is added at slot '3'. It is inserted after the decrement, so it
            // is not shifted down with the others.
            strSql_deletestr.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + SqlValue(ptypeid) + "','3',@image)");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Write(strSql_deletestr.ToString(), imageBytes);
        }

        /// <summary>
        /// 获取商品图片
        /// </summary>
        public override System.Data.DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            //wherestr
            StringBuilder wherestr = new StringBuilder();
            // A null ptypeid throws on ToString. A blank one drops the filter, so every product's
            // images come back and numcount is ignored.
            if (ptypeid.ToString().Trim() != "")
            {
                wherestr.Append(" and  PtypeID_='" + SqlValue(ptypeid) + "' and NubCount='" + SqlValue(numcount) + "'");
            }            
            StringBuilder strSql = new StringBuilder();
            // The filter text is spliced after "where 1=1" so it can start with " and". Rows are
            // sorted by slot number.
            strSql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + wherestr + "order by NubCount");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取首页图片
        /// </summary>
        public override System.Data.DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            //wherestr
            StringBuilder wherestr = new StringBuilder();
            // Same blank-means-all rule as GetPhotosList, but without a slot filter or ordering.
            if (ptypeid.ToString().Trim() != "")
            {
                wherestr.Append(" and  PtypeID_='" + SqlValue(ptypeid) + "' ");
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + wherestr);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 得到轮播图片
        /// </summary>
        public override System.Data.DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            //wherestr
            StringBuilder wherestr = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                wherestr.Append(" and  PtypeID_='" + SqlValue(ptypeid) + "' and nubcount='" + SqlValue(numcount) + "' ");
            }
            StringBuilder strSql = new StringBuilder();
            // In the C# literal '\\' is one backslash, so a stored path like a\b.jpg is returned
            // as a/b.jpg. The same value serves as both src and thumb, and pid is the image row's
            // Nub.
            strSql.Append("select distinct   REPLACE(FullName,'\\','/') as src,  REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + wherestr + "  order by a.Nub");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 当前的商品在图片显示为空时，将相册中的图片迁移入图片库
        /// </summary>
        public override int InsertImages(string typeid, string DBName)
        {
            //判断如果图库中没图且相册中有图，则迁移入图库
            StringBuilder strSql = new StringBuilder();
            // The SELECT INTO fills #taball and returns no result set. Tables[0] is therefore the
            // grouped per-TypeID list of album images. It only covers products whose id starts
            // with typeid (an empty typeid matches all) and that have no row in
            // Belrator_PtypeImage yet.
            strSql.Append("  select c.ord as orderid,c.img as pic ,a.typeid into #taball from ptype a " +
                " join MultImage b on a.rec=b.typerec  " +
                " join xw_Image c on b.ord=c.ord  where NOT exists " +
                " (SELECT * FROM Belrator_PtypeImage c WHERE a.typeid=c.ptypeid_)  and a.typeid like '" + SqlValue(typeid) + "%'; select TypeID,count(*) from #taball group by TypeID;");
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            int result = 0;
            // If no product qualifies, no inserts run and the method returns 0.
            if (dt.Rows.Count > 0)
            {
                int count = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    count = 0;
                    //typeid
                    string typeids = dt.Rows[i]["typeid"].ToString();
                    //sql
                    StringBuilder strSql2 = new StringBuilder();
                    // Each product's album images are read again from the source tables rather
                    // than from #taball. The grouped count is not used.
                    strSql2.Append(" select c.ord as orderid,c.img as pic ,a.typeid from ptype a " +
                        " join MultImage b on a.rec=b.typerec  " +
                        " join xw_Image c on b.ord=c.ord  where a.typeid = '" + SqlValue(typeids) + "';");

                    DataTable dt1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                    if (dt1 != null && dt1.Rows.Count != 0)
                    {
                        if (dt1.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt1.Rows.Count; j++)
                            {
                                // A NULL img makes "as byte[]" yield null, and the Length access
                                // below then throws. The slot number restarts at 1 for each
                                // product, so three images get slots 1, 2 and 3.
                                byte[] bytes = dt1.Rows[j]["pic"] as byte[];
                                count = j + 1;
                                MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length, true);
                                StringBuilder strSqlsql = new StringBuilder();
                                strSqlsql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image)" +
                                    "values('" + SqlValue(dt1.Rows[j]["typeid"].ToString()) + "','" + count + "',@image);");
                                // Each image is written with its own call, and result is
                                // overwritten each time.
                                result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Write(strSqlsql.ToString(), bytes);
                            }
                        }
                    }
                }
            }
            // Returns only the outcome of the last image write, not a total.
            return result;
        }

        /// <summary>
        /// 获取商品单位
        /// </summary>
        public override System.Data.DataTable GetUnitName(string typeid, string DBName)
        {
            // Lists the unit id and name of each unit defined for the product.
            string strSql = string.Format("  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'", SqlValue(typeid));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户列表
        /// </summary>
        public override System.Data.DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // By default only the customer whose TYPEID equals typeid is selected, and only if it
            // is not deleted.
            string strWhere = " WHERE C.TYPEID = '" + SqlValue(typeid) + "'  AND C.DELETED='0' ";
            if (!string.IsNullOrEmpty(leveal) && leveal != "")
            {
                // Any non-empty leveal widens the filter to every non-deleted leaf customer
                // (SONNUM '0') whose id and parent id start with typeid.
                strWhere = " WHERE   C.PARID LIKE '" + SqlValue(typeid) + "%' AND (C.TYPEID LIKE '" + SqlValue(typeid) + "%' AND C.SONNUM='0')  AND C.DELETED='0' ";
            }
            string strSql = string.Format(@"SELECT COUNT(*) FROM BTYPE C LEFT JOIN  AREA ON AREA.REC=C.AREA
                                    LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0}", strWhere);
            // The count uses the same joins and filter as the page query, so a customer that the
            // left joins repeat is counted as often as it appears in the rows.
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);
            StringBuilder strfy = new StringBuilder();
            // Rows are numbered by customer name, and page is a row offset. For example, page 20
            // and pagesize 10 return rows 21 to 30. NEWDATE keeps the later of the coordinate time
            // (cut to its first 10 characters) and U.DATE, takes the coordinate date on a tie, and
            // falls back to whichever is not null.
            strfy.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY C.FULLNAME) NID,C.TYPEID  BTYPEID,C.FULLNAME BFULLNAME,TYPEE.FULLNAME TYPEFULLNAME
                                    ,C.ADDRESS ADDRESS,AREA.FULLNAME  AREA,C.TEL,C.PERSON,LA.LATITUDE,LA.LONGITUDE,CASE  WHEN LA.XIWAMAXTIME IS NULL THEN U.DATE
                                    WHEN U.DATE IS NULL THEN SUBSTRING(LA.XIWAMAXTIME,1,10) WHEN DATEDIFF(DAY, CONVERT(VARCHAR(10), LA.XIWAMAXTIME, 11) , U.DATE)<=0  
                                    THEN SUBSTRING(LA.XIWAMAXTIME,1,10)  ELSE U.DATE END NEWDATE FROM BTYPE C LEFT JOIN  AREA ON AREA.REC=C.AREA
                                    LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0})T WHERE T.NID BETWEEN {1} AND {2}", strWhere, (page + 1), (page + pagesize)));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strfy.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改客户经纬度
        /// </summary>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // The time is written as local yyyy-MM-dd HH:mm:ss, so its first 10 characters are the
            // date that GetCustomersInfo reads back.
            string sqlstr = "  UPDATE Belrator_Latitude SET  Longitude='" + SqlValue(Long) + "' ,Latitude='" + SqlValue(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + SqlValue(typeid) + "'    ";
            int sqlint = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
            // When the update reports no affected row, the coordinates are inserted instead. The
            // positional VALUES follow the column order btypeid, Longitude, Latitude, time, as
            // named in GetAddressResolution.
            if (sqlint == 0)
            {
                sqlstr = "  insert into Belrator_Latitude values('" + SqlValue(typeid) + "','" + SqlValue(Long) + "' ,'" + SqlValue(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  ) ";
                sqlint = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
            }
            return sqlint;
        }

        /// <summary>
        /// 获取WLT主机客户树形数据
        /// </summary>
        public override System.Data.DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns all non-deleted customers except TYPEID '00000', sorted by TYPEID, with the
            // parent id and child count a caller needs to build the tree.
            strSql.Append("SELECT FULLNAME name,TYPEID,PARID,SONNUM,LEVEAL FROM BTYPE  WHERE 1=1 AND DELETED='0' AND TYPEID!='00000'  ORDER BY TYPEID");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 解析地址
        /// </summary>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts without checking for an existing row, so calling it twice for one customer
            // adds two coordinate rows. isResolutionAddress reports whether one exists.
            strSql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values");
            strSql.Append(" ('" + SqlValue(btypeid) + "','" + SqlValue(Longitude) + "','" + SqlValue(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 重新解析地址
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Updates existing coordinates only. For a customer with no row, nothing changes.
            strSql.Append("update Belrator_Latitude set Latitude='" + SqlValue(Latitude) + "',Longitude='" + SqlValue(Longitude) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where btypeid='" + SqlValue(btypeid) + "';");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 判断 是否成功解析地址
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_Latitude  where btypeid='" + SqlValue(btypeid) + "'");
            // Returns the number of coordinate rows for the customer; 0 means no address has been
            // resolved.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 保存库存标准值
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Deleting before inserting in the same batch leaves one standards row per product.
            // The insert is positional: product id, then value1, then value2.
            string sqlstr = "delete from Belrator_PtypeStockStandards where ptypeid='" + SqlValue(typeid) + "' ;";
            sqlstr = sqlstr + " insert into Belrator_PtypeStockStandards values('" + SqlValue(typeid) + "','" + SqlValue(value1) + "','" + SqlValue(value2) + "')";
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }

        /// <summary>
        /// 修改商品列表辅助数据
        /// </summary>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // By default the list holds non-deleted leaf products directly under parid whose id
            // starts with typeid.
            string strWhere = " WHERE  PARID='" + SqlValue(parid) + "' AND (A.TYPEID LIKE '" + SqlValue(typeid) + "%' AND SONNUM='0') and    a.deleted=0 ";
            string navName = contion;
            if (!string.IsNullOrEmpty(navName) && navName != "null")
            {
                // Any contion other than empty, null or the text "null" drops the direct-parent
                // rule and matches every leaf under the typeid prefix.
                strWhere = " WHERE  PARID LIKE '" + SqlValue(typeid) + "%' AND (A.TYPEID LIKE '" + SqlValue(typeid) + "%' AND SONNUM='0') and    a.deleted=0 ";
            }
            string strSql = string.Format("SELECT DISTINCT TYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ {0}", strWhere);
            // The count is the number of distinct product ids fetched, so extra image rows from
            // the join do not inflate it.
            count = DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows.Count;
            StringBuilder strfy = new StringBuilder();
            // DISTINCT folds the duplicate rows from several images into one, and ISIMG shows 有
            // when any image exists, otherwise 无. Rows are numbered by USERCODE, and page is a row
            // offset as in GetCustomersInfo.
            strfy.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY USERCODE) NID,A.* FROM(SELECT DISTINCT A.TYPEID TYPEID_,PARID,LEVEAL,SONNUM,SONCOUNT,USERCODE,'' AS BARCODE,FULLNAME, STANDARD,TYPE,AREA,NAME NAMEPY,
                                    ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST,COMMENT,'' ROWINDEX ,'' AS OBLIGATETAG,
                                    CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG,S.HAVESTANDARD,S.NOSTANDARD FROM  PTYPE A 
                                    LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_  LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.TYPEID=S.PTYPEID  {0})A)T WHERE T.NID BETWEEN {1} AND {2}", strWhere, (page + 1), (page + pagesize)));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strfy.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取WLT主机商品树形数据
        /// </summary>
        public override System.Data.DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every non-deleted product below level 0, with the same column names and
            // blank placeholder columns that GetCommoditiesInfo uses.
            strSql.Append("select A.TypeID TypeID_,ParID,Leveal,sonnum,Soncount,UserCode,'' BarCode,FullName name, Standard,Type,Area,name NamePy,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,''as Unit1, '' as ColorIdList,'' as SizeIdList,Comment,'' rowindex from PType a where  a.leveal != 0 and    a.deleted=0 ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 返回商品标签名称
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string classname = "";
            strSql.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '" + SqlValue(ptypeid) + "'");
            DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Tags are joined with a full-width comma. The tag table's deleted flag is not
                    // checked here.
                    classname += dt.Rows[i]["Classname"].ToString() + "，";
                }
            }
            // Drops the trailing separator, e.g. "甲，乙，" becomes "甲，乙". A product with no tags
            // gives "".
            return classname.TrimEnd('，');
        }

        public override DataTable GetTagsList(int page, int pagesize,ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted as raw SQL after "WHERE 1=1", so it must be empty or begin with
            // AND. It is not passed through SqlValue.
            string strSql = string.Format("SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

            StringBuilder strfy = new StringBuilder();
            // page is a row offset. The inner TOP {2} picks the NUBs to skip, and the outer TOP
            // {1} takes the next ones. For example, page 20 and pagesize 10 skip 20 rows and
            // return up to 10. With page 0 nothing is skipped.
            strfy.Append(string.Format(@"
                                    SELECT TOP {1} NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  
	                                    FROM BELRATOR_PTYPECLASS
                                    WHERE 1=1 {0} AND NUB NOT IN 
	                                    (
	                                    SELECT TOP {2} NUB
		                                    FROM BELRATOR_PTYPECLASS
	                                    WHERE 1=1 {0}
	                                    )", strWhere, pagesize, page));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strfy.ToString()).Tables[0];
        }
        
        /// <summary>
        /// 判断商品标签是否已经存在
        /// </summary>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only tags that are not deleted are counted, so a deleted tag's name can be used
            // again.
            strSql.Append("select * from Belrator_PtypeClass where Classname='" + SqlValue(classname) + "' and deleted=0");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        public override int UpdateTags(string operation, string nub, string classname, string comment,string DBName)
        {
            // Only the exact text "new" inserts a tag, with the caller-supplied Nub and Deleted
            // and Isstop set to '0'. Any other operation, null included, takes the update branch.
            if (operation == "new")
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + SqlValue(nub) + "','" + SqlValue(classname) + "','" + SqlValue(comment) + "','0','0')");
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
            else
            {
                // Updates the name and comment of the tag with this Nub. If no tag has that Nub,
                // nothing changes.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update Belrator_PtypeClass set Classname='" + SqlValue(classname) + "',Comment='" + SqlValue(comment) + "' where Nub='" + SqlValue(nub) + "'");
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
        }
    }
}
