/*
 * An observable record identified by a UUID string, with first and last name, player and hero
 * flags, a Grade and a School. Constructors that receive names build the inherited Name by joining
 * FirstName and LastName with no separator, and most of them fill SearchTxt from
 * DataTool.GetFirstPY over the same text. Setters only store and notify, so Name and SearchTxt are
 * not recomputed when FirstName or LastName are later assigned on their own.
 */
using TallaLix;

namespace TallaLix
{
    public class Unit : Data, IUUIDProperty
    {
        public string UUID { get => uuid; set { uuid = value; OnPropertyChanged("UUID"); } }
        private string uuid;

        /// <summary>是否为玩家</summary> 
        public bool IsPlayer { get => isPlayer; set { isPlayer = value; OnPropertyChanged("IsPlayer"); } }
        private bool isPlayer;

        public string FirstName { get => firstName; set { firstName = value; OnPropertyChanged("FirstName"); } }
        private string firstName;

        public string LastName { get => lastName; set { lastName = value; OnPropertyChanged("LastName"); } }
        private string lastName;

        /// <summary>搜索词组</summary>
        public string SearchTxt { get => searchTxt; set { searchTxt = value; OnPropertyChanged("SearchTxt"); } }
        private string searchTxt;

        public Grade Grade { get => grade; set { grade = value; OnPropertyChanged("Grade"); } }
        private Grade grade;

        public School School { get => school; set { school = value; OnPropertyChanged("School"); } }
        private School school;

        public bool IsHero { get => isHero; set { isHero = value; OnPropertyChanged("IsHero"); } }
        private bool isHero;

        public Unit() { }

        /// <summary>
        /// Sets only UUID and the two name parts. Neither the base name constructor nor GetFirstPY
        /// is called, so the inherited Name and SearchTxt stay null.
        /// </summary>
        public Unit(string uuid, string firstName, string lastName)
        {
            this.UUID = uuid;
            this.FirstName = firstName;
            this.LastName = lastName;
        }

        /// <summary>
        /// The base call builds Name before this body runs: firstName "A" and lastName "B" give
        /// Name "AB", and a null part joins as empty text.
        /// </summary>
        public Unit(
            string uuid,
            bool isPlayer,
            string firstName,
            string lastName,
            Grade grade,
            School school,
            bool isHero) : base(firstName + lastName)
        {
            this.UUID = uuid;
            this.IsPlayer = isPlayer;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Grade = grade;
            this.School = school;
            this.IsHero = isHero;
            // 添加首字母搜索词组
            this.SearchTxt = DataTool.GetFirstPY(this.FirstName + this.LastName);
        }

        public Unit(
           string uuid,
           string firstName,
           string lastName,
           Grade grade) : base(firstName + lastName)
        {
            this.UUID = uuid;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Grade = grade;
            // 添加首字母搜索词组
            this.SearchTxt = DataTool.GetFirstPY(this.FirstName + this.LastName);
        }

        /// <summary>
        /// Reads every value from another Unit, so a null argument throws while the base call
        /// builds Name. School is a class, so assigning it makes both units share one School
        /// object, and SearchTxt is recomputed from the names rather than copied.
        /// </summary>
        public Unit(Unit unit) : base(unit.FirstName + unit.LastName)
        {
            this.UUID = unit.UUID;
            this.IsPlayer = unit.IsPlayer;
            this.FirstName = unit.FirstName;
            this.LastName = unit.LastName;
            this.Grade = unit.Grade;
            this.School = unit.School;
            this.IsHero = unit.IsHero;
            // 添加首字母搜索词组
            this.SearchTxt = DataTool.GetFirstPY(this.FirstName + this.LastName);
        }
    }
}
