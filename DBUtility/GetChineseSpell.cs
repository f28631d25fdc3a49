using System.Text;

namespace DBUtility
{
    /// <summary>
    /// 取汉字拼音首字母（NamePy 等拼音码列用），例如 "中国银行" -> "ZGYX"。
    /// 一级汉字在 GB2312 中按拼音排序，所以由其 GB2312 编码落在哪个声母区段即可得首字母。
    /// 其他字符（字母、数字、符号、不在一级字库的汉字）原样保留。
    /// </summary>
    public static class GetChineseSpell
    {
        // 每个首字母区段在 GB2312 中的起始编码（高字节*256+低字节），最后一项是一级汉字的结束（不含）。
        private static readonly int[] AreaStart = {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7,
            0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6,
            0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        private static readonly Encoding Gb2312 = Encoding.GetEncoding(936);

        /// <summary>
        /// 返回字符串中每个汉字的拼音首字母（大写）
        /// </summary>
        public static string Convert(string chineseStr)
        {
            if (string.IsNullOrEmpty(chineseStr))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in chineseStr)
            {
                sb.Append(FirstLetter(c));
            }
            return sb.ToString();
        }

        private static char FirstLetter(char c)
        {
            if (c < 0x80)
            {
                return c;
            }
            byte[] bytes = Gb2312.GetBytes(c.ToString());
            if (bytes.Length != 2)
            {
                return c;
            }
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < Letters.Length; i++)
            {
                if (code >= AreaStart[i] && code < AreaStart[i + 1])
                {
                    return Letters[i];
                }
            }
            return c;
        }
    }
}
