using System.Windows;

namespace HTBackWorker
{
    /// <summary>
    /// 消息提示服务: the main window is the owner every dialog is shown over. The program registers
    /// one instance in SimpleIoc, and ViewModel.DialogService resolves it.
    /// </summary>
    public class DialogService
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        public Window _window;

        public DialogService(Window window)
        {
            _window = window;
        }

        /// <summary>
        /// 显示错误
        /// </summary>
        public void ShowError(string message)
        {
            MessageBoxEx.Show(_window, message, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        public void ShowInfo(string message)
        {
            MessageBoxEx.Show(_window, message, "提示", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
