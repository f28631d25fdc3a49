/*
 * Internal subclass of FZNetII96, so it inherits FZNetII93's behavior through that class and adds
 * nothing.
 */
using System.Data.SqlClient;
using Model;
using System.Web;

namespace DBUtility.PhoneInterface
{
    class FZNetII97 : FZNetII96
    {
        public FZNetII97(){

        }
    }
}
