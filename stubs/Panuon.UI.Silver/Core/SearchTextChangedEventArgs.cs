// Replacement for Panuon.UI.Silver.Core's SearchTextChangedEventArgs, not served by any registry here.
using System.Windows;

namespace Panuon.UI.Silver.Core
{
    public delegate void SearchTextChangedEventHandler(object sender, SearchTextChangedEventArgs e);

    /// <summary>
    /// 搜索文本改变事件参数
    /// </summary>
    public class SearchTextChangedEventArgs : RoutedEventArgs
    {
        public SearchTextChangedEventArgs(RoutedEvent routedEvent, object source, string text) : base(routedEvent, source)
        {
            Text = text;
        }

        /// <summary>
        /// 输入的文本
        /// </summary>
        public string Text { get; private set; }
    }
}
