using System.Collections.ObjectModel;

namespace TallaLix.Args
{
    /// <summary>
    /// Relation payload: a source unit, optionally one relation to convert, the related units, and
    /// whether the change applies in both directions.
    /// </summary>
    public class RelationArgs
    {
        /// <summary>
        /// 传入的UnitID
        /// </summary>
        public string SourceUnitID { get; set; }
        /// <summary>
        /// 需要转换的那一条数据
        /// </summary>
        public Relation SourceRelation { get; set; }
        /// <summary>
        /// 被修改的人物
        /// </summary>
        public ObservableCollection<Relation> SelectedItems { get; set; }
        /// <summary>
        /// 默认情况下的双向关联
        /// </summary>
        public bool IsTwoWay { get; set; }
        /// <summary>
        /// 关系参数实体类
        /// </summary>
        public RelationArgs() { }
        /// <summary>
        /// 关系参数实体类
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="selectedItems">选择的相关人物</param>
        /// <param name="isTwoWay">双向关联</param>
        public RelationArgs(string unitID, ObservableCollection<Relation> selectedItems, bool isTwoWay)
        {
            // SourceRelation stays null in this form.
            SourceUnitID= unitID;
            SelectedItems= selectedItems;
            IsTwoWay = isTwoWay;
        }
        /// <summary>
        /// 关系参数实体类
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="sourceRelation">需要转换的那一条数据</param>
        /// <param name="selectedItems">选择的相关人物</param>
        /// <param name="isTwoWay">双向关联</param>
        public RelationArgs(string unitID,Relation sourceRelation, ObservableCollection<Relation> selectedItems, bool isTwoWay)
        {
            // Fills every property.
            SourceUnitID = unitID;
            SelectedItems = selectedItems;
            IsTwoWay = isTwoWay;
            SourceRelation = sourceRelation;
        }
        /// <summary>
        /// 关系参数实体类
        /// </summary>
        /// <param name="unitID">人物ID</param>
        /// <param name="sourceRelation">需要转换的那一条数据</param>
        /// <param name="isTwoWay">双向关联</param>
        public RelationArgs(string unitID, Relation sourceRelation, bool isTwoWay)
        {
            // SelectedItems stays null in this form.
            SourceUnitID = unitID;
            SourceRelation = sourceRelation;
            IsTwoWay = isTwoWay;
        }
        /// <summary>
        /// 关系参数实体类
        /// </summary>
        /// <param name="unitID">人物ID</param>
        public RelationArgs(string unitID)
        {
            // IsTwoWay stays false, and both relation fields stay null.
            SourceUnitID= unitID;
        }
    }
}
