using DBUtility.DBManager;

namespace DBUtility
{
    public enum EffentNextType
    {
        /// <summary>
        /// 不影响下一步的操作
        /// </summary>
        None,                                      
        /// <summary>
        /// 必须是执行SQL无异常并且有记录返回时，下一个才会执行
        /// </summary>
        WhenHaveContine,
        /// <summary>
        ///  必须是执行SQL无异常并且不返回记录时，下一个才可以执行
        /// </summary>
        WhenNoHaveContine,
        /// <summary>
        /// 当ExcuteEffectRows的SQL无异常并且所影响的行数大于0，下一个对象才可以执行
        /// </summary>
        ExcuteEffectRows,
        /// <summary>
        /// 只有当ExcuteEffectRows时，才可以触发事件，否则报出异常
        /// </summary>
        SolicitationEvent,
    }


}
