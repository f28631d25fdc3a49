using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    public class WEBEditionNameManger
    {
        private static object objs = new object();
        public static Dictionary<String, Object> operClassesDict = new Dictionary<string, object>();

        //动态创建类（与手机端 PhoneInterfaceManger 相同：版本名即 DBUtility.WEBEditionName 下的类名）
        public static BaseWEBEditionName getPhoneInterfaceVersion(string Version)
        {
            lock (objs)
            {
            BaseWEBEditionName operClass;
            //如果类已经存在，直接返回  
            if (!operClassesDict.Keys.Contains(Version))
            {
                operClass = Assembly.GetExecutingAssembly().CreateInstance("DBUtility.WEBEditionName." + Version + "") as BaseWEBEditionName;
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
                return testInstance as BaseWEBEditionName;
            }
            }

        }
    }
}
