// Replacement for Microsoft.International.Converters.PinYinConverter (ChineseChar), not served by any registry here; the pinyin comes from ICU4N's Han-Latin transliterator.
using ICU4N.Text;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;

namespace Microsoft.International.Converters.PinYinConverter
{
    /// <summary>
    /// 汉字: its pinyin readings, upper-case Latin without tone marks.
    /// </summary>
    public class ChineseChar
    {
        private static readonly Transliterator HanLatin = Transliterator.GetInstance("Han-Latin; Latin-ASCII; Upper");

        private readonly string[] pinyins;

        /// <summary>
        /// 汉字
        /// </summary>
        /// <param name="ch">汉字</param>
        public ChineseChar(char ch)
        {
            pinyins = new[] { ToPinyin(ch) };
        }

        /// <summary>
        /// 读音数
        /// </summary>
        public int PinyinCount { get { return pinyins.Length; } }

        /// <summary>
        /// 读音
        /// </summary>
        public ReadOnlyCollection<string> Pinyins { get { return new ReadOnlyCollection<string>(pinyins); } }

        /// <summary>
        /// 是否为转换器认识的汉字
        /// </summary>
        public static bool IsValidChar(char ch)
        {
            if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.OtherLetter)
            {
                return false;
            }
            string latin = ToPinyin(ch);
            return latin.Length > 0 && latin[0] >= 'A' && latin[0] <= 'Z';
        }

        private static string ToPinyin(char ch)
        {
            string latin;
            lock (HanLatin)
            {
                latin = HanLatin.Transliterate(ch.ToString());
            }
            return latin.Trim();
        }
    }
}
