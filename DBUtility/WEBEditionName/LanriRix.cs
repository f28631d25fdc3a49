/*
 * Serves a web front end with data access for permission checks, per-product image slots, three
 * home-page banner images, customer map coordinates, stock limits, and paged or tree-shaped
 * customer and product lists. Every public method takes a database name, gets a helper from
 * SQLDBManger.getDbHelper(DBName) and runs SQL text built by concatenation, with string arguments
 * passed through SqlText and image bytes bound as a parameter. No state is kept between calls.
 * UpdateSeal hands most banner writes to UpdateImage2 and UpdateImage3, and several row-count
 * methods (IfCommoditiesImagesExists, isResolutionAddress) report whether a row exists, so a
 * caller can choose between an insert method and an update method.
 */
using System;

using System.Linq;

using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Security;
using Model;
namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// WEB版控制代码
	/// </summary>
	public partial class LanriRix : BaseWEBEditionName
	{
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside one SQL string literal, so O'Brien
            // becomes O''Brien. Null comes back as null, and concatenation or string.Format then
            // turns it into nothing, giving an empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 验证权限
        /// </summary>
        /// <param name="limit">权限</param>
        /// <param name="loginid">登录人员ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>1-允许 0-禁止</returns>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            // Starts as 0, so a missing limit row or a user who cannot be resolved both mean
            // "forbidden".
            int power = 0;
            // The subquery turns the login id into a user row only when that user is neither
            // deleted nor stopped. For a deleted or stopped user it yields NULL, no limit row
            // matches, and the method returns 0.
            StringBuilder sbSQL = new StringBuilder(string.Format("select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')", SqlText(limit), SqlText(loginid)));
            DataTable dt = SQLDBManger.getDbHelper(DBname).Query(sbSQL.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is read, and it is compared as text. Only the exact
                // value "1" grants permission. Any other value, including a database NULL
                // (ToString gives ""), returns 0.
                if (dt.Rows[0][0].ToString() == "1")
                {
                    power = 1;
                }
                else
                {
                    power = 0;
                }
            }
            else
            {
                power = 0;
            }
            return power;
        }

        /// <summary>
        /// 验证权限
        /// </summary>
        /// <param name="username">登录名</param>
        /// <param name="password">登录密码</param>
        /// <returns>1-True-2-Folse</returns>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {

            // The configured DeveloperPassword value is compared directly with the supplied
            // password. No hashing happens in this method.
            string MD5Pwd = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
            StringBuilder sbSQL = new StringBuilder();
            // The query only proves that some row with this login name exists. Unlike Permissions,
            // it does not look at the deleted or stopped flags.
            sbSQL.Append("select * from Belrator_User where LoginName = '" + SqlText(username) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sbSQL.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Both conditions must hold. If the setting is missing or empty, every developer
                // login fails, even when the user row exists.
                if (!string.IsNullOrEmpty(MD5Pwd) && password == MD5Pwd)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断是否可以有权限操作
        /// </summary>
        /// <returns></returns>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            int flag = 0;

            // Counts the system-data rows that switch the master "UserPower" option on.
            string sql1 = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            // The count comes back as text and is compared with "1". Exactly one matching row
            // means "on". Zero rows, or two or more duplicates, leave the switch off and the
            // method returns 0.
            string limitValue = SQLDBManger.getDbHelper(DBName).sqltoname(sql1, 0);
            if (limitValue == "1") //总开关是开的
            {
                // The listed database names get the right (1) as soon as the master switch is on,
                // with no per-user lookup.
                switch (DBName)//可能存在授权但是为录入授权码的  单独设置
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
                        flag = 1;
                        break;
                    default:
                        {
                            // For any other database the login id is matched directly against
                            // TypeID_. Unlike Permissions, it does not go through the user table.
                            string sql = "select limitvalue from Belrator_UserLimit where TypeID_='" + SqlText(loginid) + "' and LimitName='基本信息授权' ";
                            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                            // If no limit row exists, flag keeps its initial 0.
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
                            break;
                        }
                }

            }
            else //总开关是关的
            {
                flag = 0;
            }
            return flag;
        }

        /// <summary>
        /// 验证图片的存在(往数据库中添加图片)
        /// </summary>
        /// <param name="ptypeid">商品编码</param>
        /// <param name="nubcount">图片序号</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The returned row count is 0 when this product has no image in this slot. A positive
            // count means an existing row, which UpdateCommoditiesImages can overwrite instead of
            // NewSeal inserting a second one.
            sql.Append("select Image from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(nubcount) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 首次往数据库中添加图片
        /// </summary>
        /// <param name="ptypeid">商品的ID编码</param>
        /// <param name="nub">图片序号</param>
        /// <param name="imageBytes">要添加的图片Byte形式</param>
        /// <returns>返回0表示失败,1表示成功</returns> 
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Only the text values are embedded in the SQL. The image bytes travel separately as
            // the @image parameter handled by the helper's Write.
            sql.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('" + SqlText(ptypeid) + "','" + SqlText(nub) + "',@image)"));
            // Returns whatever the helper's Write reports. This method adds no check of its own.
            return SQLDBManger.getDbHelper(DBName).Write(sql.ToString(), imageBytes);

        }

        /// <summary>
        /// 修改已添加的图片
        /// </summary>
        /// <param name="imageBytes">图片Byte形式</param>
        /// <param name="indexnum">图片的序号</param>
        /// <param name="imagenum">已有的图片数量</param>
        /// <returns>返回0(不成功),返回1(成功)</returns>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // Stays 0 when no branch below matches, for example an unexpected row count, imagenum
            // or indexnum; in that case nothing is written.
            int type = 0;
            StringBuilder sql1 = new StringBuilder();
            // Counts which of the three banner rows (UploadMainImage, UploadMainImage1,
            // UploadMainImage2) already exist. It counts rows, not stored images, so a row whose
            // TypeImage is NULL still counts.
            sql1.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
            DataTable dtsql = SQLDBManger.getDbHelper(DBName).Query(sql1.ToString()).Tables[0];
            // The pair (row count, imagenum) picks a mapping from indexnum to a row. Example: with
            // 2 rows, imagenum 2 and indexnum "2", the image goes to UploadMainImage2 through
            // UpdateImage3.
            if (dtsql.Rows.Count == 1) //一张图片都没有
            {
                if (imagenum == 1)  //一张
                {
                    // With a single row and a single image, the image goes to UploadMainImage1,
                    // not to the first row.
                    type = UpdateImage2(imageBytes, DBName);
                }
                else if (imagenum == 2) //两张
                {
                    if (indexnum == "1")
                    {
                        type = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "2")
                    {
                        type = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3) //三张
                {
                    if (indexnum == "1")
                    {
                        // A direct update creates no row. If UploadMainImage does not exist,
                        // nothing is stored, unlike UpdateImage2 and UpdateImage3, which insert
                        // their row first.
                        StringBuilder sql = new StringBuilder();
                        sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                        type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        type = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        type = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (dtsql.Rows.Count == 2) //有一张
            {
                if (imagenum == 1) //一张
                {
                    // With two rows and one image, the image goes to UploadMainImage2.
                    type = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2) //两张
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                        type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        type = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3) //三张
                {
                    // For imagenum 3 the mapping is the same whatever the row count: index 1 goes
                    // to UploadMainImage, index 2 to UploadMainImage1, and index 3 to
                    // UploadMainImage2.
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                        type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        type = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        type = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (dtsql.Rows.Count == 3)//三张图片
            {
                if (imagenum == 1) //一张
                {
                    // With all three rows present and a single image, the first banner row is
                    // overwritten directly.
                    StringBuilder sql = new StringBuilder();
                    sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                    type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                }
                else if (imagenum == 2) //两张
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                        type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        // For three rows and two images, indexnum "2" selects UploadMainImage1,
                        // while with two rows it selects UploadMainImage2.
                        type = UpdateImage2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3) //三张
                {
                    if (indexnum == "1")
                    {
                        StringBuilder sql = new StringBuilder();
                        sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'");
                        type = SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        type = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        type = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            return type;
        }

        /// <summary>
        /// 更新图片UploadMainImage1字段
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {


            StringBuilder sql2 = new StringBuilder();
            sql2.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
            // The update below can only change an existing row. This check first creates a
            // placeholder UploadMainImage1 row with fixed settings values when none exists.
            if (SQLDBManger.getDbHelper(DBName).Query(sql2.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder sql1 = new StringBuilder();
                sql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
                // The insert and the later update are separate helper calls, so the placeholder
                // row stays even if the image write fails.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1.ToString());
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'");
            // The bytes are bound to @TypeImage by WriteImage, and its result becomes the method's
            // result.
            return SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
        }

        /// <summary>
        /// 更新图片UploadMainImage2字段
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {


            StringBuilder sql2 = new StringBuilder();
            sql2.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
            // Same create-then-update sequence as UpdateImage2, applied to the UploadMainImage2
            // row.
            if (SQLDBManger.getDbHelper(DBName).Query(sql2.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder sql1 = new StringBuilder();
                sql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1.ToString());
            }
            StringBuilder sql = new StringBuilder();
            sql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'");
            // Returns WriteImage's result for the UploadMainImage2 row.
            return SQLDBManger.getDbHelper(DBName).WriteImage(sql.ToString(), imageBytes);
        }

        /// <summary>
        /// 修改商品照片
        /// </summary>
        /// <param name="ptypeid">商品的ID编码</param>
        /// <param name="nub">照片序号</param>
        /// <param name="imageBytes">要修改的商品照片的Byte形式</param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Only an existing row for this product and slot is changed. No row is created, so a
            // slot that IfCommoditiesImagesExists reports as 0 is left untouched.
            sql.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + SqlText(ptypeid) + "'and NubCount='" + SqlText(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).Write(sql.ToString(), imageBytes);

        }


        /// <summary>
        /// 第四次插入商品照片
        /// </summary>
        /// <param name="ptypeid">商品的ID编码</param>
        /// <param name="imageBytes">图片Byte形式</param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The three statements run as one batch in a single Write call. First, the product's
            // row with the smallest Nub is removed.
            sql.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + SqlText(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "');");
            // Every remaining slot number for the product then moves down by one. Example: slots
            // 1, 2 and 3 have their slot-1 row deleted, the others become 1 and 2, and the insert
            // below fills slot 3.
            sql.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + SqlText(ptypeid) + "';");
            // The new image always goes into slot '3', so this assumes the product held three
            // slots before the call.
            sql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + SqlText(ptypeid) + "','3',@image)");
            return SQLDBManger.getDbHelper(DBName).Write(sql.ToString(), imageBytes);
        }

        /// <summary>
        /// 查找商品的某序号的照片
        /// </summary>
        /// <param name="numcount">照片序号</param>
        /// <param name="ptypeid">商品ID编码</param>
        /// <returns>商品某序号的照片</returns>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sql1 = new StringBuilder();
            // An empty ptypeid adds no filter, so images of all products are returned and numcount
            // is ignored. A null ptypeid is not equal to "", so it filters on an empty product id.
            if (ptypeid != "")
            {
                sql1.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(numcount) + "'");
            }
            StringBuilder sql = new StringBuilder();
            // "where 1=1" lets the optional filter start with "and". Results are sorted by slot
            // number.
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + sql1 + "order by NubCount");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 查询该商品下的所有照片
        /// </summary>
        /// <param name="ptypeid">商品的ID编码</param>
        /// <returns>该商品下的所有照片</returns>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder sql1 = new StringBuilder();
            // As in GetPhotosList, an empty id returns every product's images. This query has no
            // ordering.
            if (ptypeid != "")
            {
                sql1.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' ");
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + sql1);
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 显示商品某序号的相同照片
        /// </summary>
        /// <param name="numcount">序号</param>
        /// <param name="ptypeid">商品的ID编码</param>
        /// <returns>该商品的相同序号的照片</returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder sql1 = new StringBuilder();
            // Trim means an id made only of spaces counts as empty and returns all rows. A null id
            // throws here, because ToString is called on it.
            if (ptypeid.ToString().Trim() != "")
            {
                sql1.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and nubcount='" + SqlText(numcount) + "' ");
            }
            StringBuilder sql = new StringBuilder();
            // The C# "\\" is one backslash in the SQL, so backslashes in the product's FullName
            // become forward slashes. The same path is returned as both src and thumb, with the
            // image row's Nub as pid. The left join leaves src NULL when no product row matches.
            sql.Append("select distinct REPLACE(FullName,'\\','/') as src,  REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + sql1 + "  order by a.Nub");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 判断图片的存在
        /// </summary>
        /// <param name="typeid">商品的ID编码</param>
        /// <returns></returns>
        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            int type = 0;
            // Copies each stored graph from PTypeGraph whose product id starts with typeid into
            // slot 1, for products that have no slot-1 row yet. An empty typeid matches every
            // product.
            sql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'1',Graph from PTypeGraph where ptypeid like '" + SqlText(typeid) + "%' and   Ptypeid not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='1')");
            // A positive ExcueNoQuery result is taken as rows inserted. The slot-2 and slot-3
            // copies are tried only when the previous slot added nothing.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString()) > 0)
            {
                type++;
            }
            else
            {
                StringBuilder sql2 = new StringBuilder();
                // Reached only when every matching product already had slot 1 or had no graph. The
                // same copy is repeated for slot 2.
                sql2.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'2',Graph from PTypeGraph where ptypeid like '" + SqlText(typeid) + "%' and Ptypeid not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='2')");
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql2.ToString()) > 0)
                {
                    type++;
                }
                else
                {
                    StringBuilder sql3 = new StringBuilder();
                    sql3.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'3',Graph from PTypeGraph where ptypeid like '" + SqlText(typeid) + "%' and Ptypeid not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='3')");
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql3.ToString()) > 0)
                    {
                        type++;
                    }
                }
            }
            // Returns 1 when any one of the three stages inserted rows, otherwise 0. At most one
            // stage ever inserts per call.
            return type;
        }

        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // Lists the unit id and unit name rows belonging to one product.
            string sqlstr = string.Format("  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'", SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 获取微信客户信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="typeid"></param>
        /// <param name="leveal"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // By default, only the single active, non-deleted customer whose id equals typeid is
            // matched.
            string strWhere = " WHERE C.BTYPEID = '" + SqlText(typeid) + "' AND C.isStop='0' AND C.DELETED='0' ";
            // IsNullOrEmpty already rejects "", so any non-empty leveal switches to the tree
            // filter below.
            if (!String.IsNullOrEmpty(leveal) && leveal != "")
            {
                // Matches leaf customers (BSONNUM='0') whose id and parent id both start with
                // typeid, which selects the whole subtree under that code.
                strWhere = " WHERE   C.PARID LIKE '" + SqlText(typeid) + "%' AND (C.BTYPEID LIKE '" + SqlText(typeid) + "%' AND C.BSONNUM='0') AND C.isStop='0' AND C.DELETED='0' ";
            }
            // The count uses the same joins and filter as the page query, so rows repeated by a
            // join are counted the same way the list returns them.
            var strCount = string.Format(@"SELECT COUNT(*) FROM BTYPE C LEFT JOIN AREATYPE ON AREATYPE.RTYPEID=C.AREATYPEID LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.BTYPEID
                                            LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.BTYPEID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
                                            LEFT JOIN BELRATOR_LATITUDE LA ON C.BTYPEID=LA.BTYPEID {0}", strWhere);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount));
            StringBuilder str = new StringBuilder();
            // Paging uses TOP plus NOT IN. {1} is pagesize and {2} is page, and page is used
            // directly as the number of customers to skip. Example: pagesize 10 and page 20 skip
            // 20 ids and return the next 10, so the caller must pass an offset, not a page number.
            // NEWDATE returns the location time's date when there is no update date, or when that
            // date is the same as or later than the update date, and otherwise returns the update
            // date.
            str.Append(string.Format(@"SELECT TOP {1} C.BTYPEID  BTYPEID,C.BFULLNAME BFULLNAME,TYPEE.FULLNAME TYPEFULLNAME,C.AREA  ADDRESS,C.TELANDADDRESS  TEL,AREATYPE.RFULLNAME AREA,
                                    C.PERSON,LA.LATITUDE,LA.LONGITUDE, CASE  WHEN LA.XIWAMAXTIME IS NULL THEN U.DATE WHEN U.DATE IS NULL THEN SUBSTRING(LA.XIWAMAXTIME,1,10)
                                    WHEN DATEDIFF(DAY, CONVERT(VARCHAR(10), LA.XIWAMAXTIME, 11) , U.DATE)<=0  THEN SUBSTRING(LA.XIWAMAXTIME,1,10)  ELSE U.DATE END NEWDATE
	                                    FROM BTYPE C 
	                                    LEFT JOIN AREATYPE ON AREATYPE.RTYPEID=C.AREATYPEID LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.BTYPEID
	                                    LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.BTYPEID 
	                                    LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
	                                    LEFT JOIN BELRATOR_LATITUDE LA ON C.BTYPEID=LA.BTYPEID 
	                                    {0} And C.BTYPEID NOT IN
	                                    (
	                                    SELECT Top {2} C.BTYPEID
		                                    FROM BTYPE C 
		                                    LEFT JOIN AREATYPE ON AREATYPE.RTYPEID=C.AREATYPEID LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.BTYPEID
		                                    LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.BTYPEID 
		                                    LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
		                                    LEFT JOIN BELRATOR_LATITUDE LA ON C.BTYPEID=LA.BTYPEID {0}
	                                    )", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存位置信息
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // Tries an update first. The timestamp is local time as "yyyy-MM-dd HH:mm:ss", whose
            // first 10 characters are the date that GetCustomersInfo reads back.
            string sqlstr = "  UPDATE Belrator_Latitude SET  Longitude='" + SqlText(Long) + "' ,Latitude='" + SqlText(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + SqlText(typeid) + "'    ";
            int flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
            // Zero affected rows means the customer has no location row yet, so one is inserted.
            if (flag == 0)
            {
                // This insert has no column list, so values fill the table's columns by position:
                // id, longitude, latitude, time. That order matches the explicit list in
                // GetAddressResolution.
                sqlstr = "  insert into Belrator_Latitude values('" + SqlText(typeid) + "','" + SqlText(Long) + "' ,'" + SqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  ) ";
                flag = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
            }

            // Returns the affected count of whichever statement ran last.
            return flag;
        }

        /// <summary>
        /// 获取往来客户列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Returns every active, non-deleted customer with parent id and child count, sorted by
            // id, so a caller can build a tree.
            str.Append("SELECT BTYPEID TYPEID,BFULLNAME name,LEVEAL,BSONNUM SONNUM,PARID PARID,BUSERCODE AS USERCODE FROM BTYPE  WHERE 1=1 AND  isStop='0' AND DELETED='0'  ORDER BY BTYPEID");
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Inserts without checking for an existing row. isResolutionAddress tells whether this
            // method or UpdateResolutionAddress applies, while SaveLatLong does both in one call.
            sql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values");
            sql.Append(" ('" + SqlText(btypeid) + "','" + SqlText(Longitude) + "','" + SqlText(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Changes only an existing row, stamping the same local-time format as SaveLatLong,
            // and returns the helper's count.
            sql.Append("update Belrator_Latitude set Latitude='" + SqlText(Latitude) + "',Longitude='" + SqlText(Longitude) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where btypeid='" + SqlText(btypeid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// 根据客户编码查询是否已经有解析地址
        /// </summary>
        /// <param name="btypeid">客户编码</param>
        /// <returns>大于0则表明已经存在，无需再插入；缺点则相反</returns>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The row count is used as an existence flag for the customer's location.
            sql.Append("select * from Belrator_Latitude  where btypeid='" + SqlText(btypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 后台保存库存上下限
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // Delete then insert in one batch keeps at most one limits row per product. That
            // matters because GetCommoditiesInfo joins this table and would repeat a product for
            // each extra row.
            string sqlstr = "delete from Belrator_PtypeStockStandards where ptypeid='" + SqlText(typeid) + "' ;";
            // Values are inserted by position: product id, value1, value2.
            sqlstr += " insert into Belrator_PtypeStockStandards values('" + SqlText(typeid) + "','" + SqlText(value1) + "','" + SqlText(value2) + "')";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }
        /// <summary>
        /// 获得商品信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="parid"></param>
        /// <param name="typeid"></param>
        /// <param name="contion"></param>
        /// <param name="search"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {

            // By default, leaf products (PSONNUM='0') directly under parid whose id starts with
            // typeid are matched, leaving out deleted and stopped products.
            string strWhere = " WHERE  PARID='" + SqlText(parid) + "' AND (A.PTYPEID LIKE '" + SqlText(typeid) + "%' AND PSONNUM='0') and  a.deleted=0  and  a.isStop=0 ";

            string strCondition = contion;
            // Only whether contion is present matters. Any value other than empty or the literal
            // text "null" widens the search, and the value itself never reaches the SQL. The
            // search parameter is not used.
            if (!String.IsNullOrEmpty(strCondition) && strCondition != "null")
            {
                // Matches leaf products anywhere under typeid by prefixing the parent id as well.
                strWhere = "  WHERE  PARID LIKE '" + SqlText(typeid) + "%' AND (A.PTYPEID LIKE '" + SqlText(typeid) + "%' AND PSONNUM='0') and  a.deleted=0  and  a.isStop=0 ";
            }
            // The image join can repeat a product once per image row, so distinct product ids are
            // counted rather than joined rows.
            var strCount = string.Format(@"SELECT DISTINCT PTYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.PTYPEID=B.PTYPEID_ {0}", strWhere);
            count = SQLDBManger.getDbHelper(DBName).Query(strCount).Tables[0].Rows.Count;
            StringBuilder str = new StringBuilder();
            // DISTINCT collapses the image-join repeats, since ISIMG only reports whether an image
            // row exists. Paging works as in GetCustomersInfo: {1} is pagesize and {2} is the
            // number of products skipped, taken from the same filtered set.
            str.Append(string.Format(@"SELECT DISTINCT TOP {1}  A.PTYPEID TYPEID_,PARID PARID,LEVEAL LEVEAL,PSONNUM SONNUM,SONCOUNT SONCOUNT,PUSERCODE USERCODE,'' BARCODE,PFULLNAME FULLNAME, STANDARD STANDARD,
                                    TYPE TYPE,AREA AREA,PNAMEPY NAMEPY,ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST,PCOMMENT COMMENT,A.ROWINDEX ROWINDEX,
                                    '' AS OBLIGATETAG,CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG,S.HAVESTANDARD,S.NOSTANDARD  
	                                FROM  PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.PTYPEID=B.PTYPEID_  
	                                LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.PTYPEID=S.PTYPEID  {0}  
                                    AND  A.PTYPEID NOT IN (SELECT TOP {2} TYPEID_  FROM(
		                            SELECT DISTINCT A.PTYPEID TYPEID_,PARID PARID,LEVEAL LEVEAL,PSONNUM SONNUM,SONCOUNT SONCOUNT,PUSERCODE USERCODE,'' BARCODE,
		                            PFULLNAME FULLNAME,STANDARD STANDARD,TYPE TYPE,AREA AREA,PNAMEPY NAMEPY,ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,
		                            ''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST,PCOMMENT COMMENT,A.ROWINDEX ROWINDEX,'' AS OBLIGATETAG,
		                            CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG,S.HAVESTANDARD,S.NOSTANDARD  
			                        FROM  PTYPE A 
			                        LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.PTYPEID=B.PTYPEID_  
			                        LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.PTYPEID=S.PTYPEID {0})T
                                    )",
                                    strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            // Returns every non-deleted, non-stopped product row except level 0, with unused
            // columns filled with empty strings. NamePy comes from pname here, not from PNAMEPY as
            // in GetCommoditiesInfo.
            string str = @"select A.pTypeID TypeID_,ParID,Leveal,psonnum sonnum,Soncount,pUserCode UserCode,'' BarCode,pFullName name, Standard,
                        Type,Area,pname NamePy,IsNull(UseFulLifeDay,0) as UseLifeDay,
                        '' as PerMitNo,''as Unit1, '' as ColorIdList,'' as SizeIdList,pComment Comment,'' rowindex from PType a where  a.leveal != 0 and    a.deleted=0 and  a.isStop=0  ";
            return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
        }

        /// <summary>
        /// 根据商品编码获取该商品类别名称
        /// </summary>
        /// <param name="ptypeid">商品编码</param>
        /// <returns></returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            string Name = "";
            // Joins the product's class links to the class table, so there is one row per class
            // assigned to the product.
            strSQL.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '" + SqlText(ptypeid) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSQL.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each name is followed by a full-width comma. Example: classes A and B give
                    // "A，B，" before the trim.
                    Name = Name + dt.Rows[i]["Classname"].ToString() + "，";
                }
            }
            // Removes every trailing full-width comma, giving "A，B". With no rows the result is
            // "".
            return Name.TrimEnd('，');
            
            
        }
	}
}
