using TallaLix;

namespace HTBackWorker.Args
{
    /// <summary>
    /// 装备参数: the prop and the slot it goes to or comes from.
    /// </summary>
    public class EquipArgs
    {
        /// <summary>
        /// 道具
        /// </summary>
        public Prop Prop { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public int Index { get; set; }
    }
}
