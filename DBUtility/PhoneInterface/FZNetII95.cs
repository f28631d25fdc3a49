/*
 * Internal subclass with no members of its own, so all its behavior comes from FZNetII93.
 */
using System.Data.SqlClient;
using Model;
using System.Web;

namespace DBUtility.PhoneInterface
{
    class FZNetII95 : FZNetII93
    {
        public FZNetII95(){
            
        }
    }
}
