// Stand-in for the code's hidden string table: it decodes nothing and holds no plain text.
namespace GlobalResource
{
    /// <summary>
    /// 隐藏字符串表的替身：每个编号都返回空字符串
    /// </summary>
    internal class ResourceStrings
    {
        internal static string RqIiY5qG4(int id)
        {
            return string.Empty;
        }
    }
}
