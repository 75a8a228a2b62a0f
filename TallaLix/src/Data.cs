/*
 * An observable base record holding an int ID and a string Name. Each setter stores the value and
 * raises PropertyChanged, and each constructor assigns only the values it takes, through those
 * setters.
 */
namespace TallaLix
{
    public class Data : NotifyPropertyChanged
    {
        public int ID { get => id; set { id = value; OnPropertyChanged("ID"); } }
        private int id;

        public string Name { get => name; set { name = value; OnPropertyChanged("Name"); } }
        private string name;

        public Data()
        {
        }

        public Data(int id)
        {
            ID = id;
        }

        public Data(string name)
        {
            Name = name;
        }

        public Data(int id, string name)
        {
            ID = id;
            Name = name;
        }
    }
}
