/*
 * Options carrier with no logic: every bool defaults to true except IsRelation, which defaults to
 * false, and X and Y default to 3 and 1.
 */
namespace TallaLix
{
    public class TransferData
    {
        public bool IsEquipMartial { get; set; } = true;

        public bool IsStudyMartial { get; set; } = true;

        public bool IsEquipEquips { get; set; } = true;

        public bool IsEquipProps { get; set; } = true;

        public bool IsHeart { get; set; } = true;

        public bool IsProp { get; set; } = true;

        public bool IsLuck { get; set; } = true;

        public bool IsAI { get; set; } = true;

        public bool IsTroubleData { get; set; } = true;

        public int X { get; set; } = 3;

        public int Y { get; set; } = 1;

        public bool IsRelation { get; set; }
    }
}
