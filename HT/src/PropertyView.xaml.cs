/*
 * Binds the property view model and filters the luck combo box while the user types in it.
 */
using HTBackWorker.VMLocator;
using TallaLix;
using System.Windows.Controls;

namespace HT
{
    public partial class PropertyView : UserControl
    {
        PropertyVMLocator _VM = new PropertyVMLocator();

        public PropertyView()
        {
            InitializeComponent();
            this.DataContext = _VM.PropertyVM;
        }

        private void ComboBox_SearchTextChanged(object sender, Panuon.UI.Silver.Core.SearchTextChangedEventArgs e)
        {
            var result = (sender as ComboBox).ItemsSource as System.Collections.ObjectModel.ObservableCollection<Luck>;
            if (result != null)
            {
                foreach (var i in result)
                {
                    // An item stays visible if the text is in its ID or name, or if the
                    // upper-cased text is in SearchTxt, so lower-case input still matches
                    // SearchTxt.
                    i.IsVisibility = i.ID.ToString().Contains(e.Text) || i.Name.Contains(e.Text) || i.SearchTxt.Contains(e.Text.ToUpper());
                }
            }
        }
    }
}
