/*
 * Switches between the unit list and the school-unit list by tab index, and handles
 * selected-root-unit messages by renaming, selecting and scrolling to the matching unit. The tab
 * control comes in through the public ShowListBox call, which must run before such a message
 * arrives.
 */
using GalaSoft.MvvmLight.Messaging;
using HTBackWorker;
using HTBackWorker.Args;
using TallaLix;
using System.Windows.Controls;
using System.Windows.Threading;

namespace HT
{
    public partial class ListBoxView : UserControl
    {
        private TabControl _tabControl = null;

        public ListBoxView()
        {
            InitializeComponent();
            Messenger.Default.Register<SelectedRootUnitArgs>(this, MessengerToken.BackWorker_SelectedRootUnit, SelectedRootUnit);
        }

        private void SelectedRootUnit(SelectedRootUnitArgs data)
        {
            if (this.lBoxUnit.ItemsSource != null)
            {
                int index = 0;
                // Queued on the UI thread at background priority, because the message may be sent
                // from another thread.
                this.Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Action(() =>
                {
                    // Tab 5 is the one that shows the school list, so selecting a root unit moves
                    // the tabs to 0.
                    _tabControl.SelectedIndex = _tabControl.SelectedIndex == 5 ? 0 : _tabControl.SelectedIndex;
                    Unit u = null;
                    foreach (Unit i in this.lBoxUnit.ItemsSource)
                    {
                        if (i.UUID == data.UUID)
                        {
                            i.Name = data.Name;
                            // Clearing first makes the later assignment a real change even when
                            // this unit was already selected.
                            this.lBoxUnit.SelectedIndex = -1;
                            this.lBoxUnit.SelectedItem = null;
                            u = i;
                            break;
                        }

                        index++;
                    }
                    // index counts the units passed before the match, so a match on the third item
                    // selects index 2.
                    this.lBoxUnit.SelectedIndex = index;
                    this.lBoxUnit.ScrollIntoView(u);
                }));

            }
        }

        public void ShowListBox(int index, TabControl tabControl)
        {
            _tabControl = tabControl;
            ShowListBox(index);
        }

        private void ShowListBox(int index)
        {
            if (index == 5)
            {
                this.lBoxSchoolUnit.Visibility = System.Windows.Visibility.Visible;
                this.lBoxUnit.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.lBoxSchoolUnit.Visibility = System.Windows.Visibility.Collapsed;
                this.lBoxUnit.Visibility = System.Windows.Visibility.Visible;
            }
        }
    }
}
