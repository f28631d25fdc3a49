/*
 * Provides the CMBV13 database edition's versions of data calls for user rights, product and
 * homepage images, customer coordinates, stock standards, paged product and customer lists, and
 * product tags. Every method builds its SQL as text, doubling single quotes in caller values with
 * EscapeSql, and gets a helper from SQLDBManger.getDbHelper(DBName) on each call, so no state is
 * kept between calls. Image bytes never go into the SQL text; they travel beside it to Write or
 * WriteImage for the @image or @TypeImage placeholder. UpdateSeal hands slot writes to
 * UpdateImage2 and UpdateImage3. The paged list methods fill the ref count before they fetch the
 * page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DBUtility.DBManager;
using System.Data.SqlClient;
using Model;
using System.Dynamic;

namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps a value inside its quoted SQL literal, so O'Brien becomes
            // O''Brien. A null input returns null, and when that null is concatenated into the SQL
            // it becomes an empty string, which gives the literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 判断某权限值是否存在
        /// </summary>
        /// <returns></returns>
        public override int Permissions(string limit, string loginid, string DBname)
        {
            // The result is 1 only when the first row's first column reads "1". No row, or any
            // other value, gives 0.
            int enable = 0;
            StringBuilder strsql = new StringBuilder();
            // The subquery yields a LoginID only for a user that is not deleted and not stopped.
            // For a deleted or stopped user, TypeID_ is compared with NULL, no limit row matches,
            // and the method returns 0.
            strsql.Append(string.Format(@"select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')", EscapeSql(limit), EscapeSql(loginid)));

            DataTable _dt = SQLDBManger.getDbHelper(DBname).Query(strsql.ToString()).Tables[0];
            if (_dt.Rows.Count > 0)
            {
                // Only the first row is read. If several limit rows share the same LimitType for
                // one user, the rows after the first are ignored.
                if (_dt.Rows[0][0].ToString() == "1")
                {
                    enable = 1;
                }
                else
                {
                    enable = 0;
                }
            }
            else
            {
                enable = 0;
            }

            return enable;
        }

        /// <summary>
        /// 判断开发者权限
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public override bool DeveloperLogin(string username, string password, string DBName)
        {
            // When the DeveloperPassword setting is missing, the value is null, and the
            // IsNullOrEmpty test below then rejects every login.
            string developerpassword = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
            StringBuilder strsql = new StringBuilder();
            strsql.Append("select * from Belrator_User where LoginName = '" + EscapeSql(username) + "'");
            // The user lookup is the first operand, so it runs on every call, even when no
            // developer password is configured. The password comparison is an exact,
            // case-sensitive string equality.
            if (SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(developerpassword) && password == developerpassword)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 打开消息提示权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int OpenMessageRights(string loginid, string DBName)
        {
            //为0则没权限，为1则有权限
            int enable = 0;

            // COUNT(*) returns the number of matching UserPower rows as text. The check below
            // passes only when that number is exactly "1": zero rows, or two duplicate rows, both
            // switch the rights off.
            string sqldll = @"  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sqldll, 0) == "1")
            {
                // The database names listed here grant the right to every login without a per-user
                // lookup. Any other database falls through to the default case, which checks the
                // user's own limit row.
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
                        enable = 1;
                        break;
                    default:
                        // Here TypeID_ is compared with the login id directly, unlike in
                        // Permissions, so the user's deleted and stopped flags play no part.
                        string sql = "select limitvalue from Belrator_UserLimit where TypeID_='" + EscapeSql(loginid) + "' and LimitName='基本信息授权' ";
                        DataTable _dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                        // When the user has no limit row, enable keeps its starting value of 0.
                        if (_dt.Rows.Count > 0)
                        {
                            if (_dt.Rows[0][0].ToString() == "1")
                            {
                                enable = 1;
                            }
                            else
                            {
                                enable = 0;
                            }
                        }
                        break;
                }
            }
            else
            {
                enable = 0;
            }
            return enable;
        }

        /// <summary>
        /// 判断是否有照片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nubcount"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select Image from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='" + EscapeSql(nubcount) + "'");
            // The row count is returned as it is: 0 means the product has no image in that slot,
            // and a duplicated slot gives 2 or more.
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 新增照片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nub"></param>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // string.Format gets no arguments here, so the concatenated text is used as its format
            // string. The image itself is bound through the @image placeholder by Write.
            strsql.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('" + EscapeSql(ptypeid) + "','" + EscapeSql(nub) + "',@image)"));
            return SQLDBManger.getDbHelper(DBName).Write(strsql.ToString(), imageBytes);
        }

        /// <summary>
        /// 修改图片
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="indexnum"></param>
        /// <param name="imagenum"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            int i = 0;
            StringBuilder strsql = new StringBuilder();
            // Only the homepage image rows that already exist are counted. That count, from 1 to
            // 3, together with imagenum and indexnum, chooses which slot receives the upload.
            strsql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
            DataTable _dtimage = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            #region 判断现有多少张图
            // With one stored row: imagenum 1 writes slot 2. Imagenum 2 maps index 1 and 2 to
            // slots 2 and 3. Imagenum 3 maps index 1, 2 and 3 to the main slot, slot 2 and slot 3.
            if (_dtimage.Rows.Count == 1)
            {
                if (imagenum == 1)
                {
                    i = UpdateImage2(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        i = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strsql1 = new StringBuilder();
                        // The main slot is only updated, never inserted. If no UploadMainImage row
                        // exists, no row changes, unlike UpdateImage2 and UpdateImage3, which
                        // create their row first.
                        strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        i = UpdateImage3(imageBytes, DBName);
                    }
                }
            }

            else if (_dtimage.Rows.Count == 2)
            {
                // With two stored rows: imagenum 1 writes slot 3. Imagenum 2 maps index 1 to the
                // main slot and index 2 to slot 3. Imagenum 3 maps index 1, 2 and 3 to the main
                // slot, slot 2 and slot 3.
                if (imagenum == 1)
                {
                    i = UpdateImage3(imageBytes, DBName);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strsql1 = new StringBuilder();
                        strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage3(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strsql1 = new StringBuilder();
                        strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        i = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            else if (_dtimage.Rows.Count == 3)
            {
                // With three stored rows: imagenum 1 writes the main slot. Imagenum 2 maps index 1
                // to the main slot and index 2 to slot 2. Imagenum 3 uses the same mapping as the
                // other counts.
                if (imagenum == 1)
                {
                    StringBuilder strsql1 = new StringBuilder();
                    strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                    i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                }
                else if (imagenum == 2)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strsql1 = new StringBuilder();
                        strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage2(imageBytes, DBName);
                    }
                }
                else if (imagenum == 3)
                {
                    if (indexnum == "1")
                    {
                        StringBuilder strsql1 = new StringBuilder();
                        strsql1.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
                        i = SQLDBManger.getDbHelper(DBName).WriteImage(strsql1.ToString(), imageBytes);
                    }
                    else if (indexnum == "2")
                    {
                        i = UpdateImage2(imageBytes, DBName);
                    }
                    else if (indexnum == "3")
                    {
                        i = UpdateImage3(imageBytes, DBName);
                    }
                }
            }
            #endregion
            // The result is 0 when no branch wrote anything. That happens when the row count is 0
            // or above 3, when imagenum is not between 1 and 3, or when indexnum does not match
            // its branch.
            return i;
        }

        /// <summary>
        /// 首页图片上传2
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage2(byte[] imageBytes, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Slot 2 is stored under the TypeName UploadMainImage1. UpdateImage3 uses
            // UploadMainImage2 for slot 3.
            strsql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
            DataTable _dt = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            // If the slot row is missing, a row with an empty image is inserted first, so that the
            // update below has a row to change.
            if (_dt.Rows.Count <= 0)//添加到该表
            {
                StringBuilder strsql1 = new StringBuilder();
                strsql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql1.ToString());
            }
            StringBuilder strsql2 = new StringBuilder();
            // The insert and this update are separate calls. The returned value comes only from
            // WriteImage for the update.
            strsql2.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'");
            return SQLDBManger.getDbHelper(DBName).WriteImage(strsql2.ToString(), imageBytes);
        }

        /// <summary>
        /// 首页图片上传3
        /// </summary>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateImage3(byte[] imageBytes, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
            DataTable _dt = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            if (_dt.Rows.Count <= 0) //添加到该表
            {
                StringBuilder strsql1 = new StringBuilder();
                strsql1.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql1.ToString());
            }
            StringBuilder strsql2 = new StringBuilder();
            strsql2.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'");
            return SQLDBManger.getDbHelper(DBName).WriteImage(strsql2.ToString(), imageBytes);
        }


        /// <summary>
        /// 修改图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="nub"></param>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The row to change is identified by the product id together with the slot number. If
            // no image exists in that slot, nothing is updated; this method never inserts.
            strsql.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + EscapeSql(ptypeid) + "'and NubCount='" + EscapeSql(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).Write(strsql.ToString(), imageBytes);
        }

        /// <summary>
        /// 新增图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="imageBytes"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The three statements run as one batch in this order. First the product's row with
            // the lowest Nub is deleted.
            strsql.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + EscapeSql(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + EscapeSql(ptypeid) + "');");
            // Then every remaining slot of the product moves down by one. For example, slots 1, 2
            // and 3 become 1 and 2 once the first is deleted.
            strsql.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + EscapeSql(ptypeid) + "';");
            // Finally the new image always takes slot 3. A product that had only slot 1 ends with
            // just slot 3, since its one row was deleted and no row was left to shift.
            strsql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + EscapeSql(ptypeid) + "','3',@image)");
            return SQLDBManger.getDbHelper(DBName).Write(strsql.ToString(), imageBytes);
        }

        /// <summary>
        /// 获取商品照片列表
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            DataTable dt = new DataTable();
            string ptypeidadd = "";
            // A null ptypeid throws at ToString. An empty or blank ptypeid drops the filter
            // entirely, so numcount is ignored and the images of every product are returned.
            if (ptypeid.ToString().Trim() != "")
            {
                ptypeidadd = " and  PtypeID_='" + EscapeSql(ptypeid) + "' and NubCount='" + EscapeSql(numcount) + "'";
            }

            StringBuilder strsql = new StringBuilder();
            // The filter text ends with a quote and is followed directly by "order by". SQL Server
            // still reads this as a separate keyword, and when the filter is empty the text
            // becomes "1=1 order by".
            strsql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + ptypeidadd + "order by NubCount");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 照片墙图片路径
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            string ptypeidadd = "";
            // As in GetPhotosList, a blank ptypeid returns the images of every product. Here there
            // is no slot filter and no ordering.
            if (ptypeid.ToString().Trim() != "")
            {
                ptypeidadd = " and  PtypeID_='" + EscapeSql(ptypeid) + "' ";
            }

            StringBuilder strsql = new StringBuilder();
            strsql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + ptypeidadd);

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 照片墙展示图片
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            string ptypeidadd = "";
            if (ptypeid.ToString().Trim() != "")
            {
                ptypeidadd = " and  PtypeID_='" + EscapeSql(ptypeid) + "' and nubcount='" + EscapeSql(numcount) + "' ";
            }

            StringBuilder strsql = new StringBuilder();
            // Backslashes in FullName are turned into forward slashes, and the same path fills
            // both src and thumb. Because of the left join, an image with no matching product gets
            // a null path.
            strsql.Append("select distinct REPLACE(FullName,'\\','/') as src, REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + ptypeidadd);

            // The ORDER BY is added after the optional filter so that it always closes the
            // statement.
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString() + "  order by a.Nub").Tables[0];
        }

        /// <summary>
        /// 导入xw图片库
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int InsertImages(string typeid, string DBName)
        {
            int i = 0;
            StringBuilder strsql1 = new StringBuilder();
            // Product images are copied from xw_image into slot 1, but only for products that have
            // no slot 1 image yet.
            strsql1.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'1',Img from xw_image,PtypeGraph where xwImageOrder=ord and   PTypeID not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='1')");
            // Slot 2 is tried only when the slot 1 copy inserted nothing, and slot 3 only when
            // slot 2 also inserted nothing. So one call fills at most one slot for the products,
            // and repeated calls move on to the next slot.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql1.ToString()) > 0)
            {
                i = i + 1;
            }
            else
            {
                StringBuilder strsql2 = new StringBuilder();
                strsql2.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'2',Img from xw_image,PtypeGraph where xwImageOrder=ord and   PTypeID not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='2')");
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql2.ToString()) > 0)
                {
                    i = i + 1;
                }
                else
                {
                    StringBuilder strsql3 = new StringBuilder();
                    strsql3.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) select Ptypeid,'3',Img from xw_image,PtypeGraph where xwImageOrder=ord and   PTypeID not in (select PtypeID_ from  Belrator_PtypeImage where NubCount='3')");
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql3.ToString()) > 0)
                    {
                        i = i + 1;
                    }
                }
            }

            // The result is 1 when one of the stages inserted rows, and 0 when none did.
            return i;
        }

        /// <summary>
        /// 获取商品的辅助单位
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            string strsql = string.Format(@"  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'", EscapeSql(typeid));
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// 判断客户档案相关数据
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="leveal"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            string strWhere = "";
            // By default only customers whose TYPEID equals typeid exactly are listed.
            strWhere = " WHERE C.TYPEID = '" + EscapeSql(typeid) + "'  AND C.DELETED='0'";
            if (!string.IsNullOrEmpty(leveal) && leveal != "")
            {
                // When leveal is given, the list covers every leaf customer (SONNUM '0') whose
                // PARID and TYPEID both start with typeid, so the whole branch below that id is
                // included.
                strWhere = " WHERE   C.PARID LIKE '" + EscapeSql(typeid) + "%' AND (C.TYPEID LIKE '" + EscapeSql(typeid) + "%' AND C.SONNUM='0')  AND C.DELETED='0' ";
            }
            // The count query uses the same joins and filter as the page query. Any row multiplied
            // by a one-to-many join is therefore counted the same way it is listed.
            string countsql = string.Format(@"SELECT COUNT(*) FROM BTYPE C LEFT JOIN  AREATYPE ON AREATYPE.TYPEID=C.AREA
                                            LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID
                                            LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                            LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
                                            LEFT JOIN BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0}", strWhere);
            // The value from GetFirstCell is cast straight to int, which matches the int type of
            // COUNT(*).
            count = (int)(SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql));
            StringBuilder strsql = new StringBuilder();
            // Here page is a row offset, not a page number: page 20 with pagesize 10 returns rows
            // 21 to 30. NEWDATE keeps the later of LA.XIWAMAXTIME (first 10 characters) and
            // U.DATE, and falls back to whichever of the two is not null. The query also labels
            // C.AREA as TEL and the area name as AREA.
            strsql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY C.FULLNAME) NID,C.TYPEID  BTYPEID,C.FULLNAME BFULLNAME
                                    ,TYPEE.FULLNAME TYPEFULLNAME,C.TELANDADDRESS ADDRESS,C.PERSON,C.AREA TEL,AREATYPE.FULLNAME AREA,LA.LATITUDE,LA.LONGITUDE
                                    ,CASE  WHEN LA.XIWAMAXTIME IS NULL THEN U.DATE WHEN U.DATE IS NULL THEN SUBSTRING(LA.XIWAMAXTIME,1,10)
                                    WHEN DATEDIFF(DAY, CONVERT(VARCHAR(10), LA.XIWAMAXTIME, 11) , U.DATE)<=0  THEN SUBSTRING(LA.XIWAMAXTIME,1,10)  
                                    ELSE U.DATE END NEWDATE FROM BTYPE C LEFT JOIN  AREATYPE ON AREATYPE.TYPEID=C.AREA
                                    LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID
                                    LEFT JOIN BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0})T WHERE T.NID BETWEEN {1} AND {2}", strWhere, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存经纬度
        /// </summary>
        /// <param name="Lat"></param>
        /// <param name="Long"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // The timestamp is local time in the format yyyy-MM-dd HH:mm:ss, written as text.
            string sqlsave = "  UPDATE Belrator_Latitude SET  Longitude='" + EscapeSql(Long) + "' ,Latitude='" + EscapeSql(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + EscapeSql(typeid) + "'    ";
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave);
            // An update result of 0 is taken to mean that this customer has no coordinate row yet,
            // so one is inserted. The returned value then comes from the insert.
            if (result == 0)
            {
                // This insert gives no column list, so its values must follow the table's column
                // order: customer id, longitude, latitude, time.
                sqlsave = "  insert into Belrator_Latitude values('" + EscapeSql(typeid) + "','" + EscapeSql(Long) + "' ,'" + EscapeSql(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  ) ";
                result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave);
            }
            return result;
        }

        /// <summary>
        /// 客户树状列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The customer whose TYPEID is '00000' is excluded, along with deleted customers. The
            // rows are sorted by TYPEID.
            strsql.Append("SELECT FULLNAME name,TYPEID,PARID,SONNUM,LEVEAL FROM BTYPE  WHERE 1=1 AND DELETED='0' AND TYPEID!='00000'  ORDER BY TYPEID");
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 经纬度解析
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The insert runs without checking for an existing row. isResolutionAddress reports
            // whether one exists, and UpdateResolutionAddress changes a row that is already there.
            strsql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values");
            strsql.Append(" ('" + EscapeSql(btypeid) + "','" + EscapeSql(Longitude) + "','" + EscapeSql(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// 修改解析地址
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // If the customer has no coordinate row, no row is changed and no row is inserted.
            strsql.Append("update Belrator_Latitude set Latitude='" + EscapeSql(Latitude) + "',Longitude='" + EscapeSql(Longitude) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where btypeid='" + EscapeSql(btypeid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// 判读是否解析过地址
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The number of coordinate rows is returned: 0 means none has been stored yet.
            strsql.Append("select * from Belrator_Latitude  where btypeid='" + EscapeSql(btypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 保存库存标准
        /// </summary>
        /// <returns></returns>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // The delete and the insert run as one batch, so each save replaces any earlier
            // standard for the product. The insert's values follow the table's column order.
            string sqlsave = "delete from Belrator_PtypeStockStandards where ptypeid='" + EscapeSql(typeid) + "' ;";
            sqlsave = sqlsave + " insert into Belrator_PtypeStockStandards values('" + EscapeSql(typeid) + "','" + EscapeSql(value1) + "','" + EscapeSql(value2) + "')";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlsave);
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            string strWhere = "";
            // By default only leaf products (SONNUM '0') whose parent is parid and whose TYPEID
            // starts with typeid are listed.
            strWhere = " WHERE  PARID='" + EscapeSql(parid) + "' AND (A.TYPEID LIKE '" + EscapeSql(typeid) + "%' AND SONNUM='0')  and  a.deleted=0 ";
            string strTree = contion;
            if (!string.IsNullOrEmpty(strTree) && strTree != "null")
            {
                // Any value of contion other than empty or the literal text "null" widens the list
                // to every leaf product whose parent id starts with typeid.
                strWhere = " WHERE  PARID LIKE '" + EscapeSql(typeid) + "%' AND (A.TYPEID LIKE '" + EscapeSql(typeid) + "%' AND SONNUM='0') and  a.deleted=0 ";
            }
            // The count is taken from distinct TYPEID rows, so a product with several images is
            // counted once.
            string countsql = string.Format(@"SELECT DISTINCT TYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ {0} ", strWhere);
            count = SQLDBManger.getDbHelper(DBName).Query(countsql).Tables[0].Rows.Count;
            StringBuilder strsql = new StringBuilder();
            // DISTINCT merges the identical rows that a product with several images produces, and
            // ISIMG shows whether any image row was joined. The paging uses the same row-offset
            // rule as GetCustomersInfo, sorted by USERCODE.
            strsql.Append(string.Format(@" SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY USERCODE) NID,A.* FROM( SELECT DISTINCT  A.TYPEID TYPEID_,PARID,LEVEAL,SONNUM,SONCOUNT,USERCODE,'' BARCODE,FULLNAME, STANDARD,TYPE,AREA,NAMEPY,
                                ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1,   '' AS COLORIDLIST,'' AS SIZEIDLIST,COMMENT,'' ROWINDEX,'' AS OBLIGATETAG,
                                CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG,S.HAVESTANDARD,S.NOSTANDARD FROM  PTYPE A 
                                LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.TYPEID=S.PTYPEID  {0})A)T WHERE T.NID BETWEEN {1} AND {2}", strWhere, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 商品树状列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The empty-string columns keep the same column names as the commodity list, and
            // FullName is returned under the name "name".
            strsql.Append("select A.TypeID TypeID_,ParID,Leveal,sonnum,Soncount,UserCode,'' BarCode,FullName name," +
                          "Standard,Type,Area,namepy,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,''as Unit1," +
                          "'' as ColorIdList,'' as SizeIdList,Comment,'' rowindex from PType a where   a.deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据商品ID获取标签
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            string taglist = "";
            // Each related row is joined to its tag through the tag's nub.
            strsql.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '" + EscapeSql(ptypeid) + "'");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each tag name is followed by a full-width comma, so tags A and B build the
                    // text A，B，.
                    taglist += dt.Rows[i]["Classname"].ToString() + "，";
                }
            }
            // Trimming removes the last separator, giving A，B. A product with no tags returns an
            // empty string. A tag name that itself ends in a full-width comma also loses it here.
            return taglist.TrimEnd('，');
        }

        /// <summary>
        /// 获取标签信息
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted word for word after "WHERE 1=1", so it must be empty or begin
            // with AND. No escaping is applied to it here.
            string countsql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
            count = (int)(SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql));
            StringBuilder strsql = new StringBuilder();
            // Tags are numbered newest first by XIWAMAXTIME, and rows page+1 to page+pagesize are
            // returned.
            strsql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY XIWAMAXTIME DESC) NID,NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  FROM BELRATOR_PTYPECLASS WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// 判断是否存在重复的标签名称
        /// </summary>
        /// <param name="classname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Only tags that are not deleted are counted, so a name used only by a deleted tag
            // shows 0.
            sb.Append("select * from Belrator_PtypeClass where Classname='" + EscapeSql(classname) + "' and deleted=0");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0].Rows.Count;
        }

        /// <summary>
        /// 修改标签
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only the exact value "new" inserts. Any other operation updates the tag whose Nub
            // matches, and returns 0 when no tag has that Nub.
            if (operation == "new")
            {
                StringBuilder newsb = new StringBuilder();
                // The Nub comes from the caller, and new tags start with both Deleted and Isstop
                // set to 0.
                newsb.Append("insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + EscapeSql(nub) + "','" + EscapeSql(classname) + "','" + EscapeSql(comment) + "','0','0')");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(newsb.ToString());
            }
            else
            {
                StringBuilder upsb = new StringBuilder();
                upsb.Append("update Belrator_PtypeClass set Classname='" + EscapeSql(classname) + "',Comment='" + EscapeSql(comment) + "' where Nub='" + EscapeSql(nub) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upsb.ToString());
            }
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The tag and all of its product links are removed in one batch, with no use of the
            // deleted flag that other tag queries read.
            strsql.Append("delete from Belrator_PtypeClass where nub='" + EscapeSql(nub) + "';delete from Belrator_PtypeClass_Related where ptypeclassid='" + EscapeSql(nub) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// 删除所有标签绑定的关系
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Every tag link of this product is removed, and the tags themselves are kept.
            strsql.Append("delete from Belrator_PtypeClass_Related  where Ptypeid_='" + EscapeSql(ptypeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }
    }//class
}//namespace
