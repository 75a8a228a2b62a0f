/*
 * Creates the relation view-model locator and uses its view model as the control's data context.
 */
using HTBackWorker.VMLocator;
using System.Windows.Controls;

namespace HT
{
    public partial class RelationView : UserControl
    {
        RelationVMLocator _VM = new RelationVMLocator();

        public RelationView()
        {
            InitializeComponent();
            this.DataContext = _VM.RelationVM;
        }

    }
}
