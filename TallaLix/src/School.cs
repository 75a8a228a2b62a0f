/*
 * Extends Data with a UUID, a main-entry flag and a post name, each raising PropertyChanged when
 * set. Every constructor except the parameterless one passes only the name to Data, so ID stays 0.
 * The copy constructor reads four values from its argument and throws if that argument is null,
 * and the three-argument form leaves PostName null.
 */
namespace TallaLix
{
    /// <summary> 门派</summary>
    public class School : Data, IUUIDProperty
    {
        /// <summary> 是否为主门派</summary>
        public bool IsMain { get => isMain; set { isMain = value; OnPropertyChanged("IsMain"); } }
        private bool isMain;

        /// <summary> UUID</summary>
        public string UUID { get => uuid; set { uuid = value; OnPropertyChanged("UUID"); } }
        private string uuid;

        /// <summary> 职位</summary>
        public string PostName { get => postName; set { postName = value; OnPropertyChanged("PostName"); } }
        private string postName;

        public School(School school) : base(school.Name)
        {
            this.UUID = school.UUID;
            this.IsMain = school.IsMain;
            this.PostName = school.PostName;
        }

        public School(
            string uuid,
            string name,
            string postName,
            bool isMain) : base(name)
        {
            this.UUID = uuid;
            this.IsMain = isMain;
            this.PostName = postName;
        }

        public School(
            string uuid,
            string name,
            bool isMain) : base(name)
        {
            this.UUID = uuid;
            this.IsMain = isMain;
        }

        public School() { }
    }
}
