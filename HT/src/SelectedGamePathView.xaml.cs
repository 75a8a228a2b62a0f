/*
 * The buttons here open a save-backup folder, show the operation dialog and run the unit transfer
 * dialog. Transfer needs the main view model in the DataContext with a non-empty unit list and a
 * confirmed warning, and afterwards clears the cache lists and the selected cache data.
 */
using HTBackWorker;
using TallaLix;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace HT
{
    public partial class SelectedGamePathView : UserControl
    {
        public SelectedGamePathView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The folder path is built from the current user name; if starting it fails, the
                // message box shows the path so it can be opened by hand.
                Process.Start($"C:\\Users\\{Environment.UserName}\\AppData\\LocalLow\\guigugame\\guigubahuang\\Steam\\CacheData备份的存档");
            }
            catch
            {
                MessageBoxEx.Show(Window.GetWindow(this), "未找到游戏备份目录，你可以手动打开。\nC:\\Users\\UserName\\AppData\\LocalLow\\guigugame\\guigubahuang\\Steam\\CacheData备份的存档", "昊天", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void Operation_Click(object sender, RoutedEventArgs e)
        {
            var window = new OperationWindow();
            window.Owner = Window.GetWindow(this);
            window.ShowDialog();
        }

        private void TransferUnit_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = this.DataContext as HTBackWorker.MainViewModel;
            if (viewModel != null && viewModel.UnitList != null && viewModel.UnitList.Count > 0)
            {
                // The warning asks the user to back up the current save first, because unknown mod
                // data on a transferred unit can damage it; only OK continues.
                if (MessageBoxEx.Show(Window.GetWindow(this), "受Mod数据影响，如果被转移的角色存在未知的Mod数据，可能会损坏你当前的存档，所以转移之前一定要备份当前存档，如果你已备份，点击确定。", "昊天", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    var window = new TransferUnitWindow(viewModel);
                    window.Owner = Window.GetWindow(this);
                    window.ShowDialog();
                    // ShowDialog blocks, so this cleanup runs after the transfer window closes and
                    // the next transfer starts with no cached units.
                    if (viewModel.SelectedCacheUnitList != null)
                    {
                        viewModel.SelectedCacheUnitList.Clear();
                    }
                    if (viewModel.AllCacheUnit != null)
                    {
                        viewModel.AllCacheUnit.Clear();
                    }
                    if (viewModel.CacheUnitList != null)
                    {
                        viewModel.CacheUnitList.Clear();
                    }
                    viewModel.SelectedCacheData = null;
                }
            }
        }
    }
}
