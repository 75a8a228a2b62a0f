using System;
using System.Collections.Concurrent;
using System.IO;
using GameModStandIn;
using HTBackWorker.SharedMemory;
using TallaLix;
using TallaLix.Args;
using Xunit;

namespace HT.Tests
{
    /// <summary>
    /// ClientMemory against the game mod's stand-in, both in this process, on a temporary folder.
    /// </summary>
    public class ClientMemoryTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "HT.Tests." + Guid.NewGuid().ToString("N"));
        private readonly BlockingCollection<object> received = new BlockingCollection<object>();
        private GameMod mod;

        public ClientMemoryTests()
        {
            Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", folder);
        }

        public void Dispose()
        {
            mod?.Dispose();
            Environment.SetEnvironmentVariable("HT_SHARED_MEMORY", null);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private void StartMod()
        {
            mod = new GameMod(folder, Path.Combine(AppContext.BaseDirectory, "data.json"), TextWriter.Null);
            mod.Start();
        }

        private ClientMemory Listen()
        {
            ClientMemory client = new ClientMemory();
            client.ReceiveMsg += e => received.Add(e);
            client.ReceiveError += e => received.Add(e);
            client.VersionMsg += e => received.Add(e);
            client.StartListen();
            return client;
        }

        private T Next<T>()
        {
            Assert.True(received.TryTake(out object item, TimeSpan.FromSeconds(10)), "no reply");
            return Assert.IsType<T>(item);
        }

        [Fact]
        public void Loading_GivesVersionAndConfigurationThenUnitsAndSects()
        {
            StartMod();
            ClientMemory client = Listen();
            Assert.True(client.State);

            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_INIT_CONFDATA, DataType.InitData)));
            Assert.Equal("1.2.0", Next<VersionData>().ServerVer);
            MsgData conf = Next<MsgData>();
            Assert.Equal(DataType.InitData, conf.MsgType.Type);
            Assert.NotEmpty(conf.ConfArgs.DressDatas);

            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_GET_ALLUNITANDSCHOOL, DataType.GetAllUnitAndSchool)));
            MsgData root = Next<MsgData>();
            Assert.Equal(DataType.GetAllUnitAndSchool, root.MsgType.Type);
            Assert.Contains(root.GameDataArgs.Units, u => u.Name == "张三" && u.SearchTxt == "ZS");
            Assert.Equal(2, root.GameDataArgs.Schools.Count);
        }

        [Fact]
        public void SavedUnit_IsReadBack()
        {
            StartMod();
            Listen();
            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_GET_UNIT, DataType.GetUnit), "u-2"));
            UnitData unit = Next<MsgData>().GameDataArgs.UnitData;
            unit.Age = 99;

            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_PROPERTY_APPLY, DataType.Property), new PropertyArgs(unit)));
            Assert.Equal(DataType.Property, Next<MsgData>().MsgType.Type);
            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_GET_UNIT, DataType.GetUnit), "u-2"));

            MsgData back = Next<MsgData>();
            Assert.Equal(99, back.GameDataArgs.UnitData.Age);
            Assert.Equal("u-2", Assert.Single(back.GameDataArgs.UpdateUnit).UUID);
        }

        [Fact]
        public void UnknownUnit_IsAnsweredWithAServerException()
        {
            StartMod();
            Listen();
            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_GET_SCHOOL, DataType.GetSchool), "nobody"));

            MsgData reply = Next<MsgData>();
            Assert.Equal(DataType.GetSchool, reply.MsgType.Type);
            Assert.Contains("nobody", reply.Exception.Message);
        }

        [Fact]
        public void Listener_WaitsForTheGameSideToCreateTheChannel()
        {
            ClientMemory client = Listen();
            Assert.False(client.State);

            StartMod();
            ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_INIT_CONFDATA, DataType.InitData)));

            Next<VersionData>();
            Assert.True(client.State);
        }

        [Fact]
        public void WriteMsgData_ThrowsFileNotFoundWithoutTheGameSide()
        {
            Assert.Throws<FileNotFoundException>(() =>
                ClientMemory.WriteMsgData(new MsgData(new MsgType(MsgToken.MSG_GET_ALLUNITANDSCHOOL, DataType.GetAllUnitAndSchool))));
        }
    }
}
