/*
 * Provides one back end's data access for users, product images, home-page images, customer
 * positions, product stock limits and product tags. Each override builds a SQL string and runs it
 * through the helper that SQLDBManger.getDbHelper returns for the given database name. It then
 * hands back a flag, a row count, the helper's write result or a DataTable. Text arguments are
 * passed through Esc before being placed inside quoted literals, while image bytes travel as the
 * @image or @TypeImage parameter of Write and WriteImage. The methods keep no fields, so the
 * database is their only shared state; UpdateSeal routes its writes to UpdateImage2 and
 * UpdateImage3, and the paged queries set a ref count before returning one page.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in a SQL literal, e.g.
        /// O'Neil becomes O''Neil; null is returned as null, which both string concatenation and
        /// string.Format then render as empty text.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns 1 or 0 rather than a bool; the subquery resolves the login to a user that is
        /// neither deleted nor stopped, so an unknown, deleted or stopped login matches no limit
        /// row and yields 0.
        /// </summary>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            int isexist = 0;
            StringBuilder strSql = new StringBuilder(string.Format("select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')", Esc(limit), Esc(loginid)));
            // Only the first row of the first result table is read, so if several limit rows
            // match, the rest are ignored.
            DataTable dt = SQLDBManger.getDbHelper(DBname).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                // The comparison is on exact text, so a stored "1" grants the limit while "0",
                // "true" or "1 " with a trailing space all give 0.
                if (dt.Rows[0][0].ToString()=="1")
                {
                    isexist = 1;
                }
                else
                {
                    isexist = 0;
                }
            }
            else
            {                
                isexist = 0;
            }
            return isexist;
        }


        /// <summary>
        /// 果易超级管理员
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {

            // The password is checked against the DeveloperPassword app setting, not against any
            // column of the user row; the query below only proves that a user with this LoginName
            // exists.
            string name = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_User where LoginName = '" + Esc(username) + "'");
            // All three conditions must hold, so a missing or empty setting rejects every login
            // even when the user exists and the password is empty.
            if (SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(name) && password == name)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 超级管理员发消息权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            int isexist = 0;
            // Counts the system-data rows whose TypeName is UserPower and whose TypeValues equals
            // the literal in the query; the per-user checks below run only when sqltoname yields
            // the text "1" for this count, so zero matching rows (or any other result) leave the
            // method at 0.
            string check = "  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(check, 0) == "1")
            {
                // The database names listed here grant the right outright once the system switch
                // is on, without looking at the user's own limits; any other name falls through to
                // the per-user lookup.
                switch (DBName)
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
                        isexist = 1;
                        break;
                    default:
                        // Unlike Permissions, this matches TypeID_ directly against the raw
                        // loginid and selects the limit by its LimitName literal; when no row
                        // comes back, isexist keeps its initial 0.
                        string strContent = "select limitvalue from Belrator_UserLimit where TypeID_='" + Esc(loginid) + "' and LimitName='基本信息授权' ";
                        DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strContent).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            // As in Permissions, only the exact text "1" in the first row grants
                            // the right.
                            if (dt.Rows[0][0].ToString() == "1")
                            {
                                isexist = 1;
                            }
                            else
                            {
                                isexist = 0;
                            }
                        }
                        break;
                }
            }
            else
            {
                isexist = 0;
            }
            return isexist;
        }


        /// <summary>
        /// 是否存在商品图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nubcount"></param>
        /// <returns></returns>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {           
            //存在图片就更新 不存在就新增
            StringBuilder strSql = new StringBuilder();
            // Returns the number of image rows for this product and slot, so a value above 1 means
            // duplicate rows exist; callers use any positive count to choose
            // UpdateCommoditiesImages over NewSeal.
            strSql.Append("select Image from Belrator_PtypeImage where PtypeID_='" + Esc(ptypeid) + "' and NubCount='" + Esc(nubcount) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 新增水印模板
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
           
            StringBuilder strSql = new StringBuilder();
            // The product id and slot go in as quoted literals, while the image bytes are bound
            // through the @image parameter by Write.
            strSql.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('" + Esc(ptypeid) + "','" + Esc(nub) + "',@image)"));
            // Whatever Write returns is passed straight back to the caller.
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
        }


        /// <summary>
        /// 更新印模图片  64那边暂时没图片
        /// </summary>
        /// <param name="databyte"></param>
        /// <returns></returns>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            // Stays 0 when no branch below matches, for example when the settings query finds no
            // rows, or imagenum is outside 1 to 3, or indexnum is outside the range for that
            // imagenum.
            int result = 0;
            //1判断几张图片 2、操作哪张图片
            StringBuilder strSql = new StringBuilder();
            // The number of main-image rows that already exist picks the mapping below from
            // (imagenum, indexnum) to a row: the direct updates write UploadMainImage,
            // UpdateImage2 writes UploadMainImage1 and UpdateImage3 writes UploadMainImage2.
            strSql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // With one existing row, imagenum 1 writes UploadMainImage1; imagenum 2 maps index "1"
            // to UploadMainImage1 and "2" to UploadMainImage2; imagenum 3 maps "1", "2" and "3" to
            // UploadMainImage, UploadMainImage1 and UploadMainImage2.
            if (dt.Rows.Count == 1)
            {
                //更新第几个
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

                        StringBuilder strSql1 = new StringBuilder();
                        // The direct update has no create step, unlike UpdateImage2 and
                        // UpdateImage3, so if no UploadMainImage row exists the write touches
                        // nothing.
                        strSql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql1.ToString(), imageBytes);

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

                // With two existing rows, imagenum 1 goes to UploadMainImage2, and imagenum 2 maps
                // index "1" to UploadMainImage and "2" to UploadMainImage2; imagenum 3 uses the
                // same three-way mapping as the one-row case.
                if (imagenum == 1)
                {
                    result = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {                    
                        StringBuilder strSql2 = new StringBuilder();
                        strSql2.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql2.ToString(), imageBytes);                    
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
                        StringBuilder strSql1 = new StringBuilder();
                        strSql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql1.ToString(), imageBytes);
                        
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

                // With three existing rows, imagenum 1 overwrites UploadMainImage; imagenum 2 maps
                // "1" to UploadMainImage and "2" to UploadMainImage1; imagenum 3 again maps "1",
                // "2", "3" to the three rows in order.
                if (imagenum == 1)
                {
                    StringBuilder strSql2 = new StringBuilder();
                    strSql2.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                    result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql2.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strSql1 = new StringBuilder();
                        strSql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql1.ToString(), imageBytes);
                    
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
                        StringBuilder strSql1 = new StringBuilder();
                        strSql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        result = SQLDBManger.getDbHelper(DBName).WriteImage(strSql1.ToString(), imageBytes);
                      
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

            return result;
        }


        /// <summary>
        /// 更新pic2
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            //判断是否存在图片2
            StringBuilder strSql = new StringBuilder();
            // Checks for the UploadMainImage1 settings row before writing to it.
            strSql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
            if (SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
                // Creating the row first lets the update below find a target; without this insert
                // the first upload for this slot would change zero rows.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
            }

            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'");
            // Returns WriteImage's result for the update; the result of the preceding insert is
            // not reported.
            return SQLDBManger.getDbHelper(DBName).WriteImage(strSql2.ToString(), imageBytes);

        }


        /// <summary>
        /// 更新pic3
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            //判断是否存在图片3
            StringBuilder strSql = new StringBuilder();
            // Same create-then-update pattern as UpdateImage2, but for the UploadMainImage2 row.
            strSql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
            if (SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count <= 0)
            {
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
                // Inserts the same placeholder values as UpdateImage2 apart from TypeName, so the
                // two extra slots differ only by that key.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
            }

            StringBuilder strSql2 = new StringBuilder();            
            strSql2.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'");
            return SQLDBManger.getDbHelper(DBName).WriteImage(strSql2.ToString(), imageBytes);

        }


        /// <summary>
        /// 更新图片
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            
            StringBuilder strSql = new StringBuilder();
            // Replaces the bytes of an existing product image slot; when no row matches the
            // product and slot, nothing is inserted.
            strSql.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + Esc(ptypeid) + "'and NubCount='" + Esc(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
        }

        /// <summary>
        /// 新增商品图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="imageBytes"></param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
       
            //如果不存在图片就覆盖最新值3  如果存在了 就先把原来的第一张剔除 然后在剩下两条的基础上加1 变成23， 最后再把23都加1 变成34；三个图片限制
            StringBuilder strSql = new StringBuilder();
            // The three statements run as one batch in this order: drop the row with the smallest
            // Nub for the product, shift every remaining slot down by one, then insert the new
            // image as slot 3.
            strSql.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + Esc(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + Esc(ptypeid) + "');");
            // Example: slots 1, 2, 3 become 1, 2 after the delete and shift, and the new image
            // fills 3. With no existing rows, the first two statements touch nothing and the image
            // still lands in slot 3.
            strSql.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + Esc(ptypeid) + "';");
            // With two existing rows, the lower-Nub row is removed and the other moves down one
            // slot before the new row takes slot 3; the row chosen for removal depends only on
            // Nub, not on NubCount.
            strSql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + Esc(ptypeid) + "','3',@image)");
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
        }


        /// <summary>
        /// 获取图片明细
        /// </summary>
        /// <param name="numcount"></param>
        /// <returns></returns>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // A null ptypeid throws at ToString; a blank or whitespace ptypeid drops both filters,
            // so numcount is ignored and every product's images are returned.
            if (ptypeid.ToString().Trim() != "")
            {
                strSql1.Append(" and  PtypeID_='" + Esc(ptypeid) + "' and NubCount='" + Esc(numcount) + "'");
            }
            StringBuilder strSql = new StringBuilder();
            // The 1=1 lets the optional filter be appended with a leading "and" whether or not it
            // is present; rows come back ordered by slot number.
            strSql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + strSql1 + "order by NubCount");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 获取图片集合
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // Same null and blank handling as GetPhotosList: a blank id returns all image rows of
            // all products.
            if (ptypeid.ToString().Trim() != "")
            {
                strSql1.Append(" and  PtypeID_='" + Esc(ptypeid) + "' ");
            }
            StringBuilder strSql = new StringBuilder();
            // No ORDER BY is given, so the row order is whatever the database returns.
            strSql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + strSql1 );
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 获取相册展示
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // As in the other image queries, a blank ptypeid drops both the product and the
                // slot filter.
                strSql1.Append(" and  PtypeID_='" + Esc(ptypeid) + "' and nubcount='" + Esc(numcount) + "' ");
            }
            StringBuilder strSql = new StringBuilder();
            // The product's FullName is turned into both src and thumb with backslashes replaced
            // by forward slashes (the doubled backslash in C# is one backslash in SQL); an image
            // with no matching product gets null paths, and DISTINCT collapses identical rows
            // before sorting by Nub.
            strSql.Append("select distinct   REPLACE(FullName,'\\','/') as src, REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + strSql1 + "  order by a.Nub");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 前端引入图片到物联通
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int InsertImages(string typeid ,string DBName)
        {
            // Set to 1 when the batch reports at least one affected row, otherwise left at 0; it
            // is not a count of imported images.
            int result = 0;
            StringBuilder sbSql = new StringBuilder();
            //具体引入图片时需要更改表数据
            sbSql.AppendFormat(@"
                            ----删除物联通中，在管家婆已有图片的商品图片（果易只删第1张）
                            DELETE FROM Belrator_PtypeImage
                            WHERE NubCount='1' AND EXISTS (SELECT 1 FROM PTypeGraph WHERE PTypeID=PtypeID_)
                            AND (PtypeID_ LIKE '{0}%'  );

                            INSERT INTO Belrator_PtypeImage(PtypeID_,NubCount,Image) 
                            SELECT ptypeId,'1', Graph FROM PTypeGraph 
                            WHERE NOT EXISTS (SELECT 1 FROM Belrator_PtypeImage WHERE PTypeID=PtypeID_ and NubCount='1' )
                            AND (PTypeID LIKE '{0}%');"
                            , Esc(typeid));
            // The delete must run before the insert: the insert skips products that already have
            // slot 1, so deleting first makes products with an entry in PTypeGraph receive the
            // fresh picture. Other slots are never touched. An empty typeid makes LIKE '%' match
            // every product.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbSql.ToString()) > 0)
            {
                result++;
            }
            return result;
        }

        /// <summary>
        /// 获取商品单位
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUnitName(string typeid, string DBName)
        {

            // Returns every unit row for the product id, in whatever order the database returns.
            string strSql = string.Format(@"  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'",Esc(typeid));
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户信息  任务管理
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="typeid"></param>
        /// <param name="leveal"></param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // By default only the customer whose BTYPEID equals typeid is selected.
            string strWhere = " WHERE C.BTYPEID = '" + Esc(typeid) + "' AND  C.DELETED='0' ";
            if (!string.IsNullOrEmpty(leveal) && leveal != "")
            {
                // Any non-empty leveal widens the filter to every leaf customer (BSONNUM '0')
                // whose PARID and BTYPEID both start with typeid.
                strWhere = " WHERE   C.PARID LIKE '" + Esc(typeid) + "%' AND (C.BTYPEID LIKE '" + Esc(typeid) + "%' AND C.BSONNUM='0') AND C.DELETED='0' ";
            }
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BTYPE C LEFT JOIN AREATYPE ON AREATYPE.RTYPEID=C.AREATYPEID LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.BTYPEID
                                            LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.BTYPEID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
                                            LEFT JOIN BELRATOR_LATITUDE LA ON C.BTYPEID=LA.BTYPEID {0}", strWhere);
            // The count uses the same joins and filter as the page query, so a customer with
            // several matching join rows is counted once per joined row.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            StringBuilder strType = new StringBuilder();
            // Paging is TOP pagesize rows whose BTYPEID is not among the first page rows of the
            // same query, so page acts as a row offset: page 20 with pagesize 10 skips the ids of
            // the first 20 rows and returns up to 10 more.
            strType.Append(string.Format(@"SELECT TOP {1} C.BTYPEID  BTYPEID,C.BFULLNAME BFULLNAME,TYPEE.FULLNAME TYPEFULLNAME,C.AREA  ADDRESS,C.TELANDADDRESS  TEL,AREATYPE.RFULLNAME AREA,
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
            return SQLDBManger.getDbHelper(DBName).Query(strType.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存客户经纬度信息
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // Tries an update first and falls back to an insert only when no row was changed, so
            // each call ends with either an updated or a new position row carrying the current
            // local time.
            string sql = "  UPDATE Belrator_Latitude SET  Longitude='" + Esc(Long) + "' ,Latitude='" + Esc(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + Esc(typeid) + "'    ";
            int i = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            if (i == 0)
            {
                // The insert lists no columns, so values go in table column order; the same order
                // (btypeid, Longitude, Latitude, xiwamaxtime) is named explicitly in
                // GetAddressResolution.
                sql = "  insert into Belrator_Latitude values('" + Esc(typeid) + "','" + Esc(Long) + "' ,'" + Esc(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  ) ";
                i = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            }
            // Returns the affected-row count of whichever statement ran last.
            return i;
        }


        /// <summary>
        /// 获取客户区分树
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder strTreeSql = new StringBuilder();
            // Lists every non-deleted customer type except the one with TYPEID '00000', sorted by
            // TYPEID.
            strTreeSql.Append("SELECT FULLNAME name,TYPEID,PARID,SONNUM,LEVEAL FROM BTYPE " +
            " WHERE 1=1 AND DELETED='0' AND TYPEID!='00000'  ORDER BY TYPEID");
            return SQLDBManger.getDbHelper(DBName).Query(strTreeSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 计算经纬度并插入
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A plain insert with no existence check; isResolutionAddress can be called first to
            // decide between this and UpdateResolutionAddress.
            strSql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values");
            strSql.Append(" ('" + Esc(btypeid) + "','" + Esc(Longitude) + "','" + Esc(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }


        /// <summary>
        /// 编辑更新物联通经纬度地址
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="btypeid"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <returns></returns>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns 0 when the customer has no position row, because unlike SaveLatLong this
            // never falls back to an insert.
            strSql.Append("update Belrator_Latitude set Latitude='" + Esc(Latitude) + "',Longitude='" + Esc(Longitude) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where btypeid='" + Esc(btypeid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }


        /// <summary>
        /// 物联通是否存在该客户经纬度地址
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="btypeid"></param>
        /// <returns></returns>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the number of position rows for the customer; any positive value means a
            // position exists.
            strSql.Append("select * from Belrator_Latitude  where btypeid='" + Esc(btypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }


        /// <summary>
        /// 商品安全库存
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2,string typeid, string DBName)
        {

            // Deleting before inserting keeps one stock-limit row per product; the insert is
            // positional, so value1 and value2 fill the second and third columns in table order.
            string sql = "delete from Belrator_PtypeStockStandards where ptypeid='" + Esc(typeid) + "' ;";
            sql += " insert into Belrator_PtypeStockStandards values('" + Esc(typeid) + "','" + Esc(value1) + "','" + Esc(value2) + "')";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }




        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="parid"></param>
        /// <param name="typeid"></param>
        /// <param name="contion"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // In search mode the parid and typeid arguments are ignored and leaf products are
            // matched by a substring of their full name or user code.
            string strWhere = "";                      
            if (!string.IsNullOrEmpty(search))
            {
                strWhere = " AND SONNUM='0' and  a.deleted=0 AND (a.FullName like '%" + Esc(search) + "%' or a.UserCode like '%" + Esc(search)  + "%')";
            }
            else
            {
                // Without a search term, only leaf products directly under parid whose TYPEID
                // starts with typeid are selected.
                strWhere = "  AND PARID='" + Esc(parid) + "' AND (A.TYPEID LIKE '" + Esc(typeid) + "%' AND SONNUM='0') and  a.deleted=0  ";
                string a = contion;
                if (!string.IsNullOrEmpty(a) && a != "null")
                {
                    // A contion that is neither empty nor the literal text "null" widens this to
                    // leaf products whose PARID starts with typeid, covering the whole subtree.
                    strWhere = "  AND  PARID LIKE '" + Esc(typeid) + "%' AND (A.TYPEID LIKE '" + Esc(typeid) + "%' AND SONNUM='0') and  a.deleted=0  ";
                }
            }

            // The count selects distinct TYPEID values and counts the rows, so a product with
            // several images is still counted once.
            string sqlCount = string.Format("SELECT DISTINCT TYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ WHERE 1=1 {0}", strWhere);
            count = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0].Rows.Count;
            StringBuilder strType = new StringBuilder();
            // DISTINCT folds the duplicate rows that the image join creates, and ISIMG holds one
            // literal when no image row joins and the other when at least one does; as in
            // GetCustomersInfo, page is the number of products skipped, not a page index.
            strType.Append(string.Format(@"SELECT DISTINCT TOP {1}  A.PORDER,A.TYPEID TYPEID_,PARID,LEVEAL,SONNUM,SONCOUNT,USERCODE,'' AS BARCODE,FULLNAME, STANDARD,TYPE,AREA,NAME NAMEPY,
                              '0' AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST,COMMENT,'' ROWINDEX ,'' AS OBLIGATETAG,
                                CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG  FROM  PTYPE A 
                                LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_
                                WHERE A.DELETED=0  {0} AND  A.TYPEID NOT IN (SELECT TOP {2}  TYPEID_  FROM(
		                            SELECT DISTINCT A.TYPEID TYPEID_ 
			                        FROM  PTYPE A WHERE  A.DELETED=0 {0} )T ORDER BY A.PORDER
                                    ) ORDER BY A.PORDER", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(strType.ToString()).Tables[0];
        }


        /// <summary>
        /// 获取商品区分树
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strTreeSql = new StringBuilder();
            // Returns every non-deleted product with a non-zero leveal, with FullName aliased as
            // name and the placeholder columns filled with empty strings or '0'.
            strTreeSql.Append("select A.TypeID TypeID_,ParID,Leveal,sonnum,Soncount,UserCode,'' BarCode,FullName name, Standard,Type,Area,name NamePy,'0' as UseLifeDay,'' as PerMitNo,''as Unit1, '' as ColorIdList,'' as SizeIdList,Comment,'' rowindex from PType a where  a.leveal != 0 and    a.deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strTreeSql.ToString()).Tables[0];
        }

       /// <summary>
       /// 获取商品标签
       /// </summary>
       /// <param name="typeid"></param>
       /// <returns></returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {

            StringBuilder strTreeSql = new StringBuilder();
            string tagname = "";
            // Joins the product's tag links to the tag table to read each tag's Classname.
            strTreeSql.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '" + Esc(ptypeid) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strTreeSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Builds the list with a full-width comma after each name, e.g. tags A and B
                    // give "A，B，" before trimming.
                    tagname = tagname + dt.Rows[i]["Classname"].ToString() + "，";
                }
            }
            // TrimEnd removes the trailing separators, so no tags yield an empty string; a class
            // name that itself ends in that comma loses it too.
            return tagname.TrimEnd('，');
        }



        /// <summary>
        /// 获取商品标签列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted as given after 1=1, so it must be empty or begin with a
            // connective such as AND; the same text filters the count, the page and the skip
            // subquery.
            string sqlCount = string.Format("SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount); StringBuilder strType = new StringBuilder();
            // Returns TOP pagesize tags whose NUB is not among the first page NUBs, so page again
            // works as a row offset.
            strType.Append(string.Format(@"
                                    SELECT TOP {1} NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  
	                                    FROM BELRATOR_PTYPECLASS
                                    WHERE 1=1 {0} AND NUB NOT IN 
	                                    (
	                                    SELECT TOP {2} NUB
		                                    FROM BELRATOR_PTYPECLASS
	                                    WHERE 1=1 {0}
	                                    )", strWhere, pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(strType.ToString()).Tables[0];
        }


        /// <summary>
        /// 查询物联通是否存在客户标签
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts only tags that are not deleted, so a deleted tag's name is not reported as
            // existing.
            strSql.Append("select * from Belrator_PtypeClass where Classname='" + Esc(classname) + "' and deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }


        /// <summary>
        /// 物联通更新客户标签表
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="nub"></param>
        /// <param name="classname"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only the exact text "new" inserts; any other operation value, including null, runs
            // the update.
            if (operation == "new")
            {
                StringBuilder strSql = new StringBuilder();
                // The caller supplies Nub, and the new tag starts with Deleted and Isstop set to
                // '0'.
                strSql.Append("insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + Esc(nub) + "','" + Esc(classname) + "','" + Esc(comment) + "','0','0')");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
            else
            {
                StringBuilder strSql = new StringBuilder();
                // Updates name and comment by Nub; an unknown Nub changes no rows.
                strSql.Append("update Belrator_PtypeClass set Classname='" + Esc(classname) + "',Comment='" + Esc(comment) + "' where Nub='" + Esc(nub) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }


        }

    }
}
