// Replacement for Panuon.UI.Silver's ComboBoxHelper, not served by any registry here: the SearchTextChanged attached event alone.
using Panuon.UI.Silver.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Panuon.UI.Silver
{
    /// <summary>
    /// ComboBox的附加事件: an editable ComboBox raises SearchTextChanged with its text whenever the typed text changes.
    /// </summary>
    public static class ComboBoxHelper
    {
        /// <summary>
        /// 搜索文本改变事件
        /// </summary>
        public static readonly RoutedEvent SearchTextChangedEvent;

        static ComboBoxHelper()
        {
            // XAML attaches handlers straight to the routed event, so every ComboBox's text box is watched here.
            SearchTextChangedEvent = EventManager.RegisterRoutedEvent(
                "SearchTextChanged", RoutingStrategy.Bubble, typeof(SearchTextChangedEventHandler), typeof(ComboBoxHelper));
            EventManager.RegisterClassHandler(typeof(ComboBox), TextBoxBase.TextChangedEvent, new TextChangedEventHandler(OnTextChanged));
        }

        public static void AddSearchTextChangedHandler(DependencyObject d, SearchTextChangedEventHandler handler)
        {
            (d as UIElement)?.AddHandler(SearchTextChangedEvent, handler);
        }

        public static void RemoveSearchTextChangedHandler(DependencyObject d, SearchTextChangedEventHandler handler)
        {
            (d as UIElement)?.RemoveHandler(SearchTextChangedEvent, handler);
        }

        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Only typed text counts: a text box without keyboard focus changes because an item was
            // selected.
            var textBox = e.OriginalSource as TextBox;
            if (textBox != null && textBox.IsKeyboardFocused)
            {
                ((ComboBox)sender).RaiseEvent(new SearchTextChangedEventArgs(SearchTextChangedEvent, sender, textBox.Text));
            }
        }
    }
}
