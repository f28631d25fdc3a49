using System.Windows;
using DBUtility.DBManager;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
    {
        /// <summary>
        /// Adds no members, so every lookup behaves as in PELTEZA.
        /// </summary>
        public class CALVATIA80 : PELTEZA
            {
               
            }
    }
