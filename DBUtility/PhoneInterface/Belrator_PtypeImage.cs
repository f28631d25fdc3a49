using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_PtypeImage（商品图片）
    /// </summary>
    public class Belrator_PtypeImage
    {
        /// <summary>
        /// 同步商品图片：xiwamaxtime 之后改过的图片，Image 列为图片的 Base64 文本
        /// </summary>
        public DataTable CYGetList(string DbName, string xiwamaxtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Nub,PtypeID_,NubCount,Image as ImagesAddress,xiwamaxtime from Belrator_PtypeImage where xiwamaxtime>@xiwamaxtime ");
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString(), new SqlParameter("@xiwamaxtime", xiwamaxtime)).Tables[0];

            dt.Columns.Add("Image", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                byte[] image = dr["ImagesAddress"] as byte[];
                dr["Image"] = image == null ? "" : Convert.ToBase64String(image);
            }
            dt.Columns.Remove("ImagesAddress");
            return dt;
        }
    }
}
