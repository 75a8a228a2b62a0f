/*
 * Checks DataTool's two helpers. GetFirstPY must turn each Chinese character it knows into an
 * initial and keep any other character as it is. MsgDataToJson and JsonToMsgData must round-trip a
 * configuration message with one artifact, and truncated JSON must give null.
 */
using System.Collections.Generic;
using TallaLix;
using TallaLix.Args;
using Xunit;

namespace HT.Tests
{
    public class DataToolTests
    {
        [Fact]
        public void GetFirstPY_KeepsCharactersTheConverterDoesNotKnow()
        {
            // 王 becomes W, while the digit and the lower-case Latin letter pass through unchanged,
            // so "王2a" gives "W2a"; an empty name gives an empty result.
            Assert.Equal("W2a", DataTool.GetFirstPY("王2a"));
            Assert.Equal(string.Empty, DataTool.GetFirstPY(string.Empty));
        }

        [Fact]
        public void MsgData_SurvivesTheJsonRoundTrip()
        {
            var artifact = new Artifact(3, 7, "青锋剑", "一把剑", "剑气");
            var args = new ConfArgs { Artifacts = new System.Collections.ObjectModel.ObservableCollection<Artifact> { artifact } };
            var json = DataTool.MsgDataToJson(new MsgData(new MsgType(MsgToken.MSG_INIT_CONFDATA, DataType.InitData), args));

            var back = DataTool.JsonToMsgData(json);

            Assert.Equal(MsgToken.MSG_INIT_CONFDATA, back.MsgType.Token);
            Assert.Equal(DataType.InitData, back.MsgType.Type);
            var read = Assert.Single(back.ConfArgs.Artifacts);
            Assert.Equal(3, read.ID);
            Assert.Equal(7, read.SkillID);
            Assert.Equal("青锋剑", read.Name);
            Assert.Equal("剑气", read.SkillDesc);
        }

        [Fact]
        public void JsonToMsgData_GivesNullForMalformedJson()
        {
            // The JSON stops after an open brace, and the test expects null rather than an
            // exception.
            Assert.Null(DataTool.JsonToMsgData("{\"MsgType\": {"));
        }
    }
}
