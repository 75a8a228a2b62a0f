using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using HTBackWorker;
using System.Windows;
using System.Windows.Controls;

namespace HT
{
    /// <summary>
    /// The main window: the unit and sect lists beside the editing tabs, over one MainViewModel.
    /// </summary>
    public partial class MainWindow : Window
    {
        private MainViewModel _VM;

        public MainWindow()
        {
            // Registered before the views make their view models, so every dialog has this window
            // as its owner and errors are shown.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register(() => new DialogService(this));

            InitializeComponent();

            this.Title = "昊天 " + Config.Version;
            _VM = new MainViewModel();
            this.DataContext = _VM;
        }

        /// <summary>
        /// Loads the game's data once the window is shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            listBoxView.ShowListBox(tabControl.SelectedIndex, tabControl);
            _VM.LoadingCommand.Execute(null);
        }

        /// <summary>
        /// Tells ListBoxView which tab shows: the sect tab shows the sect list.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes of the lists inside the tabs bubble up here too.
            if (e.OriginalSource == tabControl)
            {
                listBoxView.ShowListBox(tabControl.SelectedIndex, tabControl);
            }
        }
    }
}
