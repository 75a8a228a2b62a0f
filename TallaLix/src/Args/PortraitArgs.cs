/*
 * Carries one UnitData inside MsgData.PortraitArgs; the empty constructor leaves it null.
 */
namespace TallaLix.Args
{
    /// <summary>
    /// 立绘参数实体
    /// </summary>
    public class PortraitArgs
    {
        public UnitData UnitData { get; set; }
        public PortraitArgs() { }
        public PortraitArgs(UnitData unitData) {
            UnitData = unitData;
        }
    }
}
