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
    /// Adds no members; any change to FZNetII93 also alters this version.
    /// </summary>
    class FZNetII96 : FZNetII93
    {
        public FZNetII96(){
            
        }
    }
}
