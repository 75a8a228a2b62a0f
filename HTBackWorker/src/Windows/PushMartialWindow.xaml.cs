/*
 * Modal dialog for martial-art key bindings whose only result is the public IsCancel flag. The
 * flag stays true unless the confirm button closes the window, and callers read it after
 * ShowDialog returns.
 */
namespace HTBackWorker.Windows
{
    using Panuon.UI.Silver;
    using System.Windows;

    /// <summary>
    /// PushMartialWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PushMartialWindow : WindowX
    {
        public bool IsCancel = true;
        
        public PushMartialWindow(MartialViewModel vm)
        {
            InitializeComponent();

            this.DataContext = vm;
        }

        /// <summary>
        /// 点击按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.IsCancel = false;

            this.Close();
        }
    }
}
