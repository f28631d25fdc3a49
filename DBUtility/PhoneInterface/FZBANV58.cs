/*
 * Declares a subclass that inherits everything from FZBANV55 and adds nothing.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Cache;
using Model;
using DBUtility;
namespace DBUtility.PhoneInterface
{
    class FZBANV58:FZBANV55
    {
        /// <summary>
        /// Does nothing itself; the base class's parameterless constructor runs first.
        /// </summary>
        public FZBANV58()
        {

        }
    }
}
