/*
 * Converts MsgData and VersionData to and from JSON with Newtonsoft, and builds pinyin initials
 * for Chinese text. The JSON methods swallow every exception, returning null when reading fails
 * and an empty string when writing fails, so callers must check for those values. GetFirstPY walks
 * a string one character at a time, asks GetCharPinYin for each character's possible initials, and
 * expands them into every combination, joined by commas.
 */
using Microsoft.International.Converters.PinYinConverter;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TallaLix
{
    public class DataTool
    {
        /// <summary>
        /// Json字符串转MsgData对象
        /// </summary>
        /// <param name="json">JSON字符串</param>
        /// <returns></returns>
        public static MsgData JsonToMsgData(string json)
        {
            try
            {
                // A null json makes DeserializeObject throw, and the catch below turns that into
                // null, the same result as malformed text.
                return JsonConvert.DeserializeObject<MsgData>(json);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// MsgData对象转Json字符串
        /// </summary>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public static string MsgDataToJson(MsgData data)
        {
            try
            {
                return JsonConvert.SerializeObject(data);
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Json字符串转VersionData对象
        /// </summary>
        /// <param name="json">JSON字符串</param>
        /// <returns></returns>
        public static VersionData JsonToVerData(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<VersionData>(json);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// VersionData对象转Json字符串
        /// </summary>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public static string VerDataToJson(VersionData data)
        {
            try
            {
                return JsonConvert.SerializeObject(data);
            }
            catch
            {
                return string.Empty;
            }
        }
        
        /// <summary>
        /// 获取拼音
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static StringBuilder GetCharPinYin(char value)
        {
            if (string.IsNullOrEmpty(value.ToString()))
            {
                return new StringBuilder();
            }
            // Collects the distinct initial letters of the character's readings: a character with
            // two pronunciations that start with different letters gives two letters.
            StringBuilder result = new StringBuilder();
            try
            {
                if (ChineseChar.IsValidChar(value))
                {
                    ChineseChar tempSource = new ChineseChar(value);
                    for (int i = 0; i < tempSource.PinyinCount; i++)
                    {
                        // A letter is appended only if it is not already present, so readings that
                        // share a first letter add it once.
                        if (result.ToString().IndexOf(tempSource.Pinyins[i].Substring(0, 1)) < 0)
                        {
                            result.Append(tempSource.Pinyins[i].Substring(0, 1));
                        }
                    }
                }
                // Characters the converter does not know, such as ASCII letters or digits, fall
                // back to themselves, so 'a' yields "a".
                if (result.Length <= 0)
                {
                    result.Append(value);
                }
                return result;
            }
            catch
            {
                return new StringBuilder();
            }
        }
        /// <summary>
        /// 获取拼音助记码(第一个拼音的首字母)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetFirstPY(string value)
        {
            // value must not be null, because value.Length is read without a check; an empty
            // string skips the loop and comes back empty.
            int i, j, k, l;
            StringBuilder separator = new StringBuilder(",");
            StringBuilder str = new StringBuilder();
            StringBuilder result = new StringBuilder();
            for (i = 0; i < value.Length; i++)
            {
                str = GetCharPinYin(value[i]);
                if (str.Length > 0)
                {
                    // Once combinations exist, each one is extended by each initial of the current
                    // character, so the count multiplies. For example, "A" followed by a character
                    // with initials "BC" becomes "AB,AC", and a next character with "D" turns that
                    // into "ABD,ACD".
                    if (result.Length > 0)
                    {
                        Regex objRegex = new Regex(separator.ToString());
                        string[] tempArraySource = objRegex.Split(result.ToString());
                        result.Clear();
                        for (k = 0; k < tempArraySource.Length; k++)
                        {
                            for (j = 0; j < str.Length; j++)
                            {
                                string result1 = str[j].ToString();
                                result.Append(tempArraySource[k] + result1 + separator.ToString());
                            }
                        }
                        // Each appended combination ends with a comma, so the last character is
                        // cut off here to leave a list with no trailing separator.
                        if (result.Length > 0)
                        {
                            StringBuilder tempResult = new StringBuilder();
                            tempResult.Append(result.ToString());
                            result.Clear();
                            result.Append(tempResult.ToString().Substring(0, tempResult.Length - 1));
                        }
                    }
                    else
                    {
                        // The first character that yields initials seeds the list with its letters
                        // separated by commas, so "BC" becomes "B,C".
                        for (l = 0; l < str.Length - 1; l++)
                        {
                            result.Append(str[l].ToString() + ",");
                        }
                        result.Append(str[str.Length - 1]);
                    }
                }
            }
            // Reached with an empty result only when no character yielded anything, so the input
            // itself is returned.
            if (result.Length <= 0)
            {
                result.Append(value);
            }
            return result.ToString();
        }
    }
}
