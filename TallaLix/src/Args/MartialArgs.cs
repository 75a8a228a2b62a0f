/*
 * Packs the inputs of martial-arts messages sent in MsgData.MartialArgs. Every constructor except
 * the empty one takes a unit ID and sets only its own subset of fields. The rest stay null, or 0
 * for MartialType, so the receiver must read only the fields its message type fills.
 */
using System.Collections.Generic;

namespace TallaLix.Args
{
    /// <summary>
    /// 武学参数实体
    /// </summary>
    public class MartialArgs
    {
        public string UnitID { get; set; }
        public string MartialID { get; set; }
        public int MartialType { get; set; }
        public MartialData SourceData { get; set; }
        public MartialData MartialData { get; set; }
        public string Left { get; set; }
        public string Right { get; set; }
        public string Space { get; set; }
        public string R { get; set; }
        public List<string> Ability { get; set; }
        public Dictionary<string,string> Values{ get; set; }

        public MartialArgs() { }


        public MartialArgs(string unitID)
        {
            UnitID = unitID;
        }
        /// <summary>
        /// Stores the caller's dictionary itself, not a copy, so later changes made by the caller
        /// show through.
        /// </summary>
        public MartialArgs(string unitID, Dictionary<string, string> values)
        {
            UnitID = unitID;
            Values = values;
        }
        public MartialArgs(string unitID, string martialID)
        {
            UnitID = unitID;
            MartialID = martialID;
        }
        public MartialArgs(string unitID, string martialID, int martialType)
        {
            UnitID = unitID;
            MartialID = martialID;
            MartialType = martialType;
        }
        public MartialArgs(string unitID, MartialData martialData)
        {
            UnitID = unitID;
            MartialData = martialData;
        }
        /// <summary>
        /// SourceData and MartialData are both set here, so one message can carry two MartialData
        /// values side by side.
        /// </summary>
        public MartialArgs(string unitID,MartialData sourceData,MartialData martialData)
        {
            UnitID = unitID;
            SourceData = sourceData;
            MartialData = martialData;
        }
        /// <summary>
        /// Left, Right, Space and R are kept exactly as passed; nothing here checks or parses them.
        /// </summary>
        public MartialArgs(string unitID, string left,string right, string space, string r, List<string> ability)
        {
            UnitID = unitID;
            Left = left;
            Right = right;
            Space = space;
            R = r;
            Ability = ability;
        }
    }
}
