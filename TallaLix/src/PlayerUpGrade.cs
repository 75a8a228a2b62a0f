/*
 * Links a unit identifier to a lucky-stone ID; its auto-properties call no OnPropertyChanged.
 */
namespace TallaLix
{
    public class PlayerUpGrade : Data
    {
        /// <summary>
        /// UnitID
        /// </summary>
        public string UnitID { get; set; }

        /// <summary>
        /// 幸運石ID
        /// </summary>
        public int LuckID { get; set; }

        /// <summary>
        /// Only the id goes to the base; Name is not set here.
        /// </summary>
        public PlayerUpGrade(string unitID, int id, int luckID) : base(id)
        {
            this.UnitID = unitID;
            this.LuckID = luckID;
        }

        public PlayerUpGrade() { }
    }
}
