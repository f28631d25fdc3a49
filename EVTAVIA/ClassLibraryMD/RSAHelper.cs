// Stand-in for RSAHelper of the maker's own library ClassLibraryMD: the decryption of the registration server's
// activation answer (the part after "ZCMD:"). The vendor's key is not in the code, and this stand-in holds none and
// reads none from settings, so decrypting always fails: the callers (Register.jihuosavedata,
// DealerEdition.jihuosavedata) answer their own refusal from their catch, and nothing is activated.
using System;

namespace ClassLibraryMD
{
    public static class RSAHelper
    {
        public static string DecryptString(string source)
        {
            throw new NotSupportedException("RSAHelper is a stand-in without the vendor's key: activation answers can't be decrypted");
        }
    }
}
