/*
 * Internal subclass with no members of its own; its behavior is FZNetII93's, as it stands.
 */
using System.Data.SqlClient;
using Model;
using System.Web;

namespace DBUtility.PhoneInterface
{
    class FZNetII96 : FZNetII93
    {
        public FZNetII96(){
            
        }
    }
}
