using System.Windows;
using DBUtility.DBManager;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
    {
        /// <summary>
        /// Adds no members, so every lookup comes from SyraNixV94.
        /// </summary>
        public class SYLSV90 : SyraNixV94
            {
            }

    }
