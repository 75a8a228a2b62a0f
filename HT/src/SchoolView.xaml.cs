/*
 * Binds the school view model and, on a selected-school-unit message carrying a UUID, selects and
 * scrolls to the matching row of the role grid.
 */
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker;
using HTBackWorker.VMLocator;
using TallaLix;
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace HT
{
    public partial class SchoolView : UserControl
    {
        SchoolVMLocator _VM = new SchoolVMLocator();

        public SchoolView()
        {
            InitializeComponent();

            this.DataContext = _VM.SchoolVM;

            Messenger.Default.Register<string>(this, MessengerToken.BackWorker_SelectedSchoolUnit, SelectedSchoolUnit);
        }

        private void SelectedSchoolUnit(string unitID)
        {
            if (this.dgRole.ItemsSource != null)
            {
                // Runs on the UI thread at background priority, after pending work, because the
                // message may arrive from another thread.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                {
                    int index = 0;
                    Unit r = null;
                    foreach (Unit i in this.dgRole.ItemsSource)
                    {
                        if (i.UUID == unitID)
                        {
                            // Clearing first makes the later index assignment a real change even
                            // for the row already selected.
                            this.dgRole.SelectedIndex = -1;
                            this.dgRole.SelectedItem = null;
                            r = i;
                            break;
                        }

                        index++;
                    }
                    // With no matching UUID r stays null and the selection is left as it is.
                    if (r != null)
                    {
                        // index counts the rows before the match, so a match on the fourth row
                        // gives index 3.
                        this.dgRole.SelectedIndex = index;
                        this.dgRole.ScrollIntoView(r);
                    }
                }));
            }
        }
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
         
        }

    }
}
