/*
 * Reports the last sync time stored in a database, but only when a zip file for that database
 * exists. GetTimes/GetTimess serve the main data, using DbName.zip and Belrator_Sysdata.
 * GetTimesDealers/GetTimesDealerss serve the dealer data, using DbName_Dealers.zip and
 * Belrator_DealersSysdata. The public checks return "-1" when the file is missing or the stored
 * value is blank, and otherwise return the trimmed value.
 */
using System;
using System.Configuration;
namespace DBUtility.PhoneInterface
{
    public class GetDBtime
    {

        /// <summary>
        /// 获取数据库上次同步时间
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetTimes(string DbName)
        {
            //当数据库有发生更改，并生成新压缩档。返回时间
            if (System.IO.File.Exists(ConfigurationManager.AppSettings["SqliteFileData"].Substring(12, ConfigurationManager.AppSettings["SqliteFileData"].Length - 12) + DbName + ".zip"))
            {
                // Each GetTimess call queries the database again, so one lookup decides blankness
                // and a second supplies the returned value.
                if (GetTimess(DbName).Trim().Length == 0)
                {
                    return "-1";
                }
                else
                {
                    return GetTimess(DbName).Trim();
                }
            }
            else
            {
                return "-1";
            }
        }
        public string GetTimess(string DbName)
        {
            // This reads typevalues from the row whose TypeName is DbDateTimer.
            string path = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname(" SELECT typevalues FROM Belrator_Sysdata WHERE TypeName='DbDateTimer'", 0);
            return path;
        }
        /// <summary>
        /// 经销商端
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public string GetTimesDealers(string DbName)
        {
            // The folder is the SqliteFileData setting with its first 12 characters removed. For
            // DbName "shop" the file checked ends in shop_Dealers.zip. A setting shorter than 12
            // characters makes Substring throw.
            if (System.IO.File.Exists(ConfigurationManager.AppSettings["SqliteFileData"].Substring(12, ConfigurationManager.AppSettings["SqliteFileData"].Length - 12) + DbName + "_Dealers.zip"))
            {
                if (GetTimesDealerss(DbName).Trim().Length == 0)
                {
                    return "-1";
                }
                else
                {
                    return GetTimesDealerss(DbName).Trim();
                }
            }
            else
            {
                return "-1";
            }
        }
        public string GetTimesDealerss(string DbName)
        {
            // This reads the same DbDateTimer key as the main data, but from the dealer table.
            string path = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sqltoname("  SELECT typevalues FROM Belrator_DealersSysdata WHERE TypeName='DbDateTimer'", 0);
            return path;
        }

    }
}
