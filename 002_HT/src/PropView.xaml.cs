using HTBackWorker.VMLocator;
using System.Windows;
using System.Windows.Controls;

namespace HT
{
    public partial class PropView : UserControl
    {
        PropVMLocator _VM = new PropVMLocator();

        public PropView()
        {
            InitializeComponent();
            this.DataContext = _VM.PropVM;
        }

        /// <summary>
        /// Puts keyboard focus in the template's text box as soon as it loads.
        /// </summary>
        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Focus();
        }
    }
}
