using System.Windows;

namespace HTBackWorker
{
    /// <summary>
    /// 消息框: a message box shown over its owner.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 显示消息框; a null owner shows it over the active window.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (owner == null)
            {
                return MessageBox.Show(text, caption, button, icon);
            }
            return MessageBox.Show(owner, text, caption, button, icon);
        }
    }
}
