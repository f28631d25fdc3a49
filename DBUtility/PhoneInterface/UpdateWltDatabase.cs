/*
 * Builds SQLite copies of a named SQL Server company database, packs each into a zip in the folder
 * set by the SqliteFileData app setting, and returns the zip name or "-1". Each build writes to a
 * timestamped temporary .db, copies data into it through DbTable, renames it over the fixed name
 * and zips it. The full build keeps its state in belrator_sysdata rows: UpdateDBTimer throttles
 * rebuilds, IfNewDataUpdate can stop them, and DbDateTimer records the copy time. The static
 * LockObj keeps the deleting, renaming and zipping of the fixed files from running at the same
 * time in both build methods.
 */
using System;
using System.Data;
using System.IO;
using DBUtility.SQLite;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Configuration;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 生成Sqlite版WLT数据库
	/// </summary>
	public   class UpdateWltDatabase
	{  
		/// <summary>
		/// The 18-digit stamp, down to ten-thousandths of a second, keeps each temporary file name
		/// apart from earlier ones so it never collides with the fixed-name file being replaced.
		/// </summary>
		public string FnameRandom()
		{
			DateTime dt = System.DateTime.Now;
			return   string .Format ("{0:yyyyMMddHHmmssffff}",dt);
		}

		/// <summary>
		/// 生成Sqlite版WLT图片数据库
		/// </summary>
		/// <param name="DbName">要生成的数据库名称</param>
		/// <param name="EditionName">版本名称</param>
		/// <returns>返回bl,bl为图片库要生成sqlite数据库的名称</returns>
		public   string  UpdateWltPicDatabases(string DbName,string EditionName)
		{    
			 //检测是否可以成功读到所有表。
			  string err="-1";
			// A null name passes this check, because IsPlainFileName treats null as plain.
			if (!IsPlainFileName(DbName))
			{
				return err;
			}
			bool [] bo= new bool [11];
			//添加是否成功判断，确认所有表都添加成功；
			for (int i=1;i<11;i++)
			{
				bo[i]=true;
			}
			string FileData= ConfigurationManager.AppSettings["SqliteFileData"];
			// FileData keeps its first 12 characters and is what the copy routines receive;
			// FileData2 drops them and is used for every file system call.
			string FileData2=FileData.Substring(12,FileData.Length-12);
			string fname2=DbName+ FnameRandom()+"_Pic.db";
			string FileNames = FileData+fname2;

			DbTable.CreateSqliteDbPic(FileData2+fname2);//创建Sqlite数据库
			if (DbTable.SQLServerReadToSQLitePic_Public(DbName,  "Public", FileNames) == false)
			{
				return err;
			}
			string err1=string.Empty ;

			try
			{ 

				// Only the file swap and zip run under the lock; building the temporary database
				// happens outside it.
				lock (LockObj)
				{
				// The old files must be gone before MoveTo, which throws if the target name
				// already exists.
				File.Delete(FileData2+DbName+"_Pic.db");
				File.Delete(FileData2+DbName+"_Pic.zip");



				System.IO.FileInfo file = new System.IO.FileInfo(FileData2+fname2);

				file.MoveTo(Path.Combine(new string []{FileData2+DbName+"_Pic.db"}));


				if (!this.ZipFile (FileData2+DbName+"_Pic.db",FileData2+DbName+"_Pic.zip" ,out err1))
				{
					return err;
				}
				return DbName+"_Pic.zip";
				}
			}
			catch (Exception)
			{
				// The temporary database is removed and the error code is returned.
				try { File.Delete(FileData2+fname2); } catch (Exception) { }
				return err;
			}
		}
		 

		/// <summary>
		/// Static, so every instance and both build methods share the one lock.
		/// </summary>
		static object LockObj = new object(); //这是一个字段作为Lock对象  
		/// <summary>
		/// 生成Sqlite版WLT数据库
		/// </summary>
		/// <param name="DbName">要生成的数据库名称</param>
		/// <param name="EditionName">版本名称</param>
		/// <returns>返回bl,bl为要生成sqlite数据库的名称</returns>
		public   string  UpdateWltDatabases(string DbName,string EditionName )
		{


			// The whole full build, including the throttle check, runs under the lock, so
			// concurrent callers wait in turn.
			lock (LockObj)
			{
				if (!IsPlainFileName(DbName))
				{
					return "-1";
				}
				string strTimer="";
				// Starts above one minute so that an empty UpdateDBTimer value never triggers the
				// early return below.
				double TimerCount=100.00;//检测时间的间隔

				string sql= " select typevalues from belrator_sysdata where typename='UpdateDBTimer'  ";
				DataTable dt=SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
				     
				if (dt.Rows.Count>0)
				{
					try
					{
						strTimer=dt.Rows[0][0].ToString();
						
					}
					catch
					{
					}
				}
				
				string strDate=System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				
				if (strTimer.Length>0)
				{
					TimeSpan TimerSpan=Convert.ToDateTime(strDate)-Convert.ToDateTime( strTimer);   
					TimerCount=TimerSpan.TotalMinutes;
				}
				// A rebuild within a minute of the last one reuses the existing zip: a timer of
				// 10:00:00 read at 10:00:40 gives 0.67 minutes, so DbName.zip is returned
				// unchanged.
				if (TimerCount<1) //判断客户端调用数据库时间间隔
				{
					return DbName+".zip";
				}

			 


				//检测是否可以成功读到所有表。
				string err="-1";
				bool [] bo= new bool [11];
				//添加是否成功判断，确认所有表都添加成功；
				for (int i=1;i<11;i++)
				{
					bo[i]=true;
				}

				//判断是否有数据更新  
				string strSqlDB="select typevalues from belrator_sysdata where typename='IfNewDataUpdate'";
				DataTable  CYDT=SQLDBManger.getDbHelper(DbName).Query(strSqlDB).Tables[0];
				if (CYDT.Rows.Count>0)
				{  
					// When the flag is "否" the timer is cleared and no file is built, so the next
					// call that finds another flag value rebuilds at once.
					if (CYDT.Rows[0][0].ToString()=="否") 
					{
						string sqlChat = "  update   belrator_sysdata set typevalues=''      where typename='UpdateDBTimer'  ";
						SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlChat);
						return "UpdateDBClose";
					}
				}
				

				string FileData= ConfigurationManager.AppSettings["SqliteFileData"];
				string FileData2=FileData.Substring(12,FileData.Length-12);
				string fname2=DbName+ FnameRandom()+".db";
				string FileNames = FileData+fname2;

				DbTable.CreateSqliteDb(FileData2+fname2);//创建Sqlite数据库


				// Mode "2" with the new file's path; GetWltCYDatabase calls the same routine with
				// mode "1" and an empty path.
				PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).Belrator_PriceType_BasicInfoData_FillSqlite(DbName,FileNames,"2",EditionName);
			 
				if (DbTable.SQLServerReadToSQLite_Public(EditionName,DbName,  "Public", FileNames,readataVirual()) == false)
				{
					return err;
				}


				// Style 120 stores the server time as yyyy-mm-dd hh:mi:ss.
				string sql2= "UPDATE Belrator_Sysdata SET typevalues =Convert(varchar(100), getdate(), 120)  WHERE TypeName='DbDateTimer'";
				SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2 );

				string err1=string.Empty ;

				try
				{

					System.IO.File.Delete(FileData2+DbName+".db");
					System.IO.File.Delete(FileData2+DbName+".zip");

					System.IO.FileInfo file = new System.IO.FileInfo(FileData2+fname2);

					file.MoveTo(Path.Combine(new string []{FileData2+DbName+".db"}));

					// The bool result is not read; success is judged by whether err1 stayed empty.
					this.ZipFile (FileData2+DbName+".db",FileData2+DbName+".zip" ,out err1);

					if (err1.Length>0)
					{
						return err;
					}
					// Storing the finish time here is what the one-minute check at the top
					// compares against.
					string sqlChat =  "  update   belrator_sysdata set typevalues='"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"'      where typename='UpdateDBTimer'  ";
					SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlChat);
					

					return DbName+".zip";
				}
				catch (Exception)
				{
					//出错则清除一天前创建的文件
					DirectoryInfo dir = new DirectoryInfo(FileData2) ;
					// Files are judged by creation time, so anything created more than 24 hours
					// ago is removed, including old zips of other databases.
					foreach (FileInfo F  in dir.GetFiles() )
					{
						System.TimeSpan NowTimer = new System.TimeSpan(System.DateTime.Now.Ticks);
						System.TimeSpan FileAge= NowTimer.Subtract(new System.TimeSpan(F.CreationTime.Ticks));
						if (FileAge.TotalDays>1)
						{
							try
							{
								F.Delete();
							}
							catch
							{
							}
						}

					}
					try
					{
						 // The tool is looked for in a bin folder beside the part of the path
						 // before the first "DB"; if "DB" is absent, Substring throws and the
						 // fallback ends with "-1".
						 System.Diagnostics.Process.Start(FileData2.Substring(0,FileData2.IndexOf("DB"))+"bin\\deleteDB.exe",FileData2+DbName+".zip");
						


						System.IO.FileInfo file = new System.IO.FileInfo(FileData2+fname2);

						file.MoveTo(Path.Combine(new string []{FileData2+DbName+".db"}));

						this.ZipFile (FileData2+DbName+".db",FileData2+DbName+".zip" ,out err1);
						if (err1.Length>0)
						{
							return err;
						}
						// This path writes DbDateTimer, so UpdateDBTimer keeps its previous value.
						string sql1=  "  update   belrator_sysdata set typevalues='"+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"'      where typename='DbDateTimer'  ";
						SQLDBManger.getDbHelper(DbName).ExecuteSql(sql1 );
						return DbName+".zip";
					}
					catch
					{} 
					// When the fallback also fails, the error code is returned.
					return err;
				}
			}
		}
		/// <summary>
		///  创建Sqlite缓存数据库
		/// </summary>
		/// <param name="DbName">本地数据库数据库名称</param> 
		/// <returns></returns>
		public object GetWltCYDatabase( string EditionName,string xiwamaxtime,string xiwamaxnumber, string Table,string DbName)
		{
          
			string FileData= ConfigurationManager.AppSettings["SqliteFileData"];
			string FileData2=FileData.Substring(12,FileData.Length-12);

			string fname2=DbName + this.FnameRandom()+".db";
			string FileNames = FileData+fname2;

			// Refreshes the cache data in mode "1" before the incremental read is handed to
			// UpdateWltCYDatabase.
			PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).Belrator_PriceType_BasicInfoData_FillSqlite(DbName,"","1",EditionName);


			UpdateWltCYDatabase UpdateCY=new UpdateWltCYDatabase(); 
			return UpdateCY.GetWltCYDatabase(EditionName,DbName,xiwamaxtime,xiwamaxnumber,Table);
		}
		 
		public DataTable GetPTypeImage(string dbname,string EditionName ,string ptypeid,string nubcount)
		{
			string strxiwa = "";
			// "0" returns every image of the item; any other value keeps only that NubCount.
			if (nubcount != "0")
			{
				strxiwa = " and nubcount='" + SqlText(nubcount) + "' ";
			}
			string sql = "  select PtypeID_,NubCount,XiwamaxTime,Image from Belrator_PtypeImage where ptypeid_='"+SqlText(ptypeid)+"'  "+strxiwa;
			  DataTable dt = new DataTable();

			  return SQLDBManger.getDbHelper(dbname).Query(sql).Tables[0];
		}

		/// <summary>
		/// 获取商品的全部图片（GetImages 调用）
		/// </summary>
		public DataTable images(string EditionName, string DbName, string PtypeID_)
		{
			return GetPTypeImage(DbName, EditionName, PtypeID_, "0");
		}

		/// <summary>
		/// Doubles single quotes so a value stays inside its SQL literal, e.g. O'Neil becomes
		/// O''Neil; null stays null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// For example, "Shop01" passes and "a\\b" fails because the backslash is an invalid file
		/// name character.
		/// </summary>
		private static bool IsPlainFileName(string name)
		{
			return name == null || name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}



		private string readataVirual()
		{
			//用此来检测 程序是否是虚拟目录运行
			string input = System.Web.HttpContext.Current.Server.MapPath("~/").TrimEnd(new char[] { '\\' });
			//网站物理路径
			string input2 = System.Web.HttpContext.Current.Server.MapPath("/").TrimEnd(new char[] { '\\' });
			//站点物理路径
			int index = input.LastIndexOf("\\");
			// Compares the last folder of the application root with that of the site root; for
			// ...\site\app against ...\site the names differ and "app" is returned, while at the
			// site root both match and "" is returned.
			int index2 = input2.LastIndexOf("\\");
			//bl 网站文件夹 +;
			string appFolder = input.Substring(index + 1);   
			string rootFolder = input2.Substring(index2 + 1);  
			if (appFolder.ToUpper().Trim() != rootFolder.ToUpper().Trim())  
			{
				return appFolder;
			}
			else
				return "";
		}

		/// <summary> 
		/// 压缩文件 
		/// </summary> 
		/// <param name="FilePath">要压缩的文件路径</param> 
		/// <param name="zipFilePath">压缩后的ZIP路径</param> 
		public bool ZipFile(string FilePath, string zipFilePath,out string err )
		{
			err = "";
			if (FilePath == string.Empty)
			{
				err = "要压缩的文件不能为空！";
				return false;
			}
			 
			try
			{
				// File.Create overwrites any zip already at that path.
				using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))
				{
					s.SetLevel(9);

					byte[] buffer = new byte[4096]; //缓冲区大小

					// Only the file name is stored, so the archive holds one entry with no
					// folders.
					ZipEntry entry = new ZipEntry(Path.GetFileName(FilePath));
					entry.DateTime = DateTime.Now;
					s.PutNextEntry(entry);

					using (FileStream fs = File.OpenRead(FilePath))
					{
						int sourceBytes;
						do
						{
							// Reading stops after the first zero-byte read, which writes nothing.
							sourceBytes = fs.Read(buffer, 0, buffer.Length);
							s.Write(buffer, 0, sourceBytes);
						} while (sourceBytes > 0);
					}
					s.Finish();
					s.Close();
				}
			}
			catch (Exception ex)
			{
				err = ex.Message;
				return false;
			}
			return true;
		}
	}
}
