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
    /// Inherits FZNetII96, so changes there or in FZNetII93 reach this version.
    /// </summary>
    class FZNetII97 : FZNetII96
    {
        public FZNetII97(){

        }
    }
}
