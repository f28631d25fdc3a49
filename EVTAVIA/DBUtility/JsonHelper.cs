using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace EVTAVIA.DBUtility
{
    /// <summary>
    /// DataTable 转 JSON（控制器的 DataToJson 字段）
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 行数组：[{"列名":值,...},...]
        /// </summary>
        public string ToJson(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>
        /// 分页表格（bootstrap-table 服务端分页）：{"total":总数,"rows":[...]}
        /// </summary>
        public string ToJson(DataTable dt, int total)
        {
            Dictionary<string, object> page = new Dictionary<string, object>();
            page.Add("total", total);
            page.Add("rows", dt);
            return JsonConvert.SerializeObject(page);
        }

        /// <summary>
        /// 相册（layer.photos）：{"title":"","id":0,"start":0,"data":[{"src","thumb","alt","pid"},...]}，
        /// 表的列即 src、thumb、alt、pid
        /// </summary>
        public string DataTableToPicJson(DataTable dt)
        {
            Dictionary<string, object> album = new Dictionary<string, object>();
            album.Add("title", "");
            album.Add("id", 0);
            album.Add("start", 0);
            album.Add("data", dt);
            return JsonConvert.SerializeObject(album);
        }

        /// <summary>
        /// 一个树节点：{"name":根名称,"children":[{"id":第一列,"name":第二列},...]}
        /// （如 Sort、SortName）
        /// </summary>
        public string DataTableToTreeNode(DataTable dt, string rootName)
        {
            List<Dictionary<string, object>> children = new List<Dictionary<string, object>>();
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> child = new Dictionary<string, object>();
                child.Add("id", row[0]);
                child.Add("name", row[1]);
                children.Add(child);
            }
            Dictionary<string, object> node = new Dictionary<string, object>();
            node.Add("name", rootName);
            node.Add("children", children);
            return JsonConvert.SerializeObject(node);
        }
    }
}
