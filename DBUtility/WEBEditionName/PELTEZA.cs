/*
 * Data access for a web edition: each method builds a T-SQL string, runs it through the helper
 * that SQLDBManger.getDbHelper returns for the given DBName, and hands back a flag, a row count,
 * the helper's write result or a DataTable. It covers permission checks and developer login,
 * product images in Belrator_PtypeImage, three home-page image slots in Belrator_DealersSysdata,
 * customer coordinates in Belrator_Latitude, paged customer, product and tag listings, stock
 * standards and tags. Text arguments pass through SqlText before they go inside quoted literals,
 * while image bytes are bound as @image or @TypeImage by Write and WriteImage. The database is the
 * only state the methods share, and UpdateSeal hands its slot writes to UpdateImage2 and
 * UpdateImage3.
 */
using System;
using System.Data;
using DBUtility.DBManager;
using System.Text;
using Model;
namespace DBUtility.WEBEditionName
{
	/// <summary>
	/// QFBJ白酒批发
	/// </summary>
	public partial class PELTEZA : BaseWEBEditionName
	{
		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(string value)
		{
			// Doubling each single quote keeps a value such as it's inside its quoted literal as
			// it''s. A null passes through as null, and concatenation then turns it into an empty
			// literal ''.
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// 权限
		/// </summary>
		public override int Permissions(string limit,string loginid,string DBname)
		{
			int flag = 0;
			// The subquery resolves loginid only for a user who is neither deleted nor stopped.
			// For any other user it yields NULL, TypeID_ = NULL matches no row, and the method
			// returns 0.
			System.Text.StringBuilder strSql = new System.Text.StringBuilder(string.Format("select LimitValue from Belrator_UserLimit where LimitType='{0}' and TypeID_=(select LoginID from Belrator_User where  LoginID='{1}' and deleted!='1' and isstop!='1')",SqlText(limit),SqlText(loginid)));
			DataTable wei = SQLDBManger.getDbHelper(DBname).Query(strSql.ToString()).Tables[0];
			if (wei.Rows.Count > 0)
			{
				// Only the first row's first column is read. The text "1" grants (1) and any other
				// value denies (0).
				if (wei.Rows[0][0].ToString() == "1")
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
		/// 开发者登录
		/// </summary>
		public override bool DeveloperLogin(string username,string password,string DBName)
		{
			// The accepted password comes from the DeveloperPassword application setting and not
			// from Belrator_User.
			string user = System.Configuration.ConfigurationManager.AppSettings["DeveloperPassword"];
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			strSql.Append("select * from Belrator_User where LoginName = '" + SqlText(username) + "'");
			// All three conditions must hold: a user with that LoginName exists, the setting is
			// non-empty, and the password equals the setting exactly (case-sensitive). The user's
			// own stored password is never read.
			if (SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(user) && password == user)
			{
				return true; 
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 权限
		/// </summary>
		public override int OpenMessageRights(string loginid,string DBName)
		{
			int flag = 0;
			System.Text.StringBuilder sqll = new System.Text.StringBuilder();
			sqll.Append("  Select COUNT(*) From Belrator_Sysdata where TypeName='UserPower' and TypeValues='是'");
			// The result of sqltoname is compared with the text "1". For this COUNT(*) query, that
			// means exactly one matching configuration row. With zero rows, or with two or more,
			// the result is 0.
			if (SQLDBManger.getDbHelper(DBName).sqltoname(sqll.ToString(), 0) == "1")
			{
				// For these database names any user gets 1, and the per-user limit is not
				// consulted.
				if (DBName == "FZNetII66" || DBName == "FZSIIV54" || DBName == "FZNetII64" || DBName == "FZNetII81" || DBName == "FZSIIV80" || DBName == "FZNetII90" || DBName == "FZSIIV30"
				 || DBName == "FZNetII92" || DBName == "FZNetII93" || DBName == "FZNetII95" || DBName == "FZNetII96" || DBName == "FZNetII97" || DBName == "FZSIIV87" || DBName == "FZSIIV88" || DBName == "FZPJ55" ||
				DBName == "FZBANV30" || DBName == "FZBANV55" || DBName == "FZBANV58"|| DBName == "FZPJ58")
				{
					flag = 1;
				}
				else
				{
					// Unlike Permissions, this matches loginid directly against TypeID_ and
					// filters on LimitName. When no row exists, flag keeps its initial 0.
					string UserLimit = "select limitvalue from Belrator_UserLimit where TypeID_='" + SqlText(loginid) + "' and LimitName='基本信息授权' ";
					DataTable Tables = SQLDBManger.getDbHelper(DBName).Query(UserLimit.ToString()).Tables[0];
					if (Tables.Rows.Count > 0)
					{
						if (Tables.Rows[0][0].ToString() == "1")
						{
							flag = 1;
						}
						else
						{
							flag = 0;
						}
					}
				}
			}
			else
			{
				flag = 0;
			}
			return flag;
		}
		/// <summary>
		/// 判断商品图片是否存在
		/// </summary>
		public override int IfCommoditiesImagesExists(string ptypeid,string nubcount,string DBName)
		{
			StringBuilder strSql = new StringBuilder();
				strSql.Append("select Image from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(nubcount)+ "'");
                // This is the number of image rows for that product and slot. 0 means the slot is
                // empty, and more than 1 means duplicate rows share that slot.
                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }

		/// <summary>
		/// 新增加商品图片
		/// </summary>
		public override int NewSeal(string ptypeid,string nub, byte[] imageBytes,string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// Only the identifiers are embedded as literals. The picture bytes are supplied by
			// Write as the @image parameter.
			strSql.Append(string.Format("  insert into Belrator_PtypeImage (PtypeID_,NubCount,Image) values ('"+SqlText(ptypeid)+"','"+SqlText(nub)+"',@image)"));
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
		}

		/// <summary>
		/// 修改图片
		/// </summary>
		public override int UpdateSeal(byte[] imageBytes, string indexnum,int imagenum,string DBName)
		{
			// Stays 0 when the row count or the arguments match none of the branches below, and
			// nothing is written in that case.
			int flag = 0;
			System.Text.StringBuilder wentiqiu = new System.Text.StringBuilder();
			wentiqiu.Append("Select TypeImage From Belrator_DealersSysdata where TypeName in ('UploadMainImage','UploadMainImage1','UploadMainImage2')");
			// The number of slot rows that already exist (1, 2 or 3), together with imagenum and
			// indexnum, decides which TypeName is written. For example, with two rows, imagenum 2
			// and indexnum "2", the code goes to UpdateImage3, which writes UploadMainImage2. Zero
			// rows or more than three write nothing.
			DataTable Tables = SQLDBManger.getDbHelper(DBName).Query(wentiqiu.ToString()).Tables[0];
			if (Tables.Rows.Count == 1)
			{
				// With a single existing row, a one-image request goes to UploadMainImage1 through
				// UpdateImage2.
				if (imagenum == 1)
				{
					 flag = UpdateImage2(imageBytes, DBName);
				}
				else if(imagenum == 2)
				{
					if (indexnum == "1")
					{
						flag = UpdateImage2(imageBytes, DBName);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage3(imageBytes, DBName);
					}
				}
				else if (imagenum == 3)
				{
					if (indexnum == "1")
					{
						System.Text.StringBuilder strSql = new System.Text.StringBuilder();
						// UploadMainImage is updated directly with no insert-if-missing step, so
						// the statement matches no row when that configuration row does not exist.
						strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
						flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage2(imageBytes, DBName);
					}
					else if (indexnum == "3")
					{
						flag = UpdateImage3(imageBytes, DBName);

					}
				
				}
			}
			else if (Tables.Rows.Count == 2)
			{
				if (imagenum == 1)
				{
					 // With two existing rows, a one-image request targets UploadMainImage2.
					 flag = UpdateImage3(imageBytes, DBName);
				}
				else if(imagenum == 2)
				{
					if (indexnum == "1")
					{
						System.Text.StringBuilder strSql = new System.Text.StringBuilder();
						strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
						flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage3(imageBytes, DBName);
					}
				}
				else if (imagenum == 3)
				{
					if (indexnum == "1")
					{
						System.Text.StringBuilder strSql = new System.Text.StringBuilder();
						strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
						flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage2(imageBytes, DBName);
					}
					else if (indexnum == "3")
					{
						flag = UpdateImage3(imageBytes, DBName);

					}
				}
			}
			else if (Tables.Rows.Count == 3)
			{
				if (imagenum == 1)
				{
					// With all three rows present, a one-image request writes the UploadMainImage
					// slot.
					System.Text.StringBuilder strSql = new System.Text.StringBuilder();
					strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
					flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
				}
				else if (imagenum == 2)
				{
					if (indexnum == "1")
					{
						System.Text.StringBuilder strSql = new System.Text.StringBuilder();
						strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
						flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage2(imageBytes, DBName);
					}
				}
				else if (imagenum == 3)
				{
					if (indexnum == "1")
					{
						System.Text.StringBuilder strSql = new System.Text.StringBuilder();
						strSql.Append(string.Format("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage'"));
						flag = SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
					}
					else if (indexnum == "2")
					{
						flag = UpdateImage2(imageBytes, DBName);
					}
					else if (indexnum == "3")
					{
						flag = UpdateImage3(imageBytes, DBName);

					}
				}
			}
			return flag;
		}
        /// <summary>
        /// 修改图片2
        /// </summary>
		public override int UpdateImage2(byte[] imageBytes,string DBName)
        {
			System.Text.StringBuilder geshu = new System.Text.StringBuilder();
			geshu.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage1'");
			// When no UploadMainImage1 row exists, one is inserted first, so the following update
			// has a row to hit. The insert's return value is ignored.
			if (SQLDBManger.getDbHelper(DBName).Query(geshu.ToString()).Tables[0].Rows.Count <= 0)
			{
				System.Text.StringBuilder struls = new System.Text.StringBuilder();
				struls.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage1','首页图片上传','','');");
				SQLDBManger.getDbHelper(DBName).ExcueNoQuery(struls.ToString());
			}
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			strSql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage1'");
			// The result is whatever WriteImage returns for the update of the UploadMainImage1
			// row.
			return SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
		}
		/// <summary>
		/// 修改图片3
		/// </summary>
		public override int UpdateImage3(byte[] imageBytes, string DBName)
		{
			System.Text.StringBuilder geshu = new System.Text.StringBuilder();
			geshu.Append("Select TypeImage From Belrator_DealersSysdata where TypeName='UploadMainImage2'");
			// Same insert-if-missing step as UpdateImage2, but for the UploadMainImage2 row.
			if (SQLDBManger.getDbHelper(DBName).Query(geshu.ToString()).Tables[0].Rows.Count <= 0)
			{
				System.Text.StringBuilder struls = new System.Text.StringBuilder();
				struls.Append("insert into Belrator_DealersSysdata(SysValues,TypeClass,ValueType,TypeName,FullName,TypeValues,Comment)  Values('1','B系统功能控制','Char','UploadMainImage2','首页图片上传','','');");
				SQLDBManger.getDbHelper(DBName).ExcueNoQuery(struls.ToString());
			}
			System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			strSql.Append("  update  Belrator_DealersSysdata set TypeImage=@TypeImage  where TypeName='UploadMainImage2'");
			return SQLDBManger.getDbHelper(DBName).WriteImage(strSql.ToString(), imageBytes);
		}
		/// <summary>
		/// 修改商品图片
		/// </summary>
		public override int UpdateCommoditiesImages(string ptypeid,string nub, byte[] imageBytes,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Every row with this product and slot number is updated, duplicates included.
            strSql.Append("  update  Belrator_PtypeImage set Image=@image where PtypeID_='" + SqlText(ptypeid) + "'and NubCount='" + SqlText(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
        }
        /// <summary>
        /// 新增加商品图片
        /// </summary>
		public override int NewCommoditiesPhotoes(string ptypeid,byte[] imageBytes,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Three statements run as one batch. The product's row with the smallest Nub is
            // deleted, the remaining rows shift down one slot, and the new picture is inserted at
            // slot 3. With slots 1, 2 and 3, for example, the remaining rows become 1 and 2 and
            // the new picture becomes 3. With only one existing image, that image is removed and
            // the new one still lands at slot 3.
            strSql.Append("  delete  from  Belrator_PtypeImage  where PtypeID_='" + SqlText(ptypeid) + "' and Nub=(select MIN(Nub) from Belrator_PtypeImage where PtypeID_='" + SqlText(ptypeid) + "');");
            strSql.Append("update Belrator_PtypeImage set NubCount=(NubCount-1)  where PtypeID_='" + SqlText(ptypeid) + "';");
            strSql.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image) values('" + SqlText(ptypeid) + "','3',@image)");
            return SQLDBManger.getDbHelper(DBName).Write(strSql.ToString(), imageBytes);
        }

		/// <summary>
		/// 商品图片列表
		/// </summary>
		public override DataTable GetPhotosList(string numcount, string ptypeid,string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // A null ptypeid throws NullReferenceException here. A blank one adds no filter, so
            // every image row of every product is returned and numcount is ignored.
            if (ptypeid.ToString().Trim() != "")
            {
                strWhere.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and NubCount='" + SqlText(numcount) + "'");
            }
         
            StringBuilder sql = new StringBuilder();
            // The "1=1" lets the optional filter begin with "and". Rows are sorted by slot number.
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + strWhere + "order by NubCount");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
		/// <summary>
		/// 商品全部图片
		/// </summary>
		public override DataTable GetPhotosWallList(string ptypeid,string DBName)
        {
        
            StringBuilder strWhere = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // Without a product id this returns all image rows. No ORDER BY is given, so the
                // row order is up to the server.
                strWhere.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' ");
            }

            StringBuilder sql = new StringBuilder();
            sql.Append(" select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where 1=1 " + strWhere + "");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }
        /// <summary>
        /// 商品图片展示
        /// </summary>
		public override DataTable GetWallShowPhotoes(string numcount, string ptypeid,string DBName)
        {
        
            StringBuilder strWhere = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                strWhere.Append(" and  PtypeID_='" + SqlText(ptypeid) + "' and nubcount='" + SqlText(numcount) + "' ");
            }
            StringBuilder strSql = new StringBuilder();
            // The picture path is the product's FullName from Belrator_Ptype with backslashes
            // turned into forward slashes, and it is returned as both src and thumb. pid is the
            // image row's Nub. When no product row joins, src and thumb are NULL.
            strSql.Append("select distinct   REPLACE(FullName,'\\','/') as src, REPLACE(FullName,'\\','/')  as thumb,a.Nub as pid from Belrator_PtypeImage a left join Belrator_Ptype b on a.PtypeID_ = b.TypeID_ where 1=1 " + strWhere + "  order by a.Nub");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
		/// <summary>
		/// 把旧的图片表里有的新图片表没有的导入到新图片表
		/// </summary>
		public override int InsertImages(string typeid,string DBName)
        {
            StringBuilder ssd = new StringBuilder();
            // The batch stores legacy images (ptype → MultImage → xw_Image) in #taball, keeping
            // only products whose typeid starts with the prefix and that have no row in
            // Belrator_PtypeImage yet. Because SELECT INTO returns no result set, Tables[0] is the
            // per-product count from the second statement.
            ssd.Append("   select c.ord as orderid,c.img as pic ,a.typeid into #taball from ptype a  join MultImage b on a.rec=b.typerec  join xw_Image c on b.ord=c.ord  where NOT exists (SELECT * FROM Belrator_PtypeImage c WHERE a.typeid=c.ptypeid_)  and a.typeid like '" + SqlText(typeid) + "%'; select TypeID,count(*) from #taball group by TypeID;");
            DataTable Tables = SQLDBManger.getDbHelper(DBName).Query(ssd.ToString()).Tables[0];
            int tableSum = 0;
            if (Tables.Rows.Count > 0)
            {
                int tu = 0;
                for (int i = 0; i < Tables.Rows.Count; i++)
                {
                    string comtypeid = Tables.Rows[i]["typeid"].ToString();
                    StringBuilder strSql = new StringBuilder();
                    // For each such product, all of its legacy images are read again so they can
                    // be copied one by one.
                    strSql.Append(" select c.ord as orderid,c.img as pic ,a.typeid from ptype a  join MultImage b on a.rec=b.typerec  join xw_Image c on b.ord=c.ord  where a.typeid = '" + SqlText(comtypeid) + "';");
                    DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
                    if (dt != null && dt.Rows.Count != 0)
                    {
                        for (int n = 0; n < dt.Rows.Count; n++)
                        {
                            byte[]
                Graph = dt.Rows[n]["pic"] as byte[];
                            // Slots are numbered 1, 2, 3… in result order, so a product with four
                            // legacy images gets NubCount 1 to 4.
                            tu = n + 1;
                            StringBuilder im = new StringBuilder();
                            im.Append("insert into Belrator_PtypeImage(PtypeID_,NubCount,Image)values('" + SqlText(dt.Rows[n]["typeid"].ToString()) + "','" + tu + "',@image);");
                            // tableSum is overwritten on each insert, so the method returns the
                            // value from the last Write, or 0 when there was nothing to import.
                            tableSum = SQLDBManger.getDbHelper(DBName).Write(im.ToString(), Graph);
                        }

                    }
                }

            }
            return tableSum;
        }
		/// <summary>
		/// 商品下的单位列表
		/// </summary>
		public override DataTable GetUnitName(string typeid,string DBName)
        {
            // Lists the unit id and name for each unit row of the product.
            string strwhere = string.Format(@"  select UnitID_,UnitName from Belrator_PTypeUnits  where PTypeID_='{0}'", SqlText(typeid));
            return SQLDBManger.getDbHelper(DBName).Query(strwhere).Tables[0];
        }
		/// <summary>
		/// 往来单位信息分页
		/// </summary>
		public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal,string DBName)
		{
			// By default only non-deleted customers whose TYPEID equals typeid are listed.
			string where = " WHERE C.TYPEID = '" + SqlText(typeid) + "' AND C.DELETED='0'";
			// When leveal is non-empty, the filter switches to every non-deleted leaf node (SONNUM
			// '0') whose PARID and TYPEID both start with typeid.
			if (!string.IsNullOrEmpty(leveal) && leveal != "")
			{
				where = " WHERE   C.PARID LIKE '" + SqlText(typeid) + "%' AND (C.TYPEID LIKE '" + SqlText(typeid) + "%' AND C.SONNUM='0') AND C.DELETED='0'";
			}
			string sql = string.Format(@"SELECT COUNT(*) FROM BTYPE C LEFT JOIN  AREA ON AREA.REC=C.AREA
                                    LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0}", where);
			// The count uses the same joins and filter as the page query, so joins that repeat a
			// customer are counted the same way they appear on the pages.
			count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql); //计算出行数 
			StringBuilder strSql = new StringBuilder();
			// ROW_NUMBER over FULLNAME picks rows page+1 through page+pagesize, so page is a
			// zero-based row offset. For example, page 20 with pagesize 10 gives rows 21–30.
			// NEWDATE falls back to whichever date is present, and otherwise takes the coordinate
			// save date unless U.DATE is later.
			strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY C.FULLNAME) NID,C.TYPEID  BTYPEID
                                    ,C.FULLNAME BFULLNAME,TYPEE.FULLNAME TYPEFULLNAME,C.ADDRESS ADDRESS,AREA.FULLNAME  AREA
                                    ,C.TEL,C.PERSON,LA.LATITUDE,LA.LONGITUDE , CASE  WHEN LA.XIWAMAXTIME IS NULL THEN U.DATE
                                    WHEN U.DATE IS NULL THEN SUBSTRING(LA.XIWAMAXTIME,1,10)WHEN DATEDIFF(DAY, CONVERT(VARCHAR(10), LA.XIWAMAXTIME, 11) , U.DATE)<=0  
                                    THEN SUBSTRING(LA.XIWAMAXTIME,1,10)  ELSE U.DATE END NEWDATE FROM BTYPE C LEFT JOIN  AREA ON AREA.REC=C.AREA
                                    LEFT JOIN BELRATOR_UPDATECUSTOMER U ON U.BTYPEID=C.TYPEID LEFT JOIN  BELRATOR_CUSTOMERUNIONTYPE CT ON CT.BTYPEID=C.TYPEID
                                    LEFT JOIN  BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CT.TYPEID LEFT JOIN  BELRATOR_LATITUDE LA ON C.TYPEID=LA.BTYPEID {0})T WHERE T.NID BETWEEN {1} AND {2} ", where, page + 1, page + pagesize));
			return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
		}
        /// <summary>
        /// 保存往来单位坐标
        /// </summary>
		public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
		{
			// The update is tried first. The time is local "yyyy-MM-dd HH:mm:ss", which is why
			// SUBSTRING(…,1,10) in GetCustomersInfo yields the date part.
			string sql = "  UPDATE Belrator_Latitude SET  Longitude='" + SqlText(Long) + "' ,Latitude='" + SqlText(Lat) + "',xiwamaxtime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE Btypeid='" + SqlText(typeid) + "'    ";
			int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
			// Only when ExcueNoQuery reports no updated row is an insert made. Its positional
			// values follow the btypeid, Longitude, Latitude, xiwamaxtime order that
			// GetAddressResolution names explicitly.
			if (result == 0)
			{
				sql = "  insert into Belrator_Latitude values('" + SqlText(typeid) + "','" + SqlText(Long) + "' ,'" + SqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  ) ";
				result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
			}
			return result;
		}
		/// <summary>
		/// 获取往来单位树列表
		/// </summary>
		public override DataTable GetRALMEVELCustomersTreeList(string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// Sorting by TYPEID lists each node's code in order, and the TYPEID '00000' row is
			// left out.
			strSql.Append("SELECT FULLNAME name,TYPEID,PARID,SONNUM,LEVEAL FROM BTYPE  WHERE 1=1 AND DELETED='0' AND TYPEID!='00000'  ORDER BY TYPEID");
			return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
		}
		/// <summary>
		/// 保存解析地址
		/// </summary>
		public override int  GetAddressResolution(string btypeid, string Longitude, string Latitude,string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// A plain insert with no existence check. isResolutionAddress can tell whether
			// UpdateResolutionAddress should be used instead.
			strSql.Append("insert into Belrator_Latitude(btypeid,Longitude,Latitude,xiwamaxtime)values" );
			strSql.Append(" ('" + SqlText(btypeid) + "','" + SqlText(Longitude) + "','" + SqlText(Latitude) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
			return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
		}
		/// <summary>
		/// 更新解析地址
		/// </summary>
		public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// Overwrites the coordinates and refreshes xiwamaxtime for every row of this customer.
			strSql.Append("update Belrator_Latitude set Latitude='" + SqlText(Latitude) + "',Longitude='" + SqlText(Longitude) + "',xiwamaxtime='"+DateTime .Now .ToString ("yyyy-MM-dd HH:mm:ss")+"' where btypeid='" + SqlText(btypeid) + "';");
			return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
		}
		/// <summary>
		/// 是否有解析地址
		/// </summary>
		public override int isResolutionAddress(string btypeid, string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select * from Belrator_Latitude  where btypeid='" + SqlText(btypeid) + "'");
			// This is the number of coordinate rows for the customer, so 0 means none has been
			// saved.
			return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
		}
		/// <summary>
		/// 保存库存标准
		/// </summary>
		public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
		{
			// The delete and insert run as one batch, so this method leaves a single standards row
			// per product. That keeps the standards join in GetCommoditiesInfo from repeating a
			// product.
			string sql = "delete from Belrator_PtypeStockStandards where ptypeid='" + SqlText(typeid) + "' ;";
			sql += " insert into Belrator_PtypeStockStandards values('" + SqlText(typeid) + "','" + SqlText(value1) + "','" + SqlText(value2) + "')";
			return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
		}
		/// <summary>
		/// 货品信息分页
		/// </summary>
		public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search,string DBName)
		{
			// By default the list holds non-deleted leaf products (SONNUM '0') directly under
			// parid whose TYPEID starts with typeid.
			string where = " WHERE  PARID='" + SqlText(parid) + "' AND (A.TYPEID LIKE '" + SqlText(typeid) + "%' AND SONNUM='0') and    a.deleted=0 ";
			string cond = contion;
			// Any contion other than empty or the text "null" widens the filter to every leaf
			// product whose PARID starts with typeid.
			if (!string.IsNullOrEmpty(cond) && cond != "null")
			{
				where = " WHERE  PARID LIKE '" + SqlText(typeid) + "%' AND (A.TYPEID LIKE '" + SqlText(typeid) + "%' AND SONNUM='0') and    a.deleted=0 ";
			}
			string sql = string.Format(@"SELECT DISTINCT TYPEID FROM PTYPE A LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_ {0}", where);
			// The count is the number of distinct TYPEIDs, matching the one row per product that
			// DISTINCT produces below.
			count = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows.Count; //计算出行数 
			StringBuilder strSql = new StringBuilder();
			// Several image rows for one product collapse under DISTINCT because ISIMG only says
			// whether any image joined. Rows are numbered by USERCODE and taken from page+1
			// through page+pagesize.
			strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY USERCODE) NID,A.* FROM(SELECT DISTINCT A.TYPEID TYPEID_,PARID,LEVEAL,SONNUM,SONCOUNT,USERCODE,'' AS BARCODE,FULLNAME, STANDARD,TYPE,AREA,NAME NAMEPY,
                                ISNULL(USEFULLIFEDAY,0) AS USELIFEDAY,'' AS PERMITNO,''AS UNIT1, '' AS COLORIDLIST,'' AS SIZEIDLIST,COMMENT,'' ROWINDEX ,'' AS OBLIGATETAG,
                                CASE WHEN B.NUB IS NULL THEN '无' ELSE '有' END AS ISIMG ,S.HAVESTANDARD,S.NOSTANDARD FROM  PTYPE A 
                                LEFT JOIN BELRATOR_PTYPEIMAGE B ON A.TYPEID=B.PTYPEID_  LEFT JOIN BELRATOR_PTYPESTOCKSTANDARDS S ON A.TYPEID=S.PTYPEID  {0})A)T WHERE T.NID BETWEEN {1} AND {2}", where, page + 1, page + pagesize));
			return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
		}
		/// <summary>
		/// 商品树列表
		/// </summary>
		public override DataTable GetRALMEVELCommoditiesTreeList(string DBName)
		{
			StringBuilder strSql = new StringBuilder();
			// Returns every non-deleted product with leveal other than 0, in no stated order.
			strSql.Append(@"select A.TypeID TypeID_,ParID,Leveal,sonnum,Soncount,UserCode,'' BarCode,FullName name, Standard,Type,Area,name NamePy,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,''as Unit1, '' as ColorIdList,'' as SizeIdList,Comment,'' rowindex from PType a where  a.leveal != 0 and    a.deleted=0 ");
			return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
		}
		/// <summary>
		/// 商品标签
		/// </summary>
		public override string GetTagsName(string ptypeid, string DBName)
		{
			StringBuilder strsqltwo = new StringBuilder();
			string tagname = "";
			strsqltwo.Append(" select * from Belrator_PtypeClass_Related a join Belrator_PtypeClass b on a.ptypeclassid=b.nub where a.Ptypeid_ = '"+ SqlText(ptypeid)+ "'");
			DataTable tableTwo = SQLDBManger.getDbHelper(DBName).Query(strsqltwo.ToString()).Tables[0];
			
			if (tableTwo.Rows.Count > 0)
			{
				for (int ij = 0; ij < tableTwo.Rows.Count; ij++)
				{
					// Tag names are joined with full-width commas, and the trailing one is trimmed
					// below. Tags A and B give "A，B", and no tags give an empty string.
					tagname = tagname + tableTwo.Rows[ij]["Classname"].ToString() + "，";
				}
			}
			return tagname.TrimEnd('，');
		}
		/// <summary>
		/// 获取标签
		/// </summary>
		public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere,string DBName)
		{
			// strWhere is inserted as given, so it must be empty or begin with " AND". The same
			// filter drives the count and both halves of the page query.
			string strSql = string.Format("SELECT COUNT(*) FROM BELRATOR_PTYPECLASS WHERE 1=1 {0}", strWhere);
			count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

			StringBuilder SQL = new StringBuilder();
			// page is a row offset. The inner TOP page collects the NUBs to skip, and TOP pagesize
			// takes the next rows. For example, page 20 with pagesize 10 skips 20 NUBs and returns
			// up to 10.
			SQL.Append(string.Format(@"
                                    SELECT TOP {1} NUB,CLASSNAME,CLASSTYPE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME  
	                                    FROM BELRATOR_PTYPECLASS
                                    WHERE 1=1 {0} AND NUB NOT IN 
	                                    (
	                                    SELECT TOP {2} NUB
		                                    FROM BELRATOR_PTYPECLASS
	                                    WHERE 1=1 {0}
	                                    )", strWhere, pagesize, page));

			return SQLDBManger.getDbHelper(DBName).Query(SQL.ToString()).Tables[0];
		}
		/// <summary>
		/// 标签是否存在
		/// </summary>
		public override int TagsIsExitsts(string classname, string DBName)
		{
			StringBuilder SQL = new StringBuilder();
			// Deleted tags are ignored, so a deleted tag's name can be used again.
			SQL.Append(@"select * from Belrator_PtypeClass where Classname='" + SqlText(classname) + "' and deleted=0");
			return SQLDBManger.getDbHelper(DBName).Query(SQL.ToString()).Tables[0].Rows.Count;
		}
		/// <summary>
		/// 新增或修改标签
		/// </summary>
		public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
		{
			// Only the exact text "new" inserts, with a caller-supplied Nub and Deleted and Isstop
			// set to '0'. Any other value updates the name and comment of the tag with that Nub.
			if (operation == "new")
			{
				StringBuilder SQL = new StringBuilder();
				SQL.Append(@"insert into Belrator_PtypeClass(Nub,Classname,Comment,Deleted,Isstop) values('" + SqlText(nub) + "','" + SqlText(classname) + "','" + SqlText(comment) + "','0','0')");
				return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());

			}
			else
			{
				StringBuilder SQL = new StringBuilder();
				SQL.Append("update Belrator_PtypeClass set Classname='" + SqlText(classname) + "',Comment='" + SqlText(comment) + "' where Nub='" + SqlText(nub) + "'");
				return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());
			}
		}
	}
}
