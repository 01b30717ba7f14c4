/*
 * Exposes one shared log4net logger named after LogHelper.
 */
using log4net;

namespace GlobalParams
{
    /// <summary>
    /// 日志
    /// </summary>
    public class LogHelper
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(LogHelper));
    }
}
