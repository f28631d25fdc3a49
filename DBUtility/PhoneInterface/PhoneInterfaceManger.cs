/*
 * Keeps one shared instance per version name of classes in the DBUtility.PhoneInterface namespace.
 * Instances are created by reflection from the executing assembly and cast to BasePhoneInterface.
 * Every lookup runs under the objs lock, so the first call for a name creates and stores the
 * object and later calls return the stored one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    public class PhoneInterfaceManger
    {
        private static object objs = new object();
        /// <summary>
        /// Keyed by the version string passed by callers; values are stored as object and cast back
        /// on read.
        /// </summary>
        public static Dictionary<String, Object> operClassesDict = new Dictionary<string, object>();

        //动态创建类  
        public static BasePhoneInterface getPhoneInterfaceVersion(string Version)
        {
            lock (objs)
            {
            BasePhoneInterface operClass;
            //如果类已经存在，直接返回  
            if (!operClassesDict.Keys.Contains(Version))
            {
                // When no such type exists, or it is not a BasePhoneInterface, the result is null
                // and that null is cached, so later calls for this Version also return null.
                operClass = Assembly.GetExecutingAssembly().CreateInstance("DBUtility.PhoneInterface." + Version + "") as BasePhoneInterface;
                // Re-entering the lock already held by this thread succeeds, because Monitor locks
                // are reentrant.
                lock (objs)
                {
                    if (!operClassesDict.Keys.Contains(Version))
                    {
                        operClassesDict.Add(Version, operClass);
                    }
                }

                return operClass;
            }
            else
            {
                Object testInstance = null;
                operClassesDict.TryGetValue(Version, out testInstance);
                return testInstance as BasePhoneInterface;
            }
            }

        }
    }
}
