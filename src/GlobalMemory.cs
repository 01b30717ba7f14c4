using System;

namespace GlobalParams
{
    /// <summary>
    /// 应用程序的全局值，调用方可在启动时设置
    /// </summary>
    public class GlobalMemory
    {
        /// <summary>
        /// 应用程序版本
        /// </summary>
        public static string Version = typeof(GlobalMemory).Assembly.GetName().Version.ToString();

        /// <summary>
        /// 应用程序启动目录
        /// </summary>
        public static string AppStartPath = AppDomain.CurrentDomain.BaseDirectory;
    }
}
