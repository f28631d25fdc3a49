using System.Data.SqlClient;
using Aspose.Cells;
using Model;
using Model.PAD;
using Model.YW;
using Model.ZD;
using Model.XTGL;
using Model.DataEntity;
using System.Web;
using Model.WLPZ;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds no members, so this version behaves exactly like FZNetII93.
    /// </summary>
    class FZNetII95 : FZNetII93
    {
        public FZNetII95(){
            
        }
    }
}
